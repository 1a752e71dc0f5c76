using System;
using System.Collections.Generic;
using Antlr.Runtime;
using ltl2ba;
using OBLAVIK.ModelChecking.LTL.Class;

namespace OBLAVIK.ModelChecking.LTL
{
    /// <summary>
    /// Translation of an LTL formula into a Buchi automaton, in the ltl2ba way: the formula is
    /// parsed and put in negation normal form, turned into a very weak alternating automaton,
    /// then a generalized Buchi automaton, then a Buchi automaton.
    /// options may hold "-l" (no formula simplification), "-o" (no removal of implied
    /// transitions while building) and "-p" (no simplification of the Buchi automaton).
    /// </summary>
    public static class LTL2BA
    {
        /// <summary>
        /// The formula parsed and put in negation normal form.
        /// </summary>
        public static Node ParseLTL(string ltl, string options, IToken tok)
        {
            Node formula = new ltl2ba.Parser(ltl, tok).Parse();
            return new Rewrite(options == null || !options.Contains("-l")).Normalize(formula);
        }

        public static BuchiAutomata FormulaToBA(string ltl, string options, IToken tok)
        {
            if (options == null)
                options = "";

            Node formula = ParseLTL(ltl, options, tok);
            Alternating alternating = new Alternating(formula, !options.Contains("-o"));
            Generalized generalized = new Generalized(alternating, !options.Contains("-o"));
            Buchi buchi = new Buchi(generalized, !options.Contains("-p"));

            int initialCount = buchi.states.FindAll(delegate(BState s) { return s.initial; }).Count;
            Dictionary<BState, State> map = new Dictionary<BState, State>();
            List<State> states = new List<State>();
            List<State> initials = new List<State>();
            List<State> fairSet = new List<State>();
            for (int i = 0; i < buchi.states.Count; i++)
            {
                BState b = buchi.states[i];
                string name = (b.accepting ? "accept_" : "T" + b.level + "_") + (b.initial ? "init" + (initialCount > 1 ? i.ToString() : "") : "S" + i);
                State state = new State(name, b.accepting, b.initial);
                map.Add(b, state);
                states.Add(state);
                if (b.initial)
                    initials.Add(state);
                if (b.accepting)
                    fairSet.Add(state);
            }

            List<Transition> transitions = new List<Transition>();
            foreach (BState b in buchi.states)
            {
                foreach (BTrans t in b.trans)
                {
                    List<Proposition> labels = new List<Proposition>();
                    foreach (string lit in t.label)
                    {
                        bool negated = lit.StartsWith("!");
                        labels.Add(new Proposition(negated ? lit.Substring(1) : lit, negated));
                    }
                    // The empty conjunction is true: the sigma label that matches every step.
                    if (labels.Count == 0)
                        labels.Add(new Proposition("Σ", false));
                    transitions.Add(new Transition(labels, map[b], map[t.to]));
                }
            }

            return new BuchiAutomata(initials, states, transitions, fairSet);
        }
    }
}
