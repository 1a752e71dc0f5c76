using System.Collections.Generic;
using OBLAVIK.Common.Classes.LTS;

namespace OBLAVIK.Common.Classes.Assertion
{
    /// <summary>
    /// Deadlock freedom: no reachable state without successors, except one reached by successful
    /// termination. With isNontermination, a terminated state counts as well (the process never
    /// stops). A deadlock state is the counterexample.
    /// </summary>
    public class AssertionDeadLock : AssertionBase
    {
        public const string TERMINATION_EVENT = "terminate";

        protected bool IsNontermination;

        public AssertionDeadLock()
        {
            AssertionType = AssertionType.DeadlockFree;
        }

        public AssertionDeadLock(bool isNontermination) : this()
        {
            IsNontermination = isNontermination;
        }

        public override string ToString()
        {
            return StartingProcess + (IsNontermination ? " nonterminating" : " deadlockfree");
        }

        public override void RunVerification()
        {
            List<ConfigurationBase> trace = FindState(
                (state, nexts) => nexts.Count == 0 && (IsNontermination || state.Event != TERMINATION_EVENT),
                UseBreadthFirst());

            if (trace != null)
            {
                CounterExampleTrace = trace;
                VerificationResult = VerificationResultType.INVALID;
            }
            else
            {
                CounterExampleTrace = new List<ConfigurationBase>();
                VerificationResult = CancelRequested ? VerificationResultType.UNKNOWN : VerificationResultType.VALID;
            }
        }
    }
}
