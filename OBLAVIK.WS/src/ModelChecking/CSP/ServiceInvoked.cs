/*
 * Models a process that accepts a service call. It takes the head entry of the named service
 * queue, an array of actual channel names, and continues as its body with its formal channel names
 * replaced by those names. GetEnabled and MoveOneStep build the same event name, Name?count of
 * actual channels. ClearConstant and Instantiate keep the formal channel list and rewrite only the
 * body.
 */
namespace  OBLAVIK.ModelChecking.CSP 
{

using System;
using System.Collections.Generic;
using  OBLAVIK.ModelChecking ; 
using  OBLAVIK.ModelChecking.Expressions ; 
using  OBLAVIK.ModelChecking.Expressions.ExpressionClass ; 
using  OBLAVIK.ModelChecking.ModelChecking ; 
using  OBLAVIK.ModelChecking.Ultility ; 
using Environment = OBLAVIK.ModelChecking.Expressions.Environment;
public sealed class  		ServiceInvoked : ProcessBase
	{
		/// <summary>
		/// RoleName only enters the ProcessID.
		/// </summary>
		public string RoleName ; 
		
		private readonly string Name;
		private readonly string[] Channels;
		private ProcessBase Process;

		public ServiceInvoked(string name, string[] channels, ProcessBase process, string roleName)
		{
			Name = name;
			Channels = channels;
			Process = process; 
			
			RoleName = roleName ; 

			ProcessID = Specification.DataManager.InitializeProcessID(Name + "?(" + RoleName + ",{" + Ultility.PPStringList<string>(Channels) + "})>" + Process.ProcessID);
		}

		#region ProcessBase Members

		public override List<VM> MoveOneStep(VM eStep, string evt)
		{
			var states = new List<VM>(1);
			
			// The service queue is indexed directly, so it must exist in ServiceChannels.
			ServiceQueue ServiceChannel = eStep.ServiceChannels[Name];
			
			Environment globalEnv = eStep.GlobalEnv; 

			if (ServiceChannel.Count > 0)
			{
				var clonedChannel = ServiceChannel.Clone();
				// The dequeue runs on a clone, and that clone goes only into the successor's
				// service table.
				String[] ActualChannels = clonedChannel.Dequeue();
				
				// For example, Name S with a dequeued head of two channels gives the event S?2.
				string rEvtName = Name + "?" + ActualChannels.Length;
				if ((evt != null) && (evt != rEvtName))
					return states;

				Dictionary<string, ServiceQueue> clonedServiceChannels = Ultility.CloneChannels(eStep.ServiceChannels);
				clonedServiceChannels[Name] = clonedChannel;
				
				var actualNameMapping = new Dictionary<string, string>();
				// Formals are paired with actuals by position, so the head needs at least
				// Channels.Length names; a repeated formal name makes Add throw.
				for (int i = 0; i < Channels.Length; i++)
				{
					actualNameMapping.Add(Channels[i], ActualChannels[i]);
				}

				// A fresh visited map starts the rewrite, so each definition reached is rewritten
				// under this mapping.
				ProcessBase newP = Process.InstantiateChannels(new Dictionary<string,DefinitionRef>(), actualNameMapping);
			

				// The ordinary channel table passes on uncloned; only the service table changes.
				VM newVM = new VM(newP, rEvtName, globalEnv, eStep.Channels, clonedServiceChannels, eStep.MessageDataMapping, eStep.ChannelDataMapping );
				states.Add(newVM);
			}

			return states;
		}

		public override string ToString()
		{
			return "(" + Name + "?{" + Ultility.PPStringList<string>(Channels) + "} ->" + Process.ToString() + ")";
		}

		#endregion

		public override List<string> GetGlobalVariables(List<string> visitedDef)
		{
			List<string> result = Process.GetGlobalVariables(visitedDef);

			return result;
		}

		public override List<string> GetEnabled(VM eStep)
		{
			var result = new List<string>(1);


			ServiceQueue ServiceChannel = eStep.ServiceChannels[Name];
			if (ServiceChannel.Count > 0)
			{
				// The dequeue is on a clone, as in MoveOneStep, and serves only to read the head's
				// length.
				var clonedChannel = ServiceChannel.Clone();
				String[] ActualChannels = clonedChannel.Dequeue();

				//Make sure MOVE ONE STEP and this method are consistent..

				result.Add(Name + "?" + ActualChannels.Length);
			}

			return result;
		}

        public override List<string> GetCurrentEvents(VM eStep)
        {
            return GetEnabled(eStep);
        }

		public override ProcessBase ClearConstant(List<string> avoidsVars, Dictionary<string, Expression> constMapping, bool needClone)
        {
			if (needClone == false)
			{
				Process = Process.ClearConstant(avoidsVars,constMapping, needClone);
				return this;
			}
			return new ServiceInvoked(Name, Channels, Process.ClearConstant(avoidsVars, constMapping, needClone) , RoleName);
        }

		public override ProcessBase Instantiate(List<string> avoidsVars, Dictionary<string, Expression> constMapping)
		{
			ProcessBase p = Process.Instantiate(avoidsVars, constMapping);
			return new ServiceInvoked(Name, Channels, p, RoleName);
		}

		public override ProcessBase InstantiateChannels(Dictionary<string, DefinitionRef> visitedDef,
		                                                Dictionary<string, string> channels)
		{
			// Only the body's channels are rewritten; Channels stays the formal list that
			// MoveOneStep uses as mapping keys.
			ProcessBase Body = Process.InstantiateChannels(visitedDef, channels);
			ServiceInvoked ret_value = new ServiceInvoked(Name, Channels, Body, RoleName);
			return ret_value;
		} // InstantiateChannels()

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
