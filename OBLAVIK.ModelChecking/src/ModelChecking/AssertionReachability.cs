using System.Collections.Generic;
using System.Text;
using OBLAVIK.ModelChecking.CSP;
using OBLAVIK.ModelChecking.Expressions;
using OBLAVIK.ModelChecking.Expressions.ExpressionClass;

namespace OBLAVIK.ModelChecking.ModelChecking
{
    /// <summary>
    /// "P() reaches cond": whether a state where the declaration cond holds is reachable. It also
    /// stands for a safety LTL assertion whose violation is such a state (EquivelantLTLAssertion),
    /// which then holds exactly when the state is not reachable.
    /// </summary>
    public sealed class AssertionReachability : AssertionBase
    {
        public Expression ReachableStateCondition;
        public string ReachableStateLabel;
        public AssertionLTL EquivelantLTLAssertion;

        /// <summary>
        /// Whether the search found a state satisfying the condition.
        /// </summary>
        private bool Reached;

        public AssertionReachability(DefinitionRef processDef, string label)
        {
            ProcessDef = processDef;
            ReachableStateLabel = label;
            AssertionType = AssertionType.Reachability;
        }

        protected override List<string> GetRelevantVariables()
        {
            List<string> vars = ProcessDef.GetGlobalVariables(new List<string>());
            ReachableStateCondition.BuildVars();
            Ultility.Ultility.AddList(vars, ReachableStateCondition.Vars);
            return vars;
        }

        public override string ToString()
        {
            if (EquivelantLTLAssertion != null)
            {
                return EquivelantLTLAssertion.ToString();
            }
            return ProcessDef + " reaches " + ReachableStateLabel;
        }

        /// <summary>
        /// The depth-first search of AssertionDeadLock, stopping at the first state satisfying the
        /// condition; the trace then leads to it.
        /// </summary>
        public override void RunVerification()
        {
            // Every successor is searched: the ample sets keep deadlocks, not the states a
            // condition looks at.
            ApplyPOR = false;
            Reached = false;

            bool? found = DepthFirstSearch(new VM(ProcessDef.GetProcess(null), Event.INIT_EVENT_NAME, GlobalEnv, Channels),
                delegate(VM vm) { return vm.MakeOneMove(null); },
                delegate(VM vm)
                {
                    BoolConstant holds = EvaluatorDenotational.Evaluate(ReachableStateCondition, vm.GlobalEnv) as BoolConstant;
                    return holds != null && holds.Value;
                });

            if (found.HasValue)
            {
                Reached = found.Value;
                VerificationResult = (EquivelantLTLAssertion == null) ? Reached : !Reached;
            }
        }

        public override string GetResultString()
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("Verification Result:");

            if (VerificationResult)
            {
                sb.AppendLine("\t***The Assertion (" + ToString() + ") is VALID.***");
            }
            else
            {
                sb.AppendLine("\t***The Assertion is NOT valid.***");
            }

            // The trace is a witness for "reaches" and a counterexample for the LTL property.
            if (Reached)
            {
                sb.Append(EquivelantLTLAssertion == null ? "\tWitness Trace: ***" : "\tCounterexample: ***");
                foreach (VM vm in CounterExampleTrace)
                {
                    if (vm.Event == Event.INIT_EVENT_NAME)
                        sb.Append(vm.Event);
                    else if (vm.Event != Event.TAU_STRING)
                        sb.Append(" -> " + vm.Event);
                }
                sb.AppendLine("***");
            }
            sb.AppendLine();

            sb.AppendLine("Verification Setting:");
            sb.AppendLine("\tmethod: DFS Reachability Analysis");
            sb.AppendLine("\tpartial order reduction: " + ApplyPOR);
            sb.AppendLine("\tfairness: Not Applicable");
            sb.AppendLine();
            return sb.ToString();
        }
    }
}
