/*
 * Checks whether a process refines a specification in the failures-divergences model. It does a
 * depth-first search over pairs of an implementation state and a normalized specification state.
 * Each popped pair is tested in turn for trace inclusion, optional data conformance, refusals in
 * stable states and divergence. The first failure records a message and ends the search. Successor
 * pairs are keyed by implementation ID plus compressed spec state and queued only if new,
 * optionally pruning τ moves with partial order reduction. The path to the current pair is kept so
 * that a failing run can be printed as a counterexample.
 */
namespace OBLAVIK.ModelChecking.ModelChecking
{
    using System;
    using System.Collections.Generic;
    using System.Text;
    using OBLAVIK.ModelChecking.CSP;
    using OBLAVIK.ModelChecking.Ultility;

    public class AssertionFDRefinement : AssertionTRefinement
    {
        public AssertionFDRefinement(DefinitionRef processDef, DefinitionRef target)
            : base(processDef, target)
        {
            this.AssertionType = AssertionType.FailureRefinement;
        }

        public override string ToString()
        {
            return this.ProcessDef + " fdrefines " + this.Spec;
        }

        /// <summary>
        /// Returns the process's real global variables followed by those of the specification not
        /// already present. For example, process [x, y] and spec [y, z] give [x, y, z].
        /// </summary>
        protected override List<string> GetRelevantVariables()
        {
            List<string> processVariables = Ultility.GetRealVariableList(this.ProcessDef.GetGlobalVariables(new List<string>()));
            List<string> specVariables = Ultility.GetRealVariableList(this.Spec.GetGlobalVariables(new List<string>()));
            foreach (string var in specVariables)
            {
                if (!processVariables.Contains(var))
                {
                    processVariables.Add(var);
                }
            }
            return processVariables;
        }

        public override void RunVerification()
        {
            // Only the specification's variables are compared by the data-refinement check below.
            List<string> specVariables = Ultility.GetRealVariableList(this.Spec.GetGlobalVariables(new List<string>()));

            /*********Initialize and first setup VM_P*********/
            Dictionary<String, bool> p_hash = new Dictionary<string, bool>(Ultility.MC_INITIAL_SIZE);
            Dictionary<String, bool> s_hash = new Dictionary<string, bool>(Ultility.MC_INITIAL_SIZE);

            // The three stacks are pushed and popped together, so the top entries of each always
            // describe one pending pair: implementation state, specification state and depth.
            Stack<VM> impStack = new Stack<VM>(1000);
            Stack<NormalizedState> specStack = new Stack<NormalizedState>(1000);
            this.CounterExampleTrace = new List<VM>(64);
            Stack<int> searchDepthStack = new Stack<int>(1000);
            searchDepthStack.Push(0);

            // Depths of the entries on the current path, kept index-for-index with
            // CounterExampleTrace and currentTrace.
            List<int> searchDepthList = new List<int>(1000);
            VM impThread = new VM(this.ProcessDef, "System Initialization", this.GlobalEnv, this.Channels);

            impStack.Push(impThread);

            /***************** set up the System specification ******************/
            List<VM> specList = new List<VM>();
            impThread = new VM(this.Spec, "System Initialization", this.GlobalEnv, this.Channels);
            specList.Add(impThread);
            NormalizedState tempSpecState = new NormalizedState(specList);
            // The starting specification state is normalized with TAUALL, as every derived
            // specification state is below.
            NormalizedState initialSpecState = tempSpecState.TAUALL(s_hash);
            specStack.Push(initialSpecState);
            String tempKey = impThread.GetID() + initialSpecState.GetCompressedState();
            // Marks the starting pair visited before the loop; the return value is not needed
            // since the pair is already on the stacks.
            this.DataManager.Visit(tempKey);

            List<string> currentTrace = new List<string>(1000);

            while (impStack.Count > 0)
            {
                if (this.CancelRequested)
                {
                    // A cancel leaves VerificationResult unchanged.
                    return;
                }

                /*******************Set up VM_S**********************/
                impThread = impStack.Pop();
                initialSpecState = specStack.Pop();
                // A "τ" entry in the menu means the implementation state can still move silently.
                List<string> impMenu = impThread.GetEnabled(new List<string>(), new List<string>());
                bool tau = impMenu.Contains("τ");
                string specStateString = initialSpecState.GetCompressedState();

                int currentDepth = searchDepthStack.Pop();
                // SearchDepth records the deepest pair reached so far.
                if (this.SearchDepth < currentDepth)
                {
                    this.SearchDepth = currentDepth;
                }

                // Trims the recorded path back to the parent of the popped pair. With path depths
                // [0, 1, 2] and a popped pair at depth 1, the loop removes the depth-2 and depth-1
                // entries, and the new pair is then appended at depth 1. Depth 0 skips the loop,
                // which also avoids indexing the empty list on the first pass.
                while (currentDepth > 0 && searchDepthList[searchDepthList.Count - 1] >= currentDepth)
                {
                    int lastPos = searchDepthList.Count - 1;
                    searchDepthList.RemoveAt(lastPos);
                    CounterExampleTrace.RemoveAt(lastPos);
                    currentTrace.RemoveAt(lastPos);
                }

                CounterExampleTrace.Add(impThread);
                searchDepthList.Add(currentDepth);
                currentTrace.Add(impThread.ToString());

                /*********** check trace refinement ************/
                System.String eventName = initialSpecState.TraceRefines(impMenu);
                // TraceRefines returns an event name when trace inclusion fails and null
                // otherwise.
                if (eventName != null)
                {
                    this.CounterExampleMessage = "After the execution, event " + eventName + " is enabled in " + this.Spec + ", but not in " + this.ProcessDef;
                    this.VerificationResult = false;
                    return;
                }

                /*********** check Failure refinement *************/
                if (impThread.Event != "τ" && this.CheckDataRefinement)
                {
                    bool isGood = initialSpecState.DataRefines(impThread.GlobalEnv, specVariables);
                    if (!isGood)
                    {
                        this.CounterExampleMessage = "After the execution " + this.Spec + " doesn't data-conform to " + this.ProcessDef;
                        this.VerificationResult = false;
                        return;
                    }
                }


                bool specCanRefuse = initialSpecState.Refuses(impMenu);

                // Refusals are compared only in stable states: a state with τ enabled can still
                // move silently, so its menu is not a refusal.
                if (!tau && !specCanRefuse)
                {
                    this.CounterExampleMessage = "After the execution, all except [" + Ultility.PPStringList(impMenu) + "] are refused in " + this.Spec + "; " + this.ProcessDef + " refuses less.";
                    this.VerificationResult = false;
                    return;
                }

                /*******************Divergence check******************/

                if (!p_hash.ContainsKey(impThread.ToString()))
                {
                    List<VM> tempList = new List<VM> { impThread };
                    NormalizedState temp = new NormalizedState(tempList);
                    temp.TAUALL(p_hash);
                }
                // A divergent implementation is accepted only if the specification state also
                // diverges; in either case no successors are explored from this pair.
                if (p_hash[impThread.ToString()])
                {
                    if (!initialSpecState.isDivergence(s_hash))
                    {
                        this.CounterExampleMessage = "After the execution, " + this.ProcessDef + " has reached a divergent state, whereas " + this.Spec + " has NOT!";
                        this.VerificationResult = false;
                        return;
                    }
                }
                else if (!initialSpecState.isDivergence(s_hash))
                {

                    bool porResult = false;

                    /**********************use POR to ignore tau**************************/

                    if (this.ApplyPOR && impMenu.Contains("τ"))
                    {
                        // With τ the only enabled event, the ample set replaces full expansion
                        // even if every successor was already visited.
                        if (impMenu.Count == 1)
                        {
                            List<VM> nextList = impThread.AmpleTau(currentTrace, false);
                            // Transitions counts every generated successor, including already
                            // visited ones.
                            this.Transitions = this.Transitions + nextList.Count;
                            foreach (VM next in nextList)
                            {
                                tempKey = next.GetID() + specStateString;
                                if (!this.DataManager.Visit(tempKey))
                                {
                                    impStack.Push(next);
                                    specStack.Push(initialSpecState);
                                    searchDepthStack.Push(currentDepth + 1);
                                }
                            }

                            porResult = true;
                        }
                        else
                        {
                            /*Look for visible non-stuttering move*/
                            List<VM> nextList = impThread.AmpleTau(currentTrace, true);
                            if (nextList.Count > 0)
                            {
                                this.Transitions = this.Transitions + nextList.Count;
                                foreach (VM next in nextList)
                                {
                                    tempKey = next.GetID() + specStateString;
                                    if (!this.DataManager.Visit(tempKey))
                                    {
                                        impStack.Push(next);
                                        specStack.Push(initialSpecState);
                                        searchDepthStack.Push(currentDepth + 1);
                                    }

                                    porResult = true;
                                }
                            }
                        }
                    }

                    if (!porResult)
                    {
                        // Full expansion moves the specification on the same event as each
                        // implementation move, then normalizes it with TAUALL to form the new pair
                        // and its key.
                        List<VM> nextList = impThread.MakeOneMove(null);
                        this.Transitions = this.Transitions + nextList.Count;
                        for (int j = 0; j < nextList.Count; j++)
                        {
                            VM next = nextList[j];
                            NormalizedState derivedSpecState = initialSpecState.MakeOneMove(next.Event);
                            derivedSpecState = derivedSpecState.TAUALL(s_hash);
                            tempKey = next.GetID() + derivedSpecState.GetCompressedState();

                            // Only unseen pairs are queued, on all three stacks at once so they
                            // stay aligned.
                            if (!this.DataManager.Visit(tempKey))
                            {
                                impStack.Push(next);
                                specStack.Push(derivedSpecState);
                                searchDepthStack.Push(currentDepth + 1);
                            }
                        }
                    }

                }



            } //end while

            // Reached only after the search finishes without an early return; a cancel returns
            // earlier without setting it.
            this.VerificationResult = true;
        }

        /// <summary>
        /// Builds the report. A counterexample is printed from the recorded path as the
        /// initialization event followed by each visible event, with τ steps left out.
        /// </summary>
        public override string GetResultString()
        {
            StringBuilder builder = new StringBuilder();

            builder.AppendLine("Verification Result: ");
            if (!this.VerificationResult)
            {
                builder.AppendLine("\t***The Assertion is NOT valid.***");
                builder.Append("\tCounterexample: ***");
                for (int k = 0; k < this.CounterExampleTrace.Count; k++)
                {
                    VM VM = this.CounterExampleTrace[k];
                    if (VM.Event == "System Initialization")
                    {
                        builder.Append(VM.Event);
                    }
                    else if (VM.Event != "τ")
                    {
                        builder.Append(" -> " + VM.Event);
                    }
                }

                builder.AppendLine("*** " + this.CounterExampleMessage);
            }
            else
            {
                builder.AppendLine("\t***The Assertion (" + this.ToString() + ") is VALID.***");
            }

            builder.AppendLine();
            builder.AppendLine("Verification Setting:");
            builder.AppendLine("\tmethod: On-the-fly Refinement Checking");
            builder.AppendLine("\tpartial order reduction: " + this.ApplyPOR);
            builder.AppendLine("\tfairness: Not Applicable");

            builder.AppendLine();

            return builder.ToString();
        }
    }
}
