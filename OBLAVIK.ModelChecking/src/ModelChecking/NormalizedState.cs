/*
 * Represents a set of VMs, closed under τ moves, as one state of a normalised specification for
 * the failure-divergence checker. The constructor caches each VM's enabled events and their
 * visible union. MakeOneMove advances every VM that can take an event, removes duplicates by ID,
 * and closes the result under τ, either by plain depth-first search (TauReachable) or by TAUALL,
 * which also marks divergent VMs in a shared dictionary. TraceRefines, Refuses, DataRefines and
 * isDivergence compare the set against a process state, and GetCompressedState gives an
 * order-independent key for visited lookups.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using OBLAVIK.ModelChecking.CSP;
using OBLAVIK.ModelChecking.Expressions;
using OBLAVIK.ModelChecking.Ultility;

namespace OBLAVIK.ModelChecking.ModelChecking
{

    /// <summary>
    /// This class wraps a list of VMs to represent states after tau-compression
    /// </summary>
    public sealed class NormalizedState
    {

        /// <summary>
        /// A capacity multiplier only: buffers start with this many slots per input VM.
        /// </summary>
        private const int EXPENDING_FACTOR = 5;
        public List<VM> States;
        /// <summary>
        /// EnabledS[i] belongs to States[i], so the two lists are indexed in step.
        /// </summary>
        private List<List<string>> EnabledS; //stores the enabled for each VM
        /// <summary>
        /// τ is excluded, so lookups here answer only for visible events.
        /// </summary>
        private StringHashTable EnabledEvents;  //stores all events enabled in any of the VM
        /// <summary>
        /// Holds the cached result of GetCompressedState and stays null until it is first
        /// requested.
        /// </summary>
        private string StateString;

        /// <summary>
        /// Initialise a normalized state
        /// </summary>
        /// <param name="states">A list of VMs</param>
        public NormalizedState(List<VM> states)
        {
            States = states;
            EnabledS = new List<List<string>>(states.Count);
            EnabledEvents = new StringHashTable(states.Count * EXPENDING_FACTOR);

            for (int i = 0; i < states.Count; i++)
            {
                List<string> enabled = states[i].GetEnabled();
                EnabledS.Add(enabled);
                foreach (string e in enabled)
                {
                    // Each visible event is added once, even when several VMs enable it.
                    if (e != "τ" && !EnabledEvents.ContainsKey(e))
                    {
                        EnabledEvents.Add(e);
                    }
                }

            }
        }





        /// <summary>
        /// Make one event move
        /// </summary>
        /// <param name="evt">the event to move</param>
        /// <returns>the new normalised state</returns>
        public NormalizedState MakeOneMove(string evt)
        {
            //we will do normalisation immediately after one move
            if (evt == "τ")
                return this;

            // Reaching here means evt is visible; a τ move returned this state itself, since its
            // VMs already include their τ successors.
            List<VM> afterOneMove = new List<VM>(1024);
            StringHashTable existed = new StringHashTable(1024);

            //Get all VMs after the move
            for (int i = 0; i < States.Count; i++)
            {
                // Only VMs whose cached enabled list holds evt take the move, and a successor
                // reached from several VMs is kept once by ID.
                if (EnabledS[i].Contains(evt))
                {
                    List<VM> oneMove = States[i].MakeOneMove(evt);
                    foreach (VM vm in oneMove)
                    {
                        string vmID = vm.GetID();
                        if (!existed.ContainsKey(vmID))
                        {
                            afterOneMove.Add(vm);
                            existed.Add(vmID);
                        }
                    }
                }
            }

            //Do normalisation
            return TauReachable(afterOneMove);
        }



        /// <summary>
        /// Make one event move
        /// </summary>
        /// <param name="evt">the event to move</param>
        /// <returns>the new normalised state</returns>
        public NormalizedState MakeOneMove(string evt, Dictionary<string, bool> isDiv)
        {
            //we will do normalisation immediately after one move
            if (evt == "τ")
                return this;


            // Works like the one-argument overload, except that closure goes through TAUALL, which
            // also records each reached VM's divergence flag in isDiv.
            List<VM> afterOneMove = new List<VM>(1024);
            StringHashTable existed = new StringHashTable(1024);

            //Get all VMs after the move
            for (int i = 0; i < States.Count; i++)
            {
                if (EnabledS[i].Contains(evt))
                {
                    List<VM> oneMove = States[i].MakeOneMove(evt);
                    foreach (VM vm in oneMove)
                    {
                        string vmID = vm.GetID();
                        if (!existed.ContainsKey(vmID))
                        {
                            afterOneMove.Add(vm);
                            existed.Add(vmID);
                        }
                    }
                }
            }

            //Do normalisation
            return new NormalizedState(TAUALL(afterOneMove, isDiv));
        }

        /// <summary>
        /// Check if the given enabled events contain an event that none of the VMs in the current state enables
        /// </summary>
        /// <param name="enabled">the enabled events to check</param>
        /// <returns>the first such event, or null if there is none</returns>
        public string TraceRefines(List<string> enabled)
        {
            // Example: with the specification enabling {a,b} and enabled = [τ,a,c], τ is skipped,
            // a is found, and c is returned.
            for (int i = 0; i < enabled.Count; i++)
            {
                String evt = enabled[i];
                if (evt != "τ" && evt != "terminate" && !EnabledEvents.ContainsKey(evt))
                    return evt;
            }

            return null;
        }

        /// <summary>
        /// Returns true when some VM's global environment agrees with implEnv on every listed
        /// variable, compared through ToString. No VMs gives false, and an empty variable list
        /// gives true whenever a VM exists.
        /// </summary>
        public bool DataRefines(Expressions.Environment implEnv, List<string> specVariables)
        {
            foreach (VM vm in States)
            {
                bool theSame=true;
                foreach (string specVar in specVariables)
                {
                    if (vm.GlobalEnv[specVar].ToString() != implEnv[specVar].ToString())
                    {
                        theSame = false;
                    }
                }

                if (theSame)
                    return true;
            }

            return false;

        }
        

        /// <summary>
        /// Returns true when some VM's visible enabled events all appear among the given ones, so
        /// the specification may refuse whatever the process refuses. A VM with no visible events
        /// always qualifies.
        /// </summary>
        public bool Refuses(List<string> enabled)
        {
            for (int i = 0; i < EnabledS.Count; i++)
            {
                List<string> stateEnabled = EnabledS[i];
                // This is a cheap length filter: a list whose visible events all lie in enabled
                // can exceed enabled's length by at most its one τ entry.
                if (enabled.Count + 1 >= stateEnabled.Count)
                {
                    bool isRefuse = true;
                    for (int j = 0; j < stateEnabled.Count; j++)
                    {
                        if (stateEnabled[j] != "τ" && !enabled.Contains(stateEnabled[j]))
                        {
                            isRefuse = false;
                            break;
                        }
                    }

                    if (isRefuse)
                        return true;
                }
            }

            return false;
        }

        public string GetCompressedState()
        {
            if (StateString == null)
            {
                List<string> ids = new List<string>(States.Count);
                for (int i = 0; i < States.Count; i++)
                    ids.Add(States[i].GetID());

                // IDs are sorted before joining, so the key does not depend on the order of
                // States; IDs b and a give "a~b~". States must not change after the first call,
                // since the string is built only once.
                ids.Sort();
                StringBuilder str = new StringBuilder();

                for (int i = 0; i < States.Count; i++)
                {
                    str.Append(ids[i]);
                    str.Append("~");
                }

                StateString = str.ToString();
            }

            return StateString;
        }


        /// <summary>
        /// Obtains a normalized state upon a list of VMs.
        /// This method performs a reachability tau search.  
        /// </summary>
        /// <param name="States">List of VMs (must not have enabled tau)</param>
        /// <returns>a normalized state</returns>
        public static NormalizedState TauReachable(List<VM> States)
        {
            // Runs a depth-first search along AmpleTau successors from every input VM. results
            // holds the inputs plus each newly reached VM once, by ID.
            int TIMES_FACTOR = States.Count * EXPENDING_FACTOR;
            Stack<VM> pending2Search = new Stack<VM>(TIMES_FACTOR);
            List<VM> results = new List<VM>(TIMES_FACTOR);
            StringHashTable existed = new StringHashTable(TIMES_FACTOR);
            Stack<int> levelStack = new Stack<int>(TIMES_FACTOR);
            List<string> path = new List<string>(TIMES_FACTOR);
            List<int> pathLevels = new List<int>(TIMES_FACTOR);


            foreach (VM next in States)
            {
                pending2Search.Push(next);
                levelStack.Push(0);
                existed.Add(next.GetID());
                results.Add(next);
            }

            while (pending2Search.Count > 0)
            {
                VM p = pending2Search.Pop();
                int level = levelStack.Pop();

                // Entries at the popped depth or deeper are dropped, as in the refinement search,
                // so path lists the IDs from a root to p for AmpleTau.
                while (level > 0 && pathLevels[pathLevels.Count - 1] >= level)
                {
                    int index = path.Count - 1;
                    pathLevels.RemoveAt(index);
                    path.RemoveAt(index);
                }

                path.Add(p.GetID());
                pathLevels.Add(level);

                List<VM> AllResults = p.AmpleTau(path, false);
                for (int i = 0; i < AllResults.Count; i++)
                {
                    VM next = AllResults[i];
                    string id = next.GetID();
                    if (!existed.ContainsKey(id))
                    {
                        results.Add(next);
                        existed.Add(id);
                        pending2Search.Push(next);
                        levelStack.Push(level + 1);
                    }

                }
            }

            return new NormalizedState(results);

        }

        /// <summary>
        /// Every VM ID must already be in isDiv, as TAUALL ensures for the VMs it returns; a
        /// missing ID makes the dictionary indexer throw KeyNotFoundException.
        /// </summary>
        public bool isDivergence(Dictionary<string, bool> isDiv)
        {
            foreach (VM p in States)
            {
                if (isDiv[p.GetID()])
                    return true;
            }

            return false;
        }



        /// <summary>
        /// Computes the τ closure with divergence detection by an iterative depth-first search over
        /// τ moves, finding strongly connected components from discovery times and lowest reachable
        /// times. It returns the inputs followed by each newly found VM. Every VM seen gets an
        /// isDiv entry, false by default, which is set true when the VM lies in a τ cycle or on the
        /// search stack when such a cycle is closed.
        /// </summary>
        public static List<VM> TAUALL(List<VM> States, Dictionary<string, bool> isDiv)
        {
            int TIMES_FACTOR = States.Count * EXPENDING_FACTOR;

            List<VM> results = new List<VM>(TIMES_FACTOR);
            //initialise
            Dictionary<string, int> NodeIndex = new Dictionary<string, int>(TIMES_FACTOR);
            Dictionary<int, List<int>> edges = new Dictionary<int, List<int>>(TIMES_FACTOR);
            List<string> pendingString = new List<string>(TIMES_FACTOR);
            List<string> PathString = new List<string>(TIMES_FACTOR);
            Stack<VM> p = new Stack<VM>(TIMES_FACTOR);
            // All inputs are pushed at once and act as separate search roots. The last one is
            // explored first, and all their IDs start in PathString.
            for (int i = 0; i < States.Count; i++)
            {
                VM state = States[i];
                p.Push(state);
                string stateString = state.GetID();
                NodeIndex.Add(stateString, i);
                results.Add(state);
                if (!isDiv.ContainsKey(stateString))
                {
                    isDiv.Add(stateString, false);
                }
                edges.Add(i, new List<int>());
                PathString.Add(state.GetID());
            }


            // discoveredTimes and earliestvisited hold each node's discovery time and lowest time
            // reached. stack holds finished nodes waiting for their component root, and
            // beingProcessed lists nodes already assigned to a component.
            var discoveredTimes = new Dictionary<int, int>(TIMES_FACTOR);
            var earliestvisited = new Dictionary<int, int>(TIMES_FACTOR);
            var stack = new Stack<VM>(TIMES_FACTOR);
            var beingProcessed = new List<int>(TIMES_FACTOR);
            int time = 0;

            // allRemainings keeps, for each expanded node, the τ successors still to descend into,
            // so AmpleTau expands a node only once.
            Dictionary<int, List<VM>> allRemainings = new Dictionary<int, List<VM>>(TIMES_FACTOR);

            while (p.Count > 0)
            {
                VM v = p.Peek();
                int indexOfv = NodeIndex[v.GetID()];
                List<int> E = edges[indexOfv];
                if (!discoveredTimes.ContainsKey(indexOfv))
                {
                    discoveredTimes.Add(indexOfv, time++);
                }


                // popV stays true only if v has no undiscovered successor to descend into this
                // round, so at most one child is pushed per visit.
                bool popV = true;

                //one tau move of v if havent done so
                if (allRemainings.ContainsKey(indexOfv))
                {
                    var remainingMoves = allRemainings[indexOfv];
                    if (remainingMoves.Count > 0)
                    {
                        // On a revisit of an expanded node, the first undiscovered successor is
                        // pushed and removed from the list, and discovered ones are removed.
                        for (int i = remainingMoves.Count - 1; i >= 0; i--)
                        {
                            VM neighbourp = remainingMoves[i];
                            int neighbourIndex = NodeIndex[neighbourp.GetID()];
                            if (!discoveredTimes.ContainsKey(neighbourIndex))
                            {
                                if (popV)
                                {
                                    p.Push(neighbourp);
                                    PathString.Add(neighbourp.GetID());
                                    popV = false;
                                    remainingMoves.RemoveAt(i);
                                }
                            }
                            else
                            {
                                remainingMoves.RemoveAt(i);
                            }

                        }
                    }


                }
                else
                {
                    //tau move of v
                    var neighbours = v.AmpleTau(PathString, false);
                    for (int i = neighbours.Count - 1; i >= 0; i--)
                    {
                        VM neighbourp = neighbours[i];
                        string neighbourString = neighbourp.GetID();

                        // A known node only gains an edge. A new ID gets the next index, a results
                        // entry, an isDiv default and an edge list before it is pushed or kept for
                        // later.
                        if (NodeIndex.ContainsKey(neighbourString))
                        {
                            int neighbourIndex = NodeIndex[neighbourString];
                            E.Add(neighbourIndex);

                            //if w doenst have an index
                            if (!discoveredTimes.ContainsKey(neighbourIndex))
                            {
                                //treat it like a discovery edge
                                if (popV)
                                {
                                    //update it as is
                                    p.Push(neighbourp);
                                    PathString.Add(neighbourp.GetID());
                                    popV = false;
                                    neighbours.RemoveAt(i);
                                }
                                else
                                {
                                    //else update the node
                                    neighbours[i] = neighbourp;
                                }
                            }
                            else
                            {
                                neighbours.RemoveAt(i);
                            }

                        }
                        else
                        {
                            //discovery
                            int id = NodeIndex.Count;
                            NodeIndex.Add(neighbourString, id);
                            results.Add(neighbourp);
                            if (!isDiv.ContainsKey(neighbourp.GetID()))
                            {
                                isDiv.Add(neighbourp.GetID(), false);
                            }
                            edges.Add(id, new List<int>(8));
                            E.Add(id);
                            if (popV)
                            {
                                p.Push(neighbourp);
                                PathString.Add(neighbourp.GetID());
                                popV = false;
                                neighbours.RemoveAt(i);
                            }
                            else
                            {
                                neighbours[i] = neighbourp;
                            }
                        }
                    }
                    allRemainings.Add(indexOfv, neighbours);
                }

                //Pop the visited node if all its neighbors are visited

                if (popV)
                {
                    // Edges to nodes not yet in a component lower v's value: by the target's
                    // lowest time when the target was discovered later, otherwise by its discovery
                    // time.
                    earliestvisited[indexOfv] = discoveredTimes[indexOfv];
                    bool selfLoop = false;

                    for (int i = 0; i < E.Count; i++)
                    {
                        int w = E[i];

                        //the vertex is self loop
                        if (w == indexOfv)
                            selfLoop = true;

                        if (!beingProcessed.Contains(w))
                        {
                            //if the neighbor is already visited
                            //if w is descendant of v
                            if (discoveredTimes[w] > discoveredTimes[indexOfv])
                            {
                                earliestvisited[indexOfv] = Math.Min(earliestvisited[indexOfv], earliestvisited[w]);
                            }
                            else
                            {
                                //treat it as a backward edge
                                earliestvisited[indexOfv] = Math.Min(earliestvisited[indexOfv], discoveredTimes[w]);
                            }
                        }
                    }
                    // v and its PathString entry leave together, so PathString stays equal to the
                    // current τ path.
                    p.Pop();
                    PathString.RemoveAt(PathString.Count - 1);
                    //every node after it is in one distinct component
                    if (earliestvisited[indexOfv] == discoveredTimes[indexOfv])
                    {
                        // v is a component root, so it and every waiting node discovered after it
                        // form one component.
                        pendingString.Add(v.GetID());
                        beingProcessed.Add(indexOfv);

                        while (stack.Count > 0 && discoveredTimes[NodeIndex[stack.Peek().GetID()]] > discoveredTimes[indexOfv])
                        {
                            VM w = stack.Pop();
                            string vString = w.GetID();
                            int index = NodeIndex[vString];
                            pendingString.Add(vString);
                            beingProcessed.Add(index);
                        }

                        // Example: with a→b, b→c and c→b, times are 0, 1 and 2. c finishes with
                        // low 1 and waits; b finishes with low 1 and takes c, forming {b,c}. Both
                        // are marked divergent, and a, still on p and unassigned, is marked too
                        // because it can reach the cycle.
                        if (pendingString.Count > 1 || selfLoop)
                        {
                            foreach (string vString in pendingString)
                            {
                                isDiv[vString] = true;
                            }

                            foreach (VM vString in p)
                            {
                                int pIndex = NodeIndex[vString.GetID()];
                                // Inputs not yet explored sit on p undiscovered and are skipped by
                                // this check.
                                if (discoveredTimes.ContainsKey(pIndex) && !beingProcessed.Contains(pIndex))
                                {
                                    isDiv[vString.GetID()] = true;
                                }
                            }
                        }

                        foreach (string vString in pendingString)
                        {
                            // The remaining-successor lists of a finished component are discarded.
                            allRemainings.Remove(NodeIndex[vString]);
                        }
                        pendingString.Clear();

                    }
                    else
                    {
                        //wait till its parent finish
                        stack.Push(v);
                    }
                }

            }

            return results;

        }



    }
}
