/*
 * Overrides internalSelect and hands back the very list object it was given, in both branches,
 * without reading deriveAllImpossiblePairups.
 */
using System.Collections.Generic;
using OBLAVIK.GenericDiff.diff;

namespace OBLAVIK.GenericDiff.select
{
    /// <summary>
    /// Selection strategy that currently returns the candidates unchanged.
    /// </summary>
    public class MinNetworkFlow : AbstractSelectionStrategy, SelectionStrategy
    {
        
		protected override List<PairUpCandidate> internalSelect(List<PairUpCandidate> candidates, bool deriveAllImpossiblePairups)
        {
            if(candidates.Count == 0)
                return candidates;

            return candidates;
        }
    }

}
