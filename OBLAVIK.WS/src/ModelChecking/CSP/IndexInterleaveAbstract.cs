/*
 * Models interleaving of many copies of processes without tracking each copy separately: Processes
 * holds one representative per distinct process and ProcessesCounter holds its copy count, where 0
 * means none and -1 means unbounded. MoveOneStep lets one copy of a process with a nonzero count
 * step, decrements that process's count and increments the successor's. It builds every new state
 * through the list-and-counters constructor, which drops zero counts and derives a canonical
 * ProcessID. SetCutNumber replaces counts by -1 when the global cut number is below the size kept
 * in ProcessesActualSize. Role and synthesis queries go to the first process only.
 */
using System;
using System.Collections.Generic;

using OBLAVIK.Common;
using OBLAVIK.ModelChecking.Expressions.ExpressionClass;
using OBLAVIK.ModelChecking.Ultility;
using OBLAVIK.ModelChecking.ModelChecking.Specification;

namespace OBLAVIK.ModelChecking.CSP
{
    /// <summary>
    /// Modelling interleaved parallel execution
    /// </summary>
    public sealed class IndexInterleaveAbstract : ProcessBase
    {
        /// <summary>
        /// One representative per distinct ProcessID. The list constructor keeps index 0 even at
        /// count 0, and ToString and the role and synthesis methods read only that entry.
        /// </summary>
        public readonly List<ProcessBase> Processes;
        /// <summary>
        /// Copies per ProcessID, keyed by the same IDs as Processes; 0 means the process is absent
        /// and -1 means no limit. Being readonly, this dictionary is mutated in place, never
        /// replaced.
        /// </summary>
        readonly Dictionary<string, int> ProcessesCounter; // counter of each duplated process   

        /// <summary>
        /// Size each process had at instantiation, read by SetCutNumber and MustBeAbstracted to
        /// restore or abstract counts. Only the single-process constructor and Instantiate set it,
        /// so a state built by the list constructor alone has it null.
        /// </summary>
        public Dictionary<string, int> ProcessesActualSize;//the actual size of a process counter. This is for subsequently clone of a model.

        /// <summary>
        /// Passed unchanged to every state built from this one; Instantiate resets each count to
        /// it.
        /// </summary>
        public int ActualSize;

        /// <summary>
        /// Starts with a single process whose count and recorded actual size both equal size.
        /// </summary>
        public IndexInterleaveAbstract(ProcessBase processBase, int size) //this constructor exists to accelerate the processing
        {
            Processes = new List<ProcessBase>();
            Processes.Add(processBase);

            ProcessesActualSize = new Dictionary<string, int>();
            ProcessesActualSize.Add(processBase.ProcessID, size);

            ActualSize = size;

            ProcessesCounter = new Dictionary<string, int>();
            ProcessesCounter.Add(processBase.ProcessID, size);//initial counter is "size", which is the size for abstraction
        }

        /// <summary>
        /// counters must have an entry for each process's ID, or the lookup throws
        /// KeyNotFoundException. Zero-count entries are skipped except the first, and a Stop gets
        /// no entry of its own; instead the first process's count is passed through
        /// ProcessCounterIncrement.
        /// </summary>
        public IndexInterleaveAbstract(List<ProcessBase> processes, Dictionary<string, int> counters, int size)
        {
            Processes = new List<ProcessBase>();
            ProcessesCounter = new Dictionary<string, int>();

            ActualSize = size;

            List<string> processNames = new List<string>(processes.Count);

            for (int inx = 0; inx < processes.Count; inx++)
            {
                string name = processes[inx].ProcessID;
                if (counters[name] != 0 || inx == 0) // 0 means there is no such process, or remove the initial process that has 0 as counter. 
                {
                    if (processes[inx] is Stop)
                    {
                        //just increment it to accept more duplicated processes
                        ProcessesCounter[processes[0].ProcessID] = OBLAVIK.Common.Ultility.ProcessCounterIncrement(OBLAVIK.Common.Ultility.CutNumber, ProcessesCounter[processes[0].ProcessID], 1);
                    }
                    else
                    {
                        processNames.Add(name);
                        Processes.Add(processes[inx]);
                        ProcessesCounter.Add(name, counters[name]);
                    }
                }
            }
            // Sorting makes the ID independent of list order; e.g. names B and A with counts 2 and
            // -1 give |A*-1=B*2 in either order.
            processNames.Sort();


            //The first element is the one that we do not need square bracket
            ProcessID = "|" + processNames[0] + "*" + ProcessesCounter[processNames[0]];
            // Processes.Count equals processNames.Count here, because both grow together in the
            // loop above.
            for (int inx = 1; inx < Processes.Count; inx++)
            {
                ProcessID = ProcessID + "=" + processNames[inx] + "*" + ProcessesCounter[processNames[inx]];
            }

            //Make sure the ID is unique and also save the memory
            ProcessID = DataManager.InitializeProcessID(ProcessID);  
        }


        /// <summary>
        /// evt, when not null, keeps only moves with that event. Every result wraps a fresh
        /// IndexInterleaveAbstract, so this object's list and counters are left unchanged.
        /// </summary>
        public override List<VM> MoveOneStep(VM eStep, String evt)
        {
            List<VM> result = new List<VM>();
            // IDs of states already returned by this call, so a state reached through different
            // processes or counter maps is reported once.
            List<string> visitedState = new List<string>();

            //Specific for Interleave
            for (int inx = 0; inx < Processes.Count; inx++)
            {
                ProcessBase process = Processes[inx];
                if (ProcessesCounter[process.ProcessID] != 0)//number can be -1 to indicate there is no limit
                {
                    List<VM> successors = process.MoveOneStep(eStep, evt);

                    for (int successorInx = 0; successorInx < successors.Count; successorInx++)
                    {
                        VM successor = successors[successorInx];

                        //we need to make sure the following 2 things:
                        //1) the restriction of the event is obeyed
                        //2) cannot interleave after a process fails (this is no interleaving because this process does not have state)     
                        if (evt == null || (successor.Event == evt))
                        {
                            //If successor is not stop, successor.process can be stop + index process
                            List<Dictionary<string, int>> counterNew = OBLAVIK.Common.Ultility.ProcessCounterDecrement(OBLAVIK.Common.Ultility.CutNumber, ProcessesCounter, process.ProcessID);

                            // Copied so the new state can gain the successor without altering this
                            // state's Processes, which later iterations still read.
                            // ProcessCounterDecrement may return several counter maps; each
                            // becomes its own successor state below.
                            List<ProcessBase> processesNew = new List<ProcessBase>(Processes);//we need to create a new one, otherwie IndexInterleave(i) =  i|Write|1);                     
                            // A successor whose ID is new here is appended; one already listed
                            // keeps its place and only gains count.
                            if (!ProcessesCounter.ContainsKey(successor.Process.ProcessID))
                            {
                                processesNew.Add(successor.Process);
                            }


                            foreach (Dictionary<string, int> c in counterNew)
                            {
                                string id = successor.Process.ProcessID;
                                if (!c.ContainsKey(id))
                                {
                                    // First copy of this ID. E.g. if P stepped to Q and the
                                    // decrement left {P:1}, the map becomes {P:1, Q:1} and the new
                                    // state's ID is |P*1=Q*1; if it left {P:0}, the constructor
                                    // drops P unless P is first in the list.
                                    c.Add(id, 1);
                                }
                                else
                                {
                                    c[id] = OBLAVIK.Common.Ultility.ProcessCounterIncrement(OBLAVIK.Common.Ultility.CutNumber, c[id], 1); //increment it if necessary
                                }
                            }

                            foreach (Dictionary<string, int> counters in counterNew)
                            {
                                // The constructor filters zero counts and rebuilds the canonical
                                // ID, so equal process sets and counts give the same ProcessID.
                                IndexInterleaveAbstract c = new IndexInterleaveAbstract(processesNew, counters, ActualSize);
                                // The successor's event, environment and channels carry over; only
                                // its process is replaced by the interleaving state.
                                VM newVM = new VM(c, successor.Event, successor.GlobalEnv, successor.Channels, successor.ServiceChannels, successor.MessageDataMapping, successor.ChannelDataMapping);

                                string id = newVM.GetID();
                                // Linear search over IDs already added; the first VM for each ID
                                // is kept.
                                if (!visitedState.Contains(id))
                                {
                                    result.Add(newVM);
                                    visitedState.Add(id);
                                }
                            }
                        }
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Collects events from each process with a nonzero count, so a count of -1 still
        /// contributes while a retained first process at count 0 adds nothing.
        /// </summary>
        public override List<string> GetEnabled(VM eStep)
        {
            List<string> eventSet = new List<string>();

            foreach (ProcessBase process in Processes)
            {
                if (ProcessesCounter[process.ProcessID] != 0)
                {
                    Ultility.Ultility.AddList<String>(eventSet, process.GetEnabled(eStep));
                }

            }

            return eventSet;
        }
        
        /// <summary>
        /// Same count filtering as GetEnabled, applied to current events.
        /// </summary>
        public override List<string> GetCurrentEvents(VM eStep)
        {
            List<string> eventSet = new List<string>();

            foreach (ProcessBase process in Processes)
            {
                if (ProcessesCounter[process.ProcessID] != 0)
                {

                    Ultility.Ultility.AddList<string>(eventSet, process.GetCurrentEvents(eStep));
                }

            }

            return eventSet;
        }

        /// <summary>
        /// Unlike the event queries, this includes processes whose count is 0.
        /// </summary>
        public override List<String> GetGlobalVariables(List<String> visitedDef)
        {
            List<string> result = new List<string>();

            foreach (ProcessBase process in Processes)
            {
                Ultility.Ultility.AddList<String>(result, process.GetGlobalVariables(visitedDef));
            }

            return result;
        }

        public override string ToString()
        {
            //All process calculations are based on the 1st element, so it is OKAY to print the first element only
            return Processes[0].ToString();
        }

        /// <summary>
        /// Clear constants in the abstract set
        /// </summary>
        public override ProcessBase ClearConstant(List<String> avoidsVars, Dictionary<string, Expression> constMapping, bool needClone)
        {
            // In-place path: each process is replaced by its cleared form, and counts and actual
            // sizes are re-keyed from the old IDs to the new ones with their values kept.
            if (!needClone)
            {
                Dictionary<string, int> countersInPlace = new Dictionary<string, int>(Processes.Count);
                Dictionary<string, int> actualSizesInPlace = ProcessesActualSize == null ? null : new Dictionary<string, int>(Processes.Count);
                List<string> processNames = new List<string>(Processes.Count);
                bool idChanged = false;

                for (int inx = 0; inx < Processes.Count; inx++)
                {
                    string oldId = Processes[inx].ProcessID;
                    Processes[inx] = Processes[inx].ClearConstant(avoidsVars, constMapping, needClone);
                    string newId = Processes[inx].ProcessID;
                    if (newId != oldId)
                    {
                        idChanged = true;
                    }

                    processNames.Add(newId);
                    countersInPlace.Add(newId, ProcessesCounter[oldId]);
                    if (actualSizesInPlace != null && ProcessesActualSize.ContainsKey(oldId))
                    {
                        actualSizesInPlace.Add(newId, ProcessesActualSize[oldId]);
                    }
                }

                // Maps and ProcessID are rebuilt only when some ID changed; otherwise the old keys
                // still match. ProcessesCounter is readonly, so it is cleared and refilled.
                if (idChanged)
                {
                    ProcessesCounter.Clear();
                    foreach (KeyValuePair<string, int> pair in countersInPlace)
                    {
                        ProcessesCounter.Add(pair.Key, pair.Value);
                    }

                    if (actualSizesInPlace != null)
                    {
                        // Processes that had no recorded actual size under their old ID get none
                        // under the new one.
                        ProcessesActualSize = actualSizesInPlace;
                    }

                    // Same ID scheme as the list constructor, so an in-place result gets the same
                    // ID as a cloned one with equal processes and counts.
                    processNames.Sort();
                    ProcessID = "|" + processNames[0] + "*" + ProcessesCounter[processNames[0]];
                    for (int inx = 1; inx < processNames.Count; inx++)
                    {
                        ProcessID = ProcessID + "=" + processNames[inx] + "*" + ProcessesCounter[processNames[inx]];
                    }

                    ProcessID = DataManager.InitializeProcessID(ProcessID);
                }

                return this;
            }

            // Cloning path: counts keep their values under the cleared IDs, the constructor again
            // drops zero counts, and the copy's ProcessesActualSize stays null.
            List<ProcessBase> processesNew = new List<ProcessBase>(Processes.Count);
            Dictionary<string, int> countersNew = new Dictionary<string, int>(Processes.Count);

            for (int i = 0; i < Processes.Count; i++)
            {
                ProcessBase processNew = Processes[i].ClearConstant(avoidsVars, constMapping, needClone);

                processesNew.Add(processNew);
                countersNew.Add(processNew.ProcessID, ProcessesCounter[Processes[i].ProcessID]);
            }

            return new IndexInterleaveAbstract(processesNew, countersNew, ActualSize);
        }

        /// <summary>
        /// Modify agent counters while instantiation
        /// </summary>
        public override ProcessBase Instantiate(List<String> avoidsVars, Dictionary<string, Expression> constMapping)
        {
            // Every count is reset to ActualSize, discarding earlier counts; e.g. ActualSize 4
            // gives each instantiated process count 4, while ActualSize 0 would leave only the
            // first process after filtering.
            int num = Processes.Count;
            List<ProcessBase> processesNew = new List<ProcessBase>(num);
            Dictionary<string, int> countersNew = new Dictionary<string, int>(num);

            for (int i = 0; i < Processes.Count; i++)
            {
                ProcessBase processNew = Processes[i].Instantiate(avoidsVars, constMapping);

                processesNew.Add(processNew);
                countersNew.Add(processNew.ProcessID, ActualSize);
            }

            IndexInterleaveAbstract intlvNew = new IndexInterleaveAbstract(processesNew, countersNew, ActualSize);
            // Set after construction because the list constructor leaves ProcessesActualSize null;
            // these are the sizes SetCutNumber later restores.
            intlvNew.ProcessesActualSize = new Dictionary<string, int>(countersNew);
          
            return intlvNew;
        }

        /// <summary>
        /// Counts carry over unchanged under the processes' new IDs.
        /// </summary>
        public override ProcessBase InstantiateChannels(Dictionary<string, DefinitionRef> visitedDef, Dictionary<string, string> channels)
        {
            List<ProcessBase> processesNew = new List<ProcessBase>(Processes.Count);
            Dictionary<string, int> countersNew = new Dictionary<string, int>(Processes.Count);

            for (int i = 0; i < Processes.Count; i++)
            {
                processesNew.Add(Processes[i].InstantiateChannels(visitedDef, channels));
                countersNew.Add(processesNew[i].ProcessID, ProcessesCounter[Processes[i].ProcessID]);
            }

            IndexInterleaveAbstract intlvNew = new IndexInterleaveAbstract(processesNew, countersNew, ActualSize);
            return intlvNew;
        }

        /// <summary>
        /// This and the following role and synthesis methods consult only Processes[0]; the other
        /// processes do not affect their results.
        /// </summary>
        public override List<string> GetInitialRole(List<String> visitedDef)
        {
            return Processes[0].GetInitialRole(visitedDef);
        }

        public override void GetAllRoles(List<String> visitedDef, List<String> roles)
        {
            Processes[0].GetAllRoles(visitedDef, roles);
        }

        public override bool IsStronglyConnected(List<String> visitedDef, String initRole, String endRole)
        {
            return Processes[0].IsStronglyConnected(visitedDef, initRole, endRole);
        }

        public override ProcessBase ForwardSynthesize(Dictionary<string, Definition> definitionDatabase, 
            List<String> visitedDef, Dictionary<string, string> channels, string initRole, string endRole)
        {
            return Processes[0].ForwardSynthesize(definitionDatabase, visitedDef, channels, initRole, endRole);
        }

        public override ProcessBase GenerateOrchestrationProcess(List<String> visitedDef, String role, IntConstant variableCount, Dictionary<string, Definition> synthesisDefinitions)
        {
            return Processes[0].GenerateOrchestrationProcess(visitedDef, role, variableCount, synthesisDefinitions);
        }

        /// <summary>
        /// Returns true if any process reports true or any count is set to -1. With CutNumber -1
        /// each count is restored to its actual size; otherwise a count becomes -1 when the actual
        /// size is -1 or exceeds CutNumber, e.g. CutNumber 3 with size 5 gives -1, while size 2
        /// keeps its count. ProcessesActualSize must hold every process ID.
        /// </summary>
        public override bool SetCutNumber(List<String> visitedDef)
        {
            bool result = false;
            for (int i = 0; i < Processes.Count; i++)
            {
                if (Processes[i].SetCutNumber(visitedDef))
                {
                    result = true;
                }

                string name = Processes[i].ProcessID;

                if (OBLAVIK.Common.Ultility.CutNumber == -1)
                {
                    ProcessesCounter[name] = ProcessesActualSize[name];
                }
                else
                {
                    // The result becomes true here even when the count was already -1.
                    if (ProcessesActualSize[name] == -1 || OBLAVIK.Common.Ultility.CutNumber < ProcessesActualSize[name])
                    {
                        ProcessesCounter[name] = -1;
                        result = true;
                    }
                }
            }

            return result;
        }
        
        /// <summary>
        /// Returns true for the first process whose actual size is -1 or that must itself be
        /// abstracted. The size check runs first, so that process's own MustBeAbstracted is then
        /// not called. Like SetCutNumber, it needs ProcessesActualSize populated.
        /// </summary>
        public override bool MustBeAbstracted(List<String> visitedDef)
        {
            for (int i = 0; i < Processes.Count; i++)
            {
                string name = Processes[i].ProcessID;
                if (ProcessesActualSize[name] == -1)
                {
                    return true;
                }

                bool abstracted = Processes[i].MustBeAbstracted(visitedDef);
                if (abstracted)
                {
                    return true;
                }
            }

            return false;
        }
    }
}
