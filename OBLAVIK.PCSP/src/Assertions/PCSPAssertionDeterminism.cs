/*
 * Decides whether a PCSP process is deterministic by exploring its state space breadth-first and
 * proving that equal event sequences lead to equivalent states. RunVerification drives the search:
 * for each newly visited state it generates transitions and calls TauCollapse. TauCollapse runs an
 * iterative Tarjan search over τ-transitions, merges τ-closed components into one representative,
 * and returns the visible-event successors to explore. States that must be equivalent are queued
 * as ID pairs in a shared Pending queue; Check drains it, merging pairs with a union-find over
 * state and possibly queuing more pairs. Visited maps configuration IDs to the one state instance
 * the search uses, because GenerateTrans creates fresh state objects for every successor. A failed
 * check stores FALSE and stops; draining every queue stores TRUE.
 */
using OBLAVIK.Common.Classes.ModuleInterface;
using OBLAVIK.Common.Classes.SemanticModels.LTS.Assertion;
using OBLAVIK.PCSP.LTS;
using System;
using System.Collections.Generic;
using System.Linq;

namespace OBLAVIK.PCSP.Assertions
{
    /*
     * Inductive definition of deterministic.
     * 
     * Usage of primitives:
     * HashSet: O(1)
     *     ContainsKey, Add
     * TauCollapse() - though called once per state, its complexity is highly dependent on the complexity of TOCs
     * */
    public class PCSPAssertionDeterminism : AssertionDeterminism
    {
        /// <summary>
        /// Label of internal transitions; every τ-specific branch in this class compares event keys
        /// against this string.
        /// </summary>
        public const string tau = "τ";
        /// <summary>
        /// Process the assertion is about; it is handed to the shared PCSP initialisation and
        /// printed by StartingProcess.
        /// </summary>
        DefinitionRef Process;

        public PCSPAssertionDeterminism(DefinitionRef startingProcess)
        {
            Process = startingProcess;
        }

        public override void Initialize(OBLAVIK.Common.Classes.ModuleInterface.SpecificationBase spec)
        {
            base.Initialize(spec);
            // Base initialisation runs first, then PCSPAssertion.Initialize receives this
            // assertion, the process and the specification.
            PCSPAssertion.Initialize(this, Process, spec); 
        }

        public override string StartingProcess
        {
            get { return Process.ToString(); }
        }

        public override string ToString()
        {
            // For example, a process printed as P yields "P deterministic".
            return StartingProcess + " deterministic";
        }

        /// <summary>
        /// Returns the visible successors of s after following its τ-moves, or null once the
        /// process is found nondeterministic (the result is already stored in VerificationOutput).
        /// Pairs of states that must be equivalent are added to Pending for RunVerification, and
        /// visited gains every state reached through τ.
        /// </summary>
        public List<state> TauCollapse(state s, Queue<pPair> Pending, Dictionary<string, state> visited)
        {
            List<state> results = new List<state>();
            // A state with no τ-transition is its own representative, so only its visible
            // successors need gathering.
            if (!s.trans.ContainsKey(tau))
            {
                foreach (String label in s.trans.Keys)
                {
                    if (label == tau) continue;

                    // All targets of one label are paired with the final target of that label's
                    // last transition, so they end up in one union-find class. For a --a--> {x,
                    // y}, y is the last target and the pair (y, x) is queued; y is not paired with
                    // itself.
                    state lastStateOfPrefix = s.trans[label].Last().target.Last();
                    foreach (transition t in s.trans[label])
                    {
                        foreach (state dest in t.target)
                        {
                            results.Add(dest);
                            if (lastStateOfPrefix.mother.GetID() != dest.mother.GetID()) 
                                Pending.Enqueue(new pPair(lastStateOfPrefix, dest));
                        }
                    }
                }
                return results;
            }

            // workStack simulates the recursion of Tarjan's algorithm, and tarjanStack holds the
            // states of components that are still open. Rep collects each representative that s
            // can reach through τ.
            Stack<Stackitem> workStack = new Stack<Stackitem>();
            Stack<Stackitem> tarjanStack = new Stack<Stackitem>();
            Queue<state> Rep = new Queue<state>();

            HashSet<string> Added = new HashSet<string>();
            // Maps a state ID to its item while that state is on tarjanStack; membership tells a
            // back edge from an edge into a finished component.
            Dictionary<string, Stackitem> InStack = new Dictionary<string, Stackitem>();
          
            Stackitem init = new Stackitem();
            init.st = s;
            // Stackitem holds List enumerators, which are structs. Because Stackitem is a class,
            // MoveNext through its fields keeps its position between loop passes.
            init.curTrans = s.trans[tau].GetEnumerator();
            if (!init.curTrans.MoveNext())
            {
                // Reached when the τ key exists but its transition list is empty.
                throw new NotImplementedException("I have no recourse for this problem!");
            }
            init.curTarget = init.curTrans.Current.target.GetEnumerator();
            // index and lowlink use the depth on tarjanStack, starting at 1 for s.
            init.lowlink = 1;
            init.index = 1;
            workStack.Push(init);
            tarjanStack.Push(init);
            InStack[s.mother.GetID()] = init;
            visited[s.mother.GetID()] = s;

            // Collects the ID sets of components that have τ-moves but can also leave by τ;
            // nontrivialCheck examines them at the end.
            Stack<HashSet<string>> MECstack = new Stack<HashSet<string>>();
            // Holds the most recent representative. It comes from a finished component that no
            // τ-move leaves, or from an already finished state that is reached again.
            state rep = null; // representative state in case of collapse
            while (workStack.Count > 0)
            {
                Stackitem cur = workStack.Peek();
                // A stable state has no τ enumerators to advance, so it goes straight to
                // completion. Otherwise the current target list is advanced first.
                if (cur.stable || !cur.curTarget.MoveNext())
                {
                    // When the current transition has no targets left, the next τ-transition is
                    // tried. Only when none remain is cur finished.
                    if (cur.stable || !cur.curTrans.MoveNext())
                    {
                        // lowlink equal to index means cur is the root of a strongly connected
                        // component.
                        if (cur.lowlink == cur.index)
                        {
                            // final stays true only if no τ-move from this component leads to a
                            // finished state or to another component, so the root becomes the
                            // representative.
                            if (cur.final)
                            {
                                rep = cur.st;
                            }

                            HashSet<string> stateSet = null;
                            // Pops every item at or above the root; their lowlink is not below the
                            // root's, so together they make up the component.
                            while (tarjanStack.Any() && !(tarjanStack.Peek().lowlink < cur.lowlink))
                            {
                                Stackitem popped = tarjanStack.Pop();
                                InStack.Remove(popped.st.mother.GetID());
                                // Member IDs are kept only for components whose root has τ-moves.
                                // A stable singleton has no τ-cycle to record.
                                if (!cur.stable)
                                {
                                    if (stateSet == null)
                                    {
                                        stateSet = new HashSet<string>();
                                    }
                                    stateSet.Add(popped.st.mother.GetID());
                                }
                                if (cur.final)
                                {
                                    // In a component that no τ-move leaves, a root with τ-moves
                                    // means a τ-cycle, so each member is marked divergent.
                                    popped.st.div = !cur.stable; // set divergent to true if non-trivial MEC found
                                    Added.Add(popped.st.mother.GetID());
                                }
                                // Every member, final or not, is linked to the current
                                // representative in the union-find.
                                popped.st.rep = rep;
                                // A component that can leave by τ must offer only events its
                                // representative also offers. Each of those successors is then
                                // paired with the representative's successor for the same event.
                                if (!cur.final)
                                {
                                    foreach (string label in popped.st.trans.Keys)
                                    {
                                        if (label == tau) continue;

                                        // An event offered before τ but missing from the
                                        // representative makes the process nondeterministic.
                                        if (!rep.trans.ContainsKey(label))
                                        {
                                            VerificationOutput.VerificationResult = VerificationResultType.FALSE;
                                            VerificationOutput.NoOfStates = visited.Count;
                                            return null;
                                        }
                                        foreach (transition t in popped.st.trans[label])
                                        {
                                            foreach (state dest in t.target)
                                            {
                                                results.Add(dest);
                                                state lastStateOfPrefix = rep.trans[label].Last().target.Last();
                                                Pending.Enqueue(new pPair(dest, lastStateOfPrefix));
                                            }
                                        }
                                    }
                                }
                                if (cur.final)
                                {
                                    // Moves the member's transitions into the representative,
                                    // which then carries the outgoing edges of the whole
                                    // component. For the root itself this call returns at once.
                                    rep.movetrans(popped.st, false);
                                }
                            }
                            // The merged representative's visible successors are returned, and
                            // each event's targets are paired to its last target, as for a state
                            // with no τ-move.
                            if (cur.final)
                            {
                                foreach (string label in rep.trans.Keys)
                                {
                                    if (label == tau) continue;

                                    state lastState = rep.trans[label].Last().target.Last();
                                    foreach (transition trans in rep.trans[label])
                                    {
                                        foreach (state dest in trans.target)
                                        {
                                            state w = dest;
                                            if (lastState.mother.GetID() != w.mother.GetID())
                                            {
                                                Pending.Enqueue(new pPair(lastState, w));
                                            }
                                            results.Add(w);
                                        }
                                    }
                                }
                            }
                            else if (!cur.stable)
                            {
                                // This component had τ-moves but also a τ-exit; its member set is
                                // kept for nontrivialCheck.
                                MECstack.Push(stateSet);
                            }
                            if (workStack.Any()) 
                                workStack.Pop();                           
                            if (workStack.Any())
                            {
                                // The parent now has an edge into a finished component, so it
                                // cannot be part of a component that no τ-move leaves.
                                workStack.Peek().final = false;
                                if (cur.final)
                                {
                                    // Marks the parent's τ-transition as leading to a
                                    // representative; nontrivialCheck skips transitions marked
                                    // this way.
                                    workStack.Peek().curTrans.Current.reachFinal = true;
                                }
                            }
                            if (cur.final)
                            {
                                Rep.Enqueue(rep);
                            }                   
                        }
                        else
                        {
                            // A non-root finishes by passing its lowlink and final flag to its DFS
                            // parent, as recursive Tarjan would on return.
                            workStack.Pop();
                            if (workStack.Any())
                            {
                                if (workStack.Peek().lowlink > cur.lowlink)
                                {
                                    workStack.Peek().lowlink = cur.lowlink;
                                }
                                workStack.Peek().final = workStack.Peek().final && cur.final;
                            }
                        }
                        continue;
                    }
                    // Starts on the targets of the next τ-transition. If that target list is
                    // empty, Current holds the default value.
                    cur.curTarget = cur.curTrans.Current.target.GetEnumerator();
                    cur.curTarget.MoveNext();
                }
                state next = cur.curTarget.Current;
                bool inVisited = visited.ContainsKey(next.mother.GetID());
                // The targets in trans are fresh objects from GenerateTrans, so the instance
                // stored in visited replaces them.
                if (inVisited) next = visited[next.mother.GetID()];
                // A visited state no longer on the Tarjan stack belongs to a finished component,
                // and its representative is recorded for the pairwise check.
                if (inVisited && !InStack.ContainsKey(next.mother.GetID()))
                {
                    rep = next.Find();
                    cur.final = false;
                    Rep.Enqueue(rep);
                    cur.curTrans.Current.reachFinal = true;
                }
                else if (inVisited && InStack.ContainsKey(next.mother.GetID()))
                {
                    // A back edge into the open stack lowers cur's lowlink to that item's lowlink.
                    if (cur.lowlink > InStack[next.mother.GetID()].lowlink)
                    {
                        cur.lowlink = InStack[next.mother.GetID()].lowlink;
                    }
                }
                else
                {
                    Stackitem followstate = new Stackitem();
                    followstate.st = next;
                    // New items take the next depth on tarjanStack as index; with two items
                    // stacked, the new item gets 3.
                    followstate.lowlink = tarjanStack.Count+1;
                    followstate.index = followstate.lowlink;
                    tarjanStack.Push(followstate);
                    workStack.Push(followstate);

                    // Transitions must exist before the τ test below; the state is registered in
                    // visited and InStack at the same time.
                    next.GenerateTrans(); 
                    visited[next.mother.GetID()] = next;
                    InStack[next.mother.GetID()] = followstate;

                    if (next.trans.ContainsKey(tau))
                    {
                        followstate.curTrans = next.trans[tau].GetEnumerator();
                        followstate.curTrans.MoveNext();
                        followstate.curTarget = followstate.curTrans.Current.target.GetEnumerator();
                    }
                    else
                        followstate.stable = true;
                }
            }

            // Every representative that s reaches by τ must be equivalent to the first one
            // dequeued. Each is checked against that first one, and the same representative or one
            // already merged with it is skipped.
            state last = Rep.Dequeue();
            while (Rep.Count > 0)
            {
                state next = Rep.Dequeue();
                if (next.mother.GetID() == last.mother.GetID() || next.Find().mother.GetID() == last.mother.GetID()) continue;

                if (!Check(last.mother.GetID(), next.mother.GetID(), Pending, visited))
                {
                    VerificationOutput.VerificationResult = VerificationResultType.FALSE;
                    VerificationOutput.NoOfStates = visited.Count;
                    return null;
                }
            }

            // When the first representative is not divergent, the recorded components are checked
            // for divergence.
            if (!last.div)
            {
                if (MECstack.Any())
                {
                    // A true result from nontrivialCheck means nondeterminism.
                    if (nontrivialCheck(MECstack, visited))
                    {
                        VerificationOutput.VerificationResult = VerificationResultType.FALSE;
                        VerificationOutput.NoOfStates = visited.Count;
                        return null;
                    }
                }
            }
            return results;
        }

        /// <summary>
        /// Returns true when a recorded component contains a τ-closed sub-component that is left
        /// only through unmarked τ-transitions. Found sub-components are pushed back onto MECstack,
        /// and the loop runs until the stack is empty.
        /// </summary>
        public bool nontrivialCheck(Stack<HashSet<string>> MECstack, Dictionary<string, state> visited)
        {
            while (MECstack.Any())
            {
                Stack<Stackitem> workStack = new Stack<Stackitem>();
                Stack<Stackitem> tarjanStack = new Stack<Stackitem>();
                Stackitem init = new Stackitem();

                Dictionary<string, Stackitem> InStack = new Dictionary<string, Stackitem>();

                // The search starts from one member and follows only τ-transitions that stay
                // inside this set.
                HashSet<string> Set = MECstack.Pop();
                string startstate = Set.First();

                init.st = visited[startstate];
                // Here stable is a flag on the start item only: it becomes false once the start
                // item fully explores a τ-transition that is not marked.
                init.stable = true;
                HashSet<string> added = new HashSet<string>();
                added.Add(startstate);
                InStack[startstate] = init;

                init.curTrans = init.st.trans[tau].GetEnumerator();
                init.curTrans.MoveNext();
                bool foundReachFinal = true;
                // Skips τ-transitions already known to reach a representative. If every
                // τ-transition of the start state is marked, this set is dropped.
                while (init.curTrans.Current.reachFinal)
                {
                    if (!init.curTrans.MoveNext())
                    {
                        foundReachFinal = false;
                        break;
                    }
                }
                if (!foundReachFinal)
                {
                    continue;
                }             

                init.curTarget = init.curTrans.Current.target.GetEnumerator();
                workStack.Push(init);
                init.lowlink = 1;
                init.index = 1;
                tarjanStack.Push(init);

                while (workStack.Any())
                {
                    Stackitem cur = workStack.Peek();
                    state next = null;
                    // A marked transition is abandoned even while it still has targets, and the
                    // search moves to the next unmarked transition with a target.
                    if (!cur.curTarget.MoveNext() || cur.curTrans.Current.reachFinal)
                    {
                        if (!cur.curTrans.Current.reachFinal)
                        {
                            cur.stable = false;
                        }
                        while (cur.curTrans.MoveNext()) // traverse next transition
                        {
                            if (cur.curTrans.Current.reachFinal) continue;

                            cur.curTarget = cur.curTrans.Current.target.GetEnumerator();
                            if (cur.curTarget.MoveNext())
                            {
                                next = cur.curTarget.Current;
                                break;
                            }
                        }                        
                    }
                    else
                    {
                        next = cur.curTarget.Current; 
                    }

                    // No further target means cur is finished, and the same Tarjan completion as
                    // in TauCollapse follows.
                    if (next == null)  // tarjan algo body
                    {
                        if (cur.lowlink == cur.index)
                        {
                            // A finished root that no unmarked edge leaves, and that explored at
                            // least one transition, proves the divergence this method looks for.
                            if (cur.final && !cur.stable) return true;

                            HashSet<string> stateSet = new HashSet<string>(); // for find mec later
                            while (tarjanStack.Any() && !(tarjanStack.Peek().lowlink < cur.lowlink))
                            {
                                Stackitem popped = tarjanStack.Pop();
                                InStack.Remove(popped.st.mother.GetID());
                                if (!cur.stable)
                                {
                                    stateSet.Add(popped.st.mother.GetID());
                                }
                            }
                            workStack.Pop();
                            if (!cur.stable)
                            {
                                // The sub-component is queued for another pass of the outer loop,
                                // which by then sees more transitions marked.
                                MECstack.Push(stateSet);
                            }
                            if (workStack.Any())
                            {
                                workStack.Peek().final = false;
                                // Marking persists on the shared transition objects, so later
                                // passes and later calls skip this edge.
                                workStack.Peek().curTrans.Current.reachFinal = true;
                            }
                        }
                        else
                        {
                            workStack.Pop();
                            if (workStack.Any())
                            {
                                if (workStack.Peek().lowlink > cur.lowlink)
                                {
                                    workStack.Peek().lowlink = cur.lowlink;
                                }
                                workStack.Peek().final = workStack.Peek().final && cur.final;
                            }
                        }
                        continue;
                    }
                    // Targets are replaced by their instances in visited, as in TauCollapse.
                    next = visited[next.mother.GetID()];
                    if (added.Contains(next.mother.GetID()))
                    {
                        if (InStack.ContainsKey(next.mother.GetID()))
                        {
                            if (cur.lowlink > InStack[next.mother.GetID()].lowlink)
                            {
                                cur.lowlink = InStack[next.mother.GetID()].lowlink;
                            }
                        }
                        else
                        {
                            // An edge into an already finished part of this pass counts as an
                            // exit.
                            cur.curTrans.Current.reachFinal = true;
                            cur.final = false;
                        }
                    }
                    else if (!Set.Contains(next.mother.GetID()))
                    {
                        // An edge leaving the set is also an exit and is marked.
                        cur.curTrans.Current.reachFinal = true;
                        cur.final = false;
                    }                  
                    else
                    {
                        Stackitem followstate = new Stackitem();
                        followstate.st = visited[next.mother.GetID()];
                        added.Add(next.mother.GetID());
                      
                        // A target with no τ-moves cannot lie on a τ-cycle, so the edge to it is
                        // marked as an exit.
                        if (!followstate.st.trans.ContainsKey(tau))
                        {
                            cur.curTrans.Current.reachFinal = true;
                            continue;
                        }
                        followstate.curTrans = followstate.st.trans[tau].GetEnumerator();
                        followstate.curTrans.MoveNext();
                        foundReachFinal = true;
                        while (followstate.curTrans.Current.reachFinal)
                        {
                            if (!followstate.curTrans.MoveNext())
                            {
                                foundReachFinal = false;
                                break;
                            }
                        }
                        // If every τ-transition of the target is marked, the target is treated as
                        // an exit too.
                        if (!foundReachFinal)
                        {
                            cur.curTrans.Current.reachFinal = true;
                            continue;
                        }

                        followstate.curTarget = followstate.curTrans.Current.target.GetEnumerator();
                        // As in TauCollapse, index and lowlink use the depth on tarjanStack.
                        followstate.index = tarjanStack.Count+1; 
                        followstate.lowlink = tarjanStack.Count+1;
                        workStack.Push(followstate);
                        tarjanStack.Push(followstate);
                    }
                }            
            }
            // Every recorded set was processed without finding a sub-component that no unmarked
            // edge leaves.
            return false;
        }

        /*
         * state1 & state2 are parents of last state of prefix (in divergence collapsed form)
         * Since each event has identical number of carefully ordered target states, only level-order traversal is required.
         * */

        public bool Check(string st1, string st2, Queue<pPair> Pending, Dictionary<string, state> Visited)
        {
            // Compares union-find representatives. Identical or same-ID representatives are
            // already known to be equivalent.
            state s = Visited[st1].Find();
            state t = Visited[st2].Find();
            if (s == t)
            {
                return true;
            }

            if (s.mother.GetID() == t.mother.GetID()) //union
            {
                return true;
            }

            // Only one of the two being divergent makes them inequivalent.
            if (s.div ^ t.div) //one divergent
            {
                return false;
            }

            // The two must offer the same visible events. Each shared event queues a pair of their
            // last successors, which TauCollapse has already paired with the other targets of that
            // event.
            foreach (string name in s.trans.Keys.Union(t.trans.Keys))
            {
                if (name == tau) continue;

                if (s.trans.ContainsKey(name) != t.trans.ContainsKey(name))
                {
                    return false;
                }
                state state1 = s.trans[name].Last().target.Last();
                state state2 = t.trans[name].Last().target.Last();
                pPair ps = new pPair(state1, state2);
                Pending.Enqueue(ps);
            }

            // The merge happens before the queued pairs are checked. Those pairs are then checked
            // on the assumption that the two states are equivalent, which also ends the checking
            // on cycles.
            s.Union(t);
            return true;
        }

        /// <summary>
        /// Explores all states first, then drains Pending; cancellation stops either phase and
        /// records the state count so far.
        /// </summary>
        public override void RunVerification()
        {
            Dictionary<string, state> Visited = new Dictionary<string, state>();

            // InitialStep is cast to PCSPConfiguration; the start state is registered before
            // TauCollapse so its τ-search finds it in Visited.
            state current = new state((PCSPConfiguration)InitialStep);
            Visited[current.mother.GetID()] = current;

            Queue<state> Queued = new Queue<state>();
            Queue<pPair> Pending = new Queue<pPair>();

            current.GenerateTrans();
            List<state> next = TauCollapse(current, Pending, Visited);
            // A null result means TauCollapse has already stored FALSE.
            if (next == null) return;
            
            // search for states
            foreach (state s in next)
            {
                Queued.Enqueue(s);
            }
            while (Queued.Count > 0) 
            {
                if (CancelRequested)
                {
                    VerificationOutput.NoOfStates = Visited.Count;
                    return;
                }

                state s = Queued.Dequeue();               
                // TauCollapse may already have visited states through τ; those are skipped here
                // and not collapsed again.
                if (!Visited.ContainsKey(s.mother.GetID()))
                {
                    Visited[s.mother.GetID()] = s;
                    s.GenerateTrans();
                    List<state> reach = TauCollapse(s, Pending, Visited);
                    if (reach == null)
                    {
                        VerificationOutput.NoOfStates = Visited.Count;
                        return;
                    }
                    foreach (state t in reach)
                    {
                        state u = t;
                        // Successors already visited, including those reached by τ during this
                        // step, are not queued.
                        if (Visited.ContainsKey(u.mother.GetID())) continue;
                        Queued.Enqueue(u);
                    }
                }
            }
            // Check may add new pairs while the queue drains, so the loop runs until nothing is
            // left.
            while (Pending.Count > 0)
            {
                if (CancelRequested)
                {
                    VerificationOutput.NoOfStates = Visited.Count;
                    return;
                }

                pPair p = Pending.Dequeue();
                if (!Check(p.s1, p.s2, Pending, Visited))
                {
                    VerificationOutput.VerificationResult = VerificationResultType.FALSE;
                    VerificationOutput.NoOfStates = Visited.Count;
                    return;
                }
            }
            // Every state was explored and every pair was merged without a contradiction.
            VerificationOutput.VerificationResult = VerificationResultType.TRUE;
            VerificationOutput.NoOfStates = Visited.Count;
        }

        /// <summary>
        /// Stores two configuration IDs so the pair can be checked later against Visited.
        /// </summary>
        public class pPair
        {
            public string s1;
            public string s2;

            public pPair(state s, state t)
            {
                s1 = s.mother.GetID();
                s2 = t.mother.GetID();
            }
        }

        /// <summary>
        /// Node of the search: union-find link and rank, divergence flag and lazily built
        /// transitions grouped by event.
        /// </summary>
        public class state
        {
            public PCSPConfiguration mother;
            /// <summary>
            /// Union-find parent; a state whose rep is itself is a root.
            /// </summary>
            public state rep;
            /// <summary>
            /// Union-by-rank height bound, changed only on roots by Union.
            /// </summary>
            public int depth;
            /// <summary>
            /// Set in TauCollapse for members of a component that no τ-move leaves and that
            /// contains a τ-cycle.
            /// </summary>
            public bool div;
            public bool collapsed;
            /// <summary>
            /// Maps each event label to its transitions. After GenerateTrans each label has one
            /// transition with all targets; movetrans may add more, and it sets the source to null
            /// after moving.
            /// </summary>
            public Dictionary<string, List<transition>> trans;
            public HashSet<string> Enabled;

            public state(PCSPConfiguration seed)
            {
                mother = seed;
                rep = this;
                trans = null;
                div = false;
                collapsed = false;
                depth = 0;
                Enabled = new HashSet<string>();
            }

            public state Find()
            {
                if (rep == this) return this;

                // Path compression: for a chain a→b→c, calling Find on a returns c and sets both
                // a.rep and b.rep to c.
                rep = rep.Find();
                return rep;
            }

            /// <summary>
            /// Union by rank on the two roots.
            /// </summary>
            public void Union(state other)
            {
                state temp = Find();
                state otr = other.Find();
                // The shallower tree goes under the deeper root. With equal depths 0 and 0,
                // other's root goes under this root, which then has depth 1.
                if (temp.depth < otr.depth) temp.rep = otr.rep; //tree grows
                else
                {
                    otr.rep = temp.rep;
                    if (otr.depth == temp.depth) temp.depth++;
                }
            }

            /// <summary>
            /// Moves other's transitions into this state and sets other's trans to null. With check
            /// set, both sides must have the same labels, τ counted on both.
            /// </summary>
            public bool movetrans(state other, bool check)
            {
                if (other.mother.GetID() == this.mother.GetID()) return true;

                HashSet<string> keys = new HashSet<string>();
                keys.Add(tau);
                // If this state has no transitions yet, it takes over other's dictionary.
                if (this.trans == null)
                {
                    this.trans = other.trans;
                    other.trans = null;
                }
                HashSet<string> leftKeys = new HashSet<string>(trans.Keys);
                // After a takeover other has no transitions left. The call then returns false
                // unless this state has only τ-labels.
                if (other.trans == null && !keys.IsSupersetOf(trans.Keys))
                {
                    return false;
                }
                HashSet<string> rightKeys = new HashSet<string>(other.trans.Keys);
                rightKeys.Add(tau);
                leftKeys.Add(tau);                
                if ((check && !leftKeys.SetEquals(rightKeys)))
                {
                    return false;
                }
                // Transition lists of the same label are appended, so one label can afterwards
                // hold several transitions.
                foreach (string label in other.trans.Keys)
                {
                    if (other.trans[label] == null) continue;

                    if (!this.trans.ContainsKey(label) || this.trans[label] == null)
                    {
                        this.trans[label] = new List<transition>();
                    }

                    this.trans[label].AddRange(other.trans[label]);
                }
                other.trans = null;
                return true;
            }

            /// <summary>
            /// Builds the transitions once from MakeOneMoveLocalPCSP. Each successor becomes a new
            /// state under the label of its Event.
            /// </summary>
            public Dictionary<string, List<transition>> GenerateTrans()
            {
                // Memoised: trans is rebuilt only while it is null.
                if (trans!= null) return trans; //trans already generated

                trans = new Dictionary<string, List<transition>>();
                List<PCSPConfiguration> Next = mother.MakeOneMoveLocalPCSP();
                foreach (PCSPConfiguration next in Next)
                {
                    List<transition> ValueList;
                    // A label already present adds the new state as another target of its only
                    // transition.
                    if (trans.TryGetValue(next.Event, out ValueList))
                    {
                        state s = new state(next);
                        ValueList[0].target.Add(s);
                    }
                    else
                    {
                        ValueList = new List<transition>();
                        transition w = new transition();
                        w.label = next.Event;
                        w.target = new List<state>();
                        w.target.Add(new state(next));
                        ValueList.Add(w);
                        trans[next.Event] = ValueList;
                    }
                }
                // Enabled records every label this state has offered.
                Enabled.UnionWith(trans.Keys);
                return trans;
            }

        }

        /// <summary>
        /// Labelled edge to one or more target states.
        /// </summary>
        public class transition
        {
            public string label;
            public List<state> target;
            /// <summary>
            /// Marks a τ-transition known to lead out of its component; nontrivialCheck skips
            /// transitions marked this way.
            /// </summary>
            public bool reachFinal;
        }

        /// <summary>
        /// DFS frame and Tarjan entry in one object, shared by workStack, tarjanStack and InStack.
        /// </summary>
        private class Stackitem
        {
            public state st;
            public List<transition>.Enumerator curTrans;
            public List<state>.Enumerator curTarget;

            /// <summary>
            /// Depth on tarjanStack when the item was pushed; lowlink is the lowest such depth
            /// reachable from the item through open items.
            /// </summary>
            public int index;
            public int lowlink = 0;
            /// <summary>
            /// Stays true while nothing reachable from this item leaves its component by τ.
            /// </summary>
            public bool final = true;
            /// <summary>
            /// In TauCollapse this means the state has no τ-transitions; nontrivialCheck uses it as
            /// a flag on the start item.
            /// </summary>
            public bool stable = false; 
        }
    }
}
