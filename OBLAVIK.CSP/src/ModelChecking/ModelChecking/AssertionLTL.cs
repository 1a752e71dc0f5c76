/*
 * Decides whether a process satisfies an LTL formula by searching the product of its state space
 * with a Buchi automaton for a reachable strongly connected component that holds an accepting
 * state and passes the chosen fairness check. RunVerification runs the iterative Tarjan search on
 * the calling thread, or a thread pool whose component, state map and search stack are copied
 * back. The fairness checks can prune a component and split the rest again through
 * TarjanModelChecking2, which calls them again. After a FALSE result, the successor table,
 * accepting table, ID-to-state map, FairSCC and the leftover search stack feed GetResultString and
 * the concrete replay in IsSpuriousCounterExample.
 */
using System;
using System.Collections.Generic;
using System.Text;
using OBLAVIK.ModelChecking.CSP;
using OBLAVIK.ModelChecking.LTL.Class;
using OBLAVIK.ModelChecking.LTL;
using System.Collections;
using System.ComponentModel;
using OBLAVIK.Common;
using OBLAVIK.ModelChecking.ModelChecking;
using System.Threading;
using OBLAVIK.ModelChecking.DataStructure;
using OBLAVIK.ModelChecking.Expressions.ExpressionClass;
using OBLAVIK.ModelChecking.Ultility;

namespace OBLAVIK.ModelChecking.ModelChecking
{
    public sealed class AssertionLTL : AssertionBase
    {

        //One step forward mapping for verification
        public Dictionary<int, List<int>> OutgoingTransitionTable;

        //Mapping for buchi automaton    
        private StringHashTable BuchiFairTable;

        //For generation of conuter example
        public Dictionary<int, VM> SCC2EventStepMapping;
        /// <summary>
        /// IDs of the component behind a FALSE result, set by a fairness check or copied from a
        /// parallel run; Path moves the chosen entry member to index 0, and an empty list is
        /// reported as an unsatisfiable formula.
        /// </summary>
        public List<int> FairSCC;
        /// <summary>
        /// Index in CounterExampleTrace where the repeating part of the lasso starts; each stem
        /// state prepended in GetResultString moves it up by one.
        /// </summary>
        public int LoopIndex;

        //Whether the system has weak or strong fair events
        private bool HasFairEvents;

        ///<summary>
        /// In maintask. if we need to computer (E, W) pair, then it is pushed into the stack.
        ///</summary>
        private Stack<EventBAPair> TaskStack;

        /// <summary>
        /// Count of components found; filled and printed only for parallel runs.
        /// </summary>
        private int SCCCount;

        /// <summary>
        /// Formula text, used only when the assertion is printed.
        /// </summary>
        public string LTLString = "";

        /// <summary>
        /// Stores the process reference and the formula text; all tables are allocated later, in
        /// Initialize.
        /// </summary>
        public AssertionLTL(DefinitionRef processDef, string ltl)
        {
            this.ProcessDef = processDef;
            this.LTLString = ltl;
            this.AssertionType = AssertionType.LTL;
        }

        public override void Initialize(ISynchronizeInvoke target, Specification spec, FairnessType type, bool por)
        {
            // Successor IDs per product-state ID. An empty list is created whenever an ID is
            // handed out, and edges are appended when the state is first expanded, including edges
            // to states already known, so the low-link pass and the later path searches see the
            // whole explored graph.
            OutgoingTransitionTable = new Dictionary<int, List<int>>(OBLAVIK.Common.Ultility.MC_INITIAL_SIZE);

            // Set of IDs, keyed by their decimal string, of product states whose automaton state
            // is final; a component is accepting when at least one member is in it.
            BuchiFairTable = new StringHashTable(OBLAVIK.Common.Ultility.MC_INITIAL_SIZE);

            // Depth-first stack of (system state, automaton state) pairs; when the sequential
            // search stops on a FALSE result it still holds the ancestors of the last state, and
            // Path drains it later.
            TaskStack = new Stack<EventBAPair>(5000);
            // ID-to-state map for the component under examination; it is cleared after each
            // rejected component, so after a FALSE result it holds the reported component plus
            // whatever Path adds.
            SCC2EventStepMapping = new Dictionary<int, VM>(1024);
            // Fairness is in play when any fairness type was chosen or the specification marks
            // events as fair; this flag only picks the loop-building strategy in GetResultString.
            if (type != FairnessType.NO_FAIRNESS || spec.HasFairEvent)
            {
                HasFairEvents = true;
            }
            else
            {
                HasFairEvents = false;
            }
            base.Initialize(target, spec, type, por);
            LoopIndex = 0;

            // A null trace makes GetResultString compute the stem with Path; a trace set elsewhere
            // before that call is reused as the stem instead.
            this.CounterExampleTrace = null;

            //only makes sense for parallel, or interleaving
            this.ApplyPOR = (por && (this.StartingProcess is IndexInterleave || this.StartingProcess is IndexParallel));

            // When building the automaton already settled the formula, the result is fixed here:
            // true gives TRUE, false gives FALSE.
            if (BA.DirectResult != null)
            {
                this.VerificationResult = BA.DirectResult.Value ? VerificationResultType.TRUE : VerificationResultType.FALSE;
            }
        }


        /// <summary>
        /// Variables that matter for the check: the global variables the process uses plus each
        /// variable visible to the automaton, with duplicates skipped.
        /// </summary>
        protected override List<string> GetRelevantVariables()
        {
            var result = ProcessDef.GetGlobalVariables(new List<string>());
            foreach (var variable in BA.VisibleVariables)
            {
                if (!result.Contains(variable))
                {
                    result.Add(variable);
                }
            }
            return result;
        }


        /// <summary>
        /// Printed form is the process, then " |= ", then the formula.
        /// </summary>
        public override string ToString()
        {
            return this.ProcessDef.ToString() + " |= " + this.LTLString;
        }

        #region Core model checking algorithm

        /// <summary>
        /// Every table is emptied first, so that a repeated run starts from nothing.
        /// </summary>
        public override void RunVerification()
        {
            OutgoingTransitionTable.Clear();
            SCC2EventStepMapping.Clear();
            BuchiFairTable.Clear();
            TaskStack.Clear();


            if (this.ParallelVerification)
            {
                // Parallel mode: a TarjanThread explores from the initial step on its own thread
                // and hands work to the pool; after that thread joins, the pool is waited on so no
                // worker is still producing results.
                OBLAVIKThreadPool pool = new OBLAVIKThreadPool();
                TarjanThread p = new TarjanThread(InitialStep, OutgoingTransitionTable,
                    BuchiFairTable, ApplyPOR, TaskStack, BA, SCC2EventStepMapping, pool);
                pool.StartModelChecking(p);
                Thread taskThread = new Thread(new ParameterizedThreadStart(p.TarjanModelChecking));
                taskThread.Start();
                taskThread.Join();
                pool.WaitForAllDone();

                // A component found by the main explorer takes precedence over anything a pool
                // worker found.
                if (p.FairSCC != null)
                {
                    this.VerificationResult = VerificationResultType.FALSE;
                    FairSCC = p.FairSCC;
                    SCC2EventStepMapping = p.SCC2EventStepMapping;
                    TaskStack = new Stack<EventBAPair>();
                    // Enumerating a Stack yields items top first, so pushing them one by one
                    // reverses the order. The items are first copied into a reversed stack, so
                    // pushing those restores the original order, with the same top and bottom.
                    foreach (EventBAPair pair in new Stack<EventBAPair>(p.TaskStack))
                    {
                        TaskStack.Push(pair);
                    }
                }
                else
                {
                    // Otherwise the result is FALSE exactly when the pool reports a finished job,
                    // and the reporting worker's component, state map and stack are taken over.
                    this.VerificationResult = pool.JobFinished ? VerificationResultType.FALSE : VerificationResultType.TRUE;

                    if (VerificationResult == VerificationResultType.FALSE)
                    {
                        FairSCC = pool.ResultThread.FairSCC;
                        SCC2EventStepMapping = pool.ResultThread.SCC2EventStepMapping;
                        TaskStack = new Stack<EventBAPair>();
                        // A worker is handed a reversed copy of the search stack, so pushing its
                        // items one by one restores the original order.
                        foreach (EventBAPair pair in pool.ResultThread.TaskStack)
                        {
                            TaskStack.Push(pair);
                        }
                    }
                }
                // Statistics come from the main explorer in both branches, whichever thread found
                // the result.
                this.SCCCount = p.SCCCount;
                this.Transitions = p.Transitions;
                this.SearchedDepth = p.SearchedDepth;
            }
            else
            {
                // Sequential mode runs the search on the calling thread.
                TarjanModelChecking();
            }
        }

        /// <summary>
        /// Construct the fair strongly connected component. Tarjan algorithm.
        /// </summary>
        private void TarjanModelChecking()
        {
            // Iterative Tarjan search over the product graph: each pass looks at the stack top,
            // pushes at most one undiscovered successor, and only when none is left computes the
            // top's low-link and possibly closes a component. startingProcesses mirrors TaskStack
            // with the ID of each stacked system state and is handed to the ample-set computation,
            // so every push and pop of TaskStack is matched on it.
            List<string> startingProcesses = new List<string>(1024);
            //counter example. The list of processes corresponding to each current state  
            List<EventBAPair> priorStates = BA.GetInitialPairs(InitialStep);
            // With no initial product state there is no run at all, so the property holds.
            if (priorStates.Count == 0)
            {
                VerificationResult = VerificationResultType.TRUE;
                return;
            }
            // Initial pairs get IDs 0, 1, 2 ... in list order and are all pushed, so the last one
            // is explored first; each is registered in the state store and gets an empty successor
            // list.
            for (int i = 0; i < priorStates.Count; i++)
            {
                var initPair = priorStates[i];
                initPair.ID = i;
                this.TaskStack.Push(initPair);
                this.Specification.DataManager.VisitWithID(initPair.GetCompressedState(), i);

                OutgoingTransitionTable.Add(i, new List<int>(8));
                startingProcesses.Add(InitialStep.GetID());
            }

            // Members of the component being closed; the list is reused and cleared after each
            // component.
            List<int> allStronglyConnectedComponent = new List<int>(1024);
            // IDs already assigned to a finished component; edges into them are skipped when
            // low-links are computed, as Tarjan's algorithm requires.
            StringHashTable visitedCompressedStatesInSCC = new StringHashTable(OBLAVIK.Common.Ultility.MC_INITIAL_SIZE);
            // Discovery number of each visited state, assigned once at its first visit.
            Dictionary<int, int> dfsInformation = new Dictionary<int, int>(OBLAVIK.Common.Ultility.MC_INITIAL_SIZE);
            // Low-link of each finished state: the smallest discovery number it reaches through
            // its subtree and edges into components that are not yet closed.
            Dictionary<int, int> minDFS = new Dictionary<int, int>(OBLAVIK.Common.Ultility.MC_INITIAL_SIZE);
            // Tarjan's component stack: finished states that are not roots wait here until their
            // root closes the component.
            Stack<EventBAPair> localStack = new Stack<EventBAPair>(1024);

            int currentDFN = 0;
            // For each expanded state, the successor pairs not yet pushed; a state is expanded
            // once and re-scanned from this cache each time the search comes back to it.
            Dictionary<int, List<EventBAPair>> computedMoves = new Dictionary<int, List<EventBAPair>>();


            this.PrintMessage("Start to find the Strongly Connected Component of graph.");
            do
            {
                //update search depth
                if (SearchedDepth < TaskStack.Count)
                {
                    SearchedDepth = TaskStack.Count;
                }

                if (this.CancelRequested)
                {
                    return;
                }
                // The top is only peeked; it is popped later, once it has no undiscovered
                // successor left.
                EventBAPair currentNode = TaskStack.Peek();
                VM currentState = currentNode.vm;
                State currentAutomaton = currentNode.state;
                int currentNodeId = currentNode.ID;

                // This is the same list object as in the table, so edges appended during expansion
                // go straight into the shared graph.
                List<int> outgoingList = OutgoingTransitionTable[currentNodeId];

                // A state that comes back to the top after a child finishes keeps its original
                // number.
                if (!dfsInformation.ContainsKey(currentNodeId))
                {
                    dfsInformation.Add(currentNodeId, currentDFN);
                    currentDFN++;
                }

                // Stays true only when nothing is pushed in this pass, which marks the state as
                // fully explored.
                bool unexploredFlag = true;
                //Explore Successors: this is to avoid the algorithm from getting the next step again. The idea is to compute the next steps
                //only once and store them in computedMoves dictionary for future use

                if (computedMoves.ContainsKey(currentNodeId))
                {
                    List<EventBAPair> vmList = computedMoves[currentNodeId];
                    if (vmList.Count > 0)
                    {
                        // Scanning backwards lets RemoveAt drop entries without shifting the ones
                        // still to be read. The first undiscovered pair is pushed and removed,
                        // pairs numbered in the meantime are removed, and other undiscovered pairs
                        // stay for later returns.
                        for (int i = vmList.Count - 1; i >= 0; i--)
                        {
                            EventBAPair nextPair = vmList[i];
                            int nextId = nextPair.ID;

                            if (!dfsInformation.ContainsKey(nextId))
                            {
                                if (unexploredFlag)
                                {

                                    TaskStack.Push(nextPair);
                                    startingProcesses.Add(nextPair.vm.GetID());
                                    unexploredFlag = false;
                                    vmList.RemoveAt(i);
                                }
                            }
                            else
                            {
                                vmList.RemoveAt(i);
                            }
                        }
                    }
                }
                else
                {
                    List<VM> allSuccessors;
                    // With partial-order reduction only an ample subset of moves is taken, chosen
                    // from the automaton's visible events and variables and the system states on
                    // the current path; otherwise every move is generated.
                    if (this.ApplyPOR)
                    {
                        allSuccessors = currentState.Ample4NextFreeLTL(this.BA.VisibleEvent, this.BA.VisibleVariables, startingProcesses);
                    }
                    else
                    {
                        allSuccessors = currentState.MakeOneMove();
                    }

                    // Each system move is combined with the automaton transitions it allows,
                    // giving product successors; their count is added to the transition statistic.
                    List<EventBAPair> successorsPairs = BA.Next(allSuccessors, currentState, currentAutomaton);
                    Transitions += successorsPairs.Count;

                    // Walking backwards keeps RemoveAt(i) from disturbing unread indices, and
                    // makes the last successor the first one explored.
                    for (int i = successorsPairs.Count - 1; i >= 0; i--)
                    {
                        EventBAPair nextPair = successorsPairs[i];
                        string compressedState = nextPair.GetCompressedState();

                        // Known product state: its stored ID is reused and the edge is recorded
                        // even when the target is already visited, because the low-link and
                        // fairness checks need every edge.
                        if (this.Specification.DataManager.Contains(compressedState))
                        {
                            int nextID = this.Specification.DataManager.GetID(compressedState); ;
                            outgoingList.Add(nextID);

                            // Known but not yet numbered means it was created as another state's
                            // successor and is still waiting in that state's cache; the first such
                            // pair here is pushed, the others keep their ID for later.
                            if (!dfsInformation.ContainsKey(nextID))
                            {
                                nextPair.ID = nextID;
                                if (unexploredFlag)
                                {

                                    TaskStack.Push(nextPair);
                                    startingProcesses.Add(nextPair.vm.GetID());
                                    unexploredFlag = false;
                                    successorsPairs.RemoveAt(i);
                                }
                                else
                                {
                                    // The pair is written back with its ID so the cached entry
                                    // carries the ID when this state is revisited.
                                    successorsPairs[i] = nextPair;
                                }
                            }
                            else
                            {
                                //remove this item since it is already visited.
                                successorsPairs.RemoveAt(i);
                            }
                        }
                        else
                        {
                            // New product state: a fresh ID is registered for the compressed state
                            // and given an empty successor list before any edge to it is recorded.
                            int nextID = this.Specification.DataManager.GetNewID();
                            this.Specification.DataManager.VisitWithID(compressedState, nextID);
                            OutgoingTransitionTable.Add(nextID, new List<int>(8));

                            nextPair.ID = nextID;

                            // A final automaton state makes the product state accepting.
                            if (nextPair.state.isFinal)
                            {
                                //add it to the hash table
                                BuchiFairTable.Add(nextID.ToString());
                            }

                            outgoingList.Add(nextID);
                            if (unexploredFlag)
                            {
                                TaskStack.Push(nextPair);
                                startingProcesses.Add(nextPair.vm.GetID());
                                unexploredFlag = false;
                                successorsPairs.RemoveAt(i);
                            }
                            else
                            {
                                successorsPairs[i] = nextPair;
                            }
                        }
                    }
                    //Update the computedMoves dictionary with the next state information
                    computedMoves.Add(currentNodeId, successorsPairs);
                }

                // Fully explored: the low-link starts at the state's own number and is lowered
                // over its edges. Example: a state numbered 5 with a child numbered 7 whose
                // low-link is 3 and an edge to an ancestor numbered 2 ends with low-link min(5, 3,
                // 2) = 2.
                if (unexploredFlag)
                {
                    minDFS[currentNodeId] = dfsInformation[currentNodeId];
                    bool isSelfLooped = false;
                    //If we can find the back edge
                    for (int i = 0; i < outgoingList.Count; i++)
                    {
                        // Each target is numbered by now, since it was either visited earlier or
                        // pushed and finished before this state ran out of successors.
                        int key = outgoingList[i];
                        if (key == currentNodeId)
                        {
                            isSelfLooped = true;
                        }

                        // Edges into finished components are ignored; a target with a larger
                        // number is a descendant and passes on its low-link, any other target
                        // passes its own number.
                        if (!visitedCompressedStatesInSCC.ContainsKey(key.ToString()))
                        {
                            //backedge BEFORE nextNode 
                            if (dfsInformation[key] > dfsInformation[currentNodeId])
                            {
                                minDFS[currentNodeId] = Math.Min(minDFS[currentNodeId], minDFS[key]);
                            }
                            else
                            {
                                minDFS[currentNodeId] = Math.Min(minDFS[currentNodeId], dfsInformation[key]);
                            }

                        }
                    }

                    //Nothing after the current node
                    TaskStack.Pop();
                    // Keeps the path list in step with the stack pop.
                    startingProcesses.RemoveAt(startingProcesses.Count - 1);
                    // A low-link equal to the state's own number makes it a root: it and every
                    // state above it on the component stack with a larger number form one
                    // component.
                    if (minDFS[currentNodeId] == dfsInformation[currentNodeId])
                    {
                        bool isFairSCC = false;

                        // Members are marked finished and mapped to their states; the component is
                        // accepting if any member is in the accepting table.
                        allStronglyConnectedComponent.Add(currentNodeId);
                        this.SCC2EventStepMapping.Add(currentNodeId, currentState);
                        visitedCompressedStatesInSCC.Add(currentNodeId.ToString());
                        if (BuchiFairTable.ContainsKey(currentNodeId.ToString()))
                        {
                            isFairSCC = true;
                        }

                        //we have found a component here
                        while (localStack.Count > 0 && dfsInformation[localStack.Peek().ID] > dfsInformation[currentNodeId])
                        {
                            EventBAPair pair = localStack.Pop();
                            int nextId = pair.ID;
                            allStronglyConnectedComponent.Add(nextId);
                            visitedCompressedStatesInSCC.Add(nextId.ToString());
                            this.SCC2EventStepMapping.Add(nextId, pair.vm);

                            if (!isFairSCC && BuchiFairTable.ContainsKey(nextId.ToString()))
                            {
                                isFairSCC = true;
                            }
                        }

                        //if this is a SCC, then we check whether it contains back edges.
                        int count = allStronglyConnectedComponent.Count;

                        //A component is found here
                        if (isFairSCC)
                        {
                            //Ignore SCCs of size one
                            if (currentState.IsDeadLock || count > 1 || isSelfLooped)
                            {
                                // Reaching this point takes a deadlocked root, more than one
                                // member, or a self-loop on the root; a lone state with none of
                                // these is skipped.
                                this.PrintMessage("A SCC of size " + count + " is found");
                                // The fairness check may narrow the component and search inside
                                // it. On success the search stops with FALSE, leaving TaskStack
                                // and the state map as Path later reads them.
                                bool isFair = IsFair(allStronglyConnectedComponent);
                                if (isFair)
                                {
                                    this.PrintMessage("The SCC found is FAIR.");
                                    VerificationResult = VerificationResultType.FALSE;
                                    return;
                                }

                                this.PrintMessage("The SCC found is NOT fair.");
                            }
                        }

                        //remove all extra states from visited set                        
                        foreach (int element in allStronglyConnectedComponent)
                        {
                            // A rejected component's cached moves and accepting marks are dropped;
                            // its states keep their IDs and numbers, so they are never entered
                            // again.
                            computedMoves.Remove(element);
                            BuchiFairTable.Remove(element.ToString());
                        }
                        // Both are cleared so the next component starts empty.
                        allStronglyConnectedComponent.Clear();
                        this.SCC2EventStepMapping.Clear();
                    }
                    else
                    {
                        // Not a root: the state waits on the component stack until its root closes
                        // it.
                        localStack.Push(currentNode);
                    }
                }
            } while (TaskStack.Count > 0);
            // The stack ran empty with no accepting fair component, so every run satisfies the
            // formula.
            VerificationResult = VerificationResultType.TRUE;
        }

        /// <summary>
        /// Dispatches on the fairness type; each check either accepts the given component, setting
        /// FairSCC, or prunes it and searches what remains. Without fairness any accepting
        /// component qualifies, and an unrecognised type rejects it.
        /// </summary>
        private bool IsFair(List<int> StronglyConnectedComponents)
        {
            switch (FairnessType)
            {
                case FairnessType.NO_FAIRNESS:
                    {
                        FairSCC = StronglyConnectedComponents;
                        return true;
                    }
                case FairnessType.FAIRNESS_LABEL_ONLY:
                    return isFairUnderFairnessLabels(StronglyConnectedComponents);

                case FairnessType.GLOBAL_FAIRNESS:
                    return IsGlobalFair(StronglyConnectedComponents);

                case FairnessType.EVENT_LEVEL_STRONG_FAIRNESS:
                    return IsEventStrongFair(StronglyConnectedComponents);

                case FairnessType.EVENT_LEVEL_WEAK_FAIRNESS:
                    return IsEventWeakFair(StronglyConnectedComponents);

                case FairnessType.PROCESS_LEVEL_STRONG_FAIRNESS:
                    return IsProcessStrongFair(StronglyConnectedComponents);

                case FairnessType.PROCESS_LEVEL_WEAK_FAIRNESS:
                    return IsProcesstWeakFair(StronglyConnectedComponents);
                default:
                    return false;
            }
        }


        #region Fairness algorithms

        //We are calculating components which satisfy both the Buchi Automaton condition as well as the fairness condition.
        //Only then it is considered as a SCC



        /// <summary>
        /// Find the fair SCC of the system under request of fairness labels
        /// </summary>
        /// <param name="StronglyConnectedComponents">This is a generated SCC</param>
        /// <returns></returns>
        private bool isFairUnderFairnessLabels(List<int> StronglyConnectedComponents)
        {
            // Checks a component against fairness labels on states. Strong labels are unioned over
            // the members, so a label counts if any member carries it; weak labels are
            // intersected, so it must be on every member. Each surviving weak label must be the
            // event of some member, or the component is rejected. Strong labels whose event never
            // occurs rule out the members carrying them, and the remaining members are searched
            // again for a smaller accepting fair component.
            List<string> strongFairEvents = new List<string>(), weakFairEvents = new List<string>();
            List<string> strongLiveEvents = new List<string>(), weakLiveEvents = new List<string>(), currentSCCEvents = new List<string>();
            for (int i = 0; i < StronglyConnectedComponents.Count; i++)
            {
                int key = StronglyConnectedComponents[i];
                VM currentState = SCC2EventStepMapping[key];
                //Collects current SCC's events
                if (StronglyConnectedComponents.Count > 1 || !currentState.IsDeadLock)
                {
                    // A lone deadlocked member contributes no event, since no step is taken there.
                    currentSCCEvents.Add(currentState.Event);
                }

                // The first member seeds all four sets.
                if (i == 0)
                {
                    //first state, so warrant universal
                    strongLiveEvents = currentState.GetStrongLiveEvents();
                    weakLiveEvents = currentState.GetWeakLiveEvents();
                    strongFairEvents = currentState.GetStrongFairEvents();
                    weakFairEvents = currentState.GetWeakFairEvents();
                }
                else
                {
                    List<string> nextLabels = currentState.GetStrongLiveEvents();

                    //warrant rules
                    if (nextLabels.Count > 0)
                    {
                        Ultility.Ultility.Union(strongLiveEvents, nextLabels);
                    }
                    nextLabels = currentState.GetStrongFairEvents();
                    if (nextLabels.Count > 0)
                    {
                        Ultility.Ultility.Union(strongFairEvents, nextLabels);
                    }

                    //warrant existential
                    if (weakLiveEvents.Count > 0)
                    {
                        // Once a weak set is empty it stays empty, so later intersections are
                        // skipped. Example: weak labels {a, b} at one member and {b, c} at the
                        // next leave {b}.
                        nextLabels = currentState.GetWeakLiveEvents();
                        weakLiveEvents = Ultility.Ultility.Intersect(weakLiveEvents, nextLabels);
                    }
                    if (weakFairEvents.Count > 0)
                    {
                        nextLabels = currentState.GetWeakFairEvents();
                        weakFairEvents = Ultility.Ultility.Intersect(weakFairEvents, nextLabels);
                    }
                }
            }

            //For weak and weakly strong fairness
            for (int i = 0; i < weakFairEvents.Count; i++)
            {
                string label = weakFairEvents[i];
                //weak fair events exist
                if (!currentSCCEvents.Contains(label))
                {
                    //this SCC is unfair.
                    return false;
                }
            }

            // Weak live labels follow the same rule as weak fair ones.
            for (int i = 0; i < weakLiveEvents.Count; i++)
            {
                string label = weakLiveEvents[i];
                //weak fair events exist
                if (!currentSCCEvents.Contains(label))
                {
                    //this SCC is unfair.
                    return false;
                }
            }

            // Collects strong labels, fair or live, whose event is never taken inside the
            // component; staying in the component cannot satisfy them.
            List<string> allStrongFairEvents = new List<string>(strongLiveEvents.Count);
            for (int i = 0; i < strongFairEvents.Count; i++)
            {
                string label = strongFairEvents[i];
                if (!currentSCCEvents.Contains(label))
                {
                    allStrongFairEvents.Add(label);
                }
            }
            foreach (string label in strongLiveEvents)
            {
                if (!currentSCCEvents.Contains(label))
                {
                    allStrongFairEvents.Add(label);
                }
            }

            if (allStrongFairEvents.Count > 0)
            {
                int i = 0;
                // Removes each member that carries such a label as live or fair; the index
                // advances only when nothing was removed, because Remove shifts the next member
                // into position i. Example: in {1, 2, 3}, if only 2 carries strong label a and no
                // member's event is a, 2 is removed and {1, 3} is searched.
                while (i < StronglyConnectedComponents.Count)
                {
                    int key = StronglyConnectedComponents[i];
                    VM currentState = SCC2EventStepMapping[key];

                    List<string> currentSL = currentState.GetStrongLiveEvents();
                    List<string> currentSF = currentState.GetStrongFairEvents();
                    bool removed = false;
                    foreach (string str in allStrongFairEvents)
                    {
                        if (currentSL.Contains(str))
                        {
                            StronglyConnectedComponents.Remove(key);
                            removed = true;
                            break;
                        }


                        if (currentSF.Contains(str))
                        {
                            StronglyConnectedComponents.Remove(key);
                            removed = true;
                            break;

                        }
                    }
                    if (!removed)
                    {
                        i++;
                    }
                }

                if (StronglyConnectedComponents.Count > 0)
                {
                    // The pruned set is split into components again; success there means a fair
                    // sub-component was found and FairSCC was set inside that call.
                    bool result = TarjanModelChecking2(StronglyConnectedComponents);
                    if (result)
                    {
                        return true;
                    }

                }

                return false;
            }

            // Nothing to prune: the whole component is fair and becomes the witness.
            FairSCC = StronglyConnectedComponents;
            return true;
        }


        /// <summary>
        /// Global fairness accepts a component only if it is closed: no recorded edge of any member
        /// leaves it, and each move a member can make leads to a state among that member's recorded
        /// successors.
        /// </summary>
        private bool IsGlobalFair(List<int> StronglyConnectedComponents)
        {
            for (int i = 0; i < StronglyConnectedComponents.Count; i++)
            {
                int key = StronglyConnectedComponents[i];
                VM currentState = SCC2EventStepMapping[key];

                // A single recorded edge leaving the component rejects it at once.
                List<int> outgoingList = OutgoingTransitionTable[key];
                foreach (int next in outgoingList)
                {
                    if (!StronglyConnectedComponents.Contains(next))
                    {
                        return false;
                    }
                }

                // Successors are regenerated with the full move set and compared by hashed string
                // with the recorded successors; one unmatched move rejects the component.
                List<VM> nextStateList = currentState.MakeOneMove();

                foreach (VM nextState in nextStateList)
                {
                    string compressedState = nextState.ToStateHashedString();
                    bool found = false;
                    foreach (int next in outgoingList)
                    {
                        VM state = SCC2EventStepMapping[next];
                        if (state.ToStateHashedString() == compressedState)
                        {
                            found = true;
                            break;
                        }
                    }
                    if (!found)
                    {
                        return false;
                    }

                }
            }

            // Every member is closed, so the component is the witness.
            FairSCC = StronglyConnectedComponents;
            return true;
        }


        /// <summary>
        /// Event-level strong fairness: collects the events taken inside the component, skipping
        /// terminate and τ and the event of a lone deadlocked state. Every member enabling an event
        /// outside that set is removed and the rest is searched again; with nothing removed the
        /// whole component is the witness. Example: members 1 and 2 take a and b, and member 2 also
        /// enables c, so 2 is removed and {1} is searched.
        /// </summary>
        private bool IsEventStrongFair(List<int> StronglyConnectedComponents)
        {
            List<string> currentSCCEvents = new List<string>();
            for (int i = 0; i < StronglyConnectedComponents.Count; i++)
            {
                int key = StronglyConnectedComponents[i];
                VM currentState = SCC2EventStepMapping[key];
                //Collects current SCC's event labels
                if (!currentSCCEvents.Contains(currentState.Event) && currentState.Event != "terminate" && currentState.Event != "τ")
                {
                    if (StronglyConnectedComponents.Count > 1 || !currentState.IsDeadLock)
                    {
                        currentSCCEvents.Add(currentState.Event);
                    }
                }
            }

            // A member may be added once per offending event; removing an ID a second time has no
            // effect.
            List<int> removableStates = new List<int>();
            //Checks every enabled event. If that event is not in the current SCC then remove the current component and look at another SCC
            for (int i = 0; i < StronglyConnectedComponents.Count; i++)
            {
                int key = StronglyConnectedComponents[i];
                VM currentState = SCC2EventStepMapping[key];
                List<string> enabled = currentState.GetEnabled();
                foreach (string label in enabled)
                {
                    //Found an enabled event not in the current SCC
                    if (!currentSCCEvents.Contains(label))
                    {
                        removableStates.Add(key);
                    }
                }
            }


            if (removableStates.Count > 0)
            {
                foreach (int element in removableStates)
                {
                    StronglyConnectedComponents.Remove(element);
                }
                if (StronglyConnectedComponents.Count > 0)
                {
                    // The pruned set is split again; a successful nested check has already set
                    // FairSCC.
                    bool result = TarjanModelChecking2(StronglyConnectedComponents);
                    if (result)
                    {
                        return true;
                    }

                }

                return false;
            }

            FairSCC = StronglyConnectedComponents;
            return true;
        }

        /// <summary>
        /// Event-level weak fairness: each event enabled in every member must be taken somewhere
        /// inside the component, or it is rejected outright with no pruning. Example: enabled {a,
        /// b} at one member and {a} at the other leaves {a}; if no member's event is a, the
        /// component is unfair.
        /// </summary>
        private bool IsEventWeakFair(List<int> StronglyConnectedComponents)
        {
            List<string> intersectEnabled = null;
            List<string> currentSCCEvents = new List<string>();

            for (int i = 0; i < StronglyConnectedComponents.Count; i++)
            {
                int key = StronglyConnectedComponents[i];
                VM currentState = SCC2EventStepMapping[key];
                //Collects current SCC's event labels
                if (!currentSCCEvents.Contains(currentState.Event) && currentState.Event != "terminate" && currentState.Event != "τ")
                {
                    if (StronglyConnectedComponents.Count > 1 || !currentState.IsDeadLock)
                    {
                        currentSCCEvents.Add(currentState.Event);
                    }
                }

                // The first member seeds the intersection; once it is empty it is no longer
                // updated.
                if (i == 0)
                {
                    intersectEnabled = currentState.GetEnabled();
                }
                else if (intersectEnabled.Count > 0)
                {
                    List<string> nextEnabled = currentState.GetEnabled();
                    intersectEnabled = Ultility.Ultility.Intersect(intersectEnabled, nextEnabled);
                }

            }

            for (int i = 0; i < intersectEnabled.Count; i++)
            {
                string label = intersectEnabled[i];
                if (!currentSCCEvents.Contains(label))
                {
                    //weak fair events exist
                    return false;
                }
            }

            FairSCC = StronglyConnectedComponents;
            return true;
        }


        /// <summary>
        /// Process-level strong fairness: gathers the processes taking part in any member's step,
        /// removes every member where some enabled process never takes part, and searches the rest
        /// again.
        /// </summary>
        private bool IsProcessStrongFair(List<int> StronglyConnectedComponents)
        {
            List<string> participatingProcesses = new List<string>();

            for (int i = 0; i < StronglyConnectedComponents.Count; i++)
            {
                int key = StronglyConnectedComponents[i];
                VM currentState = SCC2EventStepMapping[key];

                // Members without participant data add nothing to the set.
                if (currentState.ParticipatingProcesses != null)
                {
                    List<string> arr = currentState.ParticipatingProcesses;
                    if (arr != null)
                    {
                        for (int k = 0; k < arr.Count; k++)
                        {
                            if (!participatingProcesses.Contains(arr[k]))
                            {
                                participatingProcesses.Add(arr[k]);
                            }
                        }
                    }
                }
            }

            List<int> removableStates = new List<int>();
            for (int i = 0; i < StronglyConnectedComponents.Count; i++)
            {
                int key = StronglyConnectedComponents[i];
                VM currentState = SCC2EventStepMapping[key];
                // Each member is listed at most once among the states to remove.
                List<string> arr = currentState.Process.GetEnabledProcesses(currentState);
                if (arr != null)
                {
                    for (int k = 0; k < arr.Count; k++)
                    {
                        if (!participatingProcesses.Contains(arr[k]) && !removableStates.Contains(key))
                        {
                            removableStates.Add(key);
                        }
                    }
                }
            }

            if (removableStates.Count > 0)
            {
                foreach (int element in removableStates)
                {
                    StronglyConnectedComponents.Remove(element);
                }
                if (StronglyConnectedComponents.Count > 0)
                {
                    // The pruned set is split again; a successful nested check has already set
                    // FairSCC.
                    bool result = TarjanModelChecking2(StronglyConnectedComponents);
                    if (result)
                    {
                        return true;
                    }

                }

                return false;
            }

            FairSCC = StronglyConnectedComponents;
            return true;
        }

        /// <summary>
        /// Process-level weak fairness: the processes enabled in every member must each take part
        /// in some member's step; otherwise the component is rejected, with no pruning.
        /// </summary>
        private bool IsProcesstWeakFair(List<int> StronglyConnectedComponents)
        {
            List<string> intersectedProcesses = null;
            List<string> participatingProcesses = new List<string>();
            for (int i = 0; i < StronglyConnectedComponents.Count; i++)
            {
                int key = StronglyConnectedComponents[i];
                VM currentState = SCC2EventStepMapping[key];


                List<string> arr = currentState.Process.GetEnabledProcesses(currentState);
                if (intersectedProcesses != null)
                {
                    if (intersectedProcesses.Count > 0)
                    {
                        if (arr == null)
                        {
                            intersectedProcesses.Clear();
                        }
                        else
                        {
                            intersectedProcesses = Ultility.Ultility.Intersect(intersectedProcesses, arr);
                        }
                    }
                }
                else
                {
                    // The first member's enabled list seeds the intersection; a later member
                    // reporting no enabled processes empties it.
                    intersectedProcesses = arr;
                }

                if (currentState.ParticipatingProcesses != null)
                {
                    var participants = currentState.ParticipatingProcesses;
                    foreach (string str in participants)
                    {
                        if (!participatingProcesses.Contains(str))
                        {
                            participatingProcesses.Add(str);
                        }
                    }
                }
            }

            // Any process enabled throughout but never participating makes the component unfair.
            foreach (string str in intersectedProcesses)
            {
                //we add those processes which are blocked
                if (!participatingProcesses.Contains(str))
                {
                    return false;
                }
            }
            FairSCC = StronglyConnectedComponents;
            return true;
        }



        ///<summary>
        /// Check whether a component is fair. Subroutine of Algorithm 8
        ///</summary>
        private bool TarjanModelChecking2(List<int> SCC)
        {
            // Runs Tarjan's algorithm again inside a pruned set of IDs, following only recorded
            // edges whose target is in the set and starting from its first element, so only
            // members reachable from it are examined. Each accepting sub-component that can repeat
            // (root without successors, several members, or a root self-loop) goes back through
            // IsFair, which may prune and recurse again on fewer states. Returns true on the first
            // fair one, with FairSCC already set by that check.
            List<int> allStronglyConnectedComponent = new List<int>(64);
            Dictionary<int, int> dfsInformation = new Dictionary<int, int>(64);
            Dictionary<int, int> minDFS = new Dictionary<int, int>(64);

            // Component stack of finished non-root members, as in the main search.
            Stack<int> localStack = new Stack<int>(64);
            // Members already assigned to a finished sub-component, keyed by decimal string.
            StringHashTable visited = new StringHashTable(64);

            int currentDFN = 0;
            Stack<int> taskStack = new Stack<int>(1024);
            taskStack.Push(SCC[0]);

            do
            {
                // No successors are generated here; the recorded table fully defines the subgraph.
                int currentNode = taskStack.Peek();
                List<int> arr = OutgoingTransitionTable[currentNode];

                if (!dfsInformation.ContainsKey(currentNode))
                {
                    dfsInformation.Add(currentNode, currentDFN);
                    currentDFN++;
                }

                bool unexploredFlag = true;

                // Pushes only the first in-set successor not yet numbered, then waits for it to
                // finish before looking again.
                for (int i = 0; i < arr.Count; i++)
                {
                    int nextNode = arr[i];

                    //trans 2b (task A) This is an unexpanded node in the SCC set, then we put it into unexplored set
                    if (SCC.Contains(nextNode) && !dfsInformation.ContainsKey(nextNode))
                    {
                        taskStack.Push(nextNode);
                        unexploredFlag = false;
                        break;
                    }
                }

                if (unexploredFlag)
                {
                    // Same low-link rules as the main search, counting only edges whose target is
                    // in the set.
                    minDFS[currentNode] = dfsInformation[currentNode];
                    bool isSelfLooped = false;

                    //If we can find the back edge
                    for (int i = 0; i < arr.Count; i++)
                    {
                        int key = arr[i];

                        //we compute this minimum iff it is in the current SCC
                        if (SCC.Contains(key))
                        {
                            if (key == currentNode)
                            {
                                isSelfLooped = true;
                            }

                            if (!visited.ContainsKey(key.ToString()))
                            {
                                //backedge BEFORE nextNode 
                                if (dfsInformation[key] > dfsInformation[currentNode])
                                {
                                    minDFS[currentNode] = Math.Min(minDFS[currentNode], minDFS[key]);
                                }
                                else
                                {
                                    minDFS[currentNode] = Math.Min(minDFS[currentNode], dfsInformation[key]);
                                }
                            }
                        }
                    }

                    //there is nothing after the current node
                    taskStack.Pop();
                    // Root found: gather the sub-component, which is accepting when any member is
                    // in the accepting table.
                    if (minDFS[currentNode] == dfsInformation[currentNode])
                    {
                        //trans 7
                        visited.Add(currentNode.ToString());
                        allStronglyConnectedComponent.Add(currentNode);

                        bool isFairSCC = false;
                        if (BuchiFairTable.ContainsKey(currentNode.ToString()))
                        {
                            isFairSCC = true;
                        }

                        for (; localStack.Count > 0 && dfsInformation[localStack.Peek()] > dfsInformation[currentNode]; )
                        {
                            int nodeInside = localStack.Pop();
                            allStronglyConnectedComponent.Add(nodeInside);
                            visited.Add(nodeInside.ToString());

                            if (!isFairSCC)
                            {
                                if (BuchiFairTable.ContainsKey(nodeInside.ToString()))
                                {
                                    isFairSCC = true;
                                }
                            }
                        }


                        if (isFairSCC)
                        {
                            // arr is still the root's own list here, so an empty list means the
                            // root has no recorded successors.
                            if (arr.Count == 0 || allStronglyConnectedComponent.Count > 1 || isSelfLooped)
                            {
                                bool result = IsFair(allStronglyConnectedComponent);

                                if (result)
                                {
                                    return result;
                                }
                            }
                        }
                        // A rejected sub-component is cleared; its members stay marked finished,
                        // so later low-links skip them.
                        allStronglyConnectedComponent.Clear();
                    }
                    else
                    {
                        localStack.Push(currentNode);
                    }
                }
            } while (taskStack.Count > 0);
            // No fair sub-component is reachable from the first member.
            return false;
        }

        #endregion
        #endregion

        #region Result Path
        /// <summary>
        /// Builds the report. For FALSE it fills CounterExampleTrace and a text form: a stem to the
        /// component, then a self-loop, a deadlock, a walk through the component or an
        /// automaton-driven loop, with LoopIndex marking where the repeat starts. The settings
        /// block is appended in both cases.
        /// </summary>
        public override string GetResultString()
        {
            StringBuilder buffer = new StringBuilder();
            StringBuilder cexBuffer = new StringBuilder();
            buffer.AppendLine("Verification Result:");
            if (VerificationResult == VerificationResultType.FALSE)
            {
                #region generate(1) the witness path(stem) 
                buffer.AppendLine("\t***The Assertion is NOT valid.***");
                // An empty witness is reported as an unsatisfiable formula with an empty trace.
                if (FairSCC.Count == 0)
                {
                    //this is not a witness path, just show the deadlock
                    CounterExampleTrace = new List<VM>(0);
                    buffer.AppendLine("\tThe LTL formula is UNSATISFIABLE!");
                }
                else
                {
                    buffer.Append("\tCounterexample: ***");

                    List<VM> prefix = null;
                    //the user is in simulation mode, continue from there
                    if (CounterExampleTrace == null)
                    {
                        // Path drains TaskStack and moves the reached member to FairSCC[0], so it
                        // has to run before the entry index is read.
                        prefix = Path();
                    }
                    else
                    {
                        prefix = CounterExampleTrace;

                    }
                    CounterExampleTrace = new List<VM>(prefix.Count * 2);
                    Dictionary<int, bool> localVisited = new Dictionary<int, bool>(OBLAVIK.Common.Ultility.MC_INITIAL_SIZE);
                    // Entry point of the loop, placed at the front of FairSCC by Path.
                    int startStateIndex = FairSCC[0];
                    if (FairSCC.Count == 1)
                    {
                        //The counter is just one state
                        VM startState = SCC2EventStepMapping[startStateIndex];
                        // Builds the stem backwards with Insert(0), skipping a state whose text
                        // equals its predecessor's so repeated states appear once; τ steps stay in
                        // the trace but not in the text, and terminate is shown followed by ';'.
                        for (int i = prefix.Count - 1; i >= 0; i--)
                        {
                            VM currentState = prefix[i];
                            if (currentState.Event == "init" || prefix[i - 1].ToString() != currentState.ToString())
                            {
                                this.CounterExampleTrace.Insert(0, currentState);

                                if (currentState.Event != "τ" && currentState.Event != "terminate")
                                {
                                    cexBuffer.Insert(0, currentState.Event + " -> ");
                                }
                                else if (currentState.Event == "terminate")
                                {
                                    cexBuffer.Insert(0, currentState.Event + ";");
                                }
                            }
                        }
                        // A self-loop on the lone member forms the loop: the state is appended
                        // once more and LoopIndex points at it.
                        if (this.OutgoingTransitionTable[startStateIndex].Contains(startStateIndex))
                        {
                            this.CounterExampleTrace.Add(startState);
                            //it can only be a self-loop
                            cexBuffer.Append("(" + startState.Event + " -> )*");
                            this.LoopIndex = this.CounterExampleTrace.Count - 1;
                        }
                        else if (prefix[prefix.Count - 1].Event != "terminate")
                        {
                            // Without a self-loop the lone member was accepted as a deadlock,
                            // reported as such unless the stem ended in termination.
                            cexBuffer.Append("deadlock!");
                        }

                    }
                    else
                    {
                        #region The read lasso part generation
                        // With fairness the loop is built by walking through the component's
                        // members; without it, by the shortest cycle through an accepting member.
                        if (HasFairEvents)
                        {
                            #region Construct a graph path
                            // Depth-first walk over component members from the entry; localVisited
                            // holds members already appended to the trace.
                            Stack<int> localStack = new Stack<int>(64);
                            localStack.Push(startStateIndex);
                            for (; ; )
                            {
                                int currentState = localStack.Pop();
                                {
                                    if (!localVisited.ContainsKey(currentState))
                                    {
                                        localVisited.Add(currentState, false);
                                        // Each newly reached member is appended, and the walk
                                        // stops early once the trace exceeds the simulation bound.
                                        this.CounterExampleTrace.Add(SCC2EventStepMapping[currentState]);

                                        //Break the cycle and print a prefix
                                        if (this.CounterExampleTrace.Count > OBLAVIK.Common.Ultility.SIMULATION_BOUND)
                                        {
                                            break;
                                        }
                                        List<int> outgoing = this.OutgoingTransitionTable[currentState];
                                        bool notMatch = false;

                                        int matchState = -1, nextState = -1;
                                        // Sorts the in-component successors: visited ones become
                                        // matchState (the last one seen wins), unvisited ones not
                                        // yet stacked are pushed and set notMatch.
                                        for (int i = 0; i < outgoing.Count; i++)
                                        {
                                            if (this.FairSCC.Contains(outgoing[i]))
                                            {
                                                nextState = outgoing[i];
                                                if (localVisited.ContainsKey(nextState))
                                                {
                                                    matchState = nextState;
                                                }
                                                else
                                                {
                                                    if (!localStack.Contains(nextState))
                                                    {
                                                        notMatch = true;
                                                        localStack.Push(nextState);
                                                    }
                                                }
                                            }
                                        }

                                        //Find the next target state
                                        if (!notMatch)
                                        {
                                            // Dead end: finished entries are popped; if a target
                                            // remains, the trace bridges to it with
                                            // FindShortestPath from a visited successor, or the
                                            // last in-component successor is pushed again when
                                            // none is visited; with the stack empty, the trace
                                            // bridges back to the entry unless that successor is
                                            // the entry.
                                            while (localStack.Count > 0 && localVisited.ContainsKey(localStack.Peek()))
                                            {
                                                localStack.Pop();
                                            }
                                            if (localStack.Count > 0)
                                            {
                                                if (matchState == -1)
                                                {
                                                    localStack.Push(nextState);
                                                }
                                                else
                                                {
                                                    // FindShortestPath appends the bridge and, when it
                                                    // cannot reach the target, pushes unvisited members
                                                    // next to where it stopped.
                                                    FindShortestPath(matchState, localStack.Peek(), localVisited, localStack);
                                                }
                                            }
                                            else if (matchState != startStateIndex)
                                            {
                                                FindShortestPath(matchState, startStateIndex, localVisited, null);
                                            }
                                        }
                                    }
                                }

                                if (localStack.Count == 0)
                                {
                                    break;
                                }
                            }

                            // The first state is the entry, on which the stem from Path ends;
                            // rotating it to the end makes the loop run from its successor back to
                            // the entry. Example: walk [e, s1, s2] becomes [s1, s2, e].
                            VM first = CounterExampleTrace[0];
                            CounterExampleTrace.RemoveAt(0);
                            CounterExampleTrace.Add(first);

                            // Only non-τ events are printed inside the loop, and a loop of τ steps
                            // only is shown as τ, so the parentheses are never empty.
                            cexBuffer.Append("(");
                            bool hasRealEvent = false;
                            foreach (VM state in this.CounterExampleTrace)
                            {
                                if (state.Event != "τ")
                                {
                                    hasRealEvent = true;
                                    cexBuffer.Append(state.Event + " -> ");
                                }
                            }

                            if (!hasRealEvent)
                            {
                                cexBuffer.Append("τ -> ");
                            }

                            cexBuffer.Append(")*");

                            #endregion
                        }
                        else
                        {
                            #region use automaton witness generation
                            // First the shortest path inside the component from the entry to the
                            // nearest accepting member is appended, entry excluded, and LoopIndex
                            // is set after it; then the shortest cycle from that member back to
                            // itself. Example: entry 4, edges 4→5→6 and 6→7→6 with 6 accepting:
                            // the trace gains 5, 6, then 7, 6, and the loop starts at 7.
                            int accept = FindShortestPathToAFairState(startStateIndex, -1);
                            if (CounterExampleTrace.Count > 0)
                            {
                                foreach (VM current in CounterExampleTrace)
                                {
                                    cexBuffer.Append(current.Event + " -> ");
                                }
                                this.LoopIndex = this.CounterExampleTrace.Count;
                            }
                            FindShortestPathToAFairState(accept, accept);
                            cexBuffer.Append("(");
                            bool hasRealEvent = false;
                            // Only the loop part goes inside the parentheses; the path to the
                            // accepting member was printed before it.
                            for (int i = this.LoopIndex; i < this.CounterExampleTrace.Count; i++)
                            {
                                VM current = this.CounterExampleTrace[i];
                                if (current.Event != "τ")
                                {
                                    hasRealEvent = true;
                                    cexBuffer.Append(current.Event + " -> ");
                                }
                            }

                            if (!hasRealEvent)
                            {
                                cexBuffer.Append("τ -> ");
                            }

                            cexBuffer.Append(")*");
                            #endregion
                        }

                        //prepend the prefix leading to the loop
                        for (int i = prefix.Count - 1; i >= 0; i--)
                        {
                            // Stem states are prepended back to front with the same duplicate
                            // filter; each one moves LoopIndex up by one so it keeps pointing at
                            // the loop start.
                            VM state = prefix[i];
                            if (state.Event == "init" || prefix[i - 1].ToString() != state.ToString())
                            {
                                this.CounterExampleTrace.Insert(0, state);
                                if (state.Event != "τ")
                                {
                                    cexBuffer.Insert(0, state.Event + " -> ");
                                }
                                this.LoopIndex++;
                            }
                        }
                        #endregion
                    }
                    // Stem and loop text form a single line after the counterexample marker.
                    buffer.AppendLine(cexBuffer.ToString());
                }
                #endregion
            }
            else
            {
                buffer.AppendLine("\t***The Assertion (" + this.ToString() + ") is VALID.***");
            }
            buffer.AppendLine();
            buffer.AppendLine("Verification Setting:");
            buffer.AppendLine("\tMethod: SCC-based Model Checking");
            buffer.AppendLine("\tPartial order reduction: " + this.ApplyPOR);
            buffer.AppendLine("\tParallel verification: " + this.ParallelVerification);
            if (ParallelVerification)
            {
                // The component count is shown only for parallel runs, the only mode that fills
                // it.
                buffer.AppendLine("\tNumber of SCC found: " + SCCCount.ToString());
            }
            // Example: EVENT_LEVEL_WEAK_FAIRNESS is printed as "event level weak fairness".
            buffer.AppendLine("\tFairness: " + FairnessType.ToString().Replace('_', ' ').ToLower());
            buffer.AppendLine("\tSystem Abstraction: " + MustAbstract);
            buffer.AppendLine();

            return buffer.ToString();
        }

        /// <summary>
        /// Finds a shortest stem from the initial state to the witness component by breadth-first
        /// search over recorded edges. TaskStack is first popped down to the initial pair, mapping
        /// each popped state by ID, so the search passes only through states of the final search
        /// path and the component. Reaching a state whose system-state ID equals some member's ends
        /// the search, and that member moves to FairSCC[0] as the loop entry.
        /// </summary>
        private List<VM> Path()
        {
            //get the rest of the states            
            while (this.TaskStack.Count > 0 && this.TaskStack.Peek().vm.Event != "init")
            {
                EventBAPair currentPair = this.TaskStack.Pop();
                this.SCC2EventStepMapping.Add(currentPair.ID, currentPair.vm);
            }
            // The initial pair stays on the stack and is mapped as well; it is where the search
            // starts.
            int initStateIndex = this.TaskStack.Peek().ID;
            this.SCC2EventStepMapping.Add(initStateIndex, this.TaskStack.Peek().vm);


            Hashtable localVisited = new Hashtable(1000);
            Queue<int> localStack = new Queue<int>();
            Queue<List<int>> processes = new Queue<List<int>>();

            localStack.Enqueue(initStateIndex);
            processes.Enqueue(new List<int>());
            localVisited.Add(initStateIndex, null);

            // Maps each member's system-state ID to a member; when two members share an ID, an
            // accepting member replaces the earlier one, so the loop can start at an accepting
            // state.
            Dictionary<string, int> targetStatesMapping = new Dictionary<string, int>(FairSCC.Count);
            foreach (int state in this.FairSCC)
            {
                string compressedState = SCC2EventStepMapping[state].GetID();
                if (!targetStatesMapping.ContainsKey(compressedState))
                {
                    targetStatesMapping.Add(compressedState, state);
                }
                else if (this.BuchiFairTable.ContainsKey(state.ToString()))
                {
                    //get the state from a Buchi-fair SCC
                    targetStatesMapping[compressedState] = state;
                }
            }

            // Queue of states paired with the states before each; a state is marked when first
            // queued, so each is reached once, by a shortest path.
            while (localStack.Count > 0)
            {
                int currentState = localStack.Dequeue();
                List<int> prefixStates = processes.Dequeue();
                // States missing from the map are dequeued and dropped without being expanded.
                if (SCC2EventStepMapping.ContainsKey(currentState))
                {
                    // A fresh list per dequeued state, so siblings sharing a parent list are not
                    // affected.
                    List<int> compositeList = new List<int>();
                    compositeList.AddRange(prefixStates);
                    compositeList.Add(currentState);

                    string IDVM = SCC2EventStepMapping[currentState].GetID();
                    // The match is by system-state ID, not product ID, so the stem may end with a
                    // different automaton state than the chosen member.
                    if (targetStatesMapping.ContainsKey(IDVM))
                    {
                        //OK. Get the path
                        List<VM> result = new List<VM>(compositeList.Count);
                        foreach (int state in compositeList)
                        {
                            result.Add(SCC2EventStepMapping[state]);
                        }
                        currentState = targetStatesMapping[IDVM];

                        this.FairSCC.Remove(currentState);
                        this.FairSCC.Insert(0, currentState);

                        //stay at this state
                        return result;
                    }
                    else
                    {
                        List<int> arr = this.OutgoingTransitionTable[currentState];

                        for (int i = 0; i < arr.Count; i++)
                        {
                            int next = arr[i];
                            if (!localVisited.ContainsKey(next))
                            {
                                localVisited.Add(next, null);
                                localStack.Enqueue(next);
                                processes.Enqueue(compositeList);
                            }
                        }
                    }
                }
            }

            //if this happens, then there is a problem in the algorithm.
            return new List<VM>(0);
        }




        /// <summary>
        /// Breadth-first search from start through members that are in FairSCC and already visited
        /// by the walk, ending at the first edge into end; the path from start up to, but not
        /// including, end is appended to CounterExampleTrace. When end is not reached, the last
        /// expanded path is appended instead and the unvisited component successors of its final
        /// state are pushed on outStack so the walk goes on from there.
        /// </summary>
        private void FindShortestPath(int start, int end, Dictionary<int, bool> localVisited, Stack<int> outStack)
        {

            // The visited count only sizes the table.
            int count = localVisited.Count;

            //curStack store the stacking structure corresponding processes
            Hashtable localCircle = new Hashtable(count);
            Queue<int> localStack = new Queue<int>();
            Queue<List<int>> processes = new Queue<List<int>>();

            localStack.Enqueue(start);
            processes.Enqueue(new List<int>());
            localCircle.Add(start, null);

            List<int> arrayList = null;
            int element = -1;

            do
            {

                element = localStack.Dequeue();
                List<int> list = processes.Dequeue();
                //copy the content of curStacking to a new procList
                arrayList = new List<int>(list);
                arrayList.Add(element);

                //arrangement of the events in the stack

                List<int> nextStates = this.OutgoingTransitionTable[element];
                for (int i = 0; i < nextStates.Count; i++)
                {
                    int nextState = nextStates[i];
                    // end itself need not be visited or in the component; any recorded edge into
                    // it ends the search.
                    if (nextState == end)
                    {
                        foreach (int state in arrayList)
                        {
                            CounterExampleTrace.Add(SCC2EventStepMapping[state]);
                        }
                        //stack is empty the found the path
                        return;
                    }
                    else if (localVisited.ContainsKey(nextState) && FairSCC.Contains(nextState))
                    {
                        // localCircle marks states already queued, so each is reached by one
                        // shortest path.
                        if (!localCircle.ContainsKey(nextState))
                        {
                            localCircle.Add(nextState, null);
                            localStack.Enqueue(nextState);
                            processes.Enqueue(arrayList);
                        }
                    }
                }
            }
            while (localStack.Count > 0);

            foreach (int state in arrayList)
            {
                CounterExampleTrace.Add(SCC2EventStepMapping[state]);
            }

            List<int> arr = this.OutgoingTransitionTable[element];
            for (int i = 0; i < arr.Count; i++)
            {
                int next = arr[i];
                //we can only use those states in the fair SCC that are not visited yet
                if (FairSCC.Contains(next) && !localVisited.ContainsKey(next))
                {
                    outStack.Push(next);
                }
            }
        }


        /// <summary>
        /// Breadth-first search inside FairSCC from start. With end at -1 it stops at the first
        /// accepting state, which may be start itself; otherwise it stops on reaching end again
        /// after at least one step. The path after start is appended to CounterExampleTrace and the
        /// state reached is returned, or -1 when none is found.
        /// </summary>
        private int FindShortestPathToAFairState(int start, int end)
        {
            int count = 8;

            //curStack store the stacking structure corresponding processes
            Hashtable localCircle = new Hashtable(count);
            // start is not marked in localCircle, so the search can come back to it; this is how
            // the cycle from an accepting state to itself is found.
            Queue<int> localStack = new Queue<int>();
            Queue<List<int>> processes = new Queue<List<int>>();

            localStack.Enqueue(start);
            processes.Enqueue(new List<int>());

            do
            {
                int element = localStack.Dequeue();
                List<int> list = processes.Dequeue();
                List<int> arrayList = new List<int>();
                arrayList.AddRange(list);
                arrayList.Add(element);

                // list.Count > 0 keeps start from matching end at depth zero.
                if ((end == -1 && BuchiFairTable.ContainsKey(element.ToString())) || (list.Count > 0 && end == element))
                {
                    for (int k = 1; k < arrayList.Count; k++)
                    {
                        CounterExampleTrace.Add(SCC2EventStepMapping[arrayList[k]]);
                    }
                    return element;
                }
                else
                {
                    //arrangement of the events in the stack
                    List<int> nextStates = this.OutgoingTransitionTable[element];
                    for (int i = 0; i < nextStates.Count; i++)
                    {
                        int nextState = nextStates[i];
                        if (FairSCC.Contains(nextState))
                        {
                            if (!localCircle.ContainsKey(nextState))
                            {
                                localCircle.Add(nextState, null);
                                localStack.Enqueue(nextState);
                                processes.Enqueue(arrayList);
                            }
                        }
                    }
                }
            }
            while (localStack.Count > 0);

            return -1;
        }

        //check spurious counter example, return true if this is a spurious counter example
        protected override bool IsSpuriousCounterExample()
        {
            // Replays the stem and the witness on concrete states and returns true when they
            // cannot be followed. Phase one follows the stem from the initial state, keeping each
            // concrete successor that takes the same event and has the same valuation, then takes
            // one more step by the entry member's event. Phase two spreads sets of concrete states
            // around the component until they stop shrinking. A surviving set yields a concrete
            // counterexample and a FALSE result. With no global variables, valuations are not
            // compared.
            bool isAbstract = this.GlobalEnv.Count == 0;

            // Path fixes the stem and FairSCC[0], which both phases rely on.
            List<VM> path = Path();

            #region Phrase 1, check whether this path is a realy path from the component

            //check concretize the prefix part
            List<VM> currentList = new List<VM>(64);
            VM vm = this.InitialStep;
            currentList.Add(vm);
            // currentList holds every concrete state matched so far, and an empty set at any step
            // means the stem has no concrete run. Example: two candidates with one matching
            // successor each give two candidates for the next step.
            for (int i = 1; i < path.Count; i++)
            {
                vm = path[i];
                string valuation = vm.GlobalEnv.ToString();

                List<VM> tempList = new List<VM>(currentList.Count * 3);

                for (int j = 0; j < currentList.Count; j++)
                {
                    VM currentState = currentList[j];
                    List<VM> allSuccesors = currentState.MakeOneMove(vm.Event);

                    for (int k = 0; k < allSuccesors.Count; k++)
                    {
                        VM nextState = allSuccesors[k];
                        if (isAbstract || nextState.GlobalEnv.ToString() == valuation)
                        {
                            tempList.Add(nextState);
                        }
                    }
                }
                //for the next iteration
                if (tempList.Count == 0)
                {
                    return true;
                }
                else
                {
                    currentList = tempList;
                }
            }

            //check concretize the component
            List<VM> tempList2 = new List<VM>(currentList.Count * 3);

            // One more step from the stem's end set, by the entry member's event and valuation,
            // gives the concrete states at the entry.
            vm = SCC2EventStepMapping[this.FairSCC[0]];
            string v = vm.GlobalEnv.ToString();
            for (int i = 0; i < currentList.Count; i++)
            {
                VM current = currentList[i];
                List<VM> nextStates = current.MakeOneMove(vm.Event);

                for (int k = 0; k < nextStates.Count; k++)
                {
                    VM state = nextStates[k];
                    if (isAbstract || state.GlobalEnv.ToString() == v)
                    {
                        tempList2.Add(state);
                    }
                }
            }

            if (tempList2.Count == 0)
            {
                return true;
            }
            #endregion

            #region Phrase 2. get concrete counter example
            //Get a concrete counter example

            Stack<int> localStack = new Stack<int>(this.FairSCC.Count);
            // Worklist of members whose concrete set changed; discoveredConcreteStates holds each
            // member's current set.
            localStack.Push(this.FairSCC[0]);
            Dictionary<int, List<VM>> discoveredConcreteStates = new Dictionary<int, List<VM>>(this.FairSCC.Count);
            discoveredConcreteStates.Add(this.FairSCC[0], tempList2);
            // continuing gathers, per successor member, the concrete states reached from this
            // member's set; nextMatches holds one concrete state's successors.
            Dictionary<int, List<VM>> continuing = new Dictionary<int, List<VM>>();
            Dictionary<int, List<VM>> nextMatches = new Dictionary<int, List<VM>>();
            do
            {
                int currentState = localStack.Pop();
                currentList = discoveredConcreteStates[currentState];
                vm = SCC2EventStepMapping[currentState];
                v = vm.GlobalEnv.ToString();
                List<int> arr = OutgoingTransitionTable[currentState];

                continuing.Clear();
                foreach (VM cur in currentList)
                {
                    nextMatches.Clear();
                    // A concrete state is kept only if it can follow every in-component edge of
                    // its member; one edge with no matching successor drops it.
                    bool add = true;

                    //get the next state
                    for (int i = 0; i < arr.Count; i++)
                    {
                        int next = arr[i];
                        if (this.FairSCC.Contains(next))
                        {
                            VM nex = SCC2EventStepMapping[next];

                            List<VM> nextConcreteStates = cur.MakeOneMove(nex.Event);
                            List<VM> filtered = new List<VM>();
                            foreach (VM f in nextConcreteStates)
                            {
                                // The successor's valuation is compared with that of the target
                                // abstract state.
                                if (isAbstract || f.GlobalEnv.ToString() == nex.GlobalEnv.ToString())
                                {
                                    filtered.Add(f);
                                }
                            }
                            if (filtered.Count > 0)
                            {
                                nextMatches.Add(next, filtered);
                            }
                            else
                            {
                                add = false;
                                break;
                            }
                        }
                    }

                    if (add)
                    {
                        foreach (KeyValuePair<int, List<VM>> kvp in nextMatches)
                        {
                            // Successors already gathered for the same member are merged by
                            // system-state ID, skipping duplicates.
                            if (continuing.ContainsKey(kvp.Key))
                            {
                                List<VM> oldArray = continuing[kvp.Key];
                                foreach (VM n in kvp.Value)
                                {
                                    string stringvm = n.GetID();
                                    bool mark = false;
                                    foreach (VM m in oldArray)
                                    {
                                        if (m.GetID() == stringvm)
                                        {
                                            mark = true;
                                            break;
                                        }
                                    }
                                    if (!mark)
                                    {
                                        oldArray.Add(n);
                                    }
                                }
                                continuing[kvp.Key] = oldArray;
                            }
                            else
                            {
                                continuing.Add(kvp.Key, kvp.Value);
                            }
                        }
                    }
                }

                // No concrete state here can follow the component's edges.
                if (continuing.Count == 0)
                {
                    //we cannot continue, a spurious
                    return true;
                }
                foreach (int state in arr)
                {
                    //we only need those states in the fair SCC
                    if (this.FairSCC.Contains(state))
                    {
                        // Every in-component successor has an entry here, because a concrete state
                        // is merged only after it matched all of them.
                        List<VM> array = continuing[state];
                        // A member reached for the first time has its set stored and is queued.
                        if (!discoveredConcreteStates.ContainsKey(state))
                        {
                            discoveredConcreteStates.Add(state, array);
                            localStack.Push(state);
                        }
                        else
                        {
                            // A member seen before has its stored set cut down, by ID, to states
                            // reached again now; an empty result means spurious and a smaller set
                            // is queued again. Sets only shrink, so the worklist ends.
                            List<VM> oldArray = discoveredConcreteStates[state];
                            List<VM> newArray = new List<VM>();
                            foreach (VM onemove in oldArray)
                            {
                                string stringvm = onemove.GetID();
                                foreach (VM n in array)
                                {
                                    if (stringvm == n.GetID())
                                    {
                                        //found the same, then it must be a successor
                                        newArray.Add(onemove);
                                        break;
                                    }
                                }
                            }

                            if (newArray.Count == 0)
                            {
                                return true;
                            }

                            if (newArray.Count != oldArray.Count)
                            {
                                discoveredConcreteStates[state] = newArray;
                                localStack.Push(state);
                            }
                        }
                    }
                }
            }
            while (localStack.Count > 0);

            //get the concrete counter example
            GetConcreteCounterExample(this.StartingProcess, path, discoveredConcreteStates);

            // A concrete run exists, so the result is FALSE, with the trace and state map now in
            // concrete form.
            this.VerificationResult = VerificationResultType.FALSE;

            #endregion
            return false;
        }



        ///<summary>
        ///Build a concrete counter example that follows the abstract prefix and the fair SCC.
        ///</summary>
        private void GetConcreteCounterExample(ProcessBase process, List<VM> abstractCounterExamplePrefix, Dictionary<int, List<VM>> concreteStateMapping)
        {
            //All the pssible concrete execution
            List<List<VM>> prefix = new List<List<VM>>(64);
            // Expands every concrete path that follows the abstract stem's events and valuations,
            // takes the first whose last state can step into one of the entry member's concrete
            // states, and makes it CounterExampleTrace. It then walks the component breadth-first
            // from the entry, replacing each member's mapped state with a concrete state reachable
            // from its predecessor's chosen state.
            List<VM> initList = new List<VM>();
            initList.Add(InitialStep);
            prefix.Add(initList);

            // Valuations are always compared here, and the number of candidate paths can grow with
            // every step.
            for (int i = 1; i < abstractCounterExamplePrefix.Count; i++)
            {
                VM pair = abstractCounterExamplePrefix[i];
                string valuation = pair.GlobalEnv.ToString();

                List<List<VM>> tempList = new List<List<VM>>(64);

                foreach (List<VM> arrayList in prefix)
                {
                    List<VM> move = arrayList[arrayList.Count - 1].MakeOneMove(pair.Event);

                    foreach (VM next in move)
                    {
                        if (next.GlobalEnv.ToString() == valuation)
                        {
                            List<VM> newArray = new List<VM>(arrayList);
                            newArray.Add(next);
                            tempList.Add(newArray);
                        }
                    }
                }
                prefix = tempList;
            }

            // Candidate paths are matched to the entry's concrete states by system-state ID, and
            // the first match wins.
            List<VM> startingStates = concreteStateMapping[this.FairSCC[0]];
            VM startState = null;
            bool startFound = false;

            foreach (List<VM> curCE in prefix)
            {
                List<VM> list = curCE[curCE.Count - 1].MakeOneMove();
                foreach (VM cur in startingStates)
                {
                    string id = cur.GetID();
                    foreach (VM last in list)
                    {
                        if (id == last.GetID())
                        {
                            startState = cur;
                            this.CounterExampleTrace = curCE;
                            startFound = true;
                            break;
                        }
                    }
                    if (startFound)
                    {
                        break;
                    }
                }
                if (startFound)
                {
                    break;
                }
            }

            if (!startFound)
            {
                throw new RuntimeException("Unknown error!");
            }

            // connection marks members that already have a concrete state, so each is queued once.
            Hashtable connection = new Hashtable(this.FairSCC.Count);
            Queue<int> init = new Queue<int>();
            init.Enqueue(new List<int>(this.FairSCC)[0]);
            // The entry member receives the concrete start state before the walk begins.
            this.SCC2EventStepMapping[this.FairSCC[0]] = startState;
            do
            {
                int n = init.Dequeue();
                VM current = SCC2EventStepMapping[n];
                List<int> arr = OutgoingTransitionTable[n];
                for (int i = 0; i < arr.Count; i++)
                {
                    int next = arr[i];
                    //this satisfies two conditions.
                    if (this.FairSCC.Contains(next) && !connection.ContainsKey(next))
                    {
                        // Among concrete successors by the target member's event, the first whose
                        // ID is in the target's concrete set is chosen.
                        List<VM> move = current.MakeOneMove(SCC2EventStepMapping[next].Event);
                        for (int j = 0; j < move.Count; j++)
                        {
                            string id = move[j].GetID();
                            //found a possible state then add it to connection
                            bool found = false;
                            foreach (VM nextState in concreteStateMapping[next])
                            {
                                if (nextState.GetID() == id)
                                {
                                    connection.Add(next, null);
                                    init.Enqueue(next);
                                    SCC2EventStepMapping[next] = nextState;
                                    found = true;
                                    break;
                                }
                            }

                            if (found)
                            {
                                break;
                            }
                        }
                    }
                }
            }
            while (init.Count > 0);
        }

        #endregion



    }
}
