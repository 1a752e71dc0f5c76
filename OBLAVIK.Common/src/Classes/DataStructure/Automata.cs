using System.Collections.Generic;
using OBLAVIK.Common.Classes.LTS;

namespace OBLAVIK.Common.Classes.DataStructure
{
    /// <summary>
    /// The labelled transition system of a process, built by exploring its configurations (through
    /// MakeOneMove) from an initial one. States are numbered in the order they are found; state 0
    /// is the initial state. Tau steps carry the label Ultility.TAU.
    /// </summary>
    public class Automata
    {
        public const int InitialState = 0;

        public List<string> StateIDs = new List<string>();
        public List<List<KeyValuePair<string, int>>> Transitions = new List<List<KeyValuePair<string, int>>>();

        private Dictionary<string, int> index = new Dictionary<string, int>();
        private List<bool> divergent;

        public int Count
        {
            get { return StateIDs.Count; }
        }

        public int AddState(string id)
        {
            int state;
            if (!index.TryGetValue(id, out state))
            {
                state = StateIDs.Count;
                index.Add(id, state);
                StateIDs.Add(id);
                Transitions.Add(new List<KeyValuePair<string, int>>());
            }
            return state;
        }

        public static bool IsTau(string evt)
        {
            return evt == OBLAVIK.Common.Classes.Ultility.Ultility.TAU;
        }

        /// <summary>
        /// Explores every configuration reachable from init. The process must have finitely many
        /// states.
        /// </summary>
        public static Automata Build(ConfigurationBase init)
        {
            Automata automata = new Automata();
            Queue<KeyValuePair<ConfigurationBase, int>> working = new Queue<KeyValuePair<ConfigurationBase, int>>();
            working.Enqueue(new KeyValuePair<ConfigurationBase, int>(init, automata.AddState(init.GetID())));
            while (working.Count > 0)
            {
                KeyValuePair<ConfigurationBase, int> current = working.Dequeue();
                foreach (ConfigurationBase next in current.Key.MakeOneMove())
                {
                    int before = automata.Count;
                    int target = automata.AddState(next.GetID());
                    automata.Transitions[current.Value].Add(new KeyValuePair<string, int>(next.Event, target));
                    if (target == before)
                    {
                        working.Enqueue(new KeyValuePair<ConfigurationBase, int>(next, target));
                    }
                }
            }
            return automata;
        }

        /// <summary>
        /// The states reachable from the given ones by tau steps (the given ones included).
        /// </summary>
        public SortedSet<int> TauClosure(IEnumerable<int> states)
        {
            SortedSet<int> closure = new SortedSet<int>();
            Stack<int> working = new Stack<int>();
            foreach (int s in states)
            {
                if (closure.Add(s))
                {
                    working.Push(s);
                }
            }
            while (working.Count > 0)
            {
                int s = working.Pop();
                foreach (KeyValuePair<string, int> t in Transitions[s])
                {
                    if (IsTau(t.Key) && closure.Add(t.Value))
                    {
                        working.Push(t.Value);
                    }
                }
            }
            return closure;
        }

        /// <summary>
        /// The tau closure of the states reached from the set by the visible event evt.
        /// </summary>
        public SortedSet<int> Next(IEnumerable<int> states, string evt)
        {
            List<int> targets = new List<int>();
            foreach (int s in states)
            {
                foreach (KeyValuePair<string, int> t in Transitions[s])
                {
                    if (t.Key == evt)
                    {
                        targets.Add(t.Value);
                    }
                }
            }
            return TauClosure(targets);
        }

        /// <summary>
        /// A stable state has no tau step.
        /// </summary>
        public bool IsStable(int state)
        {
            foreach (KeyValuePair<string, int> t in Transitions[state])
            {
                if (IsTau(t.Key))
                {
                    return false;
                }
            }
            return true;
        }

        public HashSet<string> EnabledEvents(int state)
        {
            HashSet<string> enabled = new HashSet<string>();
            foreach (KeyValuePair<string, int> t in Transitions[state])
            {
                if (!IsTau(t.Key))
                {
                    enabled.Add(t.Key);
                }
            }
            return enabled;
        }

        /// <summary>
        /// Whether the state can do tau steps forever (it reaches a cycle of tau steps).
        /// </summary>
        public bool IsDivergent(int state)
        {
            if (divergent == null)
            {
                divergent = new List<bool>(new bool[Count]);
                // A state is divergent when it lies on a tau cycle or reaches one by tau steps.
                int[] color = new int[Count];
                for (int s = 0; s < Count; s++)
                {
                    if (color[s] == 0)
                    {
                        MarkDivergence(s, color);
                    }
                }
            }
            return divergent[state];
        }

        private void MarkDivergence(int root, int[] color)
        {
            // Iterative depth-first search over tau steps; grey = on the stack.
            Stack<KeyValuePair<int, int>> stack = new Stack<KeyValuePair<int, int>>();
            stack.Push(new KeyValuePair<int, int>(root, 0));
            color[root] = 1;
            while (stack.Count > 0)
            {
                KeyValuePair<int, int> top = stack.Pop();
                int s = top.Key;
                int i = top.Value;
                List<KeyValuePair<string, int>> outs = Transitions[s];
                bool descended = false;
                for (; i < outs.Count; i++)
                {
                    if (!IsTau(outs[i].Key))
                    {
                        continue;
                    }
                    int t = outs[i].Value;
                    if (color[t] == 1)
                    {
                        divergent[s] = true;
                    }
                    else if (color[t] == 0)
                    {
                        stack.Push(new KeyValuePair<int, int>(s, i + 1));
                        stack.Push(new KeyValuePair<int, int>(t, 0));
                        color[t] = 1;
                        descended = true;
                        break;
                    }
                    else if (divergent[t])
                    {
                        divergent[s] = true;
                    }
                }
                if (!descended)
                {
                    color[s] = 2;
                    if (stack.Count > 0 && divergent[s])
                    {
                        // the parent reaches a divergent state by one tau step
                        divergent[stack.Peek().Key] = true;
                    }
                }
            }
        }
    }
}
