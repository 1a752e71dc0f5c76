using System.Collections.Generic;

namespace OBLAVIK.ModelChecking.CSP
{
    ///<summary>Specifies the external choice "P [] Q" of a family of processes.</summary>
    /// <remarks>
    /// The first visible event (termination included) of a branch decides the choice for that
    /// branch; a τ step of a branch leaves the choice open with that branch moved on.
    /// </remarks>
    public sealed class IndexExternalChoice : IndexProcessBase
    {
        /// <summary>
        /// Nested external choices are inlined, e.g. (P [] (Q [] R)) becomes [P, Q, R].
        /// </summary>
        public IndexExternalChoice(List<ProcessBase> processes)
        {
            Processes = Inline<IndexExternalChoice>(processes);
            ProcessID = "[" + SortedProcessIDs() + "]";
        }

        public override List<VM> MoveOneStep(VM eStep, string evt)
        {
            List<VM> result = new List<VM>();
            for (int i = 0; i < Processes.Count; i++)
            {
                foreach (VM move in Processes[i].MoveOneStep(eStep, evt))
                {
                    if (move.Event == Event.TAU_STRING)
                    {
                        List<ProcessBase> newProcs = new List<ProcessBase>(Processes);
                        newProcs[i] = move.Process;
                        move.Process = new IndexExternalChoice(newProcs);
                    }
                    result.Add(move);
                }
            }
            return result;
        }

        protected override string Operator
        {
            get { return "[]"; }
        }

        protected override ProcessBase Create(List<ProcessBase> processes)
        {
            return new IndexExternalChoice(processes);
        }
    }
}
