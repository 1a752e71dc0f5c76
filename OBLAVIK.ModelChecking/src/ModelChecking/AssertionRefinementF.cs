/*
 * Checks failures refinement by exploring implementation states depth-first, each paired with a
 * normalized spec state built from the τ-closure of spec VMs. A pair fails when TraceRefines names
 * an implementation event, or when the implementation state has no τ and Refuses returns false.
 * Pairs are deduplicated through DataManager.Visit on a combined string key, and the
 * counterexample trace is kept aligned with the search depth. The equivalence subclass runs the
 * check in both directions.
 */
using System;

using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace OBLAVIK.ModelChecking.ModelChecking
{
    public class AssertionRefinementF : AssertionRefinement
    {
        public AssertionRefinementF(CSP.DefinitionRef processDef, CSP.DefinitionRef target)
            : base(processDef, target)
	    {
            this.AssertionType = AssertionType.FailureRefinement;
	    }

        public override string ToString()
        {
            return this.ProcessDef.ToString() + " refines <F> " + this.Spec.ToString();
        }


        /// <summary>
        /// Returns the implementation's global variables followed by those of the spec that are not
        /// already listed.
        /// </summary>
        protected override List<string> GetRelevantVariables()
        {
            List<string> variables = this.ProcessDef.GetGlobalVariables(new List<string>());
            List<string> variablesInSpec = this.Spec.GetGlobalVariables(new List<string>());

            foreach (string s in variablesInSpec)
            {
                if (!variables.Contains(s))
                {
                    variables.Add(s);
                }
            }
            return variables;
        }

        

        /// <summary>
        /// Normal failure refinement is asked here.
        /// P refines F [Q] ===> is P [F= Q.
        /// </summary>
        public override void RunVerification()
        {
            // iStages, sStages and depths are always pushed and popped together, so their top
            // entries describe one implementation/spec pair and its depth. currentDepth records
            // the depth of each entry in CounterExampleTrace and path.
            Stack<CSP.VM> iStages = new Stack<CSP.VM>(1000);
            Stack<NormalizedState> sStages = new Stack<NormalizedState>(1000);
            this.CounterExampleTrace = new List<CSP.VM>(64);
            Stack<int> depths = new Stack<int>(1000); depths.Push(0);
            List<int> currentDepth = new List<int>(1000);
            CSP.VM initialImplStage = new CSP.VM(this.ProcessDef.GetProcess(null), "init", this.GlobalEnv, this.Channels);
            iStages.Push(initialImplStage);

            List<CSP.VM> initialSpecStage = new List<CSP.VM>();
            initialSpecStage.Add(new CSP.VM(this.Spec.GetProcess(null), "init", this.GlobalEnv, this.Channels));

            // The spec starts from its τ-closure, so its silent moves never need to be matched by
            // the implementation.
            NormalizedState initialSpecNormState = NormalizedState.TauReachable(initialSpecStage); //calculate the initial tau closure;
            sStages.Push(initialSpecNormState);

            // The visited key is the implementation's ID concatenated with the compressed spec
            // state, so each pair is expanded at most once.
            string hashCode = initialImplStage.GetID() + initialSpecNormState.GetCompressedState();
            this.DataManager.Visit(hashCode);

            
            List<string> path = new List<string>(1000);
            while (iStages.Count > 0)
            {
                if (this.CancelRequested)
                {
                    return;
                }

                CSP.VM implCurrentStage = iStages.Pop();
                NormalizedState specCurrentStage = sStages.Pop();
                List<string> expandedImplEvents = implCurrentStage.GetEnabled();
                bool isTauImplPossible = expandedImplEvents.Contains("τ");
                string specState = specCurrentStage.GetCompressedState();
                int depth = depths.Pop();
                // SearchedDepth keeps the largest depth popped so far.
                if (this.SearchedDepth < depth) this.SearchedDepth = depth;

                // Backtracking: with trace depths [0,1,2,3] and a popped state at depth 2, entries
                // for 3 and 2 are removed, leaving [0,1] before the new state is appended. At
                // depth 0 the guard skips the loop, so currentDepth is never indexed while empty.
                while (depth > 0 && currentDepth[currentDepth.Count - 1] >= depth)
                //need to backtrack both the trace and the Sos
                {
                    int last = currentDepth.Count - 1;
                    currentDepth.RemoveAt(last);
                    this.CounterExampleTrace.RemoveAt(last);
                    path.RemoveAt(last);
                }

                //match both the trace and the Sos
                this.CounterExampleTrace.Add(implCurrentStage);
                currentDepth.Add(depth);
                path.Add(implCurrentStage.GetID());

                // The trace check runs before the refusal check and stops the search at the first
                // offending event.
                string traceRefinesEvtFail = specCurrentStage.TraceRefines(expandedImplEvents);
                if (traceRefinesEvtFail != null)
                {
                    this.CounterExampleMessage = "After the execution, event " + traceRefinesEvtFail + " is enabled in " + this.ProcessDef + ", but not in " + this.Spec;
                    this.VerificationResult = false;
                    return;
                }

                bool isRefusedByImpl = specCurrentStage.Refuses(expandedImplEvents);
                // The refusal check applies only to stable implementation states, that is, those
                // that cannot take τ.
                if (!isTauImplPossible && !isRefusedByImpl)
                {
                    this.CounterExampleMessage = "After the execution, all except [" + Ultility.Ultility.PPStringList<string>(expandedImplEvents) + 
                                                    "] are refused in " + this.ProcessDef + "; " + this.Spec + " refuses less.";
                    this.VerificationResult = false;
                    return;
                }

                //MakeOneMove
                bool porApplied = false;
                // With partial order reduction, when τ is the only enabled event, AmpleTau(path,
                // false) gives the successors. Otherwise AmpleTau(path, true) may return nothing,
                // and then the state falls through to full expansion. The spec state is reused
                // unchanged on these τ moves.
                if (this.ApplyPOR)
                {
                    if (expandedImplEvents.Contains("τ"))
                    {
                        if (expandedImplEvents.Count == 1)
                        {
                            List<CSP.VM> nextStages = implCurrentStage.AmpleTau(path, false);
                            this.Transitions += nextStages.Count;
                            foreach (CSP.VM nextImplStage in nextStages)
                            {
                                hashCode = nextImplStage.GetID() + specState;
                                if (!this.DataManager.Visit(hashCode))
                                {
                                    iStages.Push(nextImplStage);
                                    sStages.Push(specCurrentStage);
                                    depths.Push(depth + 1);
                                }
                            }

                            porApplied = true;
                        }
                        else
                        {
                            List<CSP.VM> tauSuccessors = implCurrentStage.AmpleTau(path, true); // exclude PO and PE
                            if (tauSuccessors.Count > 0)
                            {
                                this.Transitions += tauSuccessors.Count;
                                foreach (CSP.VM nextImplStage in tauSuccessors)
                                {
                                    hashCode = nextImplStage.GetID() + specState;
                                    if (!this.DataManager.Visit(hashCode))
                                    {
                                        iStages.Push(nextImplStage);
                                        sStages.Push(specCurrentStage);
                                        depths.Push(depth + 1);
                                    }
                                }

                                porApplied = true; 
                            }
                        }
                    }
                }

                if (!porApplied)
                {
                    // In full expansion, each successor's event label is fed to the spec's
                    // MakeOneMove, and the pair is pushed only if its key is new.
                    List<CSP.VM> implNextStages = implCurrentStage.MakeOneMove(null);
                    this.Transitions += implNextStages.Count;
                    for (int i = 0; i < implNextStages.Count; i++)
                    {
                        CSP.VM nextImplStage = implNextStages[i];
                        NormalizedState nextSpecStage = specCurrentStage.MakeOneMove(nextImplStage.Event);
                        hashCode = nextImplStage.GetID() + nextSpecStage.GetCompressedState();
                        if (!this.DataManager.Visit(hashCode))
                        {
                            iStages.Push(nextImplStage);
                            sStages.Push(nextSpecStage);
                            depths.Push(depth + 1);
                        }
                    }
                }
            }


            // Reached only when the stack empties with no violation. A cancelled run returns
            // earlier and leaves VerificationResult untouched.
            this.VerificationResult = true;
        }

		/// <summary>
		/// The counterexample prints "init" bare, prefixes later events with " -&gt; " and omits τ
		/// steps, giving text such as "init -&gt; a -&gt; b".
		/// </summary>
		public override string GetResultString()
        {
			var sb = new StringBuilder();
			sb.AppendLine("Verification Result: ");
			if (!this.VerificationResult)
            {
                sb.AppendLine("\t***The Assertion is NOT valid.***");
                sb.Append("\tCounterexample: ***");
				for (int i = 0; i < this.CounterExampleTrace.Count; i++)
                {
                    CSP.VM step = this.CounterExampleTrace[i];
                    if (step.Event == "init")
                    {
                        sb.Append(step.Event);
                    }
                    else if (step.Event != "τ")
                    {
                        sb.Append(" -> " + step.Event);
                    }
                }
				sb.AppendLine("*** " + this.CounterExampleMessage);
            }
            else
            {
				sb.AppendLine("\t***The Assertion (" + this.ToString() + ") is VALID.***");
            }

			sb.AppendLine();
			sb.AppendLine("Verification Setting:");
			sb.AppendLine("\tmethod: On-the-fly Refinement Checking");
			sb.AppendLine("\tpartial order reduction: " + this.ApplyPOR);
			sb.AppendLine("\tfairness: Not Applicable");
			sb.AppendLine();

            return sb.ToString();
        }
    }


    public sealed class AssertionEquivalenceF : AssertionRefinementF
    {
        public AssertionEquivalenceF(CSP.DefinitionRef processDef, CSP.DefinitionRef target)
            : base(processDef, target)
	    {
            this.AssertionType = AssertionType.FailureEquivalence;
	    }

        public override string ToString()
        {
            return this.ProcessDef.ToString() + " equals <F> " + this.Spec.ToString();
        }


        /// <summary>
        /// Checks implementation against spec, and only if that holds, swaps the two and checks
        /// again; the result reported is the last run's. After a second run, ProcessDef and Spec
        /// stay swapped.
        /// </summary>
        public override void RunVerification()
        {
            CSP.DefinitionRef tmp = this.Spec;
            CSP.DefinitionRef imp = this.ProcessDef;
            base.RunVerification();
            if (this.VerificationResult)
            {
                this.ProcessDef = tmp;
                this.Spec = imp;
                base.RunVerification();
            }
            
        }
        
    }
}
