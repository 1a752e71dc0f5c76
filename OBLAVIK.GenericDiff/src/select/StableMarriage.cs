/*
 * Chooses a conflict-free subset of pair-up candidates with a greedy pass in the style of stable
 * marriage. Candidates are sorted with PairUpCandidateDeepComparer and indexed by their left and
 * by their right element. Each gets a counter keyed by its enclosing pair-up element, or else by
 * whichever side is not the epsilon type. Walking the sorted list, a candidate whose counter is
 * still 0 is accepted, every candidate sharing its left or right element is blocked, and its own
 * counter becomes -1. The result is every candidate whose key ends at -1.
 */
using System;
using System.Collections.Generic;

using OBLAVIK.GenericDiff.graph;using OBLAVIK.GenericDiff.utility;
using OBLAVIK.GenericDiff.diff;

namespace OBLAVIK.GenericDiff.select
{
    public class StableMarriage : AbstractSelectionStrategy
    {
        protected override List<PairUpCandidate> internalSelect(List<PairUpCandidate> candidates, bool deriveAllImpossiblePairups)
        {
            // An empty list is returned as it is.
            if (candidates.Count == 0)
            {
                return candidates;
            }

            List<PairUpCandidate> selectedPairups = new List<PairUpCandidate>();
            // Sorting fixes the priority: an accepted candidate blocks every later one it
            // conflicts with, and the preference lists built below inherit this order.
            candidates.Sort(new PairUpCandidateDeepComparer());

            //Left is men in SM
            DictionaryJ<GraphElement, List<PairUpCandidate>> preferenceOfLeft = new DictionaryJ<GraphElement, List<PairUpCandidate>>();
            foreach (PairUpCandidate c in candidates)
            {
                List<PairUpCandidate> v = preferenceOfLeft.get(c.left);
                if (v == null)
                {
                    v = new List<PairUpCandidate>();
                    preferenceOfLeft.put(c.left, v);
                }
                v.Add(c);
            }
            DictionaryJ<GraphElement, List<PairUpCandidate>> preferenceOfRight = new DictionaryJ<GraphElement, List<PairUpCandidate>>();
            foreach (PairUpCandidate c in candidates)
            {
                List<PairUpCandidate> v = preferenceOfRight.get(c.right);
                if (v == null)
                {
                    v = new List<PairUpCandidate>();
                    preferenceOfRight.put(c.right, v);
                }
                v.Add(c);
            }

            // There is one counter per key, because put keeps the first array and candidates that
            // share a key share a counter. 0 means free, a positive value counts how often the key
            // was blocked, and -1 marks an accepted key.
            DictionaryJ<GraphElement, int[]> countLeftMatch = new DictionaryJ<GraphElement, int[]>();
            foreach (PairUpCandidate c in candidates)
            {
                int[] count = new int[1];
                GraphElement key = null;
                if (c.enclosingPairupElement != null)
                {
                    key = c.enclosingPairupElement;
                }
                else if (!c.left.getElementType().Equals(TypeDescriptorFactory.internalGet(
                    TypeDescriptorFactory.Epsilon_GraphElem_Key)))
                {
                    key = c.left;
                }
                else if (!c.right.getElementType().Equals(TypeDescriptorFactory.internalGet(
                    TypeDescriptorFactory.Epsilon_GraphElem_Key)))
                {
                    key = c.right;
                }
                countLeftMatch.put(key, count);
            }
            foreach (PairUpCandidate c in candidates)
            {
                //Left candidate sucess in SM
                List<PairUpCandidate> removePairups = new List<PairUpCandidate>();
                GraphElement key = null;
                if (c.enclosingPairupElement != null)
                {
                    key = c.enclosingPairupElement;
                }
                else if (!c.left.getElementType().Equals(TypeDescriptorFactory.internalGet(
                    TypeDescriptorFactory.Epsilon_GraphElem_Key)))
                {
                    key = c.left;
                }
                else if (!c.right.getElementType().Equals(TypeDescriptorFactory.internalGet(
                    TypeDescriptorFactory.Epsilon_GraphElem_Key)))
                {
                    key = c.right;
                }
                // Example with each candidate in its own enclosing element, sorted as P1 (A-X), P2
                // (A-Y), P3 (B-Y): P1 is free, so P2 (shares A) goes to 1 and P1 to -1. P2 is then
                // skipped. P3 is free, raising P2 to 2 and itself to -1. P1 and P3 are selected.
                if (countLeftMatch.get(key)[0] == 0)
                {
                    foreach (PairUpCandidate otherLeftPreference in preferenceOfLeft.get(c.left))
                    {
                        if (!otherLeftPreference.Equals(c))
                        {
                            removePairups.Add(otherLeftPreference);
                        }
                    }
                    foreach (PairUpCandidate otherRightPreference in preferenceOfRight.get(c.right))
                    {
                        if (!otherRightPreference.Equals(c))
                        {
                            removePairups.Add(otherRightPreference);
                        }
                    }


                    // Utils.deriveAllImpossiblePairups may widen the removal list using the
                    // current counters and this.pruneSettings, and its result replaces the list.
                    if (deriveAllImpossiblePairups)
                    {
                        removePairups = removePairups = Utils.deriveAllImpossiblePairups(removePairups, countLeftMatch, this.pruneSettings);
                    }
                    foreach (PairUpCandidate alsoRemovePairup in removePairups)
                    {
                        GraphElement removeKey = null;
                        if (alsoRemovePairup.enclosingPairupElement != null)
                        {
                            removeKey = alsoRemovePairup.enclosingPairupElement;
                        }
                        else if (!alsoRemovePairup.left.getElementType().Equals(TypeDescriptorFactory.internalGet(
                             TypeDescriptorFactory.Epsilon_GraphElem_Key)))
                        {
                            removeKey = alsoRemovePairup.left;
                        }
                        else if (!alsoRemovePairup.right.getElementType().Equals(TypeDescriptorFactory.internalGet(
                            TypeDescriptorFactory.Epsilon_GraphElem_Key)))
                        {
                            removeKey = alsoRemovePairup.right;
                        }
                        // Counters already at -1 are left alone so an accepted key stays accepted.
                        // A blocked counter is never lowered, so a blocked key cannot be accepted
                        // later in the pass.
                        if (countLeftMatch.get(removeKey)[0] != -1) countLeftMatch.get(removeKey)[0] += 1;
                    }

                    // Set after the loop, so the raise above may touch this same key first, but -1
                    // is what remains.
                    countLeftMatch.get(key)[0] = -1;
                }
            }
            foreach (PairUpCandidate c in candidates)
            {
                GraphElement key = null;
                if (c.enclosingPairupElement != null)
                {
                    key = c.enclosingPairupElement;
                    if (deriveAllImpossiblePairups)
                    {
                        if (c.enclosingPairupElement is PairUpGraphNode)
                        {
                            ((PairUpGraphNode)c.enclosingPairupElement).resetCountMarkedEdges();
                        }
                    }
                }
                else if (!c.left.getElementType().Equals(TypeDescriptorFactory.internalGet(
                    TypeDescriptorFactory.Epsilon_GraphElem_Key)))
                {
                    key = c.left;
                }
                else if (!c.right.getElementType().Equals(TypeDescriptorFactory.internalGet(
                    TypeDescriptorFactory.Epsilon_GraphElem_Key)))
                {
                    key = c.right;
                }

                // Selection goes by key, so every candidate whose key was marked -1 is returned,
                // in sorted order.
                if (countLeftMatch.get(key)[0] == -1)
                {
                    selectedPairups.Add(c);
                }

            }
            return selectedPairups;
        }
    }
}
