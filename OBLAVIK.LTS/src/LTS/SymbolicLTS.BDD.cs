/*
 * Builds the BDD automaton of one graph instance: the arguments become a constant mapping and part
 * of the state variable's name, states and transitions are rebuilt under that mapping, and each
 * resulting transition becomes one Move whose relation ties the current and next state indices,
 * the guard and the program's assignments.
 */
using System.Collections.Generic;
using DecisionDiagrams;
using OBLAVIK.Common.Classes.Expressions;
using OBLAVIK.Common.Classes.Expressions.ExpressionClass;
using OBLAVIK.Common.Classes.SemanticModels.LTS.BDD;

namespace OBLAVIK.LTS.LTS
{
    public sealed partial class SymbolicLTS
    {
        /// <summary>
        /// The symbolic encoding of the graph applied to Arguments (none for an instance): a state
        /// variable numbers its states, each transition (one per select value) is a move that
        /// checks the state and the guard, and sets the next state and the variables its program
        /// assigns. With withGlobalInitial the initial states also fix the global variables.
        /// </summary>
        public AutomataBDD Encode(BDDEncoder encoder, bool withGlobalInitial, string stateVariable)
        {
            Dictionary<string, Expression> mapping = new Dictionary<string, Expression>();
            List<string> args = new List<string>();
            // Arguments are evaluated with no environment and matched to Parameters by position;
            // with Arguments null the loop is skipped and the mapping stays empty.
            for (int i = 0; Arguments != null && i < Arguments.Count; i++)
            {
                ExpressionValue value = EvaluatorDenotational.Evaluate(Arguments[i], null);
                mapping.Add(Parameters[i], value);
                args.Add(value.ExpressionID);
            }
            // A given name is kept; otherwise an instance without arguments is named by its
            // number, e.g. $Clock#3, and one with arguments by their ExpressionIDs in parentheses.
            stateVariable = stateVariable ?? "$" + Name + (Arguments == null ? "#" + InstanceNumber : "(" + string.Join(",", args) + ")");
            encoder.AddVariable(stateVariable);
            BitVector<BDDNode> state = encoder.Current(stateVariable);
            BitVector<BDDNode> next = encoder.Next(stateVariable);

            AutomataBDD automata = new AutomataBDD();
            // State i of the encoding is the state at index i in States; ConvertAll below keeps
            // that order, so the indices agree.
            automata.Initial = encoder.Manager.Eq(state, encoder.Constant(States.IndexOf(InitialState)));
            if (withGlobalInitial)
            {
                automata.Initial = encoder.Manager.And(automata.Initial, encoder.Initial());
            }

            List<State> states = States.ConvertAll(s => s.ClearConstant(mapping));
            foreach (Transition link in Transitions)
            {
                foreach (Transition transition in link.ClearConstantExtended(states, mapping))
                {
                    Dictionary<string, BitVector<BDDNode>> assigned = new Dictionary<string, BitVector<BDDNode>>();
                    // Run fills assigned with the value each variable written by the program gets,
                    // before the relation is built from it.
                    encoder.Run(transition.Program, assigned);
                    DD relation = encoder.Manager.And(encoder.Manager.Eq(state, encoder.Constant(states.IndexOf(transition.FromState))),
                        encoder.Manager.Eq(next, encoder.Constant(states.IndexOf(transition.ToState))));
                    if (transition.Guard != null)
                    {
                        relation = encoder.Manager.And(relation, encoder.Bool(transition.Guard, null));
                    }
                    // Written lists the state variable and every variable this move assigns.
                    HashSet<string> written = new HashSet<string> { stateVariable };
                    foreach (KeyValuePair<string, BitVector<BDDNode>> value in assigned)
                    {
                        relation = encoder.Manager.And(relation, encoder.Manager.Eq(encoder.Next(value.Key), value.Value));
                        written.Add(value.Key);
                    }
                    automata.Moves.Add(new AutomataBDD.Move { Event = encoder.EventIndex(transition.Event.GetEventID(null)), Relation = relation, Written = written });
                }
            }
            return automata;
        }
    }
}
