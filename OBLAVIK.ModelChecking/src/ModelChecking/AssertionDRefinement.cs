/*
 * Checks by on-the-fly depth-first search that an implementation process both trace-refines a
 * specification and data-conforms to it. Each implementation state is paired with a normalized
 * specification state. At each pair, the implementation's enabled events are checked against the
 * specification. After each visible event whose name lacks "inv", the specification's data is
 * compared with the implementation's variables. Stacks, visited keys, counterexample tracking and
 * tau-priority reduction work as in the trace refinement check this class extends.
 */
using System;
using System.Collections.Generic;
using System.Text;

using System.Collections;
using OBLAVIK.ModelChecking.CSP;
using OBLAVIK.ModelChecking.Expressions;
using OBLAVIK.ModelChecking.Expressions.ExpressionClass;
using OBLAVIK.ModelChecking.Ultility;
namespace OBLAVIK.ModelChecking.ModelChecking 
{
	public class AssertionDRefinement : AssertionRefinement
    {
		public AssertionDRefinement(DefinitionRef processDef, DefinitionRef target) : base(processDef, target)
		{
			AssertionType = AssertionType.DataRefinement;
		}

		public override string ToString()
		{
			return ProcessDef + " drefines " + Spec;
		}

        public override void RunVerification()
		{
			List<string> vars2 = Spec.GetGlobalVariables(new List<string>());
			List<string> vars1 = ProcessDef.GetGlobalVariables(new List<string>());

			// The implementation runs in an environment holding only its own global variables,
			// copied from GlobalEnv by name. The specification below keeps the full GlobalEnv.
			Expressions.Environment env = new Expressions.Environment();
			foreach (string varName in vars1)
			{
				env.Add(varName, GlobalEnv[varName]);
			}

			// Only variables used by both processes are compared. Intersect walks vars1, so the
			// order follows the implementation's list. Example: specification {x, y} and
			// implementation {y, z} give {y}.
			vars2 = Ultility.Ultility.Intersect(vars2, vars1);

			Stack<VM> st = new Stack<VM>(1024);
            Stack<NormalizedState> normalizedStack = new Stack<NormalizedState>(1024);
			
			CounterExampleTrace = new List<VM>(64);
            Stack<int> depthStack = new Stack<int>(1024);
			depthStack.Push(0);

			List<int> depthInCounterExmapleTrace = new List<int>(1024);

			VM initState = new VM(ProcessDef.GetProcess(null), "init", env, Channels);
			st.Push(initState);

            List<VM> initialStates = new List<VM>();
            initialStates.Add(new VM(Spec.GetProcess(null), "init", GlobalEnv, Channels));
            NormalizedState initNormalizedState = NormalizedState.TauReachable(initialStates); //handle tau transitions at the initial state of Spec
            normalizedStack.Push(initNormalizedState);

            String stateStr = initNormalizedState.GetCompressedState() + initState.GetID();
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

				List<String> enabled = state1.GetEnabled();

                string ns2_str = ns2.GetCompressedState();

                int depthOfthisState = depthStack.Pop();

				if (SearchedDepth < depthOfthisState)
				{
					SearchedDepth = depthOfthisState;
				}



                #region Get Counterexample Step.1
                // Drops trace entries at this depth or deeper, since they belong to a branch
                // already left. Example: depths [0,1,2,3] and a popped state at depth 2 leave
                // [0,1] before this state is appended.
                while (depthOfthisState > 0 && depthInCounterExmapleTrace[depthInCounterExmapleTrace.Count - 1] >= depthOfthisState)
				{
					int index = depthInCounterExmapleTrace.Count - 1;

					depthInCounterExmapleTrace.RemoveAt(index);
					CounterExampleTrace.RemoveAt(index);
					tmpCounterExampleTrace.RemoveAt(index);

				}
				
				CounterExampleTrace.Add(state1);
				depthInCounterExmapleTrace.Add(depthOfthisState);
				tmpCounterExampleTrace.Add(state1.GetID());
                #endregion

				//Conduct a Refinement Check
                string diff = ns2.TraceRefines(enabled);
				if (diff != null)
				{
                    CounterExampleMessage = "\r\nAfter the execution, event " + diff + " is enabled in " + ProcessDef + ", but not in " + Spec;
					VerificationResult = false;
					return;
				}


				// Data is compared only after a visible event: τ steps and events containing "inv"
				// are skipped. The initial "init" state is still checked.
				if (state1.Event != "τ" && !state1.Event.Contains("inv"))
				{
                    var result = ns2.DataRefines(state1.GlobalEnv, vars2);

					if (!result)
					{
                        CounterExampleMessage = "\r\nAfter the execution " + Spec + " doesn't data-conform to " + ProcessDef;
						VerificationResult = false;
						return;
					}
				}

				bool POR = false;
				if (ApplyPOR && enabled.Contains("τ")) //Tau priority reduction
				{
                    List<VM> ample = state1.AmpleTau(tmpCounterExampleTrace, enabled.Count != 1);
					
					this.Transitions += ample.Count;
					POR = enabled.Count == 1 || ample.Count > 0; //If ample is zero, do not apply tau-priority

					foreach (VM nextState in ample)
					{
						// A τ move is invisible to the specification, so its normalized state is
						// reused and only the implementation ID changes in the visited key.
						stateStr = ns2_str + nextState.GetID();
						if (!this.DataManager.Visit(stateStr))
						{
							st.Push(nextState);
							normalizedStack.Push(ns2);
							depthStack.Push(depthOfthisState + 1);
						}
					}
				}

				if (!POR)
				{	
					List<VM> outStates = state1.MakeOneMove(null);
					this.Transitions += outStates.Count;

					for (int i = 0; i < outStates.Count; i++)
					{
						VM nextState = outStates[i];

                        // A visible event advances the specification's normalized state. The pair
                        // is pushed only if its combined key is new.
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

			// Reached only after the whole reachable product space is explored without failure. A
			// cancelled run returns earlier and leaves VerificationResult untouched.
			VerificationResult = true;
		}


		/// <summary>
		/// The counterexample starts with "init" and then lists each non-τ event on the stored
		/// path, followed by the failure message.
		/// </summary>
		public override string GetResultString()
		{
			StringBuilder result = new StringBuilder();
			result.AppendLine("Verification Result: ");

			if (!VerificationResult)
			{
				result.AppendLine("\t***The Assertion is NOT valid.***");
				result.Append("\tCounterexample: ***");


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

				result.AppendLine ("*** "+ CounterExampleMessage);


			}
			else
			{
				result.AppendLine("\t***The Assertion (" + this +") is VALID.***");
			}


			result.AppendLine();
			result.AppendLine("Verification Setting:");		
			result.AppendLine("\tmethod: On-the-fly Data Refinement Checking");
			result.AppendLine("\tpartial order reduction: " + this.ApplyPOR);
			result.AppendLine("\tfairness: Not Applicable");		
			result.AppendLine();
			
			return result.ToString();
		}
	}




}
