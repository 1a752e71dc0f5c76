/*
 * Decides failure-divergence refinement by a depth-first search over pairs of a process VM and a
 * tau-closed specification state. Each popped pair is tested in turn for a visible event the
 * specification cannot perform, a stable refusal it does not allow, and a divergence it lacks; the
 * first failure sets the message and returns. A pair that passes is expanded, optionally through
 * partial order reduction on τ moves, and each new pair is registered with DataManager so it is
 * searched once. GetResultString then reports the path to the failing pair.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using OBLAVIK.ModelChecking.CSP;
using OBLAVIK.ModelChecking.Ultility;
using OBLAVIK.ModelChecking.Expressions;
using OBLAVIK.ModelChecking.Expressions.ExpressionClass;

namespace OBLAVIK.ModelChecking.ModelChecking
{

    public class AssertionRefinementFD : AssertionRefinement
    {
        public AssertionRefinementFD(DefinitionRef processDef, DefinitionRef target) : base(processDef, target)
        {
            AssertionType = ModelChecking.AssertionType.FailureRefinement;
        }

        public override string ToString()
        {
            return ProcessDef + " refines <FD> " + this.Spec;
        }

        /// <summary>
        /// Builds the union of global variables used by the process and the specification, keeping
        /// the process's order and appending only specification names not already present.
        /// </summary>
        protected override List<string> GetRelevantVariables()
        {
            List<string> processVariables = ProcessDef.GetGlobalVariables(new List<string>());
            List<string> specVariables = Spec.GetGlobalVariables(new List<string>());

            foreach (string s in specVariables)
            {
                if (!processVariables.Contains(s))
                    processVariables.Add(s);
            }

            return processVariables;
        }

        public override void RunVerification()
        {
            // Divergence flags for process and specification VMs. NormalizedState.TAUALL fills
            // them and the search reads them back.
            Dictionary<string, bool> ProcessIsDiv = new Dictionary<string, bool>(Ultility.Ultility.MC_INITIAL_SIZE);
            Dictionary<string, bool> SpecIsDiv = new Dictionary<string, bool>(Ultility.Ultility.MC_INITIAL_SIZE);

            // pending2Visit, SpecPending2Visit and levelStack are pushed and popped together, so
            // their tops form one pair and its depth.
            Stack<VM> pending2Visit = new Stack<VM>(1000);
            Stack<NormalizedState> SpecPending2Visit = new Stack<NormalizedState>(1000);
            CounterExampleTrace = new List<VM>(64);

            Stack<int> levelStack = new Stack<int>(1000);
            levelStack.Push(0);
            // removedLevels holds the depth of each entry in CounterExampleTrace and derivatives,
            // position by position, so all three lists can be cut back in step.
            List<int> removedLevels = new List<int>(1000);

            VM p = new VM(ProcessDef.GetProcess(null), "init", GlobalEnv, Channels);
            pending2Visit.Push(p);
            List<VM> vms = new List<VM>();
            vms.Add(new VM(Spec.GetProcess(null), "init", GlobalEnv, Channels));
            // The specification starts from the τ closure of its initial VM, which also records
            // that closure's divergence flags in SpecIsDiv.
            NormalizedState specState = new NormalizedState(NormalizedState.TAUALL(vms, SpecIsDiv));
            SpecPending2Visit.Push(specState);

            // A pair is keyed by the process VM's ID followed by the specification's sorted state
            // string. The root key is registered before the loop starts.
            string visitedString = p.GetID() + specState.GetCompressedState();
            DataManager.Visit(visitedString);
            List<string> derivatives = new List<string>(1000);

            while (pending2Visit.Count > 0)
            {
                // On cancel the method returns without setting VerificationResult.
                if (CancelRequested)
                    return;

                p = pending2Visit.Pop();
                specState = SpecPending2Visit.Pop();

                List<string> processEvents = p.GetEnabled();
                bool processIsTau = processEvents.Contains("τ");
                string statestring = specState.GetCompressedState();

                int level = levelStack.Pop();
                if (SearchedDepth < level)
                {
                    SearchedDepth = level;
                }

                // Entries at the popped depth or deeper belong to a branch already left, so they
                // are dropped. For example, with depths [0,1,2] and a pair popped at depth 1,
                // depths 2 and 1 go, leaving [0], and the new entry makes it [0,1]. The root at
                // depth 0 skips this loop.
                while (level > 0 && removedLevels[removedLevels.Count - 1] >= level)
                {
                    int index = removedLevels.Count - 1;
                    removedLevels.RemoveAt(index);
                    CounterExampleTrace.RemoveAt(index);
                    derivatives.RemoveAt(index);
                }

                // After the append the three lists describe the path from the root to p, which
                // AmpleTau later receives as derivatives.
                CounterExampleTrace.Add(p);
                removedLevels.Add(level);
                derivatives.Add(p.ToString());

                //case for 'trace refinement'
                string refuse = specState.TraceRefines(processEvents);
                if (refuse != null)
                {
                    CounterExampleMessage = "After the execution, event " + refuse + " is enabled in " + Spec + ", but not in " + ProcessDef;
                    VerificationResult = false;
                    return;
                }

                //case for 'stable failure refinement'
                bool refusal = specState.Refuses(processEvents);
                // The refusal check applies only when p has no τ move. It fails unless some
                // specification VM's visible events all appear among p's; for example, p offering
                // [a] against specification VMs offering [a,b] and [b] fails.
                if (!processIsTau && !refusal)
                {
                    CounterExampleMessage = "After the execution, all except [" + Ultility.Ultility.PPStringList<string>(processEvents) + "] are refused in " + Spec + "; " + ProcessDef + " refuses less.";
                    VerificationResult = false;
                    return;
                }

                //case for 'Divergence refinement'
                if (!ProcessIsDiv.ContainsKey(p.ToString()))
                {
                    List<VM> ps = new List<VM>();
                    ps.Add(p);
                    NormalizedState.TAUALL(ps, ProcessIsDiv);

                }

                // A divergent p must be matched by a divergent specification state. When both
                // diverge, the pair is not expanded further.
                if (ProcessIsDiv[p.ToString()])
                {
                    if (!specState.isDivergence(SpecIsDiv))
                    {
                        CounterExampleMessage = "After the execution, " + ProcessDef + " has reached a divergent state, whereas " + Spec + " has NOT!";
                        VerificationResult = false;
                        return;
                    }
                }
                else
                {
                    // When only the specification diverges, the branch is also left unexpanded, so
                    // successors are generated only when neither side diverges.
                    if (!specState.isDivergence(SpecIsDiv))
                    {

                        //Partial order reduction
                        bool useTemparalOperator = false;
                        //Use POR to continue
                        if (ApplyPOR)
                        {
                            // Successors from AmpleTau are paired with the unchanged specState and
                            // reuse its state string.
                            if (processEvents.Contains("τ"))
                            {
                                // When τ is p's only enabled event, its ample τ successors replace
                                // full expansion, and the flag is set even if that list is empty.
                                if (processEvents.Count == 1)
                                {
                                    List<VM> NextVMs = p.AmpleTau(derivatives, false);
                                    Transitions += NextVMs.Count;
                                    foreach (VM nextVM in NextVMs)
                                    {
                                        visitedString = nextVM.GetID() + statestring;

                                        //All children not in OPEN or CLOSED list
                                        if (!DataManager.Visit(visitedString))
                                        {
                                            pending2Visit.Push(nextVM);
                                            SpecPending2Visit.Push(specState);
                                            levelStack.Push(level + 1);
                                        }

                                    }

                                    useTemparalOperator = true;

                                }
                                else
                                {
                                    // With visible events also enabled, AmpleTau is called with
                                    // true, and full expansion is skipped only if it returns at
                                    // least one successor.
                                    List<VM> NextVMs = p.AmpleTau(derivatives, true);
                                    if (NextVMs.Count > 0)
                                    {
                                        Transitions += NextVMs.Count;
                                        foreach (VM nextVM in NextVMs)
                                        {
                                            visitedString = nextVM.GetID() + statestring;

                                            //All children not in OPEN or CLOSED list
                                            if (!DataManager.Visit(visitedString))
                                            {
                                                pending2Visit.Push(nextVM);
                                                SpecPending2Visit.Push(specState);
                                                levelStack.Push(level + 1);
                                            }

                                            useTemparalOperator = true;
                                        }
                                    }
                                }
                            }
                        }

                        //All other cases when POR is not successful in using temporal independence
                        //Follow the usual way of expanding states
                        if (!useTemparalOperator)
                        {
                            // Full expansion: the specification follows each successor's event,
                            // and a τ event returns specState unchanged.
                            List<VM> NextVMs = p.MakeOneMove(null);
                            Transitions += NextVMs.Count;
                            for (int i = 0; i < NextVMs.Count; i++)
                            {
                                VM nextVM = NextVMs[i];
                                NormalizedState nextSpec = specState.MakeOneMove(nextVM.Event, SpecIsDiv);
                                visitedString = nextVM.GetID() + nextSpec.GetCompressedState();

                                // Only pairs whose key DataManager.Visit reports as unseen are
                                // pushed.
                                if (!DataManager.Visit(visitedString))
                                {
                                    pending2Visit.Push(nextVM);
                                    SpecPending2Visit.Push(nextSpec);
                                    levelStack.Push(level + 1);
                                }
                            }
                        }
                    }
                }

            }

            // Reached only after every pair is checked; a failing check returns earlier with false,
            // a cancel returns earlier without setting it.
            VerificationResult = true;
        }

        public override string GetResultString()
        {
            StringBuilder str = new StringBuilder();
            str.AppendLine("Verification Result: ");

            if (VerificationResult == false)
            {
                str.AppendLine("\t***The Assertion is NOT valid.***");
                str.Append("\tCounterexample: ***");
                // The root's init event is printed bare, and each later visible event follows an
                // arrow; τ steps are left out, so a path of init, τ, a, b reads "init -> a -> b".
                for (int i = 0; i < CounterExampleTrace.Count; i++)
                {
                    VM p = CounterExampleTrace[i];
                    if (p.Event == "init")
                        str.Append(p.Event);
                    else if (p.Event != "τ")
                        str.Append(" -> " + p.Event);
                }

                str.AppendLine("*** " + CounterExampleMessage);
            }
            else
            {
                str.AppendLine("\t***The Assertion (" + this.ToString() + ") is VALID.***");
            }

            str.AppendLine();
            str.AppendLine("Verification Setting:");
            str.AppendLine("\tmethod: On-the-fly Refinement Checking");
            str.AppendLine("\tpartial order reduction: " + ApplyPOR);
            str.AppendLine("\tfairness: Not Applicable");
            str.AppendLine();

            return str.ToString();
        }
    }
}
