/*
 * Restricts a process's visible events to a selected alphabet. Events of the inner process that
 * are in SelectingAlphabets pass through unchanged. All other events become tau, and their name is
 * kept in HidenEvent. Every step method delegates to the wrapped process and then rewraps each
 * successor in a new Selecting with the same alphabet, so the restriction holds along every path.
 * Alphabet, enabled and fair-event queries filter the inner results the same way, and constant
 * clearing and instantiation rebuild the wrapper around transformed parts.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using OBLAVIK.ModelChecking.Expressions.ExpressionClass;
using OBLAVIK.ModelChecking.CSP;
using OBLAVIK.ModelChecking.ModelChecking;
using OBLAVIK.ModelChecking.Ultility;

namespace OBLAVIK.ModelChecking.CSP
{
    public sealed class Selecting : ProcessBase
    {
        /// <summary>
        /// The wrapped process whose events are filtered.
        /// </summary>
        ProcessBase Process;
        /// <summary>
        /// Events that stay visible; every other inner event is turned into tau.
        /// </summary>
        EventCollection SelectingAlphabets;

        public Selecting(ProcessBase process, EventCollection alphabets)
        {
            this.Process = process;
            this.SelectingAlphabets = alphabets;

            // For example, an inner ID "P1" with an alphabet ID "A" gives "/P1=A".
            ProcessID = "/" + Process.ProcessID + "=" + this.SelectingAlphabets.ProcessID;
        }

        public override void CheckNameConflictBetweenSynAndLocalAction(Dictionary<string, int> table, List<string> visitedDef)
        {
            Process.CheckNameConflictBetweenSynAndLocalAction(table, visitedDef);
        }
		
		public override List<VM> AmpleTau(VM eStep, List<string> selectingEvents, List<string> procPath, bool returnOnlyIfPORApplicable)
        {
			// Works on a copy so the caller's list is left unchanged.
			List<string> copy = new List<string>();	
            copy.AddRange(selectingEvents);

            // Inner alphabet events that are outside the selection are added to the copy before it
            // is passed to the inner AmpleTau.
            List<string> subAlphabet = this.Process.GetAlphabets(new Dictionary<string, string>());

            foreach (string alpha in subAlphabet)
            {
                if (!this.SelectingAlphabets.ContainEventName(alpha))
                {
                    copy.Add(alpha);
                }
            }

            List<VM> result = this.Process.AmpleTau(eStep, copy, procPath, returnOnlyIfPORApplicable);
            // Rewraps every successor so it stays under this selection, then writes the VM back
            // into the list.
            for (int i = 0; i < result.Count; i++)
            {
                VM vm = result[i];
                Selecting process = new Selecting(vm.Process, this.SelectingAlphabets);
                vm.Process = process;
                result[i] = vm;
            }

            return result;
        }

        /// <summary>
        /// Handles three cases for evt: null for all moves, tau for only the moves that appear as
        /// tau here, and a named visible event.
        /// </summary>
        public override List<VM> MoveOneStep(VM eStep, string evt)
        {
            // CSP Selecting Process
            if (evt == null)
            {
                // With selection {a} and inner moves a and b, the result holds a and a tau step
                // whose HidenEvent is "b".
                List<VM> result = this.Process.MoveOneStep(eStep, evt);
                for (int n = 0; n < result.Count; n++)
                {
                    VM vm = result[n];
                    // test if the event is not contained within SelectingAlphabets - if not then substitute with tau step
                    if (!this.SelectingAlphabets.ContainEventName(vm.Event))
                    {
                        vm.HidenEvent = vm.Event;
                        vm.Event = Event.TAU_STRING;
                    }
                    Selecting process = new Selecting(vm.Process, this.SelectingAlphabets);
                    vm.Process = process;
                    result[n] = vm;
                }
                return result;
            }
            else if (Event.TAU_STRING.Equals(evt))
            {
                // Takes all inner moves and keeps only those that count as tau at this level:
                // events outside the selection, and inner tau steps. Each kept step is relabelled
                // tau, so an inner tau gets HidenEvent set to tau.
                List<VM> result = this.Process.MoveOneStep(eStep, null);
                List<VM> toRemove = new List<VM>();
                for (int n = 0; n < result.Count; n++)
                {
                    VM vm = result[n];
                    // test if the event is not contained within SelectingAlphabets - if not then remove the step since this cant be tau step
                    if (!this.SelectingAlphabets.ContainEventName(vm.Event) || vm.Event.Equals(Event.TAU_STRING))
                    {
                        vm.HidenEvent = vm.Event;
                        vm.Event = Event.TAU_STRING;
                        Selecting process = new Selecting(vm.Process, this.SelectingAlphabets);
                        vm.Process = process;
                        result[n] = vm;
                    }
                    else
                    {
                        // A selected visible event cannot be a tau step. Such entries are removed
                        // after the loop so the loop's indexing is not disturbed.
                        toRemove.Add(vm);
                    }
                }

                foreach (VM rVm in toRemove)
                {
                    result.Remove(rVm);
                }
                return result;
            }
            else
            {
                // A named event outside the selection is never offered visibly here, so no moves
                // are possible.
                if (!this.SelectingAlphabets.ContainEventName(evt))
                {
                    return new List<VM>(0);
                }
                else
                {
                    // A selected event is forwarded as is and only the successors are rewrapped.
                    List<VM> result = this.Process.MoveOneStep(eStep, evt);
                    for (int n = 0; n < result.Count; n++)
                    {
                        VM vm = result[n];
                        Selecting process = new Selecting(result[n].Process, this.SelectingAlphabets);
                        vm.Process = process;
                        result[n] = vm;
                    }
                    return result;
                }
            }
        }

        public override List<string> GetEnabled(VM eStep)
        {
            // Selected events are kept and all others collapse into a single tau entry. For
            // example, inner [a, b, c] with selection {a} gives [a, tau].
            List<string> subAlphabet = this.Process.GetEnabled(eStep);

            List<string> result = new List<string>(subAlphabet.Count);

            foreach (string s in subAlphabet)
            {
                if (this.SelectingAlphabets.ContainEventName(s))
                {
                    result.Add(s);
                }
                else
                {
                    if (!result.Contains(Event.TAU_STRING))
                    {
                        result.Add(Event.TAU_STRING);
                    }
                }
            }

            return result;
        }

        public override List<string> GetFairEvents(VM eStep, bool isWeak, bool isLive)
        {
            // Unlike GetEnabled, events outside the selection are simply dropped and no tau is
            // added.
            List<string> subAlphabet = this.Process.GetFairEvents(eStep, isWeak, isLive);

            List<string> result = new List<string>(subAlphabet.Count);
            foreach (string s in subAlphabet)
            {
                if (this.SelectingAlphabets.ContainEventName(s))
                {
                    result.Add(s);
                }
            }

            return result;
        }

        public override List<string> GetCurrentEvents(VM eStep)
        {
            // Filters the same way as GetEnabled: selected events are kept and at most one tau
            // stands for all the others.
            List<string> subAlphabet = this.Process.GetCurrentEvents(eStep);

            List<string> result = new List<string>(subAlphabet.Count);
            foreach (string s in subAlphabet)
            {
                if (this.SelectingAlphabets.ContainEventName(s))
                {
                    result.Add(s);
                }
                else
                {
                    if (!result.Contains(Event.TAU_STRING)) result.Add(Event.TAU_STRING);
                }
            }

            return result;
        }

        public override string ToString()
        {
            // For example, "(P / {a, b})".
            return "(" + this.Process.ToString() + " / {" + Ultility.Ultility.PPStringList(this.SelectingAlphabets) + "})";
        }


        public override List<string> GetAlphabets(Dictionary<string, string> visitedDefinitionRefs)
        {
            // Filters the list returned by the inner process in place. The index advances only
            // when an element is kept, because Remove shifts the later elements down. Any earlier
            // copy of a removed name would already have been removed, so Remove deletes the
            // element at index i.
            List<string> subAlphabet = this.Process.GetAlphabets(visitedDefinitionRefs);
            int i = 0;
            while (i < subAlphabet.Count)
            {
                string s = subAlphabet[i];

                if (!this.SelectingAlphabets.ContainEventName(s))
                {
                    subAlphabet.Remove(s);
                }
                else
                {
                    i++;
                }
            }

            return subAlphabet;
        }

        public override List<string> GetGlobalVariables(List<string> visitedDef)
        {
            return this.Process.GetGlobalVariables(visitedDef);
        }

        public override List<string> GetChannels(List<string> visitedDef)
        {
            return this.Process.GetChannels(visitedDef);
        }

        public override ProcessBase ClearConstant(List<string> avoidsVars, Dictionary<string, Expression> constMapping, bool needClone)
        {
            // Without cloning, this instance is updated and returned.
            if (needClone == false)
            {
                this.Process = this.Process.ClearConstant(avoidsVars, constMapping, needClone);
                this.SelectingAlphabets.ClearConstant(avoidsVars, constMapping, needClone);
                return this;
            }
            else
            {
                // With cloning, a new Selecting is built from the cleared copies of the process
                // and the alphabet.
                Selecting process = new Selecting(this.Process.ClearConstant(avoidsVars, constMapping, needClone), this.SelectingAlphabets.ClearConstant(avoidsVars, constMapping, needClone));
                return process;
            }
        }
		
		public override ProcessBase Instantiate(List<string> avoidsVars, Dictionary<string, Expression> constMapping, DataManagerBase dataManager)
        {
            // Always builds a new Selecting from the instantiated process and alphabet.
            Selecting process = new Selecting(this.Process.Instantiate(avoidsVars, constMapping, dataManager), this.SelectingAlphabets.Instantiate(avoidsVars, constMapping, dataManager));
            return process;
        }
    }
}
