/*
 * Turns a Generalized automaton into BState and BTrans objects and then shrinks the result in
 * place. The constructor walks the growing states list by index while Get creates each
 * (generalized state, level) pair on first use, so each state is expanded once. The cleanup passes
 * all edit the shared states list and the trans lists of its states. They are rerun together until
 * a full round changes nothing, because removing states can enable merges and merging can make
 * transitions joinable.
 */
using System;
using System.Collections.Generic;

namespace ltl2ba
{
    /// <summary>
    /// Passes compare states by reference, through HashSet, Dictionary keys and == on transition
    /// targets.
    /// </summary>
    internal sealed class BState
    {
        /// <summary>
        /// Index into the Generalized states and trans lists.
        /// </summary>
        internal int gstate;
        /// <summary>
        /// Ranges from 0 to k; k means the transition that led here completed the round of
        /// acceptance sets.
        /// </summary>
        internal int level;
        internal bool accepting;
        internal bool initial;
        internal List<BTrans> trans = new List<BTrans>();
    }

    internal sealed class BTrans
    {
        /// <summary>
        /// Starts out as the very set held by the Generalized transition, so a pass that shrinks it
        /// first replaces it with a copy.
        /// </summary>
        internal SortedSet<string> label;
        internal BState to;

        /// <summary>
        /// Literals joined in the set's sorted order, so equal label sets give equal text;
        /// MergeEquivalent builds its string keys from it.
        /// </summary>
        internal string LabelText
        {
            get { return string.Join(" && ", label); }
        }
    }

    /// <summary>
    /// Buchi automaton of a Generalized one. A state pairs a generalized state with a level: the
    /// number of acceptance sets met in order since the last visit to level k (k sets in all).
    /// Level k states are accepting; with no acceptance set every state is. Afterwards states
    /// that no run through an accepting cycle can use are removed, and with optimisation on
    /// implied transitions are dropped, transitions differing only in p / !p are joined, and
    /// states with equal acceptance and equal moves are merged.
    /// </summary>
    internal sealed class Buchi
    {
        internal List<BState> states = new List<BState>();

        internal Buchi(Generalized g, bool optimize)
        {
            int k = g.finals.Count;
            Dictionary<string, BState> made = new Dictionary<string, BState>();

            foreach (int init in g.initial)
            {
                Get(init, 0, k, made).initial = true;
            }

            // Get appends new targets to states inside this loop, so the loop ends only when no
            // new (state, level) pair turns up.
            for (int i = 0; i < states.Count; i++)
            {
                BState s = states[i];
                // After an accepting visit the count restarts. Example with k = 2: from level 2, a
                // transition in sets {0, 1} leads to level 2 again, while one in {1} only leads to
                // level 0, because set 0 must come first.
                int from = s.level == k ? 0 : s.level;
                foreach (GTrans t in g.trans[s.gstate])
                {
                    int j = from;
                    // Sets count only in index order from the current level upward, so meeting a
                    // later set early adds nothing.
                    while (j < k && t.acc.Contains(j))
                        j++;
                    BTrans bt = new BTrans();
                    bt.label = t.label;
                    bt.to = Get(t.to, j, k, made);
                    s.trans.Add(bt);
                }
            }

            bool changed;
            do
            {
                changed = false;
                if (optimize)
                {
                    foreach (BState s in states)
                        changed |= SimplifyTransitions(s);
                }
                // Runs even with optimisation off, so unused states are always pruned.
                changed |= RemoveUseless();
                if (optimize)
                    changed |= MergeEquivalent();
            } while (changed);
        }

        private BState Get(int gstate, int level, int k, Dictionary<string, BState> made)
        {
            BState s;
            // The level is part of the key, so one generalized state can appear once per level.
            string key = gstate + ":" + level;
            if (!made.TryGetValue(key, out s))
            {
                s = new BState();
                s.gstate = gstate;
                s.level = level;
                // With k = 0 every state is made at level 0 and is therefore accepting.
                s.accepting = level == k;
                made.Add(key, s);
                states.Add(s);
            }
            return s;
        }

        private static bool SimplifyTransitions(BState s)
        {
            bool changed = false;
            bool again = true;
            // After each removal the scan restarts from the beginning, because indexes have
            // shifted; setting again also ends both for loops.
            while (again)
            {
                again = false;
                for (int a = 0; a < s.trans.Count && !again; a++)
                {
                    for (int b = 0; b < s.trans.Count && !again; b++)
                    {
                        BTrans x = s.trans[a];
                        BTrans y = s.trans[b];
                        // Only transitions to the same target can be dropped or joined.
                        if (a == b || x.to != y.to)
                            continue;
                        // With equal labels the pair is first met with the lower index as x, so
                        // the lower one is kept.
                        if (x.label.IsSubsetOf(y.label))
                        {
                            // y asks for more than x and goes to the same place.
                            s.trans.RemoveAt(b);
                            again = true;
                        }
                        else if (x.label.Count == y.label.Count)
                        {
                            SortedSet<string> onlyX = new SortedSet<string>(x.label, StringComparer.Ordinal);
                            onlyX.ExceptWith(y.label);
                            if (onlyX.Count == 1)
                            {
                                // Min of a one-element set is its only element.
                                string lit = onlyX.Min;
                                if (y.label.Contains(ATrans.Negate(lit)))
                                {
                                    // (c && p) and (c && !p) to the same place are c.
                                    x.label = new SortedSet<string>(x.label, StringComparer.Ordinal);
                                    x.label.Remove(lit);
                                    s.trans.RemoveAt(b);
                                    again = true;
                                }
                            }
                        }
                    }
                }
                changed |= again;
            }
            return changed;
        }

        /// <summary>
        /// Keeps the states reachable from an initial state that can reach an accepting state
        /// lying on a cycle.
        /// </summary>
        private bool RemoveUseless()
        {
            HashSet<BState> reachable = Closure(states.FindAll(delegate(BState s) { return s.initial; }), false);

            List<BState> goals = new List<BState>();
            foreach (BState s in states)
            {
                if (s.accepting && reachable.Contains(s))
                {
                    List<BState> next = new List<BState>();
                    foreach (BTrans t in s.trans)
                        next.Add(t.to);
                    // s lies on a cycle exactly when it is reachable from its own successors.
                    if (Closure(next, false).Contains(s))
                        goals.Add(s);
                }
            }
            // Walks backward from the goals to find every state that can still reach one.
            HashSet<BState> useful = Closure(goals, true);

            int before = states.Count;
            // With no goal every state is removed, which leaves an automaton that accepts nothing.
            states.RemoveAll(delegate(BState s) { return !reachable.Contains(s) || !useful.Contains(s); });
            // Successors of reachable states are reachable, so usefulness is the only test needed
            // for transition targets.
            foreach (BState s in states)
                s.trans.RemoveAll(delegate(BTrans t) { return !useful.Contains(t.to); });
            return states.Count != before;
        }

        /// <summary>
        /// The states reachable from start (start included), along transitions or, with backward,
        /// against them.
        /// </summary>
        private HashSet<BState> Closure(List<BState> start, bool backward)
        {
            HashSet<BState> seen = new HashSet<BState>(start);
            Stack<BState> work = new Stack<BState>(start);
            while (work.Count > 0)
            {
                BState s = work.Pop();
                if (backward)
                {
                    // States keep no predecessor lists, so each backward step scans the
                    // transitions of all states.
                    foreach (BState p in states)
                    {
                        if (!seen.Contains(p) && p.trans.Exists(delegate(BTrans t) { return t.to == s; }))
                        {
                            seen.Add(p);
                            work.Push(p);
                        }
                    }
                }
                else
                {
                    foreach (BTrans t in s.trans)
                    {
                        // Add returns false for a state already seen, which stops revisits on
                        // cycles.
                        if (seen.Add(t.to))
                            work.Push(t.to);
                    }
                }
            }
            return seen;
        }

        /// <summary>
        /// Partition refinement from the accepting / non accepting split until the classes are
        /// stable; each class is then replaced by its first state.
        /// </summary>
        private bool MergeEquivalent()
        {
            Dictionary<BState, int> cls = new Dictionary<BState, int>();
            foreach (BState s in states)
                cls[s] = s.accepting ? 1 : 0;

            // Starting at -1 forces at least two rounds, since no class count equals it.
            int count = -1;
            while (true)
            {
                Dictionary<string, int> signatures = new Dictionary<string, int>();
                Dictionary<BState, int> next = new Dictionary<BState, int>();
                foreach (BState s in states)
                {
                    SortedSet<string> moves = new SortedSet<string>(StringComparer.Ordinal);
                    foreach (BTrans t in s.trans)
                        moves.Add(t.LabelText + "->" + cls[t.to]);
                    // The signature includes the old class, so classes can only split; an
                    // unchanged number of classes therefore means an unchanged partition.
                    string sig = cls[s] + "|" + string.Join(";", moves);
                    int id;
                    if (!signatures.TryGetValue(sig, out id))
                    {
                        // Class ids are handed out in the order of the first state with each
                        // signature.
                        id = signatures.Count;
                        signatures.Add(sig, id);
                    }
                    next[s] = id;
                }
                cls = next;
                if (signatures.Count == count)
                    break;
                count = signatures.Count;
            }

            // Every class holds a single state, so there is nothing to merge.
            if (count == states.Count)
                return false;

            Dictionary<int, BState> representative = new Dictionary<int, BState>();
            foreach (BState s in states)
            {
                if (!representative.ContainsKey(cls[s]))
                    representative.Add(cls[s], s);
                else
                    representative[cls[s]].initial |= s.initial;
            }
            states.RemoveAll(delegate(BState s) { return representative[cls[s]] != s; });
            foreach (BState s in states)
            {
                List<BTrans> kept = new List<BTrans>();
                HashSet<string> seen = new HashSet<string>();
                foreach (BTrans t in s.trans)
                {
                    t.to = representative[cls[t.to]];
                    // After redirection, two transitions with the same label text and target are
                    // duplicates; only the first is kept.
                    if (seen.Add(t.LabelText + "->" + states.IndexOf(t.to)))
                        kept.Add(t);
                }
                s.trans = kept;
            }
            return true;
        }
    }
}
