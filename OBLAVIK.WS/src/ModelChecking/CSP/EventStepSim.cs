using System;
using System.Collections.Generic;
using System.Collections;
using OBLAVIK.ModelChecking.Expressions;
using OBLAVIK.ModelChecking.Ultility;

namespace OBLAVIK.ModelChecking.CSP
{
    /// <summary>
    /// One node in an interactive simulation: a process, the event that reached it, and the global,
    /// channel and service-channel state right after that event.
    /// </summary>
    public sealed class EventStepSim
    {
        /// <summary>
        /// This member captures the process that a point to
        /// </summary>
        public string SourceProcess;

        /// <summary>
        ///  Process name . For the built-in process it is same as the string representation
        /// </summary>
        public ProcessBase Process;

        /// <summary>
        ///  The alphabet of the raised transition label
        /// </summary>
        public string Event;

        /// <summary>
        /// This is the memory state of this transition, it captures the state right after this transition is executed
        /// </summary>
        public Expressions.Environment GlobalEnv;

        /// <summary>
        /// Channel state after the VM move one step. Use string instead of value for efficiency
        /// </summary>
        public Dictionary<string, ChannelQueue> Channels;
        public Dictionary<string, ServiceQueue> ServiceChannels;

        //cache for efficiency
        private string processString;
        private string processID;
        public bool IsCurrentEvent;


        public string ProcessToString
        {
            get
            {
                // The string and ID are computed lazily and cached. The setters can override the
                // cache, and StepVisited writes processString directly.
                if (processString == null)
                {
                    processString = Process.ToString();
                }
                return processString;
            }
            set
            {
                this.processString = value;
            }
        }

        public string ProcessID
        {
            get
            {
                if (processID == null)
                {
                    processID = Process.ProcessID;
                }

                return processID;
            }
            set
            {
                this.processID = value;
            }
        }


        public EventStepSim(ProcessBase p, string e, string hidenEvent, Expressions.Environment globalEnv, Dictionary<string, ChannelQueue> channels, Dictionary<string, ServiceQueue> sChannels)
        {
            this.Process = p;

            if (hidenEvent == null)
            {
                this.Event = e;
            }
            else
            {
                // A hidden event is shown as its name in square brackets and replaces the visible
                // event.
                this.Event = "[" + hidenEvent + "]";
            }

            this.GlobalEnv = globalEnv;

            this.SourceProcess = null;
            processString = null;
            
            // The channel dictionaries are copied so later moves cannot alter this step's recorded
            // state; the queues inside are still shared.
            this.Channels = new Dictionary<string, ChannelQueue>(channels);
            this.ServiceChannels = new Dictionary<string, ServiceQueue>(sChannels);

            this.IsCurrentEvent = false;
        }

        public List<EventStepSim> MakeOneMove()
        {
            // The message and channel data mappings are passed as null, so simulation steps carry
            // no such data.
            VM vm = new VM(Process, Event, GlobalEnv, Channels, ServiceChannels, null, null);

            List<VM> vms = Process.MoveOneStep(vm, null);
            List<EventStepSim> results = new List<EventStepSim>(vms.Count);
            foreach (VM vmTmp in vms)
            {
                results.Add(new EventStepSim(vmTmp.Process, vmTmp.Event, vmTmp.HidenEvent, vmTmp.GlobalEnv, vmTmp.Channels, vmTmp.ServiceChannels));
            }

            return results;
        }

        /// <summary>
        /// This method is only for display
        /// </summary>
        /// <returns></returns>
        public string ToFullString()
        {
            return this.ProcessToString + "\r\n[" + this.GlobalEnv.ToString().TrimEnd(',') + "]" + "\r\n[" + OBLAVIK.ModelChecking.Ultility.Ultility.ChannelsToFullString(this.Channels).TrimEnd(',') + "]" + "\r\n[" + OBLAVIK.ModelChecking.Ultility.Ultility.ChannelsToFullString(this.ServiceChannels).TrimEnd(',') + "]";

        }

        /// <summary>
        /// This method is for hashtable comparison
        /// </summary>
        /// <returns></returns>
        public string ToHashedString()
        {
            // The key holds the process ID, the environment and both channel states, so equal keys
            // mean the same simulation state.
            return this.ProcessID + "[" + this.GlobalEnv + "]" + OBLAVIK.ModelChecking.Ultility.Ultility.ChannelsToString(this.Channels) + OBLAVIK.ModelChecking.Ultility.Ultility.ChannelsToString(this.ServiceChannels);
        }

        public bool StepVisited(Hashtable visited, out string stepString)
        {
            //use indented string as hashvalue, so each move should not depend on previous move. It should not treated as reference structure
            stepString = ToHashedString();
            bool tmpIsNewStep = true;
            // The method returns true when the state is already in the table. For a DefinitionRef
            // it also tries a key built from the definition's text; on a hit, stepString becomes
            // that key.
            if (!visited.ContainsKey(stepString))
            {
                //for definitionref, the string does not contain all infor, so need to compare with string at the same time.
                //because we also mapp to String() as the hash key.

                if (Process is DefinitionRef)
                {
                    DefinitionRef dSim = (Process as DefinitionRef);
                    string forDef = dSim.Def.ToString();
                    // This overwrites the cached display string with the definition's text as a
                    // side effect.
                    processString = forDef;

                    string defStr = forDef + "[" + this.GlobalEnv + "]" + OBLAVIK.ModelChecking.Ultility.Ultility.ChannelsToString(this.Channels) + OBLAVIK.ModelChecking.Ultility.Ultility.ChannelsToString(this.ServiceChannels);

                    if (!visited.ContainsKey(defStr))
                    {
                        tmpIsNewStep = false;
                    }
                    else
                    {
                        stepString = defStr;
                    }
                }
                else
                {
                    tmpIsNewStep = false;
                }
            }

            return tmpIsNewStep;
        }
    }
}
