/*
 * Checks failures refinement between the ProcessDef and Spec definitions by a depth-first search
 * over pairs of a ProcessDef machine state and a normalized, τ-closed Spec state. Each popped pair
 * is tested three ways: the ProcessDef's enabled events against the Spec state, data conformance
 * when CheckDataRefinement is set, and refusals in states with no τ enabled. The first failing
 * test stops the search with a message and the current path as trace; if the stack empties,
 * VerificationResult is true. The equivalence subclass runs the check in both directions.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using OBLAVIK.ModelChecking.CSP;
using OBLAVIK.ModelChecking.Expressions.ExpressionClass;

using System.Text;


namespace OBLAVIK.ModelChecking.ModelChecking
{
    /// <summary>
    /// Reuses the Spec field, message and trace handling of AssertionTRefinement and adds a refusal
    /// test to the search.
    /// </summary>
    public class AssertionFRefinement : AssertionTRefinement
	{
        public AssertionFRefinement(DefinitionRef processDef, DefinitionRef target)
            : base(processDef, target)
	    {
            AssertionType = AssertionType.FailureRefinement;
	    }

        public override string ToString()
        {
            return ProcessDef.ToString() + " frefines " + Spec.ToString();
        }

        /// <summary>
        /// Real variables of ProcessDef come first, then each real variable of Spec not already
        /// present; if the real lists are [x, y] and [y, z] the result is [x, y, z].
        /// </summary>
        protected override List<string> GetRelevantVariables()
	    {
            List<string> SpecVars = ProcessDef.GetGlobalVariables(new List<string>());
            List<string> ImplVars = Ultility.Ultility.GetRealVariableList(Spec.GetGlobalVariables(new List<string>()));

            List<string> ret = Ultility.Ultility.GetRealVariableList(SpecVars);

            foreach (string var in ImplVars)
            {
                if (!ret.Contains(var))
                    ret.Add(var);
            }

            return ret;
	    }

        public override void RunVerification()
        {
            List<string> relevantVars = Spec.GetGlobalVariables(new List<string>());
            relevantVars = Ultility.Ultility.GetRealVariableList(relevantVars);

            // stack, impStack and LengthInfor are pushed and popped together, so each pop yields
            // one ProcessDef machine, its paired Spec state and its depth.
            Stack<VM> stack = new Stack<VM>(1000);
            Stack<NormalizedState> impStack = new Stack<NormalizedState>(1000);

            CounterExampleTrace = new List<VM>(64);

            Stack<int> LengthInfor = new Stack<int>(1000);
            LengthInfor.Push(0);

            // realLengthInfor holds the depth of each entry in CounterExampleTrace and plist the
            // ID of each, so the three lists stay the same length.
            List<int> realLengthInfor = new List<int>(1000);

            VM vm = new VM(ProcessDef, "System Initialization", GlobalEnv, Channels);
            stack.Push(vm);

            List<VM> newVM = new List<VM>();
            vm = new VM(Spec, "System Initialization", GlobalEnv, Channels);
            newVM.Add(vm);

            // The Spec side starts as a set holding only its initial machine, closed under τ steps
            // before any comparison.
            NormalizedState NState = new NormalizedState(newVM);
            NState = NState.TauReachable();
            impStack.Push(NState);

            string vmHash = vm.GetID() + NState.GetCompressedState();
            DataManager.Visit(vmHash);

            List<string> plist = new List<string>(1000);
            while (stack.Count > 0)
            {
                if (CancelRequested)
                    return;

                vm = stack.Pop();
                NState = impStack.Pop();

                List<String> evSet = vm.GetEnabled(new List<String>(), new List<String>());
                
                bool containTau = evSet.Contains("τ");
                string lastVMHash = NState.GetCompressedState();

                int localLength = LengthInfor.Pop();

                if (SearchDepth < localLength)
                    SearchDepth = localLength;

                // Backtracking: entries at the popped depth or deeper belong to a finished branch,
                // so they are dropped until the trace is the path to this state. With depths [0,
                // 1, 2] and a popped depth 1, both the 2 and the 1 go before the new entry is
                // added. The localLength > 0 test keeps the root, popped while the lists are
                // empty, from indexing them.
                while ((localLength > 0) && (realLengthInfor[realLengthInfor.Count - 1] >= localLength))
                {
                    int lastIndex = realLengthInfor.Count - 1;
                    realLengthInfor.RemoveAt(lastIndex);
                    CounterExampleTrace.RemoveAt(lastIndex);
                    plist.RemoveAt(lastIndex);
                }

                CounterExampleTrace.Add(vm);
                realLengthInfor.Add(localLength);
                plist.Add(vm.GetID().ToString());

                //Transition relation is relevant
                string refinesFailedEvent = NState.TraceRefines(evSet);
                if (refinesFailedEvent != null)
                {
                    CounterExampleMessage = "After the execution, event " + refinesFailedEvent + " is enabled in " + Spec + ", but not in " + ProcessDef;
                    VerificationResult = false;
                    return;
                }

                //Variable is relevant
                if (vm.Event != "τ" && CheckDataRefinement)
                {
                    bool impDataRefines = NState.DataRefines(vm.GlobalEnv, relevantVars);
                    if (impDataRefines == false)
                    {
                        CounterExampleMessage = "After the execution " + Spec + " doesn't data-conform to " + ProcessDef;
                        VerificationResult = false;
                        return;
                    }
                }

                //Failure is relevant
                bool refinesFailure = NState.Refuses(evSet);
                if (!containTau && !refinesFailure)
                {
                    CounterExampleMessage = "After the execution, all except [" + Ultility.Ultility.PPStringList<string>(evSet) + "] are refused in " + ProcessDef + "; " + Spec + " refuses less.";
                    VerificationResult = false;
                    return;
                }



                #region POR

                bool porApplied = false;

                // Reduction applies only when τ is enabled. If τ is the only event, the AmpleTau
                // result replaces full expansion even when empty; otherwise full expansion still
                // runs whenever AmpleTau returns nothing.
                if (ApplyPOR && evSet.Contains("τ"))
                {
                    if (evSet.Count == 1)
                    {
                        List<VM> porTau = vm.AmpleTau(plist, false);
                        Transitions += porTau.Count;
                        foreach (VM porVM in porTau)
                        {
                            // A τ step leaves the Spec side where it was, so the same NState is
                            // pushed and its compressed form reused; the machine ID goes first, as
                            // in the full expansion below, so a pair gets the same key in both
                            // branches.
                            vmHash = porVM.GetID() + lastVMHash;
                            if (!DataManager.Visit(vmHash))
                            {
                                stack.Push(porVM);
                                impStack.Push(NState);
                                LengthInfor.Push(localLength + 1);
                            }
                        }

                        porApplied = true;
                    }
                    else
                    {
                        List<VM> porTau = vm.AmpleTau(plist, true);
                        if (porTau.Count > 0)
                        {
                            Transitions += porTau.Count;
                            foreach (VM porVM in porTau)
                            {
                                vmHash = porVM.GetID() + lastVMHash;
                                if (!DataManager.Visit(vmHash))
                                {
                                    stack.Push(porVM);
                                    impStack.Push(NState);
                                    LengthInfor.Push(localLength + 1);
                                }
                            }

                            porApplied = true;
                        }
                    }
                }
                #endregion

                //No POR
                if (!porApplied)
                {
                    List<VM> afterOneStep;

                    // Each successor advances the Spec side by its event and then closes it under
                    // τ; a pair is pushed only when DataManager.Visit returns false for its
                    // combined key, and Transitions counts every successor, visited or not.
                    afterOneStep = vm.MakeOneMove(null);
                    Transitions += afterOneStep.Count;
                    for (int i = 0; i < afterOneStep.Count; i++)
                    {
                        VM tmp = afterOneStep[i];
                        NormalizedState newImp = NState.MakeOneMove(tmp.Event);
                        newImp = newImp.TauReachable();

                        vmHash = tmp.GetID() + newImp.GetCompressedState();
                        if (!DataManager.Visit(vmHash))
                        {
                            stack.Push(tmp);
                            impStack.Push(newImp);
                            LengthInfor.Push(localLength + 1);
                        }

                    }
                }
            }

            // Reached only when the stack empties without any test failing.
            VerificationResult = true;
        }



        #region Result String
        /// <summary>
        /// Lists the trace's events in order, starting with the initialization label and leaving
        /// out τ; initialization, τ, a, b prints as "System Initialization -&gt; a -&gt; b".
        /// </summary>
        public override string GetResultString()
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("Verification Result: ");
            if (!VerificationResult)
            {
                sb.AppendLine("\t***The Assertion is NOT valid.***");
                sb.Append("\tCounterexample: ***");
                for (int i = 0; i < CounterExampleTrace.Count; i++)
                {
                    VM v = CounterExampleTrace[i];
                    if (v.Event == "System Initialization")
                        sb.Append(v.Event);
                    else if (v.Event != "τ")
                        sb.Append(" -> " + v.Event);
                }
                sb.AppendLine("*** " + CounterExampleMessage);
            }
            else
                sb.AppendLine("\t***The Assertion (" + ToString() + ") is VALID.***");

            sb.AppendLine();
            sb.AppendLine("Verification Setting:");
            sb.AppendLine("\tmethod: On-the-fly Refinement Checking");
            sb.AppendLine("\tpartial order reduction: " + ApplyPOR);
            sb.AppendLine("\tfairness: Not Applicable");
            sb.AppendLine();
            return sb.ToString();
        }

        #endregion Result String
	}

    /// <summary>
    /// Failures equivalence, checked as failures refinement in both directions.
    /// </summary>
    public sealed class AssertionFEquivalence : AssertionFRefinement
    {
        public AssertionFEquivalence(DefinitionRef processDef, DefinitionRef target)
            : base(processDef, target)
        {
            AssertionType = AssertionType.FailureEquivalence;
        }

        public override string ToString()
        {
            return ProcessDef.ToString() + " fequals " + Spec.ToString();
        }
        //Decompose the equivalence checking into two refinement checking
        public override void RunVerification()
        {
            // The second direction runs only if the first succeeds, with the two fields swapped;
            // they are not swapped back, and the second run's result and trace replace the
            // first's.
            DefinitionRef temp = Spec;
            DefinitionRef tempProcessDef = ProcessDef;

            base.RunVerification();

            if (VerificationResult)
            {
                ProcessDef = temp;
                Spec = tempProcessDef;

                base.RunVerification();
            }
        }
    }
}
