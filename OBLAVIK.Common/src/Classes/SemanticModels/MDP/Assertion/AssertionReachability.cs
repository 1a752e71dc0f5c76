using System.Collections.Generic;
using OBLAVIK.Common.Classes.LTS;
using OBLAVIK.Common.Classes.ModuleInterface;

namespace OBLAVIK.Common.Classes.SemanticModels.MDP.Assertion
{
    /// <summary>
    /// P reaches cond of a probabilistic model. Without a constraint (NONE) it is the
    /// reachability of the framework; "with pmax" / "with pmin" / "with prob" give the maximum,
    /// the minimum or both probabilities (over the nondeterministic choices) that a state
    /// satisfying the condition is reached.
    /// </summary>
    public abstract class AssertionReachability : OBLAVIK.Common.Classes.Assertion.AssertionReachability
    {
        private double[] Probabilities;

        protected AssertionReachability(string reachableState)
            : base(reachableState)
        {
        }

        public override string ToString()
        {
            return base.ToString() + MDPAssertion.ConstraintText(ConstraintType);
        }

        public override void RunVerification()
        {
            if (ConstraintType == QueryConstraintType.NONE)
            {
                base.RunVerification();
                return;
            }
            MDP mdp = MDPAssertion.Build(InitialStep, (state, nexts) => Satisfies(state, ReachableStateCondition), this);
            Probabilities = MDPAssertion.Probabilities(mdp, ConstraintType, false, VerificationOutput);
            MDPAssertion.SetResult(this, Probabilities);
        }

        public override string GetResultString()
        {
            if (ConstraintType == QueryConstraintType.NONE)
            {
                return base.GetResultString();
            }
            return MDPAssertion.ResultString(this, Probabilities, "Graph-based Probability Computation Based on Value Iteration");
        }
    }
}
