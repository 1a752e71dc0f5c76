using System.Collections.Generic;
using OBLAVIK.Common.Classes.Expressions.ExpressionClass;
using OBLAVIK.Common.Classes.LTS;
using OBLAVIK.Common.Classes.SemanticModels.LTS.BDD;

namespace OBLAVIK.LTS.LTS
{
    /// <summary>
    /// A graph process of the model (a &lt;Process&gt;): its parameters, states and transitions.
    /// The definition read from the model keeps the parameter names; DefinitionRef builds an
    /// instance with the arguments substituted.
    /// </summary>
    public sealed partial class SymbolicLTS
    {
        private static int instanceCount;

        public string Name;
        public List<string> Parameters;
        public List<State> States;
        public List<Transition> Transitions = new List<Transition>();
        public State InitialState;

        /// <summary>
        /// Numbers the instance, so that its processes get IDs of their own.
        /// </summary>
        public readonly int InstanceNumber = ++instanceCount;

        /// <summary>
        /// The process at each state of this instance, built once.
        /// </summary>
        public Dictionary<State, LTSGraphProcess> StateProcesses = new Dictionary<State, LTSGraphProcess>();

        public EventCollection AlphabetEvents;
        public List<string> Alphabets;
        public bool AlphabetsCalculable;

        /// <summary>
        /// The arguments of the instance being encoded (set by DefinitionRef.Encode).
        /// </summary>
        public List<Expression> Arguments { get; set; }

        public SymbolicLTS(string name, List<string> parameters, List<State> states)
        {
            Name = name;
            Parameters = parameters;
            States = states;
            InitialState = states.Find(s => s.IsInitial);
        }

        public void SetTransitions(List<Transition> transitions)
        {
            Transitions = transitions;
            foreach (State state in States)
            {
                state.OutgoingTransitions = new List<Transition>();
            }
            foreach (Transition transition in transitions)
            {
                transition.FromState.OutgoingTransitions.Add(transition);
            }
        }

        /// <summary>
        /// The global variables the labels use (the parameters and select variables are not).
        /// </summary>
        public List<string> GetGlobalVariables()
        {
            List<string> vars = new List<string>();
            foreach (Transition transition in Transitions)
            {
                foreach (string v in transition.GetVars())
                {
                    if (!vars.Contains(v) && !Parameters.Contains(v))
                    {
                        vars.Add(v);
                    }
                }
            }
            return vars;
        }

        /// <summary>
        /// The labels of a graph process name no channels, so there is none to add.
        /// </summary>
        public void GetChannels(List<string> channels)
        {
        }

        public void CollectEvent(List<string> allEvents)
        {
            foreach (Transition transition in Transitions)
            {
                string evt = transition.Event.ToString();
                if (!allEvents.Contains(evt))
                {
                    allEvents.Add(evt);
                }
            }
        }

        public override string ToString()
        {
            return Name + "(" + string.Join(",", Parameters) + ")";
        }
    }
}
