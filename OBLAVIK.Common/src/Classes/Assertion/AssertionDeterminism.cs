/*
 * Explores pairs of a model configuration and a state of the deterministic automaton built from
 * InitialStep, breadth first. The automaton state follows the visible events of the trace so far,
 * while tau steps leave it unchanged. Each dequeued pair is checked against its automaton state.
 * The search stops at the first pair whose automaton state is divergent, or whose stable
 * configuration offers visible events other than those the automaton allows. That pair's parent
 * chain is then the counterexample.
 */
using System.Collections.Generic;
using OBLAVIK.Common.Classes.DataStructure;
using OBLAVIK.Common.Classes.LTS;

namespace OBLAVIK.Common.Classes.Assertion
{
    /// <summary>
    /// Determinism: the process never diverges, and after no trace can it both do an event and
    /// refuse it. The process is explored paired with its own normalised form; a divergent state,
    /// or a stable state that refuses an event its trace allows, is the counterexample.
    /// </summary>
    public class AssertionDeterminism : AssertionBase
    {
        /// <summary>
        /// One search node; Parent links back to the pair it was first reached from, which gives
        /// the trace.
        /// </summary>
        private sealed class Pair
        {
            public ConfigurationBase Config;
            public int State;
            public Pair Parent;
        }

        public AssertionDeterminism()
        {
            AssertionType = AssertionType.Deterministic;
        }

        public override string ToString()
        {
            return StartingProcess + " deterministic";
        }

        public override void RunVerification()
        {
            DeterministicAutomata dfa = DeterministicAutomata.Build(Automata.Build(InitialStep), true);
            HashSet<string> visited = new HashSet<string>();
            Queue<Pair> working = new Queue<Pair>();
            working.Enqueue(new Pair { Config = InitialStep, State = DeterministicAutomata.InitialState });
            // Keys pair the configuration ID with the automaton state, so a configuration is
            // explored again under each different automaton state it is reached with.
            visited.Add(InitialStep.GetID() + "#0");
            CounterExampleTrace = new List<ConfigurationBase>();
            VerificationResult = VerificationResultType.VALID;

            while (working.Count > 0)
            {
                if (CancelRequested)
                {
                    VerificationResult = VerificationResultType.UNKNOWN;
                    break;
                }
                Pair current = working.Dequeue();
                List<ConfigurationBase> nexts = new List<ConfigurationBase>(current.Config.MakeOneMove());
                Transitions += nexts.Count;

                bool stable = true;
                HashSet<string> enabled = new HashSet<string>();
                foreach (ConfigurationBase next in nexts)
                {
                    if (Automata.IsTau(next.Event))
                    {
                        stable = false;
                    }
                    else
                    {
                        enabled.Add(next.Event);
                    }
                }

                // A stable configuration must offer exactly the visible events the automaton
                // allows after the same trace. For example, if after a the automaton allows {b, c}
                // but this configuration offers only {b}, then c is refused here and the result is
                // INVALID.
                bool refusesPossibleEvent = stable && !enabled.SetEquals(dfa.Transitions[current.State].Keys);
                if (dfa.Divergent[current.State] || refusesPossibleEvent)
                {
                    List<ConfigurationBase> trace = new List<ConfigurationBase>();
                    for (Pair p = current; p != null; p = p.Parent)
                    {
                        trace.Add(p.Config);
                    }
                    trace.Reverse();
                    CounterExampleTrace = trace;
                    VerificationResult = VerificationResultType.INVALID;
                    break;
                }

                foreach (ConfigurationBase next in nexts)
                {
                    // Tau steps leave the trace, and so the automaton state, unchanged; visible
                    // events advance it by dfa.Next.
                    int state = Automata.IsTau(next.Event) ? current.State : dfa.Next(current.State, next.Event);
                    if (visited.Add(next.GetID() + "#" + state))
                    {
                        working.Enqueue(new Pair { Config = next, State = state, Parent = current });
                    }
                }
            }
            NoOfStates = visited.Count;
        }
    }
}
