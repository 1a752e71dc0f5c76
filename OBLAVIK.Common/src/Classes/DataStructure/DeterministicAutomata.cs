using System.Collections.Generic;
using System.Text;
using OBLAVIK.Common.Classes.LTS;

namespace OBLAVIK.Common.Classes.DataStructure
{
    /// <summary>
    /// The normalised (determinised) form of an Automata: each state is the set of automaton
    /// states reachable by one trace, closed under tau steps; state 0 is the initial one. For the
    /// failures models each state also holds its acceptances (the enabled events of its stable
    /// members, only the minimal sets) and whether it is divergent.
    /// </summary>
    public class DeterministicAutomata
    {
        public const int InitialState = 0;

        public List<SortedSet<int>> States = new List<SortedSet<int>>();
        public List<Dictionary<string, int>> Transitions = new List<Dictionary<string, int>>();
        public List<List<HashSet<string>>> Acceptances;
        public List<bool> Divergent;

        public Automata Automata;

        private Dictionary<string, int> index = new Dictionary<string, int>();

        public static string Key(SortedSet<int> states)
        {
            StringBuilder sb = new StringBuilder();
            foreach (int s in states)
            {
                sb.Append(s).Append(',');
            }
            return sb.ToString();
        }

        /// <summary>
        /// Determinises the automaton; withRefusalsAndDivergence also records the acceptances and
        /// divergence of each state.
        /// </summary>
        public static DeterministicAutomata Build(Automata automata, bool withRefusalsAndDivergence)
        {
            DeterministicAutomata dfa = new DeterministicAutomata();
            dfa.Automata = automata;
            if (withRefusalsAndDivergence)
            {
                dfa.Acceptances = new List<List<HashSet<string>>>();
                dfa.Divergent = new List<bool>();
            }

            Queue<int> working = new Queue<int>();
            working.Enqueue(dfa.AddState(automata.TauClosure(new int[] { Automata.InitialState })));
            while (working.Count > 0)
            {
                int current = working.Dequeue();
                SortedSet<int> members = dfa.States[current];
                HashSet<string> events = new HashSet<string>();
                foreach (int s in members)
                {
                    events.UnionWith(automata.EnabledEvents(s));
                }
                foreach (string evt in events)
                {
                    int before = dfa.States.Count;
                    int target = dfa.AddState(automata.Next(members, evt));
                    dfa.Transitions[current].Add(evt, target);
                    if (target == before)
                    {
                        working.Enqueue(target);
                    }
                }
            }
            return dfa;
        }

        private int AddState(SortedSet<int> members)
        {
            string key = Key(members);
            int state;
            if (index.TryGetValue(key, out state))
            {
                return state;
            }
            state = States.Count;
            index.Add(key, state);
            States.Add(members);
            Transitions.Add(new Dictionary<string, int>());
            if (Acceptances != null)
            {
                List<HashSet<string>> acceptances = new List<HashSet<string>>();
                bool divergent = false;
                foreach (int s in members)
                {
                    if (Automata.IsDivergent(s))
                    {
                        divergent = true;
                    }
                    if (Automata.IsStable(s))
                    {
                        AddMinimal(acceptances, Automata.EnabledEvents(s));
                    }
                }
                Acceptances.Add(acceptances);
                Divergent.Add(divergent);
            }
            return state;
        }

        private static void AddMinimal(List<HashSet<string>> acceptances, HashSet<string> acceptance)
        {
            foreach (HashSet<string> a in acceptances)
            {
                if (a.IsSubsetOf(acceptance))
                {
                    return;
                }
            }
            acceptances.RemoveAll(a => acceptance.IsSubsetOf(a));
            acceptances.Add(acceptance);
        }

        /// <summary>
        /// The state reached from state by the visible event evt, or -1 when evt is not a trace
        /// event there.
        /// </summary>
        public int Next(int state, string evt)
        {
            int target;
            return Transitions[state].TryGetValue(evt, out target) ? target : -1;
        }

        /// <summary>
        /// Whether some acceptance of the state is a subset of the given enabled events, i.e. the
        /// state can refuse everything those events refuse.
        /// </summary>
        public bool IsRefusalAllowed(int state, HashSet<string> implementationEnabled)
        {
            foreach (HashSet<string> a in Acceptances[state])
            {
                if (a.IsSubsetOf(implementationEnabled))
                {
                    return true;
                }
            }
            return false;
        }
    }
}
