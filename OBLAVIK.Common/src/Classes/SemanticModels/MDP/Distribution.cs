using System.Collections.Generic;

namespace OBLAVIK.Common.Classes.SemanticModels.MDP
{
    /// <summary>
    /// One choice of an MDP state: the event taken and the states it leads to, each with its
    /// probability. A plain (non-probabilistic) step is a distribution of one state with
    /// probability 1.
    /// </summary>
    public class Distribution
    {
        public string Event;
        public List<KeyValuePair<double, MDPState>> States = new List<KeyValuePair<double, MDPState>>();

        public Distribution(string evt)
        {
            Event = evt;
        }

        public Distribution(string evt, MDPState state) : this(evt)
        {
            AddProbStatePair(1, state);
        }

        public void AddProbStatePair(double probability, MDPState state)
        {
            States.Add(new KeyValuePair<double, MDPState>(probability, state));
        }
    }
}
