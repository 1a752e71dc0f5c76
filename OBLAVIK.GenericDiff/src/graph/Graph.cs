/*
 * Models the elements of a diff graph. Each one carries a type, a label and optional info
 * descriptors, and can measure its distance to another element or to nothing. compareTo builds a
 * per-component distance vector, with info distances scaled by the type distance, and distanceTo
 * reduces that vector to a Euclidean length. The distance to nothing is computed lazily and cached
 * in stages: an initial vector, a working copy that standardizeDistanceToNone and
 * adjustDistanceToNoneVector edit in place, and a scalar that computeInitialDistanceToNone and
 * updateDistanceToNoneValue refresh. ConcreteGraphNode adds a side, typed edge buckets and an
 * optional nested Graph compared as an extra component; QualifiedGraphNode adds a parent that
 * takes part in its label and equality.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Linq;

namespace OBLAVIK.GenericDiff.graph
{
    public abstract class AbstractGraphElement : GraphElement
    {
        /// <summary>
        /// Subclasses assign this; ConcreteGraphNode takes it from Graph.IDGenerator, and it is the
        /// id written by exportedInfos and by the selection export.
        /// </summary>
        protected int uniqueid;

        protected string label;

        private TypeDescriptor elementType;

        /// <summary>
        /// Stays null until attachInfoDescriptor receives a non-null descriptor; compareTo and the
        /// distance-to-nothing vector each handle the null case separately.
        /// </summary>
        protected InfoDescriptor elementInfo;

        public object additionalInfo = null;

        /// <summary>
        /// Starts at 1 in the constructor; it is only read, written and exported through the
        /// accessors below.
        /// </summary>
        private int quota;

        /// <summary>
        /// The initial vector is computed once and survives resetDistanceToNone. The working vector
        /// is a copy of it that standardization and shifting edit. The two scalars cache the
        /// working vector's length and the neighbor-inclusive sum.
        /// </summary>
        protected double[] initialDistanceToNoneVector;
        protected double[] distanceToNoneVector;
        protected double distanceToNone;
        protected double distanceToNoneIncludeNeighbors;
        protected bool distanceToNoneIncludeNeighborsComputed;

        protected AbstractGraphElement(String label, TypeDescriptor elementType)
        {
            this.label = label;
            this.elementType = elementType;
            this.quota = 1;
        }

        ////////////////////////////////////////////////////////////////////////
        /// basic methods
        ////////////////////////////////////////////////////////////////////////

        public override int GetHashCode()
        {
             // Hashes label and type only, the same fields Equals compares, so elements that
             // Equals treats as equal get equal hashes; a null label or type would throw here.
             int prime = 31;
             int result = 1;
             result = prime * result + this.label.GetHashCode();
             result = prime * result + this.elementType.GetHashCode();
             return result;
        }

        /**
         * Note: only label and type are checked. Hence this function does not check if two graph elements are identical.
         */
        public override bool Equals(Object obj)
        {
            // Any subclass instance qualifies, so two different kinds of element with the same
            // label and type compare equal.
            if(!(obj is AbstractGraphElement))
              return false;
            AbstractGraphElement other = (AbstractGraphElement)obj;
            return this.label.Equals(other.label) && this.elementType.Equals(other.elementType);
        }

        public virtual double[] compareTo(GraphElement element)
        {
            // A matched node is unwrapped, so the comparison runs against the node it wraps.
            if (element is MatchedGraphNode)
                element = ((MatchedGraphNode)element).getNode();
            if (!(element is AbstractGraphElement))
                throw new IncomparableException(this, element);

            AbstractGraphElement other = (AbstractGraphElement)element;
        
            // A NaN type distance means the two types cannot be compared at all, and comparison
            // stops with IncomparableException.
            double dist_type = this.elementType.compareTo(other.elementType);
            if (Double.IsNaN(dist_type))
                throw new IncomparableException(this.elementType, other.elementType);

            double[] dists_info = null;
            // When only one side has info, the other side's distance to nothing is used as the
            // comparison. It is cloned because compareToNone returns the cached working vector,
            // which the scaling loop below would otherwise change. When both sides lack info, the
            // result is a single component of 1.0.
            if (this.elementInfo != null && other.elementInfo != null)
                dists_info = this.elementInfo.compareTo(other.elementInfo);
            else if (this.elementInfo == null && other.elementInfo == null)
                dists_info = new double[] { 1.0d };
            else if (this.elementInfo == null && other.elementInfo != null)
                dists_info = (double[])other.compareToNone().Clone();
            else if (this.elementInfo != null && other.elementInfo == null)
                dists_info = (double[])this.compareToNone().Clone();

            // attach a weight to each distance
            for (int i = 0; i < dists_info.Length; i++)
                dists_info[i] *= dist_type;

            // Every info component has been multiplied by the type distance; for example, a type
            // distance of 0.5 with info distances {0.2, 0.8} gives {0.1, 0.4}.
            return dists_info;
        }

        public virtual double distanceTo(GraphElement element)
        {
            // Takes the Euclidean length of the compareTo vector over the components that this
            // element's LeafTypeDescriptor marks as valid; the cast requires the type to be a
            // LeafTypeDescriptor.
            return diff.DistanceCalculatorFactory.getCalculator(diff.DistanceCalculatorKind.Euclidean)
                   .calculateLength(this.compareTo(element), ((LeafTypeDescriptor)this.elementType).getValidDistanceElements());
        }

        protected virtual double[] computeInitialDistanceToNoneVector() 
        {
            if (this.initialDistanceToNoneVector == null)
            {
                // With no info, the vector is a single NaN component, which the NaN checks
                // elsewhere skip as having no measurable distance.
                if (this.elementInfo == null)
                    this.initialDistanceToNoneVector = new double[] { Double.NaN };
                else
                    this.initialDistanceToNoneVector = this.elementInfo.compareToNone();
            }
            return this.initialDistanceToNoneVector;
        }

        public virtual double[] compareToNone()
        {
            if (this.distanceToNoneVector == null)
            {
                // The working vector is a separate copy, so standardizeDistanceToNone and
                // adjustDistanceToNoneVector can edit it while the initial vector, which
                // exportedInfos also reports, stays as computed. The scalar is taken from the
                // unedited copy.
                this.initialDistanceToNoneVector = this.computeInitialDistanceToNoneVector();
                this.distanceToNoneVector = new double[this.initialDistanceToNoneVector.Length];
                Array.Copy(this.initialDistanceToNoneVector, 0, this.distanceToNoneVector, 0, this.initialDistanceToNoneVector.Length);
                this.distanceToNone = diff.DistanceCalculatorFactory.getCalculator(diff.DistanceCalculatorKind.Euclidean)
                                      .calculateLength(this.distanceToNoneVector, ((LeafTypeDescriptor)this.elementType).getValidDistanceElements());
            }
            // Returns the cached array itself; any caller that writes to it changes this element's
            // state, which is why compareTo clones it.
            return this.distanceToNoneVector;
        }

        public virtual double DistanceToNone()
        {
            if (this.distanceToNoneVector == null)
                this.compareToNone();
            return this.distanceToNone;
        }

        public abstract double DistanceToNoneIncludeNeighbors(bool includeNeighbors);

        public virtual void standardizeDistanceToNone(double[] means, double[] stddevs, double[] maxs, double[] sums)
        {
            // Makes sure the working vector exists. All four arrays must match its length, but
            // only means and stddevs are used below.
            this.compareToNone(); // lazy get
            if (this.distanceToNoneVector.Length != means.Length || this.distanceToNoneVector.Length != stddevs.Length 
                || this.distanceToNoneVector.Length != maxs.Length || this.distanceToNoneVector.Length != sums.Length)
                throw new IncomparableException(this.distanceToNoneVector.Length, means.Length);
            for (int i = 0; i < this.distanceToNoneVector.Length; i++)
            {
                // NaN components stay NaN. Every other component becomes a z-score: 5 with mean 3
                // and stddev 2 becomes 1. A stddev of 0 turns a nonzero difference into an
                // infinity, which is replaced by NaN. The scalar distanceToNone is not touched
                // here.
                if (!Double.IsNaN(this.distanceToNoneVector[i]))
                {
                    this.distanceToNoneVector[i] = this.distanceToNoneVector[i] - means[i];
                    this.distanceToNoneVector[i] = this.distanceToNoneVector[i] / stddevs[i];
                    if (Double.IsInfinity(this.distanceToNoneVector[i]))
                        this.distanceToNoneVector[i] = Double.NaN;
                }
            }
        }

        public void computeInitialDistanceToNone()
        {
            // Recomputes the scalar from whatever the working vector holds now, so after
            // standardizeDistanceToNone it measures the standardized vector.
            this.distanceToNone = diff.DistanceCalculatorFactory.getCalculator(diff.DistanceCalculatorKind.Euclidean)
                                      .calculateLength(this.distanceToNoneVector, ((LeafTypeDescriptor)this.elementType).getValidDistanceElements());
        }

        public void updateDistanceToNoneValue(double mean, double stddev)
        {
            // Standardizes the scalar itself: 4 with mean 2 and stddev 1 becomes 2. As in the
            // vector case, an infinity from a zero stddev becomes NaN.
            this.distanceToNone -= mean;
            this.distanceToNone /= stddev;
            if (Double.IsInfinity(this.distanceToNone))
                this.distanceToNone = Double.NaN;
        }

        public virtual void resetDistanceToNone()
        {
            // The initial vector is kept, so the next compareToNone rebuilds the working copy from
            // it without recomputing info distances. The neighbor sum goes back to 0 because
            // DistanceToNoneIncludeNeighbors adds into that field.
            this.distanceToNoneVector = null;
            this.distanceToNone = 0;
            this.distanceToNoneIncludeNeighbors = 0;
            this.distanceToNoneIncludeNeighborsComputed = false;
        }

        ///////////////////////////////////////////////////////////////////////////
        /// Getters
        ///////////////////////////////////////////////////////////////////////////

        public virtual String getLabel()
        {
            return this.label;
        }

        public TypeDescriptor getElementType()
        {
            return this.elementType;
        }
        
        public int getMatchingQuota()
        {
            return this.quota;
        }
        public void setMatchingQuota(int quota)
        {
            this.quota = quota;
        }

        public int getid()
        {
            return this.uniqueid;

        }

        public void attachInfoDescriptor(InfoDescriptor descriptor)
        {
            // Null is ignored. The first descriptor is stored as its duplicate(). A second one
            // turns a vector- or set-based leaf descriptor into a composite holding both, and
            // later ones are attached to that composite. In those cases the added descriptor is
            // not duplicated. If the current descriptor is of any other kind, nothing changes.
            if(descriptor == null)
                return;
            if (this.elementInfo == null)
            {
                this.elementInfo = (InfoDescriptor)descriptor.duplicate();
            }
            else if (this.elementInfo is VectorBasedLeafInfoDescriptor || this.elementInfo is SetBasedLeafInfoDescriptor)
            {
                this.elementInfo = new CompositeInfoDescriptor(this.elementInfo, descriptor);
            }
            else if (this.elementInfo is CompositeInfoDescriptor)
            {
                ((CompositeInfoDescriptor)this.elementInfo).attach(descriptor);
            }
        }

        public void setAdditionalInfo(Object _additionalInfo)
        {
           this.additionalInfo = _additionalInfo;

        }

        public override String ToString()
        {
            // The bracket stays empty when there is no additional info.
            return String.Format("{0}:{1} [{2}]", this.elementType.ToString(), this.label, this.additionalInfo == null ? "" : this.additionalInfo.ToString());
        }

        public void adjustDistanceToNoneVector(double smallest)
        {
            // Subtracts the given value from every component; NaN stays NaN. Given the result of
            // getDistanceToNoneVectorSmallestElement, the smallest valid component becomes 0: {2,
            // NaN, 5} shifted by 2 gives {0, NaN, 3}. Nothing happens before the working vector
            // exists.
            if (this.distanceToNoneVector != null)
            {
                for (int i = 0; i < this.distanceToNoneVector.Length; i++)
                {
                    this.distanceToNoneVector[i] = this.distanceToNoneVector[i] - smallest;
                }
            }
        }

        public double getDistanceToNoneVectorSmallestElement()
        {
            // NaN components are skipped, so the result is Double.MaxValue when the vector is
            // missing, empty or entirely NaN.
            double smallest = Double.MaxValue;
            if (this.distanceToNoneVector != null)
            {
                for (int i = 0; i < this.distanceToNoneVector.Length; i++)
                {
                    if (!Double.IsNaN(this.distanceToNoneVector[i]))
                        smallest = Math.Min(smallest, this.distanceToNoneVector[i]);
                }
            }
            return smallest;
        }

        public virtual Object[] exportedInfos
        {
            get
            {
                // The row is, in order: id, type, label, additional info, info descriptor, initial
                // vector, scalar distance (-1.0 for NaN), working vector and quota. Missing text
                // values are written as empty strings.
                return new Object[] 
                { 
  	                this.getid(),
                    this.getElementType().ToString(),
                    this.getLabel(),
                    this.additionalInfo == null ? "" : this.additionalInfo.ToString(),
                    this.elementInfo == null ? "" : this.elementInfo.ToString(),
                    this.initialDistanceToNoneVector == null ? "" : utility.Utils.doubleArrayToString(this.initialDistanceToNoneVector),
                    Double.IsNaN(this.distanceToNone) ? -1.0 : this.distanceToNone,
                    this.distanceToNoneVector == null ? "" : utility.Utils.doubleArrayToString(this.distanceToNoneVector),
                    this.quota
                };
            }
        }
    }

    ///////////////////////////////
    /// concrete graph nodes
    ///////////////////////////////

    public class ConcreteGraphNode : AbstractGraphElement, GraphNode
    {
        /// <summary>
        /// Equals depends on this: nodes on the same side are equal only when they are the same
        /// object.
        /// </summary>
        public Side side;

        protected bool noPairupIdenticalNodesWithOthers;
        protected bool compareAdditionalInfo;

        /// <summary>
        /// Edges are bucketed by their own element type. A bucket is removed once it becomes empty,
        /// so hasForwardEdges and hasBackwardEdges report whether any edge remains.
        /// </summary>
        private utility.DictionaryJ<TypeDescriptor, ICollection<GraphEdge>> forwardEdges = new utility.DictionaryJ<TypeDescriptor, ICollection<GraphEdge>>();
        private utility.DictionaryJ<TypeDescriptor, ICollection<GraphEdge>> backwardEdges = new utility.DictionaryJ<TypeDescriptor, ICollection<GraphEdge>>();

        public ConcreteGraphNode(String label, String nodeTypeKey, Side side, bool noPairupIdenticalNodesWithOthers, bool compareAdditionalInfo)
            : base(label, TypeDescriptorFactory.@get(nodeTypeKey))
        {
            this.side = side;
            this.uniqueid = Graph.IDGenerator.requestid();
            // The flag comes from this node's leaf type descriptor; the cast requires the type to
            // be a LeafTypeDescriptor.
            this.noPairupIdenticalNodesWithOthers = ((LeafTypeDescriptor)this.getElementType()).noPairupIdenticalElementsWithOthers();
            this.compareAdditionalInfo = compareAdditionalInfo;
        }

        public override int GetHashCode()
        {
   		    // Nodes that are equal across sides share label and type, and a node is always equal
   		    // to itself, so the base hash stays consistent with Equals.
   		    return base.GetHashCode();
	    }

        /**
         * Two concrete graph node are equal iff they are the same object OR they are from both left and right side and they have the same label and type.
         */
        public override bool Equals(Object obj)
        {
            if (!(obj is ConcreteGraphNode))
                return false;

            ConcreteGraphNode other = (ConcreteGraphNode)obj;

            if (this.side.Equals(other.side))
                return this == other;
            else
            {
                // Nodes on opposite sides are equal only when their type allows identical elements
                // to pair up, and only when label and type then match.
                if (!this.noPairupIdenticalNodesWithOthers)
                    return false;
                else
                    return base.Equals(obj);
            }
        }

        public override double DistanceToNoneIncludeNeighbors(bool includeNeighbors)
        {
            // The first result is cached until resetDistanceToNone, so includeNeighbors has no
            // effect on later calls.
            if (this.distanceToNoneIncludeNeighborsComputed)
                return this.distanceToNoneIncludeNeighbors;

            // Sums the node's own distance with the distance to nothing of each forward and
            // backward edge, skipping NaNs. For example, own 1.5 with edges at 0.5 and NaN gives
            // 2.0.
            double d1 = this.DistanceToNone();
            bool isNaN = true;
            if (!Double.IsNaN(d1))
            {
                isNaN = false;
                this.distanceToNoneIncludeNeighbors += d1;
            }

            if (includeNeighbors)
            {
                foreach (ICollection<GraphEdge> edges in this.forwardEdges.Values)
                    foreach (GraphEdge edge in edges)
                    {
                        double d2 = edge.DistanceToNone();
                        if (!Double.IsNaN(d2))
                        {
                            isNaN = false;
                            this.distanceToNoneIncludeNeighbors += d2;
                        }
                    }

                foreach (ICollection<GraphEdge> edges in this.backwardEdges.Values)
                    foreach (GraphEdge edge in edges)
                    {
                        double d2 = edge.DistanceToNone();
                        if (!Double.IsNaN(d2))
                        {
                            isNaN = false;
                            this.distanceToNoneIncludeNeighbors += d2;
                        }
                    }
            }
            this.distanceToNoneIncludeNeighborsComputed = true;

            // The result is NaN only when nothing contributed, such as a NaN own distance with no
            // edges or only NaN edges.
            if (isNaN)
                this.distanceToNoneIncludeNeighbors = Double.NaN;
            return this.distanceToNoneIncludeNeighbors;
        }

        /////////////////////////
        /// mutators
        /////////////////////////

        public void attachBackwardEdge(GraphEdge edge)
        {
            ICollection<GraphEdge> edges = null;
            // Creates the bucket for the edge's type on first use; a second attach of the same
            // edge adds it again.
            if (!this.backwardEdges.ContainsKey(edge.getElementType()))
            {
                edges = new List<GraphEdge>();
                this.backwardEdges.Add(edge.getElementType(), edges);
            }
            else
                edges = this.backwardEdges[edge.getElementType()];
		    edges.Add(edge);
        }

        public void attachForwardEdge(GraphEdge edge)
        {
            ICollection<GraphEdge> edges = null;
            if (!this.forwardEdges.ContainsKey(edge.getElementType()))
            {
                edges = new List<GraphEdge>();
                this.forwardEdges.Add(edge.getElementType(), edges);
            }
            else
                edges = this.forwardEdges[edge.getElementType()];
		    edges.Add(edge);
        }

        public void removeBackwardEdge(GraphEdge edge)
        {
            // Only the first occurrence is removed; an empty bucket is then dropped to keep the
            // bucket rule above.
            ICollection<GraphEdge> edges = this.backwardEdges.get(edge.getElementType());
            if (edges != null)
            {
                edges.Remove(edge);
                if (edges.Count == 0)
                    this.backwardEdges.Remove(edge.getElementType());
            }
        }

        public void removeForwardEdge(GraphEdge edge)
        {
            ICollection<GraphEdge> edges = this.forwardEdges.get(edge.getElementType());
            if (edges != null)
            {
                edges.Remove(edge);
                if (edges.Count == 0)
                    this.forwardEdges.Remove(edge.getElementType());
            }
        }

        public void clearBackwardEdges()
        {
            this.backwardEdges.Clear();
        }

        public void clearForwardEdges()
        {
            this.forwardEdges.Clear();
        }

        public ICollection<GraphEdge> getBackwardEdges(TypeDescriptor type)
        {
            // Returns the stored bucket itself, so changes to it change this node's edges.
            return this.backwardEdges.get(type);
        }

        public ICollection<GraphEdge> getForwardEdges(TypeDescriptor type)
        {
            return this.forwardEdges.get(type);
        }

        public ICollection<GraphEdge> getBackwardEdges()
        {
            // Builds a fresh list each call, so callers may change it without affecting the node.
            List<GraphEdge> union = new List<GraphEdge>();
            foreach (ICollection<GraphEdge> edges in this.backwardEdges.Values)
                union.AddRange(edges);
            return union;
        }

        public ICollection<GraphEdge> getForwardEdges()
        {
            List<GraphEdge> union = new List<GraphEdge>();
            foreach (ICollection<GraphEdge> edges in this.forwardEdges.Values)
                union.AddRange(edges);
            return union;
        }

        public bool hasBackwardEdges()
        {
   		    // Counts type buckets, which are never left empty.
   		    return this.backwardEdges.Count > 0;
        }

        public bool hasForwardEdges()
        {
   		    return this.forwardEdges.Count > 0;
        }

        ///////////////////////
        /// comparison
        //////////////////////

        public override double[] compareTo(GraphElement element)
        {
            if (element is MatchedGraphNode)
                element = ((MatchedGraphNode)element).getNode();
            if (!(element is ConcreteGraphNode))
                throw new IncomparableException(this, element);

            ConcreteGraphNode other = (ConcreteGraphNode)element as ConcreteGraphNode;
            // Starts empty, so the result can hold only the additional-info component.
            double[] dists = new double[0];

            // The base comparison is skipped only when neither node has info and both additional
            // infos will be compared; base.compareTo would otherwise add a meaningless {1.0}
            // component.
            if (this.elementInfo != null || other.elementInfo != null || !this.compareAdditionalInfo || this.additionalInfo == null || other.additionalInfo == null)
                dists = base.compareTo(element);

            // The nested-graph distance is appended as the last component; for example, info
            // distances {0.1, 0.4} with a graph distance of 0.7 give {0.1, 0.4, 0.7}.
            // additionalInfo must be a Graph here.
            if (this.compareAdditionalInfo && this.additionalInfo != null && other.additionalInfo != null)
            {
                double[] dists2 = new double[dists.Length + 1];
                Array.Copy(dists, 0, dists2, 0, dists.Length);
                dists = dists2;
                dists[dists.Length - 1] = ((Graph)this.additionalInfo).computeDistance((Graph)other.additionalInfo);
            }

            return dists;
        }

        protected override double[] computeInitialDistanceToNoneVector()
        {
            if (this.initialDistanceToNoneVector == null)
            {
                // Mirrors compareTo, so both vectors have the same layout.
                if (this.elementInfo != null || !this.compareAdditionalInfo || this.additionalInfo == null)
                    this.initialDistanceToNoneVector = base.computeInitialDistanceToNoneVector();
                else
                    this.initialDistanceToNoneVector = new double[0];

                if (this.compareAdditionalInfo && this.additionalInfo != null)
                {
                    double[] initDist2 = new double[this.initialDistanceToNoneVector.Length + 1];
                    Array.Copy(this.initialDistanceToNoneVector, 0, initDist2, 0, this.initialDistanceToNoneVector.Length);
                    this.initialDistanceToNoneVector = initDist2;
                    // The nested graph's distance to nothing is measured against the empty graph.
                    this.initialDistanceToNoneVector[this.initialDistanceToNoneVector.Length - 1] = 
                            ((Graph)this.additionalInfo).computeDistance(Graph.emptyGraph);
                }
            }
            return this.initialDistanceToNoneVector;
        }

        public GraphNode duplicate(utility.DictionaryJ<GraphElement, GraphElement> duplicates)
        {
            // The map memoizes copies, so a node reached several times during a duplication is
            // copied once.
            ConcreteGraphNode copy = (ConcreteGraphNode)duplicates.@get(this);
            if (copy == null)
            {
                // The copy gets a new unique id and takes its flag again from its type. Edges are
                // not copied, and additionalInfo refers to the same object.
                copy = new ConcreteGraphNode(this.getLabel(), this.getElementType().ToString(), this.side, 
                                             false, this.compareAdditionalInfo);
                copy.attachInfoDescriptor(this.elementInfo);
                copy.setAdditionalInfo(this.additionalInfo);
                duplicates.put(this, copy);
            }
            return (GraphNode)copy;
	    }

        public override string ToString()
        {
            return base.ToString() + String.Format("[{0}]", this.side);
        }
    }

    public class QualifiedGraphNode : ConcreteGraphNode, GraphNode
    {
        /// <summary>
        /// Has no effect on distances, but takes part in label, hash and cross-side equality.
        /// </summary>
        private GraphNode parent;

        public QualifiedGraphNode(String label, String nodeTypeKey, Side side, bool noPairupIdenticalNodesWithOthers, bool compareAdditionalInfo)
            : base(label, nodeTypeKey, side, noPairupIdenticalNodesWithOthers, compareAdditionalInfo) { }

        public override int GetHashCode()
        {
            int prime = 31;
            int result = 1;
            result = prime * result + base.GetHashCode();
            // A null parent contributes 0.
            result = prime * result + (parent == null ? 0 : parent.GetHashCode());
            return result;
        }

        public override bool Equals(Object obj)
        {
            if (!(obj is QualifiedGraphNode))
                return false;

            QualifiedGraphNode other = (QualifiedGraphNode)obj;
            // On opposite sides, equality needs the base rule and parents that are both null, the
            // same object or equal in turn, which recurses up the chain.
            if (this.side.Equals(other.side))
                return this == other;
            else if (base.Equals(obj))
            {
                if (this.parent == other.parent)
                    return true;
                else if (this.parent != null && other.parent != null)
                    return this.parent.Equals(other.parent);
            }
            return false;
        }  

        public override double[] compareTo(GraphElement element) 
        {
            // Only the base comparison is used; parents have no effect on distance.
            double[] result = base.compareTo(element);
            return result;
        }
        
        public void setParent(GraphNode p)
        {
            this.parent = p;
        }

        public GraphNode duplicate(utility.DictionaryJ<GraphElement, GraphElement> duplicates)
        {
            QualifiedGraphNode copy = (QualifiedGraphNode)duplicates.@get(this);
            if (copy == null)
            {
                copy = new QualifiedGraphNode(base.getLabel(), this.getElementType().ToString(), this.side, false, this.compareAdditionalInfo);
                copy.setAdditionalInfo(this.additionalInfo);
                copy.attachInfoDescriptor(this.elementInfo);
                if(this.parent != null)
                    copy.setParent(this.parent.duplicate(duplicates));
                duplicates.put(this, copy);
            }
            return copy;
        }

        public override String getLabel()
        {
            // Builds the dotted path from the parents' labels: a parent with label A and no parent
            // of its own, and a child b, give ".A.b". Equals and GetHashCode still use the
            // unqualified label field.
            return (this.parent == null ? "" : this.parent.getLabel()) + "." + base.getLabel();
        }

        public override String ToString()
        {
            // Concatenating null yields an empty string, so a node without a parent renders as "."
            // followed by its base text.
            return (this.parent == null ? null : this.parent.ToString()) + "." + base.ToString();
        }
    }
}
