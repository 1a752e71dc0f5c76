/*
 * Finds divergence by running FindState with a goal that looks, from each reached state, for a
 * cycle of tau steps with FindTauLoop. A cache shared by all these calls records states already
 * shown to reach no tau cycle, so later calls skip them. When a cycle is found, the trace to the
 * divergent state is joined with the cycle's path. LoopIndex is then shifted to count from the
 * start of the joined trace.
 */
using System.Collections.Generic;
using System.Text;
using OBLAVIK.Common.Classes.DataStructure;
using OBLAVIK.Common.Classes.LTS;

namespace OBLAVIK.Common.Classes.Assertion
{
    /// <summary>
    /// Divergence freedom: no reachable state can do tau steps forever. The counterexample is the
    /// trace to a tau cycle followed by the cycle, which starts at LoopIndex.
    /// </summary>
    public class AssertionDivergence : AssertionBase
    {
        /// <summary>
        /// Index in CounterExampleTrace where the repeated tau steps begin; -1 when there is none.
        /// </summary>
        public int LoopIndex = -1;

        public AssertionDivergence()
        {
            AssertionType = AssertionType.Divergence;
        }

        public AssertionDivergence(ProcessBase processDef) : this()
        {
            ProcessDef = processDef;
        }

        public override string ToString()
        {
            return StartingProcess + " divergencefree";
        }

        public override void RunVerification()
        {
            // Reset so that a VALID run leaves no stale index for GetCounterxampleString.
            LoopIndex = -1;
            Dictionary<string, bool> cache = new Dictionary<string, bool>();
            List<ConfigurationBase> loop = null;
            List<ConfigurationBase> prefix = FindState((state, nexts) =>
            {
                List<ConfigurationBase> path = new List<ConfigurationBase>();
                int index = FindTauLoop(state, path, cache);
                if (index < 0)
                {
                    return false;
                }
                // Set only when a cycle is found, and FindState returns right after the goal
                // holds, so loop belongs to the last state of prefix.
                loop = path;
                LoopIndex = index;
                return true;
            }, UseBreadthFirst());

            if (prefix == null)
            {
                CounterExampleTrace = new List<ConfigurationBase>();
                VerificationResult = CancelRequested ? VerificationResultType.UNKNOWN : VerificationResultType.VALID;
                return;
            }

            // the loop path starts with the divergent state itself, the last state of the prefix
            List<ConfigurationBase> trace = new List<ConfigurationBase>(prefix);
            trace.AddRange(loop.GetRange(1, loop.Count - 1));
            // LoopIndex was an index into loop. For a prefix [s0, s1, s2] and a loop [s2, t, u, t]
            // with index 1, the trace is [s0, s1, s2, t, u, t] and LoopIndex becomes 1 + 2 = 3,
            // the first t.
            LoopIndex += prefix.Count - 1;
            CounterExampleTrace = trace;
            VerificationResult = VerificationResultType.INVALID;
        }

        public override void GetCounterxampleString(StringBuilder sb)
        {
            base.GetCounterxampleString(sb);
            if (LoopIndex >= 0 && CounterExampleTrace != null && LoopIndex < CounterExampleTrace.Count)
            {
                sb.AppendLine("The tau steps from " + CounterExampleTrace[LoopIndex].GetDisplayEvent() + " (step " + LoopIndex + ") on repeat forever.");
            }
        }

        /// <summary>
        /// Looks for a cycle of tau steps reachable from start by tau steps. When found, path holds
        /// the configurations from start along the tau steps, ending with the return to
        /// path[result]; otherwise returns -1. States found divergence free are cached (false).
        /// </summary>
        public static int FindTauLoop(ConfigurationBase start, List<ConfigurationBase> path, Dictionary<string, bool> cache)
        {
            // onPath maps the ID of each configuration on the current depth-first path to its
            // position in path; the stack holds, for each of them, the tau successors still to
            // try.
            Dictionary<string, int> onPath = new Dictionary<string, int>();
            Stack<IEnumerator<ConfigurationBase>> stack = new Stack<IEnumerator<ConfigurationBase>>();

            string startID = start.GetID();
            if (cache.ContainsKey(startID))
            {
                return -1;
            }
            path.Add(start);
            onPath.Add(startID, 0);
            stack.Push(TauSteps(start).GetEnumerator());

            while (stack.Count > 0)
            {
                IEnumerator<ConfigurationBase> steps = stack.Peek();
                if (steps.MoveNext())
                {
                    ConfigurationBase next = steps.Current;
                    string id = next.GetID();
                    int index;
                    // A successor already on the path closes a tau cycle; for example, s -> t -> s
                    // gives path [s, t, s] and returns 0.
                    if (onPath.TryGetValue(id, out index))
                    {
                        path.Add(next);
                        return index;
                    }
                    // Only the key is consulted: a cached state was fully explored without
                    // reaching a tau cycle.
                    if (cache.ContainsKey(id))
                    {
                        continue;
                    }
                    onPath.Add(id, path.Count);
                    path.Add(next);
                    stack.Push(TauSteps(next).GetEnumerator());
                }
                else
                {
                    // All tau successors of the path's last state were explored without a cycle,
                    // so it is cached and removed from the path.
                    stack.Pop();
                    ConfigurationBase done = path[path.Count - 1];
                    string id = done.GetID();
                    cache[id] = false;
                    onPath.Remove(id);
                    path.RemoveAt(path.Count - 1);
                }
            }
            return -1;
        }

        /// <summary>
        /// Lazy: MakeOneMove runs only when the enumerator is first advanced.
        /// </summary>
        private static IEnumerable<ConfigurationBase> TauSteps(ConfigurationBase config)
        {
            foreach (ConfigurationBase next in config.MakeOneMove())
            {
                if (Automata.IsTau(next.Event))
                {
                    yield return next;
                }
            }
        }
    }
}
