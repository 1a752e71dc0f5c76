/*
 * Checks an LTL property by searching the product of a process and the property's Büchi automaton
 * (BA) for a strongly connected component that has an accepting state and is fair under the chosen
 * fairness type; when one is found it builds a counterexample. Initialize allocates the shared
 * tables. RunVerification runs an iterative Tarjan search, either here or in a thread pool, that
 * gives each product pair an id, records its successor ids in OutgoingTransitionTable and its
 * accepting ids in BuchiFairTable, and hands each non-trivial component to IsFair. The fairness
 * checks may drop states and search the rest again through TarjanModelChecking2. A passing
 * component is kept in FairSCC with its VMs in SCC2EventStepMapping, and TaskStack keeps the route
 * to it; GetResultString then uses Path and the shortest-path helpers to turn these into a prefix
 * and a repeated loop, so the calls must come as Initialize, RunVerification, GetResultString.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;
using System.Threading;

using OBLAVIK.ModelChecking.CSP;
using OBLAVIK.ModelChecking.LTL.Class;
using OBLAVIK.ModelChecking.Ultility;

namespace OBLAVIK.ModelChecking.ModelChecking
{
    /// <summary>
    /// Represent an assertion
    /// </summary>
    public sealed class AssertionLTL : AssertionBase
    {
        /// <summary>
        /// Maps each product pair id to the ids of the successors recorded when that pair was
        /// expanded, including successors already seen before; every SCC check and every path
        /// search walks these edges.
        /// </summary>
        public Dictionary<int, List<int>> OutgoingTransitionTable;
        /// <summary>
        /// Holds the ids, as strings, of pairs whose automaton state is accepting (isFinal); the
        /// ids of a component rejected by IsFair are removed once that component is done.
        /// </summary>
        private StringHashTable BuchiFairTable;
        /// <summary>
        /// Maps pair ids to their VMs for the component being judged; it is cleared after each
        /// rejected component, and Path later adds the states on the route from an initial pair.
        /// </summary>
        public Dictionary<int, VM> SCC2EventStepMapping;
        /// <summary>
        /// Ids of the component found fair; IsFair stores the very list it was given, so the
        /// searches return at once on success instead of clearing that list.
        /// </summary>
        public List<int> FairSCC;

        /// <summary>
        /// Position in CounterExampleTrace where the repeated part of the counterexample starts;
        /// GetResultString counts it up from the value 0 set by Initialize as it prepends prefix
        /// steps.
        /// </summary>
        public int LoopIndex;

        /// <summary>
        /// Chooses how GetResultString builds the loop of a multi-state counterexample: a walk
        /// covering the whole component when true, a shortest cycle through an accepting state when
        /// false.
        /// </summary>
        private bool HasFairEvents;

        ProcessBase Process;            //first process to be verified

        /// <summary>
        /// Depth-first stack of product pairs. When a fair component is found the search returns
        /// without unwinding it, so the entries left are the ancestors of the component's root,
        /// which Path reads back to an initial pair.
        /// </summary>
        Stack<EventBAPair> TaskStack;

        /// <summary>
        /// Set only in parallel mode, from the pool's FinishedThread, and printed only in that
        /// mode.
        /// </summary>
        private int SCCCount;

        public string LTLString;

        /// <summary>
        /// Stores the process definition and the formula text; the search tables are allocated
        /// later by Initialize.
        /// </summary>
        public AssertionLTL(DefinitionRef processDef, string ltl)
        {
            ProcessDef = processDef;
            LTLString = ltl;

            this.AssertionType = ModelChecking.AssertionType.LTL;
        }

        /// <summary>
        /// Allocates the search tables before calling the base Initialize, and resets LoopIndex,
        /// which GetResultString increments while building the counterexample.
        /// </summary>
        public override void Initialize(System.ComponentModel.ISynchronizeInvoke target, Specification spec, FairnessType type)
        {
            OutgoingTransitionTable = new Dictionary<int, List<int>>(Ultility.Ultility.MC_INITIAL_SIZE);
            BuchiFairTable = new StringHashTable(Ultility.Ultility.MC_INITIAL_SIZE);
            TaskStack = new Stack<EventBAPair>(5000);
            // Fair events are assumed whenever a fairness type is chosen or the specification
            // declares fair events; this flag only changes how a multi-state loop is reported.
            if (type != FairnessType.NO_FAIRNESS || spec.HasFairEvent)
            {
                HasFairEvents = true;
            }
            else
            {
                HasFairEvents = false;
            }
            SCC2EventStepMapping = new Dictionary<int, VM>(1024);
            // Stays empty when the automaton settles the result without a search.
            FairSCC = new List<int>(0);

            base.Initialize(target, spec, type);

            LoopIndex = 0;
        }

        /// <summary>
        /// Starts from the global variables of the process definition and adds each variable the
        /// automaton observes, skipping names already present.
        /// </summary>
        protected override List<string> GetRelevantVariables()
        {
            var relevantVariables = ProcessDef.GetGlobalVariables(new List<string>());

            foreach (var name in BA.VisibleVariables)
            {
                if (!(relevantVariables.Contains(name)))
                {
                    relevantVariables.Add(name);
                }
            }

            return relevantVariables;
        }


        /// <summary>
        /// Renders the process, the symbol |=, then the formula text.
        /// </summary>
        public override string ToString()
        {
            return ProcessDef.ToString() + " |= " + LTLString;
        }

        /// <summary>
        /// VerificationResult is the negation of whether a fair accepting component was found,
        /// since such a component is a run that violates the formula.
        /// </summary>
        public override void RunVerification()
        {
            // When the automaton already carries a result, no search runs and FairSCC stays empty,
            // which GetResultString reports as an unsatisfiable formula.
            if (BA.DirectResult != null)
            {
                VerificationResult = BA.DirectResult.Value;
                return;
            }
            
            Process = ProcessDef.GetProcess(null);
            // Partial order reduction is kept only when the top process is an IndexInterleave or
            // IndexParallel, and the formula has no X (the ample sets are for next-free LTL). For
            // any other case it is switched off.
            ApplyPOR = (ApplyPOR && !BA.HasXOperator && (Process is IndexInterleave || Process is IndexParallel));

            // Parallel mode seeds a thread pool with one TarjanThread that shares this assertion's
            // tables, runs that thread's search on a new thread, waits for it and then for the
            // whole pool.
            if (ParallelVerification)
            {
                OBLAVIKThreadPool pool = new OBLAVIKThreadPool();

                VM vm = new VM(Process, "init", GlobalEnv, Channels);
                TarjanThread thread = new TarjanThread(vm, FairnessType, OutgoingTransitionTable, BuchiFairTable, ApplyPOR, TaskStack, DataManager, BA, SCC2EventStepMapping, pool);

                pool.StartModelChecking(thread);

                System.Threading.Thread temp = new Thread(new ParameterizedThreadStart(thread.TarjanModelChecking));
                temp.Start();

                temp.Join();
                
                pool.WaitForAllDone();

                // JobFinished means a fair component was found, so the assertion fails; the result
                // thread's component, VM map and stack are then copied so GetResultString can
                // build the counterexample.
                VerificationResult = !pool.JobFinished;
                if (VerificationResult == false)
                {
                    FairSCC = pool.ResultThread.FairSCC;
                    SCC2EventStepMapping = pool.ResultThread.SCC2EventStepMapping;
                    TaskStack = new Stack<EventBAPair>();
                    foreach (EventBAPair pair in pool.ResultThread.TaskStack)
                    {
                        TaskStack.Push(pair);
                    }
                }

                // Transitions and depth are taken from the first thread only.
                this.SCCCount = pool.FinishedThread;
                this.Transitions = thread.Transitions;
                this.SearchedDepth = thread.SearchedDepth;
            }
            else
            {
                VerificationResult = !TarjanModelChecking();
            }
        }

        /// <summary>
        /// Iterative Tarjan search over the product graph, explored on the fly. DataManager gives
        /// each pair an id; search holds its discovery number, low its low-link, nextResult the
        /// successors still to explore, backTraceStack the finished pairs whose component is still
        /// open, and onComponent the pairs already placed in a finished component. Returns true as
        /// soon as a non-trivial component passes IsFair, and false when the graph is exhausted,
        /// there is no initial pair, or cancellation is requested.
        /// </summary>
        private bool TarjanModelChecking()
        {
            VM vm = new VM(Process, "init", GlobalEnv, Channels);

            // VM ids along the current depth-first path, pushed and popped in step with TaskStack;
            // the list is passed to the ample-set computation.
            List<string> stackByString = new List<string>(1024);

            // With no initial pair the method returns false, so RunVerification reports the
            // assertion valid.
            List<EventBAPair> initialList = BA.GetInitialPairs(vm);
            if (initialList.Count == 0) return false;

            for (int beginIndex = 0; beginIndex < initialList.Count; beginIndex++)
            {
                EventBAPair pair = initialList[beginIndex];
                // Initial pairs take ids 0 to n-1 in list order; all are pushed at once, so the
                // last one is explored first.
                pair.ID = beginIndex;

                TaskStack.Push(pair);
                DataManager.VisitWithID(pair.GetCompressedState(), beginIndex);
                OutgoingTransitionTable.Add(beginIndex, new List<int>(8));
                // An accepting initial pair is recorded like any other pair, for a model that
                // deadlocks at once.
                if (pair.state.isFinal)
                {
                    BuchiFairTable.Add(beginIndex.ToString());
                }

                // One entry per pushed initial pair, so this list and TaskStack keep the same
                // length.
                stackByString.Add(vm.GetID());
            }

            List<int> component = new List<int>(1024);                   //controling stack
            StringHashTable onComponent = new StringHashTable(Ultility.Ultility.MC_INITIAL_SIZE);   //those components are in stack controled by Tarjan's algorithm, but not ended yet.
            Dictionary<int, int> low = new Dictionary<int, int>(Ultility.Ultility.MC_INITIAL_SIZE);
            Dictionary<int, int> search = new Dictionary<int, int>(Ultility.Ultility.MC_INITIAL_SIZE);

            Stack<EventBAPair> backTraceStack = new Stack<EventBAPair>(1024);

            int index = 0;

            Dictionary<int, List<EventBAPair>> nextResult = new Dictionary<int, List<EventBAPair>>();

            PrintMessage("Start to find the Strongly Connected Component (SCC) of graph.");
            do
            {
                // SearchedDepth records the largest stack size seen during the search.
                if (this.SearchedDepth < TaskStack.Count)
                    this.SearchedDepth = TaskStack.Count;

                if (CancelRequested == true)
                {
                    return false;
                }

                EventBAPair peekOne = TaskStack.Peek();

                // An initial pair already placed in a component through another pair is dropped.
                if (onComponent.ContainsKey(peekOne.ID.ToString()))
                {
                    TaskStack.Pop();
                    stackByString.RemoveAt(stackByString.Count - 1);
                    continue;
                }

                VM vmPeek = peekOne.vm;
                State stPeek = peekOne.state;
                int idPeek = peekOne.ID;

                // The entry always exists: an id reaches TaskStack only after an edge list was
                // added for it.
                List<int> outgoingList = OutgoingTransitionTable[idPeek];

                // A pair is numbered on its first visit only; later visits to the top of the stack
                // resume its successor list.
                if (!search.ContainsKey(idPeek))
                {
                    search.Add(idPeek, index);
                    index++;
                }

                // Stays true only if no unexplored successor is pushed in this round, which means
                // the pair is finished.
                bool backToLast = true;
                // Resuming: the cached successors are scanned from the end, the first unnumbered
                // one is pushed, those numbered since are dropped, and the rest stay cached.
                if (nextResult.ContainsKey(idPeek))
                {
                    List<EventBAPair> result2 = nextResult[idPeek];

                    if (result2.Count > 0)
                    {
                        for (int pairIndex = result2.Count - 1; pairIndex >= 0; pairIndex--)
                        {
                            EventBAPair pair = result2[pairIndex];

                            int tempID = pair.ID;
                            if (!search.ContainsKey(tempID))
                            {
                                if (backToLast)
                                {
                                    TaskStack.Push(pair);
                                    stackByString.Add(pair.vm.GetID());
                                    backToLast = false;
                                    result2.RemoveAt(pairIndex);
                                }
                            }
                            else
                            {
                                result2.RemoveAt(pairIndex);
                            }
                        }
                    }
                }
                else
                {
                    List<VM> result;

                    // With partial order reduction only an ample subset of moves is expanded; the
                    // moves are then turned into product pairs by BA.Next.
                    if (ApplyPOR)
                    {
                        result = vmPeek.Ample4NextFreeLTL(BA.VisibleEvent, BA.VisibleVariables, stackByString);      //select fairly
                    }
                    else
                    {
                        result = vmPeek.MakeOneMove(null);
                    }

                    // Transitions counts every product successor produced, before any duplicate is
                    // dropped.
                    List<EventBAPair> result2 = BA.Next(result, vmPeek, stPeek);
                    this.Transitions += result2.Count;

                    // Walking backwards lets RemoveAt run without shifting the entries still to be
                    // visited, and pushes the last successor first. Each successor's id goes into
                    // outgoingList; only the pushed one and the unnumbered ones left in result2
                    // remain to explore.
                    for (int index2 = result2.Count - 1; index2 >= 0; index2--)
                    {
                        EventBAPair actualResult = result2[index2];

                        String actualCompressedStr = actualResult.GetCompressedState();
                        // A pair seen before keeps its id; if it is already numbered it needs no
                        // exploration and is dropped from the cache.
                        if (DataManager.Contains(actualCompressedStr))
                        {
                            int tempID = DataManager.GetID(actualCompressedStr);
                            outgoingList.Add(tempID);

                            if (!search.ContainsKey(tempID))
                            {
                                actualResult.ID = tempID;

                                if (backToLast)
                                {
                                    TaskStack.Push(actualResult);
                                    stackByString.Add(actualResult.vm.GetID());
                                    backToLast = false;
                                    result2.RemoveAt(index2);
                                }
                                else
                                {
                                    result2[index2] = actualResult;
                                }
                            }
                            else
                            {
                                result2.RemoveAt(index2);
                            }
                        }
                        else
                        {
                            // A new pair gets a fresh id, an empty edge list, and an accepting
                            // mark when its automaton state is final.
                            int tempID = DataManager.GetNewID();
                            DataManager.VisitWithID(actualCompressedStr, tempID);
                            OutgoingTransitionTable.Add(tempID, new List<int>(8));

                            actualResult.ID = tempID;

                            if (actualResult.state.isFinal == true)
                            {
                                BuchiFairTable.Add(tempID.ToString());
                            }

                            outgoingList.Add(tempID);

                            if (backToLast)
                            {
                                TaskStack.Push(actualResult);
                                stackByString.Add(actualResult.vm.GetID());
                                backToLast = false;
                                result2.RemoveAt(index2);
                            }
                            else
                            {
                                result2[index2] = actualResult;
                            }
                        }
                    }
                    // Cached so that later returns to this pair resume from the remaining
                    // successors instead of expanding it again.
                    nextResult.Add(idPeek, result2);
                }

                // All successors are numbered, so the low-link is computed. Successors already in
                // a finished component are ignored; a descendant (larger discovery number) gives
                // its low-link, any other successor its discovery number. Example: A (0) goes to B
                // (1) and B back to A. B gets min(1, 0) = 0 and waits on backTraceStack; A gets
                // min(0, low[B]) = 0, equal to its own number, so A is a root and B joins its
                // component.
                if (backToLast == true)
                {
                    low[idPeek] = search[idPeek];

                    bool hasSelfLoop = false;
                    for (int tempindex = 0; tempindex < outgoingList.Count; tempindex++)
                    {
                        int successorID = outgoingList[tempindex];
                        if (successorID == idPeek)
                        {
                            hasSelfLoop = true;
                        }
                        if (!onComponent.ContainsKey(successorID.ToString()))
                        {
                            if (search[successorID] > search[idPeek])
                                low[idPeek] = Math.Min(low[idPeek], low[successorID]);
                            else
                                low[idPeek] = Math.Min(low[idPeek], search[successorID]);
                        }
                    }

                    // The pair leaves TaskStack whether or not it closes a component; a non-root
                    // waits on backTraceStack instead.
                    TaskStack.Pop();
                    stackByString.RemoveAt(stackByString.Count - 1);

                    // A root closes a component made of itself and every pair on backTraceStack
                    // with a larger discovery number.
                    if (low[idPeek] == search[idPeek])
                    {
                        component.Add(idPeek);

                        // Only component members enter SCC2EventStepMapping, so the fairness
                        // checks can read each member's VM.
                        SCC2EventStepMapping.Add(idPeek, vmPeek);

                        onComponent.Add(idPeek.ToString());

                        while (backTraceStack.Count > 0 && search[backTraceStack.Peek().ID] > search[idPeek])
                        {
                            EventBAPair temp = backTraceStack.Pop();
                            int tempID = temp.ID;

                            component.Add(tempID);
                            onComponent.Add(tempID.ToString());
                            SCC2EventStepMapping.Add(tempID, temp.vm);
                        }

                        // A single state without a self loop is a trivial SCC and is not checked. A
                        // deadlock state loops through the automaton's idle steps (BuchiAutomata.Next).
                        int scc_count = component.Count;
                        if (scc_count > 1 || hasSelfLoop)
                        {
                            PrintMessage("A SCC of size " + scc_count + " is found");

                            // IsFair may remove states from component and recurse; on success
                            // FairSCC refers to this list, so the method returns without clearing
                            // it, leaving TaskStack, SCC2EventStepMapping and the tables for
                            // GetResultString.
                            bool isFair = IsFair(component);
                            if (isFair)
                            {
                                PrintMessage("The founded SCC is FAIR.");
                                return true;
                            }
                            else
                            {
                                PrintMessage("The founded SCC is NOT fair.");
                            }
                        }

                        // A rejected component leaves the cache and loses its accepting marks; its
                        // pairs stay numbered, so reaching them again only adds an edge.
                        foreach (int SCCIndex in component)
                        {
                            nextResult.Remove(SCCIndex);
                            BuchiFairTable.Remove(SCCIndex.ToString());
                        }

                        component.Clear();
                        SCC2EventStepMapping.Clear();
                    }
                    else
                    {
                        // Finished but not a root: the pair waits here until its root closes the
                        // component.
                        backTraceStack.Push(peekOne);
                    }
                }
            } while (TaskStack.Count > 0);

            // Every reachable pair was explored without finding a fair accepting component.
            return false;
        }

        /**
         * There is one and only one SCC is sufficient for LTL model checking.
         * **/
        private bool IsFair(List<int> StronglyConnectedComponents)
        {
            // Each check requires an accepting member and sets FairSCC on success; a fairness type
            // not listed is never fair.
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

        /**
         * The critical thing in the checking is that, if a model deadlocks and had been reported as a counter example,
         * the real counterexample may include the part of idle transition
         * **/
        private bool isFairUnderNoFairness(List<int> StronglyConnectedComponents)
        {
            // Weak fair and weak live sets are narrowed by intersection over the members, while
            // the strong sets are combined with Union.
            List<String> weakFairEvents = new List<String>();
            List<String> strongFairEvents = new List<String>();
            List<String> weakLiveEvents = new List<String>();
            List<String> strongLiveEvents = new List<String>();

            bool containsAcceptingState = false;
            List<String> eventInSCC = new List<String>();

            // Also gathers the event of each member's VM and whether any member is accepting.
            for (int tempindex = 0; tempindex < StronglyConnectedComponents.Count; tempindex++)
            {
                int index = StronglyConnectedComponents[tempindex];
                VM vmItem = SCC2EventStepMapping[index];

                //if VM model is dead lock, its Event must be idle, which usually does not be stored in the graph data structure.
                //if the SCC is a single point and it is a dead lock, we omit it.
                if (StronglyConnectedComponents.Count > 1 || (!vmItem.IsDeadLock))
                {
                    eventInSCC.Add(vmItem.Event);
                }

                if (BuchiFairTable.ContainsKey(index.ToString()))
                {
                    // As we have not implemented LIveness & Fairness assumptions, we have to check the acceptance ourselves.
                    containsAcceptingState = true;
                }

                // The first member seeds the four sets; a weak set that becomes empty is no longer
                // narrowed.
                if (tempindex == 0)
                {
                    strongLiveEvents = vmItem.GetStrongLiveEvents();
                    weakLiveEvents = vmItem.GetWeakLiveEvents();
                    strongFairEvents = vmItem.GetStrongFairEvents();
                    weakFairEvents = vmItem.GetWeakFairEvents();
                }
                else
                {
                    List<String> vmStrongLiveEvents = vmItem.GetStrongLiveEvents();
                    if (vmStrongLiveEvents.Count > 0)
                        Ultility.Ultility.Union(strongLiveEvents, vmStrongLiveEvents);

                    List<String> vmStrongFairEvents = vmItem.GetStrongFairEvents();
                    if (vmStrongFairEvents.Count > 0)
                        Ultility.Ultility.Union(strongFairEvents, vmStrongFairEvents);

                    if (weakLiveEvents.Count > 0)
                    {
                        List<String> vmWeakLiveEvents = vmItem.GetWeakLiveEvents();
                        weakLiveEvents = Ultility.Ultility.Intersect(weakLiveEvents, vmWeakLiveEvents);
                    }

                    if (weakFairEvents.Count > 0)
                    {
                        List<String> vmWeakFairEvents = vmItem.GetWeakFairEvents();
                        weakFairEvents = Ultility.Ultility.Intersect(weakFairEvents, vmWeakFairEvents);
                    }
                }
            }

            // Without an accepting member the component cannot witness a violating run.
            if (!containsAcceptingState)
            {
                return false;
            }

            // Each weak fair or weak live event still in its set must occur in the component, or
            // the component fails.
            for (int i = 0; i < weakFairEvents.Count; i++)
            {
                string strongFairVMEvent = weakFairEvents[i];
                if (!eventInSCC.Contains(strongFairVMEvent))
                {
                    return false;
                }
            }

            for (int i = 0; i < weakLiveEvents.Count; i++)
            {
                string weakLiveVMEvent = weakLiveEvents[i];
                if (!eventInSCC.Contains(weakLiveVMEvent))
                {
                    return false;
                }
            }

            // Strong fair or strong live events that never occur in the component are gathered;
            // the component can still pass once the states listing them are removed.
            List<string> weakToWorkWith = new List<string>(strongLiveEvents.Count);
            for (int i = 0; i < strongFairEvents.Count; i++)
            {
                string strongToWork = strongFairEvents[i];
                if (!eventInSCC.Contains(strongToWork))
                {
                    weakToWorkWith.Add(strongToWork);
                }
            }

            for (int i = 0; i < strongLiveEvents.Count; i++)
            {
                string strongToWork = strongLiveEvents[i];
                if (!eventInSCC.Contains(strongToWork))
                {
                    weakToWorkWith.Add(strongToWork);
                }
            }

            // Removes each member whose strong live or strong fair events include a gathered
            // event. Remove deletes the element at count, so count only advances past kept
            // members. Example: members [4, 6, 8] where only 6 lists such an event: count 0 keeps
            // 4, count 1 removes 6, count 1 then keeps 8, leaving [4, 8].
            if (weakToWorkWith.Count > 0)
            {
                //need to eliminate some vms, find a strongest one.
                int count = 0;
                while (count < StronglyConnectedComponents.Count)
                {
                    int index = StronglyConnectedComponents[count];
                    VM vmItem = SCC2EventStepMapping[index];

                    bool eliminated = false;
                    for (int i = 0; i < weakToWorkWith.Count; i++)
                    {
                        string temp1 = weakToWorkWith[i];
                        if (vmItem.GetStrongLiveEvents().Contains(temp1))
                        {
                            StronglyConnectedComponents.Remove(index);
                            eliminated = true;
                            break;
                        }
                        else if (vmItem.GetStrongFairEvents().Contains(temp1))
                        {
                            StronglyConnectedComponents.Remove(index);
                            eliminated = true;
                            break;
                        }
                    }

                    if (!eliminated)
                    {
                        ++count;
                    }
                }

                // The remaining states need not form one component, so they are searched again and
                // each sub-component goes back to IsFair.
                if (StronglyConnectedComponents.Count > 0)
                {
                    bool subResult = TarjanModelChecking2(StronglyConnectedComponents);

                    if (subResult)
                    {
                        return true;
                    }
                }
            }
            else
            {
                // Nothing needs removing, so the whole component is fair.
                FairSCC = StronglyConnectedComponents;
                return true;
            }

            return false;
        }

        /// <summary>
        /// Global fairness requires a closed component: every recorded edge of every member stays
        /// inside it, and every move of a member's process leads to a recorded successor. The
        /// component must also hold an accepting state.
        /// </summary>
        private bool IsGlobalFair(List<int> StronglyConnectedComponents)
        {
            bool containsAcceptingState = false;

            for (int tempindex = 0; tempindex < StronglyConnectedComponents.Count; tempindex++)
            {
                int index = StronglyConnectedComponents[tempindex];
                VM vmItem = SCC2EventStepMapping[index];

                List<int> outList = OutgoingTransitionTable[index];
                //the following condition does not check all possible steps since it is not the case because
                //the initial global state of the program must have been reachable to the global state.
                foreach (int t in outList)
                {
                    if (!(StronglyConnectedComponents.Contains(t)))
                    {
                        return false;
                    }
                }

                if (BuchiFairTable.ContainsKey(index.ToString()))
                {
                    containsAcceptingState = true;
                }

                // Moves are recomputed without partial order reduction and matched by state string
                // against the VMs of the recorded successors; the edge check above makes those
                // successors members, so SCC2EventStepMapping holds them. A move with no match can
                // leave the component, which makes it not fair.
                List<VM> nextList = vmItem.MakeOneMove(null);
                foreach (VM next in nextList)
                {
                    string nextCompressedStr = next.ToStateHashedString();
                    bool exists = false;
                    foreach (int t in outList)
                    {
                        VM tempNode = SCC2EventStepMapping[t];
                        if (tempNode.ToStateHashedString() == nextCompressedStr)
                        {
                            exists = true;
                            break;
                        }
                    }
                    if (exists == false)
                    {
                        return false;
                    }
                }
            }

            if (!containsAcceptingState)
            {
                return false;
            }

            FairSCC = StronglyConnectedComponents;
            return true;
        }

        /// <summary>
        /// Strong fairness: the component must be accepting, and an event enabled at some member
        /// but never taken inside the component makes that member unusable. Such members are
        /// removed and the rest searched again; with none to remove, the component is fair.
        /// </summary>
        private bool IsStrongFair(List<int> StronglyConnectedComponents)
        {
            bool containsAcceptingState = false;

            //last thing done, events in SCC are strong events
            List<String> eventInSCC = new List<String>();

            for (int tempindex = 0; tempindex < StronglyConnectedComponents.Count; tempindex++)
            {
                int index = StronglyConnectedComponents[tempindex];
                VM vmItem = SCC2EventStepMapping[index];

                // Collects the distinct events taken in the component, leaving out terminate, τ,
                // and the event of a lone deadlock state.
                if (!(eventInSCC.Contains(vmItem.Event) || vmItem.Event == "terminate" || vmItem.Event == "τ"))
                {
                    if (StronglyConnectedComponents.Count > 1 || (!vmItem.IsDeadLock))
                    {
                        //if the vm is not running a terminate or tau is a candidate event whose infinite occurrence is considered to be strongly fair
                        //ie, if it is O, then it must be present in the strong fair event set.
                        eventInSCC.Add(vmItem.Event);
                    }
                }

                if (BuchiFairTable.ContainsKey(index.ToString()))
                {
                    // As we have not implemented LIveness & Fairness assumptions, we have to check the acceptance ourselves.
                    containsAcceptingState = true;
                }
            }

            if (!containsAcceptingState)
            {
                return false;
            }

            // A member is added once per offending event; removing it a second time does nothing.
            List<int> neverSchedule = new List<int>();

            for (int tempindex = 0; tempindex < StronglyConnectedComponents.Count; tempindex++)
            {
                int index = StronglyConnectedComponents[tempindex];
                VM vmItem = SCC2EventStepMapping[index];

                List<string> enabled_events = vmItem.GetEnabled();
                foreach (string enabled in enabled_events)
                {
                    if (!eventInSCC.Contains(enabled))      //if the enabled is not a fair event, but eventually schedulable
                    {
                        neverSchedule.Add(index);
                    }
                }
            }

            if (neverSchedule.Count > 0)
            {
                foreach (int r in neverSchedule)
                {
                    StronglyConnectedComponents.Remove(r);
                }
                // If every member was removed, the component fails.
                if (StronglyConnectedComponents.Count > 0)
                {
                    bool subResult = TarjanModelChecking2(StronglyConnectedComponents);
                    if (subResult)
                    {
                        return true;
                    }
                }
                return false;
            }
            else
            {
                FairSCC = StronglyConnectedComponents;
                return true;
            }
        }

        /// <summary>
        /// Weak fairness: each event enabled at every member must be taken somewhere in the
        /// component. No member is removed here, so the whole component passes or fails.
        /// </summary>
        private bool IsWeakFair(List<int> StronglyConnectedComponents)
        {
            List<String> eventsAlwaysEnabled = null;
            bool containsAcceptingState = false;

            //last thing done, events in SCC are strong events
            List<String> eventInSCC = new List<String>();

            for (int tempindex = 0; tempindex < StronglyConnectedComponents.Count; tempindex++)
            {
                int index = StronglyConnectedComponents[tempindex];
                VM vmItem = SCC2EventStepMapping[index];

                if (!(eventInSCC.Contains(vmItem.Event) || vmItem.Event == "terminate" || vmItem.Event == "τ"))
                {
                    if (StronglyConnectedComponents.Count > 1 || (!vmItem.IsDeadLock))
                    {
                        //if the vm is not running a terminate or tau is a candidate event whose infinite occurrence is considered to be strongly fair
                        //ie, if it is O, then it must be present in the strong fair event set.
                        eventInSCC.Add(vmItem.Event);
                    }
                }

                // The first member seeds the set from GetEnabled; later members narrow it with
                // GetCurrentEvents, and an empty set stops narrowing. The list passed in always
                // holds at least one member, so the seed is set before it is read.
                if (tempindex == 0)
                {
                    eventsAlwaysEnabled = vmItem.GetEnabled();
                }
                else if (eventsAlwaysEnabled.Count > 0)
                {
                    List<string> vm_events = vmItem.GetCurrentEvents();
                    eventsAlwaysEnabled = Ultility.Ultility.Intersect(eventsAlwaysEnabled, vm_events);
                }

                if (BuchiFairTable.ContainsKey(index.ToString()))
                {
                    // As we have not implemented LIveness & Fairness assumptions, we have to check the acceptance ourselves.
                    containsAcceptingState = true;
                }
            }

            if (!containsAcceptingState)
            {
                return false;
            }

            // Example: if a is enabled at all three members but only b and c are taken, a fails
            // this check and the component is rejected.
            for (int i = 0; i < eventsAlwaysEnabled.Count; i++)
            {
                String eventAlwaysEnabled = eventsAlwaysEnabled[i];
                if (!(eventInSCC.Contains(eventAlwaysEnabled)))
                {
                    return false;
                }
            }

            FairSCC = StronglyConnectedComponents;
            return true;
        }



        /// <summary>
        /// Tarjan search limited to the given state set and its recorded edges, starting from its
        /// first element and then from any element not reached yet. Each component found is handed
        /// back to IsFair, which may recurse further.
        /// </summary>
        private bool TarjanModelChecking2(List<int> SCC)
        {
            List<int> component = new List<int>(64);               //stack
            Dictionary<int, int> search = new Dictionary<int, int>(64);
            Dictionary<int, int> low = new Dictionary<int, int>(64);
            Stack<int> backTraceStack = new Stack<int>(64);
            StringHashTable onComponent = new StringHashTable(64);   //those components are in stack controled by Tarjan's algorithm, but not ended yet.

            int index = 0;

            // intStack is the depth-first stack; only edges to ids in SCC are followed, and each
            // membership test scans that list.
            Stack<int> intStack = new Stack<int>(1024);
            intStack.Push(SCC[0]);

            do
            {
                int peekOne = intStack.Peek();

                List<int> outgoingList = OutgoingTransitionTable[peekOne];

                if (!search.ContainsKey(peekOne))
                {
                    search.Add(peekOne, index);
                    index++;
                }

                // Pushes the first unnumbered successor inside the set; if none is left the state
                // is finished.
                bool leaveToNew = true;
                for (int tempindex = 0; tempindex < outgoingList.Count; tempindex++)
                {
                    int actualID = outgoingList[tempindex];
                    if (SCC.Contains(actualID) && !search.ContainsKey(actualID))
                    {
                        intStack.Push(actualID);
                        leaveToNew = false;
                        break;
                    }
                }

                if (leaveToNew == true)
                {
                    // Same low-link rule as the main search, counting only successors inside the
                    // set.
                    low[peekOne] = search[peekOne];

                    bool hasSelfLoop = false;
                    for (int tempindex = 0; tempindex < outgoingList.Count; tempindex++)
                    {
                        int successorID = outgoingList[tempindex];

                        if (SCC.Contains(successorID))
                        {
                            if (successorID == peekOne)
                            {
                                hasSelfLoop = true;
                            }

                            if (!onComponent.ContainsKey(successorID.ToString()))
                            {
                                if (search[successorID] > search[peekOne])
                                    low[peekOne] = Math.Min(low[peekOne], low[successorID]);
                                else
                                    low[peekOne] = Math.Min(low[peekOne], search[successorID]);
                            }
                        }
                    }

                    intStack.Pop();
                    if (low[peekOne] == search[peekOne])
                    {
                        onComponent.Add(peekOne.ToString());
                        component.Add(peekOne);

                        while (backTraceStack.Count > 0 && search[backTraceStack.Peek()] > search[peekOne])
                        {
                            int temp = backTraceStack.Pop();

                            component.Add(temp);
                            onComponent.Add(temp.ToString());
                        }

                        // Besides multi-state and self-loop components, a state with no recorded
                        // edges at all is also checked.
                        if (outgoingList.Count == 0 || component.Count > 1 || hasSelfLoop)
                        {
                            // IsFair may shrink component and recurse; when it succeeds FairSCC
                            // refers to component, so the method returns without clearing it.
                            bool isFair = IsFair(component);
                            if (isFair)
                                return isFair;
                        }

                        component.Clear();
                    }
                    else
                    {
                        backTraceStack.Push(peekOne);
                    }
                }
                // After states were removed the set need not be connected, so a state no search
                // has reached starts a new one.
                if (intStack.Count == 0)
                {
                    int unsearched = SCC.FindIndex(delegate(int id) { return !search.ContainsKey(id); });
                    if (unsearched >= 0)
                        intStack.Push(SCC[unsearched]);
                }
            } while (intStack.Count > 0);

            return false;
        }

        /// <summary>
        /// Formats the verdict; on failure it fills CounterExampleTrace and the text from FairSCC.
        /// Path runs first because it moves the component state reached by the prefix to
        /// FairSCC[0], where every branch below starts.
        /// </summary>
        public override String GetResultString()
        {
            StringBuilder sb = new StringBuilder();
            StringBuilder sbCounterexample = new StringBuilder();

            sb.AppendLine("Verification Result:");
            if (VerificationResult == false)
            {
                sb.AppendLine("\t***The Assertion is NOT valid.***");

                // An empty FairSCC means no component was stored, as when the automaton supplied
                // the result directly.
                if (FairSCC.Count == 0)
                {
                    //for a LTL Counterexample which itself is not satisfiable, we only ask the counterexample be empty.
                    this.CounterExampleTrace = new List<VM>(0);

                    sb.AppendLine("\tThe LTL formula is UNSATISFIABLE!");
                }
                else
                {
                    sb.Append("\tCounterexample: ***");
                    //Backtrack a lead to the FairStates.

                    List<VM> aSubPath = Path();
                    this.CounterExampleTrace = new List<VM>(aSubPath.Count * 2);

                    Dictionary<int, bool> localVisited = new Dictionary<int, bool>(Ultility.Ultility.MC_INITIAL_SIZE);

                    int firstID = FairSCC[0];

                    if (FairSCC.Count == 1)
                    {
                        VM peekVM = SCC2EventStepMapping[firstID];

                        // The prefix is copied backwards, each step inserted at the front; a step
                        // whose text equals the one before it is skipped. τ steps stay in the
                        // trace but are not printed, and terminate is printed with a semicolon.
                        for (int i = aSubPath.Count - 1; i >= 0; i--)
                        {
                            VM item = aSubPath[i];
                            if (item.Event == "init" || (!(aSubPath[i - 1].ToString() == item.ToString())))
                            {
                                CounterExampleTrace.Insert(0, item);

                                if (item.Event != "τ" && item.Event != "terminate")
                                    sbCounterexample.Insert(0, item.Event + " -> ");
                                else if (item.Event == "terminate")
                                    sbCounterexample.Insert(0, item.Event + ";");
                            }
                        }

                        // A self loop on the single state gives a loop of one step. At a deadlock
                        // the loop is idle: the run ends in deadlock, unless its last step was
                        // terminate.
                        if (OutgoingTransitionTable[firstID].Contains(firstID) && !peekVM.IsDeadLock)
                        {
                            CounterExampleTrace.Add(peekVM);
                            sbCounterexample.Append("(" + peekVM.Event + " -> )*");

                            // LoopIndex points at the appended state, so the loop is that single
                            // step.
                            this.LoopIndex = CounterExampleTrace.Count - 1;
                        }
                        else if (aSubPath[aSubPath.Count - 1].Event != "terminate")
                        {
                            sbCounterexample.Append("deadlock!");
                        }
                    }
                    else
                    {
                        // With fair events the loop must cover the whole component: a depth-first
                        // walk inside FairSCC from FairSCC[0] appends each state when first
                        // popped, and where the walk gets stuck it appends a shortest route
                        // through visited states to the next stack entry or back to FairSCC[0].
                        if (HasFairEvents)
                        {
                            Stack<int> temp_stack = new Stack<int>(64);
                            temp_stack.Push(firstID);
                            do
                            {
                                int peek = temp_stack.Pop();
                                if (!localVisited.ContainsKey(peek))
                                {
                                    localVisited.Add(peek, false);
                                    CounterExampleTrace.Add(SCC2EventStepMapping[peek]);

                                    // The walk stops once the trace exceeds SIMULATION_BOUND
                                    // states.
                                    if (CounterExampleTrace.Count > Ultility.Ultility.SIMULATION_BOUND)
                                    {
                                        break;  //It is consider to be an error path.
                                    }

                                    List<int> out_list = OutgoingTransitionTable[peek];
                                    bool isAllLocalVisited = false;
                                    int firstLocalVisitedListInd = -1;
                                    int firstTempInd = -1;
                                    // For each successor inside the component: a visited one is
                                    // remembered, and an unvisited one not yet on the stack is
                                    // pushed and sets isAllLocalVisited. firstTempInd ends as the
                                    // last such successor seen.
                                    for (int i = 0; i < out_list.Count; i++)
                                    {
                                        if (FairSCC.Contains(out_list[i]))
                                        {

                                            firstTempInd = out_list[i];
                                            if (localVisited.ContainsKey(firstTempInd))
                                                firstLocalVisitedListInd = firstTempInd;
                                            else if (temp_stack.Contains(firstTempInd))
                                            {
                                                //do nothing.
                                            }
                                            else
                                            {
                                                isAllLocalVisited = true;
                                                temp_stack.Push(firstTempInd);
                                            }
                                        }
                                    }

                                    // No new successor was pushed, so visited entries are popped.
                                    // If an entry remains and no visited successor exists, the
                                    // last successor, which is still on the stack, is pushed again
                                    // so it comes next; otherwise a route from the visited
                                    // successor to the stack top is appended. With the stack empty
                                    // the walk returns to FairSCC[0].
                                    if (!isAllLocalVisited)
                                    {
                                        while (temp_stack.Count > 0 && localVisited.ContainsKey(temp_stack.Peek()))
                                        {
                                            temp_stack.Pop();
                                        }

                                        if (temp_stack.Count > 0)
                                        {
                                            if (firstLocalVisitedListInd == -1)
                                            {
                                                temp_stack.Push(firstTempInd);
                                            }
                                            else
                                            {
                                                //not first unvisited, then we need to find the shortest path from unvisited to head.
                                                FindShortestPath(firstLocalVisitedListInd, temp_stack.Peek(), localVisited, temp_stack);
                                            }
                                        }
                                        else
                                        {
                                            if (firstLocalVisitedListInd != firstID)
                                            {
                                                FindShortestPath(firstLocalVisitedListInd, firstID, localVisited, null);
                                            }
                                        }
                                    }

                                }
                            } while (temp_stack.Count > 0);

                            // The start state moves to the end, so the loop runs from its
                            // successor back to it, matching the prefix, which ends at the start
                            // state.
                            VM firstElement = CounterExampleTrace[0];
                            CounterExampleTrace.RemoveAt(0);
                            CounterExampleTrace.Add(firstElement);

                            sbCounterexample.Append("(");

                            // Only non-τ events are printed; a loop made only of τ steps prints a
                            // single τ.
                            bool printedID = false;
                            foreach (VM item in CounterExampleTrace)
                            {
                                if (item.Event != "τ")
                                {
                                    printedID = true;
                                    sbCounterexample.Append(item.Event + " -> ");
                                }
                            }

                            if (!printedID)
                            {
                                sbCounterexample.Append("τ -> ");
                            }

                            sbCounterexample.Append(")*");
                        }
                        else
                        {
                            // Without fair events the loop is a shortest route inside FairSCC to
                            // an accepting state, then a shortest cycle back to it. Example:
                            // members 5, 7, 9 with edges 5→7→9→5 and 9 accepting: the first call
                            // appends 7 and 9 and returns 9, so LoopIndex is 2; the second appends
                            // 5, 7, 9, and the loop printed starts at index 2.
                            int temp_int = FindShortestPathToAFairState(firstID, -1);
                            // If FairSCC[0] is itself accepting, nothing is appended and LoopIndex
                            // stays 0.
                            if (CounterExampleTrace.Count > 0)
                            {
                                foreach (VM item in CounterExampleTrace)
                                {
                                    sbCounterexample.Append(item.Event + " -> ");
                                }

                                this.LoopIndex = CounterExampleTrace.Count;
                            }

                            FindShortestPathToAFairState(temp_int, temp_int);

                            sbCounterexample.Append("(");

                            bool printedID = false;
                            for (int i = LoopIndex; i < CounterExampleTrace.Count; i++)
                            {
                                VM item = CounterExampleTrace[i];
                                if (item.Event != "τ")
                                {
                                    printedID = true;
                                    sbCounterexample.Append(item.Event + " -> ");
                                }
                            }

                            if (!printedID)
                            {
                                sbCounterexample.Append("τ -> ");
                            }

                            sbCounterexample.Append(")*");
                        }

                        {
                            // Prepends the prefix as in the single-state case; each inserted step
                            // moves LoopIndex on by one, so it still marks where the loop starts.
                            for (int i = aSubPath.Count - 1; i >= 0; i--)
                            {
                                VM item = aSubPath[i];
                                if (item.Event == "init" || (!(aSubPath[i - 1].ToString() == item.ToString())))
                                {
                                    CounterExampleTrace.Insert(0, item);

                                    if (item.Event != "τ")
                                        sbCounterexample.Insert(0, item.Event + " -> ");

                                    this.LoopIndex++;
                                }
                            }
                        }
                    }

                    sb.AppendLine(sbCounterexample.ToString());
                }
            }
            else
            {
                sb.AppendLine("\t***The Assertion (" + this.ToString() + ") is VALID.***");
            }
            sb.AppendLine();

            sb.AppendLine("Verification Setting:");
            sb.AppendLine("\tmethod: SCC-based Model Checking");
            sb.AppendLine("\tpartial order reduction: " + ApplyPOR);
            sb.AppendLine("\tparallel verification: " + ParallelVerification);
            // The component count is known only from the pool, so it is printed only in parallel
            // mode.
            if (ParallelVerification)
                sb.AppendLine("\tnumber of SCC founded: " + SCCCount);
            sb.AppendLine("\tfairness: " + FairnessType);
            sb.AppendLine();

            return sb.ToString();
        }

        /// <summary>
        /// Builds the counterexample prefix, the VMs from an initial pair to a state of FairSCC. It
        /// pops TaskStack down to the topmost entry whose event is init, adding each popped VM to
        /// SCC2EventStepMapping, then runs a breadth-first search from that initial pair over the
        /// states with a known VM. Returns the VM list ending at the matched state, or an empty
        /// list if none matches.
        /// </summary>
        private List<VM> Path()
        {
            while (TaskStack.Count > 0 && TaskStack.Peek().vm.Event != "init")
            {
                EventBAPair temp = TaskStack.Pop();
                // In the sequential search these are the root's ancestors, none of them in the
                // component, so Add meets no existing key.
                this.SCC2EventStepMapping.Add(temp.ID, temp.vm);
            }

            // An empty stack means the fair component is the first initial pair itself (a
            // deadlock at once), so the path is that step alone.
            if (TaskStack.Count == 0)
            {
                return new List<VM> { SCC2EventStepMapping[FairSCC[0]] };
            }

            // The topmost init entry stays on TaskStack; its id is where the breadth-first search
            // starts.
            int vmPrefixID = TaskStack.Peek().ID;
            SCC2EventStepMapping.Add(vmPrefixID, TaskStack.Peek().vm);

            Hashtable visited = new Hashtable(1000);
            Queue<int> bfsQueue = new Queue<int>();
            Queue<List<int>> strQueue = new Queue<List<int>>();

            bfsQueue.Enqueue(vmPrefixID);
            strQueue.Enqueue(new List<int>());

            visited.Add(vmPrefixID, null);

            // Component states are looked up by VM text; where two members share it, the accepting
            // one is kept.
            Dictionary<string, int> copyOfFairSCCDict = new Dictionary<string, int>(FairSCC.Count);
            foreach (int id in FairSCC)
            {
                string vmString = SCC2EventStepMapping[id].ToString();
                if (!copyOfFairSCCDict.ContainsKey(vmString))
                    copyOfFairSCCDict.Add(vmString, id);
                else if (BuchiFairTable.ContainsKey(id.ToString()))
                    copyOfFairSCCDict[vmString] = id;
            }

            do
            {
                int peekID = bfsQueue.Dequeue();
                List<int> peekQueue = strQueue.Dequeue();
                // States with no VM in the map are neither matched nor expanded, so the search
                // stays on the stack route and the component.
                if (SCC2EventStepMapping.ContainsKey(peekID))
                {
                    List<int> tempQueue = new List<int>();
                    tempQueue.AddRange(peekQueue);
                    // strQueue holds, for each queued id, the path to its parent; the id itself is
                    // appended here.
                    tempQueue.Add(peekID);

                    String tempString = SCC2EventStepMapping[peekID].ToString();
                    if (copyOfFairSCCDict.ContainsKey(tempString))
                    {
                        List<VM> pathVMs = new List<VM>(tempQueue.Count);
                        foreach (int ids in tempQueue)
                        {
                            pathVMs.Add(SCC2EventStepMapping[ids]);
                        }

                        int index = copyOfFairSCCDict[tempString];
                        // Moving the matched id to the front makes it the start of the loop built
                        // by GetResultString.
                        FairSCC.Remove(index);
                        FairSCC.Insert(0, index);       //what we need is to move this element to the first position into the list

                        return pathVMs;
                    }

                    List<int> nextGroup = OutgoingTransitionTable[peekID];
                    for (int index = 0; index < nextGroup.Count; index++)
                    {
                        int next = nextGroup[index];
                        if (!visited.ContainsKey(next))
                        {
                            visited.Add(next, null);
                            bfsQueue.Enqueue(next);
                            strQueue.Enqueue(tempQueue);
                        }
                    }
                }
            } while (bfsQueue.Count > 0);

            // Empty when no state with a known VM matches a component state.
            return new List<VM>(0);
        }

        /// <summary>
        /// Breadth-first search from start over states that are both locally visited and in
        /// FairSCC, looking for an edge into end. The route found, from start up to the state
        /// before end, is appended to CounterExampleTrace; end itself is left for the caller's
        /// walk. If no such edge exists, the last route dequeued is appended and that state's
        /// unvisited successors are pushed on outStack.
        /// </summary>
        private void FindShortestPath(int start, int end, Dictionary<int, bool> localVisited, Stack<int> outStack)
        {
            int hashTableSize = localVisited.Count;
            Hashtable visited = new Hashtable(hashTableSize);
            Queue<int> bfsQueue = new Queue<int>();
            Queue<List<int>> strQueue = new Queue<List<int>>();

            bfsQueue.Enqueue(start);
            strQueue.Enqueue(new List<int>());

            visited.Add(start, null);

            List<int> outList = null;
            int elementToPut = -1;
            List<int> nextGroup;

            do
            {
                elementToPut = bfsQueue.Dequeue();
                List<int> strList = strQueue.Dequeue();
                outList = new List<int>(strList);

                outList.Add(elementToPut);

                nextGroup = OutgoingTransitionTable[elementToPut];
                for (int index = 0; index < nextGroup.Count; index++)
                {
                    int next = nextGroup[index];
                    // end is tested before the visited filter, so it may be a state the walk has
                    // not visited yet.
                    if (next == end)
                    {
                        foreach (int element in outList)
                        {
                            CounterExampleTrace.Add(SCC2EventStepMapping[element]);
                        }
                        return;
                    }

                    if (localVisited.ContainsKey(next)
                        && FairSCC.Contains(next)
                        && !visited.ContainsKey(next))
                    {
                        visited.Add(next, null);
                        bfsQueue.Enqueue(next);
                        strQueue.Enqueue(outList);
                    }
                }
            } while (bfsQueue.Count > 0);

            foreach (int element in outList)
            {
                CounterExampleTrace.Add(SCC2EventStepMapping[element]);
            }
            // Successors of the last state dequeued that the walk has not visited become pending
            // entries on outStack.
            nextGroup = OutgoingTransitionTable[elementToPut];
            for (int index = 0; index < nextGroup.Count; index++)
            {
                int next = nextGroup[index];
                if (!localVisited.ContainsKey(next))
                {
                    outStack.Push(next);
                }
            }
        }

        /// <summary>
        /// Breadth-first search inside FairSCC from start. With end -1 it stops at the nearest
        /// accepting state; otherwise it stops at end reached after at least one step, which gives
        /// a cycle when end equals start. The states after start on the route are appended to
        /// CounterExampleTrace, and the id reached is returned, or -1 if none is.
        /// </summary>
        private int FindShortestPathToAFairState(int start, int end)
        {
            int hashTableSize = 8;

            Hashtable visited = new Hashtable(hashTableSize);
            Queue<int> bfsQueue = new Queue<int>();
            Queue<List<int>> strQueue = new Queue<List<int>>();

            // start is not marked visited, so the search can come back to it to close a cycle.
            bfsQueue.Enqueue(start);
            strQueue.Enqueue(new List<int>());

            do
            {
                int elementToPut = bfsQueue.Dequeue();
                List<int> strList = strQueue.Dequeue();
                List<int> outList = new List<int>();
                outList.AddRange(strList);

                outList.Add(elementToPut);

                // strList.Count > 0 keeps start from matching itself before any step is taken.
                if (((end == -1) && BuchiFairTable.ContainsKey(elementToPut.ToString()))
                    || (strList.Count > 0 && end == elementToPut))
                {
                    for (int i = 1; i < outList.Count; i++)
                    {
                        this.CounterExampleTrace.Add(this.SCC2EventStepMapping[outList[i]]);
                    }

                    return elementToPut;
                }

                List<int> nextGroup = OutgoingTransitionTable[elementToPut];
                for (int index = 0; index < nextGroup.Count; index++)
                {
                    int next = nextGroup[index];

                    if (FairSCC.Contains(next) && !visited.ContainsKey(next))
                    {
                        visited.Add(next, null);
                        bfsQueue.Enqueue(next);
                        strQueue.Enqueue(outList);
                    }
                }

            } while (bfsQueue.Count > 0);

            return -1;
        }
    }
}
