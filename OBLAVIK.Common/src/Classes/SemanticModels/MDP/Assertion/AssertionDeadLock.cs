using System.Collections.Generic;
using OBLAVIK.Common.Classes.LTS;
using OBLAVIK.Common.Classes.ModuleInterface;

namespace OBLAVIK.Common.Classes.SemanticModels.MDP.Assertion
{
    /// <summary>
    /// P deadlockfree (or nonterminating) of a probabilistic model. Without a constraint (NONE)
    /// it is the deadlock search of the framework; with one, the probability of never reaching
    /// a deadlock (its maximum, minimum or both over the nondeterministic choices).
    /// </summary>
    public abstract class AssertionDeadLock : OBLAVIK.Common.Classes.Assertion.AssertionDeadLock
    {
        public QueryConstraintType QueryConstraintType { get; set; }

        private double[] Probabilities;

        protected AssertionDeadLock(bool isNontermination)
            : base(isNontermination)
        {
        }

        public override string ToString()
        {
            return base.ToString() + MDPAssertion.ConstraintText(QueryConstraintType);
        }

        public override void RunVerification()
        {
            if (QueryConstraintType == QueryConstraintType.NONE)
            {
                base.RunVerification();
                return;
            }
            MDP mdp = MDPAssertion.Build(InitialStep, (state, nexts) => nexts.Count == 0 && (IsNontermination || state.Event != TERMINATION_EVENT), this);
            Probabilities = MDPAssertion.Probabilities(mdp, QueryConstraintType, true, VerificationOutput);
            MDPAssertion.SetResult(this, Probabilities);
        }

        public override string GetResultString()
        {
            if (QueryConstraintType == QueryConstraintType.NONE)
            {
                return base.GetResultString();
            }
            return MDPAssertion.ResultString(this, Probabilities, "Graph-based Probability Computation Based on Value Iteration");
        }
    }
}
