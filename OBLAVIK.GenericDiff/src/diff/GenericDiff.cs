/*
 * Finds a correspondence between the nodes and edges of two graphs. compare can prune each input
 * graph first, using configurations whose marks are kept in a store written through an Exporter.
 * It then builds a pair-up graph: its nodes are candidate pairings of a left node with a right
 * node, and its edges are candidate pairings of edges between them. Distances are propagated
 * backward and then forward over that graph, standardized per type, cut by outlier removal and
 * chosen by pluggable selection strategies, with optional greedy rounds. Nodes and edges left
 * unmatched are paired with epsilon, the result is cached per graph pair, and the per-run fields
 * keep the intermediate state that storeResults exports.
 */
using OBLAVIK.GenericDiff.utility;
using OBLAVIK.GenericDiff.graph;
using OBLAVIK.GenericDiff.select;
using System;
using System.Collections.Generic;
using System.Collections;
using System.IO;
using OBLAVIK.GenericDiff.test;

namespace OBLAVIK.GenericDiff.diff
{
    /// <summary>
    /// Holds the settings given to the constructor and, between calls, the state of the latest
    /// compare run. The fields from initialLeftGraph down to nodesRightCandidates are overwritten
    /// by each run, so two comparisons running at once on one instance would share and overwrite
    /// them.
    /// </summary>
    public class GenericDiff
    {
        /// <summary>
        /// Weight of the boundary term and the neighbor term in the propagation update; the term
        /// built from the previous iteration's total gets the rest, 1 - 0.65 = 0.35.
        /// </summary>
        double dampenFactor = 0.65;
        /// <summary>
        /// Passed with followEdgeZeroTendencyFactor to computePropagationWeight, once before each
        /// pair of backward and forward passes.
        /// </summary>
        double jumpZeroTendencyFactor = 0.2;
        double followEdgeZeroTendencyFactor = 0.2;

        /// <summary>
        /// Key is the first two entries of a constructor row joined by a hyphen. Each inner map
        /// sends an integer threshold to a one-element value array. The whole table is handed to
        /// the candidate search strategy when it narrows node and edge candidates.
        /// </summary>
        private DictionaryJ<string, DictionaryJ<int, double[]>> distanceThresholdVectors; 
        /// <summary>
        /// Filled in the constructor from rows whose kind is "backward"; each entry is the
        /// composite descriptor built from that row's two step types.
        /// </summary>
        private HashSet<TypeDescriptor> backwardEpsilonEdgesExcluded;
        private HashSet<TypeDescriptor> forwardEpsilonEdgesExcluded;

        /// <summary>
        /// Upper bound on propagation iterations per direction. A value below 1 skips the iteration
        /// loop, and only the final copy into backwardDistance or forwardDistance runs.
        /// </summary>
        private int maxIteration;
        private bool noPairupIdenticalElementsWithOthers;
        /// <summary>
        /// Number of hops the neighborhood walk takes outward from each pair-up node in every
        /// iteration; each deeper hop counts half as much as the one before.
        /// </summary>
        private int stepsOfNeighbors;
        /// <summary>
        /// Ratio of selected pair-ups to pair-ups kept after outlier removal below which compare
        /// runs another greedy round.
        /// </summary>
        private double stopGreedySearchThreshold;
        /// <summary>
        /// Propagation in one direction stops early once the Euclidean norm of all per-node changes
        /// between two iterations falls below this.
        /// </summary>
        private double stopPropagationThreshold;
        private double removeOutliersThreshold;

        private bool considerNodeDistance;
        private bool considerEdgeDistance;
        private bool includeUnmatched;
        private bool includeNeighbors;

        private bool conductCandidatesSearch;
        private bool appendEpsilonPairups;
        private bool doGreedySearch;
        private bool compareAdditionalInfo;
        private bool notMaximalBipartiteMatch;

        /// <summary>
        /// All five strategies are resolved once, in the constructor, from the kinds passed in, and
        /// are reused by every compare call.
        /// </summary>
        private CandidatesSearchStrategy searchPotentialCandidates;
        private SelectionStrategy neighborhoodMatchingStrategy;
        private SelectionStrategy nodeMatchingStrategy;
        private SelectionStrategy edgeMatchingStrategy;
        private RemoveOutliersStrategy removeOutliersStrtegy;
        private ExportStrategy exportStrategy;
        private string kbName;
        private Exporter kbExporter;

        /// <summary>
        /// pruneInitialGraph changes the graph it is given and returns that same instance, so
        /// leftSubGraph and rightSubGraph refer to the input graphs themselves, with pruned
        /// elements removed.
        /// </summary>
        private Graph initialLeftGraph;

        private Graph initialRightGraph;

        private Graph leftSubGraph;

        private Graph rightSubGraph;

        /// <summary>
        /// pruneInitialPairupGraph also returns the graph it received, so pairupGraph is
        /// initialPairupGraph after its pruned nodes and edges are removed.
        /// </summary>
        private PairUpGraph initialPairupGraph;
        private PairUpGraph pairupGraph;

        /// <summary>
        /// Rebuilt in each round of the compare loop; after the loop they hold the last round's
        /// candidates, survivors and selection.
        /// </summary>
        private List<PairUpCandidate> initialPairups;
        private List<PairUpCandidate> pairupsAfterOutlierRemoval;
        private List<PairUpCandidate> selectedPairups;

        /// <summary>
        /// Per left node, the set of right nodes it may be paired with. Filled eagerly for some
        /// types in buildPairUpGraph and lazily, once per node, while its edges are visited.
        /// </summary>
        private DictionaryJ<GraphNode, HashSet<GraphNode>> potentialCandidates;
        /// <summary>
        /// Per left node type, the pool of right nodes from which candidate sets are drawn when a
        /// left node has no entry in potentialCandidates yet.
        /// </summary>
        private DictionaryJ<TypeDescriptor, HashSet<GraphNode>> nodesRightCandidates;

        /// <summary>
        /// Cache of finished comparisons keyed by the list (left, right); entry [0] is the pair-up
        /// graph and entry [1] the list of selected pair-ups.
        /// </summary>
        public DictionaryJ<List<Graph>, Object[]> comparisonHistory = new DictionaryJ<List<Graph>, Object[]>();

        /// <summary>
        /// Parsed from the two files in the constructor. Whether these lists are empty decides if
        /// pruning and the knowledge store are used at all; both are read with Count later, with no
        /// null check.
        /// </summary>
        private List<PruneConfiguration> inputGraphPruneConfigurations = null;
        private List<PruneConfiguration> pairupGraphPruneConfigurations = null;

        /// <summary>
        /// Copies the flags, resolves each strategy kind through its factory, and registers type
        /// mappings through the static TypeDescriptorFactory. It then parses the threshold rows,
        /// the excluded epsilon-edge rows and both prune configuration files. The mappings are
        /// registered first because the epsilon-edge rows are turned into descriptors through the
        /// same factory.
        /// </summary>
        public GenericDiff(string[][] compatibleTypes, string[][] mappingWeights, string[][] distanceThresholdVectors, string[][] epsilonEdgesExcluded,
            int maxIteration, bool noPairupIdenticalNodesWithOthers, int stepsOfNeighbors, double stopGreedySearchThreshold, double stopPropagationThreshold, double removeOutliersThreshold,
            bool considerNodeDistance, bool considerEdgeDistance, bool includeUnmatched, bool includeNeighbors,
            bool conductCandidatesSearch, bool appendEpsilonPairups, bool doGreedySearch, bool compareAdditionalInfo,
            bool notMaximalBipartiteMatch, CandidatesSearchStrategyKind searchPotentialCandidatesKind,
            SelectionStrategyKind neighborhoodMatchingStrategyKind, RemoveOutliersStrategyKind removeOutliersStrategyKind, SelectionStrategyKind nodeMatchingStrategyKind, SelectionStrategyKind edgeMatchingStrategyKind,
            ExportStrategy exportStrategy, FileInfo pruneInitialGraphConfigurationFile, FileInfo pruneInitialPairupGraphConfigurationFile)
        {
            this.maxIteration = maxIteration;
            this.noPairupIdenticalElementsWithOthers = noPairupIdenticalNodesWithOthers;
            this.stepsOfNeighbors = stepsOfNeighbors;
            this.stopGreedySearchThreshold = stopGreedySearchThreshold;
            this.stopPropagationThreshold = stopPropagationThreshold;
            this.removeOutliersThreshold = removeOutliersThreshold;

            this.considerNodeDistance = considerNodeDistance;
            this.considerEdgeDistance = considerEdgeDistance;
            this.includeUnmatched = includeUnmatched;
            this.includeNeighbors = includeNeighbors;

            this.conductCandidatesSearch = conductCandidatesSearch;
            this.appendEpsilonPairups = appendEpsilonPairups;
            this.doGreedySearch = doGreedySearch;
            this.compareAdditionalInfo = compareAdditionalInfo;
            this.notMaximalBipartiteMatch = notMaximalBipartiteMatch;
            this.searchPotentialCandidates = CandidatesSearchStrategyFactory.get(searchPotentialCandidatesKind);
            this.neighborhoodMatchingStrategy = SelectionStrategyFactory.get(neighborhoodMatchingStrategyKind);
            this.nodeMatchingStrategy = SelectionStrategyFactory.get(nodeMatchingStrategyKind);
            this.edgeMatchingStrategy = SelectionStrategyFactory.get(edgeMatchingStrategyKind);
            this.removeOutliersStrtegy = RemoveOutliersStrategyFactory.get(removeOutliersStrategyKind);

            TypeDescriptorFactory.initializeTypeMappings(compatibleTypes, mappingWeights);

            this.distanceThresholdVectors = new DictionaryJ<String, DictionaryJ<Int32, double[]>>();
            // Each row reads name1, name2, then threshold/value pairs. For example
            // {"A","B","1","0.5","3","0.9"} becomes key "A-B" with 1 mapped to [0.5] and 3 mapped
            // to [0.9]. A row with an odd number of pair entries indexes past its end and throws.
            // Int32.Parse and double.Parse follow the current culture.
            for (int i = 0; i < distanceThresholdVectors.Length; i++)
            {
                string[] distanceThresholdVector = distanceThresholdVectors[i];
                DictionaryJ<Int32, double[]> vector = new DictionaryJ<Int32, double[]>();
                for (int j = 2; j < distanceThresholdVector.Length; j += 2)
                {
                    Int32 threshold = Int32.Parse(distanceThresholdVector[j]);
                    double value = double.Parse(distanceThresholdVector[j + 1]);
                    vector.put(threshold, new double[] { value });
                }
                this.distanceThresholdVectors.put(distanceThresholdVector[0] + "-" + distanceThresholdVector[1], vector);
            }

            // set epsilon edges excluded
            backwardEpsilonEdgesExcluded = new HashSet<TypeDescriptor>();
            forwardEpsilonEdgesExcluded = new HashSet<TypeDescriptor>();

            // Each row reads kind, first step type, second step type, and a null step type stands
            // for the epsilon element. Kinds other than "backward" and "forward" are ignored. The
            // catch is outside the loop, so an invalid descriptor prints its stack trace and ends
            // processing of all rows after it.
            try
            {
                for (int i = 0; i < epsilonEdgesExcluded.Length; i++)
                {
                    string[] edgeExcluded = epsilonEdgesExcluded[i];
                    string edgeKind = edgeExcluded[0];
                    string step1Type = edgeExcluded[1];
                    if (step1Type == null)
                    {
                        step1Type = TypeDescriptorFactory.Epsilon_GraphElem_Key;
                    }
                    TypeDescriptor typeDescriptor1 = TypeDescriptorFactory.get(step1Type);
                    string step2Type = edgeExcluded[2];
                    if (step2Type == null)
                    {
                        step2Type = TypeDescriptorFactory.Epsilon_GraphElem_Key;
                    }
                    TypeDescriptor typeDescriptor2 = TypeDescriptorFactory.get(step2Type);
                    if (edgeKind.Equals("backward"))
                    {
                        backwardEpsilonEdgesExcluded.Add(TypeDescriptorFactory.get(new TypeDescriptor[] { typeDescriptor1, typeDescriptor2 }));
                    }
                    else if (edgeKind.Equals("forward"))
                    {
                        forwardEpsilonEdgesExcluded.Add(TypeDescriptorFactory.get(new TypeDescriptor[] { typeDescriptor1, typeDescriptor2 }));
                    }
                }
            }
            catch (InvalidTypeDescriptorException e)
            {
                e.printStackTrace();
            }

            this.exportStrategy = exportStrategy;

            // The two parsed lists are read by Count later without a null check, so parse has to
            // return a list even when there is nothing to read.
            inputGraphPruneConfigurations = PruneConfiguration.parse(pruneInitialGraphConfigurationFile);
            pairupGraphPruneConfigurations = PruneConfiguration.parse(pruneInitialPairupGraphConfigurationFile);
        }

        /// <summary>
        /// Names the store after both input graphs, so initialLeftGraph and initialRightGraph must
        /// be set first; compare does this before any pruning. Also sets kbName, which every prune
        /// query below receives.
        /// </summary>
        private Exporter createKBExporter()
        {
            kbName = string.Format("kb4_jfc_094_056_{0}_{1}", initialLeftGraph.graphName, initialRightGraph.graphName);
            return new DBExporter("MySQL GenericDiff KB", kbName);
        }

        /// <summary>
        /// Opens the store on first use, exports the graph under its own name, and adds a pruned
        /// integer column, default 0, to the tables named graphName + "node" and graphName +
        /// "edge". The prune calls that follow receive the same store name and graph name.
        /// </summary>
        private void storeEntityRelationKB(Graph graph)
        {
            if (kbExporter == null)
            {
                kbExporter = createKBExporter();
            }

            graph.export(kbExporter, graph.graphName);
            kbExporter.alterTable(graph.graphName + "node", "ADD COLUMN pruned integer default 0");
            kbExporter.alterTable(graph.graphName + "edge", "ADD COLUMN pruned integer default 0");            
        }

        /// <summary>
        /// Same as storeEntityRelationKB but for the pair-up graph. It reuses the exporter already
        /// opened for the input graphs when there is one.
        /// </summary>
        private void storePairupKB()
        {
            if (kbExporter == null)
            {
                kbExporter = createKBExporter();
            }

            initialPairupGraph.export(kbExporter, initialPairupGraph.graphName);
            kbExporter.alterTable(initialPairupGraph.graphName + "node", "ADD COLUMN pruned integer default 0");
            kbExporter.alterTable(initialPairupGraph.graphName + "edge", "ADD COLUMN pruned integer default 0");
        }

        /// <summary>
        /// Marks nodes and edges for removal in the store, then removes the marked ones from the
        /// graph in place. With no configuration of either kind it returns the graph untouched and
        /// opens no store. Otherwise the graph is exported first, even when only pair-up
        /// configurations exist, because pair-up pruning later passes both input graph names to its
        /// queries.
        /// </summary>
        private Graph pruneInitialGraph(Graph initialGraph)
        {
            if (inputGraphPruneConfigurations.Count == 0 && pairupGraphPruneConfigurations.Count == 0)
            {
                return initialGraph;
            }
            storeEntityRelationKB(initialGraph);
            List<KBEdge> edges;            
            // Each configuration gives starting edges. The for loop reads edges.Count again on
            // every pass, so edges that nextEdges appends are visited too, making a walk outward
            // that ends once no new edges are returned. A reached target node or edge is checked
            // only if it is not already marked, and it is marked when check holds.
            foreach (PruneConfiguration configuration in inputGraphPruneConfigurations)
            {
                edges = configuration.initialEdges(kbName, new string[] { initialGraph.graphName });
                for (int i = 0; i < edges.Count; i++)
                {
                    KBEdge edge = edges[i];
                    edges.AddRange(configuration.nextEdges(kbName, new string[] { initialGraph.graphName }, edge.target));
                    if (!PruneConfiguration.isNodePruned(kbName, initialGraph.graphName, edge.target.id))
                    {
                        bool check = configuration.check(kbName, new string[] { initialGraph.graphName }, edge.target.type, edge.target.id);
                        if (check)
                        {
                            PruneConfiguration.pruneNode(kbName, initialGraph.graphName, edge.target.id);
                        }
                    }

                    if (!PruneConfiguration.isEdgePruned(kbName, initialGraph.graphName, edge.id))
                    {
                        bool check = configuration.check(kbName, new string[] { initialGraph.graphName }, edge.type, edge.id);
                        if (check)
                        {
                            PruneConfiguration.pruneEdge(kbName, initialGraph.graphName, edge.id);
                        }
                    }
                }
            }
            

            // Removal is driven by the marks in the store, not by the walk. Marked edges are
            // gathered into a list first and removed afterward, so the collection being enumerated
            // is never changed during enumeration.
            foreach (TypeDescriptor edgeElementType in initialGraph.getEdgeTypes())
            {
                List<GraphEdge> edgesToBeRemoved = new List<GraphEdge>();
                foreach (GraphEdge edge in initialGraph.getEdges(edgeElementType))
                {
                    if (PruneConfiguration.isEdgePruned(kbName, initialGraph.graphName, edge.getid().ToString()))
                    {
                        edgesToBeRemoved.Add(edge);
                    }
                }

                foreach (GraphEdge edgeToBeRemoved in edgesToBeRemoved)
                {
                    initialGraph.removeEdge(edgeToBeRemoved, RemoveFrom.BOTH);
                }
            }

            // Nodes are removed after edges here and looked up in the store by their id as a
            // string, the same way edges were.
            foreach (TypeDescriptor nodeType in initialGraph.getNodeTypes())
            {
                List<GraphNode> nodesToBeRemoved = new List<GraphNode>();
                foreach (GraphNode node in initialGraph.getNodes(nodeType))
                {
                    if (PruneConfiguration.isNodePruned(kbName, initialGraph.graphName, node.getid().ToString()))
                    {
                        nodesToBeRemoved.Add(node);
                    }
                }

                foreach (GraphNode nodeToBeRemoved in nodesToBeRemoved)
                {
                    initialGraph.removeNode(nodeToBeRemoved);
                }
            }

            // Called once after all removals.
            initialGraph.tidyUp();
            return initialGraph;
        }

        /// <summary>
        /// Same mark-then-remove scheme as pruneInitialGraph, applied to the pair-up graph. Returns
        /// the graph unchanged when there are no pair-up configurations. Its queries list the
        /// pair-up graph name and both input graph names, and here nodes are removed before edges.
        /// </summary>
        private PairUpGraph pruneInitialPairupGraph(PairUpGraph initialPairupGraph)
        {
            if(pairupGraphPruneConfigurations.Count == 0)
            {
                return initialPairupGraph;
            }
            storePairupKB();
            
            List<KBEdge> edges;
            foreach (PruneConfiguration configuration in pairupGraphPruneConfigurations)
            {
                edges = configuration.initialEdges(kbName, new string[] { initialPairupGraph.graphName, initialLeftGraph.graphName, initialRightGraph.graphName });
                // Index-based loop for the same reason as in pruneInitialGraph: edges appended by
                // nextEdges during the loop are still visited.
                for (int i = 0; i < edges.Count; i++)
                {
                    KBEdge edge = edges[i];
                    edges.AddRange(configuration.nextEdges(kbName, new string[] { initialPairupGraph.graphName, initialLeftGraph.graphName, initialRightGraph.graphName }, edge.target));
                    if (!PruneConfiguration.isNodePruned(kbName, initialPairupGraph.graphName, edge.target.id))
                    {
                        bool check = configuration.check(kbName, new string[] { initialPairupGraph.graphName, initialLeftGraph.graphName, initialRightGraph.graphName }, edge.target.type, edge.target.id);
                        if (check)
                        {
                            PruneConfiguration.pruneNode(kbName, initialPairupGraph.graphName, edge.target.id);
                        }
                    }

                    if (!PruneConfiguration.isEdgePruned(kbName, initialPairupGraph.graphName, edge.id))
                    {
                        bool check = configuration.check(kbName, new string[] { initialPairupGraph.graphName, initialLeftGraph.graphName, initialRightGraph.graphName }, edge.type, edge.id);
                        if (check)
                        {
                            PruneConfiguration.pruneEdge(kbName, initialPairupGraph.graphName, edge.id);
                        }
                    }
                }
            }

            foreach (TypeDescriptor nodeType in initialPairupGraph.getNodeTypes())
            {
                List<GraphNode> nodesToBeRemoved = new List<GraphNode>();
                foreach (GraphNode node in initialPairupGraph.getNodes(nodeType))
                {
                    if (PruneConfiguration.isNodePruned(kbName, initialPairupGraph.graphName, node.getid().ToString()))
                    {
                        nodesToBeRemoved.Add(node);
                    }
                }
                foreach (GraphNode nodeToBeRemoved in nodesToBeRemoved)
                {
                    initialPairupGraph.removeNode(nodeToBeRemoved);
                }
            }

            foreach (TypeDescriptor edgeElementType in initialPairupGraph.getEdgeTypes())
            {
                List<GraphEdge> edgesToBeRemoved = new List<GraphEdge>();
                foreach (GraphEdge edge in initialPairupGraph.getEdges(edgeElementType))
                {
                    if (PruneConfiguration.isEdgePruned(kbName, initialPairupGraph.graphName, edge.getid().ToString()))
                    {
                        edgesToBeRemoved.Add(edge);
                    }
                }
                foreach (GraphEdge edgeToBeRemoved in edgesToBeRemoved)
                {
                    initialPairupGraph.removeEdge(edgeToBeRemoved, RemoveFrom.BOTH);
                }
            }

            initialPairupGraph.tidyUp();
            return initialPairupGraph;
        }

        /// <summary>
        /// Steps in order: clear per-run state, answer from the cache if possible, prune both
        /// inputs, build and prune the pair-up graph, close the store, run propagation and
        /// selection until no greedy round is due, then extend the selection with epsilon pairings,
        /// all matched and epsilon edges, and cache the result.
        /// </summary>
        public List<PairUpCandidate> compare(Graph left, Graph right)
        {
            // Cleared before the cache lookup, so after an answer from the cache these fields stay
            // null and storeResults has no intermediate state from that call.
            initialLeftGraph = null;
            initialRightGraph = null;
            leftSubGraph = null;
            rightSubGraph = null;
            initialPairupGraph = null;
            pairupGraph = null;
            initialPairups = null;
            pairupsAfterOutlierRemoval = null;
            selectedPairups = null;
            potentialCandidates = null;
            nodesRightCandidates = null;
            kbExporter = null;

            // Key order is left then right.
            List<Graph> twoGraphs = new MyList<Graph>(2);
            {
                twoGraphs.Add(left);
                twoGraphs.Add(right);
            }
            Object[] cachedResults = comparisonHistory.get(twoGraphs);
            if (cachedResults != null)
            {
                // Hands back the very list object that was cached, so changes the caller makes to
                // it also appear in later cached answers.
                return cachedResults[1] as List<PairUpCandidate>;
            }

            initialLeftGraph = left;
            initialRightGraph = right;

            // Both calls change the input graphs in place when pruning is configured.
            leftSubGraph = pruneInitialGraph(initialLeftGraph);
            rightSubGraph = pruneInitialGraph(initialRightGraph);

            initialPairupGraph = buildPairUpGraph(leftSubGraph, rightSubGraph);
            pairupGraph = pruneInitialPairupGraph(initialPairupGraph);

            // kbExporter is non-null only if some pruning stored data. It is closed here, before
            // the loop; the loop gets kbName through PruneSettings instead.
            if (kbExporter != null)
            {
                kbExporter.close();
            }

            // Stays null unless pair-up configurations exist; the strategies below receive it as
            // given.
            PruneSettings pruneSettings = null;
            if(pairupGraphPruneConfigurations.Count != 0)
            {
                pruneSettings = new PruneSettings(kbName, initialLeftGraph.graphName, initialRightGraph.graphName, initialPairupGraph.graphName, pairupGraphPruneConfigurations);
            }

            // Each round tidies the pair-up graph, optionally adds epsilon pair-ups, recomputes
            // all distances and selects. Only the greedy branch continues the loop; every other
            // path breaks after one round.
            while(true)
            {
                pairupGraph.tidyUp();
                if (appendEpsilonPairups)
                {
                    pairupGraph.appendPairUpsWithEpsilon(leftSubGraph, rightSubGraph, noPairupIdenticalElementsWithOthers);
                }

                // Both subgraphs have their distance-to-none values reset before standardize and
                // propagation recompute them for this round.
                leftSubGraph.resetDistainceToNone();
                rightSubGraph.resetDistainceToNone();
                pairupGraph.standardize(considerNodeDistance, considerEdgeDistance, includeNeighbors, noPairupIdenticalElementsWithOthers);
                propagatePairUpDistance(pairupGraph);

                // Only pair-ups between two real elements are candidates for selection; epsilon
                // pair-ups are added after the loop.
                initialPairups = new List<PairUpCandidate>();
                foreach (HashSet<GraphNode> nodes in pairupGraph.getNodes())
                {
                    foreach (PairUpGraphNode node in nodes)
                    {
                        if (!node.candidate.isPairUpWithEpsilon())
                        {
                            initialPairups.Add(node.candidate);
                        }
                    }
                }
                pairupsAfterOutlierRemoval = removeOutliersStrtegy.remove(initialPairups, removeOutliersThreshold, noPairupIdenticalElementsWithOthers, true, pruneSettings);
                
                // The second argument allows a non-maximal matching only when node or edge
                // distance is considered; the third uses neighbors only when edge distance is
                // considered.
                selectedPairups = nodeMatchingStrategy.select(pairupsAfterOutlierRemoval, notMaximalBipartiteMatch && (considerNodeDistance || considerEdgeDistance), includeNeighbors && considerEdgeDistance, noPairupIdenticalElementsWithOthers, true, pruneSettings);

                // With 30 selected out of 100 kept and a threshold of 0.5, the ratio 0.3 triggers
                // another round. When nothing survives outlier removal, 0/0 is NaN, the comparison
                // is false, and the loop ends.
                if (doGreedySearch && ((double)selectedPairups.Count / pairupsAfterOutlierRemoval.Count) < stopGreedySearchThreshold)
                {
                    //filter out those pairups between identical elements
                    List<PairUpCandidate> pairupsOnlyBetweenNonIdenticalElements = new List<PairUpCandidate>();
                    // Pair-ups between identical elements are marked matched at once; only the
                    // others go through the extra quantile cut.
                    foreach (PairUpCandidate pairup in selectedPairups)
                    {
                        if (!pairup.isPairUpIdenticalElements())
                        {
                            pairupsOnlyBetweenNonIdenticalElements.Add(pairup);
                        }
                        else
                        {
                            pairup.setMatched();
                        }
                    }

                    // A fixed quantile cut at 0.3 is applied to the non-identical selections.
                    // Survivors that belong to a pair-up element are marked matched, and the
                    // survivors are handed to removeImpossiblePairups before the next round
                    // rebuilds the candidates.
                    List<PairUpCandidate> pairupsAfterGreedyOutlierRemoval = RemoveOutliersStrategyFactory.get(RemoveOutliersStrategyKind.Quantile).remove(pairupsOnlyBetweenNonIdenticalElements, 0.3, noPairupIdenticalElementsWithOthers, false);
                    foreach (PairUpCandidate pairupWithinCutRange in pairupsAfterGreedyOutlierRemoval)
                    {
                        if (pairupWithinCutRange.enclosingPairupElement != null)
                        {
                            pairupWithinCutRange.setMatched();
                        }
                    }

                    pairupGraph.removeImpossiblePairups(pairupsAfterGreedyOutlierRemoval, pruneSettings);

                    continue;
                }

                break;
            }
            
            //edges with epsilon in the end node
            if (appendEpsilonPairups)
            {
                // Adds the pair-ups that the pair-up graph holds with epsilon, after node
                // selection has finished.
                selectedPairups.AddRange(pairupGraph.getPairUpsOnlyWithEpsilon());
            }

            //non paired up graphelements
            selectedPairups.AddRange(appendNotPairedUpNodes(selectedPairups));

            // Each selection gets an enclosing pair-up node: one without it gets a new epsilon
            // node added to the graph. All are marked matched before matchEdges runs, because
            // matchEdges reads enclosingPairupElement from every candidate.
            foreach (PairUpCandidate selectedPairup in selectedPairups)
            {
                PairUpGraphNode pairupNode = (PairUpGraphNode)selectedPairup.enclosingPairupElement;
                if (pairupNode == null)
                {
                    pairupNode = PairUpGraphNode.createEpsilonNode(selectedPairup);
                    pairupGraph.addNode(pairupNode);
                }
                pairupNode.candidate.setMatched();
            }

            //pairup edges
            selectedPairups.AddRange(matchEdges(new HashSet<PairUpCandidate>(selectedPairups)));
            
            // Caches the pair-up graph and the full selection, node and edge pairings together,
            // under the (left, right) key.
            comparisonHistory.put(twoGraphs, new Object[] { pairupGraph, selectedPairups });
            PairUpGraph.pop();
            return selectedPairups;
        }

        /// <summary>
        /// Counts the pairings with epsilon that sit on pair-up nodes, meaning nodes left without a
        /// counterpart on either side, and returns that count. Edge pairings with epsilon are not
        /// counted. For example 2 left-only nodes and 1 right-only node give 3. It goes through
        /// compare, so a repeated pair is answered from the cache.
        /// </summary>
        public double computeDistance(Graph left, Graph right)
        {
            List<PairUpCandidate> candidates = compare(left, right);
            int noEditsCount = 0;
            foreach (PairUpCandidate candidate in candidates)
            {
                if (candidate.isPairUpWithEpsilon() && candidate.enclosingPairupElement is PairUpGraphNode)
                {
                    noEditsCount++;
                }
            }

            return noEditsCount;
        }

        /// <summary>
        /// Builds the candidate pairings in three stages. It sets up per-type right pools and fixed
        /// identical pairings, then walks every left edge to create pair-up nodes and edges for
        /// compatible right edges. Finally it adds pair-up nodes for identical pairs and, for
        /// graphs without edges, for unique same-label nodes. It fills potentialCandidates and
        /// nodesRightCandidates as a side effect.
        /// </summary>
        public PairUpGraph buildPairUpGraph(Graph left, Graph right)
        {
            left.resetDistainceToNone();
            right.resetDistainceToNone();

            PairUpGraph graph = new PairUpGraph(left, right);
            // Fresh caches for this build; storeResults later exports them.
            this.potentialCandidates = new DictionaryJ<GraphNode, HashSet<GraphNode>>();
            this.nodesRightCandidates = new DictionaryJ<TypeDescriptor, HashSet<GraphNode>>();

            HashSet<GraphNode> leftNodes, rightNodes;
            // Each left node type ends up with a right pool: empty, the right nodes not taken by
            // an identical match, or all right nodes of that type.
            foreach (TypeDescriptor leftTypeDescriptor in left.getNodeTypes())
            {
                leftNodes = left.getNodes(leftTypeDescriptor);
                rightNodes = right.getNodes(leftTypeDescriptor);
                // Type absent on the right: every left node of the type gets an empty candidate
                // set, so its edges are skipped in the edge loop.
                if (rightNodes == null || rightNodes.Count == 0)
                {
                    foreach (GraphNode leftNode in leftNodes)
                    {
                        this.potentialCandidates.put(leftNode, new HashSet<GraphNode>(0));
                    }
                    nodesRightCandidates.put(leftTypeDescriptor, new HashSet<GraphNode>(0));
                }
                else if(((LeafTypeDescriptor)leftTypeDescriptor).noPairupIdenticalElementsWithOthers())
                {
                    DictionaryJ<GraphNode, GraphNode> rightNodesMap = new DictionaryJ<GraphNode, GraphNode>();
                    foreach (GraphNode rightNode in rightNodes)
                    {
                        rightNodesMap.put(rightNode, rightNode);
                    }
                    foreach (GraphNode leftNode in leftNodes)
                    {
                        GraphNode datumNode = rightNodesMap.get(leftNode);
                        if (datumNode != null)
                        {
                            rightNodesMap.Remove(datumNode);
                            HashSet<GraphNode> singleElement = new HashSet<GraphNode>(1);
                            {
                                singleElement.Add(datumNode);
                            }

                            potentialCandidates.put(leftNode, singleElement);
                        }
                    }
                    this.nodesRightCandidates.put(leftTypeDescriptor, new HashSet<GraphNode>(rightNodesMap.Keys));
                    rightNodesMap.Clear();
                    rightNodesMap = null;
                }
                else
                {
                    // Any left node of the type may pair with any right node of the same type,
                    // unless candidate search narrows the set later.
                    this.nodesRightCandidates.put(leftTypeDescriptor, rightNodes);
                }
            }

            HashSet<GraphEdge> leftEdges;
            GraphNode leftSource, leftTarget;
            HashSet<GraphNode> potentialSources, potentialTargets;
            // Left edges are grouped by type, and only right edges of the same type are considered
            // for pairing with them.
            foreach (TypeDescriptor leftEdgeElementType in left.getEdgeTypes())
            {
                leftEdges = left.getEdges(leftEdgeElementType);
                foreach (GraphEdge leftEdge in leftEdges)
                {
                    leftSource = leftEdge.Source();
                    leftTarget = leftEdge.Target();
                    try
                    {
                        // The candidate set for the source is computed once and cached. With
                        // candidate search on and node distance considered it is searched from the
                        // type pool; otherwise the whole pool is used. An empty set skips the
                        // edge.
                        potentialSources = potentialCandidates.get(leftSource);
                        if (potentialSources == null)
                        {
                            if (conductCandidatesSearch && considerNodeDistance)
                            {
                                potentialSources = searchPotentialCandidates.search(leftSource, nodesRightCandidates.get(leftSource.getElementType()), this.distanceThresholdVectors);
                            }
                            else
                            {
                                potentialSources = nodesRightCandidates.get(leftSource.getElementType());
                            }

                            potentialCandidates.put(leftSource, potentialSources);
                        }
                        if (potentialSources.Count == 0)
                        {
                            continue;
                        }

                        // The same lazy lookup for the target; an empty set skips the edge.
                        potentialTargets = potentialCandidates.get(leftTarget);
                        if (potentialTargets == null)
                        {
                            if (conductCandidatesSearch && considerNodeDistance)
                            {
                                potentialTargets = searchPotentialCandidates.search(leftTarget, nodesRightCandidates.get(leftTarget.getElementType()), this.distanceThresholdVectors);
                            }
                            else
                            {
                                potentialTargets = nodesRightCandidates.get(leftTarget.getElementType());
                            }
                            potentialCandidates.put(leftTarget, potentialTargets);
                        }
                        if (potentialTargets.Count == 0)
                        {
                            continue;
                        }

                        foreach (GraphNode potentialSource in potentialSources)
                        {
                            // For one candidate source, only its forward edges of the same type
                            // whose target is a candidate for the left target can pair with the
                            // left edge. The list is copied first so the removals below do not
                            // touch the node's own edge collection.
                            ICollection<GraphEdge> potentialEdgesList = potentialSource.getForwardEdges(leftEdgeElementType);
                            if (potentialEdgesList != null)
                            {
                                potentialEdgesList = new List<GraphEdge>(potentialEdgesList);
                                List<GraphEdge> edgesToBeRemoved = new List<GraphEdge>();
                                foreach (GraphEdge potentialEdge in potentialEdgesList)
                                {
                                    if (!potentialTargets.Contains(potentialEdge.Target()))
                                    {
                                        edgesToBeRemoved.Add(potentialEdge);
                                    }
                                }
                                foreach (GraphEdge edgeToBeRemoved in edgesToBeRemoved)
                                {
                                    potentialEdgesList.Remove(edgeToBeRemoved);
                                }
                                if (potentialEdgesList.Count != 0)
                                {
                                    // Candidate search may narrow the edges further by edge
                                    // distance, and an empty result skips this source.
                                    if (conductCandidatesSearch && considerEdgeDistance)
                                    {
                                        potentialEdgesList = searchPotentialCandidates.search(leftEdge, potentialEdgesList, this.distanceThresholdVectors);
                                    }
                                    if (potentialEdgesList.Count != 0)
                                    {
                                        // Distance counts unless the type's valid-element array
                                        // has exactly one entry and it is false. So null gives
                                        // true, [false] gives false, and [false, true] gives true.
                                        bool[] valueValids1 = ((LeafTypeDescriptor)leftSource.getElementType()).getValidDistanceElements();
                                        bool validDistance1 = (valueValids1 == null || valueValids1.Length != 1 || valueValids1[0]);
                                        // create may return the shared dummy node, and then
                                        // nothing is added for this source.
                                        PairUpGraphNode pairupGraphNode = PairUpGraphNode.create(leftSource, potentialSource, considerNodeDistance && validDistance1);
                                        if (pairupGraphNode != PairUpGraphNode.dummyPairUpGraphNode)
                                        {
                                            graph.addNode(pairupGraphNode);
                                            foreach (GraphEdge potentialEdge in potentialEdgesList)
                                            {
                                                bool[] valueValids2 = ((LeafTypeDescriptor)leftTarget.getElementType()).getValidDistanceElements();
                                                bool validDistance2 = (valueValids2 == null || valueValids2.Length != 1 || valueValids2[0]);
                                                PairUpGraphNode pairupGraphNode2 = PairUpGraphNode.create(leftTarget, potentialEdge.Target(), considerNodeDistance && validDistance2);
                                                if (pairupGraphNode2 != PairUpGraphNode.dummyPairUpGraphNode)
                                                {
                                                    graph.addNode(pairupGraphNode2);
                                                    bool[] valueValid = ((LeafTypeDescriptor)leftEdge.getElementType()).getValidDistanceElements();
                                                    bool validDistance = (valueValid == null || valueValid.Length != 1 || valueValid[0]);
                                                    // Links the source pair-up node to the target
                                                    // pair-up node, carrying the left and right edge; a
                                                    // dummy result is not added.
                                                    PairUpGraphEdge pairupEdge = PairUpGraphEdge.create(pairupGraphNode, pairupGraphNode2, leftEdge, potentialEdge, considerEdgeDistance && validDistance);
                                                    if (pairupEdge != PairUpGraphEdge.dummyPairUpGraphEdge)
                                                    {
                                                        graph.addEdge(pairupEdge);
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    catch (IncomparableException e)
                    {
                        // An IncomparableException prints its trace and skips the rest of this
                        // left edge; candidate sets cached before it stay in place.
                        e.printStackTrace();
                    }
                }
            }

            // For flagged types, a left node whose only candidate equals itself gets its pair-up
            // node here too, so identical nodes are paired even when no edge produced one. Left
            // nodes never reached by an edge and not fixed earlier have no entry and are not
            // visited.
            foreach (GraphNode potentialCandidate in potentialCandidates.Keys)
            {
                if (((LeafTypeDescriptor)potentialCandidate.getElementType()).noPairupIdenticalElementsWithOthers())
                {
                    HashSet<GraphNode> targetNodes = potentialCandidates.get(potentialCandidate);
                    if (targetNodes.Count == 1)
                    {
                        IEnumerator<GraphNode> enumerator = targetNodes.GetEnumerator();
                        enumerator.MoveNext();
                        GraphNode targetNode = enumerator.Current;
                        if (potentialCandidate.Equals(targetNode))
                        {
                            bool[] valueValids = ((LeafTypeDescriptor)potentialCandidate.getElementType()).getValidDistanceElements();
                            bool validDistance = (valueValids == null || valueValids.Length != 1 || valueValids[0]);
                            PairUpGraphNode pairupGraphNode = PairUpGraphNode.create(potentialCandidate, targetNode, considerNodeDistance && validDistance);
                            if(pairupGraphNode != PairUpGraphNode.dummyPairUpGraphNode)
                            {
                                graph.addNode(pairupGraphNode);
                            }
                        }
                    }
                }
            }

            // When neither graph has edge types, the edge loop created nothing. Here a type with
            // exactly one left node and exactly one pool node pairs the two if their labels
            // compare equal with ==.
            if(left.getEdgeTypes().Count == 0 && right.getEdgeTypes().Count == 0)
            {
                foreach(KeyValuePair<TypeDescriptor, HashSet<GraphNode>> kvPair in nodesRightCandidates)
                {
                    HashSet<GraphNode> leftGraphNodes = left.getNodes(kvPair.Key);
                    if(leftGraphNodes.Count == 1 && kvPair.Value.Count == 1)
                    {
                        foreach(GraphNode leftGraphNode in leftGraphNodes)
                        {
                            foreach(GraphNode rightGraphNode in kvPair.Value)
                            {
                                if(leftGraphNode.getLabel() == rightGraphNode.getLabel())
                                {
                                    bool[] valueValids = ((LeafTypeDescriptor)leftGraphNode.getElementType()).getValidDistanceElements();
                                    bool validDistance = (valueValids == null || valueValids.Length != 1 || valueValids[0]);
                                    PairUpGraphNode pairupGraphNode = PairUpGraphNode.create(leftGraphNode, rightGraphNode, considerNodeDistance && validDistance);
                                    pairupGraphNode.candidate.setMatched();
                                    if (pairupGraphNode != PairUpGraphNode.dummyPairUpGraphNode)
                                    {
                                        graph.addNode(pairupGraphNode);
                                    }
                                }
                            }
                        }
                    }

                }
            }
            
            return graph;
        }

        /// <summary>
        /// Resets distances and computes propagation weights, then runs the backward pass, resets
        /// again, and runs the forward pass. The reset between the passes makes the forward pass
        /// start from the same state instead of from backward results.
        /// </summary>
        public void propagatePairUpDistance(PairUpGraph graph)
        {
            try
            {
                graph.resetDistances();
                graph.computePropagationWeight(includeNeighbors && considerEdgeDistance, jumpZeroTendencyFactor, followEdgeZeroTendencyFactor);
                
                propagatePairUpDistance(graph, Direction.Backward);
                graph.resetDistances();
                propagatePairUpDistance(graph, Direction.Forward);
            }
            catch (Exception) {}
            
            // Any exception from the passes is discarded, and standardization still runs on
            // whatever distances were reached.
            standardizeDistance(graph);
        }

        /// <summary>
        /// Turns the two directional distances into one distance per pair-up node. Backward, then
        /// forward, values are standardized within each group returned by getNodes, and the
        /// smallest result across both is tracked. Each node's combined distance is the Euclidean
        /// length of the two values shifted by that minimum. That distance is then scaled per type,
        /// with fallbacks when the type's mean is 0 or NaN. Only nodes that allow updates and have
        /// at least one edge take part.
        /// </summary>
        private void standardizeDistance(PairUpGraph graph)
        {
            double minDistance = Double.MaxValue;
            List<double[]> backwordDistances = new List<double[]>();
            // Within a group each backward distance becomes (d - mean) / stdDev. For example with
            // mean 4 and standard deviation 2, the values 2, 4 and 6 become -1, 0 and 1.
            foreach (HashSet<GraphNode> nodes in graph.getNodes())
            {
                backwordDistances.Clear();
                foreach (PairUpGraphNode node in nodes)
                {
                    if (node.allowUpdateDistance())
                    {
                        if (node.hasBackwardEdges() || node.hasForwardEdges())
                        {
                            double[] dist = { node.candidate.backwardDistance };
                            backwordDistances.Add(dist);
                        }
                    }
                }
                if (backwordDistances.Count != 0)
                {
                    Utils.computeSum(backwordDistances);

                    Utils.computeMax(backwordDistances);

                    double[] backwordMeans = Utils.computeMean(backwordDistances);
                    double[] backwordStdDevs = Utils.computeStdDev(backwordDistances, backwordMeans);
                    foreach (PairUpGraphNode node in nodes)
                    {
                        if (node.allowUpdateDistance())
                        {
                            if (node.hasBackwardEdges() || node.hasForwardEdges())
                            {
                                node.candidate.backwardDistance -= backwordMeans[0];
                                node.candidate.backwardDistance /= backwordStdDevs[0];
                                // NaN results, for example 0 divided by 0, are kept out of the
                                // minimum.
                                if (!Double.IsNaN(node.candidate.backwardDistance))
                                {
                                    minDistance = Math.Min(minDistance, node.candidate.backwardDistance);
                                }
                            }
                        }
                    }
                }
            }

            // The same standardization for forward distances, sharing one minimum with the
            // backward pass.
            List<double[]> forwordDistances = new List<double[]>();
            foreach (HashSet<GraphNode> nodes in graph.getNodes())
            {
                forwordDistances.Clear();
                foreach (PairUpGraphNode node in nodes)
                {
                    if (node.allowUpdateDistance())
                    {
                        if (node.hasBackwardEdges() || node.hasForwardEdges())
                        {
                            double[] dist = { node.candidate.forwardDistance };
                            forwordDistances.Add(dist);
                        }
                    }
                }
                if (forwordDistances.Count != 0)
                {
                    Utils.computeSum(forwordDistances);

                    Utils.computeMax(forwordDistances);

                    double[] forwordMeans = Utils.computeMean(forwordDistances);
                    double[] forwordStdDevs = Utils.computeStdDev(forwordDistances, forwordMeans);
                    foreach (PairUpGraphNode node in nodes)
                    {
                        if (node.allowUpdateDistance())
                        {
                            if (node.hasBackwardEdges() || node.hasForwardEdges())
                            {
                                node.candidate.forwardDistance -= forwordMeans[0];
                                node.candidate.forwardDistance /= forwordStdDevs[0];
                                if (!Double.IsNaN(node.candidate.forwardDistance))
                                {
                                    minDistance = Math.Min(minDistance, node.candidate.forwardDistance);
                                }
                            }
                        }
                    }
                }
            }

            // The cast in the foreach requires every node type of the pair-up graph to be a
            // CompositeTypeDescriptor, or it throws InvalidCastException.
            foreach (CompositeTypeDescriptor nodeType in graph.getNodeTypes())
            {
                HashSet<GraphNode> nodes = graph.getNodes(nodeType);
                //for every type
                double[][] means = new double[3][];

                backwordDistances.Clear();
                foreach (PairUpGraphNode node in nodes)
                {
                    if (node.allowUpdateDistance())
                    {
                        if (node.hasBackwardEdges() || node.hasForwardEdges())
                        {
                            // Subtracting the shared minimum makes both values non-negative. For
                            // example backward 0.5, forward -1.2 and minimum -1.2 give (1.7, 0),
                            // of length 1.7.
                            node.candidate.distance = DistanceCalculatorFactory.getCalculator(DistanceCalculatorKind.Euclidean).calculateLength(new double[] { node.candidate.backwardDistance - minDistance, node.candidate.forwardDistance - minDistance }, null);
                            double[] dist = { node.candidate.distance };
                            backwordDistances.Add(dist);
                        }
                    }
                }

                // Both entries are computed from the combined distances of this type's nodes; the
                // first is subtracted and the second divides in the else branch below.
                means[0] = Utils.computeMean(backwordDistances);
                means[1] = Utils.computeMean(backwordDistances);

                // Entry [0] holds the left-side and entry [1] the right-side distance-to-none
                // metrics for this type; both go into standardizeDisToNoneByType below.
                double[][] allDisToNoneStdDevsByType = graph.getDistanceToNoneStdMetricsByType(nodeType);
                double[] leftDisToNoneStdDevs = allDisToNoneStdDevsByType[0];
                double[] rightDisToNoneStdDevs = allDisToNoneStdDevsByType[1];
                HashSet<GraphElement> pairableNodesHasNoMatchedEdgeToNoneTypeLeft = new HashSet<GraphElement>();
                HashSet<GraphElement> pairableNodesHasNoMatchedEdgeToNoneTypeRight = new HashSet<GraphElement>();
                foreach (PairUpGraphNode node in nodes)
                {
                    if (node.allowUpdateDistance())
                    {
                        if (node.hasBackwardEdges() || node.hasForwardEdges())
                        {
                            // When the mean cannot scale, there are three cases. If the right-side
                            // metric is also 0 or NaN, the distance becomes 1. If the type has one
                            // pair-up node, the distance becomes 1 and the right metric is set to
                            // 0. Otherwise the node keeps its initial distance and both its
                            // elements are recorded for the distance-to-none step.
                            if (means[1][0] == 0 || Double.IsNaN(means[1][0]))
                            {
                                if(rightDisToNoneStdDevs[0] == 0 || Double.IsNaN(rightDisToNoneStdDevs[0]))
                                {
                                    node.candidate.distance = 1;
                                }
                                else if(nodes.Count == 1)
                                {
                                    node.candidate.distance = 1;
                                    rightDisToNoneStdDevs[0] = 0;
                                }
                                else
                                {
                                    node.candidate.distance = node.candidate.initialDistance;
                                    pairableNodesHasNoMatchedEdgeToNoneTypeLeft.Add(node.candidate.left);
                                    pairableNodesHasNoMatchedEdgeToNoneTypeRight.Add(node.candidate.right);
                                }
                            }
                            else
                            {
                                node.candidate.distance -= means[0][0];
                                node.candidate.distance /= means[1][0];
                            }
                        }
                    }
                }
                graph.standardizeDisToNoneByType(nodeType, leftDisToNoneStdDevs, rightDisToNoneStdDevs, pairableNodesHasNoMatchedEdgeToNoneTypeLeft, pairableNodesHasNoMatchedEdgeToNoneTypeRight);
            }
        }

        /// <summary>
        /// Iterates one direction until the total change falls below stopPropagationThreshold or
        /// maxIteration is reached. Each iteration moves last iteration's result into nDistance and
        /// sums the boundary nodes of this direction. It then recomputes nplus1Distance for each
        /// updatable connected node from those sums and its neighborhood. Afterwards nplus1Distance
        /// of every node is copied into the distance field of the direction.
        /// </summary>
        public void propagatePairUpDistance(PairUpGraph graph, Direction direction)
        {
            DictionaryJ<GraphNode, List<double>> distHis = new DictionaryJ<GraphNode, List<double>>();
            int iteration = 0;
            for (iteration = 1; iteration <= maxIteration; iteration++)
            {
                double currentIterationTotalDist = 0;
                // Shifts last iteration's result into nDistance for nodes with any edge and sums
                // these into currentIterationTotalDist.
                foreach (HashSet<GraphNode> nodes in graph.getNodes())
                {
                    foreach (PairUpGraphNode node in nodes)
                    {
                        if (node.hasForwardEdges() || node.hasBackwardEdges())
                        {
                            node.candidate.nDistance = node.candidate.nplus1Distance;
                            currentIterationTotalDist += node.candidate.nDistance;
                        }
                    }
                }
                //(a) compute oneGeneration (GOne)
                double totalDist = 0;
                // Boundary sum: for Backward, nodes that have backward edges but no forward edges;
                // for Forward, the reverse. Nodes with no edges at all are in neither sum.
                foreach (HashSet<GraphNode> nodes in graph.getNodes())
                {
                    foreach (PairUpGraphNode node in nodes)
                    {
                        if (direction.Equals(Direction.Backward))
                        {
                            if (!node.hasForwardEdges() && node.hasBackwardEdges())
                            {
                                totalDist += node.candidate.nDistance;
                            }
                        }
                        else if (direction.Equals(Direction.Forward))
                        {
                            if (!node.hasBackwardEdges() && node.hasForwardEdges())
                            {
                                totalDist += node.candidate.nDistance;
                            }
                        }
                        else
                        {
                            throw new Exception("invalid direction");
                        }
                    }
                }
                //(b) compute fatherGeneration (cN+1(u,v))
                foreach (HashSet<GraphNode> nodes in graph.getNodes())
                {
                    foreach (PairUpGraphNode node in nodes)
                    {
                        if (node.hasBackwardEdges() || node.hasForwardEdges())
                        {
                            // Nodes that refuse updates keep their nplus1Distance, but they still
                            // count in the sums above.
                            if (node.allowUpdateDistance())
                            {
                                HashSet<PairUpGraphNode> currentStepNeighbors = new HashSet<PairUpGraphNode>();
                                {
                                    currentStepNeighbors.Add(node);
                                }
                                HashSet<PairUpGraphNode> previousStepNeighbors = new HashSet<PairUpGraphNode>(currentStepNeighbors);
                                double propagationFromNeighbors = 0;
                                double propagationFromNeighbors1 = 0;
                                double propagationFromNeighbors2 = 0;
                                // Doubled before each hop, so hop 0 divides by 1, hop 1 by 2 and
                                // hop 2 by 4.
                                double segmentWeight = 0.5;
                                for (int i = 0; i < stepsOfNeighbors; i++)
                                {
                                    segmentWeight *= 2;

                                    // collectNeighbors replaces currentStepNeighbors with the next
                                    // frontier and adds it to previousStepNeighbors, so each hop
                                    // reaches only nodes not seen yet.
                                    double[] neighborsValue = collectNeighbors(iteration == 1, currentStepNeighbors, previousStepNeighbors, direction);

                                    if (!Double.IsNaN(neighborsValue[0]))
                                    {
                                        propagationFromNeighbors1 += neighborsValue[0] / segmentWeight;
                                    }
                                    if (!Double.IsNaN(neighborsValue[1]))
                                    {
                                        propagationFromNeighbors2 += neighborsValue[1] / segmentWeight;
                                    }

                                    // Stops the walk once a hop reaches no new nodes.
                                    if (currentStepNeighbors.Count == 0)
                                    {
                                        break;
                                    }
                                    //convert currentStepNeighbors to candidatesInNeighborhood
                                    List<PairUpCandidate> candidatesInNeighborhood = new List<PairUpCandidate>(currentStepNeighbors.Count);
                                    foreach (PairUpGraphNode n in currentStepNeighbors)
                                    {
                                        candidatesInNeighborhood.Add(n.candidate);
                                    }

                                    HashSet<PairUpCandidate> dummy = new HashSet<PairUpCandidate>();
                                    // The neighborhood strategy turns the frontier's candidates
                                    // into one matching distance, weighted by the hop's
                                    // segmentWeight; NaN results are skipped.
                                    double propagationFromNeighbor = neighborhoodMatchingStrategy.matchingDistance(candidatesInNeighborhood, dummy,
                                        includeUnmatched && (considerNodeDistance || considerEdgeDistance),
                                        includeNeighbors && considerEdgeDistance, noPairupIdenticalElementsWithOthers) / segmentWeight;
                                    if (!Double.IsNaN(propagationFromNeighbor))
                                    {
                                        propagationFromNeighbors += propagationFromNeighbor;
                                    }
                                    foreach (PairUpCandidate dummy0 in dummy)
                                    {
                                        if (!currentStepNeighbors.Contains((PairUpGraphNode)dummy0.enclosingPairupElement))
                                        {
                                            currentStepNeighbors.remove((PairUpGraphNode)dummy0.enclosingPairupElement);
                                        }
                                    }
                                }

                                // With jumpWeight 0.1, previous total 10, boundary sum 4 and
                                // neighborhood 2, the result is 0.35 * 0.1 * 10 + 0.65 * 0.1 * 4 +
                                // 0.65 * 2 = 0.35 + 0.26 + 1.3 = 1.91.
                                node.candidate.nplus1Distance = (1 - dampenFactor) * node.jumpWeight * currentIterationTotalDist +
                                    dampenFactor * node.jumpWeight * totalDist + dampenFactor * propagationFromNeighbors;
                            }
                        }
                    }
                }

                //compute difference between two iterations
                {
                    // Sum of squared changes over connected nodes, skipping NaN values; its square
                    // root is compared with the stop threshold.
                    double totalDifference = 0;
                    foreach (HashSet<GraphNode> nodes in graph.getNodes())
                    {
                        foreach (PairUpGraphNode node in nodes)
                        {
                            if (node.hasBackwardEdges() || node.hasForwardEdges())
                            {
                                if (!Double.IsNaN(node.candidate.nplus1Distance) && !Double.IsNaN(node.candidate.nDistance))
                                {
                                    double currenDiff = node.candidate.nplus1Distance - node.candidate.nDistance;
                                    totalDifference += currenDiff * currenDiff;
                                }

                                List<double> histoty = distHis.get(node);
                                if (histoty == null)
                                {
                                    histoty = new List<double>();
                                    histoty.Add(node.candidate.nDistance);
                                    distHis.put(node, histoty);
                                }
                                histoty.Add(node.candidate.nplus1Distance);
                            }
                        }
                    }
                    totalDifference = Math.Sqrt(totalDifference);

                    //check stop conditions
                    if (totalDifference < stopPropagationThreshold)
                    {
                        break;
                    }
                }
            }

            // Every node is written, including nodes with no edges, whose nplus1Distance is left
            // as it was before the loop.
            foreach (HashSet<GraphNode> nodes in graph.getNodes())
            {
                foreach (PairUpGraphNode node in nodes)
                {
                    if (direction.Equals(Direction.Backward))
                    {
                        node.candidate.backwardDistance = node.candidate.nplus1Distance;
                    }
                    else if (direction.Equals(Direction.Forward))
                    {
                        node.candidate.forwardDistance = node.candidate.nplus1Distance;
                    }
                    else
                    {
                        throw new Exception("invalid direction");
                    }
                }
            }
        }

        /// <summary>
        /// Moves one hop outward from the current frontier in the given direction, skipping
        /// frontier nodes paired with epsilon. A reached node not visited before gets, as its
        /// distance, the average of the propagation distances of the edges that reached it. The
        /// frontier set is cleared and refilled in place, and the visited set grows, so the caller
        /// sees both changes.
        /// </summary>
        private double[] collectNeighbors(bool isFirstIteration, HashSet<PairUpGraphNode> currentStepNeighbors, HashSet<PairUpGraphNode> previousStepNeighbors, Direction direction)
        {
            // The frontier is copied before it is cleared, because the same set object collects
            // the next frontier.
            HashSet<PairUpGraphNode> stepNeighbors = new HashSet<PairUpGraphNode>(currentStepNeighbors);
            currentStepNeighbors.Clear();
            double totalDistance2 = 0;
            double totalDistance1 = 0;
            int count = 0;
            foreach (PairUpGraphNode pairupNeighbor in stepNeighbors)
            {
                if (!pairupNeighbor.candidate.isPairUpWithEpsilon())
                {
                    ICollection<GraphEdge> edges = null;
                    if (direction.Equals(Direction.Backward))
                    {
                        edges = pairupNeighbor.getBackwardEdges();
                    }
                    else if (direction.Equals(Direction.Forward))
                    {
                        edges = pairupNeighbor.getForwardEdges();
                    }
                    else
                    {
                        throw new Exception("invalid direction");
                    }

                    if (edges != null)
                    {
                        // The first pass zeroes the distance of each reached real pair and the
                        // count of every reached node, so the sums in the second pass start fresh
                        // for this hop.
                        foreach (PairUpGraphEdge edge in edges)
                        {
                            PairUpGraphNode neighborInNeighborhood = null;
                            if (direction.Equals(Direction.Backward))
                            {
                                neighborInNeighborhood = (PairUpGraphNode)edge.Source();
                            }
                            else if (direction.Equals(Direction.Forward))
                            {
                                neighborInNeighborhood = (PairUpGraphNode)edge.Target();
                            }
                            else
                            {
                                throw new Exception("invalid direction");
                            }
                            if (neighborInNeighborhood != null)
                            {
                                if (!neighborInNeighborhood.candidate.isPairUpWithEpsilon())
                                {
                                    neighborInNeighborhood.candidate.distance = 0;
                                }
                                neighborInNeighborhood.candidate.timesInNeighborhood = 0;
                            }
                        }

                        // The second pass adds one edge distance per arriving edge. For a Backward
                        // walk it uses the edge's forward propagation distance, and for Forward
                        // the backward one, counting each arrival.
                        foreach (PairUpGraphEdge edge in edges)
                        {
                            PairUpGraphNode neighborInNeighborhood = null;
                            if (direction.Equals(Direction.Backward))
                            {
                                neighborInNeighborhood = (PairUpGraphNode)edge.Source();
                            }
                            else if (direction.Equals(Direction.Forward))
                            {
                                neighborInNeighborhood = (PairUpGraphNode)edge.Target();
                            }
                            else
                            {
                                throw new Exception("invalid direction");
                            }

                            if (neighborInNeighborhood != null)
                            {
                                if (!previousStepNeighbors.Contains(neighborInNeighborhood))
                                {
                                    if (direction.Equals(Direction.Backward))
                                    {
                                        neighborInNeighborhood.candidate.distance += edge.getForwardPropagationDistance(considerNodeDistance, considerEdgeDistance, includeNeighbors && considerEdgeDistance, isFirstIteration);
                                    }
                                    else if (direction.Equals(Direction.Forward))
                                    {
                                        neighborInNeighborhood.candidate.distance += edge.getBackwardPropagationDistance(considerNodeDistance, considerEdgeDistance, includeNeighbors && considerEdgeDistance, isFirstIteration);
                                    }
                                    else
                                    {
                                        throw new Exception("invalid direction");
                                    }
                                    neighborInNeighborhood.candidate.timesInNeighborhood++;
                                    currentStepNeighbors.Add(neighborInNeighborhood);
                                }
                            }
                        }
                    }
                }
            }
            // Every node in the new frontier was counted at least once when it was added, so the
            // division never uses 0. For example edge distances 0.4 and 0.8 arriving at one node
            // give 0.6.
            foreach (PairUpGraphNode neighbor in currentStepNeighbors)
            {
                neighbor.candidate.distance = neighbor.candidate.distance / neighbor.candidate.timesInNeighborhood;
            }
            previousStepNeighbors.addAll(currentStepNeighbors);
            return new double[] { totalDistance1 / count, totalDistance2 };
        }

        /// <summary>
        /// Wraps every subgraph node that appears in no given pairing in a pair-up node with
        /// epsilon on the other side. It adds each to the pair-up graph, marks it matched and
        /// returns the new candidates. Type statistics kept in standardizeData, when present, first
        /// rescale the node's distance-to-none.
        /// </summary>
        private List<PairUpCandidate> appendNotPairedUpNodes(List<PairUpCandidate> nodeMatches)
        {
            List<PairUpCandidate> pairups = new List<PairUpCandidate>();
            HashSet<GraphNode> appearedLeftNodes = new HashSet<GraphNode>();
            HashSet<GraphNode> appearedRightNodes = new HashSet<GraphNode>();
            // Epsilon sides are skipped, so the sets hold only real nodes that already have a
            // pairing.
            foreach (PairUpCandidate pairup in nodeMatches)
            {
                if (!(pairup.left is EpsilonGraphElement))
                {
                    appearedLeftNodes.Add((GraphNode)pairup.left);
                }
                if (!(pairup.right is EpsilonGraphElement))
                {
                    appearedRightNodes.Add((GraphNode)pairup.right);
                }
            }

            object[] datum;
            HashSet<GraphNode> leftNodes, unpairedUpLeftNodes;
            foreach (TypeDescriptor leftTypeDescriptor in leftSubGraph.getNodeTypes())
            {
                // The entry for the type is an object array whose parts are passed to
                // standardizeDistanceToNone in the order [1], [2], [0], [3].
                datum = (object[])pairupGraph.standardizeData.get(leftTypeDescriptor);
                leftNodes = leftSubGraph.getNodes(leftTypeDescriptor);
                unpairedUpLeftNodes = leftNodes.Subtract(appearedLeftNodes);
                foreach (GraphNode unpairedUpLeftNode in unpairedUpLeftNodes)
                {
                    if (datum != null)
                    {
                        unpairedUpLeftNode.standardizeDistanceToNone((double[])datum[1], (double[])datum[2], (double[])datum[0], (double[])datum[3]);
                    }

                    PairUpGraphNode pairupNode = PairUpGraphNode.createLeftEpsilon(unpairedUpLeftNode);
                    pairupGraph.addNode(pairupNode);
                    pairupNode.candidate.setMatched();
                    pairups.Add(pairupNode.candidate);
                }
            }

            object[] datum2;
            HashSet<GraphNode> rightNodes, unpairedUpRightNodes;
            foreach (TypeDescriptor rightTypeDescriptor in rightSubGraph.getNodeTypes())
            {
                datum2 = (object[])pairupGraph.standardizeData.get(rightTypeDescriptor);
                rightNodes = rightSubGraph.getNodes(rightTypeDescriptor);
                unpairedUpRightNodes = rightNodes.Subtract(appearedRightNodes);

                foreach (GraphNode unpairedUpRightNode in unpairedUpRightNodes)
                {
                    if (datum2 != null)
                    {
                        unpairedUpRightNode.standardizeDistanceToNone((double[])datum2[1], (double[])datum2[2], (double[])datum2[0], (double[])datum2[3]);
                    }

                    PairUpGraphNode pairupNode = PairUpGraphNode.createEpsilonRight(unpairedUpRightNode);
                    pairupGraph.addNode(pairupNode);
                    pairupNode.candidate.setMatched();
                    pairups.Add(pairupNode.candidate);
                }
            }

            return pairups;
        }

        /// <summary>
        /// Matches edges only between selected node pairings. For each real node pairing, the
        /// forward pair-up edges whose edge and target pairings are real and whose target pairing
        /// was selected go to the edge strategy. Then each subgraph edge left unmatched gets an
        /// epsilon edge between the pair-up nodes of its endpoints. Node matches and their
        /// enclosing pair-up nodes must be set, which compare does just before.
        /// </summary>
        private List<PairUpCandidate> matchEdges(HashSet<PairUpCandidate> nodeMatches)
        {
            List<PairUpCandidate> edgeMatches = new List<PairUpCandidate>();
            DictionaryJ<GraphNode, PairUpGraphNode> leftNodeMatch = new DictionaryJ<GraphNode, PairUpGraphNode>();
            DictionaryJ<GraphNode, PairUpGraphNode> rightNodeMatch = new DictionaryJ<GraphNode, PairUpGraphNode>();

            // Records which pair-up node holds each real left and right node, for use as endpoints
            // of epsilon edges below.
            foreach (PairUpCandidate canidate in nodeMatches)
            {
                if (!(canidate.left is EpsilonGraphElement))
                {
                    leftNodeMatch.put((GraphNode)canidate.left, (PairUpGraphNode)canidate.enclosingPairupElement);
                }
                if (!(canidate.right is EpsilonGraphElement))
                {
                    rightNodeMatch.put((GraphNode)canidate.right, (PairUpGraphNode)canidate.enclosingPairupElement);
                }
                if (!canidate.isPairUpWithEpsilon())
                {
                    PairUpGraphNode parentPairupNode = (PairUpGraphNode)canidate.enclosingPairupElement;
                    ICollection<GraphEdge> forwardEdges = parentPairupNode.getForwardEdges();
                    List<PairUpCandidate> forwardEdgePairUps = new List<PairUpCandidate>();
                    foreach (GraphEdge graphEdge in forwardEdges)
                    {
                        PairUpGraphEdge edge = (PairUpGraphEdge)graphEdge;
                        PairUpGraphNode targetNode = (PairUpGraphNode)edge.Target();
                        if (!edge.candidate.isPairUpWithEpsilon() && !targetNode.candidate.isPairUpWithEpsilon() && nodeMatches.Contains(targetNode.candidate))
                        {
                            forwardEdgePairUps.Add(edge.candidate);
                        }
                    }
                    // The edge strategy chooses among the forward edges of one parent pair-up node
                    // at a time, so edge choices are made separately for each source pairing.
                    edgeMatches.AddRange(edgeMatchingStrategy.select(forwardEdgePairUps, false, false, noPairupIdenticalElementsWithOthers, false));
                }
            }

            List<PairUpCandidate> epsilonEdgeMatches = new List<PairUpCandidate>();
            HashSet<GraphEdge> matchedLeftEdges = new HashSet<GraphEdge>();
            HashSet<GraphEdge> matchedRightEdges = new HashSet<GraphEdge>();
            // Every chosen edge pairing is marked matched and its real edges recorded, so only the
            // rest are paired with epsilon below.
            foreach (PairUpCandidate edgeMatch in edgeMatches)
            {
                edgeMatch.setMatched();
                if (!(edgeMatch.left is EpsilonGraphElement))
                {
                    matchedLeftEdges.Add((GraphEdge)edgeMatch.left);
                }
                if (!(edgeMatch.right is EpsilonGraphElement))
                {
                    matchedRightEdges.Add((GraphEdge)edgeMatch.right);
                }
            }

            object[] datum;
            HashSet<GraphEdge> leftEdges, unpairedUpLeftEdges;
            foreach (TypeDescriptor leftEdgeElementType in leftSubGraph.getEdgeTypes())
            {
                datum = (object[])pairupGraph.standardizeData.get(leftEdgeElementType);
                leftEdges = leftSubGraph.getEdges(leftEdgeElementType);
                unpairedUpLeftEdges = leftEdges.Subtract(matchedLeftEdges);
                foreach (GraphEdge unpairedUpLeftEdge in unpairedUpLeftEdges)
                {
                    if (datum != null)
                    {
                        unpairedUpLeftEdge.standardizeDistanceToNone((double[])datum[1], (double[])datum[2], (double[])datum[0], (double[])datum[3]);
                    }
                    PairUpGraphNode pairUpSource = leftNodeMatch.get(unpairedUpLeftEdge.Source());
                    PairUpGraphNode pairUpTarget = leftNodeMatch.get(unpairedUpLeftEdge.Target());
                    // An epsilon edge is added only when both endpoints of the left edge have a
                    // pair-up node from the node matches; otherwise the edge is not in the result.
                    if (pairUpSource != null && pairUpTarget != null)
                    {
                        PairUpGraphEdge pairupEdge = PairUpGraphEdge.createLeftEpsilon(pairUpSource, pairUpTarget, unpairedUpLeftEdge);

                        pairupGraph.addEdge(pairupEdge);
                        pairupEdge.candidate.setMatched();

                        epsilonEdgeMatches.Add(pairupEdge.candidate);
                    }
                }
            }

            object[] datum2;
            HashSet<GraphEdge> rightEdges, unpairedUpRightEdges;
            foreach (TypeDescriptor rightEdgeElementType in rightSubGraph.getEdgeTypes())
            {
                datum2 = (object[])pairupGraph.standardizeData.get(rightEdgeElementType);
                rightEdges = rightSubGraph.getEdges(rightEdgeElementType);
                unpairedUpRightEdges = rightEdges.Subtract(matchedRightEdges);
                foreach (GraphEdge unpairedUpRightEdge in unpairedUpRightEdges)
                {
                    if (datum2 != null)
                    {
                        unpairedUpRightEdge.standardizeDistanceToNone((double[])datum2[1], (double[])datum2[2], (double[])datum2[0], (double[])datum2[3]);
                    }
                    PairUpGraphNode pairUpSource = rightNodeMatch.get(unpairedUpRightEdge.Source());
                    PairUpGraphNode pairUpTarget = rightNodeMatch.get(unpairedUpRightEdge.Target());
                    // Same rule for right edges, using the right-side node map.
                    if (pairUpSource != null && pairUpTarget != null)
                    {
                        PairUpGraphEdge pairupEdge = PairUpGraphEdge.createEpsilonRight(pairUpSource, pairUpTarget, unpairedUpRightEdge);
                        pairupGraph.addEdge(pairupEdge);
                        pairupEdge.candidate.setMatched();

                        epsilonEdgeMatches.Add(pairupEdge.candidate);
                    }
                }
            }

            edgeMatches.AddRange(epsilonEdgeMatches);
            return edgeMatches;
        }

        /// <summary>
        /// Exports the state of the latest compare run through the configured strategy and does
        /// nothing when there is none. After a compare answered from the cache these fields are
        /// null.
        /// </summary>
        public void storeResults(Exporter exporter)
        {
            if (exportStrategy == null)
            {
                return;
            }
            exportStrategy.storeLeftGraph(leftSubGraph, exporter);
            exportStrategy.storeRightGraph(rightSubGraph, exporter);
            exportStrategy.storePairUpGraph(pairupGraph, exporter);
            exportStrategy.storeInitialPairups(initialPairups, exporter);
            exportStrategy.storePairupsAfterOutlierRemoval(pairupsAfterOutlierRemoval, exporter);
            exportStrategy.storeSelectedPairups(selectedPairups, exporter);
            exportStrategy.storePotentialCandidates(potentialCandidates, exporter);
            exportStrategy.storeNodeRightCandidates(nodesRightCandidates, exporter);

            exportStrategy.storeSelectionStrategy(nodeMatchingStrategy, exporter);
        }

        /// <summary>
        /// Reads only the cache: for a pair not yet compared, the lookup gives null and indexing it
        /// throws NullReferenceException.
        /// </summary>
        public List<PairUpCandidate> getMatchingResult(List<Graph> twoGraphs)
        {
            return comparisonHistory.get(twoGraphs)[1] as List<PairUpCandidate>;
        }

        /// <summary>
        /// Callbacks that storeResults invokes, one per stored part of a run; the static helpers
        /// write tables in batches through an Exporter.
        /// </summary>
        public abstract class ExportStrategy
        {
            public abstract void storeLeftGraph(Graph graph, Exporter exporter);

            public abstract void storeRightGraph(Graph graph, Exporter exporter);

            public abstract void storePairUpGraph(Graph graph, Exporter exporter);

            public abstract void storeInitialPairups(List<PairUpCandidate> pairups, Exporter exporter);

            public abstract void storePairupsAfterOutlierRemoval(List<PairUpCandidate> pairups, Exporter exporter);

            public abstract void storeSelectedPairups(List<PairUpCandidate> pairups, Exporter exporter);

            public abstract void storePotentialCandidates(Dictionary<GraphNode, HashSet<GraphNode>> potentialCandidates, Exporter exporter);

            public abstract void storeNodeRightCandidates(Dictionary<TypeDescriptor, HashSet<GraphNode>> nodesRightCandidates, Exporter exporter);

            public abstract void storeSelectionStrategy(SelectionStrategy selectionStrategy, Exporter exporter);

            /// <summary>
            /// Creates the table from the candidate column metadata, then writes records in
            /// batches. A full buffer of 1000 is written before the next record is added, so 2500
            /// candidates are written as 1000, 1000 and a final 500. The last write runs even when
            /// the buffer is empty, and the index is created after all rows are written.
            /// </summary>
            public static void storePairups(Exporter exporter, string datasetName, List<PairUpCandidate> candidates)
            {
                const int batchSize = 1000;

                List<Object[]> records = new List<Object[]>(batchSize);
                {
                    exporter.storeMetadataAndCreateTable(datasetName, PairUpCandidate.columnsMetadata);
                }
                foreach (PairUpCandidate candidate in candidates)
                {
                    if (records.Count >= batchSize)
                    {
                        exporter.writeRecords(records);
                        records.Clear();
                    }

                    Object[] record = candidate.exportedInfos();
                    records.Add(record);
                }
                exporter.writeRecords(records);
                exporter.createIndex(datasetName, PairUpCandidate.columnsMetadata, PairUpCandidate.indexMetadata);
            }

            /// <summary>
            /// Writes one row per (left node id, candidate node id) pair into the "candaftersearch"
            /// table, in batches of 1000, and indexes each of the two columns separately.
            /// </summary>
            public static void storeCandidatesAfterSearch(Exporter exporter, Dictionary<GraphNode, HashSet<GraphNode>> potentialCandidates)
            {
                string[][] columnsMetadata = new string[][] {
                    new string[]{"eid", "integer"},
                    new string[]{"candid", "integer"}
                };
                int[][] indexMetadata = new int[][] { new int[] { 0 }, new int[] { 1 } };

                const int batchSize = 1000;

                List<Object[]> records = new List<Object[]>(batchSize);
                {
                    exporter.storeMetadataAndCreateTable("candaftersearch", columnsMetadata);
                }
                foreach (GraphNode graphNode in potentialCandidates.Keys)
                {
                    HashSet<GraphNode> candidates = potentialCandidates[graphNode];
                    foreach (GraphNode candidate in candidates)
                    {
                        if (records.Count >= batchSize)
                        {
                            exporter.writeRecords(records);
                            records.Clear();
                        }

                        records.Add(new Object[] { graphNode.getid(), candidate.getid() });
                    }
                }
                exporter.writeRecords(records);
                exporter.createIndex("candaftersearch", columnsMetadata, indexMetadata);
            }

            /// <summary>
            /// Writes one row per (type name, candidate node id) pair into the "candbytype" table,
            /// in batches of 1000, and indexes only the type column.
            /// </summary>
            public static void storeCandidatesByType(Exporter exporter, Dictionary<TypeDescriptor, HashSet<GraphNode>> nodesRightCandidates)
            {

                string[][] columnsMetadata = new string[][] {
                    new string[]{"type", "varchar(32)"},
                    new string[]{"candid", "integer"}
                };
                int[][] indexMetadata = new int[][] { new int[] { 0 } };

                const int batchSize = 1000;

                List<Object[]> records = new List<Object[]>(batchSize);
                {
                    exporter.storeMetadataAndCreateTable("candbytype", columnsMetadata);
                }
                foreach (TypeDescriptor typeDescriptor in nodesRightCandidates.Keys)
                {
                    HashSet<GraphNode> candidates = nodesRightCandidates[typeDescriptor];
                    foreach (GraphNode candidate in candidates)
                    {
                        if (records.Count >= batchSize)
                        {
                            exporter.writeRecords(records);
                            records.Clear();
                        }

                        records.Add(new Object[] { typeDescriptor.ToString(), candidate.getid() });
                    }
                }
                exporter.writeRecords(records);
                exporter.createIndex("candbytype", columnsMetadata, indexMetadata);
            }
        }
    }
}
