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
        /// Depth-first search, as in AssertionDeadLock, that stops at the first state satisfying
        /// the condition; the trace then leads to it.
        /// </summary>
        public override void RunVerification()
        {
            ProcessBase process = ProcessDef.GetProcess(null);
            CounterExampleTrace = new List<VM>(64);
            Reached = false;

            VM rootVM = new VM(process, Event.INIT_EVENT_NAME, GlobalEnv, Channels);
            Stack<VM> stack = new Stack<VM>(1024);
            Stack<int> stackDepth = new Stack<int>(1024);
            List<int> stackPath = new List<int>(1024);
            DataManager.Visit(rootVM.GetID());
            stack.Push(rootVM);
            stackDepth.Push(0);

            while (stack.Count > 0)
            {
                if (CancelRequested)
                {
                    return;
                }

                VM currentVM = stack.Pop();
                int depth = stackDepth.Pop();
                if (SearchedDepth < depth)
                {
                    SearchedDepth = depth;
                }

                // The trace keeps the path from the root to the current state.
                while (depth > 0 && stackPath[stackPath.Count - 1] >= depth)
                {
                    stackPath.RemoveAt(stackPath.Count - 1);
                    CounterExampleTrace.RemoveAt(stackPath.Count);
                }
                CounterExampleTrace.Add(currentVM);
                stackPath.Add(depth);

                BoolConstant holds = EvaluatorDenotational.Evaluate(ReachableStateCondition, currentVM.GlobalEnv) as BoolConstant;
                if (holds != null && holds.Value)
                {
                    Reached = true;
                    break;
                }

                List<VM> nextStates = currentVM.MakeOneMove(null);
                Transitions += nextStates.Count;

                if (depth + 1 <= SearchDepth)
                {
                    for (int i = nextStates.Count - 1; i >= 0; i--)
                    {
                        if (!DataManager.Visit(nextStates[i].GetID()))
                        {
                            stack.Push(nextStates[i]);
                            stackDepth.Push(depth + 1);
                        }
                    }
                }
            }

            VerificationResult = (EquivelantLTLAssertion == null) ? Reached : !Reached;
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
