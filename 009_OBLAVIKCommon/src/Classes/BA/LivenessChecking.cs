using System.Collections.Generic;

namespace OBLAVIK.Common.Classes.BA
{
    public static class LivenessChecking
    {
        /// <summary>
        /// Whether the automaton (of a formula) may express a liveness property. When every useful
        /// state (one from which an accepting state can be reached) is accepting, each finite
        /// prefix that stays in useful states extends to an accepted run, so the formula is a
        /// safety property and a bad prefix is enough to refute it.
        /// </summary>
        public static bool isLiveness(BuchiAutomata ba)
        {
            Dictionary<State, List<State>> predecessors = new Dictionary<State, List<State>>();
            foreach (State s in ba.States)
            {
                predecessors[s] = new List<State>();
            }
            foreach (Transition t in ba.Transitions)
            {
                predecessors[t.ToState].Add(t.FromState);
            }

            HashSet<State> useful = new HashSet<State>();
            Stack<State> working = new Stack<State>();
            foreach (State s in ba.FairSet)
            {
                if (useful.Add(s))
                {
                    working.Push(s);
                }
            }
            while (working.Count > 0)
            {
                foreach (State p in predecessors[working.Pop()])
                {
                    if (useful.Add(p))
                    {
                        working.Push(p);
                    }
                }
            }

            foreach (State s in useful)
            {
                if (!s.isFinal)
                {
                    return true;
                }
            }
            return false;
        }
    }
}
