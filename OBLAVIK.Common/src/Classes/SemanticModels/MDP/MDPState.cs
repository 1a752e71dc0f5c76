using System.Collections.Generic;

namespace OBLAVIK.Common.Classes.SemanticModels.MDP
{
    /// <summary>
    /// A state of an MDP: its ID (that of the model state, or of the product state, it stands for),
    /// its distributions (the nondeterministic choices) and the probability that the last
    /// computation gave it (1 for a target).
    /// </summary>
    public class MDPState
    {
        public string ID;
        public List<Distribution> Distributions = new List<Distribution>();
        public double CurrentProb;

        public MDPState(string id)
        {
            ID = id;
        }

        public void AddDistribution(Distribution distribution)
        {
            Distributions.Add(distribution);
        }

        public override string ToString()
        {
            return ID;
        }
    }
}
