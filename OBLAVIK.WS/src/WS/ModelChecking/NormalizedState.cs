using System.Collections.Generic;
using OBLAVIK.Common.Classes.LTS;

namespace OBLAVIK.WS.ModelChecking
{
    /// <summary>
    /// A state of the determinised specification in a trace-refinement check: the set of
    /// specification configurations that the trace so far can lead to (closed under τ). The
    /// specification moves in the implementation's valuation, so a choreography reads the data and
    /// the session channels that the orchestration's step produced.
    /// </summary>
    public sealed class NormalizedState
    {
        private readonly List<Configuration> States;

        private NormalizedState(List<Configuration> states)
        {
            States = states;
        }

        /// <summary>The configurations, and all that they reach by τ steps.</summary>
        public static NormalizedState TauReachable(List<Configuration> steps)
        {
            List<Configuration> states = new List<Configuration>();
            HashSet<string> seen = new HashSet<string>();
            Stack<Configuration> work = new Stack<Configuration>();
            foreach (Configuration step in steps)
            {
                if (seen.Add(step.GetID()))
                {
                    states.Add(step);
                    work.Push(step);
                }
            }
            while (work.Count > 0)
            {
                foreach (Configuration next in work.Pop().MakeOneMove(OBLAVIK.Common.Classes.Ultility.Ultility.TAU))
                {
                    if (seen.Add(next.GetID()))
                    {
                        states.Add(next);
                        work.Push(next);
                    }
                }
            }
            return new NormalizedState(states);
        }

        /// <summary>The specification's states after the implementation's step; a τ step leaves them as they are.</summary>
        public NormalizedState MakeOneMove(Configuration implementationStep)
        {
            if (implementationStep.Event == OBLAVIK.Common.Classes.Ultility.Ultility.TAU)
            {
                return this;
            }
            List<Configuration> next = new List<Configuration>();
            foreach (Configuration state in States)
            {
                Configuration inImplementation = new Configuration(state.Process, state.Event, null, implementationStep.GlobalEnv);
                next.AddRange(inImplementation.MakeOneMove(implementationStep.Event));
            }
            return TauReachable(next);
        }

        public bool isEmpty()
        {
            return States.Count == 0;
        }

        /// <summary>The specification processes of the state, in a fixed order.</summary>
        public string GetCompressedState()
        {
            List<string> ids = new List<string>(States.Count);
            foreach (Configuration state in States)
            {
                if (!ids.Contains(state.Process.ProcessID))
                {
                    ids.Add(state.Process.ProcessID);
                }
            }
            ids.Sort(System.StringComparer.Ordinal);
            return string.Join(",", ids) + "#";
        }
    }
}
