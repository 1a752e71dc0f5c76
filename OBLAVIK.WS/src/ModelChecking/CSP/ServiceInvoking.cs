/*
 * Models a process that calls a service by pushing its list of channel names onto the named
 * service queue, then continues as its body. The call needs room in the queue, and each named
 * channel must be empty or absent; absent ones are created with capacity one. The successor VM
 * gets cloned channel and service tables and a channel data mapping from this service name to its
 * channel list. InstantiateChannels renames these channel names through a given mapping.
 */
namespace  OBLAVIK.ModelChecking.CSP 
{

using System;
using System.Collections.Generic;
using System.Linq;
using  OBLAVIK.ModelChecking ; 
using  OBLAVIK.ModelChecking.Expressions ; 
using  OBLAVIK.ModelChecking.Expressions.ExpressionClass ; 
using  OBLAVIK.ModelChecking.Ultility ; 
using  OBLAVIK.ModelChecking.ModelChecking ; 
using  OBLAVIK.ModelChecking.ModelReduction.Confluence ; 
public sealed class  		ServiceInvoking : ProcessBase
	{

		/// <summary>
		/// RoleName only enters the ProcessID.
		/// </summary>
		public string RoleName ; 
		
		private string Name;
		private string[] Channels;
		private ProcessBase Process;

        public ServiceInvoking(string name, string[] channels, ProcessBase process, string roleName)
        {
            Name = name;
            Channels = channels;
            Process = process;
			RoleName = roleName; 

            ProcessID = Specification.DataManager.InitializeProcessID(Name + "!(" + RoleName +  ",{" + Ultility.PPStringList<string>(Channels) + "})>" + Process.ProcessID);
        }


		#region ProcessBase Members

		public override List<VM> MoveOneStep(VM eStep, string evt)
		{
			
			
			var lst = new List<VM>(1);
			
			ServiceQueue myQueue = eStep.ServiceChannels[Name];
			
			// No move once the queue's Count has reached its Size.
			if (myQueue.Count < myQueue.Size)
			{
				//Duplicate the existing service channels
				string evtName = Name + "!" + Channels.Length;
				if ((evt != null) && (evt != evtName))
					return lst;

				var newChannel = myQueue.Clone();
				newChannel.Enqueue(Channels);
				 
				
				var newServiceChannels  = Ultility.CloneChannels(eStep.ServiceChannels);
				newServiceChannels[Name] = newChannel;
				
				
				var newChannels = Ultility.CloneChannels(eStep.Channels); 
				
				// Any named channel that already holds a message blocks the call with no
				// successor; missing channels are added with capacity 1.
				foreach (var channelName in Channels)
				{
					if (newChannels.ContainsKey(channelName))
					{
						if (newChannels[channelName].Count > 0)
						{
							return lst; 
						}
					}
					else
					{
						newChannels.Add(channelName, new ChannelQueue(1)); 
					}
					
				}
			
				
				// The successor's channel data mapping holds only this service name and its
				// channels; it is not merged with eStep's.
				var dic = new Dictionary<string, string[]>(2) ; 
				dic.Add(Name, Channels);
				VM newVM = new VM(Process, evtName, eStep.GlobalEnv, 
				                        newChannels, newServiceChannels			
				                       , eStep.MessageDataMapping			
				                       , dic
				                       );
				
				lst.Add(newVM);
				
			}

			return lst;
		}

		public override string ToString()
		{
			return "(" + Name + "!{" + Ultility.PPStringList<string>(Channels) + "} ->" + Process.ToString() + ")";
		}

		#endregion

		public override List<string> GetGlobalVariables(List<string> visitedDef)
		{
			List<string> result = Process.GetGlobalVariables(visitedDef);

			return result;
		}

		/// <summary>
		/// Reports the call event in every state; MoveOneStep may still return no successor when
		/// the queue is full or a channel is busy.
		/// </summary>
		public override List<string> GetEnabled(VM eStep)
		{
			var result = new List<string>(1);
			result.Add(Name + "!" + Channels.Length);

			return result;
		}

        public override List<string> GetCurrentEvents(VM eStep)
        {
            return GetEnabled(eStep);
        }
        public override ProcessBase ClearConstant(List<string> avoidsVars , Dictionary<string, Expression> constMapping, bool needClone)
        {
			if (needClone == false)
			{
				Process = Process.ClearConstant(avoidsVars,constMapping, needClone);
				return this;
			}
			return new ServiceInvoking(Name, Channels, Process.ClearConstant(avoidsVars,constMapping, needClone), RoleName);
        }

		public override ProcessBase Instantiate(List<string> avoidsVars, Dictionary<string, Expression> constMapping)
		{
			ProcessBase p = Process.Instantiate(avoidsVars, constMapping);
			return new ServiceInvoking(Name, Channels, p, RoleName);
		}
		/// <summary>
		/// This is the core method that instantiates the channel names that are used in the actual call 
		/// These channels are actually the formal parameter used in the service declaration
		/// This method should be called when the service is actually called
		/// </summary>
		public override ProcessBase InstantiateChannels(Dictionary<string, DefinitionRef> visitedDef,
		                                                Dictionary<string, string> channels)
		{
			// Each channel name with a mapping entry is replaced by its target and the others are
			// kept, in order: Channels [a, b] with {a→c1} gives [c1, b].
			ProcessBase body = Process.InstantiateChannels(visitedDef, channels);
			
			
			List<string> newChannels = new List<string>(); 
			
			foreach (string channelName in Channels)
			{
				if (channels.ContainsKey(channelName))
				{
					newChannels.Add(channels[channelName]);
				}
				else
				{
					newChannels.Add(channelName);
				}
			}

			ServiceInvoking newServiceInvokingProcess = new ServiceInvoking(Name, newChannels.ToArray(), body, RoleName);
			return newServiceInvokingProcess;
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
