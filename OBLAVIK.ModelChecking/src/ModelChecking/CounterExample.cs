/*
 * Builds printable counterexample traces from the state data a model-checking run leaves behind.
 * For reachability and refinement, the caller supplies a ready list of VM steps, and each step is
 * formatted in turn. For LTL, the constructor takes the search's task stack, an
 * outgoing-transition table, the fair SCC and a table of Buchi states. GetLTLCounterExample calls
 * Path, which fills the state-to-step mapping from the task stack and finds a prefix into the SCC;
 * it then builds a loop inside the SCC and prepends the prefix. Path pops TaskStack and adds
 * entries to SCC2EventStepMapping, so the LTL text can be built only once per instance.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using OBLAVIK.ModelChecking.CSP;
using OBLAVIK.ModelChecking.Ultility;

namespace OBLAVIK.ModelChecking.ModelChecking
{
    public class CounterExample
    {
        /// <summary>
        /// Steps in order. For reachability and refinement the caller supplies them; for LTL,
        /// GetLTLCounterExample rebuilds the list from scratch.
        /// </summary>
        public List<VM> CounterExampleTrace;
        /// <summary>
        /// Position in CounterExampleTrace where the repeating part of an LTL lasso starts. In the
        /// multi-state branches it grows by one for each prefix step prepended.
        /// </summary>
        public int LoopIndex;

        // for ltl
        public Dictionary<int, List<int>> OutgoingTransitionTable;
        /// <summary>
        /// Maps a state number to the VM step that reached it. Path fills it from TaskStack, and
        /// every trace step is looked up here.
        /// </summary>
        public Dictionary<int, VM> SCC2EventStepMapping;
        /// <summary>
        /// State numbers of the fair SCC. Path moves the matched entry state to index 0, and the
        /// loop searches only move through states in this list.
        /// </summary>
        public List<int> FairSCC;
        /// <summary>
        /// Its keys are the Buchi states. Path prefers them when two SCC states print the same
        /// step, and the no-fair-events search stops at the first one it meets.
        /// </summary>
        private Hashtable BuchiFairTable;
        /// <summary>
        /// Pairs of state ID and step; Path pops it down to the pair whose event is init.
        /// </summary>
        private Stack<EventBAPair> TaskStack;
        /// <summary>
        /// Chooses the loop strategy: cover every SCC state, or cycle through a single Buchi state.
        /// </summary>
        private bool HasFairEvents;

        /// <summary>
        /// Appended after the LTL and refinement traces, but not after reachability traces.
        /// </summary>
        private string CounterExampleMessage = "";

        public CounterExample()
        {
        }

        public CounterExample(string counterExampleMessage, List<VM> counterExampleTrace)
        {
            CounterExampleMessage = counterExampleMessage;
            CounterExampleTrace = counterExampleTrace;
        }

        /// <summary>
        /// Used for LTL. The collections are stored by reference, so the later changes to
        /// TaskStack, FairSCC and the mapping are visible to the caller.
        /// </summary>
        public CounterExample(string counterExampleMessage, Dictionary<int, List<int>> outgoing, Dictionary<int, VM> SCCMapping, Hashtable buchiTable, List<int> scc, Stack<EventBAPair> taskStack, bool hasFairEvents)
        {
            OutgoingTransitionTable = outgoing;
            BuchiFairTable = buchiTable;
            FairSCC = scc;
            TaskStack = taskStack;
            HasFairEvents = hasFairEvents;
            SCC2EventStepMapping = SCCMapping;
            CounterExampleMessage = counterExampleMessage;
        }

        /// <summary>
        /// The result reads as prefix steps, then a parenthesised loop followed by "*", then the
        /// message. The prefix is written last because the loop searches append to
        /// CounterExampleTrace while the prefix is inserted at its front.
        /// </summary>
        public virtual string GetLTLCounterExample()
        {
            var sb = new StringBuilder();
            List<VM> path = Path();//From initial state to start of SCC

            CounterExampleTrace = new List<VM>(path.Count * 2);
            // States already placed in the loop part of the trace by the fair-events walk; the
            // bridging searches may only pass through these.
            var localVisited = new Dictionary<int, bool>(Ultility.Ultility.MC_INITIAL_SIZE); //Where the state has appeared
            // Path has moved the SCC state matching the end of the prefix to index 0, so this read
            // must come after the Path call.
            int sccEntry = FairSCC[0];
            // One-state SCC: the lasso is the prefix plus that state's step repeated, if the state
            // has a self-loop; with no self-loop the text ends with a deadlock report instead.
            if (FairSCC.Count == 1)
            {
                VM parentState = SCC2EventStepMapping[sccEntry];
                for (int i = path.Count - 1; i >= 0; i--)
                {
                    VM state = path[i];
                    // Walking backwards and inserting at the front keeps a step only if it prints
                    // differently from the step before it, so each run of equal steps collapses to
                    // its first one; the init test comes first, so the previous step is not read
                    // for init.
                    if (state.Event == "init" || path[i - 1].ToString() != state.ToString())
                    {
                        CounterExampleTrace.Insert(0, state);
                        sb.Insert(0, state.Event + " -> ");
                    }
                }

                if(OutgoingTransitionTable[sccEntry].Contains(sccEntry))
                {
                    CounterExampleTrace.Add(parentState);
                    sb.Append("(" + parentState.Event + " -> )*");
                    // Points at the appended state, the single repeated step.
                    LoopIndex = CounterExampleTrace.Count - 1;
                }
                else
                {
                    sb.Append("deadlock!");
                }
            }
            else
            {
                // With fair events the loop must pass through every SCC state. A depth-first walk
                // adds each state once, and at dead ends it bridges with shortest paths to the
                // next pending state or back to the entry.
                if (HasFairEvents) //With fair events
                {
                    var stack = new Stack<int>(64);
                    stack.Push(sccEntry);
                    do
                    {
                        int start = stack.Pop(); //start my exploring the reachable states from here
                        if (!localVisited.ContainsKey(start))
                        {
                            localVisited.Add(start, false);
                            CounterExampleTrace.Add(SCC2EventStepMapping[start]);

                            var outgoings = OutgoingTransitionTable[start]; //start explore the next level
                            var pushed = false;

                            // The last successor already in the trace; when one exists, the bridge
                            // path starts from it rather than from the current state.
                            int repeated = -1;
                            for (int o = 0; o < outgoings.Count; o++)
                            {
                                int state = outgoings[o];
                                if (FairSCC.Contains(state))
                                {
                                    if (localVisited.ContainsKey(state))
                                    { 
                                        //seen rigth now we need to find the shortest path to all children nodes 
                                        repeated = state;
                                    }
                                    else if (!stack.Contains(state))
                                    {
                                        pushed = true;
                                        stack.Push(state);
                                    }
                                }
                            }

                            if (!pushed) //can't find a state that is not visted
                            {
                                // Stack entries reached another way since they were pushed are
                                // discarded; the stack top then becomes the next target.
                                while (stack.Count > 0 && localVisited.ContainsKey(stack.Peek()))
                                {
                                    stack.Pop(); //going back until find a new state
                                }

                                if (stack.Count > 0)
                                {
                                    // With no visited successor, the gap starts from the current state,
                                    // which is already the last step of the trace.
                                    int count = CounterExampleTrace.Count;
                                    // FindShortestPath moves only through visited SCC states and
                                    // appends the step of every state on the bridge, its start
                                    // included, but not the target, which the walk adds when it
                                    // pops the target.
                                    FindShortestPath(repeated == -1 ? start : repeated, stack.Peek(), localVisited);
                                    if (repeated == -1 && CounterExampleTrace.Count > count)
                                    {
                                        CounterExampleTrace.RemoveAt(count);
                                    }
                                }
                                else  if (repeated != sccEntry)
                                {
                                    // Stack exhausted: close the loop with a path back to the
                                    // entry, unless the last visited successor already is the
                                    // entry.
                                    FindShortestPath(repeated, sccEntry, localVisited);
                                }
                            }
                        }
                    } while (stack.Count > 0);

                    // Each step is the step that entered its state, so the entry's step belongs
                    // after the last state. For states entry, s1, s2 the loop then reads into s1,
                    // into s2, back into entry.
                    VM firstState = CounterExampleTrace[0];
                    CounterExampleTrace.RemoveAt(0);
                    CounterExampleTrace.Add(firstState);

                    sb.Append("(");
                    foreach (VM counterExample in CounterExampleTrace)
                    {
                        sb.Append(counterExample.Event + " -> ");
                    }
                    sb.Append(")*");
                
                }
                else
                {
                    //Without fair events
                    
                    //go to on the fair state
                    int intermediate = FindShortestPathToAFairState(sccEntry, -1);

                    // The first search, with -1 as the end, appended the steps from the entry to
                    // the nearest Buchi state, excluding the entry itself.
                    if (CounterExampleTrace.Count > 0) //For the case, SCC has a single fair node
                    {
                        foreach (VM counterExample in CounterExampleTrace)
                        {
                            sb.Append(counterExample.Event + " -> ");
                        }
                        // The cycle part begins right after the path to the Buchi state.
                        LoopIndex = CounterExampleTrace.Count;
                    }

                    // The second search finds a cycle of at least one transition from the Buchi
                    // state back to itself; its appended steps are the repeated part.
                    int entry = FindShortestPathToAFairState(intermediate, intermediate); //go to the same fair state

                    sb.Append("(");
                    for (int i = LoopIndex; i < CounterExampleTrace.Count; i++)
                    {
                        var counterExample = CounterExampleTrace[i];
                        sb.Append(counterExample.Event + " -> ");
                    }
                    sb.Append(")*");
                }

                for (int i = path.Count - 1; i >= 0; i--) //path is the inital part to the SCC loop.
                {
                    VM state = path[i];
                 
                    //prepend the history states
                    if (state.Event == "init" || path[i - 1].ToString() != state.ToString())
                    {
                        CounterExampleTrace.Insert(0, state);
                        sb.Insert(0, state.Event + " -> ");
                        // Each prepended step shifts the loop start one place to the right.
                        LoopIndex++;
                    }
                }

            }
            sb.AppendLine();
            sb.AppendLine(CounterExampleMessage);
            return sb.ToString();
        }

        /// <summary>
        /// Records the step of every popped pair, including init's. It then searches breadth-first
        /// from init, only through states with a recorded step, until a state prints the same step
        /// as some fair-SCC state. It returns the steps along that path and moves that SCC state to
        /// the front of FairSCC.
        /// </summary>
        private List<VM> Path()
        {
            EventBAPair pair;
            // Peek requires an init entry to stay on the stack; the pairs above it are popped and
            // recorded.
            while (TaskStack.Count > 0 && TaskStack.Peek().evt.Event != "init")
            {
                pair = TaskStack.Pop();
                SCC2EventStepMapping.Add(pair.ID, pair.evt);
            }

            int startingState = TaskStack.Peek().ID;
            SCC2EventStepMapping.Add(startingState, TaskStack.Peek().evt); //collect the number -> transition mapping

            var visited = new Hashtable(1000);
            var queue = new Queue<int>();
            var path = new Queue<List<int>>();

            queue.Enqueue(startingState);
            path.Enqueue(new List<int>());
            visited.Add(startingState, null);  // starting ba state index

            // Maps step text to one SCC state, and a state in BuchiFairTable wins ties. For
            // example, if states 7 and 9 both print "a" and only 9 is a Buchi state, "a" maps to
            // 9.
            Dictionary<string, int> events = new Dictionary<string, int>(FairSCC.Count);
            foreach (int id in FairSCC)
            {
                string lastEvent = SCC2EventStepMapping[id].ToString();
                if (!events.ContainsKey(lastEvent))
                {
                    events.Add(lastEvent, id);
                }
                else
                {
                    if (BuchiFairTable.ContainsKey(id))//prefer the buchi states
                    {
                        events[lastEvent] = id;
                    }
                }
            }

            do
            {
                int start = queue.Dequeue();
                List<int> p = path.Dequeue();

                // States without a recorded step are dequeued but never matched or expanded.
                if (SCC2EventStepMapping.ContainsKey(start))
                {
                    var tempPath = new List<int>();
                    tempPath.AddRange(p);
                    tempPath.Add(start);

                    string x = SCC2EventStepMapping[start].ToString();
                    // The match is by step text, not state number, so any prefix state that prints
                    // the same step as an SCC state ends the search.
                    if (events.ContainsKey(x))
                    {
                        List<VM> result = new List<VM>(tempPath.Count);
                        foreach (int s in tempPath)
                        {
                            result.Add(SCC2EventStepMapping[s]);
                        }
                        start = events[x];
                        FairSCC.Remove(start);
                        FairSCC.Insert(0, start);
                        return result;
                    }

                    //not a fair state
                    List<int> successors = OutgoingTransitionTable[start];
                    for (int i = 0; i < successors.Count; i++)
                    {
                        int target = successors[i];
                        if (!visited.ContainsKey(target))
                        {
                            visited.Add(target, null);
                            queue.Enqueue(target);
                            // Sibling successors share one tempPath list; it never changes
                            // afterwards, because each dequeue copies it before adding to it.
                            path.Enqueue(tempPath);
                        }
                    }
                }
            } while (queue.Count > 0);

            // No state matching the SCC is reachable, so the prefix is empty.
            return new List<VM>(0);
        }

        /// <summary>
        /// Breadth-first search from start toward end. When a dequeued state has end as a
        /// successor, it appends the steps of the path's states, start included and end excluded.
        /// For example, with 3 to 5 to 8 and end 8, it appends the steps of 3 and 5; if end is
        /// unreachable, nothing is appended.
        /// </summary>
        private void FindShortestPath(int start, int end, Dictionary<int, bool> localVisited)
        {
            int capacity = localVisited.Count;
            var visited = new Hashtable(capacity);
            var queue = new Queue<int>();
            var path = new Queue<List<int>>();

            queue.Enqueue(start);
            path.Enqueue(new List<int>());
            visited.Add(start, null);  // starting ba state index

            do
            {
                int current = queue.Dequeue();
                List<int> p = path.Dequeue();

                var tempPath = new List<int>();
                tempPath.AddRange(p);
                tempPath.Add(current);

                List<int> successors = OutgoingTransitionTable[current];
                for (int i = 0; i < successors.Count; i++)
                {
                    int temp = successors[i];
                    if (temp == end)
                    {
                        foreach (int state in tempPath)
                        {
                            CounterExampleTrace.Add(SCC2EventStepMapping[state]);
                        }
                        return;
                    }

                    // End is accepted above even when unvisited, but intermediate states must
                    // already be in the trace and in the SCC.
                    if (localVisited.ContainsKey(temp) && FairSCC.Contains(temp) && !visited.ContainsKey(temp))
                    {
                        visited.Add(temp, null);
                        queue.Enqueue(temp);
                        path.Enqueue(tempPath);
                    }
                }
            } while (queue.Count > 0);
        }

        /// <summary>
        /// Breadth-first search inside FairSCC. With end -1 it stops at the first Buchi state,
        /// which may be start itself; otherwise it stops on returning to end after at least one
        /// step. It appends the path's steps excluding start and returns the state reached, or -1.
        /// </summary>
        private int FindShortestPathToAFairState(int start, int end)
        {
            int capacity = 8; 
            var visited = new Hashtable(capacity);
            var queue = new Queue<int>();
            var path = new Queue<List<int>>();

            queue.Enqueue(start);
            path.Enqueue(new List<int>());
            // Start is not marked visited, so the search can enter it again to close a cycle. With
            // edges 4 to 6 to 4 and end 4, the first dequeue of 4 does not stop the search, and
            // the second appends the steps of 6 and 4.
            do
            {
                int current = queue.Dequeue();
                List<int> p = path.Dequeue();

                List<int> tempPath = new List<int>();
                tempPath.AddRange(p);
                tempPath.Add(current);

                if ((end == -1 && (BuchiFairTable.ContainsKey(current)))
                || (p.Count > 0 && end == current))
                {
                    for (int i = 1; i < tempPath.Count; i ++)
                    {
                        int state = tempPath[i];
                        CounterExampleTrace.Add(SCC2EventStepMapping[state]);
                    }
                    return current;
                }

                List<int> successors = OutgoingTransitionTable[current];
                for (int i = 0; i < successors.Count; i++)
                {
                    int temp = successors[i];
                    if (FairSCC.Contains(temp) && !visited.ContainsKey(temp))
                    {
                        visited.Add(temp, null);
                        queue.Enqueue(temp);
                        path.Enqueue(tempPath);
                    }
                }
            } while (queue.Count > 0);
            return -1;
        }

        /// <summary>
        /// Prints the steps with no message, followed by two line breaks.
        /// </summary>
        public virtual string GetReachabilityCounterExample()
        {
            var sb = new StringBuilder();
            for (int i = 0; i < CounterExampleTrace.Count; i++)
            {
                VM step = CounterExampleTrace[i];
                AppendStep(step, sb);
            }
            sb.AppendLine();
            sb.AppendLine();
            return sb.ToString();
        }

        /// <summary>
        /// Same formatting as the reachability trace, followed by the message.
        /// </summary>
        public virtual string GetRefinementCounterExample()
        {
            var sb = new StringBuilder();
            for (int i = 0; i < CounterExampleTrace.Count; i++)
            {
                VM step = CounterExampleTrace[i];
                AppendStep(step, sb);
            }
            sb.AppendLine();
            sb.AppendLine();
            sb.AppendLine(CounterExampleMessage);
            return sb.ToString();

        }

        /// <summary>
        /// Init prints bare and every other step prints with a leading arrow, so a trace reads
        /// "init -&gt; a -&gt; [b]". A non-null HidenEvent is shown in brackets in place of Event.
        /// </summary>
        static private void AppendStep(VM step, StringBuilder sb)
        {
            if (step.Event == "init") sb.Append(step.Event);
            else if (step.HidenEvent != null)
            {
                sb.Append(" -> [" + step.HidenEvent + "]");
            }
            else
            {
                sb.Append(" -> " + step.Event);
            }
        }
    }
}
