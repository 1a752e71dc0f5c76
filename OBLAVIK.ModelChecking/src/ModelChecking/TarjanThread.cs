/*
 * Runs Tarjan's strongly connected component search, without recursion, over pairs of a VM step
 * and a Büchi automaton state. Pairs are given IDs through DataManager, their successor IDs go
 * into OutgoingTransitionTable, and pairs whose automaton state is final go into BuchiFairTable.
 * When a root pair closes a component, members that form a cycle are handed, with the shared
 * tables, to a FairThread queued on the thread pool. The caller supplies every table and the task
 * stack, and TarjanModelChecking is the single entry point.
 */
using System;
using System.Collections.Generic;
using OBLAVIK.ModelChecking;
using System.Collections;
using OBLAVIK.ModelChecking.CSP;
using OBLAVIK.ModelChecking.Ultility;
using System.Windows.Forms;
using System.Threading;
using OBLAVIK.ModelChecking.LTL;
using OBLAVIK.ModelChecking.LTL.Class;

namespace OBLAVIK.ModelChecking.ModelChecking
{
    public class TarjanThread
    {




        private FairnessType FairnessType;

        /// <summary>
        /// Maps each pair ID to the IDs of its successors. It is filled here and passed to every
        /// FairThread.
        /// </summary>
        private Dictionary<Int32, List<Int32>> OutgoingTransitionTable;
        private StringHashTable BuchiFairTable;
        /// <summary>
        /// Maps the IDs of the component being closed to their VM steps. After each component it is
        /// replaced by a new dictionary, so the one given to a FairThread is not written again.
        /// </summary>
        private Dictionary<int, VM> SCC2EventStepMapping;
        // (state, id)
        private Stack<EventBAPair> TaskStack;
        private DataManagerBase DataManager;
        private BuchiAutomata BA;
        private bool ApplyPOR;
        /// <summary>
        /// Largest size TaskStack has reached so far.
        /// </summary>
        public int SearchedDepth;
        /// <summary>
        /// Counts every successor pair produced by BA.Next, including ones already seen.
        /// </summary>
        public Int64 Transitions;
        private OBLAVIKThreadPool ThreadPool;
        /// <summary>
        /// Checked once per loop pass. Setting it ends the search at the next pass and leaves the
        /// stacks as they are.
        /// </summary>
        public bool CancelRequested = false;
        private VM initialStep;

        public TarjanThread(VM initialStep, FairnessType ftype,
            Dictionary<Int32, List<Int32>> transTable, StringHashTable bfTable, bool applyPOR, Stack<EventBAPair> taskStack,
            DataManagerBase dm, BuchiAutomata ba, Dictionary<int, VM> sccMapping, OBLAVIKThreadPool threadPool)
        {
            this.initialStep = initialStep;
            this.FairnessType = ftype;

            this.OutgoingTransitionTable = transTable;
            this.BuchiFairTable = bfTable;
            this.ApplyPOR = applyPOR;
            this.TaskStack = taskStack;
            this.DataManager = dm;
            this.BA = ba;
            this.SCC2EventStepMapping = sccMapping;

            ThreadPool = threadPool;

        }

        public void TarjanModelChecking(object o)
        {
            List<String> labelStack = new List<String>(1024);

            // With no initial pairs there is nothing to explore, so the method returns at once.
            List<EventBAPair> baPairInitialStates = BA.GetInitialPairs(this.initialStep);

            if (baPairInitialStates.Count == 0)
            {
                return;
            }

            int initialStateID;
            // Initial pairs take IDs 0 to Count-1 in list order. The last one ends on top of
            // TaskStack and is explored first.
            for (initialStateID = 0; initialStateID < baPairInitialStates.Count; initialStateID++)
            {
                EventBAPair newBAPair = baPairInitialStates[initialStateID];
                newBAPair.ID = initialStateID;
                TaskStack.Push(newBAPair);
                DataManager.VisitWithID(newBAPair.GetCompressedState(), initialStateID);
                OutgoingTransitionTable.Add(initialStateID, new List<int>(8));
                // An accepting initial pair is recorded like any other pair.
                if (newBAPair.state.isFinal)
                {
                    BuchiFairTable.Add(initialStateID.ToString());
                }
                // labelStack runs parallel to TaskStack: each push adds one label and each pop
                // removes one.
                labelStack.Add(initialStep.GetID());
            }

            List<int> StronglyConnectedComponents = new List<int>(1024);

            // IDs of pairs that already belong to a closed component. Such successors are ignored
            // when low values are updated.
            StringHashTable SCCMarks = new StringHashTable(Ultility.Ultility.MC_INITIAL_SIZE);

            // Int2IntLowMap holds each ID's discovery number. Int2IntDepthMap holds the smallest
            // discovery number that is reachable and still open.
            Dictionary<int, int> Int2IntLowMap = new Dictionary<int, int>(Ultility.Ultility.MC_INITIAL_SIZE);
            Dictionary<int, int> Int2IntDepthMap = new Dictionary<int, int>(Ultility.Ultility.MC_INITIAL_SIZE);

            // Pairs whose successors are all finished but which are not component roots wait here
            // until their root closes the component.
            Stack<EventBAPair> SearchStack = new Stack<EventBAPair>(1024);

            Int32 EventStepCount = 0;


            // Successors of a pair not yet pushed, kept so that the next visit to the pair resumes
            // the scan instead of generating its moves again.
            Dictionary<int, List<EventBAPair>> nextStepsTable = new Dictionary<int, List<EventBAPair>>();

            do
            {
                if (SearchedDepth < TaskStack.Count)
                {
                    SearchedDepth = TaskStack.Count;
                }
                if (CancelRequested)
                {
                    return;
                }

                // The pair is only peeked, because it stays on TaskStack until all of its
                // successors are finished.
                EventBAPair currentPair = (EventBAPair)TaskStack.Peek();

                // An initial pair already placed in a component through another pair is dropped.
                if (SCCMarks.ContainsKey(currentPair.ID.ToString()))
                {
                    TaskStack.Pop();
                    labelStack.RemoveAt(labelStack.Count - 1);
                    continue;
                }


                VM StepVM = currentPair.vm;
                State MonitorState = currentPair.state;
                int MonitorStateID = currentPair.ID;

                List<int> SuccessorCollection = OutgoingTransitionTable[MonitorStateID];

                // Only the first visit sets a discovery number. For example, the third new pair
                // reached gets 2.
                if (!Int2IntLowMap.ContainsKey(MonitorStateID))
                {
                    Int2IntLowMap.Add(MonitorStateID, EventStepCount);
                    EventStepCount++;
                }

                // Stays true until one successor is pushed. At most one child is pushed per pass,
                // which stands in for a recursive call.
                bool newSuccessorPushed = true;

                if (nextStepsTable.ContainsKey(MonitorStateID))
                {
                    List<EventBAPair> nexts = nextStepsTable[MonitorStateID];
                    if (nexts.Count > 0)
                    {
                        // Scans the pending successors from the end, pushes the first one without
                        // a discovery number, and drops those already discovered.
                        for (int i = nexts.Count - 1; i >= 0; i--)
                        {
                            EventBAPair next = nexts[i];
                            int nextID = next.ID;
                            if (!Int2IntLowMap.ContainsKey(nextID))
                            {
                                if (newSuccessorPushed)
                                {
                                    TaskStack.Push(next);
                                    labelStack.Add(next.vm.GetID());
                                    newSuccessorPushed = false;
                                    nexts.RemoveAt(i);
                                }
                            }
                            else
                            {
                                nexts.RemoveAt(i);
                            }
                        }
                    }
                }
                else
                {
                    List<VM> NextStepList;
                    if (ApplyPOR)
                    {
                        // With partial order reduction, the ample set is chosen from the
                        // automaton's visible events and variables plus the current label path.
                        NextStepList = StepVM.Ample4NextFreeLTL(BA.VisibleEvent, BA.VisibleVariables, labelStack);
                    }
                    else
                    {
                        NextStepList = StepVM.MakeOneMove(null);
                    }

                    // Combines the VM moves with the current automaton state to give the successor
                    // pairs.
                    List<EventBAPair> NextStateList = BA.Next(NextStepList, StepVM, MonitorState);

                    Transitions += NextStateList.Count;

                    for (int i = NextStateList.Count - 1; i >= 0; i--)
                    {
                        EventBAPair nextPair = (EventBAPair)NextStateList[i];
                        string CompressedNextState = nextPair.GetCompressedState();
                        if (DataManager.Contains(CompressedNextState))
                        {
                            // A known pair reuses its ID, and the edge is recorded even when the
                            // pair is not pushed.
                            int NextID = DataManager.GetID(CompressedNextState);
                            SuccessorCollection.Add(NextID);

                            if (!Int2IntLowMap.ContainsKey(NextID))
                            {
                                nextPair.ID = NextID;
                                if (newSuccessorPushed)
                                {
                                    TaskStack.Push(nextPair);
                                    labelStack.Add(nextPair.vm.GetID());

                                    newSuccessorPushed = false;
                                    NextStateList.RemoveAt(i);
                                }
                                else
                                {
                                    // Kept with its ID set, so a later visit can push it.
                                    NextStateList[i] = nextPair;
                                }
                            }
                            else
                            {
                                // Already discovered, so only the edge recorded above is needed.
                                NextStateList.RemoveAt(i);
                            }
                        }
                        else
                        {
                            // A new pair gets a fresh ID, an empty edge list and, if final, an
                            // accepting mark before it may be pushed.
                            int NextID = DataManager.GetNewID();
                            DataManager.VisitWithID(CompressedNextState, NextID);
                            OutgoingTransitionTable.Add(NextID, new List<int>(8));

                            nextPair.ID = NextID;

                            if (nextPair.state.isFinal)
                            {
                                BuchiFairTable.Add(NextID.ToString());
                            }

                            SuccessorCollection.Add(NextID);

                            if (newSuccessorPushed)
                            {
                                TaskStack.Push(nextPair);
                                labelStack.Add(nextPair.vm.GetID());
                                newSuccessorPushed = false;
                                NextStateList.RemoveAt(i);
                            }
                            else
                            {
                                NextStateList[i] = nextPair;
                            }
                        }
                    }
                    // Whatever was not pushed is kept for the next visit to this pair.
                    nextStepsTable.Add(MonitorStateID, NextStateList);
                }

                // No child was pushed, so every successor is finished and this pair's low value
                // can be settled.
                if (newSuccessorPushed)
                {
                    Int2IntDepthMap[MonitorStateID] = Int2IntLowMap[MonitorStateID];
                    bool isSelfContainedCycle = false;

                    for (int successorIndex = 0; successorIndex < SuccessorCollection.Count; successorIndex++)
                    {
                        int Successor = (int)SuccessorCollection[successorIndex];

                        if (Successor == MonitorStateID)
                        {
                            isSelfContainedCycle = true;
                        }

                        if (!SCCMarks.ContainsKey(Successor.ToString()))
                        {
                            // A successor discovered later takes part through its low value, and
                            // an earlier open one through its discovery number. For example, pair
                            // 3 with an open successor 1 ends with low min(3, 1) = 1.
                            if (((int)Int2IntLowMap[Successor]) > ((int)Int2IntLowMap[MonitorStateID]))
                            {
                                Int2IntDepthMap[MonitorStateID] = Math.Min(((int)Int2IntDepthMap[MonitorStateID]), ((int)Int2IntDepthMap[Successor]));
                            }
                            else
                            {
                                Int2IntDepthMap[MonitorStateID] = Math.Min(((int)Int2IntDepthMap[MonitorStateID]), ((int)Int2IntLowMap[Successor]));
                            }
                        }
                    }

                    // Both stacks drop their top entries together so the label path keeps
                    // matching.
                    TaskStack.Pop();
                    labelStack.RemoveAt(labelStack.Count - 1);

                    // Equal values mark this pair as a root, and every later-discovered pair left
                    // on SearchStack belongs to its component.
                    if ((int)Int2IntDepthMap[MonitorStateID] == (int)Int2IntLowMap[MonitorStateID])
                    {
                        StronglyConnectedComponents.Add(MonitorStateID);
                        SCC2EventStepMapping.Add((int)MonitorStateID, StepVM);
                        SCCMarks.Add(MonitorStateID.ToString());

                        // For example, root 2 with SearchStack holding 5, 4, 3 above 1 takes 5, 4
                        // and 3, then stops at 1.
                        while (SearchStack.Count > 0 && (int)Int2IntLowMap[SearchStack.Peek().ID] > (int)Int2IntLowMap[MonitorStateID])
                        {
                            EventBAPair sccPair = SearchStack.Pop();
                            int sccStateID = sccPair.ID;
                            StronglyConnectedComponents.Add((int)sccStateID);
                            SCCMarks.Add(sccStateID.ToString());
                            SCC2EventStepMapping.Add((int)sccStateID, sccPair.vm);
                        }

                        // A single-state component goes to the fairness check only when it
                        // loops to itself (a deadlock loops through its idle steps).
                        if (StronglyConnectedComponents.Count > 1 || isSelfContainedCycle)
                        {
                            // Copied because the list is cleared right after.
                            List<int> HList = new List<int>(StronglyConnectedComponents);
                            StartFairThread(HList);
                        }

                        // Closed members will not be visited again, so their pending successor
                        // lists are dropped.
                        foreach (int item in StronglyConnectedComponents)
                        {
                            nextStepsTable.Remove(item);
                        }
                        StronglyConnectedComponents.Clear();
                        SCC2EventStepMapping = new Dictionary<int, VM>(1024);
                    }
                    else
                    {
                        // Not a root, so the pair waits on SearchStack for the root of its
                        // component.
                        SearchStack.Push(currentPair);
                    }
                }

            } while (TaskStack.Count > 0);
        }




        /// <summary>
        /// Gives a FairThread the shared tables, the current component mapping and a copy of
        /// TaskStack. Enumerating a Stack runs from the top, so the copy is reversed: the bottom
        /// entry of TaskStack ends on top of newTask.
        /// </summary>
        private void StartFairThread(List<int> StronglyConnectedComponents)
        {
            Stack<EventBAPair>  newTask = new Stack<EventBAPair>(TaskStack.Count);
            foreach (EventBAPair currentPair in TaskStack)
            {
                newTask.Push(currentPair);
            }

            FairThread fairThread = new FairThread(StronglyConnectedComponents, this.FairnessType, OutgoingTransitionTable, BuchiFairTable, SCC2EventStepMapping, newTask);
            ThreadPool.AddThread(fairThread);
        }
    }
}
