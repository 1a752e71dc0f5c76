using System;
using System.Collections.Generic;
using OBLAVIK.Common.Classes.ModuleInterface;

namespace OBLAVIK.Common.Classes.SemanticModels.MDP
{
    /// <summary>
    /// A Markov decision process that a probabilistic assertion builds from the model (or from its
    /// product with an automaton), with the target states to be reached. The maximum and minimum
    /// probability (over the nondeterministic choices) of reaching a target from the initial state
    /// are computed graph-based: the states whose probability is exactly 0 or 1 are found on the
    /// graph first, then value iteration refines the others, starting from the values the states
    /// hold (0 for a new state; ResetNonTargetState clears the values of an earlier computation),
    /// until no value changes by more than MaxDifference in one round. The result is rounded to the
    /// decimal places of Precision (1E-6: six places).
    /// </summary>
    public class MDP
    {
        public Dictionary<string, MDPState> States = new Dictionary<string, MDPState>();
        private readonly MDPState initState;
        private readonly double precision;
        private readonly double maxDifference;
        private readonly HashSet<MDPState> targets = new HashSet<MDPState>();

        public MDP(MDPState initState, double precision, double maxDifference)
        {
            this.initState = initState;
            this.precision = precision;
            this.maxDifference = maxDifference;
            AddState(initState);
        }

        public void AddState(MDPState state)
        {
            States.Add(state.ID, state);
        }

        public void AddTargetStates(MDPState state)
        {
            targets.Add(state);
            state.CurrentProb = 1;
        }

        public void ResetNonTargetState()
        {
            foreach (MDPState state in States.Values)
            {
                if (!targets.Contains(state))
                {
                    state.CurrentProb = 0;
                }
            }
        }

        public double MaxProbability(VerificationOutput output)
        {
            return Compute(true);
        }

        public double MinProbability(VerificationOutput output)
        {
            return Compute(false);
        }

        /// <summary>
        /// The first of states that visited does not hold, or null.
        /// </summary>
        public static string GetNextUnvisitedState(ICollection<string> visited, IEnumerable<string> states)
        {
            foreach (string state in states)
            {
                if (!visited.Contains(state))
                {
                    return state;
                }
            }
            return null;
        }

        private double Compute(bool max)
        {
            // the states reachable from the initial one (a target is not gone beyond), and the
            // states that each one's distributions lead from
            List<MDPState> states = new List<MDPState> { initState };
            Dictionary<MDPState, List<MDPState>> predecessors = new Dictionary<MDPState, List<MDPState>> { { initState, new List<MDPState>() } };
            for (int i = 0; i < states.Count; i++)
            {
                if (targets.Contains(states[i]))
                {
                    continue;
                }
                foreach (Distribution d in states[i].Distributions)
                {
                    foreach (KeyValuePair<double, MDPState> p in d.States)
                    {
                        List<MDPState> from;
                        if (!predecessors.TryGetValue(p.Value, out from))
                        {
                            from = new List<MDPState>();
                            predecessors.Add(p.Value, from);
                            states.Add(p.Value);
                        }
                        if (p.Key > 0)
                        {
                            from.Add(states[i]);
                        }
                    }
                }
            }
            HashSet<MDPState> found = new HashSet<MDPState>(states);

            HashSet<MDPState> reached = new HashSet<MDPState>(targets);
            reached.IntersectWith(found);
            HashSet<MDPState> zero = new HashSet<MDPState>(found);
            HashSet<MDPState> one;
            if (max)
            {
                // zero: no choice reaches a target; one: some choices reach one surely, through
                // states from which that is possible again (the greatest such set)
                zero.ExceptWith(Closure(predecessors, reached, (s, r) => s.Distributions.Exists(d => AnyIn(d, r))));
                HashSet<MDPState> within = new HashSet<MDPState>(found);
                within.ExceptWith(zero);
                while (true)
                {
                    HashSet<MDPState> inside = within;
                    one = Closure(predecessors, reached, (s, r) => s.Distributions.Exists(d => AllIn(d, inside) && AnyIn(d, r)));
                    if (one.Count == within.Count)
                    {
                        break;
                    }
                    within = one;
                }
            }
            else
            {
                // zero: some choices avoid the targets forever (a state without choices stays);
                // one: no choice can reach such a state before a target
                zero.ExceptWith(Closure(predecessors, reached, (s, r) => s.Distributions.Count > 0 && s.Distributions.TrueForAll(d => AnyIn(d, r))));
                one = new HashSet<MDPState>(found);
                one.ExceptWith(Closure(predecessors, zero, (s, r) => !targets.Contains(s) && s.Distributions.Exists(d => AnyIn(d, r))));
            }

            List<MDPState> unknown = new List<MDPState>();
            foreach (MDPState s in states)
            {
                if (zero.Contains(s))
                {
                    s.CurrentProb = 0;
                }
                else if (one.Contains(s))
                {
                    s.CurrentProb = 1;
                }
                else
                {
                    unknown.Add(s);
                }
            }
            // successors come later in the search order: update them first
            unknown.Reverse();

            double difference;
            do
            {
                difference = 0;
                foreach (MDPState s in unknown)
                {
                    double value = max ? 0 : 1;
                    foreach (Distribution d in s.Distributions)
                    {
                        double sum = 0;
                        foreach (KeyValuePair<double, MDPState> p in d.States)
                        {
                            sum += p.Key * p.Value.CurrentProb;
                        }
                        value = max ? Math.Max(value, sum) : Math.Min(value, sum);
                    }
                    difference = Math.Max(difference, Math.Abs(value - s.CurrentProb));
                    s.CurrentProb = value;
                }
            }
            while (difference > maxDifference);

            int digits = precision > 0 ? (int)Math.Ceiling(-Math.Log10(precision)) : 15;
            return Math.Round(initState.CurrentProb, Math.Max(0, Math.Min(15, digits)));
        }

        /// <summary>
        /// start and the states that adds puts into it, until it grows no more; a state is tried
        /// again when one of its successors comes in (adds only grows with the set).
        /// </summary>
        private static HashSet<MDPState> Closure(Dictionary<MDPState, List<MDPState>> predecessors, HashSet<MDPState> start, Func<MDPState, HashSet<MDPState>, bool> adds)
        {
            HashSet<MDPState> result = new HashSet<MDPState>(start);
            Stack<MDPState> working = new Stack<MDPState>(result);
            while (working.Count > 0)
            {
                foreach (MDPState s in predecessors[working.Pop()])
                {
                    if (!result.Contains(s) && adds(s, result))
                    {
                        result.Add(s);
                        working.Push(s);
                    }
                }
            }
            return result;
        }

        private static bool AnyIn(Distribution d, HashSet<MDPState> set)
        {
            return d.States.Exists(p => p.Key > 0 && set.Contains(p.Value));
        }

        private static bool AllIn(Distribution d, HashSet<MDPState> set)
        {
            return d.States.TrueForAll(p => p.Key <= 0 || set.Contains(p.Value));
        }
    }
}
