using System.Collections.Generic;
using OBLAVIK.Common.Classes.BA;
using OBLAVIK.RTS.LTS;

namespace OBLAVIK.PRTS.Assertions
{
    /// <summary>
    /// A state of the product of a model with the automaton of a safety property: the model's
    /// state and the set of automaton states that the trace so far leads to (the automaton made
    /// deterministic on the fly). An empty set means that no run of the automaton goes on: the
    /// trace has left the property.
    /// </summary>
    public sealed class EventBAPairSafetyPRTS
    {
        public ZoneConfiguration Config;
        public List<State> BAStates;

        public EventBAPairSafetyPRTS(ZoneConfiguration config, List<State> baStates)
        {
            Config = config;
            BAStates = baStates;
        }

        public static EventBAPairSafetyPRTS GetInitialPairs(BuchiAutomata ba, ZoneConfiguration initialStep)
        {
            return new EventBAPairSafetyPRTS(initialStep, Move(ba, ba.InitialStates, initialStep));
        }

        /// <summary>
        /// The product states after each of the model's steps.
        /// </summary>
        public static List<EventBAPairSafetyPRTS> Next(BuchiAutomata ba, List<ZoneConfiguration> steps, List<State> baStates)
        {
            List<EventBAPairSafetyPRTS> pairs = new List<EventBAPairSafetyPRTS>(steps.Count);
            foreach (ZoneConfiguration step in steps)
            {
                pairs.Add(new EventBAPairSafetyPRTS(step, Move(ba, baStates, step)));
            }
            return pairs;
        }

        /// <summary>
        /// The automaton states reached from states by the step (its event, in its valuation),
        /// less those from which no accepting state can be reached.
        /// </summary>
        private static List<State> Move(BuchiAutomata ba, List<State> states, ZoneConfiguration step)
        {
            HashSet<State> useful = ba.StatesReachingFairSet();
            List<State> result = new List<State>();
            foreach (State state in states)
            {
                foreach (State next in ba.MakeOneMove(state, step.GlobalEnv, step.Event))
                {
                    if (useful.Contains(next) && !result.Contains(next))
                    {
                        result.Add(next);
                    }
                }
            }
            return result;
        }

        public string GetID()
        {
            List<string> names = BAStates.ConvertAll(s => s.Name);
            names.Sort(System.StringComparer.Ordinal);
            return Config.GetID() + "#" + string.Join(",", names);
        }
    }
}
