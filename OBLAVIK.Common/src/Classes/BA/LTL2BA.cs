/*
 * Turns an LTL formula into this framework's BuchiAutomata by running the ModelChecking LTL
 * translator and copying its result. Each source state becomes one new State, so the initial
 * states, the fair set and the transition endpoints all share the same new objects. The automaton
 * is returned uninitialized; Initialize, or the first MakeOneMove, builds its per-state transition
 * lists. ParseLTL forwards to the translator's parser.
 */
using System.Collections.Generic;
using Antlr.Runtime;
using ModelCheckingLTL = OBLAVIK.ModelChecking.LTL;

namespace OBLAVIK.Common.Classes.BA
{
    /// <summary>
    /// LTL to Buchi automaton translation for the modules. The translation itself is 013's
    /// (OBLAVIK.ModelChecking.LTL.LTL2BA, the ltl2ba algorithm); this class gives its result the
    /// form of this framework's BuchiAutomata.
    /// </summary>
    public static class LTL2BA
    {
        public static BuchiAutomata FormulaToBA(string ltl, string options, IToken tok)
        {
            ModelCheckingLTL.BuchiAutomata source = ModelCheckingLTL.LTL2BA.FormulaToBA(ltl, options, tok);

            // The map is filled from source.States first, so the later lookups throw
            // KeyNotFoundException if an initial, fair or endpoint state is not in that list.
            Dictionary<ModelCheckingLTL.Class.State, State> map = new Dictionary<ModelCheckingLTL.Class.State, State>();
            List<State> states = new List<State>();
            List<State> initials = new List<State>();
            List<State> fairSet = new List<State>();
            foreach (ModelCheckingLTL.Class.State s in source.States)
            {
                State state = new State(s.Name, s.isFinal, s.isInitial);
                map.Add(s, state);
                states.Add(state);
            }
            foreach (ModelCheckingLTL.Class.State s in source.InitialStates)
            {
                initials.Add(map[s]);
            }
            foreach (ModelCheckingLTL.Class.State s in source.FairSet)
            {
                fairSet.Add(map[s]);
            }

            List<Transition> transitions = new List<Transition>();
            foreach (ModelCheckingLTL.Class.Transition t in source.Transitions)
            {
                List<Proposition> labels = new List<Proposition>();
                foreach (ModelCheckingLTL.Class.Proposition p in t.labels)
                {
                    // New Propositions are built, so the returned automaton shares no label
                    // objects with the translator's.
                    labels.Add(new Proposition(p.Label, p.Negated));
                }
                transitions.Add(new Transition(labels, map[t.FromState], map[t.ToState]));
            }

            return new BuchiAutomata(initials, states, transitions, fairSet);
        }

        public static ltl2ba.Node ParseLTL(string ltl, string options, IToken tok)
        {
            return ModelCheckingLTL.LTL2BA.ParseLTL(ltl, options, tok);
        }
    }
}
