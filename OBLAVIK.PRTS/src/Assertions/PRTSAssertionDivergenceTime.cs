/*
 * Checks that a timed process is divergence-free by walking its reachable configurations and, at
 * each one, searching the graph of its tau moves for a strongly connected component that holds a
 * time-consuming state. RunVerification answers Valid at once for a process without timing.
 * Otherwise it runs a breadth-first search when ShortestPath is set and a depth-first search when
 * it is not. Both searches keep the path to the current state, so the first divergent state found
 * gives the counterexample. Within one search, IsDivergent always receives the same string table,
 * which collects every state whose tau graph has been fully searched, so later calls skip those
 * states. Finishing a search with no hit gives Valid, or Inconclusive when MustAbstract is set.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Diagnostics;
using System.Collections;

using OBLAVIK.Common.Classes.BA;
using OBLAVIK.Common.Classes.LTS;
using OBLAVIK.Common.Classes.Ultility;
using OBLAVIK.Common.Classes.SemanticModel;
using OBLAVIK.Common.Classes.Expressions.ExpressionClass;
using OBLAVIK.Common.Classes.DataStructure;
using OBLAVIK.Common.Classes.SemanticModel.TraceElements;
using OBLAVIK.Common.Classes.Expressions;
using OBLAVIK.Common.Classes.Assertion;
using OBLAVIK.PRTS.LTS;
using OBLAVIK.PRTS.Ultility;
using OBLAVIK.PRTS.Assertions;

namespace OBLAVIK.PRTS.Assertions
{
    public class PRTSAssertionDivergenceTime : AssertionDivergence
    {
        /// <summary>
        /// Reference to the process definition under check; its text is the assertion's starting
        /// process, and its IsTime result decides whether any search runs.
        /// </summary>
        DefinitionRef Process;

        public PRTSAssertionDivergenceTime(DefinitionRef processDef)
        {
            this.Process = processDef;
        }

        public override void Initialize(SpecificationBase spec)
        {
            PRTSAssertion.Initialize(this, Process, spec);
        }     

        public override string ToString()
        {
            return StartingProcess + " divergencefree <T>";
        }

        public override string StartingProcess
        {
            get { return Process.ToString(); }
        }

        public override void RunVerification()
        {
            // A process with no timing is reported Valid without exploring anything, and with no
            // counterexample.
            if (!Process.IsTime())
            {
                this.VerificationOutput.CounterExampleTrace = null;
                this.VerificationOutput.VerificationResult = VerificationResultType.Valid;
                return;
            }

            // BFS reports the divergent state that is fewest steps from the initial state, with
            // its full path; DFS reports the path on its current branch.
            if (this.ShortestPath)
            {
                BFSVerification();
                return;
            }


            DFSVerification();


        }

        /// <summary>
        /// DFS Verification
        /// 
        /// Can be optimised using on-the-fly SCC detection
        /// </summary>
        private void DFSVerification()
        {
            //ID and a list of DBM
            var Visited = new StringDictionary<List<DBM>>(Common.Classes.Ultility.Ultility.MC_INITIAL_SIZE);
            // Visited2 holds IDs whose tau graph IsDivergent has already searched without finding
            // a divergence; Visited controls the outer search, and the two are kept separately.
            var Visited2 = new StringHashTable(Common.Classes.Ultility.Ultility.MC_INITIAL_SIZE);



            var stack = new Stack<PRTSConfiguration>(1000);
            // stackOrigin moves in step with stack and holds each pushed configuration's depth,
            // with the root at 0.
            Stack<int> stackOrigin = new Stack<int>(1000);
            stackOrigin.Push(0);

            // Trace holds the depth of each entry of CounterExampleTrace, so the two lists always
            // have the same length.
            List<int> Trace = new List<int>(1000);

            var current = this.InitialStep as PRTSConfiguration;
            stack.Push(current);

            // The root is marked visited before the loop, so successors leading back to it are not
            // pushed again.
            Ultility.Ultility.Visit(Visited, current);



            while (stack.Count > 0)
            {
                if (this.CancelRequested)
                {
                    // Cancelling stops with the states counted so far and sets no result here.
                    this.VerificationOutput.NoOfStates = Visited.Count;
                    return;
                }


                current = stack.Pop();
                int origin = stackOrigin.Pop();

                // Backtracks the trace, because entries at the popped state's depth or deeper
                // belong to a branch that is finished. Example: depths [0,1,2,3] and a state
                // popped at depth 2 leave [0,1], and appending it gives [0,1,2]. The root's depth
                // 0 stops the loop before the list can empty, and origin 0 skips the loop for the
                // root itself.
                while (origin > 0 && Trace[Trace.Count - 1] >= origin)
                {
                    int index = Trace.Count - 1;
                    Trace.RemoveAt(index);
                    this.VerificationOutput.CounterExampleTrace.RemoveAt(index);
                }

                this.VerificationOutput.CounterExampleTrace.Add(current);
                Trace.Add(origin);



                // On a divergence, the trace built above is the path from the initial state to
                // current, and it is left as the counterexample.
                if (IsDivergent(Visited2, current))
                {
                    this.VerificationOutput.VerificationResult = VerificationResultType.Invalid;
                    this.VerificationOutput.NoOfStates = Visited.Count;
                    return;
                }


                var successors = current.MakeOneMoveLocalList();

                this.VerificationOutput.Transitions += successors.Count;
                // Successors are pushed in reverse so the first in the list is popped first; only
                // those Visit reports as new are pushed, each one level deeper.
                for (int i = successors.Count - 1; i >= 0; i--)
                {
                    PRTSConfiguration node = successors[i];
                    if (Ultility.Ultility.Visit(Visited, node) == false)
                    {
                        stack.Push(node);
                        stackOrigin.Push(origin + 1);
                    }
                }

            }

            // The whole reachable space was searched with no divergence found, so no trace is
            // kept. As in the BFS search, the result is Inconclusive when abstraction was
            // needed.
            this.VerificationOutput.CounterExampleTrace = null;
            if (this.MustAbstract == false)
            {
                this.VerificationOutput.VerificationResult = VerificationResultType.Valid;
            }
            else
            {
                this.VerificationOutput.VerificationResult = VerificationResultType.Inconclusive;
            }
            this.VerificationOutput.NoOfStates = Visited.Count;

        }

        /// <summary>
        /// BFS Verification
        /// 
        /// Can be optimised using on-the-fly SCC detection
        /// </summary>
        private void BFSVerification()
        {
            //ID and a list of DBM
            var Visited = new StringDictionary<List<DBM>>(Common.Classes.Ultility.Ultility.MC_INITIAL_SIZE);
            var Visited2 = new StringHashTable(Common.Classes.Ultility.Ultility.MC_INITIAL_SIZE);
            var BFSqueue = new Queue<PRTSConfiguration>(1024);

            // queue moves in step with BFSqueue and holds, for each queued configuration, the path
            // from the initial state to it.
            var queue = new Queue<List<ConfigurationBase>>(1024);

            Ultility.Ultility.Visit(Visited, this.InitialStep as PRTSConfiguration);
            BFSqueue.Enqueue(this.InitialStep as PRTSConfiguration);
            List<ConfigurationBase> list = new List<ConfigurationBase>();
            list.Add(this.InitialStep);
            queue.Enqueue(list);


            do
            {

                if (this.CancelRequested)
                {
                    this.VerificationOutput.NoOfStates = Visited.Count;
                    return;
                }



                var current = BFSqueue.Dequeue();


                var trace = queue.Dequeue();


                // Successors are generated and counted before the divergence check, so the
                // transition count includes the moves of a state found divergent.
                var successors = current.MakeOneMoveLocalList();

                this.VerificationOutput.Transitions += successors.Count;



                if (IsDivergent(Visited2, current))
                {
                    this.VerificationOutput.VerificationResult = VerificationResultType.Invalid;
                    this.VerificationOutput.NoOfStates = Visited.Count;
                    this.VerificationOutput.CounterExampleTrace = trace;
                    return;
                }

                for (int i = successors.Count - 1; i >= 0; i--)
                {
                    PRTSConfiguration node = successors[i];

                    if (Ultility.Ultility.Visit(Visited, node) == false)
                    {

                        BFSqueue.Enqueue(node);
                        // Each new state gets its own copy of the parent's path plus itself, so
                        // queued paths never share a list.
                        List<ConfigurationBase> path = new List<ConfigurationBase>(trace);
                        path.Add(node);
                        queue.Enqueue(path);
                    }
                }

            } while (BFSqueue.Count > 0);

            if (this.MustAbstract == false)
            {
                this.VerificationOutput.VerificationResult = VerificationResultType.Valid;
            }
            else
            {
                this.VerificationOutput.VerificationResult = VerificationResultType.Inconclusive;
            }

            this.VerificationOutput.NoOfStates = Visited.Count;


        }



        /// <summary>
        /// Iterative Tarjan-style component search that follows only tau successors from States. It
        /// returns true as soon as a finished component that forms a cycle (more than one state, or
        /// one state with a tau self-loop) has a member whose IsTimeConsuming is set. It returns
        /// false at once for a state already in Visited; on any other false result, every state
        /// reached here is added to Visited.
        /// </summary>
        private static bool IsDivergent(StringHashTable Visited, PRTSConfiguration States)
        {
            string stateId = States.GetID();
            if (Visited.ContainsKey(stateId))
            {
                return false;
            }


            // InStack gives each discovered state ID a dense index equal to InStack.Count at
            // discovery, and stack maps that index to the indexes of its tau successors.
            var InStack = new Dictionary<string, int>();
            var stack = new Dictionary<int, List<int>>();
            var IsTimeConsuming = new Dictionary<string, bool>();
            var workingStack = new Stack<PRTSConfiguration>();
            workingStack.Push(States);
            InStack.Add(stateId, 0);
            stack.Add(0, new List<int>());

            // pre holds preorder numbers and lowlink the smallest preorder reachable. temp_stack
            // keeps visited states whose component root is not yet finished. H lists indexes
            // already placed in a finished component, whose edges no longer lower any lowlink.
            Dictionary<int, int> pre = new Dictionary<int, int>();
            Dictionary<int, int> lowlink = new Dictionary<int, int>();
            var temp_stack = new Stack<PRTSConfiguration>();
            var H = new List<int>();

            int predecessorIndex = 0;

            // Caches each index's successor list. Entries are nulled once pushed or already
            // numbered, so the non-null tau entries left are the children still to visit.
            Dictionary<int, List<PRTSConfiguration>> noTimeSuccessors = new Dictionary<int, List<PRTSConfiguration>>();

            PRTSConfiguration toCheckConfiguration;
            do
            {

                toCheckConfiguration = workingStack.Peek();

                stateId = toCheckConfiguration.GetID();
                // A state already in Visited is popped unexplored; it never gets a preorder
                // number, so it plays no part in any lowlink.
                if (!Visited.ContainsKey(stateId))
                {

                    int currentId = InStack[stateId];
                    List<int> currentIdSuccessors = stack[currentId];

                    if (!pre.ContainsKey(currentId))
                    {
                        pre.Add(currentId, predecessorIndex);
                        predecessorIndex++;
                    }

                    // Stays true until one child is pushed. Only one child is pushed per visit,
                    // and the state is visited again from the cache once that child is done.
                    bool parentadded = true;

                    // Revisit: pushes the next cached tau child that has no preorder number yet
                    // and clears the entries that now have one.
                    if (noTimeSuccessors.ContainsKey(currentId))
                    {
                        List<PRTSConfiguration> successors = noTimeSuccessors[currentId];
                        if (successors.Count > 0)
                        {
                            for (int i = successors.Count - 1; i >= 0; i--)
                            {
                                PRTSConfiguration conf = successors[i];

                                if (conf != null && conf.Event == Constant.TAU)
                                {

                                    int predecessorId = InStack[conf.GetID()];


                                    if (!pre.ContainsKey(predecessorId))
                                    {



                                        if (parentadded)
                                        {
                                            workingStack.Push(conf);
                                            parentadded = false;

                                            successors[i] = null;
                                        }
                                    }
                                    else
                                    {
                                        successors[i] = null;
                                    }

                                }

                            }
                        }
                    }
                    else
                    {
                        // First visit: records every tau edge in the adjacency list, gives new
                        // states the next index and pushes the first one with no preorder number.
                        // Non-tau successors stay in the cached list but never pass the tau test
                        // on a revisit.
                        var successors = toCheckConfiguration.MakeOneMoveLocalList();
                        for (int s = successors.Count - 1; s >= 0; s--)
                        {
                            PRTSConfiguration successor = successors[s];
                            if (successor.Event == Constant.TAU)
                            {
                                {
                                    string newStateId = successor.GetID();
                                    int predecessorId;
                                    if (InStack.ContainsKey(newStateId))
                                    {
                                        predecessorId = InStack[newStateId];
                                        currentIdSuccessors.Add(predecessorId);
                                        if (!pre.ContainsKey(predecessorId))
                                        {
                                            if (parentadded)
                                            {
                                                workingStack.Push(successor);
                                                parentadded = false;


                                                successors[s] = null;

                                            }
                                            else
                                            {
                                                successors[s] = successor;
                                            }

                                        }
                                        else
                                        {
                                            successors[s] = null;
                                        }
                                    }
                                    else
                                    {
                                        predecessorId = InStack.Count;
                                        InStack.Add(newStateId, predecessorId);
                                        stack.Add(predecessorId, new List<int>(8));
                                        currentIdSuccessors.Add(predecessorId);
                                        if (parentadded)
                                        {
                                            workingStack.Push(successor);
                                            parentadded = false;


                                            successors[s] = null;

                                        }
                                        else
                                        {
                                            successors[s] = successor;
                                        }

                                    }
                                }
                            }
                        }
                        noTimeSuccessors.Add(currentId, successors);
                    }
                    // No child was pushed, so all tau children are done; the lowlink can be
                    // settled and the state popped.
                    if (parentadded)
                    {

                        lowlink[currentId] = pre[currentId];

                        bool checkedChildAdded = false;

                        for (int i = 0; i < currentIdSuccessors.Count; i++)
                        {
                            int predecessorId = currentIdSuccessors[i];

                            // A tau edge to itself marks a one-state cycle.
                            if (predecessorId == currentId)
                            {
                                checkedChildAdded = true;
                            }

                            // An edge to a descendant (higher preorder) takes the descendant's
                            // lowlink, and an edge to an earlier state takes its preorder; states
                            // in finished components are skipped. Example: pre 3 with an edge to a
                            // live state of pre 1 gives lowlink 1, so the state waits on
                            // temp_stack.
                            if (H.Contains(predecessorId) == false && pre.ContainsKey(predecessorId))
                            {
                                if (pre[predecessorId] > pre[currentId])
                                {
                                    lowlink[currentId] = System.Math.Min(lowlink[currentId], lowlink[predecessorId]);
                                }
                                else
                                {
                                    lowlink[currentId] = System.Math.Min(lowlink[currentId], pre[predecessorId]);
                                }
                            }
                        }



                        workingStack.Pop();
                        // Equal lowlink and preorder make this state the root of a component made
                        // of itself and every temp_stack entry with a higher preorder.
                        if (lowlink[currentId] == pre[currentId])
                        {
                            IsTimeConsuming.Add(toCheckConfiguration.GetID(), toCheckConfiguration.IsTimeConsuming);
                            H.Add(currentId);


                            while (temp_stack.Count > 0 && pre[InStack[temp_stack.Peek().GetID()]] > pre[currentId])
                            {
                                var nstate = temp_stack.Pop();
                                string newStateId = nstate.GetID();
                                int predecessorId = InStack[newStateId];
                                IsTimeConsuming.Add(newStateId, nstate.IsTimeConsuming);
                                H.Add(predecessorId);
                            }

                            // A single state with no self-loop is not a cycle, so only larger
                            // components or self-loops have their time-consuming flags tested.
                            if ((IsTimeConsuming.Count > 1) || checkedChildAdded)
                            {
                                foreach (bool Istimed in IsTimeConsuming.Values)
                                {
                                    if (Istimed)
                                    {
                                        return true;
                                    }
                                }


                            }

                            // The cached lists of the finished component are dropped, since its
                            // states are not visited again.
                            foreach (string id in IsTimeConsuming.Keys)
                            {
                                noTimeSuccessors.Remove(InStack[id]);
                            }

                            IsTimeConsuming.Clear();
                        }
                        else
                        {
                            temp_stack.Push(toCheckConfiguration);
                        }
                    }
                }
                else
                {
                    workingStack.Pop();
                }

            } while (workingStack.Count > 0);

            // No divergence was found, so every state indexed here is recorded for later calls to
            // skip.
            foreach (string id in InStack.Keys)
            {
                if (!Visited.ContainsKey(id))
                {
                    Visited.Add(id);
                }
            }

            return false;
        }


    }
}
