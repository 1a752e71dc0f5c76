/*
 * Models an input prefix that takes the message at the head of a named channel queue in the global
 * valuation and then continues as the stored process with the received values bound. A message is
 * an expression array whose first element is a string constant tag that must equal Message,
 * followed by one value per pattern in ExpressionList. A variable pattern binds the matching
 * value, and any other pattern must have the same string form as the value. The bindings are
 * substituted into the continuation through ClearConstant. SyncInput applies the same matching to
 * a direct handshake, and ClearConstant and InstantiateChannels rebuild the node with a renamed
 * channel.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;
using OBLAVIK.Common.Classes.LTS;
using OBLAVIK.Common.Classes.Expressions.ExpressionClass;
using OBLAVIK.Common.Classes.Ultility;
using OBLAVIK.Common.Classes.Assertion;
using OBLAVIK.Common.Classes.Expressions;

namespace OBLAVIK.WS.LTS
{
    /// <summary>
    /// chaChannel?x -> P
    /// </summary>
    public sealed class ChannelInput : WSProcessBase
    {

        string RoleName;

        string EventName;
        string Message;
        readonly Expression[] ExpressionList;
        WSProcessBase Process;

        public ChannelInput(string evtName, string msg, Expression[] expressions, WSProcessBase process, string roleName)
        {
            EventName = evtName;
            ExpressionList = expressions;
            Process = process;
            Message = msg;
            RoleName = roleName;

            StringBuilder sb = new StringBuilder();
            sb.Append(evtName);
            // The ID string combines the channel, role, message tag, patterns and continuation ID,
            // so inputs that differ in any of these are given distinct process IDs.
            sb.Append("?("+RoleName+","+Message+OBLAVIK.Common.Classes.Ultility.Ultility.PPStringListDot(ExpressionList) + ")");
            sb.Append(">");
            sb.Append(Process.ProcessID);

            ProcessID = DataStore.DataManager.InitializeProcessID(sb.ToString());
        }

        public override List<Configuration> MoveOneStep(Configuration eStepOld, string evt)
        {
            Valuation ev = eStepOld.GlobalEnv;

            List<Configuration> newConfigurations = new List<Configuration>(1);

            ChannelQueue oldList = ev.Channels[EventName];

            if (oldList.Count > 0)
            {
                // The queue is cloned before the dequeue so the old configuration's queue stays
                // unchanged for other branches that still read it.
                ChannelQueue list = oldList.Clone();

                Expression[] exp = list.Dequeue();
                // The head needs the tag plus exactly one value per pattern. For example, patterns
                // [x, 5] accept ["m", 3, 5] but not ["m", 3].
                if ((exp[0] as StringConstant).Value == Message && exp.Length == ExpressionList.Length + 1)
                {
                    string eventName = EventName + "?"+Message;
                    // When a specific event is requested, this step is offered only if its label
                    // EventName?Message matches it.
                    if (evt != null && evt != eventName)
                        return newConfigurations;

                    Dictionary<string, Expression> newMappings = new Dictionary<string, Expression>(exp.Length);

                    for (int i = 0; i < ExpressionList.Length; i++)
                    {
                        Expression con = exp[i+1];
                        // With patterns [x, 5], the head ["m", 3, 5] binds x to 3. The head ["m",
                        // 3, 4] fails the constant check and yields no step.
                        if (ExpressionList[i] is Variable)
                            newMappings.Add(ExpressionList[i].ToString(), (Expression)con);
                        else if (con.ToString() != ExpressionList[i].ToString())
                            return newConfigurations;
                    }

                    // The channel part of the valuation is cloned before the queue is replaced,
                    // which leaves the old environment intact.
                    ev = ev.GetChannelClone();
                    ev.Channels[EventName] = list;

                    Configuration newConfiguration = new Configuration(this.Process.ClearConstant(newMappings), eventName, null, ev);
                    newConfigurations.Add(newConfiguration);
                }
            }

            return newConfigurations;
        }

        public override List<Configuration> SyncOutput(Configuration eStep)
        {
            return new List<Configuration>(0);
        }

        public override List<Configuration> SyncInput(Configuration eStep, string syncChannel, Expression[] values)
        {
            List<Configuration> newConfigurations = new List<Configuration>(1);

            // A synchronous offer is named EventName*Message and carries no tag element, so its
            // values must match the patterns one for one.
            if (syncChannel == (EventName + "*" + Message) && values.Length == ExpressionList.Length)
            {
                //The syncChannel must be equal to the parent channel which is creating it as this means it is expecting the same type/message
                Dictionary<string, Expression> newMappings = new Dictionary<string, Expression>(values.Length);

                for (int i = 0; i < ExpressionList.Length; i++)
                {
                    Expression con = values[i];
                 
                    if (ExpressionList[i] is Variable)
                        newMappings.Add(ExpressionList[i].ToString(), (Expression)con);
                    else if (con.ToString() != ExpressionList[i].ToString())
                        return newConfigurations;
                }

                // With no variable bindings, the continuation is reused as is instead of being
                // rebuilt by ClearConstant.
                if (newMappings.Count > 0)
                {
                    Configuration newConfiguration = new Configuration(this.Process.ClearConstant(newMappings), syncChannel, null, eStep.GlobalEnv);
                    newConfigurations.Add(newConfiguration);
                }
                else
                {
                    Configuration newConfiguration = new Configuration(this.Process, syncChannel, null, eStep.GlobalEnv);
                    newConfigurations.Add(newConfiguration);
                }
            }

            return newConfigurations;
        }


        public override List<string> GetEnabled(Configuration eStep)
        {
            List<string> newConfigurations = new List<string>(1);

            // Only the head's tag is checked here and not its patterns, so a label reported as
            // enabled can still give no step in MoveOneStep.
            if (eStep.GlobalEnv.Channels.ContainsKey(EventName))
            {
                ChannelQueue oldList = eStep.GlobalEnv.Channels[EventName];
                if (oldList.Count > 0)
                {
                    Expression[] exp = oldList.Peek();
                    if ((exp[0] as StringConstant).Value == Message )
                    {
                        string eventName = EventName + "?" + Message;
                        newConfigurations.Add(eventName);
                    }
                }
            }

            return newConfigurations;
        }

        public override List<string> GetGlobalVariables(List<string> visitedDef)
        {
            return Process.GetGlobalVariables(visitedDef);
        }

        public override string ToString()
        {
            return this.EventName + "?" + this.Message + OBLAVIK.Common.Classes.Ultility.Ultility.PPStringListDot(ExpressionList) + "->" + this.Process;
        }

        public override ProcessBase ClearConstant(Dictionary<string, Expression> constMapping)
        {
            //also substitutes the channel name if needed
            string oldEvtName;
            // If the mapping has an entry keyed by the channel name, the new channel name is the
            // Value of that entry read as a StringConstant.
            if (constMapping.ContainsKey(EventName))
                oldEvtName = (constMapping[EventName] as StringConstant).Value;
            else
                oldEvtName = EventName;

            Expression[] newList = new Expression[ExpressionList.Length];

            for (int i = 0; i < ExpressionList.Length; i++)
            {
                newList[i] = ExpressionList[i].ClearConstant(constMapping);
                // Patterns left with no variables after substitution are evaluated to constants,
                // so that later string comparisons compare values.
                if (!newList[i].HasVar)
                    newList[i] = EvaluatorDenotational.Evaluate(newList[i], (Valuation)null);
            }

            ProcessBase newProc = Process.ClearConstant(constMapping);

            return new ChannelInput(oldEvtName, this.Message, newList, newProc as WSProcessBase, RoleName);
        }


        public override WSProcessBase InstantiateChannels(Dictionary<string, DefinitionRef> visitedDef, Dictionary<string, string> channels, string portNumber)
        {

            string evtName;
            // Only the channel name is remapped here. The patterns are kept and only the
            // continuation is instantiated recursively.
            if (channels.ContainsKey(EventName))
                evtName = channels[EventName];
            else
                evtName = EventName;

            WSProcessBase newProc = Process.InstantiateChannels(visitedDef, channels, portNumber);

            return new ChannelInput(evtName, this.Message, this.ExpressionList, newProc, RoleName);
        }

        public override bool MustBeAbstracted(List<string> visitedDef)
        {
            return Process.MustBeAbstracted(visitedDef);
        }
    }
}
