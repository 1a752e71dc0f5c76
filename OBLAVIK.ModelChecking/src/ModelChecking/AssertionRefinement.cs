/*
 * Checks trace refinement of an implementation process against a specification by depth-first
 * search over pairs of an implementation state and a normalized specification state. Three stacks
 * move together, so each popped state meets its own specification state and depth. A string of the
 * specification's compressed state plus the implementation state ID marks visited pairs in
 * DataManager. The search stops at the first implementation event the specification cannot match,
 * and GetResultString then prints the path kept in CounterExampleTrace.
 */
using System;
using System.Collections.Generic;
using System.Text;

using System.Collections;
using OBLAVIK.ModelChecking.CSP;
using OBLAVIK.ModelChecking.Expressions;
using OBLAVIK.ModelChecking.Expressions.ExpressionClass;

namespace OBLAVIK.ModelChecking.ModelChecking 
{
	public class AssertionRefinement : AssertionBase
    {
        /// <summary>
        /// Specification process that ProcessDef is checked against.
        /// </summary>
        public DefinitionRef Spec;

		/// <summary>
		/// Set when a check fails and printed after the counterexample path.
		/// </summary>
		protected string CounterExampleMessage = "";

		public AssertionRefinement(DefinitionRef processDef, DefinitionRef target)
		{
			ProcessDef = processDef;
			Spec = target;
            AssertionType = AssertionType.TraceRefinement;
		}

		/// <summary>
		/// Union of both processes' global variables. ProcessDef's list comes first and Spec's
		/// names are appended only if new. Example: {x, y} and {y, z} give {x, y, z}.
		/// </summary>
		protected override List<string> GetRelevantVariables()
		{
			List<string> vars1 = ProcessDef.GetGlobalVariables(new List<string>());
			List<string> vars2 = Spec.GetGlobalVariables(new List<string>());

			foreach (string v in vars2)
			{
				if (!vars1.Contains(v))
				{
					vars1.Add(v);
				}
			}
			return vars1;
		}

		/// <summary>
		/// Same merge as for variables, applied to channel names.
		/// </summary>
		protected override List<string> GetRelevantChannels()
		{
			List<string> channels1 = ProcessDef.GetChannels(new List<string>());
			List<string> channels2 = Spec.GetChannels(new List<string>());

			foreach (string ch in channels2)
			{
				if (!channels1.Contains(ch))
				{
					channels1.Add(ch);
				}
			}
			return channels1;
		}

		public override string ToString()
		{
			return ProcessDef + " refines " + Spec;
		}

        public override void RunVerification()
		{
            
			// st, normalizedStack and depthStack are pushed and popped in lockstep. Pushing to one
			// without the others would pair states with the wrong specification states and depths.
			Stack<VM> st = new Stack<VM>(1024);
            Stack<NormalizedState> normalizedStack = new Stack<NormalizedState>(1024);

			CounterExampleTrace = new List<VM>(64);
            Stack<int> depthStack = new Stack<int>(1024);
			depthStack.Push(0);

			List<int> depthInCounterExmapleTrace = new List<int>(1024);

			VM initState = new VM(ProcessDef.GetProcess(null), "init", GlobalEnv, Channels);
			st.Push(initState);

			List<VM> initialStates = new List<VM>();
			initialStates.Add(new VM(Spec.GetProcess(null), "init", GlobalEnv, Channels));			
			NormalizedState initNormalizedState = NormalizedState.TauReachable(initialStates); //handle tau transitions at the initial state of Spec
			normalizedStack.Push(initNormalizedState);

            string stateStr = initNormalizedState.GetCompressedState() + initState.GetID();
			// The initial pair is marked visited before the loop, so paths that lead back to it
			// are not explored again.
			this.DataManager.Visit(stateStr);
            
			List<string> tmpCounterExampleTrace = new List<string>(1024);
            
			while (st.Count > 0)
			{
				if (CancelRequested)
				{
					return;
				}

				VM state1 = st.Pop();
				NormalizedState ns2 = normalizedStack.Pop();

				List<string> enabledEvents = state1.GetEnabled();

                string ns2_str = ns2.GetCompressedState();

                int depthOfthisState = depthStack.Pop();
                
				if (SearchedDepth < depthOfthisState)
				{
					SearchedDepth = depthOfthisState;
				}

			    
				//---------------------Get Counterexample Step.1--------------------
				while (depthOfthisState > 0 && depthInCounterExmapleTrace[depthInCounterExmapleTrace.Count - 1] >= depthOfthisState)
				{
                    int index = depthInCounterExmapleTrace.Count - 1;
					depthInCounterExmapleTrace.RemoveAt(index);
					CounterExampleTrace.RemoveAt(index);
					tmpCounterExampleTrace.RemoveAt(index);
				}

				// Once entries at this depth or deeper are removed, the three trace lists hold the
				// path up to this state's parent. Example: depths [0,1,2,3] and a popped depth 2
				// leave [0,1], and this state is then appended at depth 2.
				CounterExampleTrace.Add(state1);
				depthInCounterExmapleTrace.Add(depthOfthisState);
				tmpCounterExampleTrace.Add(state1.GetID());
				//---------------------------------------------



				//Conduct a trace refinement check for the current state
                string diff = ns2.TraceRefines(enabledEvents);
				// A non-null diff names an event the implementation can do here but the
				// specification cannot. CounterExampleTrace already ends at this state.
				if (diff != null)
				{
					CounterExampleMessage = "\r\nAfter the execution, event " + diff + " is enabled in " + ProcessDef + ", but not in " + Spec;
					VerificationResult = false;
					return;
				}



				bool POR = false;
				if (ApplyPOR && enabledEvents.Contains("τ")) //Tau priority reduction
				{
                    // The flag passed to AmpleTau is false only when τ is the sole enabled event.
                    // tmpCounterExampleTrace supplies the state IDs on the current path.
                    List<VM> ample = state1.AmpleTau(tmpCounterExampleTrace, enabledEvents.Count != 1);

					this.Transitions += ample.Count;
					POR = enabledEvents.Count == 1 || ample.Count > 0; //If ample is zero, do not apply tau-priority

					foreach (VM nextState in ample)
					{
						stateStr = ns2_str + nextState.GetID();
						if (!this.DataManager.Visit(stateStr))
						{
							st.Push(nextState);
							// τ moves leave the specification where it is, so its normalized state
							// is pushed unchanged.
							normalizedStack.Push(ns2);
							depthStack.Push(depthOfthisState + 1);
						}
					}
				}

				if (!POR)
				{	
					// Full expansion: each successor advances the specification by that
					// successor's event and is pushed only when the combined key is unvisited.
					List<VM> outStates = state1.MakeOneMove(null);
					this.Transitions += outStates.Count;

					for (int i = 0; i < outStates.Count; i++)
					{
						VM nextState = outStates[i];
                        
						NormalizedState ns2_new = ns2.MakeOneMove(nextState.Event);
						stateStr = ns2_new.GetCompressedState() + nextState.GetID();
						
						if (!this.DataManager.Visit(stateStr))
						{
							st.Push(nextState);
							normalizedStack.Push(ns2_new);
							depthStack.Push(depthOfthisState + 1);
						}
					}
				}
			}

			// Set only after the stack empties. Cancellation returns earlier without setting it.
			VerificationResult = true;
		}


		public override string GetResultString()
		{
			StringBuilder result = new StringBuilder();
			result.AppendLine("Verification Result: ");

			if (!VerificationResult)
			{
				result.AppendLine("\t***The Assertion is NOT valid.***");
				result.Append("\tCounterexample: ***");


				// The "init" entry starts the printed path and τ entries are left out, so only
				// visible events appear.
				for (int i = 0; i < this.CounterExampleTrace.Count; i++)
				{
                    VM state = CounterExampleTrace[i];

					if (state.Event == "init")
					{
						result.Append(state.Event);
					}
					else if (state.Event != "τ")
					{
						result.Append(" -> " + state.Event);
					}

				}

				result.AppendLine ("*** " + CounterExampleMessage);
					
				
			}
			else
			{
				result.AppendLine("\t***The Assertion (" + this +") is VALID.***");
			}


			result.AppendLine();
			result.AppendLine("Verification Setting:");		
			result.AppendLine("\tmethod: On-the-fly Refinement Checking");
			result.AppendLine("\tpartial order reduction: " + this.ApplyPOR);
			result.AppendLine("\tfairness: Not Applicable");		
			result.AppendLine();
			
			return result.ToString();
		}

		
	}

}
