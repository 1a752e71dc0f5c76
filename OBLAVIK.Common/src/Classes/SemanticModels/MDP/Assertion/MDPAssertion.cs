using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using OBLAVIK.Common.Classes.Assertion;
using OBLAVIK.Common.Classes.LTS;
using OBLAVIK.Common.Classes.ModuleInterface;

namespace OBLAVIK.Common.Classes.SemanticModels.MDP.Assertion
{
    /// <summary>
    /// What the assertions on probabilistic models share: the MDP of the states reachable from
    /// the initial one, its probabilities, and the result text. The module sets Precision and
    /// MaxDifference (its options) before a verification.
    /// </summary>
    public static class MDPAssertion
    {
        public static double Precision = 1E-6;
        public static double MaxDifference = 1E-8;

        /// <summary>
        /// " with pmax" and so on, as the assertion is written; nothing for NONE.
        /// </summary>
        public static string ConstraintText(QueryConstraintType constraint)
        {
            return constraint == QueryConstraintType.NONE ? "" : " with " + constraint.ToString().ToLower();
        }

        /// <summary>
        /// The MDP of the states reachable from init: each step with DisIndex -1 is a
        /// distribution of its own (probability 1), the steps of one DisIndex make one
        /// distribution. A state for which isTarget holds (given its successors) is a target and
        /// is not explored further. Counts the states and transitions of the assertion.
        /// </summary>
        public static MDP Build(ConfigurationBase init, Func<ConfigurationBase, List<ConfigurationBase>, bool> isTarget, AssertionBase assertion)
        {
            MDPState initial = new MDPState(init.GetID());
            MDP mdp = new MDP(initial, Precision, MaxDifference);
            Stack<KeyValuePair<ConfigurationBase, MDPState>> working = new Stack<KeyValuePair<ConfigurationBase, MDPState>>();
            working.Push(new KeyValuePair<ConfigurationBase, MDPState>(init, initial));
            while (working.Count > 0 && !assertion.CancelRequested)
            {
                KeyValuePair<ConfigurationBase, MDPState> current = working.Pop();
                List<ConfigurationBase> nexts = new List<ConfigurationBase>(current.Key.MakeOneMove());
                assertion.Transitions += nexts.Count;
                if (isTarget(current.Key, nexts))
                {
                    mdp.AddTargetStates(current.Value);
                    continue;
                }
                Dictionary<int, Distribution> distributions = new Dictionary<int, Distribution>();
                foreach (ConfigurationBase next in nexts)
                {
                    MDPState state;
                    if (!mdp.States.TryGetValue(next.GetID(), out state))
                    {
                        state = new MDPState(next.GetID());
                        mdp.AddState(state);
                        working.Push(new KeyValuePair<ConfigurationBase, MDPState>(next, state));
                    }
                    Distribution distribution;
                    if (next.DisIndex < 0)
                    {
                        current.Value.AddDistribution(new Distribution(next.Event, state));
                    }
                    else if (distributions.TryGetValue(next.DisIndex, out distribution))
                    {
                        distribution.AddProbStatePair(next.Probability, state);
                    }
                    else
                    {
                        distribution = new Distribution(OBLAVIK.Common.Classes.Ultility.Ultility.TAU);
                        distribution.AddProbStatePair(next.Probability, state);
                        distributions.Add(next.DisIndex, distribution);
                        current.Value.AddDistribution(distribution);
                    }
                }
            }
            assertion.NoOfStates = mdp.States.Count;
            return mdp;
        }

        /// <summary>
        /// The minimum and maximum probability (-1 where the constraint does not ask for it) of
        /// reaching the targets, or of never reaching them (complement).
        /// </summary>
        public static double[] Probabilities(MDP mdp, QueryConstraintType constraint, bool complement, VerificationOutput output)
        {
            double min = -1, max = -1;
            if (constraint != QueryConstraintType.PMAX)
            {
                min = complement ? 1 - mdp.MaxProbability(output) : mdp.MinProbability(output);
                mdp.ResetNonTargetState();
            }
            if (constraint != QueryConstraintType.PMIN)
            {
                max = complement ? 1 - mdp.MinProbability(output) : mdp.MaxProbability(output);
            }
            return new double[] { min, max };
        }

        /// <summary>
        /// VALID when the property holds with probability 1, INVALID when with 0, else
        /// WITHPROBABILITY; a probability that was not asked for (-1) decides nothing.
        /// </summary>
        public static void SetResult(AssertionBase assertion, double[] probabilities)
        {
            if (assertion.CancelRequested)
            {
                assertion.VerificationResult = VerificationResultType.UNKNOWN;
            }
            else if (probabilities[0] == 1)
            {
                assertion.VerificationResult = VerificationResultType.VALID;
            }
            else if (probabilities[1] == 0)
            {
                assertion.VerificationResult = VerificationResultType.INVALID;
            }
            else
            {
                assertion.VerificationResult = VerificationResultType.WITHPROBABILITY;
            }
        }

        public static string ProbabilityText(double probability)
        {
            return probability.ToString("0.######", CultureInfo.InvariantCulture);
        }

        public static string ProbabilityText(double min, double max)
        {
            return "[" + ProbabilityText(min) + ", " + ProbabilityText(max) + "]";
        }

        /// <summary>
        /// The result of a probabilistic verification: the verdict with the probabilities.
        /// </summary>
        public static string ResultString(AssertionBase assertion, double[] probabilities, string method)
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("********Verification Result********");
            string name = "The Assertion (" + assertion + ")";
            switch (assertion.VerificationResult)
            {
                case VerificationResultType.VALID:
                    sb.AppendLine(name + " is VALID.");
                    break;
                case VerificationResultType.INVALID:
                    sb.AppendLine(name + " is NOT valid.");
                    break;
                case VerificationResultType.WITHPROBABILITY:
                    if (probabilities[0] >= 0 && probabilities[1] >= 0)
                    {
                        sb.AppendLine(name + " is Valid with Probability " + ProbabilityText(probabilities[0], probabilities[1]) + ";");
                    }
                    else if (probabilities[1] >= 0)
                    {
                        sb.AppendLine(name + " is Valid with Max Probability " + ProbabilityText(probabilities[1]) + ";");
                    }
                    else
                    {
                        sb.AppendLine(name + " is Valid with Min Probability " + ProbabilityText(probabilities[0]) + ";");
                    }
                    break;
                default:
                    sb.AppendLine(name + " is NEITHER PROVED NOR DISPROVED.");
                    break;
            }
            sb.AppendLine();
            sb.AppendLine("********Verification Setting********");
            sb.AppendLine("Method: " + method);
            sb.AppendLine("Maximum difference threshold : " + MaxDifference);
            sb.AppendLine();
            sb.AppendLine("********Verification Statistics********");
            sb.AppendLine("Visited States:" + assertion.NoOfStates);
            sb.AppendLine("Total Transitions:" + assertion.Transitions);
            return sb.ToString();
        }
    }
}
