/*
 * Checks whether some reachable state satisfies a boolean condition and, if one does, keeps the
 * path to it as a witness rather than a counterexample. RunVerification gives FindState a
 * predicate built on Satisfies, which evaluates ReachableStateCondition in each state's global
 * environment. A returned trace means VALID and no trace means INVALID, or UNKNOWN after a cancel.
 * GetResultString prints the witness for VALID results and otherwise uses the base text.
 */
using System.Collections.Generic;
using System.Text;
using OBLAVIK.Common.Classes.Expressions;
using OBLAVIK.Common.Classes.Expressions.ExpressionClass;
using OBLAVIK.Common.Classes.LTS;
using OBLAVIK.Common.Classes.Ultility;
using OBLAVIK.Common.Classes.ModuleInterface;

namespace OBLAVIK.Common.Classes.Assertion
{
    /// <summary>
    /// Reachability: some reachable state satisfies the condition named ReachableStateLabel (its
    /// expression is ReachableStateCondition, evaluated in the state's valuation). The trace to
    /// the first such state found is the witness.
    /// </summary>
    public class AssertionReachability : AssertionBase
    {
        /// <summary>
        /// Appears only in ToString and the report; the search itself evaluates
        /// ReachableStateCondition and never reads this label.
        /// </summary>
        public string ReachableStateLabel;
        public Expression ReachableStateCondition;
        /// <summary>
        /// NONE for plain reachability; AssertionReachabilityWith sets it from its constructor
        /// argument to choose between a minimum and a maximum.
        /// </summary>
        public QueryConstraintType ConstraintType = QueryConstraintType.NONE;

        public AssertionReachability(string reachableState)
        {
            ReachableStateLabel = reachableState;
            AssertionType = AssertionType.Reachability;
        }

        public AssertionReachability(ProcessBase processDef, string reachableState) : this(reachableState)
        {
            ProcessDef = processDef;
        }

        public override string ToString()
        {
            return StartingProcess + " reaches " + ReachableStateLabel;
        }

        public override List<string> GetRelevantVariables()
        {
            List<string> vars = base.GetRelevantVariables();
            // The condition may be unset, so its variables are added only when it is present.
            if (ReachableStateCondition != null)
            {
                vars.AddList(ReachableStateCondition.GetVars());
            }
            return vars;
        }

        protected bool Satisfies(ConfigurationBase state, Expression condition)
        {
            // A result that is not a BoolConstant counts as false rather than as an error, so a
            // non-boolean condition never matches any state.
            BoolConstant value = EvaluatorDenotational.Evaluate(condition, state.GlobalEnv) as BoolConstant;
            return value != null && value.Value;
        }

        public override void RunVerification()
        {
            List<ConfigurationBase> trace = FindState((state, nexts) => Satisfies(state, ReachableStateCondition), UseBreadthFirst(), false);
            if (trace != null)
            {
                CounterExampleTrace = trace;
                VerificationResult = VerificationResultType.VALID;
            }
            else
            {
                CounterExampleTrace = new List<ConfigurationBase>();
                // An empty search means INVALID, but a cancelled search may have stopped before
                // reaching a matching state, so in that case it reports UNKNOWN.
                VerificationResult = CancelRequested ? VerificationResultType.UNKNOWN : VerificationResultType.INVALID;
            }
        }

        /// <summary>
        /// For reachability the trace is a witness, shown when the assertion holds.
        /// </summary>
        public override string GetResultString()
        {
            // INVALID and UNKNOWN results carry no witness, so they use the base report unchanged.
            if (VerificationResult != VerificationResultType.VALID)
            {
                return base.GetResultString();
            }
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("********Verification Result********");
            sb.AppendLine("The Assertion (" + ToString() + ") is VALID.");
            sb.AppendLine("The following trace leads to a state where the condition is satisfied.");
            sb.AppendLine(TraceToString(CounterExampleTrace));
            sb.AppendLine();
            sb.AppendLine("********Verification Statistics********");
            sb.AppendLine("Visited States:" + NoOfStates);
            sb.AppendLine("Total Transitions:" + Transitions);
            return sb.ToString();
        }
    }
}
