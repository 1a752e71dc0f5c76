/*
 * Builds the nodes of a pair-up graph and keeps them in a cache. Each node wraps a PairUpCandidate
 * that pairs a left graph node with a right one, or pairs a node with an epsilon element. The
 * static create methods look up a factory keyed by PairUpGraph.getTopPairUpGraphName() and create
 * one on first use, so a repeated (left, right) pair gets back the same node. Each node holds four
 * edge sets (regular or epsilon, forward or backward) and counters that neighbours raise while
 * nodes are rejected. standardize must run before computeInitialDistance, because the latter reads
 * the vector that standardize extends and widens its mask by the same two slots.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using OBLAVIK.GenericDiff.graph;
using OBLAVIK.GenericDiff.utility;

namespace OBLAVIK.GenericDiff.diff {
    
    public class PairUpGraphNode : GraphNode {
        /// <summary>
        /// Prefix and process-wide counter for node labels. Each constructor except the one that
        /// takes a ready candidate adds the next number to the prefix and then increments the
        /// counter.
        /// </summary>
        private static string PAIRUP_GRAPHNODE_STR="PGN"; 
        private static int PAIRUP_GRAPHNODE_ID=1;
        /// <summary>
        /// Numeric id from PairUpGraph.PairUpIDGenerator, kept apart from the label counter; getid
        /// returns it and exportedInfos exports it.
        /// </summary>
        private int uniqueid;
        private TypeDescriptor nodeType;
        
        /// <summary>
        /// One shared empty vector returned by compareToNone, since a pair-up node has no
        /// distance-to-none features.
        /// </summary>
        private static double[] ToNone_Distance_Vector = new double[0];
        
        /// <summary>
        /// Placeholder that the factory caches for a pair whose distance vector has a NaN length.
        /// It is built during static initialisation, so it takes an id and a label number before
        /// any real node, and its candidate has null left and right.
        /// </summary>
        public static PairUpGraphNode dummyPairUpGraphNode = new PairUpGraphNode();
        
        /// <summary>
        /// One factory, and so one cache of nodes, per top pair-up graph name. removeFactory drops
        /// that cache, so a later create under the same name starts with an empty one.
        /// </summary>
        private static DictionaryJ<string, PairUpGraphNodeFactory> factories=new DictionaryJ<string, PairUpGraphNodeFactory>();
        public static void removeFactory(string topPairUpGraphName) {
            factories.Remove(topPairUpGraphName);
        }
        public static PairUpGraphNode create(GraphNode left, GraphNode right, bool computeDistanceVector) {
            // The factory is chosen by the top graph name current at call time. The other three
            // create methods repeat this lookup-or-create step before delegating.
            PairUpGraphNodeFactory fac = factories.get(PairUpGraph.getTopPairUpGraphName());
            if (fac == null) {
                fac = new PairUpGraphNodeFactory();
                factories.put(PairUpGraph.getTopPairUpGraphName(), fac);
            }
            return fac.create(left, right, computeDistanceVector);
        }
        
        public static PairUpGraphNode createLeftEpsilon(GraphNode left) {
            PairUpGraphNodeFactory fac = factories.get(PairUpGraph.getTopPairUpGraphName());
            if (fac == null) {
                fac = new PairUpGraphNodeFactory();
                factories.put(PairUpGraph.getTopPairUpGraphName(), fac);
            }
            return fac.createLeftEpsilon(left);
        }
                
        public static PairUpGraphNode createEpsilonRight(GraphNode right) {
            PairUpGraphNodeFactory fac = factories.get(PairUpGraph.getTopPairUpGraphName());
            if (fac == null) {
                fac = new PairUpGraphNodeFactory();
                factories.put(PairUpGraph.getTopPairUpGraphName(), fac);
            }
            return fac.createEpsilonRight(right);
        }
        
        public static PairUpGraphNode createEpsilonNode(PairUpCandidate candidate) {
            PairUpGraphNodeFactory fac = factories.get(PairUpGraph.getTopPairUpGraphName());
            if (fac == null) {
                fac = new PairUpGraphNodeFactory();
                factories.put(PairUpGraph.getTopPairUpGraphName(), fac);
            }
            return fac.createEpsilonNode(candidate);
        }
        
        private class PairUpGraphNodeFactory {
            /// <summary>
            /// A single static two-slot key that every factory reuses for lookups. Before storing
            /// an entry, the code builds a new list from it, so overwriting nodepair on the next
            /// call does not change keys that are already stored.
            /// </summary>
            private static List<GraphElement> nodepair=new MyList<GraphElement>(2){null,null};
            /// <summary>
            /// Maps a (left, right) pair to its node, so each factory hands out at most one node
            /// per pair.
            /// </summary>
            DictionaryJ<List<GraphElement>, PairUpGraphNode> pairupGraphNodes=new DictionaryJ<List<GraphElement>, PairUpGraphNode>();
            
            /// <summary>
            /// When computeDistanceVector is false, the node is built without a distance vector.
            /// Otherwise the pair is compared, and the result is either a node holding the vector
            /// or the shared dummy node.
            /// </summary>
            public PairUpGraphNode create(GraphNode left, GraphNode right, bool computeDistanceVector) {
                nodepair[0]=left;
                nodepair[1]=right;
                
                // On a cache hit the stored node is returned and no distance is computed again.
                PairUpGraphNode node=pairupGraphNodes.get(nodepair);
                if (node==null) {
                    if (computeDistanceVector) {
                        try {
                            // The Euclidean length is taken only over the elements that the left
                            // node's LeafTypeDescriptor marks valid. The cast requires the left
                            // element type to be a LeafTypeDescriptor.
                            double[] dist = left.compareTo(right);
                            DistanceCalculator calculator = DistanceCalculatorFactory.getCalculator(DistanceCalculatorKind.Euclidean);
                            double tmp = calculator.calculateLength(dist, ((LeafTypeDescriptor)left.getElementType()).getValidDistanceElements());
                            if (!double.IsNaN(tmp)) {
                                node = new PairUpGraphNode(left, right, dist);
                            }
                            else {
                                // A NaN length caches the shared dummy for this pair, so every
                                // later request for the pair returns the same dummy.
                                node = PairUpGraphNode.dummyPairUpGraphNode;
                            }
                        }
                        catch (IncomparableException iae) {
                            // If the nodes cannot be compared, only the stack trace is printed and
                            // node stays null. That null is stored under the pair and returned to
                            // the caller.
                            iae.printStackTrace();
                        }
                    }
                    else {
                        node = new PairUpGraphNode(left, right);
                    }
                    pairupGraphNodes.put(new MyList<GraphElement>(nodepair), node);
                }
                
                return node;
            }
            
            /// <summary>
            /// Pairs left with an epsilon element built from it, which becomes the right side of
            /// both the key and the candidate.
            /// </summary>
            public PairUpGraphNode createLeftEpsilon(GraphNode left) {
                EpsilonGraphElement epsilonRight = EpsilonGraphElement.create(left);
                nodepair[0]=left;
                nodepair[1]=epsilonRight;
                
                PairUpGraphNode node=pairupGraphNodes.get(nodepair);
                if (node==null) {
                    // The epsilon candidate's distance is the node's own distance to none. A NaN
                    // here becomes 1, so a node with no computable value costs a full unit to
                    // leave unmatched.
                    double leftDist = left.DistanceToNone();
                    if (double.IsNaN(leftDist)) {
                        leftDist=1;
                    }
                    PairUpCandidate candidate = PairUpCandidateWithEpsilon.create(left, epsilonRight, leftDist);
                    node = new PairUpGraphNode(candidate);
                    pairupGraphNodes.put(new MyList<GraphElement>(nodepair), node);
                }
                
                return node;
            }
            
            /// <summary>
            /// Mirror of createLeftEpsilon: the epsilon element takes the left slot and right keeps
            /// its side.
            /// </summary>
            public PairUpGraphNode createEpsilonRight(GraphNode right) {
                EpsilonGraphElement leftEpsilon = EpsilonGraphElement.create(right);
                nodepair[0]=leftEpsilon;
                nodepair[1]=right;
                
                PairUpGraphNode node=pairupGraphNodes.get(nodepair);
                if (node==null) {
                    double rightDist = right.DistanceToNone();
                    if (double.IsNaN(rightDist)) {
                        rightDist=1;
                    }
                    PairUpCandidate candidate = PairUpCandidateWithEpsilon.create(leftEpsilon, right, rightDist);
                    node = new PairUpGraphNode(candidate);
                    pairupGraphNodes.put(new MyList<GraphElement>(nodepair), node);
                }
                
                return node;
            }
            
            /// <summary>
            /// Caches a node for a candidate the caller built, keyed by the candidate's sides. If a
            /// node already exists for that pair, it is returned and the given candidate is not
            /// used.
            /// </summary>
            public PairUpGraphNode createEpsilonNode(PairUpCandidate candidate) {
                nodepair[0]=candidate.left;
                nodepair[1]=candidate.right;
                
                PairUpGraphNode node=pairupGraphNodes.get(nodepair);
                if (node==null) {
                    node = new PairUpGraphNode(candidate);
                    pairupGraphNodes.put(new MyList<GraphElement>(nodepair), node);
                }
                
                return node;
            }
        }
        
        /// <summary>
        /// The pairing this node stands for. Equality, hashing, labels and all distances come from
        /// it.
        /// </summary>
        public PairUpCandidate candidate;
        /// <summary>
        /// Exported by exportedInfos, where NaN becomes -1. No code here assigns it.
        /// </summary>
        public double jumpWeight;
        
        /// <summary>
        /// Builds the dummy node: its type comes from the reserved dummy key and its candidate has
        /// no sides.
        /// </summary>
        private PairUpGraphNode() {
            this.uniqueid = PairUpGraph.PairUpIDGenerator.requestid();
            this.nodeType = TypeDescriptorFactory.internalGet(TypeDescriptorFactory.Dummy_PairUp_GraphNode_Key);
            
            // Label is the prefix plus the counter value, for example the prefix followed by 1 for
            // the first labelled node.
            this.candidate = new PairUpCandidate(PAIRUP_GRAPHNODE_STR+(PAIRUP_GRAPHNODE_ID++), null, null);
            this.candidate.setEnclosingPairupElement(this);
        }
        
        /// <summary>
        /// One static array reused as the argument to TypeDescriptorFactory.get. Each constructor
        /// overwrites both slots before the call.
        /// </summary>
        private static TypeDescriptor[] twoTypes = new TypeDescriptor[2];
        private static TypeDescriptor[] setTwoTypes(TypeDescriptor type1, TypeDescriptor type2) {
            twoTypes[0]=type1;
            twoTypes[1]=type2;
            return twoTypes;
        }
        
        private PairUpGraphNode(GraphNode left, GraphNode right) {
            this.uniqueid = PairUpGraph.PairUpIDGenerator.requestid();
            // The node type is derived from the pair of element types, so pairs with the same left
            // and right types get the type the factory returns for that combination.
            this.nodeType = TypeDescriptorFactory.get(setTwoTypes(left.getElementType(), right.getElementType()));
            
            this.candidate = new PairUpCandidate(PAIRUP_GRAPHNODE_STR+(PAIRUP_GRAPHNODE_ID++), left, right);
            this.candidate.setEnclosingPairupElement(this);
        }
        
        private PairUpGraphNode(GraphNode left, GraphNode right, double[] distanceVector) {
            this.uniqueid = PairUpGraph.PairUpIDGenerator.requestid();
            this.nodeType = TypeDescriptorFactory.get(setTwoTypes(left.getElementType(), right.getElementType()));
            
            this.candidate = new PairUpCandidate(PAIRUP_GRAPHNODE_STR+(PAIRUP_GRAPHNODE_ID++), left, right, distanceVector);
            this.candidate.setEnclosingPairupElement(this);
        }
        
        /// <summary>
        /// Wraps a ready candidate, including epsilon ones. No label number is taken, and the
        /// candidate is linked back to this node.
        /// </summary>
        private PairUpGraphNode(PairUpCandidate candidate) {
            this.uniqueid = PairUpGraph.PairUpIDGenerator.requestid();
            this.nodeType = TypeDescriptorFactory.get(setTwoTypes(candidate.left.getElementType(), candidate.right.getElementType()));
            
            this.candidate = candidate;
            this.candidate.setEnclosingPairupElement(this);
        }
        
        /// <summary>
        /// The hash depends only on the candidate (31 + candidate hash), which keeps it consistent
        /// with Equals: two nodes wrapping equal candidates are equal.
        /// </summary>
        public override int GetHashCode()
        {
            int prime = 31;
            int result = 1;
            result = prime * result + candidate.GetHashCode();
            return result;
        }

        public override bool Equals(object obj)
        {
            if (!(obj is PairUpGraphNode)) {
                return false;
            }
            PairUpGraphNode that = (PairUpGraphNode)obj;
            
            return this.candidate.Equals(that.candidate);
        }
        
        /// <summary>
        /// Returns a one-element vector holding the candidate comparison. Any element that is not a
        /// PairUpGraphNode raises IncomparableException.
        /// </summary>
        public double[] compareTo(GraphElement element) {
            PairUpGraphNode that = null;

            if ( !(element is PairUpGraphNode) )
                throw new IncomparableException( this, element );
            that = (PairUpGraphNode)element;
            double[] result = new double[1];
            result[0] = this.candidate.compareTo(that.candidate);
            
            return result;
        }

        /// <summary>
        /// Euclidean length of the one-element vector from compareTo, with a null mask passed to
        /// the calculator.
        /// </summary>
        public double distanceTo(GraphElement element) {
            double[] dist = this.compareTo(element);
            DistanceCalculator calculator = DistanceCalculatorFactory.getCalculator(DistanceCalculatorKind.Euclidean);
            return calculator.calculateLength(dist, null);
        }
        
        /// <summary>
        /// Pair-up nodes carry no distance to none: an empty vector, 0.0 distance, and the
        /// standardize and reset hooks do nothing.
        /// </summary>
        public double[] compareToNone() {
            return ToNone_Distance_Vector;
        }
        public double DistanceToNone() {
            return 0.0d;
        }
        public double DistanceToNoneIncludeNeighbors(bool includeNeighbors)
        {
            return 0.0d;
        }
        
        public void standardizeDistanceToNone(double[] means, double[] stddevs, double[] maxs, double[] sums)
        {
        
        }
        public void resetDistanceToNone()
        {
        
        }
        
        public TypeDescriptor getElementType() {
            return this.nodeType;
        }
        /// <summary>
        /// Each pair-up node can be matched at most once.
        /// </summary>
        public int getMatchingQuota() {
            return 1;
        }
        
        public string getLabel() {
            return this.candidate.uniquelabel;
        }

        public int getid() {
            return this.uniqueid;
        }
        
        /// <summary>
        /// Edges that are not PairUpGraphEdge are ignored. An edge whose candidate pairs with
        /// epsilon goes into the epsilon set and all others into the regular set. The three methods
        /// below sort edges the same way.
        /// </summary>
        public void attachBackwardEdge(GraphEdge edge) {
            if  ( !(edge is PairUpGraphEdge) ) {
                return;
            }
            PairUpGraphEdge pairupGraphEdge = (PairUpGraphEdge)edge;
            if ( ! pairupGraphEdge.candidate.isPairUpWithEpsilon() ) {
                backwardEdges.add( pairupGraphEdge );
            }
            else {
                backwardEpsilonEdges.add(pairupGraphEdge);
            }
        }
        public void attachForwardEdge(GraphEdge edge) {
            if  ( !(edge is PairUpGraphEdge) ) {
                return;
            }
            PairUpGraphEdge pairupGraphEdge = (PairUpGraphEdge)edge;
            if ( ! pairupGraphEdge.candidate.isPairUpWithEpsilon() ) {
                forwardEdges.add( pairupGraphEdge );
            }
            else {
                forwardEpsilonEdges.add(pairupGraphEdge);
            }
        }
        public void removeBackwardEdge(GraphEdge edge) {
            if  ( !(edge is PairUpGraphEdge) ) {
                return;
            }
            PairUpGraphEdge pairupGraphEdge = (PairUpGraphEdge)edge;
            if ( ! pairupGraphEdge.candidate.isPairUpWithEpsilon() ) {
                backwardEdges.remove(pairupGraphEdge);
            }
            else {
                backwardEpsilonEdges.remove(pairupGraphEdge);
            }
        }
        public void removeForwardEdge(GraphEdge edge) {
            if  ( !(edge is PairUpGraphEdge) ) {
                return;
            }
            PairUpGraphEdge pairupGraphEdge = (PairUpGraphEdge)edge;
            if ( ! pairupGraphEdge.candidate.isPairUpWithEpsilon() ) {
                forwardEdges.remove(pairupGraphEdge);
            }
            else {
                forwardEpsilonEdges.remove(pairupGraphEdge);
            }
        }
        
        /// <summary>
        /// Each clear method empties one set only; the mark counters stay as they are until
        /// resetCountMarkedEdges.
        /// </summary>
        public void clearBackwardEdges() {
            backwardEdges.Clear();
        }
        public void clearForwardEdges() {
            forwardEdges.Clear();
        }
        public void clearBackwardEpsilonEdges() {
            backwardEpsilonEdges.Clear();
        }
        public void clearForwardEpsilonEdges() {
            forwardEpsilonEdges.Clear();
        }
        
        /// <summary>
        /// Filters only the regular backward edges by element type and returns a new list, so
        /// changing the result leaves the node unchanged.
        /// </summary>
        public ICollection<GraphEdge> getBackwardEdges(TypeDescriptor type) {
            List<GraphEdge> set = new List<GraphEdge>();
            foreach (GraphEdge edge in backwardEdges) {
                if (edge.getElementType().Equals(type)) {
                    set.Add(edge);
                }
            }
            return set;
        }
        public ICollection<GraphEdge> getForwardEdges(TypeDescriptor type) {
            List<GraphEdge> set = new List<GraphEdge>();
            foreach (GraphEdge edge in forwardEdges) {
                if (edge.getElementType().Equals(type)) {
                    set.Add(edge);
                }
            }
            return set;
        }

        /// <summary>
        /// These getters return the live sets, not copies; adding or removing through them changes
        /// this node's edges.
        /// </summary>
        public ICollection<GraphEdge> getBackwardEdges() {
            return backwardEdges;
        }
        public ICollection<GraphEdge> getForwardEdges() {
            return forwardEdges;
        }
        public ICollection<GraphEdge> getBackwardEpsilonEdges() {
            return backwardEpsilonEdges;
        }
        public ICollection<GraphEdge> getForwardEpsilonEdges() {
            return forwardEpsilonEdges;
        }
        
        /// <summary>
        /// Tests only the regular sets; the epsilon sets have their own checks below.
        /// </summary>
        public bool hasBackwardEdges() {
            return backwardEdges.Count != 0;
        }
        public bool hasForwardEdges() {
            return forwardEdges.Count != 0;
        }
        
        public bool hasBackwardEpsilonEdges() {
            return backwardEpsilonEdges.Count != 0;
        }
        public bool hasForwardEpsilonEdges() {
            return forwardEpsilonEdges.Count != 0;
        }
        
        /// <summary>
        /// Reads a flag for this node's type from the static TypeDescriptor.allowUpdateDistance
        /// map, keyed by the type's string form.
        /// </summary>
        public bool allowUpdateDistance() {
            bool allowed = TypeDescriptor.allowUpdateDistance.get(nodeType.ToString());
            return allowed;
        }
        
        /// <summary>
        /// Depends only on this node's current nDistance; source does not affect the result.
        /// </summary>
        public double jumpTendency(PairUpGraphNode source) {
            return ( candidate.nDistance );
        }
        /// <summary>
        /// Adds the edge's nDistance when an edge is given. For example, node 0.4 plus edge 0.1
        /// gives 0.5; with a null edge the result is 0.4.
        /// </summary>
        public double followEdgeTendency(PairUpGraphNode source, PairUpGraphEdge edge) {
            return ( 
                    candidate.nDistance 
                    + (edge!=null? edge.candidate.nDistance : 0.0d)
                  );
        }
        

        /// <summary>
        /// Forward sets hold edges whose Source() is this node; backward sets hold edges whose
        /// Target() is this node, as markEdgesAsDisconnected relies on.
        /// </summary>
        private OBLAVIK.GenericDiff.utility.HashSet<GraphEdge> forwardEdges = new OBLAVIK.GenericDiff.utility.HashSet<GraphEdge>();
        private OBLAVIK.GenericDiff.utility.HashSet<GraphEdge> backwardEdges = new OBLAVIK.GenericDiff.utility.HashSet<GraphEdge>();
        private OBLAVIK.GenericDiff.utility.HashSet<GraphEdge> forwardEpsilonEdges = new OBLAVIK.GenericDiff.utility.HashSet<GraphEdge>();
        private OBLAVIK.GenericDiff.utility.HashSet<GraphEdge> backwardEpsilonEdges = new OBLAVIK.GenericDiff.utility.HashSet<GraphEdge>();
        
        public override string ToString() {
            return String.Format("{0} [{1}]", this.getElementType().ToString(), this.candidate.ToString());
        }
        
        public double getDistanceToNoneVectorSmallestElement() {
            return double.MaxValue;
        }
        public void adjustDistanceToNoneVector(double smallest) {
            throw new NotSupportedException();
        }
        
        public void computeInitialDistanceToNone() {
            throw new NotSupportedException();
        }
        
        public void updateDistanceToNoneValue(double mean, double stddev) {
            throw new NotSupportedException();
        }
        
        /// <summary>
        /// One export row: ids, type, label and the candidate's distances, with NaN written as -1,
        /// the identical-pair flag as 1 or 0, and vectors as strings, or "" when null.
        /// </summary>
        public object[] exportedInfos {
            get { 
                return new object[] { 
                    this.getid(),
                    this.getElementType().ToString(),
                    this.getLabel(),
                    this.candidate.left.getid(),
                    this.candidate.right.getid(),
                    double.IsNaN(this.candidate.initialDistance)? -1.0d : this.candidate.initialDistance,  //Initial Distance
                    double.IsNaN(this.jumpWeight)? -1.0d : this.jumpWeight,  //Jump Weight
                    double.IsNaN(this.candidate.distance)? -1.0d : this.candidate.distance,  
                    double.IsNaN(this.candidate.backwardDistance)? -1.0d : this.candidate.backwardDistance,  
                    double.IsNaN(this.candidate.forwardDistance)? -1.0d : this.candidate.forwardDistance,  
                    this.candidate.isPairUpIdenticalElements()? 1 : 0,  
                    this.candidate.initialDistanceVector==null? "" : Utils.doubleArrayToString(this.candidate.initialDistanceVector),
                    this.candidate.standardizedDistanceVector==null? "" : Utils.doubleArrayToString(this.candidate.standardizedDistanceVector)
            };
            }
        }
        
        /// <summary>
        /// Epsilon candidates keep their distances across a reset; only non-epsilon candidates are
        /// reset. The mark counters are always cleared.
        /// </summary>
        public void reset() {
            if (!this.candidate.isPairUpWithEpsilon())
                this.candidate.reset();
            resetCountMarkedEdges();
        }
        
        /// <summary>
        /// Counts of edges that neighbours have marked disconnected, per edge kind.
        /// markOneEdgeAsDisconnected raises them and resetCountMarkedEdges sets them back to 0.
        /// </summary>
        private int countMarkedForwardEdges=0;
        private int countMarkedBackwardEdges=0;
        private int countMarkedForwardEpsilonEdges=0;
        private int countMarkedBackwardEpsilonEdges=0;
        public void resetCountMarkedEdges() {
            this.countMarkedBackwardEdges=0;
            this.countMarkedBackwardEpsilonEdges=0;
            this.countMarkedForwardEdges=0;
            this.countMarkedForwardEpsilonEdges=0;
        }

        /// <summary>
        /// Run for a node being rejected. For each neighbour whose status array begins with 0, it
        /// records on that neighbour that the shared edge is now marked, and it returns the
        /// neighbours to look at next.
        /// </summary>
        public OBLAVIK.GenericDiff.utility.HashSet<PairUpGraphNode> markEdgesAsDisconnected(DictionaryJ<GraphElement, int[]> rejectStatus) {
            OBLAVIK.GenericDiff.utility.HashSet<PairUpGraphNode> connectedToSource = new OBLAVIK.GenericDiff.utility.HashSet<PairUpGraphNode>();
            // The other end of a backward edge is its source, so the edge counts as one of the
            // source's forward edges and RemoveFrom.SOURCE is passed.
            foreach(GraphEdge edge in this.backwardEdges) {
                PairUpGraphNode source = (PairUpGraphNode)edge.Source();
                int[] sourceStatus = rejectStatus.get(source);
                //sourceStatus == null happens when a node has been removed because of its dependencies.
                if (sourceStatus != null && sourceStatus[0] == 0 ) {
                    connectedToSource.add(source);
                    source.markOneEdgeAsDisconnected(edge, RemoveFrom.SOURCE);
                }
            }
            foreach(GraphEdge edge in this.forwardEdges) {
                PairUpGraphNode target = (PairUpGraphNode)edge.Target();
                int[] targetStatus = rejectStatus.get(target);
                //targetStatus == null happens when a node has been removed because of its dependencies.
                if (targetStatus != null && targetStatus[0] == 0 ) {
                    connectedToSource.add(target);
                    target.markOneEdgeAsDisconnected(edge, RemoveFrom.TARGET);
                }
            }
            // Every qualifying epsilon neighbour gets its counter raised, but only those that are
            // themselves epsilon pairs are added to the returned set.
            foreach(GraphEdge edge in this.backwardEpsilonEdges) {
                PairUpGraphNode source = (PairUpGraphNode)edge.Source();
                int[] sourceStatus = rejectStatus.get(source);
                //sourceStatus == null happens when a node has been removed because of its dependencies.
                if (sourceStatus != null && sourceStatus[0] == 0 ) {
                    if ( source.candidate.isPairUpWithEpsilon() ) {
                        connectedToSource.add(source);
                    }
                    source.markOneEdgeAsDisconnected(edge, RemoveFrom.SOURCE);
                }
            }
            foreach(GraphEdge edge in this.forwardEpsilonEdges) {
                PairUpGraphNode target = (PairUpGraphNode)edge.Target();
                int[] targetStatus = rejectStatus.get(target);
                //targetStatus == null happens when a node has been removed because of its dependencies.
                if (targetStatus != null && targetStatus[0] == 0 ) {
                    if ( target.candidate.isPairUpWithEpsilon() ) {
                        connectedToSource.add(target);
                    }
                    target.markOneEdgeAsDisconnected(edge, RemoveFrom.TARGET);
                }
            }

            return connectedToSource;
        }
        
        /// <summary>
        /// The edge's candidate decides between the regular and epsilon counters. SOURCE raises the
        /// forward count, TARGET the backward count, BOTH raises both, and any other value changes
        /// nothing.
        /// </summary>
        private void markOneEdgeAsDisconnected(GraphEdge edge, RemoveFrom markFrom)
        {
            PairUpGraphEdge pairupEdge = (PairUpGraphEdge)edge;
            if (!pairupEdge.candidate.isPairUpWithEpsilon()) {
                if (markFrom.Equals(RemoveFrom.SOURCE)) {
                    this.countMarkedForwardEdges++;
                }
                else if ( markFrom.Equals(RemoveFrom.TARGET) ) {
                    this.countMarkedBackwardEdges++;
                }
                else if ( markFrom.Equals(RemoveFrom.BOTH) ) {
                    this.countMarkedForwardEdges++;
                    this.countMarkedBackwardEdges++;
                }
            } 
            else {
                if (markFrom.Equals(RemoveFrom.SOURCE)) {
                    this.countMarkedForwardEpsilonEdges++;
                }
                else if ( markFrom.Equals(RemoveFrom.TARGET) ) {
                    this.countMarkedBackwardEpsilonEdges++;
                }
                else if ( markFrom.Equals(RemoveFrom.BOTH) ) {
                    this.countMarkedForwardEpsilonEdges++;
                    this.countMarkedBackwardEpsilonEdges++;
                }
            }
        }

        /// <summary>
        /// True with no edges and false while the counter is 0. Otherwise the counter must be a
        /// multiple of the set size: with 3 forward edges, counts 3 or 6 give true and 2 gives
        /// false. The three checks below work the same way.
        /// </summary>
        public bool isAllForwardEdgesMarked() {
            if (this.forwardEdges.Count == 0) {
                return true;
            }
            if (this.countMarkedForwardEdges != 0) {
                return this.countMarkedForwardEdges%this.forwardEdges.Count == 0;
            }
            else 
                return false;
        }

        public bool isAllBackwardEdgesMarked() {
            if (this.backwardEdges.Count == 0) {
                return true;
            }
            if (this.countMarkedBackwardEdges != 0) {
                return this.countMarkedBackwardEdges%this.backwardEdges.Count == 0;
            }
            else 
                return false;
        }
        
        public bool isAllForwardEpsilonEdgesMarked() {
            if (this.forwardEpsilonEdges.Count == 0) {
                return true;
            }
            if (this.countMarkedForwardEpsilonEdges != 0) {
                return this.countMarkedForwardEpsilonEdges%this.forwardEpsilonEdges.Count == 0;
            }
            else 
                return false;
        }

        public bool isAllBackwardEpsilonEdgesMarked() {
            if (this.backwardEpsilonEdges.Count == 0) {
                return true;
            }
            if (this.countMarkedBackwardEpsilonEdges != 0) {
                return this.countMarkedBackwardEpsilonEdges%this.backwardEpsilonEdges.Count == 0;
            }
            else 
                return false;
        }
        
        /// <summary>
        /// The candidate first standardizes its own vector. For non-identical pairs, two more slots
        /// are appended: the epsilon edge count scaled by edgeMeans[0] and edgeStddevs[0], and the
        /// average regular edge distance scaled by index 1, or NaN when neighbours are excluded.
        /// </summary>
        public void standardize(double[] means, double[] stddevs, double[] maxs, double[] sums, 
                                double[] edgeMaxs, double[] edgeMeans, double[] edgeStddevs, double[] edgeSums, bool includeNeighbors) 
        {
            candidate.standardize(means, stddevs, maxs, sums);
            if (!this.candidate.isPairUpIdenticalElements()) {
                // A missing vector counts as length 0, so the result always has two more slots
                // than before, for example 3 becomes 5.
                double[] newStandardizedVector = new double[(candidate.standardizedDistanceVector!=null? candidate.standardizedDistanceVector.Length : 0)+2];
                if (candidate.standardizedDistanceVector!=null) {
                    Array.Copy(candidate.standardizedDistanceVector, 0, newStandardizedVector, 0, newStandardizedVector.Length-2);
                }
                // Example: 4 epsilon edges with mean 2 and stddev 1 give (4 - 2) / 1 = 2.0.
                newStandardizedVector[newStandardizedVector.Length-2] = countEpsilonEdges();
                newStandardizedVector[newStandardizedVector.Length-2] -= edgeMeans[0];
                newStandardizedVector[newStandardizedVector.Length-2] /= edgeStddevs[0];
                if (includeNeighbors) {
                    newStandardizedVector[newStandardizedVector.Length-1] = averageRegularEdgeDistance();
                    newStandardizedVector[newStandardizedVector.Length-1] -= edgeMeans[1];
                    newStandardizedVector[newStandardizedVector.Length-1] /= edgeStddevs[1];
                }
                else {
                    newStandardizedVector[newStandardizedVector.Length-1] = double.NaN;
                }
                
                candidate.standardizedDistanceVector = newStandardizedVector;
            }
        }
        
        /// <summary>
        /// Returned as a double so it can be written straight into the standardized vector.
        /// </summary>
        public double countEpsilonEdges()
        {
            return this.getBackwardEpsilonEdges().Count + this.getForwardEpsilonEdges().Count;
        }
        /// <summary>
        /// Sum of initialDistance over both epsilon sets. A NaN on any edge makes the sum NaN.
        /// </summary>
        public double sumEpsilonEdgeDistance()
        {
            double sum=0;
            foreach (PairUpGraphEdge edge in this.backwardEpsilonEdges)
            {
                sum+=edge.candidate.initialDistance;
            }
            foreach (PairUpGraphEdge edge in this.forwardEpsilonEdges)
            {
                sum+=edge.candidate.initialDistance;
            }
            return sum;
        }
        /// <summary>
        /// Mean initialDistance of the regular edges: 0.2, 0.4 and 0.6 give 0.4. With no regular
        /// edges this is 0/0, which gives NaN.
        /// </summary>
        public double averageRegularEdgeDistance()
        {
            double sum=0;
            foreach (PairUpGraphEdge edge in this.backwardEdges)
            {
                sum+=edge.candidate.initialDistance;
            }
            foreach (PairUpGraphEdge edge in this.forwardEdges)
            {
                sum+=edge.candidate.initialDistance;
            }
            return sum/(this.getBackwardEdges().Count+this.getForwardEdges().Count);
        }
        
        /// <summary>
        /// Sets this node's starting distance from the standardized vector and copies it into
        /// nDistance and nplus1Distance, which the tendency methods read.
        /// </summary>
        public void computeInitialDistance() {
            // The mask comes from the left element's LeafTypeDescriptor, so that type must be one.
            // A null mask is passed on unchanged.
            bool[] validElems = ((LeafTypeDescriptor)this.candidate.left.getElementType()).getValidDistanceElements();
            if (!this.candidate.isPairUpIdenticalElements() && validElems != null) {
                //two more elements are included for the number of epsilon edges attached and the average regular edge distance.
                bool[] newValidElems = new bool[validElems.Length+2];
                Array.Copy(validElems, 0, newValidElems, 0, validElems.Length);
                newValidElems[validElems.Length] = true;
                newValidElems[validElems.Length+1] = true;
                validElems = newValidElems;
            }
            this.candidate.initialDistance = DistanceCalculatorFactory.getCalculator(DistanceCalculatorKind.Euclidean).calculateLength(candidate.standardizedDistanceVector, validElems);
            // A NaN length, for example from the NaN neighbour slot, becomes 1.0 so the node still
            // has a finite distance.
            if (double.IsNaN(candidate.initialDistance)) {
                candidate.initialDistance = 1.0d;
            }
            candidate.nplus1Distance = candidate.initialDistance;
            candidate.nDistance = candidate.initialDistance;
        }
        
        /// <summary>
        /// Smallest non-NaN entry of the standardized vector, or double.MaxValue when the vector is
        /// null or every entry is NaN.
        /// </summary>
        public double getStandardizedDistanceVectorSmallestElement() {
            double smallest = double.MaxValue;
            if (candidate.standardizedDistanceVector != null) {
                for(int i=0; i<candidate.standardizedDistanceVector.Length; i++) {
                    if (double.IsNaN(candidate.standardizedDistanceVector[i])) {
                        continue;
                    }
                    smallest = System.Math.Min(smallest, candidate.standardizedDistanceVector[i]);
                }
            }
            return smallest;
        }
        /// <summary>
        /// Subtracts the given value from each entry; NaN entries stay NaN. With [-1.5, 0.5, NaN]
        /// and -1.5, the result is [0, 2.0, NaN].
        /// </summary>
        public void adjustStandardizedDistanceVector(double smallest) {
            if (candidate.standardizedDistanceVector != null) {
                for(int i=0; i<candidate.standardizedDistanceVector.Length; i++) {
                    candidate.standardizedDistanceVector[i] = candidate.standardizedDistanceVector[i] - smallest;
                }
            }
        }
        
        /// <summary>
        /// Keeps a memo in duplicates so a node reached twice is copied once. The copy wraps a
        /// duplicated candidate, starts with empty edge sets, and is not stored in any factory
        /// cache.
        /// </summary>
        public GraphNode duplicate(DictionaryJ<GraphElement, GraphElement> duplicates) {
            PairUpGraphNode dup = (PairUpGraphNode)duplicates.get(this);
            if (dup != null) {
                return dup;
            }
            
            PairUpCandidate clone_candidate = candidate.duplicate();
            dup = new PairUpGraphNode(clone_candidate);
            duplicates.put(this, dup);
            return dup;
        }
    }
}
