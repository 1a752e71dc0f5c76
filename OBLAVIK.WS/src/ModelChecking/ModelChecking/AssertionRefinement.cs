/*
 * Checks that every trace of ProcessDef is a trace of Spec by depth-first search over pairs of an
 * implementation state and a normalized spec state. Three stacks move in step: stepStack holds
 * implementation VMs, normalizedSpecStack the matching spec states and depthStack their depths. A
 * pair is pushed only when DataManager.Visit on its combined ID returns false. At each popped
 * pair, TraceRefines compares the enabled events with the spec state and stops with Invalid on the
 * first event it returns. CounterExampleTrace is kept equal to the current search path so
 * GetResultString can print it.
 */
using System;
using System.Text;
using System.Collections.Generic;
using OBLAVIK.Common;
using OBLAVIK.Common.Solver;
using OBLAVIK.ModelChecking.CSP;
using OBLAVIK.ModelChecking.ModelChecking.Minimization;
using OBLAVIK.ModelChecking.Ultility;


namespace OBLAVIK.ModelChecking.ModelChecking
{
    public class AssertionRefinement : AssertionBase
    {
        /// <summary>
        /// Target of the refinement; its process starts the spec side of the search.
        /// </summary>
        public DefinitionRef Spec;

        /// <summary>
        /// Set only when a violation is found, and printed after the trace by GetResultString.
        /// </summary>
        protected string CounterExampleMessage = "";

        public AssertionRefinement(DefinitionRef processDef, DefinitionRef target)
        {
            ProcessDef = processDef;
            Spec = target;
            AssertionType = AssertionType.TraceRefinement;
        }

        public override string ToString()
        {
            return ProcessDef.ToString() + " refines " + Spec.ToString();
        }


        public override void RunVerification()
        {
            Stack<VM> stepStack = new Stack<VM>(1024);
            Stack<NormalizedState> normalizedSpecStack = new Stack<NormalizedState>(1024);
            CounterExampleTrace = new List<VM>(64);

            Stack<int> depthStack = new Stack<int>(1024);
            depthStack.Push(0);

            // Depth of each entry in CounterExampleTrace and visited, kept index-aligned with
            // both.
            List<int> depthList = new List<int>(1024);

            //This is ProcessDef's VM
            VM step = InitialStep;
            stepStack.Push(step);

            //This is spec's VM
            List<VM> steps = new List<VM>();
            // The spec starts from an init VM with a clone of the global environment, and
            // NormalizedState.TauReachable turns that single VM into the first normalized spec
            // state.
            steps.Add(new VM(Spec.GetProcess(null), "init", GlobalEnv.GetClone(), null, ServiceChannels, null, null));
            NormalizedState normalizedState = NormalizedState.TauReachable(steps);
            normalizedSpecStack.Push(normalizedState);

            // IDs join the spec's compressed state with the implementation VM's ID, so the same
            // implementation state is explored again when paired with a different spec state.
            string id = normalizedState.GetCompressedState() + step.GetID();
            Specification.DataManager.Visit(id);

            // IDs of implementation states on the current path, passed to AmpleTau.
            List<string> visited = new List<string>(1024);

            //SPEC STEP
            while (stepStack.Count > 0)
            {
                if (CancelRequested)
                {
                    // Returns without setting VerificationResult to Valid or Invalid.
                    return;
                }

                step = stepStack.Pop();
                normalizedState = normalizedSpecStack.Pop();

                List<string> events = step.GetEnabled();

                string normalizedStr = normalizedState.GetCompressedState();
                int currentDepth = depthStack.Pop();

                //For meaningful Counter Example Trace , we need to backtrack   
                if (SearchedDepth < currentDepth)
                {
                    SearchedDepth = currentDepth;
                }

                // Drops path entries at depth >= currentDepth so the trace ends at the parent;
                // e.g. depths [0,1,2,3] and a popped state at depth 2 leave [0,1] before it is
                // appended. The guard covers the first pop, when the list is empty, and the
                // depth-0 entry is never removed afterwards.
                while (currentDepth > 0 && depthList[depthList.Count - 1] >= currentDepth)
                {
                    int index = depthList.Count - 1;
                    depthList.RemoveAt(index);
                    CounterExampleTrace.RemoveAt(index);
                    visited.RemoveAt(index);
                }

                CounterExampleTrace.Add(step);
                depthList.Add(currentDepth);
                visited.Add(step.GetID());

                //Assertion violated                    
                string notSatisfied = normalizedState.TraceRefines(events);
                // A non-null result is an event the implementation enables but the spec does not;
                // the trace then ends at the offending state.
                if (notSatisfied != null)
                {
                    CounterExampleMessage = "\r\nAfter the execution, event " + notSatisfied + " is enabled in " + ProcessDef + ", but not in " + Spec;
                    VerificationResult = VerificationResultType.Invalid;

                    return;
                }

                bool noMoreMove = false;
                //==========================Apply POR Technique==============================
                #region POR
                if (ApplyPOR && events.Contains("τ"))
                {
                    //in the refinement checking, we have to make sure the corresponding spec state's next tau is the successor's tau too, otherwise, the successors cannot be ignored
                    //speciall treatment for deterministic systems
                    List<VM> successors = step.AmpleTau(visited, events.Count != 1);
                    Transitions += successors.Count;

                    // No full expansion follows when τ is the only event or the ample set is not
                    // empty.
                    noMoreMove = (events.Count == 1 || successors.Count > 0);

                    foreach (VM successor in successors)
                    {
                        //but the first component must be the same
                        id = normalizedStr + successor.GetID();

                        if (!Specification.DataManager.Visit(id))
                        {
                            stepStack.Push(successor);
                            // τ moves are invisible to traces, so the spec state is pushed
                            // unchanged.
                            normalizedSpecStack.Push(normalizedState);
                            depthStack.Push(currentDepth + 1);                       
                        }
                    }
                }
                #endregion
                //===========================================================================

                if (!noMoreMove)
                {
                    List<VM> successors = step.MakeOneMove(null);
                    Transitions += successors.Count;

                    for (int i = 0; i < successors.Count; i++)
                    {
                        VM successor = successors[i];
                        // The spec state follows the implementation's move through
                        // NormalizedState.MakeOneMove.
                        NormalizedState newNormalizedState = normalizedState.MakeOneMove(successor);

                        id = newNormalizedState.GetCompressedState() + successor.GetID();

                        if (!Specification.DataManager.Visit(id))
                        {
                            stepStack.Push(successor);
                            normalizedSpecStack.Push(newNormalizedState);
                            depthStack.Push(currentDepth + 1);                       
                        }
                    }
                }
            }

            // Reached only after every reachable pair was explored without a violation.
            VerificationResult = VerificationResultType.Valid;
        }


        /// <summary>
        /// The counterexample prints init bare and visible events after an arrow; a τ with a hidden
        /// event shows it in brackets, and a plain τ is omitted. For example, init, a, τ hiding b,
        /// τ gives init -&gt; a -&gt; [b].
        /// </summary>
        public override string GetResultString()
        {
            StringBuilder strBuilder = new StringBuilder();
            strBuilder.AppendLine("Verification Result: ");
            if (VerificationResult == VerificationResultType.Invalid)
            {
                strBuilder.AppendLine("\t***The Assertion is NOT valid.***");
                strBuilder.Append("\tCounterexample: ***");

                for (int i = 0; i < CounterExampleTrace.Count; i++)
                {
                    VM vm = CounterExampleTrace[i];

                    if (vm.Event == "init")
                    {
                        strBuilder.Append(vm.Event);
                    }
                    else if (vm.Event != "τ")
                    {
                        strBuilder.Append(" -> " + vm.Event);
                    }
                    else if (vm.HidenEvent != null)
                    {
                        strBuilder.Append(" -> [" + vm.HidenEvent + "]");
                    }
                }

                strBuilder.AppendLine("*** " + CounterExampleMessage);
            }
            else
            {
                strBuilder.AppendLine("\t***The Assertion (" + ToString() + ") is VALID.***");
            }

            strBuilder.AppendLine();
            strBuilder.AppendLine("Verification Setting:");
            strBuilder.AppendLine("\tmethod: On-the-fly Refinement Checking");
            strBuilder.AppendLine("\tpartial order reduction: " + ApplyPOR);
            strBuilder.AppendLine("\tfairness: Not Applicable");
            strBuilder.AppendLine();

            return strBuilder.ToString();
        }
    }
}
