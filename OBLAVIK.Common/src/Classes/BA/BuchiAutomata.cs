using System.Collections.Generic;
using System.Text;
using OBLAVIK.Common.Classes.Expressions;
using OBLAVIK.Common.Classes.Expressions.ExpressionClass;

namespace OBLAVIK.Common.Classes.BA
{
    /// <summary>
    /// A label of a Buchi transition: an event name, or the name of a declared condition (a
    /// #define), possibly negated. "Σ" matches every step.
    /// </summary>
    public sealed class Proposition
    {
        public const string SIGMA = "Σ";

        public string Label;
        public bool Negated;

        public Proposition(string label, bool isNegated)
        {
            Label = label;
            Negated = isNegated;
        }

        public bool IsSigmal
        {
            get { return Label == SIGMA; }
        }

        public override string ToString()
        {
            return Negated ? "!" + Label : Label;
        }
    }

    public sealed class State
    {
        public string Name;
        public bool isFinal;
        public bool isInitial;

        public State(string name, bool final, bool initial)
        {
            Name = name;
            isFinal = final;
            isInitial = initial;
        }

        public override string ToString()
        {
            return Name;
        }
    }

    /// <summary>
    /// A transition FromState --labels--> ToState; it can be taken on a step that satisfies all of
    /// its labels.
    /// </summary>
    public sealed class Transition
    {
        public State FromState;
        public State ToState;
        public List<Proposition> labels;

        public Transition(List<Proposition> labels, State from, State to)
        {
            this.labels = labels;
            FromState = from;
            ToState = to;
        }

        public override string ToString()
        {
            return FromState.Name + " --(" + OBLAVIK.Common.Classes.Ultility.Ultility.PPStringList(labels) + ")--> " + ToState.Name;
        }
    }

    /// <summary>
    /// A Buchi automaton over the steps of a model: each step of a run (the configuration reached
    /// and the event that led to it) is read by one transition. Accepting (final) states form
    /// FairSet. Initialize tells event labels from condition labels by the declarations.
    /// </summary>
    public sealed class BuchiAutomata
    {
        public List<State> InitialStates;
        public State[] States;
        public List<Transition> Transitions;
        public List<State> FairSet;
        public Dictionary<string, Expression> DeclarationDatabase = new Dictionary<string, Expression>();
        public bool HasXOperator;

        private Dictionary<State, List<Transition>> fromTransitions;

        public BuchiAutomata(List<State> initials, List<State> states, List<Transition> transitions, List<State> fairSet)
        {
            InitialStates = initials;
            States = states.ToArray();
            Transitions = transitions;
            FairSet = fairSet;
        }

        public void Initialize(Dictionary<string, Expression> declare)
        {
            DeclarationDatabase = declare ?? new Dictionary<string, Expression>();
            fromTransitions = new Dictionary<State, List<Transition>>();
            foreach (State state in States)
            {
                fromTransitions.Add(state, new List<Transition>());
            }
            foreach (Transition t in Transitions)
            {
                fromTransitions[t.FromState].Add(t);
            }
        }

        public void Initialize(Dictionary<string, Expression> declare, Valuation valuation)
        {
            Initialize(declare);
        }

        /// <summary>
        /// The states from which an accepting state can be reached (ignoring labels), the accepting
        /// states included.
        /// </summary>
        public HashSet<State> StatesReachingFairSet()
        {
            Dictionary<State, List<State>> predecessors = new Dictionary<State, List<State>>();
            foreach (State s in States)
            {
                predecessors[s] = new List<State>();
            }
            foreach (Transition t in Transitions)
            {
                predecessors[t.ToState].Add(t.FromState);
            }

            HashSet<State> reaching = new HashSet<State>();
            Stack<State> working = new Stack<State>();
            foreach (State s in FairSet)
            {
                if (reaching.Add(s))
                {
                    working.Push(s);
                }
            }
            while (working.Count > 0)
            {
                foreach (State p in predecessors[working.Pop()])
                {
                    if (reaching.Add(p))
                    {
                        working.Push(p);
                    }
                }
            }
            return reaching;
        }

        /// <summary>
        /// The states reached from state when the model steps by evt into a state with valuation
        /// env. A null evt is a step without event (the model stays where it is), which satisfies
        /// no event label.
        /// </summary>
        public List<State> MakeOneMove(State state, Valuation env, string evt)
        {
            if (fromTransitions == null)
            {
                Initialize(DeclarationDatabase);
            }
            List<State> results = new List<State>();
            foreach (Transition tran in fromTransitions[state])
            {
                bool canMove = true;
                foreach (Proposition prop in tran.labels)
                {
                    if (prop.IsSigmal)
                    {
                        continue;
                    }
                    bool holds;
                    Expression condition;
                    bool? own = env == null ? null : env.HoldsProposition(prop.Label);
                    if (own.HasValue)
                    {
                        holds = own.Value;
                    }
                    else if (DeclarationDatabase.TryGetValue(prop.Label, out condition))
                    {
                        BoolConstant value = EvaluatorDenotational.Evaluate(condition, env) as BoolConstant;
                        holds = value != null && value.Value;
                    }
                    else
                    {
                        holds = prop.Label == evt;
                    }
                    if (holds == prop.Negated)
                    {
                        canMove = false;
                        break;
                    }
                }
                if (canMove && !results.Contains(tran.ToState))
                {
                    results.Add(tran.ToState);
                }
            }
            return results;
        }

        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("States");
            foreach (State s in States)
            {
                sb.AppendLine((InitialStates.Contains(s) ? "-->" : "") + s + (s.isFinal ? " (accepting)" : ""));
            }
            sb.AppendLine("Transitions");
            foreach (Transition t in Transitions)
            {
                sb.AppendLine(t.ToString());
            }
            return sb.ToString();
        }
    }
}
