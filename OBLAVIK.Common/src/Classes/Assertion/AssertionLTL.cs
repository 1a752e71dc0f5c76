/*
 * Decides an LTL assertion by one of two searches over the model paired with the Buchi automaton
 * BA, chosen by IsSafety. The first builds the whole reachable product graph breadth first. It
 * then looks for a strongly connected component holding an accepting state on a cycle, and builds
 * the counterexample from the parent chain to that state plus the shortest way back to it. The
 * second tracks, per reached configuration, the set of BA states still able to continue an
 * accepting run, and fails once that set is empty. Both count transitions through Steps and end
 * with UNKNOWN when CancelRequested is set.
 */
using System.Collections.Generic;
using System.Text;
using OBLAVIK.Common.Classes.BA;
using OBLAVIK.Common.Classes.LTS;
using OBLAVIK.Common.Classes.ModuleInterface;

namespace OBLAVIK.Common.Classes.Assertion
{
    /// <summary>
    /// An LTL property of the runs of a process. RunVerificationNegate checks the product of the
    /// model with BA, the automaton of the negated formula: a reachable cycle through an accepting
    /// state is a run violating the formula (the counterexample: a trace and the loop starting at
    /// LoopIndex). RunVerificationSafety (IsSafety) uses BA as the automaton of the formula itself
    /// and looks for a trace after which no run of BA can go on. A state without successors is
    /// taken to repeat forever without an event.
    /// </summary>
    public class AssertionLTL : AssertionBase
    {
        public string LTLString;
        public bool IsSafety;
        public bool IsNegateLiveness;
        /// <summary>
        /// Index in CounterExampleTrace where the repeated part starts; it stays -1 for a safety
        /// counterexample.
        /// </summary>
        public int LoopIndex = -1;

        public AssertionLTL(string ltl)
        {
            LTLString = ltl;
            AssertionType = AssertionType.LTL;
        }

        public AssertionLTL(ProcessBase processDef, string ltl) : this(ltl)
        {
            ProcessDef = processDef;
        }

        public override string ToString()
        {
            return StartingProcess + " |= " + LTLString;
        }

        public override void Initialize(SpecificationBase spec)
        {
            base.Initialize(spec);
            // BA may be null here, so only an existing automaton is initialized with the
            // specification's declarations.
            if (BA != null)
            {
                BA.Initialize(spec.DeclarationDatabase);
            }
        }

        public virtual bool IsProcessLevelFairnessApplicable()
        {
            return false;
        }

        public override void RunVerification()
        {
            if (IsSafety)
            {
                RunVerificationSafety();
            }
            else
            {
                RunVerificationNegate();
            }
        }

        /// <summary>
        /// A product node: Index is its position in the nodes list, Parent is the node it was first
        /// reached from, and Next holds the indexes of its successor nodes, parallel to NextSteps.
        /// </summary>
        private sealed class Node
        {
            public ConfigurationBase Config;
            public State BAState;
            public Node Parent;
            public int Index;
            public List<int> Next = new List<int>();
            // the model step of each edge in Next (its event may differ from that node's Config's)
            public List<ConfigurationBase> NextSteps = new List<ConfigurationBase>();
        }

        /// <summary>
        /// The model steps from config: its successors with their events, or (when it has none)
        /// config itself with no event.
        /// </summary>
        private List<KeyValuePair<ConfigurationBase, string>> Steps(ConfigurationBase config)
        {
            List<KeyValuePair<ConfigurationBase, string>> steps = new List<KeyValuePair<ConfigurationBase, string>>();
            foreach (ConfigurationBase next in config.MakeOneMove())
            {
                steps.Add(new KeyValuePair<ConfigurationBase, string>(next, next.Event));
            }
            Transitions += steps.Count;
            // A configuration without successors gets a stuttering step to itself with a null
            // event, so its runs go on as infinite runs in the product; the step is added after
            // counting, so it is not counted as a transition.
            if (steps.Count == 0)
            {
                steps.Add(new KeyValuePair<ConfigurationBase, string>(config, null));
            }
            return steps;
        }

        public virtual void RunVerificationNegate()
        {
            LoopIndex = -1;
            CounterExampleTrace = new List<ConfigurationBase>();

            // the product graph
            List<Node> nodes = new List<Node>();
            Dictionary<string, int> index = new Dictionary<string, int>();
            Queue<Node> working = new Queue<Node>();

            // The automaton first reads the initial configuration itself, so the initial product
            // nodes pair InitialStep with the BA states after that move.
            foreach (State init in BA.InitialStates)
            {
                foreach (State q in BA.MakeOneMove(init, InitialStep.GlobalEnv, InitialStep.Event))
                {
                    AddNode(nodes, index, working, InitialStep, q, null);
                }
            }

            while (working.Count > 0)
            {
                if (CancelRequested)
                {
                    VerificationResult = VerificationResultType.UNKNOWN;
                    NoOfStates = nodes.Count;
                    return;
                }
                Node current = working.Dequeue();
                foreach (KeyValuePair<ConfigurationBase, string> step in Steps(current.Config))
                {
                    foreach (State q in BA.MakeOneMove(current.BAState, step.Key.GlobalEnv, step.Value))
                    {
                        // Next and NextSteps grow together, so an edge's position gives its model
                        // step.
                        current.Next.Add(AddNode(nodes, index, working, step.Key, q, current));
                        current.NextSteps.Add(step.Key);
                    }
                }
            }
            NoOfStates = nodes.Count;

            Node accepting = FindAcceptingCycle(nodes);
            if (accepting == null)
            {
                VerificationResult = VerificationResultType.VALID;
                return;
            }

            // trace to the accepting node, then round the cycle back to it
            List<ConfigurationBase> trace = new List<ConfigurationBase>();
            for (Node n = accepting; n != null; n = n.Parent)
            {
                trace.Add(n.Config);
            }
            trace.Reverse();
            // For a parent chain [c0, c1, c2] ending at the accepting node, LoopIndex is 2, and
            // PathBack appends the steps of the cycle, whose last one returns to that node.
            LoopIndex = trace.Count - 1;
            trace.AddRange(PathBack(nodes, accepting));
            CounterExampleTrace = trace;
            VerificationResult = VerificationResultType.INVALID;
        }

        private static int AddNode(List<Node> nodes, Dictionary<string, int> index, Queue<Node> working, ConfigurationBase config, State q, Node parent)
        {
            // Product nodes are keyed by configuration ID and BA state name. A node reached again
            // keeps its first parent, which under the breadth-first queue lies on a shortest path.
            string id = config.GetID() + "#" + q.Name;
            int i;
            if (!index.TryGetValue(id, out i))
            {
                i = nodes.Count;
                Node node = new Node { Config = config, BAState = q, Parent = parent, Index = i };
                nodes.Add(node);
                index.Add(id, i);
                working.Enqueue(node);
            }
            return i;
        }

        /// <summary>
        /// An accepting node on a cycle, found through the strongly connected components of the
        /// product (Tarjan), or null.
        /// </summary>
        private static Node FindAcceptingCycle(List<Node> nodes)
        {
            // Iterative Tarjan: each call frame pairs a node with the index of its next edge to
            // follow; order is the discovery number, and low is the smallest discovery number
            // reached among nodes still on sccStack.
            int count = nodes.Count;
            int[] order = new int[count];
            int[] low = new int[count];
            bool[] onStack = new bool[count];
            for (int i = 0; i < count; i++)
            {
                order[i] = -1;
            }
            int counter = 0;
            Stack<int> sccStack = new Stack<int>();
            Stack<KeyValuePair<int, int>> call = new Stack<KeyValuePair<int, int>>();

            for (int root = 0; root < count; root++)
            {
                if (order[root] >= 0)
                {
                    continue;
                }
                call.Push(new KeyValuePair<int, int>(root, 0));
                order[root] = low[root] = counter++;
                sccStack.Push(root);
                onStack[root] = true;

                while (call.Count > 0)
                {
                    KeyValuePair<int, int> frame = call.Pop();
                    int v = frame.Key;
                    int i = frame.Value;
                    List<int> next = nodes[v].Next;
                    if (i < next.Count)
                    {
                        // The frame is pushed back with the next edge index before descending, so
                        // v resumes there once w's frame is done.
                        call.Push(new KeyValuePair<int, int>(v, i + 1));
                        int w = next[i];
                        if (order[w] < 0)
                        {
                            order[w] = low[w] = counter++;
                            sccStack.Push(w);
                            onStack[w] = true;
                            call.Push(new KeyValuePair<int, int>(w, 0));
                        }
                        else if (onStack[w] && order[w] < low[v])
                        {
                            low[v] = order[w];
                        }
                        continue;
                    }

                    // When v is done, the frame on top belongs to the node v was reached from,
                    // which takes over v's low value.
                    if (call.Count > 0 && low[v] < low[call.Peek().Key])
                    {
                        low[call.Peek().Key] = low[v];
                    }

                    // v is the root of a component, whose nodes are v and those above it on
                    // sccStack.
                    if (low[v] == order[v])
                    {
                        List<int> scc = new List<int>();
                        int w;
                        do
                        {
                            w = sccStack.Pop();
                            onStack[w] = false;
                            scc.Add(w);
                        } while (w != v);

                        foreach (int s in scc)
                        {
                            // A component holds a cycle only with more than one node or a
                            // self-loop; a single node without one does not, even if accepting.
                            if (nodes[s].BAState.isFinal && (scc.Count > 1 || nodes[s].Next.Contains(s)))
                            {
                                return nodes[s];
                            }
                        }
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// The steps of the shortest path from the node back to itself (the last one reaches it).
        /// </summary>
        private static List<ConfigurationBase> PathBack(List<Node> nodes, Node start)
        {
            // Breadth-first search from start over Next. parent maps each discovered node to the
            // node it was reached from, so the first edge found into start closes a shortest
            // cycle.
            Dictionary<int, int> parent = new Dictionary<int, int>();
            Queue<int> working = new Queue<int>();
            working.Enqueue(start.Index);
            while (working.Count > 0)
            {
                int v = working.Dequeue();
                foreach (int w in nodes[v].Next)
                {
                    if (w == start.Index)
                    {
                        List<ConfigurationBase> path = new List<ConfigurationBase>();
                        path.Add(Step(nodes[v], w));
                        // Walk the parent links from v back to start, adding the model step of
                        // each edge; reversing puts them in order from start.
                        for (int u = v; u != start.Index; u = parent[u])
                        {
                            path.Add(Step(nodes[parent[u]], u));
                        }
                        path.Reverse();
                        return path;
                    }
                    if (!parent.ContainsKey(w))
                    {
                        parent.Add(w, v);
                        working.Enqueue(w);
                    }
                }
            }
            // Reached only when start has no path back to itself.
            return new List<ConfigurationBase>();
        }

        private static ConfigurationBase Step(Node from, int to)
        {
            // IndexOf takes the first edge to that node, so when several model steps lead to the
            // same node, the first recorded one is used.
            return from.NextSteps[from.Next.IndexOf(to)];
        }

        private sealed class SafetyNode
        {
            public ConfigurationBase Config;
            /// <summary>
            /// The BA states, restricted to useful ones, that runs of BA can be in after the trace
            /// to Config.
            /// </summary>
            public List<State> States;
            public SafetyNode Parent;
        }

        public virtual void RunVerificationSafety()
        {
            LoopIndex = -1;
            CounterExampleTrace = new List<ConfigurationBase>();
            HashSet<State> useful = UsefulStates();

            HashSet<string> visited = new HashSet<string>();
            Queue<SafetyNode> working = new Queue<SafetyNode>();
            List<State> initial = new List<State>();
            foreach (State init in BA.InitialStates)
            {
                initial.AddRange(BA.MakeOneMove(init, InitialStep.GlobalEnv, InitialStep.Event));
            }
            // Restrict keeps only useful states, so an empty set means no run of BA can go on to
            // be accepting.
            SafetyNode start = new SafetyNode { Config = InitialStep, States = Restrict(initial, useful) };
            working.Enqueue(start);
            // Keys combine the configuration with the state set, so a configuration is revisited
            // with each different set.
            visited.Add(Key(start));

            while (working.Count > 0)
            {
                if (CancelRequested)
                {
                    VerificationResult = VerificationResultType.UNKNOWN;
                    NoOfStates = visited.Count;
                    return;
                }
                SafetyNode current = working.Dequeue();
                // Tested on dequeue, so the breadth-first order makes the counterexample a
                // shortest one.
                if (current.States.Count == 0)
                {
                    List<ConfigurationBase> trace = new List<ConfigurationBase>();
                    for (SafetyNode n = current; n != null; n = n.Parent)
                    {
                        trace.Add(n.Config);
                    }
                    trace.Reverse();
                    CounterExampleTrace = trace;
                    VerificationResult = VerificationResultType.INVALID;
                    NoOfStates = visited.Count;
                    return;
                }
                foreach (KeyValuePair<ConfigurationBase, string> step in Steps(current.Config))
                {
                    List<State> targets = new List<State>();
                    foreach (State q in current.States)
                    {
                        // Every current BA state is moved by the step's target valuation and
                        // event, and the union of the results forms the next set.
                        targets.AddRange(BA.MakeOneMove(q, step.Key.GlobalEnv, step.Value));
                    }
                    SafetyNode next = new SafetyNode { Config = step.Key, States = Restrict(targets, useful), Parent = current };
                    if (visited.Add(Key(next)))
                    {
                        working.Enqueue(next);
                    }
                }
            }
            NoOfStates = visited.Count;
            VerificationResult = VerificationResultType.VALID;
        }

        private static string Key(SafetyNode node)
        {
            List<string> names = new List<string>();
            foreach (State s in node.States)
            {
                names.Add(s.Name);
            }
            // Sorting makes the key independent of the order the states were found in; for
            // example, {q2, q1} and {q1, q2} share one key.
            names.Sort(System.StringComparer.Ordinal);
            return node.Config.GetID() + "#" + string.Join(",", names);
        }

        private static List<State> Restrict(List<State> states, HashSet<State> useful)
        {
            List<State> result = new List<State>();
            foreach (State s in states)
            {
                // Duplicates are dropped, and first-seen order is kept.
                if (useful.Contains(s) && !result.Contains(s))
                {
                    result.Add(s);
                }
            }
            return result;
        }

        /// <summary>
        /// The states that start an infinite path (ignoring labels) through states that can reach
        /// an accepting one. For a safety automaton, where each such state is accepting, these are
        /// the states from which an accepting run can go on.
        /// </summary>
        private HashSet<State> UsefulStates()
        {
            HashSet<State> useful = BA.StatesReachingFairSet();
            bool changed = true;
            while (changed)
            {
                changed = false;
                // Iterates over a copy because states are removed from useful inside the loop. A
                // pass that removes any state triggers another, since predecessors may have lost
                // their last useful successor. For example, with s1 -> s2 and no transition from
                // s2 into the set, s2 is dropped, and s1 is dropped no later than the following
                // pass.
                foreach (State s in new List<State>(useful))
                {
                    bool hasNext = false;
                    foreach (Transition t in BA.Transitions)
                    {
                        if (t.FromState == s && useful.Contains(t.ToState))
                        {
                            hasNext = true;
                            break;
                        }
                    }
                    if (!hasNext)
                    {
                        useful.Remove(s);
                        changed = true;
                    }
                }
            }
            return useful;
        }

        public override void GetCounterxampleString(StringBuilder sb)
        {
            base.GetCounterxampleString(sb);
            // Only a run found by RunVerificationNegate has a loop to report.
            if (LoopIndex >= 0 && CounterExampleTrace != null && LoopIndex < CounterExampleTrace.Count)
            {
                sb.AppendLine("The steps after " + CounterExampleTrace[LoopIndex].GetDisplayEvent() + " (step " + LoopIndex + ") repeat forever.");
            }
        }
    }
}
