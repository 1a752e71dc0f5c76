using System.Collections.Generic;
using OBLAVIK.Common.Classes.DataStructure;
using OBLAVIK.Common.Classes.LTS;
using OBLAVIK.Common.Classes.ModuleInterface;

namespace OBLAVIK.Common.Classes.SemanticModels.MDP.Assertion
{
    /// <summary>
    /// P refines Q of a probabilistic model. Without a constraint (NONE) it is the trace
    /// refinement of the framework; "with pmax" / "with pmin" / "with prob" give the maximum,
    /// the minimum or both probabilities (over the nondeterministic choices) that P runs only
    /// traces of Q: the MDP of P in step with Q determinised, where a visible event that Q does
    /// not allow after the trace so far is a failure that the refinement must never reach.
    /// </summary>
    public class AssertionRefinement : OBLAVIK.Common.Classes.Assertion.AssertionRefinement
    {
        public QueryConstraintType ConstraintType;

        private double[] Probabilities;

        public AssertionRefinement(ProcessBase processDef, ProcessBase target, QueryConstraintType constraintType)
            : base(processDef, target)
        {
            ConstraintType = constraintType;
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
            DeterministicAutomata spec = BuildDeterministicAutomata(InitSpecStep);
            MDP mdp = MDPAssertion.Build(new Pair(InitialStep, DeterministicAutomata.InitialState, spec), (state, nexts) => ((Pair)state).SpecState < 0, this);
            Probabilities = MDPAssertion.Probabilities(mdp, ConstraintType, true, VerificationOutput);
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

        /// <summary>
        /// A state of the implementation with the state of the determinised specification after
        /// the same trace (-1 after an event the specification does not allow). Its steps are
        /// those of the implementation, with their probabilities.
        /// </summary>
        private sealed class Pair : ConfigurationBase
        {
            private readonly ConfigurationBase Implementation;
            public readonly int SpecState;
            private readonly DeterministicAutomata Spec;

            public Pair(ConfigurationBase implementation, int specState, DeterministicAutomata spec)
            {
                Implementation = implementation;
                SpecState = specState;
                Spec = spec;
                Event = implementation.Event;
                DisplayName = implementation.DisplayName;
                GlobalEnv = implementation.GlobalEnv;
                Probability = implementation.Probability;
                DisIndex = implementation.DisIndex;
            }

            public override IEnumerable<ConfigurationBase> MakeOneMove()
            {
                List<ConfigurationBase> steps = new List<ConfigurationBase>();
                foreach (ConfigurationBase step in Implementation.MakeOneMove())
                {
                    int next = SpecState;
                    if (step.Event != OBLAVIK.Common.Classes.Ultility.Ultility.TAU && !Spec.Transitions[SpecState].TryGetValue(step.Event, out next))
                    {
                        next = -1;
                    }
                    steps.Add(new Pair(step, next, Spec));
                }
                return steps;
            }

            public override string GetID()
            {
                return Implementation.GetID() + "#" + SpecState;
            }
        }
    }
}
