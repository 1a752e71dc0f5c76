/*
 * Input prefix c?e1.e2->P: the process receives a message on one channel, matches it against a
 * pattern, and continues as P with the pattern's variables bound. MoveOneStep takes the message
 * from the head of a buffered channel queue in the global valuation, while SyncInput takes data
 * handed over directly in a configuration that carries channel data. In both, each Variable in the
 * pattern binds the value at its position and every other pattern entry must equal the received
 * value by ExpressionID. Otherwise no transition is produced. ClearConstant substitutes bindings
 * into both the pattern and P.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using OBLAVIK.Common.Classes.Expressions.ExpressionClass;
using OBLAVIK.Common.Classes.LTS;
using OBLAVIK.Common.Classes.Ultility;
using OBLAVIK.Common.Classes.Expressions;
using OBLAVIK.Common.Classes.ModuleInterface;

namespace OBLAVIK.PCSP.LTS
{
    /// <summary>
    /// Pi-calculus like structure
    /// c?x.P
    /// </summary>
    public sealed class ChannelInput : PCSPProcess
    {
        public string ChannelName;
        public Expression[] ExpressionList;
        public PCSPProcess Process;

        public ChannelInput(string evtName, Expression[] exp, PCSPProcess process)
        {
            this.ChannelName = evtName;
            this.ExpressionList = exp;
            this.Process = process;

            StringBuilder content = new StringBuilder();
            content.Append(ChannelName);
            content.Append("?");
            content.Append(Ultility.PPIDListDot(ExpressionList));
            content.Append(">");
            content.Append(Process.ProcessID);
            // The ID is built from the channel, the pattern's IDs and the continuation's ID, so
            // equal inputs get the same process ID.
            this.ProcessID = PCSPDataStore.DataManager.InitializeProcessID(content.ToString());
        }


        public override List<PCSPConfiguration> MoveOneStep(PCSPConfiguration eStep)
        {
            List<PCSPConfiguration> result = new List<PCSPConfiguration>(1);

            Valuation eValuation = eStep.GlobalEnv;
            ChannelQueue channelQueue = null;
            if (eValuation.Channels.TryGetValue(ChannelName, out channelQueue))
            {
                if (channelQueue.Count > 0)
                {
                    // The queue is cloned before dequeuing so the caller's valuation keeps its
                    // message; the clone is put into a channel-cloned valuation below.
                    ChannelQueue clonedQueue = channelQueue.Clone();
                    ExpressionValue[] rcvMessage = clonedQueue.Dequeue();

                    //compatible
                    if (rcvMessage.Length == ExpressionList.Length)
                    {
                        Dictionary<string, Expression> constMapping = new Dictionary<string, Expression>(rcvMessage.Length);

                        Valuation clonedValuation = eStep.GlobalEnv.GetChannelClone();
                        clonedValuation.Channels[this.ChannelName] = clonedQueue;

                        // Two event names are built: one from display strings and one from value
                        // IDs; for message [5,3] on channel c both read "c?5.3" when the IDs match
                        // the printed values.
                        string eventString = ChannelName + "?";
                        string eventStringID = ChannelName + "?";

                        int i = 0;
                        ExpressionValue expValue;
                        for (; i < ExpressionList.Length; i++)
                        {
                            expValue = rcvMessage[i];

                            if (i == ExpressionList.Length - 1)
                            {
                                eventString += expValue.ToString();
                                eventStringID += expValue.ExpressionID;
                            }
                            else
                            {
                                eventString += expValue.ToString() + ".";
                                eventStringID += expValue.ExpressionID + ".";
                            }

                            // Example: pattern [x, 3] with message [5, 3] binds x to 5; with
                            // message [5, 4] the second entry fails and the empty list is
                            // returned.
                            if (ExpressionList[i] is Variable)
                            {
                                constMapping.Add(ExpressionList[i].ExpressionID, expValue);
                            }
                            else
                            {
                                if (expValue.ExpressionID != ExpressionList[i].ExpressionID)
                                {
                                    return result;
                                }
                            }
                        }

                        PCSPProcess clonedProcess = (constMapping.Count > 0) ? Process.ClearConstant(constMapping) : Process;

                        // The display string is passed separately only when it differs from the ID
                        // string.
                        if (eventStringID != eventString)
                        {
                            result.Add(new PCSPConfiguration(clonedProcess, eventStringID, eventString, clonedValuation));
                        }
                        else
                        {
                            result.Add(new PCSPConfiguration(clonedProcess, eventStringID, null, clonedValuation));
                        }
                    }
                }
            }

            return result;
        }

        public override List<PCSPConfiguration> SyncInput(PCSPConfigurationWithChannelData eStep)
        {
            List<PCSPConfiguration> result = new List<PCSPConfiguration>(1);
            // Channel name and message length must both match; otherwise the result is empty.
            if (eStep.ChannelName == ChannelName && eStep.Expressions.Length == ExpressionList.Length)
            {
                Dictionary<string, Expression> constMapping = new Dictionary<string, Expression>(eStep.Expressions.Length);
                Expression value;
                int i = 0;
                for (; i < ExpressionList.Length; i++)
                {
                    value = eStep.Expressions[i];
                    if (ExpressionList[i] is Variable)
                    {
                        constMapping.Add(ExpressionList[i].ExpressionID, value);
                    }
                    else
                    {
                        if (value.ExpressionID != ExpressionList[i].ExpressionID)
                        {
                            return result;
                        }
                    }
                }

                // No event name is set and the global valuation is reused unchanged, since no
                // queue is modified here.
                PCSPConfiguration newConfig;
                if (constMapping.Count > 0)
                {
                    newConfig = new PCSPConfiguration(Process.ClearConstant(constMapping), null, null, eStep.GlobalEnv);
                }
                else
                {
                    newConfig = new PCSPConfiguration(Process, null, null, eStep.GlobalEnv);
                }
                result.Add(newConfig);
            }


            return result;
        }

        public override HashSet<string> GetAlphabets(Dictionary<string, string> visitedDefinitionRefs)
        {
            // Only the continuation's alphabet is returned; the input itself adds no event name
            // here.
            return Process.GetAlphabets(visitedDefinitionRefs);
        }

        public override List<string> GetGlobalVariables()
        {
            List<string> vars = Process.GetGlobalVariables();

            foreach (Expression exp in ExpressionList)
            {
                // Variables used in the pattern are added to those of the continuation.
                vars.AddList(exp.GetVars());
            }

            return vars;
        }

        public override List<string> GetChannels()
        {
            List<string> channels = Process.GetChannels();

            // The channel is added once, even if the continuation also uses it.
            if (!channels.Contains(this.ChannelName))
                channels.Add(this.ChannelName);

            return channels;
        }


        public override string ToString()
        {
            // The leading dot from the list printer is trimmed so output reads "c?x.y->P".
            return ChannelName + "?" + Ultility.PPStringListDot(ExpressionList).TrimStart('.') + "->" + Process;
        }

        public override PCSPProcess ClearConstant(Dictionary<string, Expression> constMapping)
        {
            Expression[] clearedMessageList = new Expression[ExpressionList.Length];
            for (int i = 0; i < ExpressionList.Length; i++)
            {
                // Constant values in the pattern are kept as they are.
                if (ExpressionList[i] is ExpressionValue)
                {
                    clearedMessageList[i] = ExpressionList[i];
                }
                else
                {
                    clearedMessageList[i] = ExpressionList[i].ClearConstant(constMapping);
                    // If substitution leaves no variables, the entry is evaluated to a value so
                    // that later matching compares by ExpressionID, e.g. x+1 with x mapped to 2
                    // becomes 3; no valuation is needed for that.
                    if(!clearedMessageList[i].HasVar)
                        clearedMessageList[i] = EvaluatorDenotational.Evaluate(clearedMessageList[i], null);
                }
            }

            return new ChannelInput(ChannelName, clearedMessageList, Process.ClearConstant(constMapping));
        }

        public override bool MustBeAbstracted()
        {
            return Process.MustBeAbstracted();
        }

        public override bool IsProbabilistic()
        {
            return Process.IsProbabilistic();
        }
    }
}
