/*
 * Checks a single process for deadlock. RunVerification builds a starting VM from the referenced
 * process and passes it to a depth-first search, together with a successor function and a deadlock
 * test. It then stores the inverted search outcome in VerificationResult. GetResultString reads
 * that result and the counterexample trace to build its report, so it is meant to be called after
 * RunVerification.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using OBLAVIK.ModelChecking.CSP;

namespace OBLAVIK.ModelChecking.ModelChecking
{
    /// <summary>
    /// Dead lock assertion
    /// </summary>
    public sealed class AssertionDeadLock : AssertionBase
    {
        #region Public Methods
        public AssertionDeadLock(CSP.DefinitionRef processDef)
        {
            this.ProcessDef = processDef;
            AssertionType = AssertionType.Deadlock;
        }

        protected override List<string> GetRelevantVariables()
        {
            // Relevant variables are the global variables the referenced process uses, gathered
            // starting from an empty list.
            return this.ProcessDef.GetGlobalVariables(new List<string>());
        }

        public override string ToString()
        {
            return ProcessDef.ToString() + " deadlockfree";
        }

        /// <summary>
        /// Check all reachable states to see whether there is a deadlock state 
        /// by using DFS Depth Bounded Model checking.
        /// </summary>
        public override void RunVerification()
        {
            ProcessBase process = ProcessDef.GetProcess(null);


            //partial order reduction is only applied to indexed interleave or parallel processes
            ApplyPOR = ApplyPOR
                && (process is IndexInterleave || process is IndexParallel);

            // Successors come from the deadlock-specific ample set when partial order reduction
            // stays on, and from single moves otherwise. A state counts as a counterexample when
            // its VM reports IsDeadLock.
            bool? deadlockFound = DepthFirstSearch(new VM(process, Event.INIT_EVENT_NAME, GlobalEnv, Channels),
                delegate(VM vm) { return ApplyPOR ? vm.Ample4Deadlock() : vm.MakeOneMove(null); },
                delegate(VM vm) { return vm.IsDeadLock; });

            if (deadlockFound.HasValue)
            {
                // The search reports whether a deadlock was found, so the assertion is valid
                // exactly when none was. When no value comes back, VerificationResult is left as
                // it was.
                VerificationResult = !deadlockFound.Value;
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
				sb.Append("\tCounterexample: ***");
                
                // The init event opens the trace with no arrow and tau steps are skipped, so a
                // trace of init, a, tau, b prints the init name followed by " -> a -> b".
                for (int i = 0; i < CounterExampleTrace.Count; i++)
				{
                    VM vm = CounterExampleTrace[i];
                    if (vm.Event == Event.INIT_EVENT_NAME)
                    	sb.Append(vm.Event);
                    else if (vm.Event != Event.TAU_STRING)
                        sb.Append(" -> " + vm.Event);
				}
				sb.AppendLine();
            }
            sb.AppendLine();

            sb.AppendLine("Verification Setting:");
            sb.AppendLine("\tmethod: DFS Reachability Analysis");
            sb.AppendLine("\tpartial order reduction: " + ApplyPOR);
            sb.AppendLine("\tfairness: Not Applicable");
            
            sb.AppendLine();
            return sb.ToString();
        }
        #endregion
    }
}
