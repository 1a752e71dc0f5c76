/*
 * Models sending a message, optionally with a data value, on a bounded channel queue before
 * continuing as a follow-on process. An output is enabled only while its queue holds fewer items
 * than its capacity, and the event is named channel + "!" + message. MoveOneStep copies the
 * channel map and the affected queue, enqueues a two-part item (the message as a string constant
 * and the evaluated data or null), and yields one successor. The other overrides rename the
 * channel or rebuild the node around a transformed body.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using OBLAVIK.ModelChecking.Expressions.ExpressionClass;
using OBLAVIK.ModelChecking.Expressions;
using OBLAVIK.ModelChecking.Ultility;
using OBLAVIK.ModelChecking.ModelChecking.Specification;

namespace OBLAVIK.ModelChecking.CSP
{
    /// <summary>
    /// e!.var
    /// e!v
    /// </summary>
    public sealed class ChannelOutput : ProcessBase
    {
        /// <summary>
        /// The role the integer message used for
        /// </summary>
        private string RoleName;
        /// <summary>
        /// Channel name; it is both the key into the state's channel map and the prefix of the
        /// event name.
        /// </summary>
        private string EventName;
        private string Message;
        /// <summary>
        /// Optional data expression sent with the message; null means the message is sent alone.
        /// </summary>
        private Expression Expression;
        private ProcessBase Process;

        public ChannelOutput(string evtName, string msg, Expression e, ProcessBase process, string roleName)
        {
            this.EventName = evtName;
            this.Process = process;
            this.Expression = e;
            this.Message = msg;
            this.RoleName = roleName;

            StringBuilder strBuilder = new StringBuilder();
            // The ID text has the form evt!(role,msg[.expr])>bodyID, so the role is part of the
            // identity here.
            strBuilder.Append(evtName + "!(" + RoleName + "," + Message);
            if (Expression != null) strBuilder.Append("." + Expression);
            strBuilder.Append(")");
            strBuilder.Append(">" + Process.ProcessID);

            this.ProcessID = DataManager.InitializeProcessID(strBuilder.ToString());
        }

        //move on one step given an event...
        public override List<VM> MoveOneStep(VM eStep, string evt)
        {
            Expressions.Environment env = eStep.GlobalEnv;

            List<VM> newResult = new List<VM>(1);
            //Communication
            ChannelQueue currentQueue = eStep.Channels[EventName];

            //the queue is not full, we can put one more value in the queue
            if (currentQueue.Count < currentQueue.Size)
            {
                string evtName = EventName + "!" + Message;
                System.Diagnostics.Debug.Assert(Expression != null || evtName == evt);

                //the expression will only be evaluated once
                Expression expr = null;
                if(Expression != null)
                    expr = EvaluatorDenotational.Evaluate(Expression, env);

                // A null evt means any event is accepted; a different named event yields no
                // successor.
                if (evt != null && evt != evtName)
                {
                    return newResult;
                }

                // The queue and the channel map are copied, so the predecessor state still sees
                // the queue as it was before the send.
                ChannelQueue newQueue = currentQueue.Clone();
                Expression[] content = new Expression[] { new StringConstant(Message), expr };

                newQueue.Enqueue(content);

                Dictionary<string, ChannelQueue> newChannels = Ultility.Ultility.CloneChannels<ChannelQueue>(eStep.Channels);
                newChannels[EventName] = newQueue;

                VM newStep = new VM(Process, evtName, env, newChannels, eStep.ServiceChannels, eStep.MessageDataMapping, eStep.ChannelDataMapping);
                
                // When data was sent, the new state gets a fresh mapping holding only message to
                // value; otherwise it keeps the mapping from eStep.
                if (content[1] != null)
                {
                    newStep.MessageDataMapping = new Dictionary<string, Expression>(2);
                    newStep.MessageDataMapping.Add(Message, content[1]);
                }


                newResult.Add(newStep);
            }


            return newResult;
        }


        public override List<string> GetEnabled(VM eStep)
        {
            List<string> newResult = new List<string>(1);

            ChannelQueue currentChQueue = eStep.Channels[EventName];
            // Uses the same capacity test as MoveOneStep, so the event listed here matches the one
            // a step would take.
            if (currentChQueue.Count < currentChQueue.Size)
            {
                string evt = EventName + "!" + Message;
                
                newResult.Add(evt);
            }


            return newResult;
        }

        public override List<string> GetCurrentEvents(VM eStep)
        {
            return GetEnabled(eStep);
        }

        public override List<string> GetGlobalVariables(List<string> visitedDef)
        {
            return Process.GetGlobalVariables(visitedDef);
        }

        public override string ToString()
        {
            return EventName + "!" + Message + (Expression == null ? "" : "." + Expression.ToString()) + "->" + this.Process.ToString();
        }

        public override ProcessBase ClearConstant(List<string> avoidsVars, Dictionary<string, Expression> constMapping, bool needClone)
        {
            if (needClone)
            {
                Expression newExpr = Expression == null ? null : Expression.ClearConstant(avoidsVars, constMapping, needClone);
                return new ChannelOutput(EventName, Message, newExpr, Process.ClearConstant(avoidsVars, constMapping, needClone), RoleName); ;
            }
            else
            {
                if (Expression != null)
                    Expression = Expression.ClearConstant(avoidsVars, constMapping, needClone);
                Process = Process.ClearConstant(avoidsVars, constMapping, needClone);
                return this;
            }
        }

        public override ProcessBase Instantiate(List<string> avoidsVars, Dictionary<string, Expression> constMapping)
        {
            string newEventName;
            if (constMapping.ContainsKey(EventName))
            {
                // A channel name found in constMapping is replaced by the Value of its string
                // constant.
                newEventName = (constMapping[EventName] as StringConstant).Value;
            }
            else
            {
                newEventName = EventName;
            }

            Expression newExpr = null;
            if (Expression != null)
            {
                newExpr = Expression.ClearConstant(avoidsVars, constMapping, true);
            }

            ProcessBase newProcess = Process.Instantiate(avoidsVars, constMapping);

            return new ChannelOutput(newEventName, this.Message, newExpr, newProcess, RoleName);
        }

        public override ProcessBase InstantiateChannels(Dictionary<string, DefinitionRef> visitedDef, Dictionary<string, string> channels)
        {
            string newEventName;
            // Renames this node's channel when a mapping exists; the data expression is reused,
            // and the body receives the same mapping.
            if (channels.ContainsKey(EventName)) //never check for use of multiple parameter, pipe relabelling will handle that because pipe records for each mapping
            {
                newEventName = channels[EventName];
            }
            else
            {
                newEventName = EventName;
            }

            ProcessBase newProcess = Process.InstantiateChannels(visitedDef, channels);

            return new ChannelOutput(newEventName, this.Message, this.Expression, newProcess, RoleName);
        }


        public override bool SetCutNumber(List<string> visitedDef)
        {
            return Process.SetCutNumber(visitedDef);
        }


        public override bool MustBeAbstracted(List<string> visitedDef)
        {
            return Process.MustBeAbstracted(visitedDef);
        }
    }
}
