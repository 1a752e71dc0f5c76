/*
 * Checks on the fly whether a process refines a specification in the failures-divergence model,
 * along with data conformance on the specification's global variables. A depth-first search walks
 * pairs of an implementation VM and a NormalizedState, which tracks the specification states
 * reachable by the same visible trace. Each pair is checked for trace, data, refusal and
 * divergence conformance. The first failure records a message, leaves CounterExampleTrace as the
 * path to that pair and stops the search. GetResultString formats the outcome, so it reads the
 * fields that RunVerification sets.
 */
using OBLAVIK.ModelChecking.CSP;
using OBLAVIK.ModelChecking.Ultility;
using System;
using System.Collections.Generic;
using System.Text;

namespace OBLAVIK.ModelChecking.ModelChecking
{
    public class AssertionDRefinementFD : AssertionDRefinement
    {
        public AssertionDRefinementFD(DefinitionRef processDef, DefinitionRef target)
            : base(processDef, target)
        {
            AssertionType = AssertionType.FailureRefinement;
        }

        public override string ToString()
        {
            return ProcessDef + " drefines <FD> " + Spec;
        }

        /// <summary>
        /// Union of the global variable names of both definitions, with ProcessDef's names first
        /// and each name kept once; RunVerification itself reads only Spec's variables.
        /// </summary>
        protected override List<string> GetRelevantVariables()
        {
            List<string> result = ProcessDef.GetGlobalVariables(new List<string>());
            List<string> varSpec = Spec.GetGlobalVariables(new List<string>());
            foreach (string var in varSpec)
                if (!result.Contains(var))
                    result.Add(var);

            return result;
        }

        public override void RunVerification()
        {
            // Data conformance compares only the variables that are global to Spec.
            List<string> relevantVar = Spec.GetGlobalVariables(new List<string>());

            // create table to store states and their corresponding stored path
            Dictionary<string, bool> tauReachClosed = new Dictionary<string, bool>(Ultility.Ultility.MC_INITIAL_SIZE);
            Dictionary<string, bool> divergentClosed = new Dictionary<string, bool>(Ultility.Ultility.MC_INITIAL_SIZE);

            // openSet, openSet2 and depths are parallel stacks: every push adds one entry to each,
            // so a pop yields a matching implementation state, specification state and depth.
            Stack<VM> openSet = new Stack<VM>(1000);
            Stack<NormalizedState> openSet2 = new Stack<NormalizedState>(1000);

            CounterExampleTrace = new List<VM>(64);
            Stack<int> depths = new Stack<int>(1000);

            depths.Push(0);
            // CETDepth[i] is the search depth of CounterExampleTrace[i] and CETevents[i]; the
            // three lists grow and shrink together.
            List<int> CETDepth = new List<int>(1000);

            VM cur = new VM(ProcessDef.GetProcess(null), "init", GlobalEnv, Channels);
            openSet.Push(cur);

            List<VM> specStates = new List<VM>();
            specStates.Add(new VM(Spec.GetProcess(null), "init", GlobalEnv, Channels));
            // The initial specification state is the tau closure of Spec's start state.
            NormalizedState cur2 = new NormalizedState(NormalizedState.TAUALL(specStates, divergentClosed));

            openSet2.Push(cur2);

            // The start pair is marked visited before the loop, so it is never pushed again.
            string tmpEncoding = cur.GetID() + cur2.GetCompressedState();
            DataManager.Visit(tmpEncoding);

            List<string> CETevents = new List<string>(1000);

            while (openSet.Count > 0)
            {
                // Cancellation returns without setting VerificationResult.
                if (CancelRequested)
                    return;

                cur = openSet.Pop();
                cur2 = openSet2.Pop();

                List<string> currentEnableEvents = cur.GetEnabled();
                bool hasTauPriroyInPattern = currentEnableEvents.Contains("τ");

                string compressState = cur2.GetCompressedState();
                int curDepth = depths.Pop();
                if (SearchedDepth < curDepth)
                {
                    SearchedDepth = curDepth;
                }
                // Drops trace entries at or deeper than the popped depth, so the trace becomes the
                // path from init to cur; e.g. depths [0,1,2] and a pop at depth 1 remove 2 and 1,
                // leaving [0], and then 1 is appended.
                while ((curDepth > 0) && (CETDepth[CETDepth.Count - 1] >= curDepth))
                {
                    int count = CETDepth.Count - 1;
                    CETDepth.RemoveAt(count);
                    CounterExampleTrace.RemoveAt(count);
                    CETevents.RemoveAt(count);
                }
                CounterExampleTrace.Add(cur);
                CETDepth.Add(curDepth);
                CETevents.Add(cur.ToString());

                // A non-null result is an event that cur enables but the specification states
                // cannot perform.
                string missEvent = cur2.TraceRefines(currentEnableEvents);
                if (missEvent != null)
                {
                    CounterExampleMessage = "After the execution, event " + missEvent + " is enabled in " + ProcessDef + ", but not in " + Spec;
                    VerificationResult = false;
                    return;
                }

                // Data is compared only after visible events.
                if (cur.Event != "τ")
                {
                    if (!cur2.DataRefines(cur.GlobalEnv, relevantVar))
                    {
                        CounterExampleMessage = "After the execution " + Spec + " doesn't data-conform to " + ProcessDef;
                        VerificationResult = false;
                        return;
                    }
                }

                bool hasRefusalMatch = cur2.Refuses(currentEnableEvents);
                // Refusals are checked only in stable states; while tau is enabled the
                // implementation can still move internally, so the refusal check is skipped.
                if (!hasTauPriroyInPattern && !hasRefusalMatch)
                {
                    CounterExampleMessage = "After the execution, all except [" + Ultility.Ultility.PPStringList(currentEnableEvents) + "] are refused in " + Spec + "; " + ProcessDef + " refuses less.";
                    VerificationResult = false;
                    return;
                }

                //on the fly reduction
                if (!tauReachClosed.ContainsKey(cur.ToString()))
                {
                    List<VM> tmp = new List<VM>();
                    tmp.Add(cur);
                    NormalizedState.TAUALL(tmp, tauReachClosed);
                }

                //both system and pattern have to diverge
                if (tauReachClosed[cur.ToString()])
                {
                    // A divergent implementation state is accepted only when the specification
                    // state also diverges; in that case, and whenever the specification diverges,
                    // no successors of the pair are expanded.
                    if (!cur2.isDivergence(divergentClosed))
                    {
                        CounterExampleMessage = "After the execution, " + ProcessDef + " has reached a divergent state, whereas " + Spec + " has NOT!";
                        VerificationResult = false;
                        return;
                    }
                }
                else if (!cur2.isDivergence(divergentClosed))//system is non-divergent; pattern can't be divergent (thus checked above)
                {
                    //this is the flag of tauAccrosse procedure; if =true meaning the portal is identified
                    bool tauAccroseState = false;

                    // Partial order reduction: when tau is the only enabled event, AmpleTau's
                    // successors are followed with the specification state unchanged, and full
                    // expansion is skipped even if that list is empty.
                    if (ApplyPOR && currentEnableEvents.Contains("τ"))
                    {
                        if (currentEnableEvents.Count == 1)
                        {
                            List<VM> nextVMs = cur.AmpleTau(CETevents, false);
                            Transitions += nextVMs.Count;
                            foreach (VM va in nextVMs)
                            {
                                tmpEncoding = va.GetID() + compressState;
                                if (!DataManager.Visit(tmpEncoding))
                                {
                                    openSet.Push(va);
                                    openSet2.Push(cur2);
                                    depths.Push(curDepth + 1);

                                }
                            }
                            tauAccroseState = true;
                        }
                        else
                        {
                            // With other events also enabled, the reduced tau set replaces full
                            // expansion only if AmpleTau returns at least one successor.
                            List<VM> nextVMs = cur.AmpleTau(CETevents, true);
                            if (nextVMs.Count > 0)
                            {
                                Transitions += nextVMs.Count;
                                foreach (VM va in nextVMs)
                                {
                                    tmpEncoding = va.GetID() + compressState;
                                    if (!DataManager.Visit(tmpEncoding))
                                    {
                                        openSet.Push(va);
                                        openSet2.Push(cur2);
                                        depths.Push(curDepth + 1);
                                    }
                                    tauAccroseState = true;
                                }
                            }
                        }
                    }
                    //portal can't be identified, expand all!
                    if (!tauAccroseState)
                    {
                        // Full expansion: the specification state follows each successor's event,
                        // and a pair is pushed only when DataManager.Visit returns false for its
                        // encoding.
                        List<VM> nextVM = cur.MakeOneMove(null);
                        Transitions += nextVM.Count;
                        for (int i = 0; i < nextVM.Count; i++)
                        {
                            VM va = nextVM[i];
                            NormalizedState stateNext = cur2.MakeOneMove(va.Event, divergentClosed);
                            tmpEncoding = va.GetID() + stateNext.GetCompressedState();
                            if (!DataManager.Visit(tmpEncoding))
                            {
                                openSet.Push(va);
                                openSet2.Push(stateNext);
                                depths.Push(curDepth + 1);
                            }
                        }
                    }
                }
            }
            // Reached only after every reachable pair has passed all checks.
            VerificationResult = true;
        }

        public override string GetResultString()
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("Verification Result: ");

            if (!VerificationResult)
            {
                sb.AppendLine("\t***The Assertion is NOT valid.***");
                sb.Append("\tCounterexample: ***");

                // Only init and visible events are printed; e.g. a trace of init, a, τ, b yields
                // "init -> a -> b".
                for (int i = 0; i < CounterExampleTrace.Count; i++)
                {
                    VM var = CounterExampleTrace[i];
                    if (var.Event == "init")
                        sb.Append(var.Event);
                    else if (var.Event != "τ")
                        sb.Append(" -> "+var.Event);
                }
                sb.AppendLine("*** " + CounterExampleMessage);
            }
            else
                sb.AppendLine("\t***The Assertion (" + ToString() + ") is VALID.***");

            sb.AppendLine();
            sb.AppendLine("Verification Setting:");
            sb.AppendLine("\tmethod: On-the-fly Data Refinement Checking");
            sb.AppendLine("\tpartial order reduction: " + ApplyPOR);
            sb.AppendLine("\tfairness: Not Applicable");
            sb.AppendLine();
            return sb.ToString();
        }
    }
}
