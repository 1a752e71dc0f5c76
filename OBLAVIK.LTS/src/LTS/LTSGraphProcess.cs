/*
 * Steps through a symbolic graph. Each instance stands for the graph at one state, and
 * Graph.StateProcesses keeps one instance per state, which At looks up or creates as transitions
 * reach new targets. A step is taken for each outgoing transition whose guard holds. Its event is
 * named from the valuation before the transition's program runs, and the program runs on a copy
 * through Update. The alphabet is read from every transition of the graph, not only those leaving
 * the current state.
 */
using System.Collections.Generic;
using OBLAVIK.Common.Classes.Expressions.ExpressionClass;
using OBLAVIK.Common.Classes.SemanticModels.LTS.BDD;
using OBLAVIK.LTS.Assertions;

namespace OBLAVIK.LTS.LTS
{
    /// <summary>
    /// A graph process instance at one of its states. Its steps are the transitions leaving the
    /// state whose guard holds: the event (evaluated before the update), the program run on the
    /// valuation, and the process at the target state.
    /// </summary>
    public sealed class LTSGraphProcess : LTSProcessBase
    {
        public SymbolicLTS Graph;
        public State CurrentState;

        public LTSGraphProcess(SymbolicLTS graph, State state)
        {
            Graph = graph;
            CurrentState = state;
            ProcessID = CSPDataStore.DataManager.InitializeProcessID(graph.Name + "#" + graph.InstanceNumber + "@" + state.Name);
            // Registering here lets At return this same instance the next time a transition
            // targets this state.
            graph.StateProcesses[state] = this;
        }

        private LTSGraphProcess At(State state)
        {
            LTSGraphProcess process;
            // A state not yet reached gets a new instance, which registers itself in its
            // constructor.
            return Graph.StateProcesses.TryGetValue(state, out process) ? process : new LTSGraphProcess(Graph, state);
        }

        public override List<LTSConfiguration> MoveOneStep(LTSConfiguration eStep)
        {
            List<LTSConfiguration> steps = new List<LTSConfiguration>();
            foreach (Transition transition in CurrentState.OutgoingTransitions)
            {
                if (Holds(transition.Guard, eStep.GlobalEnv))
                {
                    // The event is named before Update, so an event built from a variable shows
                    // the value it had before the program ran.
                    string evt = transition.Event.GetEventID(eStep.GlobalEnv);
                    steps.Add(new LTSConfiguration(At(transition.ToState), evt, null, Update(transition.Program, eStep.GlobalEnv)));
                }
            }
            return steps;
        }

        public override HashSet<string> GetAlphabets(Dictionary<string, string> visitedDefinitionRefs)
        {
            HashSet<string> alphabet = new HashSet<string>();
            foreach (Transition transition in Graph.Transitions)
            {
                // EventName throws for an event whose name depends on a variable. Tau is left out
                // of the alphabet.
                string evt = EventName(transition.Event, Graph.Name);
                if (evt != TAU)
                {
                    alphabet.Add(evt);
                }
            }
            return alphabet;
        }

        public override List<string> GetGlobalVariables()
        {
            return Graph.GetGlobalVariables();
        }

        public override LTSProcessBase ClearConstant(Dictionary<string, Expression> constMapping)
        {
            // The same instance is returned, so its StateProcesses entry stays in use.
            return this;
        }

        public override AutomataBDD Encode(BDDEncoder encoder)
        {
            return Graph.Encode(encoder, false, null);
        }

        public override void CollectEvent(List<string> allEvents)
        {
            Graph.CollectEvent(allEvents);
        }

        public override string ToString()
        {
            return Graph.Name + "@" + CurrentState.Name;
        }
    }
}
