using System;
using System.Text;
using System.Collections.Generic;
using System.Linq;
using OBLAVIK.Common.Classes.Expressions;
using OBLAVIK.Common.Classes.Expressions.ExpressionClass;
using OBLAVIK.Common.Classes.LTS;
using OBLAVIK.Common.Classes.Ultility;
using static OBLAVIK.Common.Classes.Assertion.DataStore;
using OBLAVIK.WS.ModelChecking;

namespace OBLAVIK.WS.LTS
{
    /// <summary>
    /// Represents a web service channel output.
    /// </summary>
    public sealed class ChannelOutput : WSProcessBase
    {
        string RoleName;
        string EventName;
        string Message;
        Expression[] ExpressionList;
        WSProcessBase Process;

        /// <summary>
        /// Construct a web service channel output.
        /// </summary>
        /// <param name="evtName">Name of the channel.</param>
        /// <param name="msg">The message to be attached with the channel</param>
        /// <param name="exprs">Expressions to be sent.</param>
        /// <param name="process">Continuation of the channel output.</param>
        public ChannelOutput(string evtName, string msg, Expression[] exprs, WSProcessBase process, string roleName)
        {
            this.EventName = evtName;
            this.Process = process;
            this.ExpressionList = exprs;
            this.Message = msg;
            this.RoleName = roleName;
            StringBuilder strBuilder = new StringBuilder();
            // The channel name, role, message, argument expressions and continuation ID all go
            // into the key, so two outputs differing in any of these get different process IDs.
            strBuilder.Append(evtName + "!(" + RoleName + "," + Message);
            strBuilder.Append(ExpressionList.PPStringListDot());
            strBuilder.Append(")");
            strBuilder.Append(">" + Process.ProcessID);

            // ProcessID is the state identity used by the checker, so any field that affects
            // behaviour must appear in the string built above.
            ProcessID = DataManager.InitializeProcessID(strBuilder.ToString());
        }

        /// <summary>
        /// Return the next states
        /// </summary>
        /// <param name="eStepOld"></param>
        /// <param name="evt"></param>
        /// <returns></returns>
        public override List<Configuration> MoveOneStep(Configuration eStepOld, string evt)
        {
            Valuation env = eStepOld.GlobalEnv;
            List<Configuration> resultStates = new List<Configuration>(1);

            ChannelQueue queue = env.Channels[EventName];
            // An output is enabled only while the queue has room; a full queue yields no
            // successor, so the process blocks rather than failing.
            if (queue.Count < queue.Size) // means the queue is not full
            {
                string fullEvent = EventName + "!" + Message;
                // With a specific event requested, only a matching "name!message" label may fire;
                // a null event means any enabled move.
                if (evt != null && fullEvent != evt)
                    return resultStates;

                // Slot 0 holds the message label and slots 1..n hold the evaluated arguments, so a
                // receiver reads the data from index 1; with no arguments the array has length 1.
                ExpressionValue[] expValues = new ExpressionValue[ExpressionList.Length + 1];
                Expression[] exps = new Expression[ExpressionList.Length];

                //first out the message representation
                expValues[0] = new StringConstant(Message);

                for (int i = 0; i < ExpressionList.Length; i++)
                {
                    expValues[i + 1] = EvaluatorDenotational.Evaluate(ExpressionList[i], env);
                    exps[i] = expValues[i + 1];
                }

                // The queue and environment are cloned before being changed, so the source
                // configuration and any sibling successors keep the old queue.
                ChannelQueue newQueue = queue.Clone();
                newQueue.Enqueue(expValues);

                WSValuation newEnv = env.GetChannelClone() as WSValuation;
                newEnv.Channels[EventName] = newQueue;
                // MessageDataMapping keeps only the evaluated arguments without the message label,
                // so its length equals ExpressionList.Length.
                newEnv.MessageDataMapping = exps;

                resultStates.Add(new Configuration(Process, fullEvent, null, newEnv));
            }
            return resultStates;
        }

        /// <summary>
        /// Return the next states
        /// </summary>
        /// <param name="eStep"></param>
        /// <returns></returns>
        public override List<Configuration> SyncOutput(Configuration eStep)
        {
            List<Configuration> resultStates = new List<Configuration>(1);
                
            //Synchronous commucation
            if (Specification.SyncrhonousChannelNames.Contains(EventName.Split(':')[0]))
            {
                Valuation env = eStep.GlobalEnv;

                // The '*' separator sets the synchronous label apart from the buffered
                // "name!message" label used by MoveOneStep.
                string fullEvent = EventName + "*" + Message;

                Expression[] exps = new Expression[ExpressionList.Length];
                for (int i = 0; i < ExpressionList.Length; i++)
                {
                    exps[i] = EvaluatorDenotational.Evaluate(ExpressionList[i], env);
                }

                WSValuation newEnv = env.GetChannelClone() as WSValuation;
                newEnv.MessageDataMapping = exps;

                Configuration newState = new Configuration(Process, fullEvent, null, newEnv);
                resultStates.Add(newState);
            }
            return resultStates;
        }

		/// <summary>
		/// Return the enabled events
		/// </summary>
		/// <param name="eStep"></param>
		/// <returns></returns>
		public override List<string> GetEnabled(Configuration eStep)
		{
			List<string> resultStates = new List<string>(1);

			ChannelQueue queue = eStep.GlobalEnv.Channels[EventName];
			// This check must match MoveOneStep; if it differed, events would be listed as enabled
			// that could never fire, or the reverse.
			if (queue.Count < queue.Size) { // means the queue is not full
                string fullEvent = EventName + "!" + Message;
				resultStates.Add(fullEvent);
			}

			return resultStates;
		}

		/// <summary>
		/// Return the referenced but undefined global variables.
		/// </summary>
		/// <param name="visitedDef"></param>
		/// <returns></returns>
		public override List<string> GetGlobalVariables(List<string> visitedDef)
		{
			return Process.GetGlobalVariables(visitedDef);
		}

		/// <summary>
		/// Return the string representation of the object.
		/// </summary>
		/// <returns></returns>
        public override string ToString()
        {
            return EventName + "!" + Message + ExpressionList.PPStringListDot() + "->" + Process;
        }

        /// <summary>
        /// Clear all constants and return a new agent.
        /// </summary>
        /// <param name="constMapping"></param>
        /// <returns></returns>
        public override ProcessBase ClearConstant(System.Collections.Generic.Dictionary<string, Expression> constMapping)
        {
			string newEventName;
			// A channel name bound to a constant is replaced by that constant's string value; the
			// cast expects the mapped value to be a StringConstant.
			if (constMapping.ContainsKey(EventName))
				newEventName = (constMapping[EventName] as StringConstant).Value;
			else 
				newEventName = EventName;

			Expression[] newExpressionList = new Expression[ExpressionList.Length];
			for (int i = 0; i < ExpressionList.Length; i ++)
			{
				newExpressionList[i] = ExpressionList[i].ClearConstant(constMapping);
			}

			ProcessBase newProcess = Process.ClearConstant(constMapping);

            // The message and role are kept as they are; only the channel name, the arguments and
            // the continuation are rewritten.
            return new ChannelOutput(newEventName , Message , newExpressionList, newProcess as WSProcessBase, RoleName);
        }

        /// <summary>
        /// Instaitate the channels
        /// </summary>
        /// <param name="visitedDef"></param>
        /// <param name="channels"></param>
        /// <param name="portNumber"></param>
        /// <returns></returns>
        public override WSProcessBase InstantiateChannels(System.Collections.Generic.Dictionary<string, OBLAVIK.WS.LTS.DefinitionRef> visitedDef, System.Collections.Generic.Dictionary<string, string> channels, string portNumber)
        {
            string newEventName;
            if (channels.ContainsKey(EventName))
            {
                // Channel renaming only looks at this exact name; the arguments are reused
                // unchanged.
                newEventName = channels[EventName];
            }
            else 
                newEventName = EventName;
            
            WSProcessBase newProcess = Process.InstantiateChannels(visitedDef, channels, portNumber);
            return new ChannelOutput(newEventName, Message, ExpressionList, newProcess, RoleName);
        }

        /// <summary>
        /// Returns true if there is any referencing of LTSPOR. This is as a feature of slicing to test the reachability from program variables .
        /// </summary>
        /// <param name="visitedDef"></param>
        /// <returns></returns>
        public override bool MustBeAbstracted(List<string> visitedDef)
        {
            return Process.MustBeAbstracted(visitedDef);
        }
    }
}
