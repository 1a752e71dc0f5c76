/*
 * Holds a Büchi automaton over LTL propositions and steps it alongside a model's states.
 * Initialize must run once, after construction and after PositiveBuchiAutomata is set. It sorts
 * proposition labels into events and declared conditions, indexes each state's usable outgoing
 * transitions in fromTransitions, and may set DirectResult or a ReachibilityCondition for trivial
 * positive automata. GetInitialPairs and Next then call MakeOneMove. MakeOneMove follows every
 * indexed transition whose labels match the step's event and global environment; each model step
 * is then paired with each automaton state it reaches.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using OBLAVIK.ModelChecking.CSP;
using OBLAVIK.ModelChecking.ModelChecking;
using OBLAVIK.ModelChecking.Ultility;
using OBLAVIK.ModelChecking.Expressions;
using OBLAVIK.ModelChecking.Expressions.ExpressionClass;
using OBLAVIK.ModelChecking.LTL.Class;

namespace OBLAVIK.ModelChecking.LTL
{
    // this is a labelled transit system converted from LTL's negation
    public sealed class BuchiAutomata
    {
        public List<State> InitialStates;
        public List<State> States;

        // this define a LTS
        public List<Transition> Transitions;

        //this is one of the clause used to decide if it is an accpective state.
        public List<State> FairSet;
        public String Name;

        public Dictionary<String, Expression> DeclarationDatabase;

        //this is all visible events from Transitions
        public List<String> VisibleEvent;
        public List<String> VisibleVariables;
        /// <summary>
        /// Null means no direct answer. Initialize sets false when the positive automaton has no
        /// fair states, and true when that automaton's single transition carries only IsSigmal
        /// labels.
        /// </summary>
        public bool? DirectResult = null;

        /// <summary>
        /// Maps a state name to the transitions leaving it. It is filled once by Initialize, and
        /// MakeOneMove reads transitions only from here, so moves fail before Initialize has run.
        /// </summary>
        Dictionary<String, List<Transition>> fromTransitions;

        /// <summary>
        /// Must be assigned before Initialize, which reads its FairSet, States and Transitions.
        /// </summary>
        public BuchiAutomata PositiveBuchiAutomata;
        public bool HasXOperator = false;

        /// <summary>
        /// Keeps references to the given lists rather than copies; the transition index stays empty
        /// until Initialize runs.
        /// </summary>
        public BuchiAutomata(List<State> initials, List<State> states, List<Transition> transitions, List<State> fairset)
        {
            Transitions = transitions;

            States = states;

            InitialStates = initials;

            FairSet = fairset;
            fromTransitions = new Dictionary<string, List<Transition>>();
        }

        /// <summary>
        /// Set only by Initialize, for a positive automaton with one state and one transition; it
        /// stays null otherwise or when building it fails.
        /// </summary>
        public Expression ReachibilityCondition;

        public void Initialize(Dictionary<String, Expression> declare)
        {
            DeclarationDatabase = declare;

            VisibleEvent = new List<string>();
            VisibleVariables = new List<string>();
            foreach (Transition tran in Transitions)
            {
                // A label naming a declared proposition contributes that expression's variables,
                // and any other label that is not IsSigmal is taken as an event name; IsSigmal
                // labels contribute nothing.
                foreach (Proposition prop in tran.labels)
                {
                    if (prop.IsSigmal)
                        continue;
                    if (DeclarationDatabase.ContainsKey(prop.Label))
                    {
                        Ultility.Ultility.Union(VisibleVariables, DeclarationDatabase[prop.Label].Vars);
                    }
                    else
                    {
                        if (!VisibleEvent.Contains(prop.Label))
                            VisibleEvent.Add(prop.Label);
                    }

                }
            }

            foreach (State state in States)
            {
                List<Transition> tempTransitions = new List<Transition>();
                foreach (Transition t in Transitions)
                {

                    // Counts positive event labels, since two different required events cannot
                    // both match one step's event. For example, labels {a, b, !c} reach a count of
                    // 2 and the transition is left out, while {a, !b} count 1 and the transition
                    // is kept.
                    int pevent = 0;
                    foreach (Proposition prop in t.labels)
                    {
                        if (!prop.IsSigmal && !prop.Negated && !DeclarationDatabase.ContainsKey(prop.Label))
                        {
                            pevent++;
                            //do not allow two pevent to be in a transition
                            if (pevent > 1)
                                break;
                        }
                    }

                    if (pevent < 2 && t.FromState.Name == state.Name)
                        tempTransitions.Add(t);

                }
                // Dictionary.Add throws on a repeated key, so state names must be unique and
                // Initialize must not run twice.
                fromTransitions.Add(state.Name, tempTransitions);
            }


            //if the positive buchi pair only has empty set we does not need to model check the negation
            if (PositiveBuchiAutomata.FairSet.Count == 0)
            {
                DirectResult = false;
                return;
            }

            #region Reachibility condition
            //if the negative buchi pair only has staus transit number it does not need to model check the negation
            if (PositiveBuchiAutomata.States.Count == 1 && PositiveBuchiAutomata.Transitions.Count == 1)
            {
                // The printed forms of the single transition's non-IsSigmal propositions are
                // gathered; if none remain, the answer is decided as true.
                List<Proposition> props = PositiveBuchiAutomata.Transitions[0].labels;
                List<String> state = new List<string>(props.Count);

                foreach (Proposition prop in props)
                {
                    if (!prop.IsSigmal)
                        state.Add(prop.ToString());
                }

                if (state.Count == 0)
                {
                    DirectResult = true;
                    return;
                }

                try
                {
                    for (int i = 0; i < state.Count; i++)
                    {
                        String p = state[i].ToString();
                        bool negate = false;
                        // Each leading ! flips negate, so !!p counts as p and !p counts as negated
                        // p.
                        while (p.StartsWith("!"))
                        {
                            p = p.Substring(1);
                            negate = !negate;
                        }

                        // Conditions are folded into a conjunction with each later one as the left
                        // operand; for example, [p, !q] gives !q && p before the final negation.
                        if (i == 0)
                        {
                            if (negate)
                                ReachibilityCondition = new PrimitiveApplication("!", DeclarationDatabase[p]);
                            else
                                ReachibilityCondition = DeclarationDatabase[p];
                        }
                        else
                        {
                            if (negate)
                            {
                                PrimitiveApplication pa = new PrimitiveApplication("!", DeclarationDatabase[p]);
                                ReachibilityCondition =
                                new PrimitiveApplication("&&", pa, ReachibilityCondition);
                            }
                            else
                                ReachibilityCondition =
                                new PrimitiveApplication("&&", DeclarationDatabase[p], ReachibilityCondition);

                        }
                    }
                    // The conjunction is negated, so ReachibilityCondition holds where at least
                    // one of the labels fails.
                    ReachibilityCondition = new PrimitiveApplication("!", ReachibilityCondition);
                }
                catch (Exception)
                {
                    // Any failure, such as a label that has no entry in DeclarationDatabase once
                    // its ! are stripped, leaves no reachability condition.
                    ReachibilityCondition = null;
                }

            }

            #endregion

        }

        public List<EventBAPair> GetInitialPairs(VM initialStep)
        {
            List<EventBAPair> pairs = new List<EventBAPair>();
            // Target states are deduplicated by their ToString text across all initial states, so
            // two initial states reaching the same state yield one pair.
            List<String> addedState = new List<string>();

            foreach (State initState in InitialStates)
            {
                // The initial model step is itself read by the automaton, so each pair starts one
                // move away from an initial state.
                List<State> targets = MakeOneMove(initState, initialStep.GlobalEnv, initialStep.Event);

                foreach (State t in targets)
                {
                    String name = t.ToString();
                    if (!addedState.Contains(name))
                    {
                        addedState.Add(name);
                        EventBAPair pair = new EventBAPair(initialStep, t);
                        pairs.Add(pair);
                    }
                }
            }
            return pairs;
        }

        #region Debug Help
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("States");
            foreach (State t in States)
            {
                sb.AppendLine(t.ToString());
            }
            sb.AppendLine("Transitions");
            foreach (Transition t in Transitions)
            {
                // Transitions leaving an initial state are prefixed with -->; fair states s1 and
                // s2, for example, print as {s1,s2}.
                if (InitialStates.Contains(t.FromState))
                    sb.Append("-->");
                sb.AppendLine(t.ToString());
            }
            sb.AppendLine("FairSet");
            String result = "{";

            foreach (State f in FairSet)
            {
                result += f.Name + ",";
            }
            result = result.TrimEnd(new char[] { ',' });
            result += "}";

            sb.AppendLine(result);
            return sb.ToString();
        }
        #endregion

        public List<EventBAPair> Next(List<VM> steps, VM startingEvt, State BAState)
        {
            // The capacity allows for every step reaching every automaton state.
            List<EventBAPair> result = new List<EventBAPair>(steps.Count * States.Count);

            for (int i = 0; i < steps.Count; i++)
            {
                VM e = steps[i];
                // Every successor step is read from the same automaton state, and each state it
                // reaches becomes its own pair.
                List<State> targets = MakeOneMove(BAState, e.GlobalEnv, e.Event);
                for (int j = 0; j < targets.Count; j++)
                {
                    result.Add(new EventBAPair(e, targets[j]));
                }
            }

            // A deadlocked step idles for ever, so the automaton goes on reading idle steps there.
            if (steps.Count == 0 && startingEvt.IsDeadLock)
            {
                // The deadlocked step is paired with itself and read as a τ event in its unchanged
                // environment.
                foreach (State target in MakeOneMove(BAState, startingEvt.GlobalEnv, Event.TAU_STRING))
                {
                    result.Add(new EventBAPair(startingEvt, target));
                }
            }

            return result;
        }

        public List<State> MakeOneMove(State state, Expressions.Environment env, String evt)
        {
            List<State> results = new List<State>();
            // Throws KeyNotFoundException for a state name that Initialize did not index.
            List<Transition> transitions = fromTransitions[state.Name];
            foreach (Transition tran in transitions)
            {
                bool canMove = true;
                // Labels are checked in order, and the first label that fails rejects the
                // transition.
                foreach (Proposition prop in tran.labels)
                {
                    // An IsSigmal label matches anything, so the target is added at once and the
                    // transition's later labels are not checked.
                    if (prop.IsSigmal)
                    {
                        results.Add(tran.ToState);
                        break;
                    }
                    else
                    {
                        String label = prop.Label;
                        if (prop.Negated)
                        {
                            // A negated declared proposition blocks the move only if it evaluates
                            // to true; a result that is not a BoolConstant does not block.
                            if (DeclarationDatabase.ContainsKey(label))
                            {
                                Expression e = EvaluatorDenotational.Evaluate(DeclarationDatabase[label], env);
                                if (e is BoolConstant && (e as BoolConstant).Value)
                                {
                                    canMove = false;
                                    break;
                                }
                            }
                            else
                            {
                                // A negated event blocks only the exact event it names.
                                if (label == evt)
                                {
                                    canMove = false;
                                    break;
                                }
                            }

                        }
                        else
                        {
                            // A positive declared proposition blocks only when it evaluates to a
                            // false BoolConstant.
                            if (DeclarationDatabase.ContainsKey(label))
                            {
                                Expression e = EvaluatorDenotational.Evaluate(DeclarationDatabase[label], env);
                                if (e is BoolConstant && !(e as BoolConstant).Value)
                                {
                                    canMove = false;
                                    break;
                                }
                            }
                            else
                            {
                                // A positive event requires the step's event to equal the label
                                // exactly. For example, labels {a, !p} with event a and p true: a
                                // passes, !p fails, so there is no move.
                                if (label != evt)
                                {
                                    canMove = false;
                                    break;
                                }
                            }

                        }
                    }
                }

                if (canMove)
                {
                    // A target reached through several transitions is listed once.
                    if (!results.Contains(tran.ToState))
                        results.Add(tran.ToState);
                }
            }
            return results;
        }
    }
}
