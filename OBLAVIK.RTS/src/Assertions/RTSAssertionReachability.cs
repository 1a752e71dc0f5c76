using System.Collections.Generic;
using OBLAVIK.Common.Classes.Assertion;
using OBLAVIK.Common.Classes.LTS;
using OBLAVIK.Common.Classes.Ultility;
using OBLAVIK.RTS.LTS;

namespace OBLAVIK.RTS.Assertions
{
    /// <summary>
    /// P() reaches cond on the zone graph: some reachable state satisfies the condition.
    /// </summary>
    public class RTSAssertionReachability : AssertionReachability
    {
        public RTSAssertionReachability(DefinitionRef processDef, string reachableState)
            : base(processDef, reachableState)
        {
        }

        /// <summary>
        /// Replaces the assertion's trace (found on zones) by a run of the tick semantics from
        /// init with the same visible events, in which the time steps show as tock; the trace
        /// stays as it is when no such run is found.
        /// </summary>
        public static void GetCounterExampleWithTocks(TickSimulationConfiguration init, AssertionBase assertion)
        {
            if (assertion.CounterExampleTrace == null || assertion.CounterExampleTrace.Count == 0)
            {
                return;
            }
            List<string> events = new List<string>();
            for (int i = 1; i < assertion.CounterExampleTrace.Count; i++)
            {
                string evt = assertion.CounterExampleTrace[i].Event;
                if (evt != Ultility.TAU)
                {
                    events.Add(evt);
                }
            }

            // breadth first over (state, events matched so far)
            HashSet<string> visited = new HashSet<string>();
            Queue<KeyValuePair<List<ConfigurationBase>, int>> working = new Queue<KeyValuePair<List<ConfigurationBase>, int>>();
            working.Enqueue(new KeyValuePair<List<ConfigurationBase>, int>(new List<ConfigurationBase> { init }, 0));
            visited.Add(init.GetID() + "#0");
            while (working.Count > 0 && !assertion.CancelRequested && visited.Count < Ultility.MC_INITIAL_SIZE)
            {
                KeyValuePair<List<ConfigurationBase>, int> current = working.Dequeue();
                if (current.Value == events.Count)
                {
                    assertion.CounterExampleTrace = current.Key;
                    return;
                }
                ConfigurationBase state = current.Key[current.Key.Count - 1];
                foreach (ConfigurationBase next in state.MakeOneMove())
                {
                    int matched = current.Value;
                    if (next.Event != Ultility.TAU && next.Event != "tock")
                    {
                        if (next.Event != events[matched])
                        {
                            continue;
                        }
                        matched++;
                    }
                    if (visited.Add(next.GetID() + "#" + matched))
                    {
                        List<ConfigurationBase> path = new List<ConfigurationBase>(current.Key);
                        path.Add(next);
                        working.Enqueue(new KeyValuePair<List<ConfigurationBase>, int>(path, matched));
                    }
                }
            }
        }
    }
}
