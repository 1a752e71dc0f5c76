using System.Collections.Generic;

namespace OBLAVIK.Common.Classes.LTL2DRA
{
    /// <summary>
    /// The acceptance pairs (L, U) of a Rabin automaton, numbered from 0: a run is accepted when,
    /// for some pair, it visits a state of L infinitely often and the states of U only finitely
    /// often.
    /// </summary>
    public sealed class RabinAcceptance
    {
        private readonly List<HashSet<int>> l = new List<HashSet<int>>();
        private readonly List<HashSet<int>> u = new List<HashSet<int>>();

        internal RabinAcceptance(int size)
        {
            for (int i = 0; i < size; i++)
            {
                l.Add(new HashSet<int>());
                u.Add(new HashSet<int>());
            }
        }

        public int size()
        {
            return l.Count;
        }

        public bool isStateInAcceptance_L(int pair, int state)
        {
            return l[pair].Contains(state);
        }

        public bool isStateInAcceptance_U(int pair, int state)
        {
            return u[pair].Contains(state);
        }

        internal void AddStateTo_L(int pair, int state)
        {
            l[pair].Add(state);
        }

        internal void AddStateTo_U(int pair, int state)
        {
            u[pair].Add(state);
        }
    }
}
