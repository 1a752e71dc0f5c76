/*
 * Explores the interleaved moves of a list of component processes. Each component can step alone
 * while the others stay put, and when the specification has a synchronous channel, an output of
 * one component is paired with an input of another so both move in one step. Successor states are
 * new IndexInterleave instances built by With, which copies the list and replaces one slot, so a
 * state is not changed in place by these methods. With role names the list keeps its order;
 * without them the constructor flattens nested interleavings, drops Skip and sorts the IDs.
 * Synthesis and projection methods map over the components and rebuild with the same role names.
 */
using System.Collections.Generic;
using System.Text;
using OBLAVIK.Common.Classes.Assertion;
using OBLAVIK.Common.Classes.Expressions.ExpressionClass;
using OBLAVIK.Common.Classes.LTS;
using OBLAVIK.WS.ModelChecking;
using static OBLAVIK.Common.Classes.Assertion.DataStore;

namespace OBLAVIK.WS.LTS
{
    /// <summary>
    /// The interleaving P1 ||| P2 ||| ... of web-service processes; an orchestration is the
    /// interleaving of its roles (RoleNames, one per process, in the same order). Processes that
    /// share a synchronous channel (size 0) move together: an output of one with an input of
    /// another. It terminates when all its processes do.
    /// </summary>
    public sealed class IndexInterleave : WSProcessBase
    {
        /// <summary>
        /// With role names, position i belongs to the i-th role; without them the order carries no
        /// meaning.
        /// </summary>
        public List<WSProcessBase> Processes;
        /// <summary>
        /// Null for a plain interleaving; passed on unchanged to every rebuilt state.
        /// </summary>
        private readonly List<string> RoleNames;

        public IndexInterleave(List<WSProcessBase> processes, List<string> roleNames)
        {
            RoleNames = roleNames;
            List<string> ids = new List<string>();
            // Here the given list itself is kept and the IDs stay in position order, so swapping
            // two roles' processes gives a different ID.
            if (roleNames != null)
            {
                // The roles keep their places, so the i-th process stays the i-th role's.
                Processes = processes;
                foreach (WSProcessBase p in Processes)
                {
                    ids.Add(p.ProcessID);
                }
            }
            else
            {
                // Nested interleavings are flattened; Skip adds nothing, and only Stops leave Stop.
                Processes = new List<WSProcessBase>();
                // Inputs [P, Skip, Stop] leave [P], because a Stop beside other processes is
                // dropped; [Skip, Stop] leaves [Stop] and [Skip, Skip] leaves [Skip], so the list
                // is never empty.
                bool seenStop = false;
                foreach (WSProcessBase p in processes)
                {
                    if (p is IndexInterleave && (p as IndexInterleave).RoleNames == null)
                        Processes.AddRange((p as IndexInterleave).Processes);
                    else if (p is Stop)
                        seenStop = true;
                    else if (!(p is Skip))
                        Processes.Add(p);
                }
                if (Processes.Count == 0)
                {
                    Processes.Add(seenStop ? (WSProcessBase)new Stop() : new Skip());
                }
                foreach (WSProcessBase p in Processes)
                {
                    ids.Add(p.ProcessID);
                }
                // Sorting makes the ID independent of order, so P ||| Q and Q ||| P share one ID.
                ids.Sort(System.StringComparer.Ordinal);
            }
            ProcessID = DataManager.InitializeProcessID("(" + string.Join("|", ids) + ")");
        }

        /// <summary>
        /// Copies the list, replaces slot i and rebuilds with the same role names; without role
        /// names the constructor flattens again, so a successor that is itself an interleaving or
        /// Skip is absorbed. The successor must be a WSProcessBase.
        /// </summary>
        private IndexInterleave With(int i, ProcessBase p)
        {
            List<WSProcessBase> processes = new List<WSProcessBase>(Processes);
            processes[i] = (WSProcessBase)p;
            return new IndexInterleave(processes, RoleNames);
        }

        public override List<Configuration> MoveOneStep(Configuration eStep, string evt)
        {
            List<Configuration> result = new List<Configuration>();
            HashSet<string> seen = new HashSet<string>();
            // Counts the components that offered termination; each is counted once however many
            // termination steps it offers.
            int terminated = 0;
            for (int i = 0; i < Processes.Count; i++)
            {
                bool termination = false;
                foreach (Configuration step in Processes[i].MoveOneStep(eStep, evt))
                {
                    // A component's termination is not a move of the whole interleaving and is
                    // only counted.
                    if (step.Event == AssertionDeadLock.TERMINATION_EVENT)
                    {
                        termination = true;
                        continue;
                    }
                    Configuration next = new Configuration(With(i, step.Process), step.Event, step.DisplayName, step.GlobalEnv, step.IsDataOperation);
                    // The resulting state's ID plus the event is the key, so two moves that lead
                    // to the same state by the same event are listed once.
                    if (seen.Add(next.GetID() + next.Event))
                    {
                        result.Add(next);
                    }
                }
                if (termination)
                {
                    terminated++;
                }
            }
            // Only when every component can terminate does the whole interleaving terminate into
            // Stop. With 3 components all able to terminate, terminated reaches 3 and one
            // termination step is added; an empty list with role names gives 0 == 0 and terminates
            // at once.
            if (terminated == Processes.Count)
            {
                result.Add(new Configuration(new Stop(), AssertionDeadLock.TERMINATION_EVENT, null, eStep.GlobalEnv));
            }

            if (Specification.HasSyncrhonousChannel)
            {
                for (int i = 0; i < Processes.Count; i++)
                {
                    foreach (Configuration output in Processes[i].SyncOutput(eStep))
                    {
                        // With a requested event, only outputs on that event are paired.
                        if (evt != null && evt != output.Event)
                        {
                            continue;
                        }
                        // The sender's valuation carries the data being sent, and it is handed to
                        // each receiver. The valuation must be a WSValuation.
                        Expression[] values = (output.GlobalEnv as WSValuation).MessageDataMapping;
                        for (int j = 0; j < Processes.Count; j++)
                        {
                            if (j == i)
                            {
                                continue;
                            }
                            // The receiver starts from the output configuration, so its valuation
                            // builds on the sender's; the pair's valuation is the receiver's.
                            foreach (Configuration input in Processes[j].SyncInput(output, output.Event, values))
                            {
                                // Both slots advance in one step under the output's event; these
                                // pairs are not deduplicated.
                                IndexInterleave both = With(i, output.Process).With(j, input.Process);
                                result.Add(new Configuration(both, output.Event, null, input.GlobalEnv));
                            }
                        }
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Offers each component's outputs with only that slot advanced, so an enclosing
        /// interleaving can pair them with inputs elsewhere; the display name is dropped.
        /// </summary>
        public override List<Configuration> SyncOutput(Configuration eStep)
        {
            List<Configuration> result = new List<Configuration>();
            for (int i = 0; i < Processes.Count; i++)
            {
                foreach (Configuration step in Processes[i].SyncOutput(eStep))
                {
                    result.Add(new Configuration(With(i, step.Process), step.Event, null, step.GlobalEnv));
                }
            }
            return result;
        }

        /// <summary>
        /// The input side of the same pairing: each component that can receive on the channel
        /// advances alone.
        /// </summary>
        public override List<Configuration> SyncInput(Configuration eStep, string syncChannel, Expression[] values)
        {
            List<Configuration> result = new List<Configuration>();
            for (int i = 0; i < Processes.Count; i++)
            {
                foreach (Configuration step in Processes[i].SyncInput(eStep, syncChannel, values))
                {
                    result.Add(new Configuration(With(i, step.Process), step.Event, null, step.GlobalEnv));
                }
            }
            return result;
        }

        public override List<string> GetEnabled(Configuration eStep)
        {
            List<string> enabled = new List<string>();
            foreach (WSProcessBase p in Processes)
            {
                // Events of all components are merged into one list.
                OBLAVIK.Common.Classes.Ultility.Ultility.AddList(enabled, p.GetEnabled(eStep));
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
            // Prints the components joined by " ||| " in list order, for example (P ||| Q).
            StringBuilder sb = new StringBuilder("(");
            for (int i = 0; i < Processes.Count; i++)
            {
                sb.Append(i == 0 ? "" : " ||| ").Append(Processes[i]);
            }
            return sb.Append(")").ToString();
        }

        public override ProcessBase ClearConstant(Dictionary<string, Expression> constMapping)
        {
            List<WSProcessBase> processes = new List<WSProcessBase>(Processes.Count);
            foreach (WSProcessBase p in Processes)
            {
                processes.Add((WSProcessBase)p.ClearConstant(constMapping));
            }
            // Rebuilt through the constructor, so without role names components that have become
            // Skip or Stop after clearing are dropped again.
            return new IndexInterleave(processes, RoleNames);
        }

        public override WSProcessBase InstantiateChannels(Dictionary<string, DefinitionRef> visitedDef, Dictionary<string, string> channels, string portNumber)
        {
            List<WSProcessBase> processes = new List<WSProcessBase>(Processes.Count);
            foreach (WSProcessBase p in Processes)
            {
                processes.Add(p.InstantiateChannels(visitedDef, channels, portNumber));
            }
            return new IndexInterleave(processes, RoleNames);
        }

        public override List<string> GetInitialRole(List<string> visitedDef)
        {
            List<string> roles = new List<string>();
            foreach (WSProcessBase p in Processes)
            {
                // Every component can start, so the initial roles of all of them are merged.
                OBLAVIK.Common.Classes.Ultility.Ultility.AddList(roles, p.GetInitialRole(visitedDef));
            }
            return roles;
        }

        public override void GetAllRoles(List<string> visitedDef, List<string> roles)
        {
            foreach (WSProcessBase p in Processes)
            {
                p.GetAllRoles(visitedDef, roles);
            }
        }

        public override bool IsStronglyConnected(List<string> visitedDef, string initRole, string endRole)
        {
            foreach (WSProcessBase p in Processes)
            {
                // Every component has to be connected for the same start and end roles; the first
                // failure ends the check.
                if (!p.IsStronglyConnected(visitedDef, initRole, endRole))
                {
                    return false;
                }
            }
            return true;
        }

        public override WSProcessBase ForwardSynthesize(Dictionary<string, Definition> definitionDatabase, List<string> visitedDef, Dictionary<string, string> channels, string initRole, string endRole)
        {
            List<WSProcessBase> processes = new List<WSProcessBase>(Processes.Count);
            foreach (WSProcessBase p in Processes)
            {
                // Each component is synthesized with the same incoming channels and start role,
                // independently of the others.
                processes.Add(p.ForwardSynthesize(definitionDatabase, visitedDef, channels, initRole, endRole));
            }
            return new IndexInterleave(processes, RoleNames);
        }

        /// <summary>The role's parts of the interleaved processes; Skip when it has none.</summary>
        public override WSProcessBase GenerateOrchestrationProcess(List<string> visitedDef, string role, IntConstant variableCount, Dictionary<string, Definition> synthesisDefinitions)
        {
            // Projecting to role A from parts [Skip, P_A, Skip] leaves only P_A; from [Stop, Skip]
            // it gives Stop, and from all Skip it gives Skip.
            List<WSProcessBase> output = new List<WSProcessBase>(Processes.Count);
            bool seenStop = false;
            foreach (WSProcessBase p in Processes)
            {
                WSProcessBase part = p.GenerateOrchestrationProcess(visitedDef, role, variableCount, synthesisDefinitions);
                if (part is Stop)
                    seenStop = true;
                else if (!(part is Skip))
                    output.Add(part);
            }
            if (output.Count == 0)
            {
                return seenStop ? (WSProcessBase)new Stop() : new Skip();
            }
            // A single part is returned unwrapped; two or more stay interleaved with the same role
            // names.
            return output.Count == 1 ? output[0] : new IndexInterleave(output, RoleNames);
        }

        public override bool MustBeAbstracted(List<string> visitedDef)
        {
            foreach (WSProcessBase p in Processes)
            {
                // One component that must be abstracted is enough to require abstraction.
                if (p.MustBeAbstracted(visitedDef))
                {
                    return true;
                }
            }
            return false;
        }
    }
}
