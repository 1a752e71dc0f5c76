/*
 * Checks that an implementation refines a specification by a depth-first search over pairs of an
 * implementation configuration and the normalized set of specification states reachable on the
 * same trace. Each pair is recorded in a hash table under the concatenation of the compressed
 * specification state and the configuration ID, so a pair is expanded at most once. A reached pair
 * whose specification set is empty means the specification cannot follow the trace, and the path
 * to it is kept as the counterexample.
 */
using System.Collections.Generic;
using OBLAVIK.Common;
using OBLAVIK.Common.Classes.Assertion;
using OBLAVIK.Common.Classes.DataStructure;
using OBLAVIK.Common.Classes.LTS;
using OBLAVIK.Common.Classes.Ultility;

namespace OBLAVIK.WS.ModelChecking
{
    public class WSAssertionRefinement : AssertionRefinement
    {
        public WSAssertionRefinement(ProcessBase processDef, ProcessBase target)
            : base(processDef, target)
        {
        }

        public override void RunVerification()
        {
            //*******************************Initialization*********************************
            StringHashTable hashtable = new StringHashTable(OBLAVIK.Common.Classes.Ultility.Ultility.MC_INITIAL_SIZE);
            // stack, implStack and depthStack are pushed and popped together, so the same position
            // in each holds one search node.
            Stack<Configuration> stack = new Stack<Configuration>(1024);
            Stack<NormalizedState> implStack = new Stack<NormalizedState>(1024);
            CounterExampleTrace = new List<ConfigurationBase>(64);

            //This stack is used to detect when to pop.
            Stack<int> depthStack = new Stack<int>(1024);
            depthStack.Push(0);

            //Trace back the CounterExample Trace according to the depth.
            List<int> traceDepthList = new List<int>(1024);

            //*******************************Initialization*********************************
            Configuration currStep = (Configuration)InitialStep;
            stack.Push(currStep);

            List<Configuration> initSpecSteps = new List<Configuration>();
            initSpecSteps.Add((Configuration)InitSpecStep);

            // The specification starts from every state it can reach from its initial step through
            // tau moves.
            NormalizedState tobeCheckedState = NormalizedState.TauReachable(initSpecSteps);
            implStack.Push(tobeCheckedState);

            string initialStateID = tobeCheckedState.GetCompressedState() + currStep.GetID();
            hashtable.Add(initialStateID);
            //***********************************Begin algorithm*****************************/
            while (stack.Count > 0)
            {
                //This has to be put at the beginning.
                if (CancelRequested)
                    return;

                currStep = stack.Pop();
                tobeCheckedState = implStack.Pop();

                currStep.GetEnabled();
                int currDepth = depthStack.Pop();

                {
                    //Pop the element whose Depth is greater than or equal to current depth.
                    //The purpose is to remove states from the Stack.

                    int index;
                    // Trims the trace back to the parent of the popped node: with trace depths
                    // [0,1,2] and a node of depth 1 popped, the entries of depth 2 and 1 are
                    // removed and the new node follows depth 0. Depth 0 is skipped because only
                    // the root has it and the trace is then empty.
                    while (currDepth > 0 && traceDepthList[traceDepthList.Count - 1] >= currDepth)
                    {
                        index = traceDepthList.Count - 1;
                        traceDepthList.RemoveAt(index);
                        CounterExampleTrace.RemoveAt(index);
                    }
                }

                CounterExampleTrace.Add(currStep);
                traceDepthList.Add(currDepth);

                // An empty specification set means no specification state accepts this trace, so
                // the search stops with INVALID and CounterExampleTrace as the path to here.
                if (tobeCheckedState.isEmpty())
                {
                    VerificationResult = VerificationResultType.INVALID;
                    NoOfStates = hashtable.Count;
                    return;
                }

                List<Configuration> nextConfigurations = currStep.MakeOneMove(null);
                Transitions += nextConfigurations.Count;
                for (int i = 0; i < nextConfigurations.Count; i++)
                {
                    Configuration nextStep = nextConfigurations[i];
                    // The specification set is moved along with the implementation step, and the
                    // new pair's ID combines both sides.
                    NormalizedState newReachable = tobeCheckedState.MakeOneMove(nextStep);

                    string nextStepID = newReachable.GetCompressedState() + nextStep.GetID();

                    // Only unseen pairs are pushed, each one level deeper than the current node.
                    if (!hashtable.ContainsKey(nextStepID))
                    {
                        hashtable.Add(nextStepID);
                        stack.Push(nextStep);
                        implStack.Push(newReachable);

                        depthStack.Push(currDepth + 1);
                    }
                }
            }

            // Exhausting the stack without meeting an empty specification set means every
            // reachable pair passed, so the result is VALID and no counterexample is kept.
            CounterExampleTrace = null;
            VerificationResult = VerificationResultType.VALID;
            NoOfStates = hashtable.Count;
        }

    }
}
