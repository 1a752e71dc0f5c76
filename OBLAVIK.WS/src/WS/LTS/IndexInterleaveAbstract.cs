/*
 * Represents many interleaved copies of one process by counting how many copies sit at each
 * distinct process state, keyed by ProcessID, instead of keeping every copy. Processes lists the
 * distinct states with the starting state first, and ProcessesCounter holds each state's count. A
 * move lets one copy of a state with a nonzero count step, lowers that count and raises its
 * successor's. The private constructor then normalizes the result: it removes empty states and
 * returns copies that reached Stop to the first state. The ID is built from the sorted state and
 * count pairs, so the same distribution of copies always gives the same ID.
 */
using System.Collections.Generic;
using System.Text;
using OBLAVIK.Common.Classes.Expressions.ExpressionClass;
using OBLAVIK.Common.Classes.LTS;
using static OBLAVIK.Common.Classes.Assertion.DataStore;

namespace OBLAVIK.WS.LTS
{
    /// <summary>
    /// Several copies of one process interleaved, kept as counters: how many copies are at each
    /// process (-1: without bound). It starts with Size copies of the process (a role serving Size
    /// invocations at once, or ||| {Size} @ P); a copy that ends in Stop is ready again as a new
    /// copy of the first process.
    /// </summary>
    public sealed class IndexInterleaveAbstract : WSProcessBase
    {
        /// <summary>
        /// Distinct states of the copies; index 0 is the restart state and is kept even at count 0.
        /// </summary>
        public readonly List<WSProcessBase> Processes;
        /// <summary>
        /// Keyed by ProcessID, so states with equal IDs share one count; -1 means unbounded.
        /// </summary>
        private readonly Dictionary<string, int> ProcessesCounter;
        /// <summary>
        /// The starting number of copies, copied unchanged to every successor; -1 makes
        /// MustBeAbstracted true.
        /// </summary>
        public int ActualSize;

        /// <summary>
        /// With size 3 the state is Processes [P] with counts {P: 3}.
        /// </summary>
        public IndexInterleaveAbstract(ProcessBase process, int size)
        {
            Processes = new List<WSProcessBase>();
            Processes.Add((WSProcessBase)process);
            ProcessesCounter = new Dictionary<string, int>();
            ProcessesCounter.Add(process.ProcessID, size);
            ActualSize = size;
            BuildID();
        }

        /// <summary>
        /// Rebuilds from a list and counts that MoveOneCopy or With may have left unnormalized.
        /// </summary>
        private IndexInterleaveAbstract(List<WSProcessBase> processes, Dictionary<string, int> counters, int size)
        {
            Processes = new List<WSProcessBase>();
            ProcessesCounter = new Dictionary<string, int>();
            ActualSize = size;
            for (int i = 0; i < processes.Count; i++)
            {
                string name = processes[i].ProcessID;
                // States with no copies are dropped, except the first, which has to stay at index
                // 0 as the restart state.
                if (counters[name] == 0 && i > 0)
                {
                    continue;
                }
                // A copy at Stop starts over: {P: 1, Stop: 1} becomes {P: 2}. Index 0 has always
                // been added before this point, so Processes[0] exists.
                if (processes[i] is Stop && i > 0)
                {
                    string first = Processes[0].ProcessID;
                    ProcessesCounter[first] = Increment(ProcessesCounter[first], counters[name]);
                }
                else if (!ProcessesCounter.ContainsKey(name))
                {
                    Processes.Add(processes[i]);
                    ProcessesCounter.Add(name, counters[name]);
                }
            }
            BuildID();
        }

        /// <summary>
        /// Unbounded absorbs: Increment(2, 1) is 3, while Increment(-1, 1) and Increment(2, -1) are
        /// both -1.
        /// </summary>
        private static int Increment(int counter, int by)
        {
            return counter == -1 || by == -1 ? -1 : counter + by;
        }

        private void BuildID()
        {
            List<string> names = new List<string>();
            foreach (WSProcessBase p in Processes)
            {
                // Each state appears as its ID, "*", and its count, so a first state at 0 still
                // shows as "*0".
                names.Add(p.ProcessID + "*" + ProcessesCounter[p.ProcessID]);
            }
            // Sorting makes the ID independent of the order in which states were appended.
            names.Sort(System.StringComparer.Ordinal);
            ProcessID = DataManager.InitializeProcessID("|" + string.Join("=", names));
        }

        public override List<Configuration> MoveOneStep(Configuration eStep, string evt)
        {
            // Ordinary steps and both kinds of synchronous move share the single-copy logic below.
            return MoveOneCopy(p => p.MoveOneStep(eStep, evt));
        }

        public override List<Configuration> SyncOutput(Configuration eStep)
        {
            return MoveOneCopy(p => p.SyncOutput(eStep));
        }

        public override List<Configuration> SyncInput(Configuration eStep, string syncChannel, Expression[] values)
        {
            return MoveOneCopy(p => p.SyncInput(eStep, syncChannel, values));
        }

        /// <summary>The moves of one copy: its counter goes down and its successor's up.</summary>
        private List<Configuration> MoveOneCopy(System.Func<WSProcessBase, List<Configuration>> moves)
        {
            // The counts {P: 1} with P stepping to Q become {P: 0, Q: 1}. A later step of Q to
            // Stop gives {P: 0, Q: 0, Stop: 1}, which the constructor turns back into {P: 1}.
            List<Configuration> result = new List<Configuration>();
            HashSet<string> seen = new HashSet<string>();
            foreach (WSProcessBase process in Processes)
            {
                int count = ProcessesCounter[process.ProcessID];
                // No copy is in this state, so it cannot move.
                if (count == 0)
                {
                    continue;
                }
                foreach (Configuration successor in moves(process))
                {
                    // The current counts are copied so this state stays as it is for the other
                    // moves.
                    Dictionary<string, int> counters = new Dictionary<string, int>(ProcessesCounter);
                    // An unbounded count stays unbounded; otherwise one copy leaves.
                    counters[process.ProcessID] = count == -1 ? -1 : count - 1;
                    List<WSProcessBase> processes = new List<WSProcessBase>(Processes);
                    string id = successor.Process.ProcessID;
                    // A successor already tracked gains a copy; a new one is appended with a count
                    // of 1.
                    if (counters.ContainsKey(id))
                    {
                        counters[id] = Increment(counters[id], 1);
                    }
                    else
                    {
                        processes.Add((WSProcessBase)successor.Process);
                        counters.Add(id, 1);
                    }
                    Configuration next = new Configuration(new IndexInterleaveAbstract(processes, counters, ActualSize), successor.Event, successor.DisplayName, successor.GlobalEnv, successor.IsDataOperation);
                    // Copies in the same state that move the same way produce one successor, since
                    // the key is the resulting ID plus the event.
                    if (seen.Add(next.GetID() + next.Event))
                    {
                        result.Add(next);
                    }
                }
            }
            return result;
        }

        public override List<string> GetEnabled(Configuration eStep)
        {
            List<string> enabled = new List<string>();
            foreach (WSProcessBase p in Processes)
            {
                // Only states that still hold copies contribute events.
                if (ProcessesCounter[p.ProcessID] != 0)
                {
                    OBLAVIK.Common.Classes.Ultility.Ultility.AddList(enabled, p.GetEnabled(eStep));
                }
            }
            return enabled;
        }

        public override List<string> GetGlobalVariables(List<string> visitedDef)
        {
            List<string> result = new List<string>();
            foreach (WSProcessBase p in Processes)
            {
                OBLAVIK.Common.Classes.Ultility.Ultility.AddList(result, p.GetGlobalVariables(visitedDef));
            }
            return result;
        }

        public override string ToString()
        {
            // Shows only the first state, not the other states or the counts.
            return Processes[0].ToString();
        }

        public override ProcessBase ClearConstant(Dictionary<string, Expression> constMapping)
        {
            return With(p => (WSProcessBase)p.ClearConstant(constMapping));
        }

        public override WSProcessBase InstantiateChannels(Dictionary<string, DefinitionRef> visitedDef, Dictionary<string, string> channels, string portNumber)
        {
            return With(p => p.InstantiateChannels(visitedDef, channels, portNumber));
        }

        /// <summary>
        /// Applies the change to every state and moves each count to the changed state's ID, then
        /// normalizes through the private constructor.
        /// </summary>
        private IndexInterleaveAbstract With(System.Func<WSProcessBase, WSProcessBase> change)
        {
            List<WSProcessBase> processes = new List<WSProcessBase>(Processes.Count);
            Dictionary<string, int> counters = new Dictionary<string, int>(Processes.Count);
            foreach (WSProcessBase p in Processes)
            {
                WSProcessBase changed = change(p);
                processes.Add(changed);
                counters[changed.ProcessID] = ProcessesCounter[p.ProcessID];
            }
            return new IndexInterleaveAbstract(processes, counters, ActualSize);
        }

        public override List<string> GetInitialRole(List<string> visitedDef)
        {
            // Every copy starts as the first state, so the role questions and synthesis below are
            // answered by it alone.
            return Processes[0].GetInitialRole(visitedDef);
        }

        public override void GetAllRoles(List<string> visitedDef, List<string> roles)
        {
            Processes[0].GetAllRoles(visitedDef, roles);
        }

        public override bool IsStronglyConnected(List<string> visitedDef, string initRole, string endRole)
        {
            return Processes[0].IsStronglyConnected(visitedDef, initRole, endRole);
        }

        public override WSProcessBase ForwardSynthesize(Dictionary<string, Definition> definitionDatabase, List<string> visitedDef, Dictionary<string, string> channels, string initRole, string endRole)
        {
            return Processes[0].ForwardSynthesize(definitionDatabase, visitedDef, channels, initRole, endRole);
        }

        public override WSProcessBase GenerateOrchestrationProcess(List<string> visitedDef, string role, IntConstant variableCount, Dictionary<string, Definition> synthesisDefinitions)
        {
            return Processes[0].GenerateOrchestrationProcess(visitedDef, role, variableCount, synthesisDefinitions);
        }

        public override bool MustBeAbstracted(List<string> visitedDef)
        {
            // Unbounded copies always require abstraction; otherwise any state that does.
            if (ActualSize == -1)
            {
                return true;
            }
            foreach (WSProcessBase p in Processes)
            {
                if (p.MustBeAbstracted(visitedDef))
                {
                    return true;
                }
            }
            return false;
        }
    }
}
