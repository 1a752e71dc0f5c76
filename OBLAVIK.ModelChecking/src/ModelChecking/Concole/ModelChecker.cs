/*
 * Runs explicit-state checks over VM states for several assertion kinds. Reachability and deadlock
 * use depth-first search; LTL-style checks run a Tarjan search over the product of the system with
 * the automaton BA; trace, failure and failure-divergence refinement or equivalence compare two
 * processes. Each search starts from a VM built with "init", deduplicates states by their string
 * forms and adds to the shared Transitions, VisitedStates and SearchDepth counters, storing a
 * CounterExample on failure. The depth-first searches keep CounterExampleTrace as the path from
 * the initial state by trimming it with a parallel list of depths. The Tarjan search hands each
 * nontrivial component to IsFair, whose mode-specific tests may prune states and search again
 * through TarjanModelChecking2 over the edge tables built by the main search.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using OBLAVIK.ModelChecking.CSP;
using OBLAVIK.ModelChecking.Expressions.ExpressionClass;
using OBLAVIK.ModelChecking.LTL.Class;
using OBLAVIK.ModelChecking.Ultility;

namespace OBLAVIK.ModelChecking.ModelChecking.Concole
{
    /// <summary>
    /// Holds per-check tables shared by the product search and the fairness tests; each check
    /// method clears what it uses before starting, so one instance can run several checks in turn.
    /// </summary>
    public class ModelChecker : ModelCheckerBase
    {
        /// <summary>
        /// State strings already seen in the reachability, deadlock and refinement searches; only
        /// the keys are read, and every entry added in this class has the value false.
        /// </summary>
        protected Dictionary<String, bool> visited;

        /// <summary>
        /// Maps a product pair's string to its ID; IDs are handed out as the table's current Count,
        /// so they run densely from 0, and the root pair occupies 0.
        /// </summary>
        private Dictionary<string, int> StepHashingTable;

        /// <summary>
        /// Product edges by ID, filled when a pair is first expanded; TarjanModelChecking2 and
        /// IsGlobalFair walk these stored edges again instead of recomputing moves.
        /// </summary>
        private Dictionary<int, List<int>> OutgoingTransitionTable;

        /// <summary>
        /// Used as a key set of product IDs whose automaton state isFinal; IDs of a rejected
        /// component are removed once that component is done.
        /// </summary>
        private Hashtable BuchiFairTable;

        /// <summary>
        /// VMs of the members of the component under test, keyed by ID; filled when a root closes a
        /// component and cleared after the component is rejected, so the fairness tests and their
        /// restricted re-searches can look up any member.
        /// </summary>
        private Dictionary<int, VM> SCC2EventStepMapping;

        /// <summary>
        /// Handed to the Tarjan counterexample; true when a fairness mode other than NO_FAIRNESS is
        /// chosen or the specification declares fair events.
        /// </summary>
        private bool HasFairEvents;

        /// <summary>
        /// Path of VMs from the initial state to the state being examined in the depth-first
        /// searches; it becomes the counterexample trace when a search fails.
        /// </summary>
        private List<VM> CounterExampleTrace;

        /// <summary>
        /// Presizes the product tables with the shared initial capacity and derives HasFairEvents;
        /// for example NO_FAIRNESS with a specification that has no fair events gives false.
        /// </summary>
        public ModelChecker(Specification spec, Assertion assert, FairnessType type)
            : base(spec, assert)
        {
            StepHashingTable = new Dictionary<String, int>(Ultility.Ultility.MC_INITIAL_SIZE);
            OutgoingTransitionTable = new Dictionary<int, List<int>>(Ultility.Ultility.MC_INITIAL_SIZE);
            BuchiFairTable = new Hashtable(Ultility.Ultility.MC_INITIAL_SIZE);

            FairnessType = type;
            if (FairnessType != FairnessType.NO_FAIRNESS || spec.HasFairEvent)
            {
                HasFairEvents = true;
            }
            else
            {
                HasFairEvents = false;
            }

            visited = new Dictionary<String, bool>(Ultility.Ultility.MC_INITIAL_SIZE);
            SCC2EventStepMapping = new Dictionary<int, VM>(64);
        }

        /// <summary>
        /// Depth-first search for a state satisfying the assertion's reachable condition; returns
        /// true with a trace to that state, or false once every reachable state has been seen.
        /// States are marked visited when pushed, not when popped, so each state is pushed at most
        /// once.
        /// </summary>
        protected override bool CheckReachable()
        {
            Expression conditionExpr = Assertion.ReachableStateCondition;
            visited.Clear();

            CounterExampleTrace = new List<VM>(64);

            VM current = new VM(Specification, "init", GlobalEnv, Channels);

            Stack<VM> stack = new Stack<VM>(1000);
            visited.Add(current.ToString(), false);
            stack.Push(current);

            Stack<int> depthStack = new Stack<int>(1000);
            depthStack.Push(0);

            // currentProcesses, depths and CounterExampleTrace are parallel lists with one entry
            // per state on the current path, so they must be trimmed and grown together.
            List<String> currentProcesses = new List<string>(1000);
            List<int> depths = new List<int>(1000);

            while (stack.Count > 0)
            {
                current = stack.Pop();
                int currentDepth = depthStack.Pop();

                // SearchDepth records the deepest path length seen so far; it is not a depth
                // limit.
                if (SearchDepth < currentDepth)
                {
                    SearchDepth = currentDepth;
                }

                // Drops path entries at this state's depth or deeper, since they belong to
                // branches already finished. Example: path depths [0,1,2] and a popped state at
                // depth 1 remove the entries at depths 2 and 1, leaving [0] before the new state
                // is appended. The root at depth 0 skips the loop, so depths is never read while
                // empty.
                while (currentDepth > 0 && depths[depths.Count - 1] >= currentDepth)
                {
                    int last = currentProcesses.Count - 1;
                    depths.RemoveAt(last);
                    currentProcesses.RemoveAt(last);
                    CounterExampleTrace.RemoveAt(last);
                }

                // The condition is tested after the trace is trimmed, so the trace holds the path
                // from the initial state to the popped state.
                if (current.EvaluateCondition(conditionExpr))
                {
                    CounterExampleTrace.Add(current);

                    // VisitedStates is increased with +=, so this search's count is added to any
                    // earlier total.
                    VisitedStates += visited.Count;

                    CounterExample = new CounterExample("", CounterExampleTrace);

                    return true;
                }

                CounterExampleTrace.Add(current);
                currentProcesses.Add(current.Process.ProcessID);
                depths.Add(currentDepth);

                List<VM> nextEvents;

                // With POR on, successors come from Ample4NextFreeLTL given an empty event list,
                // the variables read by the condition and the process IDs of the current path;
                // otherwise every move from MakeOneMove(null) is taken.
                if (ApplyPOR)
                {
                    nextEvents = current.Ample4NextFreeLTL(new List<String>(0), conditionExpr.Vars, currentProcesses);
                }
                else
                {
                    nextEvents = current.MakeOneMove(null);
                }

                Transitions += nextEvents.Count;

                // Successors are pushed in reverse, so the first one in the list is popped first.
                // A successor already seen is skipped even if this path to it is shorter, so the
                // trace found need not be the shortest.
                for (int i = nextEvents.Count - 1; i >= 0; i--)
                {
                    VM next = nextEvents[i];
                    String v = next.ToString();

                    if (!visited.ContainsKey(v))
                    {
                        visited.Add(v, false);
                        stack.Push(next);
                        depthStack.Push(currentDepth + 1);
                    }
                }
            }

            // Reached only when no visited state satisfies the condition.
            VisitedStates += visited.Count;

            return false;
        }

        /// <summary>
        /// Same depth-first scheme as CheckReachable, but it stops at the first state whose
        /// IsDeadLock is true and returns false with the path to it; true means no reachable state
        /// deadlocks.
        /// </summary>
        protected override bool CheckDeadlock()
        {
            visited.Clear();

            CounterExampleTrace = new List<VM>(64);

            VM current = new VM(Specification, "init", GlobalEnv, Channels);

            Stack<VM> stack = new Stack<VM>(1000);
            visited.Add(current.ToString(), false);
            stack.Push(current);

            Stack<int> depthStack = new Stack<int>(1000);
            depthStack.Push(0);

            List<int> depths = new List<int>(1000);

            while (stack.Count > 0)
            {
                current = stack.Pop();
                int currentDepth = depthStack.Pop();

                if (SearchDepth < currentDepth)
                {
                    SearchDepth = currentDepth;
                }

                // Same trimming as in CheckReachable, without a process list; the state is
                // appended before the deadlock test, so a counterexample ends with the deadlocked
                // state.
                while (currentDepth > 0 && depths[depths.Count - 1] >= currentDepth)
                {
                    int last = depths.Count - 1;
                    depths.RemoveAt(last);
                    CounterExampleTrace.RemoveAt(last);
                }

                CounterExampleTrace.Add(current);
                depths.Add(currentDepth);

                List<VM> nextEvents;

                // Ample4Deadlock takes no arguments, so no path context is passed to the reduction
                // here.
                if (ApplyPOR)
                {
                    nextEvents = current.Ample4Deadlock();
                }
                else
                {
                    nextEvents = current.MakeOneMove(null);
                }

                Transitions += nextEvents.Count;

                if (current.IsDeadLock)
                {
                    VisitedStates += visited.Count;

                    CounterExample = new CounterExample("", CounterExampleTrace);

                    return false;
                }

                for (int i = nextEvents.Count - 1; i >= 0; i--)
                {
                    VM next = nextEvents[i];
                    String v = next.ToString();

                    if (!visited.ContainsKey(v))
                    {
                        visited.Add(v, false);
                        stack.Push(next);
                        depthStack.Push(currentDepth + 1);
                    }
                }
            }

            VisitedStates += visited.Count;

            return true;
        }

        /// <summary>
        /// Resets the three product tables but leaves visited and SCC2EventStepMapping as they are.
        /// </summary>
        protected void ClearDatabase()
        {
            StepHashingTable.Clear();
            OutgoingTransitionTable.Clear();
            BuchiFairTable.Clear();
        }

        /// <summary>
        /// The property holds when the Tarjan search finds no fair accepting component, hence the
        /// negation; a counterexample is stored only in the failing case.
        /// </summary>
        protected override bool ModelChecking()
        {
            return !TarjanModelChecking();
        }

        /// <summary>
        /// Pairs each system step with every automaton state that BA.MakeOneMove allows from
        /// BAState under the step's environment and event. Example: two steps, where the automaton
        /// allows one successor for the first and two for the second, give three pairs in step
        /// order; a step with no automaton successor contributes nothing.
        /// </summary>
        private List<EventBAPair> CalculateProduct(List<VM> steps, VM startingEvt, State BAState)
        {
            List<EventBAPair> product = new List<EventBAPair>(steps.Count * BA.States.Count);

            for (int i = 0; i < steps.Count; i++)
            {
                VM step = steps[i];
                List<State> nextBAStates = BA.MakeOneMove(BAState, step.GlobalEnv, step.Event);

                for (int j = 0; j < nextBAStates.Count; j++)
                {
                    product.Add(new EventBAPair(step, nextBAStates[j]));
                }
            }

            return product;
        }

        #region TarjanDFSModelChecking

        /// <summary>
        /// Iterative Tarjan search over the product graph, built on the fly; returns true as soon
        /// as a component passes IsFair, with the counterexample stored. Each pair is expanded
        /// once, on its first time at the top of the stack; later visits resume from
        /// pendingChildren and push one unindexed child per visit, so the stack mirrors a recursive
        /// call chain. A pair is finished only on a visit that pushes nothing, and only then are
        /// its lowlink and component worked out.
        /// </summary>
        private bool TarjanModelChecking()
        {
            // Every table is cleared first so IDs and accepting marks from an earlier check do not
            // carry into this one.
            StepHashingTable.Clear();
            OutgoingTransitionTable.Clear();
            SCC2EventStepMapping.Clear();
            BuchiFairTable.Clear();

            // Holds the current DFS path of product pairs; its top is the pair being worked on.
            Stack<EventBAPair> stack = new Stack<EventBAPair>(5000);

            VM firstEvent = new VM(Specification, "init", GlobalEnv, Channels);
            // The root pair has ID 0 and no automaton state. It is never pushed itself. Only its
            // products with each initial automaton state are, and those get the next free IDs.
            EventBAPair pair = new EventBAPair(firstEvent, default(State));
            pair.ID = 0;

            string stateString = pair.ToString();
            List<string> processNames = new List<string>();
            // Starts with the root's process ID, then gains one entry on each push and loses one
            // on each pop; it is passed to the ample-set computation as the processes on the
            // current path.
            processNames.Add(firstEvent.Process.ProcessID);

            // Registering the root string reserves ID 0, so the first pair pushed gets ID 1.
            StepHashingTable.Add(stateString, 0);

            // Seeds the search with the initial VM paired with each automaton successor of each
            // initial automaton state; a pair already produced from another initial state is
            // skipped by the string check.
            foreach (var state in BA.InitialStates)
            {
                List<VM> vms = new List<VM>(1);
                vms.Add(firstEvent);
                List<EventBAPair> nextStates = CalculateProduct(vms, firstEvent, state);

                for (int i = 0; i < nextStates.Count; i++)
                {
                    EventBAPair npair = nextStates[i];
                    stateString = npair.ToString();

                    if (!StepHashingTable.ContainsKey(stateString))
                    {
                        int newID = StepHashingTable.Count;
                        npair.ID = newID;
                        stack.Push(npair);
                        StepHashingTable.Add(stateString, newID);
                        OutgoingTransitionTable.Add(newID, new List<int>());
                        processNames.Add(firstEvent.Process.ProcessID);

                        if (npair.state.isFinal)
                        {
                            BuchiFairTable.Add(newID, null);
                        }
                    }
                }
            }

            // Members of the component being closed; cleared after each rejected component.
            List<int> stronglyConnectedComponents = new List<int>();

            // Holds IDs already assigned to a closed component; edges into them do not lower any
            // lowlink.
            Hashtable inStack = new Hashtable();
            // index is the discovery order; lowlink is the smallest index reachable through pairs
            // not yet in a closed component, and it is set only when a pair finishes.
            Dictionary<int, int> index = new Dictionary<int, int>();
            Dictionary<int, int> lowlink = new Dictionary<int, int>();

            // Finished pairs that are not component roots wait here until their root closes;
            // entries are popped while their index exceeds the root's.
            Stack<EventBAPair> cStack = new Stack<EventBAPair>();

            int currentIndex = 0;

            // Successors of an expanded pair that are not yet pushed; a key here marks the pair as
            // already expanded, so its moves are computed only once.
            Dictionary<int, List<EventBAPair>> pendingChildren = new Dictionary<int, List<EventBAPair>>();

            while (stack.Count > 0)
            {
                // The stack is the current path, so its size is the depth.
                if (SearchDepth < stack.Count)
                {
                    SearchDepth = stack.Count;
                }

                EventBAPair eventState = stack.Peek();
                VM currentEvent = eventState.evt;
                State currentBAState = eventState.state;

                int stateID = eventState.ID;
                // children is the list stored in the table, so adding to it below updates the edge
                // table directly.
                List<int> children = OutgoingTransitionTable[stateID];

                if (!index.ContainsKey(stateID))
                {
                    index.Add(stateID, currentIndex);
                    currentIndex++;
                }

                bool bChild = true;
                // Resuming a pair: scan its pending successors from the end, push the first one
                // still unindexed and drop any that were indexed meanwhile through another path.
                // Unindexed entries met after the pushed one stay pending for the next visit.
                if (pendingChildren.ContainsKey(stateID))
                {
                    List<EventBAPair> pending = pendingChildren[stateID];

                    if (pending.Count > 0)
                    {
                        for (int i = pending.Count - 1; i >= 0; i--)
                        {
                            EventBAPair npair = pending[i];

                            if (!index.ContainsKey(npair.ID))
                            {
                                if (bChild)
                                {
                                    stack.Push(npair);
                                    processNames.Add(npair.evt.Process.ProcessID);
                                    bChild = false;
                                    pending.RemoveAt(i);
                                }
                            }
                            else
                            {
                                pending.RemoveAt(i);
                            }
                        }
                    }
                }
                else
                {
                    // First visit: compute successors, record edges and IDs, push one child and
                    // keep the rest pending.
                    List<VM> vms;
                    if (ApplyPOR)
                    {
                        vms = currentEvent.Ample4NextFreeLTL(BA.VisibleEvent, BA.VisibleVariables, processNames);
                    }
                    else
                    {
                        vms = currentEvent.MakeOneMove(null);
                    }

                    List<EventBAPair> nextStates = CalculateProduct(vms, currentEvent, currentBAState);

                    Transitions += nextStates.Count;

                    // Walking backwards keeps RemoveAt(i) from shifting entries not yet seen.
                    for (int i = nextStates.Count - 1; i >= 0; i--)
                    {
                        EventBAPair npair = nextStates[i];
                        stateString = npair.ToString();

                        // Known pair: the edge is always recorded, but the pair is pushed or kept
                        // pending only if not yet indexed; indexed ones are dropped because their
                        // lowlink effect comes through the edge list.
                        if (StepHashingTable.ContainsKey(stateString))
                        {
                            int child = StepHashingTable[stateString];
                            children.Add(child);
                            if (!index.ContainsKey(child))
                            {
                                // The pair fresh from CalculateProduct has no ID yet, so it takes
                                // the one already assigned to its string.
                                npair.ID = child;
                                if (bChild)
                                {
                                    stack.Push(npair);
                                    processNames.Add(npair.evt.Process.ProcessID);
                                    bChild = false;
                                    nextStates.RemoveAt(i);
                                }
                                else
                                {
                                    nextStates[i] = npair;
                                }
                            }
                            else
                            {
                                nextStates.RemoveAt(i);
                            }
                        }
                        else
                        {
                            // New pair: it gets the next dense ID, an empty edge list and an
                            // accepting mark if its automaton state isFinal.
                            int state = StepHashingTable.Count;
                            StepHashingTable.Add(stateString, state);
                            OutgoingTransitionTable.Add(state, new List<int>(8));
                            npair.ID = state;

                            if (npair.state.isFinal)
                            {
                                BuchiFairTable.Add(state, null);
                            }

                            children.Add(state);
                            if (bChild)
                            {
                                stack.Push(npair);
                                processNames.Add(npair.evt.Process.ProcessID);
                                bChild = false;
                                nextStates.RemoveAt(i);
                            }
                            else
                            {
                                nextStates[i] = npair;
                            }
                        }
                    }

                    // Saves the successors not pushed; this also registers the pair as expanded
                    // when the list is empty.
                    pendingChildren.Add(stateID, nextStates);
                }

                // No child was pushed, so every successor is indexed and the pair is finished.
                if (bChild)
                {
                    lowlink[stateID] = index[stateID];

                    bool bContainSelf = false;
                    // Example: a pair with index 4 whose children have index 6 (lowlink 2) and
                    // index 1, neither in a closed component, ends with lowlink min(4, 2, 1) = 1
                    // and goes to cStack, since 1 differs from 4.
                    for (int i = 0; i < children.Count; i++)
                    {
                        int child = children[i];

                        if (child == stateID)
                        {
                            bContainSelf = true;
                        }

                        if (!inStack.ContainsKey(child))
                        {
                            // A child with a larger index was pushed after this pair and, as this
                            // pair is on top, has already finished, so its lowlink is known;
                            // otherwise the edge leads to an earlier open pair and its index is
                            // used.
                            if (index[child] > index[stateID])
                            {
                                lowlink[stateID] = System.Math.Min(lowlink[stateID], lowlink[child]);
                            }
                            else
                            {
                                lowlink[stateID] = System.Math.Min(lowlink[stateID], index[child]);
                            }
                        }
                    }

                    // The pair leaves the path, and processNames loses its matching entry.
                    stack.Pop();
                    processNames.RemoveAt(processNames.Count - 1);

                    // This pair is a component root: it and every cStack entry indexed after it
                    // form one strongly connected component, whose VMs are recorded for the
                    // fairness tests.
                    if (lowlink[stateID] == index[stateID])
                    {
                        stronglyConnectedComponents.Add(stateID);
                        SCC2EventStepMapping.Add(stateID, currentEvent);
                        inStack.Add(stateID, null);

                        while (cStack.Count > 0 && index[cStack.Peek().ID] > index[stateID])
                        {
                            EventBAPair pair1 = cStack.Pop();

                            int id = pair1.ID;

                            stronglyConnectedComponents.Add(id);
                            inStack.Add(id, null);
                            SCC2EventStepMapping.Add(id, pair1.evt);
                        }

                        // Only components that can be stayed in are tested: a deadlocked VM, more
                        // than one member, or a self-loop. A single pair whose only edge leads to
                        // another component is skipped.
                        if (currentEvent.IsDeadLock || stronglyConnectedComponents.Count > 1 || bContainSelf)
                        {
                            bool bFair = IsFair(stronglyConnectedComponents);

                            if (bFair)
                            {
                                // The counterexample is built from the edge table, the component's
                                // VMs, the accepting marks, the component itself and the remaining
                                // path stack.
                                VisitedStates += StepHashingTable.Count;

                                CounterExample = new CounterExample("", OutgoingTransitionTable, SCC2EventStepMapping, BuchiFairTable, stronglyConnectedComponents, stack, HasFairEvents);
                                return true;
                            }
                        }

                        // A rejected component is final: its pending lists and accepting marks are
                        // dropped, and its IDs stay in inStack so later edges into it do not lower
                        // any lowlink.
                        foreach (int id in stronglyConnectedComponents)
                        {
                            pendingChildren.Remove(id);

                            BuchiFairTable.Remove(id);
                        }
                        stronglyConnectedComponents.Clear();

                        SCC2EventStepMapping.Clear();
                    }
                    else
                    {
                        cStack.Push(eventState);
                    }
                }
            }

            // No fair accepting component was found anywhere in the product.
            VisitedStates += StepHashingTable.Count;

            return false;
        }

        /// <summary>
        /// Dispatches on FairnessType; each test returns true when the component, or some smaller
        /// component reached through pruning, passes the test for that mode. An unrecognised mode
        /// returns false.
        /// </summary>
        private bool IsFair(List<int> StronglyConnectedComponents)
        {
            switch (FairnessType)
            {
                case FairnessType.NO_FAIRNESS:
                    return isFairUnderNoFairness(StronglyConnectedComponents);

                case FairnessType.GLOBAL_FAIRNESS:
                    return IsGlobalFair(StronglyConnectedComponents);

                case FairnessType.STRONG_FAIRNESS:
                    return IsStrongFair(StronglyConnectedComponents);

                case FairnessType.WEAK_FAIRNESS:
                    return IsWeakFair(StronglyConnectedComponents);

                default:
                    return false;
            }
        }

        /// <summary>
        /// If the SCC only visits a single point (selfloop), the automaton has to accept the event. The starting point does not matter
        /// If the SCC is not a single point (involves branching and cycles), then the condition becomes trivial to satisfy even though they may not visit the same point. Just make sure there is no event that classified as live-weak or live-strong, then the branching automaton has to accept the event. The starting point does not matter
        /// </summary>
        private bool isFairUnderNoFairness(List<int> StronglyConnectedComponents)
        {
            List<String> weakFairEvents_intersect = new List<string>(); //intersect
            List<String> strongFairEvents_union = new List<string>(); //union
            List<String> weakLiveEvents_intersect = new List<string>(); //intersect
            List<String> strongLiveEvents_union = new List<string>(); //union

            bool bAccepted = false;

            // Holds the events taken by the member VMs, not process IDs; the event is left out
            // when the component is a single deadlocked member.
            HashSet<string> processIDs = new HashSet<string>();

            for (int i = 0; i < StronglyConnectedComponents.Count; i++)
            {
                int stateID = StronglyConnectedComponents[i];
                String evt = SCC2EventStepMapping[stateID].Event;

                if (!(StronglyConnectedComponents.Count == 1 && SCC2EventStepMapping[stateID].IsDeadLock))
                {
                    processIDs.Add(evt);
                }

                if (BuchiFairTable.ContainsKey(stateID))
                {
                    bAccepted = true;
                }

                // The first member seeds all four lists; later members grow the strong lists by
                // union and shrink the weak lists by intersection. Example: weak fair events {a,b}
                // at the first member and {b} at the second leave {b}; once a weak list is empty,
                // later members are not read for it.
                if (i == 0)
                {
                    strongLiveEvents_union = SCC2EventStepMapping[stateID].GetStrongLiveEvents();
                    weakLiveEvents_intersect = SCC2EventStepMapping[stateID].GetWeakLiveEvents();

                    strongFairEvents_union = SCC2EventStepMapping[stateID].GetStrongFairEvents();
                    weakFairEvents_intersect = SCC2EventStepMapping[stateID].GetWeakFairEvents();
                }
                else
                {
                    List<string> tempEvents;

                    tempEvents = SCC2EventStepMapping[stateID].GetStrongLiveEvents();
                    if (tempEvents.Count > 0)
                    {
                        Ultility.Ultility.Union(strongLiveEvents_union, tempEvents);
                    }

                    tempEvents = SCC2EventStepMapping[stateID].GetStrongFairEvents();
                    if (tempEvents.Count > 0)
                    {
                        Ultility.Ultility.Union(strongFairEvents_union, tempEvents);
                    }

                    if (weakLiveEvents_intersect.Count > 0)
                    {
                        tempEvents = SCC2EventStepMapping[stateID].GetWeakLiveEvents();
                        weakLiveEvents_intersect = Ultility.Ultility.Intersect(weakLiveEvents_intersect, tempEvents);
                    }

                    if (weakFairEvents_intersect.Count > 0)
                    {
                        tempEvents = SCC2EventStepMapping[stateID].GetWeakFairEvents();
                        weakFairEvents_intersect = Ultility.Ultility.Intersect(weakFairEvents_intersect, tempEvents);
                    }
                }
            }

            // Without an accepting member the component is rejected before any event test.
            if (!bAccepted)
            {
                return false;
            }

            // Every weak fair or weak live event enabled at all members must be taken somewhere in
            // the component; otherwise the component fails outright, with no pruning.
            for (int i = 0; i < weakFairEvents_intersect.Count; i++)
            {
                string evtName = weakFairEvents_intersect[i];
                if (!processIDs.Contains(evtName))
                {
                    return false;
                }
            }

            for (int i = 0; i < weakLiveEvents_intersect.Count; i++)
            {
                string evtName = weakLiveEvents_intersect[i];
                if (!processIDs.Contains(evtName))
                {
                    return false;
                }
            }

            // compound collects strong events enabled at some member but never taken in the
            // component.
            List<string> compound = new List<string>(strongLiveEvents_union.Count);

            for (int i = 0; i < strongFairEvents_union.Count; i++)
            {
                string evtName = strongFairEvents_union[i];
                if (!processIDs.Contains(evtName))
                {
                    compound.Add(evtName);
                }
            }

            for (int i = 0; i < strongLiveEvents_union.Count; i++)
            {
                string evtName = strongLiveEvents_union[i];
                if (!processIDs.Contains(evtName))
                {
                    compound.Add(evtName);
                }
            }


            // Members where any compound event is strong live or strong fair are pruned, and the
            // remaining states are searched again for smaller components. Each compound event came
            // from some member's strong lists, so at least one member is removed and the re-search
            // runs on a strictly smaller set.
            if (compound.Count > 0)
            {
                int i = 0;

                while (i < StronglyConnectedComponents.Count)
                {
                    int sid = StronglyConnectedComponents[i];
                    VM vm = SCC2EventStepMapping[sid];

                    bool bPrune = false;

                    for (int j = 0; j < compound.Count; j++)
                    {
                        string str = compound[j];

                        List<string> evts = vm.GetStrongLiveEvents();
                        if (evts.Contains(str))
                        {
                            // Removal by value with i unchanged: the next member slides into
                            // position i.
                            StronglyConnectedComponents.Remove(sid);
                            bPrune = true;
                            break;
                        }

                        evts = vm.GetStrongFairEvents();
                        if (evts.Contains(str))
                        {
                            StronglyConnectedComponents.Remove(sid);
                            bPrune = true;
                            break;
                        }
                    }

                    if (!bPrune)
                    {
                        i++;
                    }
                }

                if (StronglyConnectedComponents.Count > 0)
                {
                    bool bAccept = TarjanModelChecking2(StronglyConnectedComponents);
                    if (bAccept)
                    {
                        return bAccept;
                    }
                }
            }
            else
            {
                // No strong event is left untaken, so the component passes.
                return true;
            }

            return false;
        }

        /// <summary>
        /// Global fairness: each move of a member is compared by state-hashed string with the
        /// member's children inside the component, and the first move with no match adds the member
        /// to maximalGlobal as a way out. With an accepting member and no way out the component
        /// passes; otherwise those members are removed and the rest is searched again.
        /// </summary>
        private bool IsGlobalFair(List<int> StronglyConnectedComponents)
        {
            bool bAccepted = false;

            List<int> maximalGlobal = new List<int>();

            for (int i = 0; i < StronglyConnectedComponents.Count; i++)
            {
                int stateID = StronglyConnectedComponents[i];
                VM vm = SCC2EventStepMapping[stateID];
                List<int> childs = OutgoingTransitionTable[stateID];

                if (BuchiFairTable.ContainsKey(stateID))
                {
                    bAccepted = true;
                }

                // All moves are recomputed with MakeOneMove(null), whatever ApplyPOR is set to.
                List<VM> nextMoves = vm.MakeOneMove(null);

                foreach (VM nMove in nextMoves)
                {
                    string nString = nMove.ToStateHashedString();

                    bool bTerminating = false;

                    foreach (int child in childs)
                    {
                        if (StronglyConnectedComponents.Contains(child))
                        {
                            VM cVM = SCC2EventStepMapping[child];
                            if (cVM.ToStateHashedString() == nString)
                            {
                                bTerminating = true;
                                break;
                            }
                        }
                    }

                    if (!bTerminating)
                    {
                        maximalGlobal.Add(stateID);
                        // One unmatched move is enough, so each member is added at most once.
                        break;
                    }
                }
            }

            if (!bAccepted)
            {
                return false;
            }

            if (maximalGlobal.Count == 0)
            {
                return true;
            }

            foreach (int id in maximalGlobal)
            {
                StronglyConnectedComponents.Remove(id);
            }

            if (StronglyConnectedComponents.Count > 0)
            {
                bool bAccept = TarjanModelChecking2(StronglyConnectedComponents);
                if (bAccept)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Strong fairness: collects the events taken in the component, leaving out "√", "τ" and
        /// the event of a lone deadlocked member. Any member with an enabled event outside that set
        /// is removed and the rest is searched again; with no such member an accepting component
        /// passes.
        /// </summary>
        private bool IsStrongFair(List<int> StronglyConnectedComponents)
        {
            bool bAccepted = false;

            List<String> processIDs = new List<string>();

            for (int i = 0; i < StronglyConnectedComponents.Count; i++)
            {
                int stateID = StronglyConnectedComponents[i];
                VM vm = SCC2EventStepMapping[stateID];

                if (!processIDs.Contains(vm.Event) && vm.Event != "√" && vm.Event != "τ")
                {
                    if (StronglyConnectedComponents.Count > 1 || !vm.IsDeadLock)
                    {
                        processIDs.Add(vm.Event);
                    }
                }

                if (BuchiFairTable.ContainsKey(stateID))
                {
                    bAccepted = true;
                }
            }

            if (!bAccepted)
            {
                return false;
            }

            List<int> toRemoves = new List<int>();

            for (int i = 0; i < StronglyConnectedComponents.Count; i++)
            {
                int stateID = StronglyConnectedComponents[i];
                VM vm = SCC2EventStepMapping[stateID];

                List<string> enabled = vm.GetEnabled(new List<string>(0), new List<string>(0));

                foreach (string evt in enabled)
                {
                    if (!processIDs.Contains(evt))
                    {
                        // A member can be added once per missing event; removing an ID that is
                        // already gone changes nothing.
                        toRemoves.Add(stateID);
                    }
                }
            }

            if (toRemoves.Count > 0)
            {
                foreach (int id in toRemoves)
                {
                    StronglyConnectedComponents.Remove(id);
                }

                if (StronglyConnectedComponents.Count > 0)
                {
                    bool bAccept = TarjanModelChecking2(StronglyConnectedComponents);
                    if (bAccept)
                    {
                        return true;
                    }
                }

                // Pruning happened, but no smaller component passed.
                return false;
            }

            return true;
        }

        /// <summary>
        /// Weak fairness: an event available at every member must be taken in the component, with
        /// the first member giving its enabled events and later ones their current events. Example:
        /// the first member enables {a,b} and the second has current events {b}, so some member's
        /// event must be b, or the component fails. No pruning or re-search happens here.
        /// </summary>
        private bool IsWeakFair(List<int> StronglyConnectedComponents)
        {
            List<String> processIDs = null; //processID intersects
            bool bAccepted = false;

            List<String> processIDT = new List<string>();

            for (int i = 0; i < StronglyConnectedComponents.Count; i++)
            {
                int stateID = StronglyConnectedComponents[i];
                VM vm = SCC2EventStepMapping[stateID];

                if (!processIDT.Contains(vm.Event) && vm.Event != "√" && vm.Event != "τ")
                {
                    if (StronglyConnectedComponents.Count > 1 || !vm.IsDeadLock)
                    {
                        processIDT.Add(vm.Event);
                    }
                }

                if (i == 0)
                {
                    // If the first member enables nothing, the intersection stays empty and later
                    // members are not read.
                    processIDs = vm.GetEnabled(new List<string>(0), new List<string>(0));
                }
                else if (processIDs.Count > 0)
                {
                    List<string> branchingEvents = vm.GetCurrentEvents();
                    processIDs = Ultility.Ultility.Intersect(processIDs, branchingEvents);
                }

                if (BuchiFairTable.ContainsKey(stateID))
                {
                    bAccepted = true;
                }
            }

            if (!bAccepted)
            {
                return false;
            }

            for (int i = 0; i < processIDs.Count; i++)
            {
                string pid = processIDs[i];
                if (!processIDT.Contains(pid))
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Re-runs Tarjan restricted to the given state set, starting from each unvisited element, and
        /// applies IsFair to each SCC found. IsFair may prune and call back here with smaller sets,
        /// so the recursion ends when a set passes or becomes empty.
        /// </summary>
        private bool TarjanModelChecking2(List<int> SCC)
        {
            // Indices and lowlinks are local, so this search does not touch the main one, and it
            // follows only the stored edges. Member VMs are still looked up in
            // SCC2EventStepMapping, which holds every ID of the outer component, so IsFair works
            // on any subset.
            List<int> stronglyConnectedComponents = new List<int>();

            Dictionary<int, int> index = new Dictionary<int, int>();
            Dictionary<int, int> lowlink = new Dictionary<int, int>();

            // The pending SCC members are held in a stack, so the member compared against the root
            // is the newest one added.
            Stack<int> cStack = new Stack<int>();

            Hashtable inStack = new Hashtable();

            int currentIndex = 0;

            Stack<int> stack = new Stack<int>(5000);
            // Each member not yet indexed starts a new search tree, so members unreachable from
            // earlier starts are still covered.
            for (int s = 0; s < SCC.Count; s++)
            {
            if (index.ContainsKey(SCC[s]))
            {
                continue;
            }
            stack.Push(SCC[s]);

            do
            {
                int stateID = stack.Peek();

                List<int> children = OutgoingTransitionTable[stateID];

                if (!index.ContainsKey(stateID))
                {
                    index.Add(stateID, currentIndex);
                    currentIndex++;
                }

                bool bChild = true;

                // Unlike the main search, the children are scanned again on each visit and the
                // first unindexed child inside the set is pushed; SCC.Contains scans the list
                // linearly.
                for (int i = 0; i < children.Count; i++)
                {
                    int child = children[i];
                    if (SCC.Contains(child) && !index.ContainsKey(child))
                    {
                        stack.Push(child);
                        bChild = false;
                        break;
                    }
                }

                if (bChild)
                {
                    // Same lowlink rule as the main search, counting only edges whose target lies
                    // in the given set.
                    lowlink[stateID] = index[stateID];

                    bool bContainSelf = false;
                    for (int i = 0; i < children.Count; i++)
                    {
                        int child = children[i];

                        if (SCC.Contains(child))
                        {
                            if (child == stateID)
                            {
                                bContainSelf = true;
                            }

                            if (!inStack.ContainsKey(child))
                            {
                                if (index[child] > index[stateID])
                                {
                                    lowlink[stateID] = System.Math.Min(lowlink[stateID], lowlink[child]);
                                }
                                else
                                {
                                    lowlink[stateID] = System.Math.Min(lowlink[stateID], index[child]);
                                }
                            }
                        }
                    }

                    stack.Pop();

                    if (lowlink[stateID] == index[stateID])
                    {
                        inStack.Add(stateID, null);
                        stronglyConnectedComponents.Add(stateID);

                        while (cStack.Count > 0 && index[cStack.Peek()] > index[stateID])
                        {
                            int id = cStack.Pop();

                            stronglyConnectedComponents.Add(id);
                            inStack.Add(id, null);
                        }

                        // children.Count == 0 takes the place of the deadlock test: a member with
                        // no stored edges is tested on its own.
                        if (children.Count == 0 || stronglyConnectedComponents.Count > 1 || bContainSelf)
                        {
                            // IsFair may prune this list and recurse; the list is cleared
                            // afterwards either way.
                            bool bAccept = IsFair(stronglyConnectedComponents);

                            if (bAccept)
                            {
                                return bAccept;
                            }
                        }

                        stronglyConnectedComponents.Clear();
                    }
                    else
                    {
                        cStack.Push(stateID);
                    }
                }
            } while (stack.Count > 0);
            }

            return false;
        }

        #endregion

        /// <summary>
        /// The three refinement checks pass the target process as the implementation and
        /// Assertion.Process as the specification.
        /// </summary>
        protected override bool CheckTraceRefinement()
        {
            return RefinementChecking(Assertion.TargetProcess.GetProcess(), Assertion.Process.GetProcess(), AssertionCheckingType.TraceRefinement);
        }

        protected override bool CheckFailureRefinement()
        {
            return RefinementChecking(Assertion.TargetProcess.GetProcess(), Assertion.Process.GetProcess(), AssertionCheckingType.FailureRefinement);
        }

        protected override bool CheckFailureDivergenceRefinement()
        {
            return RefinementChecking(Assertion.TargetProcess.GetProcess(), Assertion.Process.GetProcess(), AssertionCheckingType.FailureDivergenceRefinement);
        }

        /// <summary>
        /// Equivalence is refinement in both directions; &amp;&amp; skips the reverse check when
        /// the first fails, so the stored counterexample comes from whichever direction failed.
        /// </summary>
        protected override bool CheckTraceEquivalence()
        {
            ProcessBase target = Assertion.TargetProcess.GetProcess();
            ProcessBase process = Assertion.Process.GetProcess();
            return RefinementChecking(target, process, AssertionCheckingType.TraceRefinement) && RefinementChecking(process, target, AssertionCheckingType.TraceRefinement);
        }

        protected override bool CheckFailureEquivalence()
        {
            ProcessBase target = Assertion.TargetProcess.GetProcess();
            ProcessBase process = Assertion.Process.GetProcess();
            return RefinementChecking(target, process, AssertionCheckingType.FailureRefinement) && RefinementChecking(process, target, AssertionCheckingType.FailureRefinement);
        }

        protected override bool CheckFailureDivergenceEquivalence()
        {
            ProcessBase target = Assertion.TargetProcess.GetProcess();
            ProcessBase process = Assertion.Process.GetProcess();
            return RefinementChecking(target, process, AssertionCheckingType.FailureDivergenceRefinement) && RefinementChecking(process, target, AssertionCheckingType.FailureDivergenceRefinement);
        }

        /// <summary>
        /// Depth-first search over pairs of an implementation VM and a NormalizedState of spec VMs,
        /// which follows each implementation event and is closed under tau moves. Each popped pair
        /// is checked for a trace, refusal or divergence mismatch, depending on type; the first
        /// mismatch ends the search with false and the current path as trace. True means every
        /// reachable pair passed.
        /// </summary>
        private bool RefinementChecking(ProcessBase Impl, ProcessBase Spec, AssertionCheckingType type)
        {
            // implStack, specStack and depthStack are pushed and popped together, one entry each
            // per pair.
            Stack<VM> implStack = new Stack<VM>(1000);
            Stack<NormalizedState> specStack = new Stack<NormalizedState>(1000);
            visited.Clear();

            CounterExampleTrace = new List<VM>(64);

            Stack<int> depthStack = new Stack<int>(1000);
            depthStack.Push(0);

            List<int> depths = new List<int>(1000);

            VM current = new VM(Impl, "init", GlobalEnv, Channels);
            implStack.Push(current);

            List<VM> specStates = new List<VM>();
            current = new VM(Spec, "init", GlobalEnv, Channels);
            current.StepID();
            specStates.Add(current);

            NormalizedState initialSpec = new NormalizedState(specStates);
            NormalizedState normalized = TauReachable(initialSpec);
            specStack.Push(normalized);
            visited.Add(string.Concat(current.StepID(), normalized.StateString), false);

            List<string> processNames = new List<string>(1000);

            while (implStack.Count > 0)
            {
                current = implStack.Pop();
                normalized = specStack.Pop();

                // enabled is the set of events the implementation state offers, used by all three
                // checks.
                List<string> enabled = current.GetEnabled(new List<string>(), new List<string>());
                bool hasTau = enabled.Contains("τ");

                int currentDepth = depthStack.Pop();

                if (SearchDepth < currentDepth)
                {
                    SearchDepth = currentDepth;
                }

                // Same path trimming as in the other searches; processNames also feeds AmpleTau.
                while (currentDepth > 0 && depths[depths.Count - 1] >= currentDepth)
                {
                    int last = depths.Count - 1;
                    depths.RemoveAt(last);
                    CounterExampleTrace.RemoveAt(last);
                    processNames.RemoveAt(last);
                }

                CounterExampleTrace.Add(current);
                depths.Add(currentDepth);
                processNames.Add(current.Process.ProcessID);

                // TraceRefines returns an enabled event the spec state cannot match, or null when
                // all are matched.
                string missingEvent = normalized.TraceRefines(enabled);

                if (missingEvent != null)
                {
                    VisitedStates += visited.Count;

                    CounterExample = new CounterExample("Event " + missingEvent + " is enabled in " + Assertion.TargetProcess + ", but not in " + Assertion.Process + " after the above trace. \r\n", CounterExampleTrace);
                    return false;
                }

                if (type != AssertionCheckingType.TraceRefinement)
                {
                    bool refuses = normalized.Refuses(enabled);

                    // A refusal mismatch is reported only in a state with no "τ" enabled, and only
                    // when Refuses is false for the enabled set.
                    if (!hasTau && !refuses)
                    {
                        VisitedStates += visited.Count;

                        CounterExample = new CounterExample("Sigma - [" + Ultility.Ultility.PPStringList(enabled) + "] are refused in " + Assertion.TargetProcess + "; \r\nwhich refused more than the state reached in " + Assertion.Process + " after the above trace.\r\n", CounterExampleTrace);
                        return false;
                    }

                    // Divergence is reported only when the implementation diverges here and
                    // TauReachable did not mark the spec state divergent.
                    if (type == AssertionCheckingType.FailureDivergenceRefinement && !normalized.IsDivergence && current.IsDivergent())
                    {
                        VisitedStates += visited.Count;

                        CounterExample = new CounterExample("After the above trace " + Assertion.TargetProcess + " reached a divergent state, where " + Assertion.Process + " does not.\r\n", CounterExampleTrace);
                        return false;
                    }
                }

                bool expanded = false;

                // With POR on and "τ" enabled, tau moves can replace full expansion: if "τ" is the
                // only event, the AmpleTau moves are taken; otherwise they are taken only when
                // AmpleTau with its flag true returns some. The spec state is pushed unchanged
                // with each tau successor.
                if (ApplyPOR && enabled.Contains("τ"))
                {
                    // expanded is set here even when AmpleTau returns nothing, so such a pair gets
                    // no successors.
                    if (enabled.Count == 1)
                    {
                        List<VM> tauMoves = current.AmpleTau(processNames, false);
                        Transitions += tauMoves.Count;

                        foreach (VM next in tauMoves)
                        {
                            string key = string.Concat(next.StepID(), normalized.StateString);

                            if (!visited.ContainsKey(key))
                            {
                                visited.Add(key, false);
                                implStack.Push(next);
                                specStack.Push(normalized);
                                depthStack.Push(currentDepth + 1);
                            }
                        }

                        expanded = true;
                    }
                    else
                    {
                        List<VM> tauMoves = current.AmpleTau(processNames, true);

                        if (tauMoves.Count > 0)
                        {
                            Transitions += tauMoves.Count;

                            foreach (VM next in tauMoves)
                            {
                                string key = string.Concat(next.StepID(), normalized.StateString);

                                if (!visited.ContainsKey(key))
                                {
                                    visited.Add(key, false);
                                    implStack.Push(next);
                                    specStack.Push(normalized);
                                    depthStack.Push(currentDepth + 1);
                                }
                            }

                            expanded = true;
                        }
                    }
                }

                // Full expansion: the spec state follows each move's event and is closed under tau
                // again before the pair is keyed.
                if (!expanded)
                {
                    List<VM> nextMoves = current.MakeOneMove(null);
                    Transitions += nextMoves.Count;

                    for (int i = 0; i < nextMoves.Count; i++)
                    {
                        VM next = nextMoves[i];
                        NormalizedState nextSpec = normalized.MakeOneMove(next.Event);
                        nextSpec = TauReachable(nextSpec);

                        // The key joins the implementation state's StepID with the spec state's
                        // string, so one implementation state is explored once per distinct spec
                        // state.
                        string key = string.Concat(next.StepID(), nextSpec.StateString);

                        if (!visited.ContainsKey(key))
                        {
                            visited.Add(key, false);
                            implStack.Push(next);
                            specStack.Push(nextSpec);
                            depthStack.Push(currentDepth + 1);
                        }
                    }
                }
            }

            VisitedStates += visited.Count;

            return true;
        }

        /// <summary>
        /// Computes the tau closure of a spec state set. divergent is set when the reached states
        /// contain a tau cycle.
        /// </summary>
        private NormalizedState TauReachable(NormalizedState state)
        {
            // divergent starts as a hint: it is set whenever a tau move reaches an already
            // collected state, which also happens when paths merge without a cycle (A to B, A to
            // C, B to C), and HasTauCycle settles it at the end.
            bool divergent = false;

            Stack<VM> working = new Stack<VM>();
            List<VM> reached = new List<VM>();
            Dictionary<int, bool> reachedIDs = new Dictionary<int, bool>(1000);
            Dictionary<int, List<int>> tauEdges = new Dictionary<int, List<int>>();

            Stack<int> depthStack = new Stack<int>(1000);
            List<string> processNames = new List<string>(1000);
            List<int> depths = new List<int>(1000);

            // Every input state is seeded at depth 0, so all of them are in the result even with
            // no tau moves.
            foreach (VM vm in state.States)
            {
                working.Push(vm);
                depthStack.Push(0);
                reachedIDs.Add(vm.ID, false);
                reached.Add(vm);
            }

            while (working.Count > 0)
            {
                VM current = working.Pop();
                int currentDepth = depthStack.Pop();

                // processNames holds the process IDs along the current tau path for AmpleTau,
                // trimmed the same way as the traces in the other searches.
                while (currentDepth > 0 && depths[depths.Count - 1] >= currentDepth)
                {
                    int last = processNames.Count - 1;
                    depths.RemoveAt(last);
                    processNames.RemoveAt(last);
                }

                processNames.Add(current.Process.ProcessID);
                depths.Add(currentDepth);

                List<VM> tauMoves;
                if (ApplyPOR)
                {
                    tauMoves = current.AmpleTau(processNames, false);
                }
                else
                {
                    tauMoves = current.MakeOneMove("τ");
                }

                // tauEdges records every tau successor by ID, including ones already reached, so
                // the cycle test sees all edges.
                List<int> successors = new List<int>(tauMoves.Count);
                tauEdges[current.ID] = successors;

                for (int i = 0; i < tauMoves.Count; i++)
                {
                    VM next = tauMoves[i];

                    if (!reachedIDs.ContainsKey(next.StepID()))
                    {
                        reached.Add(next);
                        reachedIDs.Add(next.ID, false);
                        working.Push(next);
                        depthStack.Push(currentDepth + 1);
                    }
                    else
                    {
                        divergent = true;
                    }

                    successors.Add(next.ID);
                }
            }

            if (divergent)
            {
                divergent = HasTauCycle(tauEdges);
            }

            return new NormalizedState(reached, divergent);
        }

        /// <summary>
        /// Kahn's algorithm: repeatedly removes nodes of in-degree zero; nodes left over lie on or
        /// downstream of a cycle. Every key and every target gets an in-degree entry, so targets
        /// with no edge list are counted too. Example: edges 1 to 2 and 2 to 1 give in-degrees 1
        /// and 1, nothing is removed, and 0 &lt; 2 reports a cycle; with only 1 to 2, both nodes
        /// are removed and the result is false.
        /// </summary>
        private static bool HasTauCycle(Dictionary<int, List<int>> edges)
        {
            Dictionary<int, int> inDegree = new Dictionary<int, int>();
            foreach (KeyValuePair<int, List<int>> entry in edges)
            {
                if (!inDegree.ContainsKey(entry.Key))
                {
                    inDegree[entry.Key] = 0;
                }

                foreach (int target in entry.Value)
                {
                    int d;
                    inDegree.TryGetValue(target, out d);
                    inDegree[target] = d + 1;
                }
            }

            Stack<int> ready = new Stack<int>();
            foreach (KeyValuePair<int, int> entry in inDegree)
            {
                if (entry.Value == 0)
                {
                    ready.Push(entry.Key);
                }
            }

            int removed = 0;
            while (ready.Count > 0)
            {
                int id = ready.Pop();
                removed++;

                List<int> targets;
                if (edges.TryGetValue(id, out targets))
                {
                    foreach (int target in targets)
                    {
                        inDegree[target] = inDegree[target] - 1;
                        if (inDegree[target] == 0)
                        {
                            ready.Push(target);
                        }
                    }
                }
            }

            return removed < inDegree.Count;
        }
    }
}
