/*
 * Maps a SelectionStrategyKind to a strategy object created once in a static field, so every call
 * for the same kind returns the same shared instance; any kind not matched below falls through to
 * dummyMatcher.
 */
using System;
using System.Collections.Generic;
using OBLAVIK.GenericDiff.diff;
using OBLAVIK.GenericDiff.utility;

namespace OBLAVIK.GenericDiff.select
{
    public class SelectionStrategyFactory
    {
        private static SelectionStrategy stableMarriage = new StableMarriage();
        private static SelectionStrategy hospitalResident = new HospitalResident();
        private static SelectionStrategy minNetworkFlow = new MinNetworkFlow();
        private static SelectionStrategy notAnyButBest = new NotAnyButBest();
        private static dummyMatcher dummyMatcherStra = new dummyMatcher();
        /// <summary>
        /// Pass-through strategy that returns the candidate list unchanged, so every candidate
        /// counts as selected.
        /// </summary>
        public class dummyMatcher : AbstractSelectionStrategy
        {
            protected override List<PairUpCandidate> internalSelect(List<PairUpCandidate> candidates, bool deriveAllImpossiblePairups)
            {
                return candidates;
            }
        }
        public static SelectionStrategy get(SelectionStrategyKind kind)
        {
            if (kind.Equals(SelectionStrategyKind.StableMarriage))
            {
                return stableMarriage;
            }
            if (kind.Equals(SelectionStrategyKind.HospitalResident))
            {
                return hospitalResident;
            }
            if (kind.Equals(SelectionStrategyKind.MinNetworkFlow))
            {
                return minNetworkFlow;
            }
            if (kind.Equals(SelectionStrategyKind.NotAnyButBest))
            {
                return notAnyButBest;
            }
            return dummyMatcherStra;
        }

    }
}
