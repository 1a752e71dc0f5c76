using System.Collections.Generic;

namespace OBLAVIK.Common.Classes.BA
{
    public static class LivenessChecking
    {
        /// <summary>
        /// Whether the automaton (of a formula) may express a liveness property. When every useful
        /// state (one from which an accepting state can be reached) is accepting, each finite
        /// prefix that stays in useful states extends to an accepted run, so the formula is a
        /// safety property and a bad prefix is enough to refute it.
        /// </summary>
        public static bool isLiveness(BuchiAutomata ba)
        {
            HashSet<State> useful = ba.StatesReachingFairSet();
            foreach (State s in useful)
            {
                if (!s.isFinal)
                {
                    return true;
                }
            }
            return false;
        }
    }
}
