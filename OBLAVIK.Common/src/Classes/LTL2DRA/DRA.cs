using System.Collections.Generic;
using OBLAVIK.Common.Classes.Expressions;
using OBLAVIK.Common.Classes.Expressions.ExpressionClass;

namespace OBLAVIK.Common.Classes.LTL2DRA
{
    /// <summary>
    /// A deterministic Rabin automaton over the steps of a model, on the propositions of the
    /// framework's Buchi automata: an event name or the name of a declared condition. A letter is
    /// the set of propositions that hold on a step; bit i of its number stands for Propositions[i].
    /// The automaton is complete: each state has one successor on every letter. States[0] is the
    /// start state.
    /// </summary>
    public class DRA
    {
        public Dictionary<string, Expression> DeclarationDatabase = new Dictionary<string, Expression>();
        public List<string> Propositions;
        public List<DRAState> States;
        private readonly List<int[]> transitions;
        private readonly RabinAcceptance acceptanceCondition;

        /// <param name="transitions">for each state, its successor on each letter</param>
        internal DRA(List<string> propositions, List<DRAState> states, List<int[]> transitions, RabinAcceptance acceptance)
        {
            Propositions = propositions;
            States = states;
            this.transitions = transitions;
            acceptanceCondition = acceptance;
        }

        public DRAState getStartState()
        {
            return States[0];
        }

        public RabinAcceptance acceptance()
        {
            return acceptanceCondition;
        }

        /// <summary>
        /// The state reached from state when the model steps by evt into a state with valuation
        /// env (a list of one state). A proposition holds as in BuchiAutomata.MakeOneMove.
        /// </summary>
        public List<int> MakeOneMove(int state, Valuation env, string evt)
        {
            int letter = 0;
            for (int i = 0; i < Propositions.Count; i++)
            {
                if (Holds(Propositions[i], env, evt))
                {
                    letter |= 1 << i;
                }
            }
            return new List<int> { transitions[state][letter] };
        }

        private bool Holds(string label, Valuation env, string evt)
        {
            bool? own = env == null ? null : env.HoldsProposition(label);
            if (own.HasValue)
            {
                return own.Value;
            }
            Expression condition;
            if (DeclarationDatabase.TryGetValue(label, out condition))
            {
                BoolConstant value = EvaluatorDenotational.Evaluate(condition, env) as BoolConstant;
                return value != null && value.Value;
            }
            return label == evt;
        }
    }
}
