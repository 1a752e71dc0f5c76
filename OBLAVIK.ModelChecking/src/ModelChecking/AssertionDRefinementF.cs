/*
 * Checks failure-based data refinement of ProcessDef, the implementation, against Spec.
 * RunVerification searches the implementation depth-first using three parallel stacks: the
 * implementation VM, the normalized Spec state reached by the same visible trace, and the depth.
 * Each pair is recorded in DataManager under VM ID plus compressed state so that it is expanded
 * once. At each popped state it checks trace refinement, then data conformance after visible
 * events, then refusals when the implementation is stable. The first violation sets a message and
 * a false result, and CounterExampleTrace holds the current path. AssertionDEquivalenceF runs the
 * check in both directions.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

using OBLAVIK.ModelChecking.Expressions.ExpressionClass;
using OBLAVIK.ModelChecking.Ultility;
using System.Collections;
using OBLAVIK.ModelChecking.CSP;

using OBLAVIK.ModelChecking.ModelChecking;

using System.Diagnostics;

namespace OBLAVIK.ModelChecking.ModelChecking
{
    public class AssertionDRefinementF : AssertionDRefinement
    {
        public AssertionDRefinementF(DefinitionRef processDef, DefinitionRef target)
            : base(processDef, target)
        {
            this.AssertionType = AssertionType.FailureDataRefinement;
        }


        public override string ToString()
        {
            return this.ProcessDef.ToString() + " drefines <F> " + this.Spec.ToString();
        }

        /// <summary>
        /// Union of both definitions' global variables, with ProcessDef's first and duplicates
        /// skipped.
        /// </summary>
        protected override List<string> GetRelevantVariables()
        {
            //get global variables
            List<string> relateVariables = this.ProcessDef.GetGlobalVariables(new List<string>());
            List<string> otherGlobalVar = this.Spec.GetGlobalVariables(new List<string>());

            foreach (string s in otherGlobalVar)
            {
                if (!relateVariables.Contains(s))
                {
                    relateVariables.Add(s);
                }
            }

            return relateVariables;
        }

        public override void RunVerification()
        {
            // The data check below uses only Spec's global variables, not GetRelevantVariables.
            List<string> relateVariables = this.Spec.GetGlobalVariables(new List<string>());

            // vmStack, stateStack and StepCount are always pushed and popped together, so their
            // tops describe the same search node.
            Stack<VM> vmStack = new Stack<VM>(1000);
            Stack<NormalizedState> stateStack = new Stack<NormalizedState>(1000);

            CounterExampleTrace = new List<VM>(64);

            Stack<int> StepCount = new Stack<int>(1000);
            StepCount.Push(0);
            // Depth of each entry in CounterExampleTrace and idList, stored at the same index.
            List<int> vmStepCountList = new List<int>(1000);

            // Push the first element in the stack
            VM vm = new VM(this.ProcessDef.GetProcess(null), Event.INIT_EVENT_NAME, this.GlobalEnv, this.Channels);
            vmStack.Push(vm);


            List<VM> VMList = new List<VM>();
            VMList.Add(new VM(this.Spec.GetProcess(null), Event.INIT_EVENT_NAME, GlobalEnv, this.Channels));
            // The Spec starts as the normalized set of states reachable from its initial process
            // by tau steps.
            NormalizedState ns = NormalizedState.TauReachable(VMList);
            stateStack.Push(ns);

            //compressed state = vm + state id
            string compressedState = vm.GetID() + ns.GetCompressedState();
            // Marks the starting pair as visited; the return value is not needed here.
            DataManager.Visit(compressedState);

            List<string> idList = new List<string>(1000);

            // Start iterating
            while (vmStack.Count > 0)
            {
                // A cancellation returns without setting VerificationResult.
                if (CancelRequested)
                {
                    return;
                }

                // Pop an vm element that needs be evaluated
                vm = vmStack.Pop();
                ns = stateStack.Pop();

                // Get initial events of the VM
                List<string> initialEvents = vm.GetEnabled();
                bool initialHasTau = initialEvents.Contains(Event.TAU_STRING);

                string currentNSStateCompressedState = ns.GetCompressedState();

                //these 2 are for POR part
                int currentStepCount = StepCount.Pop();

                //record max depth
                if (SearchedDepth < currentStepCount)
                {
                    SearchedDepth = currentStepCount;
                }

                // Trims the path back to the popped node's parent. For example, with path depths
                // [0, 1, 2, 3] and a popped node at depth 2, it keeps [0, 1] and then appends the
                // node to get [0, 1, 2]. The depth > 0 guard keeps the root, and on the first pass
                // the list is empty and the guard stops the loop.
                while (currentStepCount > 0 && vmStepCountList[vmStepCountList.Count - 1] >= currentStepCount)
                {
                    //POR process, some states need be attached to its predecessors.
                    int indexLast = vmStepCountList.Count - 1;

                    vmStepCountList.RemoveAt(indexLast);
                    CounterExampleTrace.RemoveAt(indexLast);
                    idList.RemoveAt(indexLast);
                }

                CounterExampleTrace.Add(vm);
                vmStepCountList.Add(currentStepCount);
                idList.Add(vm.GetID().ToString());


                //THIS IS FOR Trace refiement Part!!!
                String message = ns.TraceRefines(initialEvents);
                // A non-null message names an event enabled in the implementation that the Spec
                // cannot follow.
                if (message != null)
                {
                    this.CounterExampleMessage = "After the execution, event " + message + " is enabled in " + this.ProcessDef.ToString() + ", but not in " + this.Spec.ToString();
                    this.VerificationResult = false;
                    return;
                }

                //THIS IS FOR Data refinement Part!!!
                if (vm.Event != Event.TAU_STRING)
                {
                    // Data conformance is checked only after visible events, against the Spec's
                    // global variables.
                    bool conform = ns.DataRefines(vm.GlobalEnv, relateVariables);


                    if (conform == false)
                    {
                        this.CounterExampleMessage = "After the execution " + this.Spec.ToString() + " doesn't data-conform to " + this.ProcessDef.ToString();
                        this.VerificationResult = false;
                        return;
                    }

                }

                // This is FOR Refusal Kind
                bool isStableFailure = ns.Refuses(initialEvents);

                // Refusals count only in stable states, meaning no tau is enabled. A stable
                // implementation state that the Spec does not allow is a failure.
                if (isStableFailure == false && initialHasTau == false)
                {
                    this.CounterExampleMessage = "After the execution, all except [" + Ultility.Ultility.PPStringList(initialEvents) + "] are refused in " + this.ProcessDef.ToString() + "; " +this.Spec.ToString() + " refuses less.";
                    this.VerificationResult = false;
                    return;
                }


                bool porDone = false;

                // Partial order reduction is tried only when a tau is enabled.
                if (this.ApplyPOR)
                {
                    if (initialEvents.Contains(Event.TAU_STRING))
                    {
                        // When tau is the only enabled event, AmpleTau is called unconditionally.
                        // Successors keep the current normalized state because tau does not
                        // advance the Spec.
                        if (initialEvents.Count == 1)
                        {
                            //all tau's
                            List<VM> newStates = vm.AmpleTau(idList, false);

                            this.Transitions += newStates.Count;
                            foreach (VM nvm in newStates)
                            {
                                compressedState = nvm.GetID() + currentNSStateCompressedState;
                                if (!DataManager.Visit(compressedState))
                                {
                                    vmStack.Push(nvm);
                                    stateStack.Push(ns);

                                    StepCount.Push(currentStepCount + 1);
                                }
                            }
                            porDone = true;

                        }
                        else
                        {
                            //check if we can use POR, but do not check now


                            List<VM> newStates = vm.AmpleTau(idList, true);

                            // With returnOnlyIfPORApplicable true, an empty list means reduction
                            // was not applied, and the node falls back to full expansion below.
                            if (newStates.Count > 0)
                            {
                                this.Transitions += newStates.Count;
                                foreach (VM nvm in newStates)
                                {
                                    compressedState = nvm.GetID() + currentNSStateCompressedState;
                                    if (!DataManager.Visit(compressedState))
                                    {
                                        vmStack.Push(nvm);
                                        stateStack.Push(ns);

                                        StepCount.Push(currentStepCount + 1);
                                    }
                                }
                                porDone = true;
                            }

                        }

                    }
                }

                if (!porDone)
                {

                    // Full expansion: the Spec state is advanced by each successor's event, and
                    // each new pair is pushed once.
                    List<VM> newStates = vm.MakeOneMove(null);

                    this.Transitions += newStates.Count;

                    for (int i = 0; i < newStates.Count; i++)
                    {
                        VM nvm = newStates[i];

                        NormalizedState nns = ns.MakeOneMove(nvm.Event);

                        compressedState = nvm.GetID() + nns.GetCompressedState();

                        if (!DataManager.Visit(compressedState))
                        {
                            vmStack.Push(nvm);
                            stateStack.Push(nns);
                            StepCount.Push(currentStepCount + 1);
                        }
                    }
                }

            }

            // Reached only when the search runs out of nodes without finding any violation.
            this.VerificationResult = true;
        }


        public override string GetResultString()
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("Verification Result: ");

            if (this.VerificationResult == false)
            {

                sb.AppendLine("\t***The Assertion is NOT valid.***");
                sb.Append("\tCounterexample: ***");
                // The initial event is printed bare, each visible event with " -> ", and tau steps
                // are skipped. For example, init, a, tau, b prints as the init name followed by "
                // -> a -> b".
                for (int i = 0; i < this.CounterExampleTrace.Count; i++)
                {
                    VM VM = this.CounterExampleTrace[i];
                    if (VM.Event == Event.INIT_EVENT_NAME)
                    {
                        sb.Append(VM.Event);
                    }
                    else if (!VM.Event.Equals(Event.TAU_STRING))
                    {
                        sb.Append(" -> " + VM.Event);
                    }
                }
                

                sb.AppendLine("*** " + this.CounterExampleMessage);
            }
            else
            {
                sb.AppendLine("\t***The Assertion (" + this.ToString() + ") is VALID.***");
            }

            sb.AppendLine();

            #region Verification Setting
            sb.AppendLine("Verification Setting:");
            sb.AppendLine("\tmethod: On-the-fly Data Refinement Checking");
            sb.AppendLine("\tpartial order reduction: " + this.ApplyPOR);
            sb.AppendLine("\tfairness: Not Applicable");
            sb.AppendLine();
            #endregion


            return sb.ToString();
        }
    }

    /// <summary>
    /// Equivalence: refinement is checked in both directions.
    /// </summary>
    public sealed class AssertionDEquivalenceF : AssertionDRefinementF
    {
        public AssertionDEquivalenceF(DefinitionRef processDef, DefinitionRef target)
            : base(processDef, target)
        {
            this.AssertionType = AssertionType.FailureEquivalence;
        }

        public override string ToString()
        {
            return this.ProcessDef.ToString() + " dequals <F> " + this.Spec.ToString();
        }

        /// <summary>
        /// The first run checks ProcessDef against Spec. If it holds, the roles are swapped and the
        /// check runs again, so the final result and counterexample come from the second run.
        /// ProcessDef and Spec remain swapped afterwards.
        /// </summary>
        public override void RunVerification()
        {
            DefinitionRef tem = this.Spec;
            DefinitionRef tem2 = this.ProcessDef;
            
            base.RunVerification();
            
            if (VerificationResult == true)
            {
                this.ProcessDef = tem;
                this.Spec = tem2;
                
                base.RunVerification();
            }
        }
    }


}
