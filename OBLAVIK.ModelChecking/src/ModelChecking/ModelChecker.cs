using System;
using System.Collections.Generic;
using System.Collections;
using System.ComponentModel;
using OBLAVIK.ModelChecking.CSP;
using OBLAVIK.ModelChecking.Ultility;
using OBLAVIK.ModelChecking.Expressions.ExpressionClass;
using OBLAVIK.ModelChecking.LTL.Class;

namespace OBLAVIK.ModelChecking.ModelChecking
{
    /// <summary>
    /// Class <code>ModelChecker</code> implements all the checking in the Model Checker interface
    /// </summary>
    public class ModelChecker : ModelCheckerBase
    {
#region Global Variables
        protected Dictionary<string,bool> visited;
        private Dictionary<string,int> StepHashingTable;
        private Dictionary<int,List<int>> OutgoingTransitionTable;
        private Hashtable BuchiFairTable;
        private Dictionary<int,VM> SCC2EventStepMapping;
        private List<int> FairSCC;
        private bool HasFairEvents;
        private List<VM> CounterExampleTrace;
#endregion


#region Public Methods
        /// <summary>
        /// Initailsation of Model Checking. This function is called once and only once to initialise the specifiaction, assertion and fairness type before ModelCheckingThread is started.
        /// </summary>
        /// <param name="isi">BackgroundWorker that runs the verfication. It is needed to capture <code>CancelRequested</code>, and callback the main thread for progressing information.</param>
        /// <param name="spec">The specification that the user wants to verify</param>
        /// <param name="assert">The assertion that the user wants to use to verify the speicfication against. The assertion is assumed to be syntactically correct.</param>
        /// <param name="type">Fairness Type</param>
        public ModelChecker(ISynchronizeInvoke isi, Specification spec, Assertion assert, FairnessType type) : base(isi, spec, assert)
        {
            this.StepHashingTable = new Dictionary<string, int>(Ultility.Ultility.MC_INITIAL_SIZE);
            this.OutgoingTransitionTable  = new Dictionary<int, List<int>>(Ultility.Ultility.MC_INITIAL_SIZE);
            this.BuchiFairTable = new Hashtable(Ultility.Ultility.MC_INITIAL_SIZE);
            this.FairnessType = type;
            // Fair-event handling is on when any fairness type is chosen, or when the
            // specification itself marks some events as fair. With NO_FAIRNESS and no fair events
            // in the spec it stays false.
            if (this.FairnessType != FairnessType.NO_FAIRNESS || spec.HasFairEvent == true)
                this.HasFairEvents = true;//only set WF or SF whent there is fair event specified
            else
                this.HasFairEvents = false;
            this.visited = new Dictionary<string, bool>(Ultility.Ultility.MC_INITIAL_SIZE);
            this.SCC2EventStepMapping = new Dictionary<int, VM>(64);
        }
#endregion

#region Model Checking Functions
#region Reachability Checking
        /// <summary>
        /// Checking reachabiliity using LTL techique. Reachability checking has been converted in to LTL formula and passed to LTL model checking (using Buchi Automaton).
        /// </summary>
        /// <returns>True if it is reachable; false otherwise.</returns>        
        protected override bool CheckReachable()
        {
            // Partial order reduction is kept only for IndexInterleave or IndexParallel
            // specifications. Once this sets ApplyPOR to false it stays false for every later
            // check on this instance, because the flag is overwritten rather than computed
            // locally.
            if (this.ApplyPOR)
                this.ApplyPOR = this.Specification is IndexInterleave || this.Specification is IndexParallel;

            Expression reachExpr = this.Assertion.ReachableStateCondition;

            // The visited table is shared by all checks on this instance, so it must be emptied
            // first. Otherwise states seen in an earlier check would be skipped here.
            visited.Clear();
            
            this.CounterExampleTrace = new List<VM>(64);

            VM init = new VM(this.Specification, "init", this.GlobalEnv, this.Channels);                        


            Stack<VM> statestack = new Stack<VM>(1000);
            

            
            // States are identified by their ToString form. Two VMs with equal strings count as
            // one state and only the first is explored.
            visited.Add(init.ToString(),false);            

            statestack.Push(init);
            
            // depths runs in step with statestack: each push to one is matched by a push to the
            // other, so both pops in the loop always belong to the same state.
            Stack<int> depths = new Stack<int>(1000);
            depths.Push(0);
            // ProcessID and LastDepths run in step with CounterExampleTrace. Entry k of each
            // describes the k-th state on the current DFS path from init.
            List<string> ProcessID = new List<string>(1000);
            List<int> LastDepths = new List<int>(1000);
            do
            {
                //if procedd has been terminated. 
                if (this.CancelRequested)
                {
                    // A cancelled run still adds the states seen so far to VisitedStates. It
                    // reports "not reachable", which the caller has to tell apart from a finished
                    // search.
                    VisitedStates += visited.Count;
                    return false;
                }

                VM stepping = statestack.Pop();
                int currentdepth = depths.Pop();

                //Update Search depth in case we are going to save the stack in the end.
                if (this.SearchDepth < currentdepth) this.SearchDepth = currentdepth;

                //This method explains the algorithm of updating counter example. The algorithm supports trasitional DFS. As the program
                //is running, it keeps two stacks in memory. The first one the stack containing all the states visited and the second one
                //containing the dpeths of the correcponding states. Once the rechabiltiy property is held, the size of the second state 
                //can reflect the length of the couter example.
                while (currentdepth > 0 && LastDepths[LastDepths.Count - 1] >= currentdepth)
                {
                    // Entries at the same or a deeper level than the popped state belong to a
                    // branch that is already finished, so they are dropped. Example: the trace
                    // holds depths [0,1,2,3] and the popped state has depth 2. Two entries (depths
                    // 3 and 2) are removed, leaving [0,1], and the new state is then appended at
                    // depth 2.
                    ProcessID.RemoveAt(ProcessID.Count - 1);
                    LastDepths.RemoveAt(LastDepths.Count - 1);
                    this.CounterExampleTrace.RemoveAt(CounterExampleTrace.Count - 1);
                }

                // The condition is tested when a state is popped, not when it is pushed. So the
                // returned trace always ends with the state that satisfies it, and a satisfying
                // init state gives a trace of length one.
                if (stepping.EvaluateCondition(reachExpr))
                {
                    this.CounterExampleTrace.Add(stepping);
                    VisitedStates += visited.Count;

                    //Giving the reason of block for this particular check
                    this.CounterExample = new CounterExample("", this.CounterExampleTrace);

                    return true;
                }
                else
                {
                    this.CounterExampleTrace.Add(stepping);
                    ProcessID.Add(stepping.Process.ProcessID);
                    LastDepths.Add(currentdepth);

                    List<VM> nextstates;
                    if (this.ApplyPOR)
                    {
                        // The reduced successor set is told which variables the condition reads
                        // and which processes are on the current path. The empty list means no
                        // events are treated as visible for this check.
                        nextstates = stepping.Ample4NextFreeLTL(new List<string>(0), reachExpr.Vars, ProcessID);                       
                    }
                    else
                    {
                        nextstates = stepping.MakeOneMove(null);
                    }

                    Transitions += nextstates.Count;

                    // Successors are pushed in reverse so that nextstates[0] is popped first. This
                    // keeps the DFS order the same as the order in which the VM lists moves.
                    for (int i = nextstates.Count - 1; i >= 0; i--)
                    {
                        VM newstep = nextstates[i];
                        string s = newstep.ToString();
                        // A state is marked visited when it is pushed, not when it is popped. Each
                        // state therefore enters the stack at most once, and the stack size is
                        // bounded by the number of distinct states.
                        if (!visited.ContainsKey(s))
                        {
                            visited.Add(s, false);
                            statestack.Push(newstep);
                            depths.Push(currentdepth + 1);
                        }
                    }
                }
            } while (statestack.Count > 0);

            VisitedStates += visited.Count;
            return false;
        }

        #endregion
        #region Deadlock Checking
        /// <summary>
        /// Deadlock checking algorithm. It has an extra function compared to reachability checking. that is to call GetEnabled() to see if there are any avaiable moves and hence determines whether a state is a deadlock or not.
        /// </summary>
        /// <returns>True if it there is no deadlock; false otherwise.</returns>       
        protected override bool CheckDeadlock()
        {
            // Clearing happens before the POR decision and before init is added, for the same
            // reason as in reachability checking.
            visited.Clear();
            if (this.ApplyPOR)
                this.ApplyPOR = this.Specification is IndexInterleave || this.Specification is IndexParallel;
            
            this.CounterExampleTrace = new List<VM>(64);

            VM init = new VM(this.Specification, "init", this.GlobalEnv, this.Channels);

       
            Stack<VM> statestack = new Stack<VM>(1000);


            visited.Add(init.ToString(), false);
            statestack.Push(init);
            Stack<int> depths = new Stack<int>(1000);
            depths.Push(0);
            List<int> LastDepths = new List<int>(1000);

            do
            {
                //if procedd has been terminated. 
                if (this.CancelRequested)
                {
                    VisitedStates += visited.Count;
                    return false;
                }

                VM stepping = statestack.Pop();
                int currentdepth = depths.Pop();

                //Update Search depth in case we are going to save the stack in the end.
                if (this.SearchDepth < currentdepth) this.SearchDepth = currentdepth;

                //The following counter example updating algorithm is explained in the reachable check algorithm. Only subtlity is that in deadlock checking, we cannot add 
                //the next state to counter example trace because we don't know what the next one is.
                while (currentdepth > 0 && LastDepths[LastDepths.Count-1] >= currentdepth)
                {
                    LastDepths.RemoveAt(LastDepths.Count - 1);
                    this.CounterExampleTrace.RemoveAt(CounterExampleTrace.Count - 1);
                }

                // The current state is appended before its deadlock test, so a deadlock
                // counterexample ends with the deadlocked state itself.
                this.CounterExampleTrace.Add(stepping);
                LastDepths.Add(currentdepth);

                List<VM> nextstates;
                if (this.ApplyPOR)
                {
                    nextstates = stepping.Ample4Deadlock();
                }
                else
                {
                    nextstates = stepping.MakeOneMove(null);
                }


                // Successors are computed before the deadlock test; IsDeadLock is read only after
                // MakeOneMove or Ample4Deadlock has run on this state.
                Transitions += nextstates.Count;

                // The return value means "deadlock free". Finding a deadlock returns false with a
                // counterexample. A cancelled run also returns false, but without one.
                if (stepping.IsDeadLock)
                {
                    VisitedStates += visited.Count;
                    this.CounterExample = new CounterExample("", this.CounterExampleTrace);

                    return false;
                }

                for (int i = nextstates.Count - 1; i >= 0; i--)
                {
                    VM newstep = nextstates[i];
                    string s = newstep.ToString();
                    if (!visited.ContainsKey(s))
                    {
                        visited.Add(s, false);
                        statestack.Push(newstep);
                        depths.Push(currentdepth + 1);
                    }
                }
            } while (statestack.Count > 0);
            
            VisitedStates += visited.Count;
            return true;
        }
        #endregion

        #region Safety checking
        /// <summary>
        /// DFS over the product of the system and the Büchi automaton BA. Reaching a pair whose
        /// automaton state is accepting returns true with the path to it; exhausting the product
        /// returns false. No cycle is needed, so plain DFS is enough here.
        /// </summary>
        protected bool CheckSafety()
        {
            visited.Clear();
            Stack<EventBAPair> statestack = new Stack<EventBAPair>(1000);
            this.CounterExampleTrace = new List<VM>(64);

            Stack<int> depths = new Stack<int>(1000);
            List<string> ProcessID = new List<string>(1000);
            List<int> LastDepths = new List<int>(1000);

            //Initial state must be the same 
            VM init = new VM(this.Specification, "init", this.GlobalEnv, this.Channels);
            // There can be several initial pairs, one per initial automaton transition that init
            // allows. All of them start at depth 0.
            List<EventBAPair> pairs = this.BA.GetInitialPairs(init);
            for (int i = 0; i < pairs.Count; i++)
            {
                EventBAPair pair = pairs[i];
                visited.Add(pair.ToString(), false);
                statestack.Push(pair);
                // Depth 0 for every initial pair means that popping one root clears the whole
                // trace built under the previous root, because the trimming loop drops every
                // entry at depth 0 or deeper. Any trace from a finished root is discarded
                // before the next one starts.
                depths.Push(0);
            }

            do
            {
                //if procedd has been terminated. 
                if (this.CancelRequested)
                {
                    VisitedStates += visited.Count;
                    return false;
                }

                EventBAPair pair2 = statestack.Pop();
                int currentdepth = depths.Pop();

                //Update Search depth in case we are going to save the stack in the end.
                if (this.SearchDepth < currentdepth) this.SearchDepth = currentdepth;

                while (LastDepths.Count > 0 && LastDepths[LastDepths.Count - 1] >= currentdepth)
                {
                    ProcessID.RemoveAt(ProcessID.Count - 1);
                    LastDepths.RemoveAt(LastDepths.Count - 1);
                    this.CounterExampleTrace.RemoveAt(CounterExampleTrace.Count - 1);
                }

                // Only the system VM of each pair goes into the trace; the automaton states along
                // the path are not recorded.
                if (pair2.state.isFinal)
                {
                    this.CounterExampleTrace.Add(pair2.evt);

                    VisitedStates += visited.Count;

                    //Giving the reason of block for this particular check
                    this.CounterExample = new CounterExample("", this.CounterExampleTrace);

                    return true;
                }
                else
                {
                    this.CounterExampleTrace.Add(pair2.evt);
                    ProcessID.Add(pair2.evt.Process.ProcessID);
                    LastDepths.Add(currentdepth);

                    List<VM> nextstates;
                    if (this.ApplyPOR)
                    {
                        // With POR, the events and variables the automaton observes are passed as
                        // visible, so reduction cannot hide a step the automaton reacts to.
                        nextstates = pair2.evt.Ample4NextFreeLTL(this.BA.VisibleEvent, this.BA.VisibleVariables, ProcessID);
                    }
                    else
                    {
                        nextstates = pair2.evt.MakeOneMove(null);
                    }

                    // BA.Next pairs every system successor with every automaton successor allowed
                    // from pair2.state. Transitions therefore counts product edges, not system
                    // moves.
                    List<EventBAPair> nextPairs = this.BA.Next(nextstates, pair2.evt, pair2.state);
                    Transitions += nextPairs.Count;

                    for (int i = nextPairs.Count - 1; i >= 0; i--)
                    {
                        EventBAPair newstep = nextPairs[i];
                        string s = newstep.ToString();
                        if (!visited.ContainsKey(s))
                        {
                            visited.Add(s, false);
                            statestack.Push(newstep);
                            depths.Push(currentdepth + 1);
                        }
                    }
                }
            } while (statestack.Count > 0);

            VisitedStates += visited.Count;
            return false;
        }
#endregion
        #region Model Checking
        protected override bool ModelChecking()
        {
            // Same POR restriction as in reachability checking. ModelChecking returns true when
            // the property holds, which is the negation of "a fair accepting component exists".
            if (this.ApplyPOR)
                this.ApplyPOR = this.Specification is IndexInterleave || this.Specification is IndexParallel;

            //We do not use recurison deepth iteration any more. Some slowdown but smaller memory footprint. Always Tarjan Algorithm
            bool SCCFound = TarjanModelChecking();
            return !SCCFound;
        }

        /// <summary>
        /// Use Tarjan's Algorithm to find strongly connected components in the product of the specificaiton and the buchi automaton. It works as iterative version
        /// of tarjan's algorithm with all the unncessary recusive operations replaced by local loops. 
        /// </summary>
        /// <returns>True if a fair strongly connnected component is found. False otherwise</returns>
        private bool TarjanModelChecking()
        {
            // All product tables are rebuilt on each run. IDs are dense integers handed out in
            // discovery order, and OutgoingTransitionTable, SearchIDs, LowLinks and BuchiFairTable
            // are all keyed by them.
            StepHashingTable.Clear();
            OutgoingTransitionTable.Clear();
            SCC2EventStepMapping.Clear();
            BuchiFairTable.Clear();


            //This is the search stack containing all the nodes in the depth
            Stack<EventBAPair> statestack = new Stack<EventBAPair>(5000);

            VM init = new VM(this.Specification, "init", this.GlobalEnv, this.Channels);

            List<string> ProcessID = new List<string>();

            List<EventBAPair> pairs = this.BA.GetInitialPairs(init);

            //Initialise the stack with the initial states
            int i;
            // Initial pairs take IDs 0..n-1, so StepHashingTable.Count is the next free ID once
            // the loop ends. Accepting initial pairs are recorded here, as are pairs found later.
            for (i = 0; i < pairs.Count; i++)
            {
                EventBAPair pair = pairs[i];
                pair.ID = i;

                statestack.Push(pair);
                StepHashingTable.Add(pair.ToString(), i);
                OutgoingTransitionTable.Add(i, new List<int>());
                if (pair.state.isFinal)
                    BuchiFairTable.Add(i, null);
                ProcessID.Add(init.Process.ProcessID);
            }

            //Tarjan Algorithm support. Search id is the index of a state in the search tree; LowLinks contain the low 
            //link value of a state as defined in the algorithm.
            List<int> SCC = new List<int>();
            // IsInStack holds the IDs of states already assigned to a finished component. The
            // low-link loop ignores them, so edges into closed components do not lower a low link.
            Hashtable IsInStack = new Hashtable();
            Dictionary<int, int> SearchIDs = new Dictionary<int, int>();
            Dictionary<int, int> LowLinks = new Dictionary<int, int>();
            // States whose low link is below their own search ID wait here until their component
            // root is closed. The root then collects every waiting state with a larger search ID.
            Stack<EventBAPair> TemporaryStatesInSCC = new Stack<EventBAPair>();
            int Search__id = 0;

            // The successors of each state are computed once and stored here. When the DFS comes
            // back to a state that is still on the stack, it resumes from the remaining successors
            // instead of regenerating them.
            Dictionary<int, List<EventBAPair>> OriginalSuccessors = new Dictionary<int, List<EventBAPair>>();
            //keeping all the successors in a dictionry for the sake of progressive model checking. Visited map to the state that the
            //outgoing transition must visited already when pop the search tree.

            PrintMessage("Start to find the Strongly Connected Component of graph.");

            do
            {
                // The search stack holds exactly the current DFS path, so its size is the current
                // depth.
                if (this.SearchDepth < statestack.Count)
                    this.SearchDepth = statestack.Count;

                //if procedd has been terminated. 
                if (this.CancelRequested)
                {
                    VisitedStates += StepHashingTable.Count;
                    return false;
                }

                //Get the top node in the statestack without poping it
                EventBAPair currentpair = statestack.Peek();
                VM currentevt = currentpair.evt;
                State currentstate = currentpair.state;

                int ID = currentpair.ID;

                List<int> OutgoingStates = OutgoingTransitionTable[ID];

                //Assign DFS number for the state that the tarjan algorithm is going to visit
                if (!SearchIDs.ContainsKey(ID))
                {
                    SearchIDs.Add(ID, Search__id);
                    Search__id++;
                }

                bool available_moves = true;

                if (OriginalSuccessors.ContainsKey(ID))
                {
                    List<EventBAPair> NextSteps = OriginalSuccessors[ID];
                    if (NextSteps.Count > 0)
                    {
                        // At most one unexplored successor is pushed per iteration. Successors
                        // that are already numbered are removed for good, and the rest stay in
                        // NextSteps for later visits.
                        for (int i2 = NextSteps.Count - 1; i2 >= 0; i2--)
                        {
                            EventBAPair nextpair = NextSteps[i2];
                            int nextID = nextpair.ID;

                            if (SearchIDs.ContainsKey(nextID))
                            {
                                NextSteps.RemoveAt(i2);
                                continue;
                            }

                            if (available_moves)
                            {
                                statestack.Push(nextpair);
                                ProcessID.Add(nextpair.evt.Process.ProcessID);
                                available_moves = false;
                                NextSteps.RemoveAt(i2);
                                continue;
                            }
                        }
                    }
                }
                else
                {
                    List<VM> nextstates;
                    if (this.ApplyPOR)
                    {
                        nextstates = currentevt.Ample4NextFreeLTL(this.BA.VisibleEvent, this.BA.VisibleVariables, ProcessID);
                    }
                    else
                        nextstates = currentevt.MakeOneMove(null);

                    //Get the next states after applying the visible vars and the buchi automaton
                    List<EventBAPair> nextPairs = this.BA.Next(nextstates, currentevt, currentstate);
                    Transitions += nextPairs.Count;

                    //For Deep First Search, we use a stack and push the other nodes in the stack
                    for (int j = nextPairs.Count - 1; j >= 0; j--)
                    {
                        EventBAPair nextPair = nextPairs[j];

                        //If this is a existing next state, we don't need to assign a new hashing number
                        string s = nextPair.ToString();

                        // An already-known product state keeps its ID. The edge is always
                        // recorded, even when the target is numbered, because the low-link pass
                        // needs every edge.
                        if (StepHashingTable.ContainsKey(s))
                        {
                            int id = StepHashingTable[s];

                            OutgoingStates.Add(id);

                            if (!SearchIDs.ContainsKey(id))
                            {
                                nextPair.ID = id;

                                if (available_moves)
                                {
                                    statestack.Push(nextPair);
                                    ProcessID.Add(nextPair.evt.Process.ProcessID);

                                    available_moves = false;
                                    nextPairs.RemoveAt(j);
                                    continue;
                                }
                                else
                                {
                                    nextPairs[j] = nextPair;
                                }
                            }
                            else
                            {
                                // Targets that already have a DFS number are not kept as pending
                                // successors. Their effect on the low link comes from
                                // OutgoingStates instead.
                                nextPairs.RemoveAt(j);
                            }
                        }
                        else
                        {
                            // A new state gets ID equal to the current table size, matching the
                            // dense numbering started with the initial pairs.
                            int id = StepHashingTable.Count;

                            StepHashingTable.Add(s, id);
                            OutgoingTransitionTable.Add(id, new List<int>(8));

                            nextPair.ID = id;

                            //if the state is an accepting state, then put it to 
                            if (nextPair.state.isFinal)
                                BuchiFairTable.Add(id, null);


                            //Record away the transitions
                            OutgoingStates.Add(id);


                            if (available_moves)
                            {
                                statestack.Push(nextPair);
                                ProcessID.Add(nextPair.evt.Process.ProcessID);
                                available_moves = false;
                                nextPairs.RemoveAt(j);
                            }
                            else
                            {
                                nextPairs[j] = nextPair;
                            }
                        }
                    }

                    // What remains in nextPairs are the unexplored successors that were not pushed
                    // this round; they are resumed from OriginalSuccessors. Add throws if ID is
                    // already present, which the outer ContainsKey branch prevents.
                    OriginalSuccessors.Add(ID, nextPairs);
                }


                // available_moves still true means no successor was pushed, so every successor of
                // this state is finished and its low link can be settled.
                if (available_moves)
                {
                    int min = SearchIDs[ID];
                    LowLinks[ID] = min;

                    bool backedge = false;

                    //Iterate through all the states in the post state of current state and find the minimum lowlink value
                    for (int k = 0; k < OutgoingStates.Count; k++)
                    {
                        int child = OutgoingStates[k];

                        if (child == ID) backedge = true;

                        if (!IsInStack.ContainsKey(child))
                        {
                            // A child with a larger DFS number was explored below this state, so
                            // its low link is inherited. Any other child was reached by a cross or
                            // back edge, so only its DFS number counts.
                            if (SearchIDs[child] > SearchIDs[ID])
                            {
                                LowLinks[ID] = Math.Min(LowLinks[ID], LowLinks[child]);
                            }
                            else
                            {
                                LowLinks[ID] = Math.Min(LowLinks[ID], SearchIDs[child]);
                            }
                        }
                    }

                    // The state leaves the DFS path here, and ProcessID is trimmed with it so POR
                    // sees only the processes still on the path.
                    statestack.Pop();
                    ProcessID.RemoveAt(ProcessID.Count - 1);

                    // A state whose low link equals its own DFS number is the root of a component.
                    // It and all waiting states with a larger DFS number form that component.
                    if (LowLinks[ID] == SearchIDs[ID])
                    {
                        SCC.Add(ID);
                        SCC2EventStepMapping.Add(ID, currentevt);

                        IsInStack.Add(ID, null);

                        //Pop states but not removed so that we are able to find all the states in the SCC
                        while (TemporaryStatesInSCC.Count > 0 && SearchIDs[TemporaryStatesInSCC.Peek().ID] > SearchIDs[ID])
                        {
                            EventBAPair temppair = TemporaryStatesInSCC.Pop();
                            int tempID = temppair.ID;
                            SCC.Add(tempID);
                            IsInStack.Add(tempID, null);

                            SCC2EventStepMapping.Add(tempID, temppair.evt);
                        }

                        // A one-state component is checked only if it is a deadlock or has a
                        // self-loop. A single state with neither cannot be visited forever and
                        // cannot witness an infinite run.
                        if (currentevt.IsDeadLock || SCC.Count > 1 || backedge)
                        {
                            PrintMessage("A strongly connected component of size " + SCC.Count + " is found.");

                            bool fair = this.IsFair(SCC);
                            if (fair)
                            {
                                PrintMessage("The founded strongly connected component is fair.");
                                VisitedStates += StepHashingTable.Count;
                                // At this point statestack holds the DFS path down to the parent
                                // of the component root, which the counterexample uses as the stem
                                // leading into the loop.
                                this.CounterExample = new CounterExample("", OutgoingTransitionTable, SCC2EventStepMapping, BuchiFairTable, FairSCC, statestack, this.HasFairEvents);
                                return true;
                            }
                            else
                            {
                                PrintMessage("The founded strongly connected component is not fair.");
                            }
                        }


                        // Entries for a closed, non-fair component are dropped. Its states keep
                        // their IDs, DFS numbers and IsInStack marks, so they are never explored
                        // again.
                        foreach (int connectedComponent in SCC)
                        {
                            OriginalSuccessors.Remove(connectedComponent);
                            BuchiFairTable.Remove(connectedComponent);
                        }

                        SCC.Clear();
                        // SCC2EventStepMapping holds only the component being judged. The fairness
                        // helpers read it as the map from component state IDs to their VMs.
                        SCC2EventStepMapping.Clear();
                    }
                    else
                    {
                        TemporaryStatesInSCC.Push(currentpair);
                    }
                }
            } while (statestack.Count > 0);

            VisitedStates += StepHashingTable.Count;
            return false;
        }

        /// <summary>
        /// Check if we find the fair strongly connected component that violate the liveness property. 
        /// </summary>
        /// <param name="StronglyConnectedComponents">The set of states that form a strongly connected component, which might not be a fair strongly connected component.</param>
        /// <returns>True if the strongly connected component is indeed fair; false otherwise.</returns>
        private bool IsFair(List<int> StronglyConnectedComponents)
        {
            // The chosen fairness type decides which test judges a component. Any value not listed
            // counts as not fair.
            switch (this.FairnessType)
            {
                case FairnessType.NO_FAIRNESS: return this.isFairUnderNoFairness(StronglyConnectedComponents);
                case FairnessType.GLOBAL_FAIRNESS: return this.IsGlobalFair(StronglyConnectedComponents);
                case FairnessType.STRONG_FAIRNESS: return this.IsStrongFair(StronglyConnectedComponents);
                case FairnessType.WEAK_FAIRNESS: return this.IsWeakFair(StronglyConnectedComponents);
            }

            return false;
        }

        /// <summary>
        /// Check wether a strongly connected component is fair under no fairness notation.
        /// </summary>
        /// <param name="StronglyConnectedComponents">The set of states contained by the strongly connected component.</param>
        /// <returns>True if the strongly connected component is fair under no fairness; false otherwise.</returns>
        private bool isFairUnderNoFairness(List<int> StronglyConnectedComponents)
        {
            // Weak sets end up as the events present in every state of the component, through
            // intersection. Strong sets end up as the events present in at least one state,
            // through union.
            List<string> WeakFairEvents = new List<string>();
            List<string> StrongFairEvents = new List<string>();
            List<string> StrongLiveEvents = new List<string>();
            List<string> WeakLiveEvents = new List<string>();


            bool FairDetected = false;

            //this variable stores the actual event that is being performed although it could be a transition lebelled as tick_SKIP
            List<string> EventsPerformedInComponent = new List<string>();

            for (int i = 0; i < StronglyConnectedComponents.Count; i++)
            {
                int StateID = StronglyConnectedComponents[i];
                VM currentEventInVM = SCC2EventStepMapping[StateID];

                // The event that led into a state counts as performed, unless the component is a
                // lone deadlocked state, where nothing is performed repeatedly.
                if (StronglyConnectedComponents.Count > 1 || !currentEventInVM.IsDeadLock)
                    EventsPerformedInComponent.Add(currentEventInVM.Event);

                // A component with no accepting product state cannot be an accepting run, so every
                // fairness test requires at least one.
                if (this.BuchiFairTable.ContainsKey(StateID)) FairDetected = true;

                if (i == 0)
                {
                    StrongLiveEvents = currentEventInVM.GetStrongLiveEvents();
                    WeakLiveEvents = currentEventInVM.GetWeakLiveEvents();
                    StrongFairEvents = currentEventInVM.GetStrongFairEvents();
                    WeakFairEvents = currentEventInVM.GetWeakFairEvents();
                }
                else
                {
                    List<string> temp = currentEventInVM.GetStrongLiveEvents();
                    if (temp.Count > 0) Ultility.Ultility.Union<string>(StrongLiveEvents, temp);

                    temp = currentEventInVM.GetStrongFairEvents();
                    if (temp.Count > 0) Ultility.Ultility.Union<string>(StrongFairEvents, temp);

                    //only need to update when parent set is not empty
                    if (WeakLiveEvents.Count > 0)
                    {
                        temp = currentEventInVM.GetWeakLiveEvents();
                        WeakLiveEvents = Ultility.Ultility.Intersect<string>(WeakLiveEvents, temp);
                    }

                    //only need to update when parent set is not empty
                    if (WeakFairEvents.Count > 0)
                    {
                        temp = currentEventInVM.GetWeakFairEvents();
                        WeakFairEvents = Ultility.Ultility.Intersect<string>(WeakFairEvents, temp);
                    }
                }
            }

            //the component is not fair under both fairness anyway
            if (!FairDetected) return false;

            //if there is a weak fair event that is always enabled, then the component is not weak fair
            for (int i = 0; i < WeakFairEvents.Count; i++)
            {
                string e = WeakFairEvents[i];
                if (!EventsPerformedInComponent.Contains(e)) return false;
            }

            //if there is a weak live event that is always enabled, then the component is not weak fair
            for (int i = 0; i < WeakLiveEvents.Count; i++)
            {
                string e = WeakLiveEvents[i];
                if (!EventsPerformedInComponent.Contains(e)) return false;
            }

            //The above codes remove all the weak fairness variables; the following codes remove strong fairness variables that all weak fairness are guranteed to be non-always enabled

            List<string> liveEvents = new List<string>(StrongLiveEvents.Count);

            //calcualte all the initial strong fair events that might have more than one connected components
            for (int i = 0; i < StrongFairEvents.Count; i++)
            {
                string e = StrongFairEvents[i];
                if (!EventsPerformedInComponent.Contains(e))
                    liveEvents.Add(e);
            }

            for (int i = 0; i < StrongLiveEvents.Count; i++)
            {
                string e = StrongLiveEvents[i];
                if (!EventsPerformedInComponent.Contains(e))
                    liveEvents.Add(e);
            }

            //if there are some strong events must be performed in other components, recursively check again otherwise the componet is strong fair; 
            //the liveEvents and fairEvents are now disjointed.
            if (liveEvents.Count > 0)
            {
                int i = 0;
                while (i < StronglyConnectedComponents.Count)
                {
                    int state = StronglyConnectedComponents[i];
                    VM current = SCC2EventStepMapping[state];
                    bool alwaysEnabled = false;
                    for (int j = 0; j < liveEvents.Count; j++)
                    {
                        string live = liveEvents[j];
                        List<string> nextEventInBuchi = current.GetStrongLiveEvents();
                        //if there is a strong fair event that is always enabled, then the component is not strong fair
                        if (nextEventInBuchi.Contains(live))
                        {
                            // The current state is removed in place, and i is not advanced, so the
                            // next state has moved into slot i. This changes the list the caller
                            // passed in.
                            StronglyConnectedComponents.Remove(state);
                            alwaysEnabled = true;
                            break;
                        }

                        nextEventInBuchi = current.GetStrongFairEvents();
                        //if there is a strong live event that is always enabled, then the component is not strong fair
                        if (nextEventInBuchi.Contains(live))
                        {
                            StronglyConnectedComponents.Remove(state);
                            alwaysEnabled = true;
                            break;
                        }
                    }

                    if (!alwaysEnabled)
                    {
                        i++;
                    }
                }

                if (StronglyConnectedComponents.Count > 0)
                {
                    // The remaining states are searched again through TarjanModelChecking2, which
                    // calls IsFair on each sub-component. The recursion ends because every level
                    // removes at least one state or stops.
                    bool fair = TarjanModelChecking2(StronglyConnectedComponents);
                    if (fair) return true;
                }
            }
            else
            {
                //if all strong live events are performmed in this component, then the component is strong live fair.
                this.FairSCC = StronglyConnectedComponents;
                return true;
            }

            return false;
        }

        /// <summary>
        /// Check wether a strongly connected component is fair under global fairness notation.
        /// </summary>
        /// <param name="statesInComponent">The states contained by the inspected strongly connected component.</param>
        /// <returns>True if the strongly connected component is indeed global fair; false otherwise.</returns>
        private bool IsGlobalFair(List<int> statesInComponent)
        {
            //here we focus on the states that need to be fair in the component
            bool FairDetected = false;

            // Collects states that have a successor outside the component, since under global
            // fairness every transition of a repeated state must be taken infinitely often.
            List<int> NotForShortcut = new List<int>();

            for (int i = 0; i < statesInComponent.Count; i++)
            {
                int StateID = statesInComponent[i];

                VM currentEventInVM = SCC2EventStepMapping[StateID];
                List<int> Movements = OutgoingTransitionTable[StateID];

                if (BuchiFairTable.ContainsKey(StateID)) FairDetected = true;

                List<VM> successors = currentEventInVM.MakeOneMove(null);
                string s;
                //if a transition doesn't exist in the current connected graph, then the stem part is removed. It is safe to remove
                //the connected graph at this time becuase we have proved that all the accepting state have been visited at least once
                //until the starting point of the loop part. USING THIS TO FIND SHORTCUT IN SCC
                foreach (VM e in successors)
                {
                    // Successors are compared by ToStateHashedString against the VMs mapped to the
                    // component states this state has edges to.
                    s = e.ToStateHashedString();
                    bool found = false;
                    foreach (int m in Movements)
                    {
                        if (statesInComponent.Contains(m))
                        {
                            VM InComponentVM = SCC2EventStepMapping[m];
                            if (InComponentVM.ToStateHashedString() == s)
                            {
                                found = true;
                                break;
                            }
                        }
                    }

                    if (!found)
                    {
                        // One successor outside the component is enough to rule out the state, so
                        // the inner loop stops there.
                        NotForShortcut.Add(StateID);
                        break;
                    }
                }
            }

            if (!FairDetected) return false;

            // If every state's successors all stay inside the component, the component is globally
            // fair as a whole.
            if (NotForShortcut.Count == 0)
            {
                this.FairSCC = statesInComponent;
                return true;
            }

            // The ruled-out states are removed and the rest is searched again for smaller
            // components. Like the strong case, this changes the caller's list.
            foreach (int e in NotForShortcut)
            {
                statesInComponent.Remove(e);
            }

            if (statesInComponent.Count > 0)
            {
                bool fair = TarjanModelChecking2(statesInComponent);
                if (fair) return true;
            }
            return false;

        }

        /// <summary>
        /// Check wether a strongly connected component is fair under strong fairness notation.
        /// </summary>
        /// <param name="statesInComponent">The states contained by the inspected strongly connected component.</param>
        /// <returns>True if the strongly connected component is indeed strong fair; false otherwise.</returns>
        private bool IsStrongFair(List<int> statesInComponent)
        {
            bool isFairDection = false;
            int i;

            //those are events that the inspected strongly connected component is performed
            List<string> CompInEventSet = new List<string>();

            for (i = 0; i < statesInComponent.Count; i++)
            {
                int ID = statesInComponent[i];
                VM current = SCC2EventStepMapping[ID];

                // √ and τ never count as performed events, and a lone deadlocked state contributes
                // no event.
                if (!CompInEventSet.Contains(current.Event) && current.Event != "√" && current.Event != "τ")
                {
                    if (statesInComponent.Count > 1 || !current.IsDeadLock)
                        CompInEventSet.Add(current.Event);
                }

                if (BuchiFairTable.ContainsKey(ID)) isFairDection = true;
            }

            //if none of the states is accepting then there are not fair.
            if (!isFairDection) return false;

            List<int> toRemove = new List<int>();

            for (i = 0; i < statesInComponent.Count; i++)
            {
                int ID = statesInComponent[i];
                VM current = SCC2EventStepMapping[ID];

                //all the events that are enabled in a state (except √ and τ)
                List<string> EnabledEvents = current.GetEnabled(new List<string>(0), new List<string>(0));

                foreach (string e in EnabledEvents)
                {
                    if (!CompInEventSet.Contains(e))
                    {
                        //e is not performed in stronglyconnnectedcompinent where it is enabled, so we need to recursively check
                        toRemove.Add(ID);
                    }
                }
            }

            if (toRemove.Count > 0)
            {
                foreach (int e in toRemove)
                {
                    // The remaining states no longer enable the missing events, so they are
                    // searched again for a smaller strongly fair component.
                    statesInComponent.Remove(e);
                }

                if (statesInComponent.Count > 0)
                {
                    bool fair = TarjanModelChecking2(statesInComponent);
                    if (fair) return true;
                }

                return false;
            }
            else
            {
                this.FairSCC = statesInComponent;
                return true;
            }
        }

        /// <summary>
        /// Check wether a strongly connected component is fair under weak fairness notation.
        /// </summary>
        /// <param name="statesInComponent">The states contained by the inspected strongly connected component.</param>
        /// <returns>True if the strongly connected component is indeed weak fair; false otherwise.</returns>
        private bool IsWeakFair(List<int> statesInComponent)
        {
            List<string> AlwaysEnabledSet = null;
            bool isFairDection = false;

            //those are events that the inspected strongly connected component is performed
            List<string> CompInEventSet = new List<string>();

            for (int i = 0; i < statesInComponent.Count; i++)
            {
                int ID = statesInComponent[i];
                VM current = SCC2EventStepMapping[ID];

                if (!CompInEventSet.Contains(current.Event) && current.Event != "√" && current.Event != "τ")
                {
                    if (statesInComponent.Count > 1 || !current.IsDeadLock)
                        CompInEventSet.Add(current.Event);
                }

                //all the events that are enabled in ID (except √ and τ)
                if (i == 0)
                {
                    // The first state seeds the set with its enabled events; each later state
                    // narrows it. The result is the set of events enabled in every state of the
                    // component.
                    AlwaysEnabledSet = current.GetEnabled(new List<string>(0), new List<string>(0));
                }
                else
                {
                    // Once the set is empty nothing can narrow it further, so later states skip
                    // the lookup.
                    if (AlwaysEnabledSet.Count > 0)
                    {
                        List<string> e2 = current.GetCurrentEvents();
                        AlwaysEnabledSet = Ultility.Ultility.Intersect<string>(AlwaysEnabledSet, e2);
                    }
                }

                if (BuchiFairTable.ContainsKey(ID)) isFairDection = true;
            }

            //if none of the states is accepting then there are not fair.
            if (!isFairDection) return false;

            //if all the weak fair events are performed, 
            for (int i = 0; i < AlwaysEnabledSet.Count; i++)
            {
                string event2 = AlwaysEnabledSet[i];
                if (!CompInEventSet.Contains(event2))
                    return false;
            }

            this.FairSCC = statesInComponent;
            return true;
        }
        /// <summary>
        /// Recursively find all the strongly connecte components in a given graph
        /// </summary>
        /// <returns>True if a fair strongly connnected component is found. False otherwise</returns>
        private bool TarjanModelChecking2(List<int> SCC)
        {
            // Collects the members of the component being closed in this sub-search, and is
            // cleared after each one is judged.
            List<int> toBeUndected = new List<int>();

            Dictionary<int, int> SearchIDs = new Dictionary<int, int>();
            Dictionary<int, int> LowLinks = new Dictionary<int, int>();

            Stack<int> TemporaryStatesInSCC = new Stack<int>();
            Hashtable IsInStack = new Hashtable();

            int Search__id = 0;


            //This is the search stack containing all the nodes in the depth
            Stack<int> statestack = new Stack<int>(5000);

            // The sub-search starts from each remaining state not yet searched and follows only
            // edges whose target is still in SCC, so every part of the set is examined.
            for (int s = 0; s < SCC.Count; s++)
            {
            if (SearchIDs.ContainsKey(SCC[s]))
            {
                continue;
            }
            statestack.Push(SCC[s]);

            do
            {
                int current = statestack.Peek();
                List<int> nexts = OutgoingTransitionTable[current];

                //Assign DFS number for the state that the tarjan algorithm is going to visit
                if (!SearchIDs.ContainsKey(current))
                {
                    SearchIDs.Add(current, Search__id);
                    Search__id++;
                }

                //labels if any of the next states of v hasn't been visited
                bool available = true;
                for (int i = 0; i < nexts.Count; i++)
                {
                    int child = nexts[i];

                    // Edges leaving the restricted state set are ignored, so the sub-graph is
                    // exactly the states passed in.
                    if (!SCC.Contains(child)) continue;

                    if (!SearchIDs.ContainsKey(child))
                    {
                        // As in the main search, one unvisited child is pushed per round, and the
                        // state is revisited once that child is finished.
                        statestack.Push(child);
                        available = false;
                        break;
                    }
                }

                //all childs are visited then compute low link values 
                if (available)
                {
                    int min = SearchIDs[current];
                    LowLinks[current] = min;

                    bool backedge = false;

                    //Iterate through all the states in the post state of current state and find the minimum lowlink value
                    for (int k = 0; k < nexts.Count; k++)
                    {
                        int child = nexts[k];

                        if (!SCC.Contains(child)) continue;
                        // A self-loop counts only if it stays within the restricted set, because
                        // the SCC.Contains check comes first.
                        if (child == current) backedge = true;

                        if (!IsInStack.ContainsKey(child))
                        {
                            if (SearchIDs[child] > SearchIDs[current])
                                LowLinks[current] = Math.Min(LowLinks[current], LowLinks[child]);
                            else
                                LowLinks[current] = Math.Min(LowLinks[current], SearchIDs[child]);
                        }
                    }

                    statestack.Pop();

                    if (LowLinks[current] == SearchIDs[current])
                    {
                        IsInStack.Add(current, null);

                        toBeUndected.Add(current);

                        while (TemporaryStatesInSCC.Count > 0 && SearchIDs[TemporaryStatesInSCC.Peek()] > SearchIDs[current])
                        {
                            int tempID = TemporaryStatesInSCC.Pop();

                            toBeUndected.Add(tempID);
                            IsInStack.Add(tempID, null);
                        }

                        // A state with no outgoing edges at all is judged even when it is alone;
                        // otherwise single states need a self-loop.
                        if (nexts.Count == 0 || toBeUndected.Count > 1 || backedge)
                        {
                            bool fair = this.IsFair(toBeUndected);
                            if (fair)
                            {
                                // The first fair sub-component found ends the search. FairSCC was
                                // already set by the fairness test that accepted it.
                                return fair;
                            }
                        }

                        toBeUndected.Clear();
                    }
                    else
                    {
                        TemporaryStatesInSCC.Push(current);
                    }
                }

            } while (statestack.Count > 0);
            }

            return false;
        }
        #endregion
        #region Refinement Checking

        protected override bool CheckTraceRefinement()
        {
            ProcessBase TargetSpec = this.Assertion.TargetProcess.GetProcess();
            ProcessBase MainSystem = this.Assertion.Process.GetProcess();

            // Only trace refinement also compares data. The equivalence checks below pass false
            // even for traces.
            return this.RefinementChecking(TargetSpec, MainSystem, AssertionCheckingType.TraceRefinement, true);
        }

        protected override bool CheckFailureRefinement()
        {
            ProcessBase TargetSpec = this.Assertion.TargetProcess.GetProcess();
            ProcessBase MainSystem = this.Assertion.Process.GetProcess();

            return this.RefinementChecking(TargetSpec, MainSystem, AssertionCheckingType.FailureRefinement, false);
        }

        protected override bool CheckFailureDivergenceRefinement()
        {
            ProcessBase TargetSpec = this.Assertion.TargetProcess.GetProcess();
            ProcessBase MainSystem = this.Assertion.Process.GetProcess();

            return this.RefinementChecking(TargetSpec, MainSystem, AssertionCheckingType.FailureDivergenceRefinement, false);
        }

        protected override bool CheckTraceEquivalence()
        {
            ProcessBase TargetSpec = this.Assertion.TargetProcess.GetProcess();
            ProcessBase MainSystem = this.Assertion.Process.GetProcess();

            // Equivalence means refinement in both directions. The && skips the second direction
            // when the first fails, so the counterexample is the one from the first direction that
            // failed.
            return this.RefinementChecking(TargetSpec, MainSystem, AssertionCheckingType.TraceRefinement, false) && this.RefinementChecking(MainSystem, TargetSpec, AssertionCheckingType.TraceRefinement, false);
        }

        protected override bool CheckFailureEquivalence()
        {
            ProcessBase TargetSpec = this.Assertion.TargetProcess.GetProcess();
            ProcessBase MainSystem = this.Assertion.Process.GetProcess();

            return this.RefinementChecking(TargetSpec, MainSystem, AssertionCheckingType.FailureRefinement, false) && this.RefinementChecking(MainSystem, TargetSpec, AssertionCheckingType.FailureRefinement, false);
        }

        protected override bool CheckFailureDivergenceEquivalence()
        {
            ProcessBase TargetSpec = this.Assertion.TargetProcess.GetProcess();
            ProcessBase MainSystem = this.Assertion.Process.GetProcess();

            return this.RefinementChecking(TargetSpec, MainSystem, AssertionCheckingType.FailureDivergenceRefinement, false) && this.RefinementChecking(MainSystem, TargetSpec, AssertionCheckingType.FailureDivergenceRefinement, false);
        }

        /*
		 * This method checks whether Impl refines Spec.
		 * The following should be noted:
		 * 
		 * 1. Both Impl and Spec assumes to be parsed and Spec has been assigned a set of global variables, which are to check data refinements
		 * 2. This method uses Takkache Algorithm to determine whether an event is refused by a set of events
		 * 2. When Spec is not deterministic two search stacks are used, one for the spec and one for the impl
		 *  
		 */
        private bool RefinementChecking(ProcessBase Impl, ProcessBase Spec, AssertionCheckingType type, bool CheckDataRefinement)
        {
            //VM is used to represent the state of both  impl and spec
            //first get all the global variables defined in the spec. 
            List<string> GlobalVar = Spec.GetGlobalVariables(new List<string>());

            // The visited table is shared with the other checks, so it is cleared before use.
            this.visited.Clear();

            Stack<VM> vmImpls = new Stack<VM>(1000);
            Stack<NormalizedState> normStates = new Stack<NormalizedState>(1000);


            this.CounterExampleTrace = new List<VM>(64);

            Stack<int> depths = new Stack<int>(1000);
            depths.Push(0);
            List<int> LastDepths = new List<int>(1000);

            //Create an initial state and pushed it into the search stack.
            VM vmImpl = new VM(Impl, "init", this.GlobalEnv, this.Channels);
            vmImpls.Push(vmImpl);

            //Create initial state for SPEC
            List<VM> Specs = new List<VM>();
            vmImpl = new VM(Spec, "init", this.GlobalEnv, this.Channels);
            vmImpl.StepID();

            Specs.Add(vmImpl);
            NormalizedState initState = new NormalizedState(Specs);
            // The specification is tracked as a normalised state: the set of spec VMs reachable
            // from the current point through τ moves alone.
            NormalizedState NSpec = this.TauReachable(initState);
            normStates.Push(NSpec);

            //visited set is not only to contain the impl state but also the normalised state.
            this.visited.Add(vmImpl.StepID() + NSpec.StateString, false);

            List<string> ProcessID = new List<string>(1000);
            while (vmImpls.Count > 0)
            {
                if (this.CancelRequested)
                {
                    VisitedStates += visited.Count;
                    return false;
                }

                vmImpl = vmImpls.Pop();

                NSpec = normStates.Pop();

                //This event set represents the set of events that are enabeld in the current impl state
                List<string> ImplMoves = vmImpl.GetEnabled(new List<string>(), new List<string>());
                //Check whether or not the current state of vmImpl can perform tau so as to determine whether the refusal check applies
                bool containsTau = ImplMoves.Contains("τ");

                int currentdepth = depths.Pop();

                //Update Search depth in case we are going to save the stack in the end.
                if (this.SearchDepth < currentdepth) this.SearchDepth = currentdepth;

                // The trace is trimmed the same way as in reachability checking, so on failure it
                // holds the impl path from init to the current state.
                while (currentdepth > 0 && LastDepths[LastDepths.Count - 1] >= currentdepth)
                {
                    ProcessID.RemoveAt(ProcessID.Count - 1);
                    LastDepths.RemoveAt(LastDepths.Count - 1);
                    this.CounterExampleTrace.RemoveAt(CounterExampleTrace.Count - 1);
                }

                this.CounterExampleTrace.Add(vmImpl);
                LastDepths.Add(currentdepth);
                ProcessID.Add(vmImpl.Process.ProcessID);

                //We check if all the traces of impl also can be performed in spec
                string nextMoves = NSpec.TraceRefines(ImplMoves);
                // TraceRefines returns an impl event that the spec set cannot match, or null when
                // all of them can.
                if (nextMoves != null)
                {
                    VisitedStates += visited.Count;
                    this.CounterExample = new CounterExample("Event " + nextMoves + " is enabled in " + this.Assertion.TargetProcess + ", but not in " + this.Assertion.Process + " after the above trace. \r\n", this.CounterExampleTrace);
                    return false;
                }


                //We check if impl and spec satifies the same data constraints
                if (vmImpl.Event != "τ")
                {
                    if (CheckDataRefinement)
                    {
                        bool tra = NSpec.DataRefines(vmImpl.GlobalEnv, GlobalVar);
                        if (!tra)
                        {
                            this.CounterExample = new CounterExample(this.Assertion.TargetProcess + " doesn't conform to " + this.Assertion.Process + " after the above trace. \r\n", this.CounterExampleTrace);
                            return false;
                        }
                    }
                }

                if (type != AssertionCheckingType.TraceRefinement)
                {
                    //We check if spec can also refuse the refusals of impl    
                    bool refuse = NSpec.Refuses(ImplMoves);
                    // Refusals are compared only when the impl cannot do τ. A state that can still
                    // move silently is unstable and its refusals do not count.
                    if (!containsTau && !refuse)
                    {
                        VisitedStates += visited.Count;
                        this.CounterExample = new CounterExample("Sigma - [" + Ultility.Ultility.PPStringList(ImplMoves) + "] are refused in " + this.Assertion.TargetProcess + "; \r\nwhich refused more than the state reached in " + this.Assertion.Process + " after the above trace.\r\n", this.CounterExampleTrace);
                        return false;
                    }

                    // Divergence is a failure only when the impl diverges here and the normalised
                    // spec state is not divergent too.
                    if (type == AssertionCheckingType.FailureDivergenceRefinement && !NSpec.IsDivergence && vmImpl.IsDivergent())
                    {
                        VisitedStates += visited.Count;
                        this.CounterExample = new CounterExample("After the above trace " + this.Assertion.TargetProcess + " reached a divergent state, where " + this.Assertion.Process + " does not.\r\n", this.CounterExampleTrace);

                        return false;
                    }
                }

                bool ProgressifyTau = false;
                if (this.ApplyPOR && ImplMoves.Contains("τ"))
                {                   
                    //we have not taken the parallel TAU yet
                    if (ImplMoves.Count == 1)
                    {
                        List<VM> nextstates = vmImpl.AmpleTau(ProcessID, false);
                        Transitions += nextstates.Count;
                        foreach (VM nextstep in nextstates)
                        {
                            string s = nextstep.StepID() + NSpec.StateString;
                            if (!this.visited.ContainsKey(s))
                            {
                                visited.Add(s, false);
                                vmImpls.Push(nextstep);
                                normStates.Push(NSpec);
                                depths.Push(currentdepth+1);
                            }
                        }
                        ProgressifyTau = true;
                    }
                    else
                    {                        
                        // When τ is offered alongside visible events, the reduced τ set may be
                        // empty. In that case the full move set below is used instead.
                        List<VM> newInterleaveTauSteps = vmImpl.AmpleTau(ProcessID, true);
                        if (newInterleaveTauSteps.Count > 0)
                        {
                            Transitions += newInterleaveTauSteps.Count;
                            foreach (VM nextstep in newInterleaveTauSteps)
                            {
                                string s = nextstep.StepID() + NSpec.StateString;
                                if (!this.visited.ContainsKey(s))
                                {
                                    visited.Add(s, false);
                                    vmImpls.Push(nextstep);
                                    normStates.Push(NSpec);
                                    depths.Push(currentdepth + 1);
                                }
                            }

                            ProgressifyTau = true;    
                        }
                    }
                }

                if (!ProgressifyTau)
                {
                    List<VM> nextstates = vmImpl.MakeOneMove(null);
                    Transitions += nextstates.Count;
                    for (int i = 0; i < nextstates.Count; i++)
                    {
                        VM nextstep = (VM)nextstates[i];

                        // The spec follows the impl's event and is then closed under τ again, so
                        // every stored spec state is τ-closed.
                        NormalizedState NextNSpec = NSpec.MakeOneMove(nextstep.Event);
                        NextNSpec = this.TauReachable(NextNSpec);
                        string s = nextstep.StepID() + NextNSpec.StateString;
                        if (!this.visited.ContainsKey(s))
                        {
                            visited.Add(s, false);
                            vmImpls.Push(nextstep);
                            normStates.Push(NextNSpec);
                            depths.Push(currentdepth+1);
                        }
                    }
                }
            }

            VisitedStates += visited.Count;
            return true;
        }


        /// <summary>
        /// Explore reachable states from a normalised states by sequentially performing Tau until
        /// it reaches a state where no there is no Tau.
        /// </summary>
        /// <param name="state">The current state</param>
        /// <returns>The next states after performing Tau from the initial state.</returns>
        private NormalizedState TauReachable(NormalizedState state)
        {
            // isDivergent is set when a τ step reaches a state already in the τ-closure that is
            // itself divergent, which happens when the closure holds a τ cycle.
            bool isDivergent = false;

            Stack<VM> vmStack = new Stack<VM>();
            List<VM> tauReachableStates = new List<VM>();
            Dictionary<int, bool> visited = new Dictionary<int, bool>(1000);

            Stack<int> depths = new Stack<int>(1000);
            List<string> ProcessID = new List<string>(1000);
            List<int> LastDepths = new List<int>(1000);

            foreach (VM current in state.States)
            {
                vmStack.Push(current);
                depths.Push(0);
                // States are deduplicated by VM ID, and the start states are part of the closure
                // they begin.
                visited.Add(current.ID, false);
                tauReachableStates.Add(current);
            }

            while (vmStack.Count > 0)
            {
                VM current = vmStack.Pop();

                int currentDepth = depths.Pop();

                // ProcessID is trimmed to the current τ path only; it feeds AmpleTau so POR sees
                // which processes are on the path.
                while (currentDepth > 0 && LastDepths[LastDepths.Count - 1] >= currentDepth)
                {
                    ProcessID.RemoveAt(ProcessID.Count - 1);
                    LastDepths.RemoveAt(LastDepths.Count - 1);
                    
                }

     

                ProcessID.Add(current.Process.ProcessID);
                LastDepths.Add(currentDepth);

                List<VM> next;
                if (this.ApplyPOR)
                {
                    next = current.AmpleTau(ProcessID, false);
                }
                else
                {
                    next = current.MakeOneMove("τ");
                }

                for (int i = 0; i < next.Count; i++)
                {
                    VM nextVM = next[i];
                    // The membership test uses StepID(), while insertion uses ID. This relies on
                    // the two giving the same key for the same VM once StepID has been called.
                    if (!visited.ContainsKey(nextVM.StepID()))
                    {
                        tauReachableStates.Add(nextVM);
                        visited.Add(nextVM.ID, false);
                        vmStack.Push(nextVM);
                        depths.Push(currentDepth + 1);
                    }
                    else if (nextVM.IsDivergent())
                    {
                        isDivergent = true;
                    }
                }
            }

            // The result holds the start states and every state reachable from them through τ,
            // plus the divergence flag.
            return new NormalizedState(tauReachableStates, isDivergent);
        }
#endregion


#endregion
    }
}
