/*
 * Checks that a real-time process, from its initial configuration, cannot reach a configuration
 * that IsDivergent reports as divergent. RunVerification passes untimed processes at once.
 * Otherwise it runs a breadth-first search when ShortestPath is set and a depth-first one if not.
 * Both searches use a Visited table fed through RTSUltility.Visit to decide which successors to
 * explore. A second table, divergenceVisited, is passed to every IsDivergent call so that
 * τ-regions already cleared are not searched again. IsDivergent runs an iterative Tarjan
 * strongly-connected-component search over τ successors only, and results, state counts and the
 * counter-example trace go into VerificationOutput.
 */
using System;
using System.Collections.Generic;

using OBLAVIK.Common;
using OBLAVIK.Common.Classes.LTS;
using OBLAVIK.Common.Classes.Expressions.ExpressionClass;
using OBLAVIK.Common.Classes.DataStructure;
using OBLAVIK.Common.Classes.Assertion;
using OBLAVIK.Common.Classes.Ultility;
using OBLAVIK.RTS.LTS;

using OBLAVIK.RTS.RTSUltility;

namespace OBLAVIK.RTS.Assertions
{
    public class RTSAssertionDivergenceTime : AssertionDivergence
    {
        /// <summary>
        /// Process definition the assertion is stated on; its IsTime result decides whether any
        /// search runs, and its text forms StartingProcess.
        /// </summary>
        DefinitionRef Process;

        public RTSAssertionDivergenceTime(DefinitionRef processDef)
        {
            Process = processDef;
        }

        public override void Initialize(OBLAVIK.Common.Classes.ModuleInterface.SpecificationBase spec)
        {
            // Delegates set-up to RTSAssertion.Initialize, handing over this assertion, its
            // process and the specification.
            RTSAssertion.Initialize(this, Process, spec);
        }

        public override string ToString()
        {
            // Renders as the process text followed by the divergencefree <T> suffix.
            return StartingProcess + " divergencefree <T>";
        }

        public override void RunVerification()
        {
            // A process for which IsTime is false is reported as a pass with no trace, without
            // exploring any state.
            if (!Process.IsTime())
            {
                this.VerificationOutput.CounterExampleTrace = null;
                this.VerificationOutput.VerificationResult = VerificationResultType.Pass;
                return;
            }

            // ShortestPath selects the breadth-first search, whose failing trace is a path of
            // least depth to the divergent state; otherwise the depth-first search runs.
            if (this.ShortestPath)
            {
                this.BFSVerification();
            }
            else
            {
                this.DFSVerification();
            }
        }
        
        /// <summary>
        /// To perform the depth-first search and report a counter-example.
        /// </summary>
        private void DFSVerification()
        {
            // Visited holds every configuration handed to RTSUltility.Visit; divergenceVisited is
            // kept apart and only records states that IsDivergent has cleared, so one τ-region is
            // searched at most once over the whole run.
            StringDictionary<List<OBLAVIK.Common.Classes.DataStructure.DBM>> Visited = new StringDictionary<List<OBLAVIK.Common.Classes.DataStructure.DBM>>(Ultility.MC_INITIAL_SIZE);
            StringHashTable divergenceVisited = new StringHashTable(Ultility.MC_INITIAL_SIZE);

            // Each stacked state is paired with its depth in event_level_stack, root depth 0;
            // stack_event_level mirrors CounterExampleTrace entry for entry, holding the depth of
            // each state on the current path.
            Stack<RTSConfiguration> statesStack = new Stack<RTSConfiguration>(1000);
            Stack<int> event_level_stack = new Stack<int>(1000);
            event_level_stack.Push(0);
            List<int> stack_event_level = new List<int>(1000);

            RTSConfiguration root = InitialStep as RTSConfiguration;
            statesStack.Push(root);
            //for dfs, we visit the node once it is pushed into the stack
            RTSUltility.RTSUltility.Visit(Visited, root);

            while (statesStack.Count > 0)
            {
                // On cancel only the state count so far is reported; the verification result is
                // not set here.
                if (CancelRequested == true)
                {
                    this.VerificationOutput.NoOfStates = Visited.Count;
                    return;
                }

                RTSConfiguration current = statesStack.Pop();
                // The popped state's depth tells how much of the trace to unwind: every entry
                // whose depth is at least this one belongs to a finished branch. With trace depths
                // 0,1,2 and a popped state at depth 1, entries 2 and 1 are removed and the new
                // state becomes entry 1. The depth 0 test keeps the root, popped while the list is
                // still empty, from indexing it.
                int current_level = event_level_stack.Pop();

                //current state is not the child of top of the stack
                while (current_level > 0 && stack_event_level[stack_event_level.Count-1] >= current_level)
                {
                    //remove the top of the stack
                    int size = stack_event_level.Count-1;
                    stack_event_level.RemoveAt(size);
                    // Trace and depth list are trimmed at the same index so they stay aligned.
                    this.VerificationOutput.CounterExampleTrace.RemoveAt(size);
                }

                //found the next state
                this.VerificationOutput.CounterExampleTrace.Add(current);
                // After this step CounterExampleTrace is exactly the path from the initial state
                // to current, which is why it can stand as the counter-example on failure.
                stack_event_level.Add(current_level);

                // Divergence is tested before the state is expanded; on Fail the trace built above
                // is kept as it stands.
                if (IsDivergent(divergenceVisited, current))
                {
                    this.VerificationOutput.VerificationResult = VerificationResultType.Fail;
                    this.VerificationOutput.NoOfStates = Visited.Count;
                    return;
                }

                // Every successor is counted as a transition, whether or not it turns out to be
                // new.
                List<RTSConfiguration> nexts = current.MakeOneMoveLocal();
                this.VerificationOutput.Transitions += nexts.Count;

                // Successors are pushed in reverse so the first one in nexts is popped first; only
                // those for which Visit returns false are stacked, each one level deeper than
                // current.
                for (int i = nexts.Count - 1; i >= 0; --i)
                {
                    RTSConfiguration n = nexts[i];
                    if (RTSUltility.RTSUltility.Visit(Visited, n) == false)
                    {
                        statesStack.Push(n);
                        event_level_stack.Push(current_level + 1);
                    }
                }
            }

            //if there is no counter example, no trace will be returned
            this.VerificationOutput.CounterExampleTrace = null;
            // As in the BFS search, a model that needed abstraction cannot be reported as a plain
            // pass.
            if (MustAbstract)
            {
                this.VerificationOutput.VerificationResult = VerificationResultType.Warning;
            }
            else
            {
                this.VerificationOutput.VerificationResult = VerificationResultType.Pass;
            }
            this.VerificationOutput.NoOfStates = Visited.Count;
        }

        /// <summary>
        /// To perform the breadth-first search and returns the shortest counter-example.
        /// </summary>
        private void BFSVerification()
        {
            StringDictionary<List<OBLAVIK.Common.Classes.DataStructure.DBM>> Visited = new StringDictionary<List<OBLAVIK.Common.Classes.DataStructure.DBM>>(Ultility.MC_INITIAL_SIZE);
            StringHashTable divergenceVisited = new StringHashTable(Ultility.MC_INITIAL_SIZE);
            // Two parallel queues: each state in statesQueue has, at the same position in
            // event_level_queue, the list of configurations from the initial state to it.
            Queue<RTSConfiguration> statesQueue = new Queue<RTSConfiguration>(1 << 10);
            Queue<List<ConfigurationBase>> event_level_queue = new Queue<List<ConfigurationBase>>(1 << 10);

            // The initial state is marked in Visited before it is queued, so a later state leading
            // back to it does not queue it again.
            RTSUltility.RTSUltility.Visit(Visited, InitialStep as RTSConfiguration);
            statesQueue.Enqueue(InitialStep as RTSConfiguration);
            List<ConfigurationBase> event_level_list = new List<ConfigurationBase>();
            event_level_list.Add(InitialStep);
            event_level_queue.Enqueue(event_level_list);

            do
            {
                if (CancelRequested == true)
                {
                    this.VerificationOutput.NoOfStates = Visited.Count;
                    return;
                }

                RTSConfiguration current = statesQueue.Dequeue();
                List<ConfigurationBase> event_level_current = event_level_queue.Dequeue();

                // Unlike the depth-first search, successors are generated and counted before the
                // divergence test, so a failing state's transitions are included in the total.
                List<RTSConfiguration> nexts = current.MakeOneMoveLocal();
                this.VerificationOutput.Transitions += nexts.Count;

                if (IsDivergent(divergenceVisited, current))
                {
                    this.VerificationOutput.VerificationResult = VerificationResultType.Fail;
                    this.VerificationOutput.NoOfStates = Visited.Count;
                    // The path list paired with current becomes the trace; states leave the queue
                    // in order of depth, so no divergent state at a smaller depth was passed over.
                    this.VerificationOutput.CounterExampleTrace = event_level_current;
                    return;
                }

                for (int i = nexts.Count - 1; i >= 0; --i)
                {
                    RTSConfiguration n = nexts[i];
                   
                    if (RTSUltility.RTSUltility.Visit(Visited, n) == false)
                    {
                        statesQueue.Enqueue(n);

                        // Each successor gets its own copy of the parent's path so siblings never
                        // share one list.
                        List<ConfigurationBase> event_level_next = new List<ConfigurationBase>(event_level_current);
                        event_level_next.Add(n);
                        event_level_queue.Enqueue(event_level_next);
                    }
                }
            }
            while (statesQueue.Count > 0);

            // Reached only when the queue empties with no divergence found.
            if (MustAbstract)
            {
                this.VerificationOutput.VerificationResult = VerificationResultType.Warning;
            }
            else
            {
                this.VerificationOutput.VerificationResult = VerificationResultType.Pass;
            }
            this.VerificationOutput.NoOfStates = Visited.Count;
        }
        


        //now test if it is divergent or not
        private static bool IsDivergent(StringHashTable Visited, RTSConfiguration States)
        {
            //it has been checked before
            string StateId = States.GetID();
            // divergenceVisited only gains states at the end of a call that found no divergence,
            // so a hit means this state's τ-reachable part was already searched without finding
            // one.
            if (Visited.ContainsKey(StateId))
            {
                return false;
            }

            #region Initialisation
            // pushStateIndices numbers every state id in the order it is discovered through τ;
            // these numbers key all the other tables.
            Dictionary<string, int> pushStateIndices = new Dictionary<string, int>();
            int maxIndex = 0;
            pushStateIndices.Add(StateId, maxIndex);

            // Low maps a state's number to the numbers of its τ successors, filled once when the
            // state is first expanded.
            Dictionary<int, List<int>> Low = new Dictionary<int, List<int>>();
            List<int> initial_low = new List<int>();
            Low.Add(maxIndex, initial_low);

            // result collects id and IsTimeConsuming for the members of the component being
            // closed, and is cleared after each component.
            Dictionary<string, bool> result = new Dictionary<string, bool>();
            // tarjanStack is the explicit call stack of the depth-first walk; a state stays on top
            // until all its τ successors have been handled.
            Stack<RTSConfiguration> tarjanStack = new Stack<RTSConfiguration>();
            tarjanStack.Push(States);

            //record the position of backlink
            Dictionary<int, int> backLink_backStack = new Dictionary<int, int>();
            //record the low link
            Dictionary<int, int> lowLink_backStack = new Dictionary<int, int>();
            //states waiting to be assigned to a strongly connected component
            Stack<RTSConfiguration> fwBackStack = new Stack<RTSConfiguration>();
            
            // Next depth-first order number; lowLink_backStack maps a state's number to its order
            // number and backLink_backStack to the smallest order number it can reach, as index
            // and lowlink do in Tarjan's algorithm.
            int pushStack_state_index = 0;

            //successors of the expanded states
            Dictionary<int, List<RTSConfiguration>> expandedNodes = new Dictionary<int, List<RTSConfiguration>>();

            #endregion

            #region running Tarjan's algorithm
            // Numbers of states already placed in a finished component; they are skipped when
            // lowlinks are taken so a closed component cannot pull a later one into it.
            List<int> divergentScc = new List<int>();           
            
            do
            {
                // The top is examined, not popped: it leaves the stack only once it has no
                // unhandled τ successor left, or if divergenceVisited already holds it.
                RTSConfiguration current_sic = tarjanStack.Peek();
                string current_sid = current_sic.GetID();

                //not visited yet
                if (!Visited.ContainsKey(current_sid))
                {
                    int cur_index = pushStateIndices[current_sid];
                    List<int> low_id_set = Low[cur_index];

                    //assign to lowLink_backStack array
                    if (!lowLink_backStack.ContainsKey(cur_index))
                    {
                        // A state gets its order number the first time it reaches the top, not
                        // when discovered, so numbering follows the depth-first order.
                        lowLink_backStack.Add(cur_index, pushStack_state_index);
                        ++pushStack_state_index;
                    }

                    // Stays true while no successor has been pushed on this visit; only then is
                    // the state treated as finished.
                    bool first_link_not_avaiable = true;

                    if (expandedNodes.ContainsKey(cur_index))
                    {
                        // Revisit after a child returned: the cached list holds successors not yet
                        // handled, with handled ones set to null and non-τ ones left in place but
                        // skipped by the τ test. Numbered ones are dropped and at most one
                        // unnumbered one is pushed.
                        List<RTSConfiguration> nextSics = expandedNodes[cur_index];

                        if (nextSics.Count > 0) {
                            for (int j = nextSics.Count - 1; j >= 0; j--)
                            {
                                RTSConfiguration nsic = nextSics[j];
                                if (nsic != null && nsic.Event == "τ")
                                {
                                    int next_index = pushStateIndices[nsic.GetID()];
                                    if (lowLink_backStack.ContainsKey(next_index))
                                    {
                                        nextSics[j] = null;
                                    }
                                    else
                                    {
                                        if (first_link_not_avaiable)
                                        {
                                            tarjanStack.Push(nsic);
                                            first_link_not_avaiable = false;
                                            nextSics[j] = null;
                                        }
                                    }
                                } 
                            }

                        }

                    }
                    else
                    {
                        // First expansion: only τ successors matter. Each is numbered if new and
                        // added to low_id_set; the first unnumbered one is pushed at once and
                        // nulled, others stay in the list for later visits, and ones already
                        // numbered are nulled.
                        List<RTSConfiguration> nextSics = current_sic.MakeOneMoveLocal();

                        for (int j = nextSics.Count - 1; j >= 0; --j)
                        {
                            RTSConfiguration nsic = nextSics[j];

                            if (nsic.Event == "τ")
                            {
                                string nsid = nsic.GetID();
                                if (pushStateIndices.ContainsKey(nsid))
                                {
                                    int next_index = pushStateIndices[nsid];
                                    low_id_set.Add(next_index);

                                    //not visited yet
                                    if (!lowLink_backStack.ContainsKey(next_index))
                                    {
                                        if (first_link_not_avaiable)
                                        {
                                            tarjanStack.Push(nsic);

                                            first_link_not_avaiable = false;
                                            nextSics[j] = null;
                                        }
                                        else
                                        {
                                            nextSics[j] = nsic;
                                        }
                                    }
                                    else
                                    {
                                        nextSics[j] = null;
                                    }
                                }
                                else
                                {
                                    //first time Visit
                                    int next_index = pushStateIndices.Count;
                                    // New states are numbered by the count of known states, so
                                    // numbers run 0,1,2 and so on, with the start state at 0.
                                    pushStateIndices.Add(nsid, next_index);
                                    Low.Add(next_index, new List<int>(8));
                                    low_id_set.Add(next_index);

                                    if (first_link_not_avaiable)
                                    {
                                        tarjanStack.Push(nsic);
                                        first_link_not_avaiable = false;
                                        nextSics[j] = null;
                                    }
                                    else
                                    {
                                        nextSics[j] = nsic;
                                    }
                                }
                            }
                        }
                        // The list is cached even when every entry is null, so the state is not
                        // expanded again in this call.
                        expandedNodes.Add(cur_index, nextSics);

                    }

                    //all backlinks have been recorded and pushed to the stack forward
                    if (first_link_not_avaiable)
                    {
                        //record the position of backlink to the stack_position in fwstack
                        backLink_backStack[cur_index] = lowLink_backStack[cur_index];
                        // loop notes a τ self-loop, the only way a one-state component contains a
                        // cycle.
                        bool loop = false;
                        foreach (int backlink_local in low_id_set)
                        {
                            if (backlink_local == cur_index)
                            {
                                loop = true;
                            }

                            if (divergentScc.Contains(backlink_local)) continue;

                            // A successor numbered later than this state was reached from it in
                            // this walk, so its lowlink is inherited; an earlier one is still
                            // open, so its order number is taken. For A→B→A with A numbered 0 and
                            // B 1: B takes min(1,0)=0, then A takes min(0, B's 0)=0.
                            if (lowLink_backStack.ContainsKey(backlink_local))
                            {
                                //if bl is connected to ...
                                if (lowLink_backStack[backlink_local] > lowLink_backStack[cur_index])
                                {
                                    //the numbers of backlink of bl is the upper bound of current state's backlinks
                                    backLink_backStack[cur_index] = Math.Min(backLink_backStack[cur_index], backLink_backStack[backlink_local]);
                                }
                                else
                                {
                                    backLink_backStack[cur_index] = Math.Min(backLink_backStack[cur_index], lowLink_backStack[backlink_local]);
                                }
                            }
                        }

                        // The state is finished, so it leaves the walk stack whatever follows.
                        tarjanStack.Pop();

                        // A lowlink equal to the state's own order number marks it as the root of
                        // a component.
                        if (backLink_backStack[cur_index] == lowLink_backStack[cur_index])
                        {
                            //collect the states of the scc and check if it is divergent
                            result.Add(current_sic.GetID(), current_sic.IsTimeConsuming);
                            divergentScc.Add(cur_index);

                            //check all the states in current scc
                            while (fwBackStack.Count > 0 && lowLink_backStack[pushStateIndices[fwBackStack.Peek().GetID()]] > lowLink_backStack[cur_index])
                            {
                                // Every finished state on fwBackStack numbered after the root
                                // belongs to its component; in the A→B→A case B, numbered 1, is
                                // popped into result with root A, numbered 0.
                                RTSConfiguration top = fwBackStack.Pop();
                                string top_sid = top.GetID();
                                int top_index = pushStateIndices[top_sid];

                                result.Add(top_sid, top.IsTimeConsuming);
                                divergentScc.Add(top_index);
                            }

                            // A component counts only if it holds a τ cycle: two or more states,
                            // or one state with a self-loop. Divergence is reported as soon as any
                            // member has IsTimeConsuming true, and nothing is added to
                            // divergenceVisited on that path.
                            if (result.Count > 1 || loop)
                            {
                                foreach (bool isTimeConsuming in result.Values)
                                {
                                    if (isTimeConsuming)
                                    {
                                        return true;
                                    }
                                }
                            }

                            foreach (string stateInResult in result.Keys)
                            {
                                // Cached successor lists of the closed component are dropped, as
                                // none of its states will be revisited.
                                expandedNodes.Remove(pushStateIndices[stateInResult]);
                            }
                            
                            result.Clear();                           
                        }
                        else
                        {
                            // Not a root: the state waits on fwBackStack until its component's
                            // root closes it.
                            fwBackStack.Push(current_sic);
                        }
                    }
                }
                else
                {
                    // States already in divergenceVisited are popped without being numbered or
                    // expanded, so the search does not continue past them.
                    tarjanStack.Pop();
                }
            }
            while (tarjanStack.Count > 0);
            #endregion

            // With no divergence found, every state discovered in this call is added to
            // divergenceVisited so later calls on any of them return false at once.
            foreach (string stateId in pushStateIndices.Keys)
            {
                if (!Visited.ContainsKey(stateId))
                {
                    Visited.Add(stateId);
                }
            }

            return false;
        }

        public override string StartingProcess
        {
            get
            {
                // Names the assertion by the process definition's text.
                return Process.ToString();
            }
        }
    }
}
