using System;
using System.Collections.Generic;
using System.Text;
using OBLAVIK.Common.Classes.BA;

namespace OBLAVIK.Common.Classes.LTL2DRA
{
    /// <summary>
    /// Determinises a Buchi automaton into a Rabin automaton that accepts the same runs, by Safra's
    /// construction. A DRA state is a Safra tree: an ordered tree of named nodes, each labelled with
    /// a set of Buchi states (a child's label inside its parent's, siblings' labels disjoint) and
    /// possibly marked. On a letter the tree
    /// 1. loses its marks;
    /// 2. gives each node whose label holds accepting states a new youngest child labelled with
    ///    them, named with the smallest free name;
    /// 3. replaces each label by its successors on the letter;
    /// 4. removes from each node (and its subtree) the states that an older sibling holds;
    /// 5. removes the nodes whose label is empty;
    /// 6. replaces the subtree of each node whose children together hold its whole label by the
    ///    node alone, marked.
    /// Each node name i gives a Rabin pair: L holds the trees where node i is marked, U those
    /// without node i. The propositions of the letters are those of the formula and of the
    /// automaton's labels.
    /// </summary>
    public static class BA2DRAConverter
    {
        private sealed class Node
        {
            public int Name;
            public SortedSet<int> Label;
            public bool Marked;
            public List<Node> Children = new List<Node>();

            public Node Clone()
            {
                Node copy = new Node { Name = Name, Label = new SortedSet<int>(Label), Marked = Marked };
                foreach (Node child in Children)
                {
                    copy.Children.Add(child.Clone());
                }
                return copy;
            }

            public void AddTo(List<Node> nodes)
            {
                nodes.Add(this);
                foreach (Node child in Children)
                {
                    child.AddTo(nodes);
                }
            }

            public void Write(StringBuilder sb)
            {
                sb.Append(Name).Append('{').Append(string.Join(",", Label)).Append('}');
                if (Marked)
                {
                    sb.Append('!');
                }
                if (Children.Count > 0)
                {
                    sb.Append('(');
                    foreach (Node child in Children)
                    {
                        child.Write(sb);
                    }
                    sb.Append(')');
                }
            }
        }

        public static DRA ConvertBA2DRA(BuchiAutomata ba, ltl2ba.Node formula)
        {
            List<string> propositions = new List<string>();
            AddPropositions(formula, propositions);
            foreach (Transition t in ba.Transitions)
            {
                foreach (Proposition p in t.labels)
                {
                    if (!p.IsSigmal && !propositions.Contains(p.Label))
                    {
                        propositions.Add(p.Label);
                    }
                }
            }
            propositions.Sort(StringComparer.Ordinal);
            int letters = 1 << propositions.Count;

            // the Buchi states by number, and their successors on each letter
            Dictionary<State, int> number = new Dictionary<State, int>();
            for (int i = 0; i < ba.States.Length; i++)
            {
                number.Add(ba.States[i], i);
            }
            List<int>[][] successors = new List<int>[ba.States.Length][];
            for (int i = 0; i < ba.States.Length; i++)
            {
                successors[i] = new List<int>[letters];
                for (int letter = 0; letter < letters; letter++)
                {
                    successors[i][letter] = new List<int>();
                }
            }
            foreach (Transition t in ba.Transitions)
            {
                for (int letter = 0; letter < letters; letter++)
                {
                    if (t.labels.TrueForAll(p => p.IsSigmal || ((letter >> propositions.IndexOf(p.Label)) & 1) == (p.Negated ? 0 : 1)))
                    {
                        successors[number[t.FromState]][letter].Add(number[t.ToState]);
                    }
                }
            }
            HashSet<int> accepting = new HashSet<int>();
            foreach (State s in ba.FairSet)
            {
                accepting.Add(number[s]);
            }

            Node start = null;
            if (ba.InitialStates.Count > 0)
            {
                start = new Node { Name = 0, Label = new SortedSet<int>() };
                foreach (State s in ba.InitialStates)
                {
                    start.Label.Add(number[s]);
                }
            }

            // the trees reachable from the start tree, breadth first
            List<Node> trees = new List<Node>();
            List<DRAState> states = new List<DRAState>();
            Dictionary<string, int> index = new Dictionary<string, int>();
            List<int[]> transitions = new List<int[]>();
            Add(start, trees, states, index);
            for (int i = 0; i < trees.Count; i++)
            {
                int[] next = new int[letters];
                for (int letter = 0; letter < letters; letter++)
                {
                    next[letter] = Add(Step(trees[i], letter, successors, accepting), trees, states, index);
                }
                transitions.Add(next);
            }

            int pairs = 0;
            foreach (Node tree in trees)
            {
                foreach (Node n in Nodes(tree))
                {
                    pairs = Math.Max(pairs, n.Name + 1);
                }
            }
            RabinAcceptance acceptance = new RabinAcceptance(pairs);
            for (int s = 0; s < trees.Count; s++)
            {
                Dictionary<int, Node> named = new Dictionary<int, Node>();
                foreach (Node n in Nodes(trees[s]))
                {
                    named.Add(n.Name, n);
                }
                for (int pair = 0; pair < pairs; pair++)
                {
                    Node n;
                    if (!named.TryGetValue(pair, out n))
                    {
                        acceptance.AddStateTo_U(pair, s);
                    }
                    else if (n.Marked)
                    {
                        acceptance.AddStateTo_L(pair, s);
                    }
                }
            }
            return new DRA(propositions, states, transitions, acceptance);
        }

        private static void AddPropositions(ltl2ba.Node formula, List<string> propositions)
        {
            if (formula == null)
            {
                return;
            }
            if (formula.ntyp == ltl2ba.Operator.PREDICATE && !propositions.Contains(formula.sym))
            {
                propositions.Add(formula.sym);
            }
            AddPropositions(formula.lft, propositions);
            AddPropositions(formula.rgt, propositions);
        }

        private static List<Node> Nodes(Node tree)
        {
            List<Node> nodes = new List<Node>();
            if (tree != null)
            {
                tree.AddTo(nodes);
            }
            return nodes;
        }

        /// <summary>
        /// The number of the state of the tree (null: the empty tree), added if it is new.
        /// </summary>
        private static int Add(Node tree, List<Node> trees, List<DRAState> states, Dictionary<string, int> index)
        {
            StringBuilder sb = new StringBuilder();
            if (tree != null)
            {
                tree.Write(sb);
            }
            string name = sb.ToString();
            int i;
            if (!index.TryGetValue(name, out i))
            {
                i = trees.Count;
                index.Add(name, i);
                trees.Add(tree);
                states.Add(new DRAState(i, name));
            }
            return i;
        }

        private static Node Step(Node tree, int letter, List<int>[][] successors, HashSet<int> accepting)
        {
            if (tree == null)
            {
                return null;
            }
            Node root = tree.Clone();
            List<Node> nodes = Nodes(root);
            HashSet<int> used = new HashSet<int>();
            foreach (Node n in nodes)
            {
                n.Marked = false;
                used.Add(n.Name);
            }
            foreach (Node n in nodes)
            {
                SortedSet<int> final = new SortedSet<int>(n.Label);
                final.IntersectWith(accepting);
                if (final.Count > 0)
                {
                    int name = 0;
                    while (used.Contains(name))
                    {
                        name++;
                    }
                    used.Add(name);
                    n.Children.Add(new Node { Name = name, Label = final });
                }
            }
            foreach (Node n in Nodes(root))
            {
                SortedSet<int> label = new SortedSet<int>();
                foreach (int q in n.Label)
                {
                    label.UnionWith(successors[q][letter]);
                }
                n.Label = label;
            }
            MergeSiblings(root);
            root = RemoveEmpty(root);
            if (root != null)
            {
                MergeChildren(root);
            }
            return root;
        }

        private static void MergeSiblings(Node node)
        {
            HashSet<int> older = new HashSet<int>();
            foreach (Node child in node.Children)
            {
                child.Label.IntersectWith(node.Label);
                child.Label.ExceptWith(older);
                older.UnionWith(child.Label);
                MergeSiblings(child);
            }
        }

        private static Node RemoveEmpty(Node node)
        {
            if (node.Label.Count == 0)
            {
                return null;
            }
            List<Node> children = new List<Node>();
            foreach (Node child in node.Children)
            {
                Node kept = RemoveEmpty(child);
                if (kept != null)
                {
                    children.Add(kept);
                }
            }
            node.Children = children;
            return node;
        }

        private static void MergeChildren(Node node)
        {
            SortedSet<int> held = new SortedSet<int>();
            foreach (Node child in node.Children)
            {
                held.UnionWith(child.Label);
            }
            if (node.Children.Count > 0 && held.Count == node.Label.Count)
            {
                node.Children.Clear();
                node.Marked = true;
                return;
            }
            foreach (Node child in node.Children)
            {
                MergeChildren(child);
            }
        }
    }
}
