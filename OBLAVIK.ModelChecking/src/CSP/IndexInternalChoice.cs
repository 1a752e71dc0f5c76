/*
 * Models an internal choice over a family of branches, where the process alone resolves the choice
 * by a silent step. MoveOneStep gives one τ successor per branch, and each successor keeps the
 * current global environment and channels. Enabled and current events are just τ, and there are
 * never fair events, because no visible event can be offered before the choice is made.
 */
using System.Collections.Generic;

namespace OBLAVIK.ModelChecking.CSP
{
    ///<summary>Specifies the internal choice "P &lt;&gt; Q" of a family of processes.</summary>
    /// <remarks>
    /// The process itself picks a branch by a τ step; the environment has no say.
    /// </remarks>
    public sealed class IndexInternalChoice : IndexProcessBase
    {
        public IndexInternalChoice(List<ProcessBase> processes)
        {
            // The branches are kept as given. Unlike the parallel family, nested internal choices
            // are not inlined here.
            Processes = processes;
            // The ID is the sorted branch IDs between angle brackets, so a choice over [Q, P] gets
            // the same ID "<P=Q>" as one over [P, Q].
            ProcessID = "<" + SortedProcessIDs() + ">";
        }

        /// <summary>
        /// Each successor's process is the chosen branch itself rather than a new family, so the
        /// choice disappears after one τ step.
        /// </summary>
        public override List<VM> MoveOneStep(VM eStep, string evt)
        {
            List<VM> result = new List<VM>(Processes.Count);
            // A null evt asks for every move. Any visible event, or termination, returns the empty
            // list, since the only step possible here is τ.
            if (evt == null || evt == Event.TAU_STRING)
            {
                foreach (ProcessBase proc in Processes)
                {
                    // For branches [P, Q] this yields two successors, (P, τ) and (Q, τ), both
                    // sharing eStep's GlobalEnv and Channels.
                    result.Add(new VM(proc, Event.TAU_STRING, eStep.GlobalEnv, eStep.Channels));
                }
            }
            return result;
        }

        public override List<string> GetEnabled(VM eStep)
        {
            return new List<string>(1) { Event.TAU_STRING };
        }

        public override List<string> GetFairEvents(VM eStep, bool isWeak, bool isLive)
        {
            return new List<string>(0);
        }

        public override List<string> GetCurrentEvents(VM eStep)
        {
            return new List<string>(1) { Event.TAU_STRING };
        }

        protected override string Operator
        {
            get { return "<>"; }
        }

        protected override ProcessBase Create(List<ProcessBase> processes)
        {
            return new IndexInternalChoice(processes);
        }
    }
}
