/*
 * Models an external choice over a flat list of branch processes: every query or transformation is
 * forwarded to each branch, and the answers are merged, concatenated or rebuilt into a new choice.
 * The constructor splices in the branches of any nested choice and derives a shared process ID
 * from the branch IDs. In MoveOneStep a visible move from a branch leaves the choice, while a tau
 * move keeps it with that one branch replaced. The transformations (constant clearing, channel
 * instantiation, synthesis, orchestration generation) return a new process rather than changing
 * this one, and two of them drop branches that become Stop.
 */
using System;
using System.Text;
using System.Collections.Generic;
using static OBLAVIK.Common.Classes.Assertion.DataStore;
using OBLAVIK.Common.Classes.Expressions.ExpressionClass;
using OBLAVIK.Common.Classes.LTS;
using OBLAVIK.Common.Classes.Ultility;


namespace OBLAVIK.WS.LTS
{
    public sealed class IndexExternalChoice : WSProcessBase
    {
        /// <summary>
        /// Branch processes in order; the order fixes the ProcessID and the ToString output, and
        /// MoveOneStep uses the index to know which branch to replace after a tau move.
        /// </summary>
        public readonly List<WSProcessBase> Processes;

        public IndexExternalChoice(List<WSProcessBase> processes)
        {
            // Nested choices are spliced in one level deep, which is enough because a nested
            // choice's own list was flattened by this same constructor; for example, children P
            // and a choice of Q and R give the branches P, Q, R.
            Processes = new List<WSProcessBase>();
            foreach (var process in processes)
            {
                if (process is IndexExternalChoice)
                {
                    Processes.AddRange((process as IndexExternalChoice).Processes);
                }
                else
                {
                    Processes.Add(process);
                }
            }

            // The ID is each branch ID prefixed by a star, so branches with IDs a and b give
            // "*a*b"; it is passed through DataManager.InitializeProcessID before being stored.
            StringBuilder strB = new StringBuilder();
            for (int i = 0; i < Processes.Count; i++)
            {
                strB.Append("*");
                strB.Append(Processes[i].ProcessID);
            }

            ProcessID = DataManager.InitializeProcessID(strB.ToString());
        }

        /// <summary>
        /// Collects the moves of every branch on the given event, then decides for each move
        /// whether the choice is resolved.
        /// </summary>
        public override List<Configuration> MoveOneStep(Configuration eStep, string evt)
        {
            List<Configuration> rt = new List<Configuration>();

            List<List<Configuration>> moveOnes = new List<List<Configuration>>();
            for (int i = 0; i < Processes.Count; i++)
            {
                moveOnes.Add(Processes[i].MoveOneStep(eStep, evt));
            }

            for (int i = 0; i < moveOnes.Count; i++)
            {
                for (int j = 0; j < moveOnes[i].Count; j++)
                {
                    Configuration cur = moveOnes[i][j];
                    // A visible move resolves the choice: the configuration is kept as the branch
                    // returned it, so the other branches are gone from that successor.
                    if (cur.Event != Common.Classes.Ultility.Ultility.TAU)
                    {
                        rt.Add(cur);
                    }
                    else
                    {
                        //a tau move keeps the choice, with the moved process in place of the old one
                        List<WSProcessBase> newProcesses = new List<WSProcessBase>(Processes.Count);

                        // Copying the current list first means only position i changes; for
                        // branches [P, Q] and a tau move of Q to Q', the result is a choice of [P,
                        // Q'] whose ID is rebuilt by the constructor.
                        newProcesses.AddRange(Processes);

                        newProcesses[i] = cur.Process as WSProcessBase;
                        IndexExternalChoice newMachine = new IndexExternalChoice(newProcesses);
                        // The branch's configuration object is reused, with only its Process
                        // swapped for the new choice.
                        cur.Process = newMachine;
                        rt.Add(cur);
                    }
                }
            }

            return rt;
        }

        /// <summary>
        /// Returns the synchronous output moves based on the <see cref="Configuration"/>
        /// </summary>
        /// <param name="eStep"><see cref="Configuration"/></param>
        /// <returns>New <see cref="Configuration"/></returns>
        public override List<Configuration> SyncOutput(Configuration eStep)
        {
            // Output synchronisation, like input synchronisation below, concatenates the branches'
            // results without wrapping them back into a choice.
            List<Configuration> rt = new List<Configuration>();
            for (int i = 0; i < Processes.Count; i++)
            {
                rt.AddRange(Processes[i].SyncOutput(eStep));
            }

            return rt;
        }

        /// <summary>
        /// Returns the synchronous input moves based on the 
        /// <see cref="Configuration"/>
        /// </summary>
        /// <param name="eStep"><see cref="Configuration"/></param>
        /// <returns>New <see cref="Configuration"/></returns>
        public override List<Configuration> SyncInput(Configuration eStep, string syncChannel, Expression[] values)
        {
            List<Configuration> enabledTran = new List<Configuration>();
            for (int i = 0; i < Processes.Count; i++)
            {
                enabledTran.AddRange(Processes[i].SyncInput(eStep, syncChannel, values));
            }

            return enabledTran;
        }

        /// <summary>
        /// Returns the string representing this process
        /// </summary>
        /// <returns>The string representing this process</returns>
        public override string ToString()
        {
            // Joins the branches with "[]" inside parentheses, e.g. "(P[]Q[]R)"; it reads
            // Processes[0] directly, so the list needs at least one branch.
            string rt = "(" + Processes[0];
            for (int i = 1; i < Processes.Count; i++)
            {
                rt += "[]";
                rt += Processes[i];
            }

            rt += ")";
            return rt;
        }

        /// <summary>
        /// Returns the set of global variables (excluding the local)
        /// </summary>
        /// <param name="visitedDef">visited definitions</param>
        /// <returns></returns>
        public override List<string> GetGlobalVariables(List<string> visitedDef)
        {
            List<string> rt = new List<string>();
            for (int i = 0; i < Processes.Count; i++)
            {
                List<string> vars = Processes[i].GetGlobalVariables(visitedDef);
                // Each branch's variables are merged into rt through Ultility.AddList, with
                // visitedDef passed unchanged to every branch.
                OBLAVIK.Common.Classes.Ultility.Ultility.AddList(rt, vars);
            }

            return rt;
        }

        /// <summary>
        /// Returns the list of enabled actions
        /// </summary>
        /// <returns></returns>
        public override List<string> GetEnabled(Configuration eStep)
        {
            List<string> rt = new List<string>();

            for (int i = 0; i < Processes.Count; i++)
            {
                OBLAVIK.Common.Classes.Ultility.Ultility.AddList(rt, Processes[i].GetEnabled(eStep));
            }

            return rt;
        }

        /// <summary>
        /// Clear up constant in an external choice
        /// </summary>
        /// <param name="constMapping"></param>
        /// <returns>A new process</returns>
        public override ProcessBase ClearConstant(Dictionary<string, Expression> constMapping)
        {
            // Branches that reduce to Stop are dropped, since Stop offers nothing to choose; if
            // all of them do, the whole choice becomes Stop, while a single surviving branch is
            // still wrapped in a choice here.
            List<WSProcessBase> list = new List<WSProcessBase>();
            for (int i = 0; i < Processes.Count; i++)
            {
                var process = Processes[i].ClearConstant(constMapping);
                if (!(process is Stop))
                    list.Add(process as WSProcessBase);
            }

            if (list.Count == 0)
            {
                return new Stop();
            }

            return new IndexExternalChoice(list);
        }

        /// <summary>
        /// Instantiate all local channels
        /// </summary>
        /// <param name="visitedDef">Visited Definitions</param>
        /// <param name="channels">Channels</param>
        /// <param name="portNumber">Communication port</param>
        /// <returns>A new process</returns>
        public override WSProcessBase InstantiateChannels(Dictionary<string, DefinitionRef> visitedDef, Dictionary<string, string> channels, string portNumber)
        {
            // Unlike ClearConstant, every instantiated branch is kept, Stop included.
            List<WSProcessBase> list = new List<WSProcessBase>(Processes.Count);
            for (int i = 0; i < Processes.Count; i++)
            {
                WSProcessBase instProcess = Processes[i].InstantiateChannels(visitedDef, channels, portNumber);
                list.Add(instProcess);
            }

            return new IndexExternalChoice(list);
        }


        public override List<string> GetInitialRole(List<string> visitedDef)
        {
            // Initial roles of all branches are merged in branch order, which ForwardSynthesize
            // relies on when it picks the first one.
            List<string> rt = new List<string>();
            for (int i = 0; i < Processes.Count; i++)
            {
                OBLAVIK.Common.Classes.Ultility.Ultility.AddList(rt, Processes[i].GetInitialRole(visitedDef));
            }

            return rt;
        }
        /// <summary>
        /// Adds to the caller's roles list in place rather than returning a new one.
        /// </summary>
        public override void GetAllRoles(List<string> visitedDef, List<string> roles)
        {
            for (int i = 0; i < Processes.Count; i++)
            {
                Processes[i].GetAllRoles(visitedDef, roles);
            }
        }

        public override bool IsStronglyConnected(List<string> visitedDef, string initRole, string endRole)
        {
            // True only when every branch is strongly connected for the given roles; the loop
            // stops at the first failing branch, and an empty list yields true.
            for (int i = 0; i < Processes.Count; i++)
            {
                bool step = Processes[i].IsStronglyConnected(visitedDef, initRole, endRole);
                if (!step)
                    return false;
            }

            return true;
        }

        public override WSProcessBase ForwardSynthesize(Dictionary<string, Definition> definitionDatabase, List<String> visitedDef, Dictionary<string, string> channels, string initRole, string endRole)
        {
            List<WSProcessBase> list = new List<WSProcessBase>();
            // A null initRole is replaced by the first initial role of this choice, so at least
            // one branch must report an initial role; that same role is then passed to every
            // branch.
            if (initRole == null)
            {
                initRole = GetInitialRole(new List<string>())[0];
            }
            
            for (int i = 0; i < Processes.Count; i++)
            {
                WSProcessBase c = Processes[i].ForwardSynthesize(definitionDatabase, visitedDef, channels, initRole, endRole);
                list.Add(c);
            }

            return new IndexExternalChoice(list);
        }

        public override WSProcessBase GenerateOrchestrationProcess(List<string> visitedDef, string role, IntConstant variableCount, Dictionary<string, Definition> synthesisDefinitions)
        {
            List<WSProcessBase> list = new List<WSProcessBase>(Processes.Count);
            for (int i = 0; i < Processes.Count; i++)
            {
                WSProcessBase gen = Processes[i].GenerateOrchestrationProcess(visitedDef, role, variableCount, synthesisDefinitions);
                // Stop branches are dropped as in ClearConstant, but here the result is also
                // simplified: none left gives Stop, and one left is returned without a wrapping
                // choice.
                if (!(gen is Stop))
                    list.Add(gen);
            }


            if (list.Count == 0)
            {
                return new Stop();
            }

            if (list.Count == 1)
            {
                return list[0];
            }
            return new IndexExternalChoice(list);
        }
        /// <summary>
        /// Abstraction is needed as soon as any branch needs it; the first such branch ends the
        /// loop.
        /// </summary>
        public override bool MustBeAbstracted(List<string> visitedDef)
        {
            for (int i = 0; i < Processes.Count; i++)
            {
                if (Processes[i].MustBeAbstracted(visitedDef))
                {
                    return true;
                }
            }

            return false;
        }
    }
}
