/*
 * Searches every reachable state for the one that satisfies the reachability condition with the
 * largest or smallest value of an integer expression, and keeps the trace to it. The predicate
 * given to FindState records each better value in OptimalValue and the current trace in best, but
 * it always returns false. The search therefore never stops at a match and visits the whole state
 * space. The result is VALID when some state matched, INVALID when none did, and UNKNOWN after a
 * cancel.
 */
using System.Collections.Generic;
using System.Text;
using OBLAVIK.Common.Classes.Expressions;
using OBLAVIK.Common.Classes.Expressions.ExpressionClass;
using OBLAVIK.Common.Classes.LTS;
using OBLAVIK.Common.Classes.ModuleInterface;

namespace OBLAVIK.Common.Classes.Assertion
{
    /// <summary>
    /// Reachability with an optimum: among the reachable states that satisfy the condition, the
    /// one where ConstraintCondition (an integer expression) is largest (PMAX) or smallest (PMIN).
    /// All reachable states are explored; the trace to the best state is the witness.
    /// </summary>
    public class AssertionReachabilityWith : AssertionReachability
    {
        public Expression ConstraintCondition;
        /// <summary>
        /// Stays null until a matching state is seen, so it also shows whether any state matched at
        /// all.
        /// </summary>
        public int? OptimalValue;

        public AssertionReachabilityWith(string reachableState, QueryConstraintType constraintType, Expression constraintCondition)
            : base(reachableState)
        {
            ConstraintType = constraintType;
            ConstraintCondition = constraintCondition;
        }

        public override string ToString()
        {
            return StartingProcess + " reaches " + ReachableStateLabel + " with " + (ConstraintType == QueryConstraintType.PMIN ? "min" : "max") + "(" + ConstraintCondition + ")";
        }

        public override void RunVerification()
        {
            // Reset here so that a second run does not compare against the previous run's optimum.
            OptimalValue = null;
            List<ConfigurationBase> best = null;
            FindState((state, nexts) =>
            {
                if (Satisfies(state, ReachableStateCondition))
                {
                    IntConstant value = EvaluatorDenotational.Evaluate(ConstraintCondition, state.GlobalEnv) as IntConstant;
                    if (value == null)
                    {
                        // A non-integer value aborts the whole search with an exception instead of
                        // skipping the state.
                        throw new RuntimeException("The expression " + ConstraintCondition + " must be an integer expression.");
                    }
                    // The comparison is strict, so a tied value keeps the first state found: with
                    // PMAX and values 3, 5, 5 in visiting order, OptimalValue ends at 5 with the
                    // trace of the first 5.
                    bool better = OptimalValue == null || (ConstraintType == QueryConstraintType.PMIN ? value.Value < OptimalValue : value.Value > OptimalValue);
                    if (better)
                    {
                        OptimalValue = value.Value;
                        best = CurrentTrace();
                    }
                }
                return false;
            }, UseBreadthFirst());

            if (CancelRequested)
            {
                VerificationResult = VerificationResultType.UNKNOWN;
                return;
            }
            VerificationResult = OptimalValue == null ? VerificationResultType.INVALID : VerificationResultType.VALID;
            CounterExampleTrace = best ?? new List<ConfigurationBase>();
        }

        public override string GetResultString()
        {
            string result = base.GetResultString();
            // Appends the optimum after the base report, which for VALID results already holds the
            // witness trace.
            if (OptimalValue != null)
            {
                result += (ConstraintType == QueryConstraintType.PMIN ? "Minimum" : "Maximum") + " value of " + ConstraintCondition + ": " + OptimalValue + "\r\n";
            }
            return result;
        }
    }
}
