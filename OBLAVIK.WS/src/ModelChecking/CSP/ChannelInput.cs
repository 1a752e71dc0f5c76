/*
 * Models a process that waits on a named channel for a message with a given label, binds the
 * message's payload to a variable, then behaves as its continuation. GetEnabled only peeks at the
 * channel head. MoveOneStep dequeues from a clone of the queue and puts that clone into a cloned
 * channel table for the successor VM. Both build the same event name, EventName?Message, so an
 * event reported by GetEnabled selects the matching move. The rewriting methods keep the bound
 * variable out of constant substitution in the continuation.
 */
namespace  OBLAVIK.ModelChecking.CSP 
{

using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using  OBLAVIK.ModelChecking ; 
using  OBLAVIK.ModelChecking.Expressions ; 
using  OBLAVIK.ModelChecking.Expressions.ExpressionClass ; 
using  OBLAVIK.ModelChecking.ModelChecking ; 
using  OBLAVIK.ModelChecking.Ultility ; 
using Environment = OBLAVIK.ModelChecking.Expressions.Environment;
public sealed class  		ChannelInput : ProcessBase
	{
		
		/// <summary>
		/// RoleName only enters the ProcessID; it plays no part in matching or in event names.
		/// </summary>
		private string RoleName ; 
		private readonly string EventName;
		private readonly string Message;
		private readonly string Variable;//If the variable specification doesn't have ".varName" in it,the variable has a default value, i.e., null
		private ProcessBase Process;

		public ChannelInput(string evtName, string msg, string var, ProcessBase process, string roleName)
		{
			
			EventName = evtName;
			
			Variable = var;
			Process = process;
			
			
			Message = msg; 
			
			RoleName = roleName;   

			
			// The ID key joins channel, role, label, optional variable and the continuation's ID:
			// evtName "c", role "R", msg "m", var "x" gives "c?(R,m.x)>" followed by the
			// continuation's ID, and with Variable null the ".x" part is left out.
			var input_proc_id_constructor = new StringBuilder();
			input_proc_id_constructor.Append(evtName);
			input_proc_id_constructor.Append("?(" + RoleName + "," + Message + (Variable == null ? "" : ("." + Variable)) + ")");
			input_proc_id_constructor.Append(">");
			
			input_proc_id_constructor.Append(Process.ProcessID); 
			ProcessID = Specification.DataManager.InitializeProcessID(input_proc_id_constructor.ToString()); 
			
		}

		#region ProcessBase Members

		public override List<VM> MoveOneStep(VM eStep, string evt)
		{
			Environment @global = eStep.GlobalEnv; 
			
			var states = new List<VM>(1);

			// The channel is indexed directly, so it must already exist in eStep.Channels;
			// GetEnabled checks ContainsKey first.
			var evtChannel = eStep.Channels[EventName];

			if (evtChannel.Count > 0)
			{
				var clonedChannel = evtChannel.Clone();
				Expression[] res = clonedChannel.Dequeue();
			
				// Each queued item is an array whose slot 0 holds the label as a StringConstant
				// and slot 1 the payload; a head with another label yields no move, and nothing
				// behind the head is looked at.
				if ((res[0] as StringConstant).Value != Message)
				{
					return states;
				}


				string evtName = EventName + "?" + Message;
				 

				var dic = new Dictionary<string, Expression>(1);
				// A null payload or a null Variable leaves the mapping empty, so the continuation
				// is instantiated with no binding.
				if (res[1] != null && Variable != null)
					dic.Add(Variable, res[1]);

				//if evt is not Null, we require the move must match evt 
				if ((evt != null) && (evt != evtName))
				{
					return states;
				}

				// Only this channel is replaced by the dequeued clone; every other channel keeps
				// its entry from eStep.
				var clonedChannels = Ultility.CloneChannels(eStep.Channels); ;
				clonedChannels[EventName] = clonedChannel;
				
				// The global environment and the service and mapping tables pass to the successor
				// unchanged.
				VM newVM = new VM(Process.Instantiate(new List<string>(), dic), evtName, @global, clonedChannels, eStep.ServiceChannels , eStep.MessageDataMapping , eStep.ChannelDataMapping );
				states.Add(newVM);
				
			}

			return states;
		}

		public override List<string> GetEnabled(VM eStep)
		{
			var enabledEvents = new List<string>(1); 
			
			
			if (eStep.Channels.ContainsKey(EventName))
			{
				var evtChannel = eStep.Channels[EventName];
				if (evtChannel.Count > 0)
				{
					// Peek leaves the queue as it is; the label test and event name follow
					// MoveOneStep.
					Expression[] res = evtChannel.Peek();
					if ((res[0] as StringConstant).Value == Message)
					{
						string actualEvent = EventName + "?" + Message;  
						enabledEvents.Add(actualEvent); 
						
					}
				}
			}
			
			return enabledEvents;
		}

		#endregion

        public override List<string> GetCurrentEvents(VM eStep)
        {
            return GetEnabled(eStep);
        }


		public override List<string> GetGlobalVariables(List<string> visitedDef)
		{
			return Process.GetGlobalVariables(visitedDef) ; 
		}


		public override string ToString()
		{ 
			return EventName + "?" + Message + (Variable == null ? "" : ("." + Variable)) + "->" + Process.ToString(); 
			
		}

		/// <summary>
		/// Variable is added to the avoid list so no constant replaces the input's own bound name
		/// inside the continuation. With needClone false the continuation is replaced in place and
		/// this object returned; otherwise a new ChannelInput is built.
		/// </summary>
		public override ProcessBase ClearConstant(List<string> avoidsVars, Dictionary<string, Expression> constMapping, bool needClone)
		{
			List<string> newAvoidsVars;
			if (needClone == false)
			{
				newAvoidsVars = new List<string>(avoidsVars.Count + 1);
				newAvoidsVars.AddRange(avoidsVars);
				if (Variable != null) newAvoidsVars.Add(Variable);
				Process = Process.ClearConstant(newAvoidsVars, constMapping, needClone);

				return this;
			}
			else
			{
				List<string> newAvoidsVars2 = new List<string>(avoidsVars.Count + 1);
				newAvoidsVars2.AddRange(avoidsVars);
				if (Variable != null) newAvoidsVars2.Add(Variable);
				return new ChannelInput(EventName, Message, Variable, Process.ClearConstant(newAvoidsVars2, constMapping, needClone),  RoleName);
			}
		}

		public override ProcessBase Instantiate(List<string> avoidsVars, Dictionary<string, Expression> constMapping)
		{
			string newEvent;
			// A mapping entry for the channel name renames the channel; the mapped value is read
			// as a StringConstant.
			if (constMapping.ContainsKey(EventName))
				newEvent = (constMapping[EventName] as StringConstant).Value;
			else
				newEvent = EventName;
			List<string> newAvoidsVars = new List<string>(avoidsVars.Count + 1);
			newAvoidsVars.AddRange(avoidsVars);
			if (Variable != null) newAvoidsVars.Add(Variable);
			ProcessBase p = this.Process.Instantiate(newAvoidsVars, constMapping);
			return new ChannelInput(newEvent, Message, Variable, p, RoleName);
		}


		public override ProcessBase InstantiateChannels(Dictionary<string, DefinitionRef> visitedDef,
		                                                Dictionary<string, string> channels)
		{
			string newChannelName;
			if (channels.ContainsKey(EventName))
			{
				newChannelName = channels[EventName];
			}
			else
			{
				newChannelName = EventName;
			}

			ProcessBase body = Process.InstantiateChannels(visitedDef, channels);

			return new ChannelInput(newChannelName, Message, Variable, body, RoleName);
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
