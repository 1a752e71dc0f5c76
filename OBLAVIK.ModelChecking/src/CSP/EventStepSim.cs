/*
 * Represents one simulation state, made of a process term, the event label that reached it, the
 * global environment and the channel contents, and expands it into successor states. MakeOneMove
 * packs these fields into a VM, lets the process step, and wraps each resulting VM back into an
 * EventStepSim. ToHashedString builds the key that StepVisited looks up in a caller-owned visited
 * table. For a DefinitionRef whose direct key is not found, the definition's own text is tried as
 * a second key. The process text is computed once and cached in processString, which StepVisited
 * may overwrite.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using OBLAVIK.ModelChecking.Expressions.ExpressionClass;
using OBLAVIK.ModelChecking.Ultility;
using System.Collections;

using OBLAVIK.ModelChecking.CSP;

namespace OBLAVIK.ModelChecking.CSP
{
    /* CSP Event Step Simulator */
	public sealed class EventStepSim
    {
        public string SourceProcess;
        public ProcessBase Process;
        public string Event;
        public OBLAVIK.ModelChecking.Expressions.Environment GlobalEnv;
        public Dictionary<string, OBLAVIKQueue> Channels;
        /// <summary>
        /// Cache behind ProcessToString; null means not yet computed. StepVisited may replace it
        /// with a definition's text, and later keys and displays then use that text.
        /// </summary>
        private string processString;
        public bool IsCurrentEvent;

        /// <summary>
        /// Computes Process.ToString() on first read and reuses it after that; assigning null makes
        /// the next read recompute it.
        /// </summary>
        public string ProcessToString
        {
            get
            {
                if (processString == null)
                {
                    processString = Process.ToString();
                }
                return processString;
            }
            set
            {
                processString = value;
            }
        }

        /// <summary>
        /// A non-null hidenEvent replaces e as the label and is wrapped in brackets, so a hidden
        /// event "a" is shown as "[a]".
        /// </summary>
        public EventStepSim(ProcessBase p, string e, string hidenEvent,
            OBLAVIK.ModelChecking.Expressions.Environment globalEnv, Dictionary<string, OBLAVIKQueue> channels)
        {
            this.Process = p;
            if (hidenEvent == null)
            {
                Event = e;
            }
            else
            {
                Event = '[' + hidenEvent + ']';
            }
            GlobalEnv = globalEnv;
            SourceProcess = null;
            processString = null;
            Channels = channels;
            IsCurrentEvent = false;
        }

        // genereates the next steps that are possible using the current "Process (Process + Event)" within the "EventStepSim" object as initials 
        public List<EventStepSim> MakeOneMove()
        {
            // The VM carries this state's process, event, environment and channels. A null event
            // asks for moves under any event, which is how Selecting handles null.
            VM VM = new VM(this.Process, Event, this.GlobalEnv, this.Channels);
            List<VM> VMC = this.Process.MoveOneStep(VM, null);

            // One EventStepSim is built per returned VM, in the same order.
            List<EventStepSim> newSteps = new List<EventStepSim>(VMC.Count);

            foreach (VM pair in VMC)
            {
                newSteps.Add(new EventStepSim(pair.Process, pair.Event, pair.HidenEvent, pair.GlobalEnv, pair.Channels));
            }

            return newSteps;
        }

        public string ToFullString()
        {

            // The trailing comma of each environment and channel listing is trimmed so each
            // bracketed list ends cleanly; the three parts go on separate CRLF lines.
            return this.ProcessToString + "\r\n[" + this.GlobalEnv.ToString().TrimEnd(',') + "]" + "\r\n[" + Ultility.Ultility.ChannelsToFullString(this.Channels).TrimEnd(',') + "]";
        }

        // Used as a key in previously visited Hashtable
        public string ToHashedString()
        {
            // This String is key-string to Mapping
            return this.ProcessToString + "[" + this.GlobalEnv + "]" + Ultility.Ultility.ChannelsToString(this.Channels);
        }

        //! Check if the state of the event-step is a new state or a repeated state
        /*!
         * This function is mainly for the simulation
         * */
        public bool StepVisited(Hashtable visited, out string stepString)
        {
            // stepString normally returns the direct key; it changes only when the definition-text
            // key is the one found.
            stepString = ToHashedString();

            bool visitedBefore = true;
				
            if (!visited.ContainsKey(stepString))
            {
                // Fallback for a DefinitionRef: a key built from the definition's text. The cached
                // process text is switched to that text even if this key is absent too.
                if (this.Process is DefinitionRef)
                {
                    DefinitionRef dRef = this.Process as DefinitionRef;
                    string defString = dRef.Def.ToString();
                    this.processString = defString;
                    string defStepString = defString + "[" + this.GlobalEnv + "]" + Ultility.Ultility.ChannelsToString(this.Channels);

                    if (!visited.ContainsKey(defStepString))
                    {
                        visitedBefore = false;
                    }
                    else
                    {
                        // The caller receives the key that is actually present in the table.
                        stepString = defStepString;
                    }

                }
                else
                {
                    visitedBefore = false;
                }
            }
            // True when either key is already in the table. Example: a DefinitionRef with an
            // unseen direct key whose definition key is present returns true with stepString set
            // to the definition key.
            return visitedBefore;
        }
    }
}
