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

            this.CounterExampleTrace = new List<VM>(64);
            VM rootVM = new VM(process, "init", GlobalEnv, Channels);

            Stack<VM> stack = new Stack<VM>(1024);
            // The root is marked visited before the search, so no successor can push it again.
            this.DataManager.Visit(rootVM.GetID());
            stack.Push(rootVM);

            //record depth information
            Stack<int> stackDepth = new Stack<int>(1024);
            stackDepth.Push(0);

            List<int> stackPath = new List<int>(1024);

            //DFS
            while (stack.Count > 0)
            {
                if (this.CancelRequested) //user terminate the verification
                {
                    // Cancelling returns without assigning VerificationResult.
                    return;
                }


                VM currentVM = stack.Pop();
                int parentDepth = stackDepth.Pop();

                if (this.SearchedDepth < parentDepth)
                {
                    SearchedDepth = parentDepth;
                }

                // stackPath holds the depth of each entry in CounterExampleTrace. Entries at or
                // below the popped state's depth are dropped, so the trace stays the path from the
                // root. For example, with depths [0,1,2] and a popped state at depth 1, entries 2
                // and 1 are removed before the new state is added.
                while (parentDepth > 0 && stackPath[stackPath.Count - 1] >= parentDepth)
                {
                    stackPath.RemoveAt(stackPath.Count - 1);
                    CounterExampleTrace.RemoveAt(stackPath.Count);
                }


                //counter example
                CounterExampleTrace.Add(currentVM);
                stackPath.Add(parentDepth);


                List<VM> nextstates;
                if (ApplyPOR)
                {
                    nextstates = currentVM.Ample4Deadlock();
                }
                else
                {
                    nextstates = currentVM.MakeOneMove(null);
                }

                this.Transitions += nextstates.Count;

                //check deadlock state
                if (currentVM.IsDeadLock)
                {
                    VerificationResult = false;
                    return;
                }

                //add to the stack
                if (parentDepth + 1 <= SearchDepth)
                {
                    // Successors are pushed in reverse so the first one is popped and explored
                    // first.
                    for (int i = nextstates.Count - 1; i >= 0; i--)
                    {
                        var succ = nextstates[i];
                        // A successor is pushed only when Visit reports it as newly seen, so each
                        // state is expanded at most once.
                        if (!this.DataManager.Visit(succ.GetID()))
                        {
                            stack.Push(succ);
                            stackDepth.Push(parentDepth + 1);
                        }
                    }
                }

            }

            // This is reached only after the bounded state space is exhausted with no deadlock
            // found.
            VerificationResult = true;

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
                
                for (int i = 0; i < CounterExampleTrace.Count; i++)
				{
                    VM vm = CounterExampleTrace[i];
                    // The trace is printed starting from "init", and τ (internal) steps are left
                    // out.
                    if (vm.Event == "init")
                    	sb.Append(vm.Event);
                    else if (vm.Event != "τ")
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
