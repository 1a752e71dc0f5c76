using System;
using System.Collections.Generic;

namespace ltl2ba
{
    /// <summary>
    /// One transition of an automaton in the translation: a conjunction of literals ("p" or "!p";
    /// an empty set is true) and a conjunction of target states. In a product of moves, left
    /// holds the final states whose own move did not stay in them.
    /// </summary>
    internal sealed class ATrans
    {
        internal SortedSet<string> label;
        internal SortedSet<int> to;
        internal SortedSet<int> left = new SortedSet<int>();

        internal ATrans(SortedSet<string> label, SortedSet<int> to)
        {
            this.label = label;
            this.to = to;
        }

        /// <summary>
        /// The conjunction of two transitions, or null when their literals contradict.
        /// </summary>
        internal ATrans And(ATrans other)
        {
            SortedSet<string> l = new SortedSet<string>(label, StringComparer.Ordinal);
            foreach (string lit in other.label)
            {
                if (l.Contains(Negate(lit)))
                    return null;
                l.Add(lit);
            }
            SortedSet<int> t = new SortedSet<int>(to);
            t.UnionWith(other.to);
            ATrans result = new ATrans(l, t);
            result.left.UnionWith(left);
            result.left.UnionWith(other.left);
            return result;
        }

        /// <summary>
        /// True when this transition can replace other: it asks for no more literals and no more
        /// targets, and has left at least the same final states.
        /// </summary>
        internal bool Dominates(ATrans other)
        {
            return label.IsSubsetOf(other.label) && to.IsSubsetOf(other.to) && left.IsSupersetOf(other.left);
        }

        internal static string Negate(string lit)
        {
            return lit.StartsWith("!") ? lit.Substring(1) : "!" + lit;
        }
    }

    /// <summary>
    /// Very weak alternating co-Buchi automaton of a formula in negation normal form: its states
    /// are subformulas, the U_OPER states are final (a run may not stay in one forever).
    /// </summary>
    internal sealed class Alternating
    {
        internal readonly List<Node> states = new List<Node>();
        private readonly Dictionary<string, int> ids = new Dictionary<string, int>();
        private readonly Dictionary<int, List<ATrans>> deltas = new Dictionary<int, List<ATrans>>();
        private readonly bool optimize;

        /// <summary>The initial conjunctions of states.</summary>
        internal readonly List<SortedSet<int>> initial;

        internal Alternating(Node formula, bool optimize)
        {
            this.optimize = optimize;
            initial = Bar(formula);
        }

        internal bool IsFinal(int state)
        {
            return states[state].ntyp == Operator.U_OPER;
        }

        internal int State(Node f)
        {
            int id;
            if (!ids.TryGetValue(f.ToString(), out id))
            {
                id = states.Count;
                states.Add(f);
                ids.Add(f.ToString(), id);
            }
            return id;
        }

        internal List<ATrans> Delta(int state)
        {
            List<ATrans> result;
            if (!deltas.TryGetValue(state, out result))
            {
                result = Trans(states[state]);
                deltas.Add(state, result);
            }
            return result;
        }

        private List<ATrans> Trans(Node f)
        {
            List<ATrans> result = new List<ATrans>();
            switch (f.ntyp)
            {
                case Operator.TRUE:
                    result.Add(True());
                    break;
                case Operator.FALSE:
                    break;
                case Operator.PREDICATE:
                case Operator.NOT:
                    ATrans lit = True();
                    lit.label.Add(f.ToString());
                    result.Add(lit);
                    break;
                case Operator.AND:
                    result = Product(Trans(f.lft), Trans(f.rgt));
                    break;
                case Operator.OR:
                    result = Union(Trans(f.lft), Trans(f.rgt));
                    break;
                case Operator.NEXT:
                    foreach (SortedSet<int> conj in Bar(f.lft))
                        result.Add(new ATrans(new SortedSet<string>(StringComparer.Ordinal), conj));
                    break;
                case Operator.U_OPER:
                    // f U g = g || (f && X (f U g))
                    result = Union(Trans(f.rgt), Product(Trans(f.lft), Stay(f)));
                    break;
                case Operator.V_OPER:
                    // f V g = g && (f || X (f V g))
                    List<ATrans> g = Trans(f.rgt);
                    result = Union(Product(g, Trans(f.lft)), Product(g, Stay(f)));
                    break;
            }
            return result;
        }

        /// <summary>
        /// The formula as a disjunction of conjunctions of states (true is one empty conjunction).
        /// </summary>
        private List<SortedSet<int>> Bar(Node f)
        {
            List<SortedSet<int>> result = new List<SortedSet<int>>();
            switch (f.ntyp)
            {
                case Operator.TRUE:
                    result.Add(new SortedSet<int>());
                    break;
                case Operator.FALSE:
                    break;
                case Operator.AND:
                case Operator.OR:
                    List<ATrans> l = new List<ATrans>();
                    List<ATrans> r = new List<ATrans>();
                    foreach (SortedSet<int> s in Bar(f.lft))
                        l.Add(new ATrans(new SortedSet<string>(StringComparer.Ordinal), s));
                    foreach (SortedSet<int> s in Bar(f.rgt))
                        r.Add(new ATrans(new SortedSet<string>(StringComparer.Ordinal), s));
                    foreach (ATrans t in f.ntyp == Operator.AND ? Product(l, r) : Union(l, r))
                        result.Add(t.to);
                    break;
                default:
                    result.Add(new SortedSet<int>(new int[] { State(f) }));
                    break;
            }
            return result;
        }

        private List<ATrans> Stay(Node f)
        {
            List<ATrans> result = new List<ATrans>();
            result.Add(new ATrans(new SortedSet<string>(StringComparer.Ordinal), new SortedSet<int>(new int[] { State(f) })));
            return result;
        }

        private static ATrans True()
        {
            return new ATrans(new SortedSet<string>(StringComparer.Ordinal), new SortedSet<int>());
        }

        private List<ATrans> Product(List<ATrans> a, List<ATrans> b)
        {
            return Product(a, b, optimize);
        }

        /// <summary>
        /// All consistent conjunctions of a transition of a with one of b; with prune, dominated
        /// ones are left out.
        /// </summary>
        internal static List<ATrans> Product(List<ATrans> a, List<ATrans> b, bool prune)
        {
            List<ATrans> result = new List<ATrans>();
            foreach (ATrans x in a)
            {
                foreach (ATrans y in b)
                {
                    ATrans t = x.And(y);
                    if (t != null)
                        Add(result, t, prune);
                }
            }
            return result;
        }

        private List<ATrans> Union(List<ATrans> a, List<ATrans> b)
        {
            List<ATrans> result = new List<ATrans>(a);
            foreach (ATrans t in b)
                Add(result, t, optimize);
            return result;
        }

        /// <summary>
        /// Adds t to the list unless it is already there; with prune, a transition dominated by
        /// another one is left out too (ties keep the first).
        /// </summary>
        private static void Add(List<ATrans> list, ATrans t, bool prune)
        {
            foreach (ATrans other in list)
            {
                if (prune ? other.Dominates(t) : (other.label.SetEquals(t.label) && other.to.SetEquals(t.to)))
                    return;
            }
            if (prune)
                list.RemoveAll(delegate(ATrans other) { return t.Dominates(other); });
            list.Add(t);
        }
    }
}
