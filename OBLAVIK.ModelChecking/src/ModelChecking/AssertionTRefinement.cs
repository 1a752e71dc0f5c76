/*
 * Checks trace refinement between ProcessDef and Spec by a depth-first search over pairs of a
 * ProcessDef machine state and a normalized, τ-closed Spec state, keeping the path to the current
 * pair as a counterexample trace. Each pair's enabled events are tested against the Spec state,
 * and its data too when CheckDataRefinement is set; the first failure ends the search with a
 * message. τ steps may be pruned by partial order reduction. The equivalence subclass runs the
 * check both ways by swapping the two definitions.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using OBLAVIK.ModelChecking.CSP;
using OBLAVIK.ModelChecking.Expressions.ExpressionClass;

using System.Text;




namespace OBLAVIK.ModelChecking.ModelChecking
{
	public class AssertionTRefinement : AssertionBase
    {
        /// <summary>
        /// When true, data conformance on Spec's real global variables is checked after every
        /// visible event.
        /// </summary>
        protected bool CheckDataRefinement;
        public DefinitionRef Spec;

        /// <summary>
        /// Set only on failure; GetResultString prints it after the trace.
        /// </summary>
        protected string CounterExampleMessage = "";

	    public AssertionTRefinement(DefinitionRef processDef, DefinitionRef target)
	    {
            ProcessDef = processDef;
            Spec = target;
            AssertionType = AssertionType.TraceRefinement;
        }

        /// <summary>
        /// Union of both definitions' real global variables, ProcessDef's first and each shared
        /// name once.
        /// </summary>
        protected override List<string> GetRelevantVariables()
	    {
            List<string> SpecVars = ProcessDef.GetGlobalVariables(new List<string>());
            List<string> ImplVars = Ultility.Ultility.GetRealVariableList(Spec.GetGlobalVariables(new List<string>()));
            List<string> ret = Ultility.Ultility.GetRealVariableList(SpecVars);

            //Make sure all target vars are included in the source 
            foreach (string var in ImplVars)
            {
                if (!ret.Contains(var))
                    ret.Add(var);
            }
            return ret;
	    }

        /// <summary>
        /// ret is the list ProcessDef.GetChannels returned, not a copy, so Spec's missing channels
        /// are appended to that list; [a, b] and [b, c] give [a, b, c].
        /// </summary>
        protected override List<string> GetRelevantChannels()
        {
            List<string> SpecEvents = ProcessDef.GetChannels(new List<string>());
            List<string> ImplEvents = Spec.GetChannels(new List<string>());
            List<string> ret = SpecEvents;

            foreach (string ev in ImplEvents)
            {
                if (!ret.Contains(ev))
                    ret.Add(ev);
            }

            return ret;
        }

        public override string ToString()
        {
            return ProcessDef.ToString() + " refines " + Spec.ToString();
        }
	    
        public override void RunVerification()
	    {
            List<string> relevantVars = Spec.GetGlobalVariables(new List<string>());
            relevantVars = Ultility.Ultility.GetRealVariableList(relevantVars);

            Stack<VM> stack = new Stack<VM>(1024);
            Stack<NormalizedState> impStack = new Stack<NormalizedState>(1024);

            CounterExampleTrace = new List<VM>(64);

            // The depth stack moves in step with stack and impStack; each pushed successor gets
            // its parent's depth plus one.
            Stack<int> LengthInfor = new Stack<int>(1024);
            LengthInfor.Push(0);

            List<int> realLengthInfor = new List<int>(1024);

            VM vm = new VM(ProcessDef, "System Initialization", GlobalEnv, Channels);
            stack.Push(vm);

            List<VM> newVM = new List<VM>();
            vm = new VM(Spec, "System Initialization", GlobalEnv, Channels);
            newVM.Add(vm);

            NormalizedState NState = new NormalizedState(newVM);
            NState = NState.TauReachable();
            impStack.Push(NState);

		    // Keys in this method put the compressed Spec state first and the machine ID second;
		    // each key built here must keep that order to match.
		    string vmHash = NState.GetCompressedState() + vm.GetID();
            DataManager.Visit(vmHash);

            // plist holds the IDs of the machines on the current path and is handed to AmpleTau.
            List<string> plist = new List<string>(1024);
            while (stack.Count > 0)
            {
                if (CancelRequested)
                    return;

                vm = stack.Pop();
                NState = impStack.Pop();

                List<string> evSet = vm.GetEnabled(new List<string>(), new List<string>());

                string lastVMHash = NState.GetCompressedState();

                int localLength = LengthInfor.Pop();

                if (SearchDepth < localLength)
                    SearchDepth = localLength;

                // Trims the trace back to the popped state's parent by removing every entry at
                // this depth or deeper from all three parallel lists; with depths [0, 1, 2] and a
                // popped depth 2, only the last entry goes. Depth 0 belongs only to the root,
                // popped while the lists are still empty.
                while ((localLength > 0) && (realLengthInfor[realLengthInfor.Count - 1] >= localLength))
                {
                    int lastIndex = realLengthInfor.Count - 1;
                    realLengthInfor.RemoveAt(lastIndex);
                    CounterExampleTrace.RemoveAt(lastIndex);
                    plist.RemoveAt(lastIndex);
                }

                CounterExampleTrace.Add(vm);
                realLengthInfor.Add(localLength);
                plist.Add(vm.GetID());

                //Transition relation is relevant
                string refinesFailedEvent = NState.TraceRefines(evSet);
                if (refinesFailedEvent != null)
                {
                    CounterExampleMessage = "\r\nAfter the execution, event " + refinesFailedEvent + " is enabled in " + Spec + ", but not in " + ProcessDef;
                    VerificationResult = false;
                    return;
                }

                //Variable is relevant
                if (vm.Event != "τ" && CheckDataRefinement)
                {
                    bool impDataRefines = NState.DataRefines(vm.GlobalEnv, relevantVars);
                    if (impDataRefines == false)
                    {
                        CounterExampleMessage = "\r\nAfter the execution " + Spec + " doesn't data-conform to " + ProcessDef;
                        VerificationResult = false;
                        return;
                    }
                }

                #region POR
                bool porApplied = false;
                // With τ enabled and reduction on, AmpleTau picks τ successors. If τ is the only
                // enabled event the reduced set stands even when empty; otherwise an empty set
                // falls back to full expansion. τ successors keep the current Spec state.
                if (ApplyPOR && evSet.Contains("τ"))
                {
                    List<VM> porTau = vm.AmpleTau(plist, evSet.Count != 1);
                    Transitions = Transitions + porTau.Count;
                    porApplied = evSet.Count == 1 || porTau.Count > 0;

                    foreach (VM tauVM in porTau)
                    {
                        vmHash = lastVMHash + tauVM.GetID();
                        if (!DataManager.Visit(vmHash))
                        {
                            stack.Push(tauVM);
                            impStack.Push(NState);
                            LengthInfor.Push(localLength + 1);
                        }


                    }
                }
                #endregion

                //No POR
                if (!porApplied)
                {
                    List<VM> afterOneStep;

                    // Full expansion: each successor's event advances the Spec state, which is
                    // then closed under τ; Transitions counts all successors, and only pairs for
                    // which DataManager.Visit returns false are pushed.
                    afterOneStep = vm.MakeOneMove(null);     
                    Transitions = Transitions + afterOneStep.Count;
                    for (int i = 0; i < afterOneStep.Count; i++)
                    {
                        VM tmp = afterOneStep[i];
                        NormalizedState newImp = NState.MakeOneMove(tmp.Event);
                        newImp = newImp.TauReachable();

                        vmHash = newImp.GetCompressedState() + tmp.GetID();
                        if (!DataManager.Visit(vmHash))
                        {
                            stack.Push(tmp);
                            impStack.Push(newImp);
                            LengthInfor.Push(localLength + 1);
                        }

                    }
                }
            }

            VerificationResult = true;
	    }



        #region Result String
        /// <summary>
        /// Same layout as the failures variant: the initialization label, each visible event after
        /// an arrow, then CounterExampleMessage, which starts with a line break.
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





    public sealed class AssertionTEquivalence : AssertionTRefinement
    {
        public AssertionTEquivalence(DefinitionRef processDef, DefinitionRef target)
            : base(processDef, target)
        {
            AssertionType = AssertionType.TraceEquivalence;
        }

        public override string ToString()
        {
            return ProcessDef.ToString() + " equals " + Spec.ToString();
        }
        //Decompose the equivalence checking into two refinement checking
        public override void  RunVerification()
        {
            // Checks ProcessDef against Spec, then, only on success, swaps the two fields and
            // checks again; the fields are not swapped back, and the second run's trace and result
            // overwrite the first's.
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
