/*
 * Picks a non-overlapping subset of pair-up candidates between left and right elements and scores
 * a whole matching. select keeps pairs of identical elements unchanged, drops candidates with a
 * NaN distance, can add candidates pairing single elements with epsilon elements, and passes the
 * rest to the subclass's internalSelect. The list passed on is kept in a field, so export writes
 * out what the most recent select processed. matchingDistance runs select and averages the matched
 * distances with the distances to nothing of elements left unmatched.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using OBLAVIK.GenericDiff.diff;
using OBLAVIK.GenericDiff.utility;
using OBLAVIK.GenericDiff.graph;

namespace OBLAVIK.GenericDiff.select
{
    /**
     * Contains implementatations of all routines used to select a maximum subset of candidates which satisifies the one-to-one correspondence criterion.
     */
    public abstract class AbstractSelectionStrategy: SelectionStrategy {

        /// <summary>
        /// Name and type pairs for the exported table, in the same order as the values of each row
        /// in export.
        /// </summary>
        public static String[][] columnsMetadata = new String[][]{
            new String[]{"pairupid", "text"},
            new String[]{"leftelem", "integer"},
            new String[]{"rightelem", "integer"},
            new String[]{"initdis", "real"},
            new String[]{"finaldis", "real"},
            new String[]{"isidentical", "bool"} };

        /// <summary>
        /// Replaced on every select call; it is null before the first one, so export needs select
        /// to have run.
        /// </summary>
        private List<PairUpCandidate> candidatesNeedProcessing;
        /// <summary>
        /// Stored by select for internalSelect to use; the five-argument select stores null.
        /// </summary>
        protected PruneSettings pruneSettings = null;

        /// <summary>
        /// Receives only non-identical candidates with a numeric distance, plus epsilon candidates
        /// when select added them.
        /// </summary>
        protected abstract List<PairUpCandidate> internalSelect(List<PairUpCandidate> candidates, bool deriveAllImpossiblePairups);

        public void export(Exporter exporter)
        {
            List<Object[]> data = new List<Object[]>(1000);

            exporter.storeMetadataAndCreateTable("candforsel", columnsMetadata);
            foreach (PairUpCandidate cand in this.candidatesNeedProcessing)
            {
                // Rows are written in batches of 1000; the final call writes the remainder, which
                // can be an empty list.
                if (data.Count >= 1000)
                {
                    exporter.writeRecords(data);
                    data.Clear();
                }

                // NaN distances are exported as -1 and the identical-pair flag as 1 or 0.
                Object[] datum = new Object[]
                {
                    cand.uniquelabel,
                    cand.left.getid(),
                    cand.right.getid(),
                    Double.IsNaN(cand.initialDistance) ? -1 : cand.initialDistance,
                    Double.IsNaN(cand.distance) ? -1 : cand.distance,
                    cand.isPairUpIdenticalElements() ? 1 : 0
                };
                data.Add(datum);
            }
            exporter.writeRecords(data);
        }

        /////////////////////////////////////////////////////////////////////////
        /// Utility functions
        ////////////////////////////////////////////////////////////////////////

        public double matchingDistance(List<PairUpCandidate> candidates, utility.HashSet<PairUpCandidate> matches,
                                              bool includeUnmatched, bool includeNeighbors, bool noPairupIdenticalElementsWithOthers)
        {
            // With no candidates, the score is 0 and matches is left unchanged.
            if (candidates.Count == 0)
                return 0.0d;

            // matches
            matches.addAll(this.select(candidates, false, false, noPairupIdenticalElementsWithOthers, false));
            // matches is filled in place, so the caller receives the selection, made without
            // epsilon candidates or prune settings. A pair with a NaN distance is left out of the
            // sum but still counts in the divisor.
            double result = 0d;
            foreach (PairUpCandidate candidateP in matches)
                if (!Double.IsNaN(candidateP.distance))
                    result += candidateP.distance;

            // unmatched
            int matchCount = 0;
            utility.HashSet<PairUpCandidate> unmatches = new utility.HashSet<PairUpCandidate>();
            utility.HashSet<GraphElement> matchedElem = null;
            if (includeUnmatched)
            {
                matchedElem = new utility.HashSet<GraphElement>();
                foreach (PairUpCandidate matchedPair in matches)
                {
                    // Epsilon elements are excluded, so only real elements count as matched.
                    if (!matchedPair.left.getElementType().Equals(TypeDescriptorFactory.internalGet(TypeDescriptorFactory.Epsilon_GraphElem_Key)))
                        matchedElem.Add(matchedPair.left);
                    if (!matchedPair.right.getElementType().Equals(TypeDescriptorFactory.internalGet(TypeDescriptorFactory.Epsilon_GraphElem_Key)))
                        matchedElem.Add(matchedPair.right);
                }

                // Each element not yet matched adds its distance to nothing once, since it is then
                // marked as seen. If that distance is NaN, the candidate is kept aside for the
                // mean below.
                foreach (PairUpCandidate candidate in candidates)
                {
                    if (!matchedElem.Contains(candidate.left))
                    {
                        double leftDist = candidate.left.DistanceToNoneIncludeNeighbors(includeNeighbors);
                        if (!Double.IsNaN(leftDist))
                        {
                            matchCount++;
                            result += leftDist;
                            matchedElem.Add(candidate.left);
                        }
                        else
                            unmatches.Add(candidate);
                    }
                    if (!matchedElem.Contains(candidate.right))
                    {
                        double rightDist = candidate.right.DistanceToNoneIncludeNeighbors(includeNeighbors);
                        if (!Double.IsNaN(rightDist))
                        {
                            matchCount++;
                            result += rightDist;
                            matchedElem.Add(candidate.right);
                        }
                        else
                            unmatches.Add(candidate);
                    }
                }
            }

            double mean = 0d;
            if (unmatches.Count > 0){
                foreach(PairUpCandidate candidate in unmatches)
                    mean += candidate.distance;
                mean /= unmatches.Count;
            }
            // For example, two matches at 1 and 3 plus one unmatched element at 2 give (1 + 3 + 2)
            // / 3 = 2, plus the mean distance of the set-aside candidates.
            return result / (matches.Count + matchCount) + mean;
        }

        /**
         * Selection algorithm for filtering out a subset of non-overlapping pair up candidates from all candidates.
         */
        public List<PairUpCandidate> select(List<PairUpCandidate> candidates, bool notMaximalBipartiteMatch, bool includeNeighbors, 
                                    bool noPairupIdenticalElementsWithOthers, bool deriveAllImpossiblePairups)
        {
            // Runs without prune settings.
            return this.select(candidates, notMaximalBipartiteMatch, includeNeighbors,
                               noPairupIdenticalElementsWithOthers, deriveAllImpossiblePairups, null);
        }

        /**
         * Selection algorithm for filtering out a subset of non-overlapping pair up candidates from all candidates.
         */
        public List<PairUpCandidate> select(List<PairUpCandidate> candidates, 
                                            bool notMaximalBipartiteMatch, 
                                            bool includeNeighbors, 
                                            bool noPairupIdenticalElementsWithOthers,
                                            bool deriveAllImpossiblePairups,
                                            PruneSettings pruneSettings)
        {
            this.pruneSettings = pruneSettings;
            List<PairUpCandidate> result = new List<PairUpCandidate>();
            this.candidatesNeedProcessing = new List<PairUpCandidate>();

            foreach (PairUpCandidate candidate in candidates)
            {
                // Identical pairs go straight to the result, bypassing internalSelect; other
                // candidates with a NaN distance are dropped.
                if (candidate.isPairUpIdenticalElements())
                    result.Add(candidate);
                else if(!Double.IsNaN(candidate.distance))
                    this.candidatesNeedProcessing.Add(candidate);
            }
            
            // In this mode the caller's list is rewritten in place to the identical pairs plus
            // every processed candidate, epsilon ones included, without the dropped NaN
            // candidates.
            if (notMaximalBipartiteMatch)
            {
                candidatesNeedProcessing = this.introduceEpsilonGraphNodes(candidatesNeedProcessing, includeNeighbors);
                candidates.Clear();
                candidates.AddRange(result);
                candidates.AddRange(candidatesNeedProcessing);
            }

            // Identical pairs come first, followed by whatever internalSelect keeps.
            result.AddRange(this.internalSelect(candidatesNeedProcessing, deriveAllImpossiblePairups));
            return result;
        }

        protected AbstractSelectionStrategy() { }

        private List<PairUpCandidate> introduceEpsilonGraphNodes(List<PairUpCandidate> candidates, bool includeNeighbors)
        {
            // The sets hold each real element once, however many candidates it appears in.
            utility.HashSet<GraphElement> leftMissings = new utility.HashSet<GraphElement>();
            utility.HashSet<GraphElement> rightMissings = new utility.HashSet<GraphElement>();
            foreach (PairUpCandidate candidateP in candidates)
                if (!candidateP.isPairUpWithEpsilon())
                {
                    if (!candidateP.left.getElementType().Equals(TypeDescriptorFactory.internalGet(TypeDescriptorFactory.Epsilon_GraphElem_Key)))
                        leftMissings.Add(candidateP.left);
                    if (!candidateP.right.getElementType().Equals(TypeDescriptorFactory.internalGet(TypeDescriptorFactory.Epsilon_GraphElem_Key)))
                        rightMissings.Add(candidateP.right);
                }

            foreach (GraphElement miss in leftMissings)
            {
                try
                {
                    double missdist = miss.DistanceToNoneIncludeNeighbors(includeNeighbors);
                    // An element with a NaN distance to nothing gets no epsilon candidate.
                    if (Double.IsNaN(missdist)) continue;
                    GraphElement missPair = EpsilonGraphElement.create(miss);
                    PairUpCandidate missCandidate = PairUpCandidateWithEpsilon.createSingleton(miss, missPair, missdist);
                    candidates.Add(missCandidate);
                }
                catch (InvalidTypeDescriptorException e)
                {
                    // On a descriptor error, the trace is printed and only that element is
                    // skipped.
                    e.printStackTrace();
                }
            }

            foreach (GraphElement miss in rightMissings)
            {
                try
                {
                    double missdist = miss.DistanceToNoneIncludeNeighbors(includeNeighbors);
                    if (Double.IsNaN(missdist)) continue;
                    GraphElement missPair = EpsilonGraphElement.create(miss);
                    // A right element goes on the right of its epsilon candidate, so sides keep
                    // their positions.
                    PairUpCandidate missCandidate = PairUpCandidateWithEpsilon.createSingleton(missPair, miss, missdist);
                    candidates.Add(missCandidate);
                }
                catch (InvalidTypeDescriptorException e)
                {
                    e.printStackTrace();
                }
            }

            // This is the same list that was passed in, now with the epsilon candidates added.
            return candidates;
        }
    }
}
