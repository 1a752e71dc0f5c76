using System;
using System.Collections.Generic;

namespace ltl2ba
{
    /// <summary>
    /// Transition of the generalized Buchi automaton: literals, target state and the acceptance
    /// sets (indexes into Generalized.finals) it belongs to.
    /// </summary>
    internal sealed class GTrans
    {
        internal SortedSet<string> label;
        internal int to;
        internal SortedSet<int> acc = new SortedSet<int>();
    }

    /// <summary>
    /// Generalized Buchi automaton of an Alternating one: a state is a conjunction of alternating
    /// states, a transition the product of one move of each. There is one acceptance set per
    /// final (U_OPER) alternating state u met in some state: a transition is in it when u is not
    /// among its targets, or when the move taken for u itself left u.
    /// </summary>
    internal sealed class Generalized
    {
        internal readonly List<SortedSet<int>> states = new List<SortedSet<int>>();
        internal readonly List<List<GTrans>> trans = new List<List<GTrans>>();
        internal readonly List<int> initial = new List<int>();
        internal readonly List<int> finals = new List<int>();
        private readonly Dictionary<string, int> ids = new Dictionary<string, int>();

        internal Generalized(Alternating a, bool optimize)
        {
            List<List<ATrans>> moves = new List<List<ATrans>>();

            foreach (SortedSet<int> init in a.initial)
            {
                int id = Find(init);
                if (!initial.Contains(id))
                    initial.Add(id);
            }

            for (int s = 0; s < states.Count; s++)
            {
                List<ATrans> product = new List<ATrans>();
                product.Add(new ATrans(new SortedSet<string>(StringComparer.Ordinal), new SortedSet<int>()));
                foreach (int q in states[s])
                {
                    List<ATrans> own = new List<ATrans>();
                    foreach (ATrans m in a.Delta(q))
                    {
                        ATrans move = new ATrans(m.label, m.to);
                        if (a.IsFinal(q) && !m.to.Contains(q))
                            move.left.Add(q);
                        own.Add(move);
                    }
                    product = Alternating.Product(product, own, optimize);
                }
                moves.Add(product);
                foreach (ATrans t in product)
                    Find(t.to);
            }

            foreach (SortedSet<int> state in states)
            {
                foreach (int q in state)
                {
                    if (a.IsFinal(q) && !finals.Contains(q))
                        finals.Add(q);
                }
            }

            for (int s = 0; s < states.Count; s++)
            {
                List<GTrans> list = new List<GTrans>();
                foreach (ATrans t in moves[s])
                {
                    GTrans g = new GTrans();
                    g.label = t.label;
                    g.to = ids[Key(t.to)];
                    for (int j = 0; j < finals.Count; j++)
                    {
                        if (Accepts(finals[j], t))
                            g.acc.Add(j);
                    }
                    if (!optimize || !list.Exists(delegate(GTrans o) { return Dominates(o, g); }))
                    {
                        if (optimize)
                            list.RemoveAll(delegate(GTrans o) { return Dominates(g, o); });
                        list.Add(g);
                    }
                }
                trans.Add(list);
            }
        }

        private static bool Accepts(int u, ATrans t)
        {
            return !t.to.Contains(u) || t.left.Contains(u);
        }

        /// <summary>
        /// a can replace b: fewer literals, a target with fewer obligations, and at least b's
        /// acceptance sets.
        /// </summary>
        private bool Dominates(GTrans a, GTrans b)
        {
            return a.label.IsSubsetOf(b.label) && states[a.to].IsSubsetOf(states[b.to]) && a.acc.IsSupersetOf(b.acc);
        }

        private int Find(SortedSet<int> state)
        {
            int id;
            if (!ids.TryGetValue(Key(state), out id))
            {
                id = states.Count;
                states.Add(state);
                ids.Add(Key(state), id);
            }
            return id;
        }

        private static string Key(SortedSet<int> state)
        {
            return string.Join(",", state);
        }
    }
}
