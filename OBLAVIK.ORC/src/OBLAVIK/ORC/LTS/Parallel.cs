/*
 * Builds the successors of a parallel composition of processes, where each child either moves on
 * its own or hands a value to a sibling over a synchronous channel, all under clock zones held as
 * DBMs. Every stepping method starts by filling CalculatedIdelTimes with one delayed zone per
 * child. It then asks each child for its moves and puts the moved child back into a copy of the
 * sibling list. The result is normalised by CreateParallelUsingAlgebraLaws, and its zone is
 * restricted to the idle zones of the children that did not take part.
 * SynchronousChannelInputOutput reads CalculatedIdelTimes, so it must run after that array is
 * filled for the same step.
 */
using System;
using System.Collections.Generic;
using OBLAVIK.Common.Classes.LTS;
using OBLAVIK.Common.Classes.ModuleInterface;
using System.Windows.Forms;
using OBLAVIK.Common.Classes.Expressions.ExpressionClass;
using System.Text;
using OBLAVIK.Common.Classes.Expressions;
using OBLAVIK.Common.Classes.DataStructure;
using OBLAVIK.Common.Classes.Ultility;
using OBLAVIK.Common.Classes.Assertion;



namespace OBLAVIK.ORC.LTS
{
    /// <summary>
    /// Holds either a concrete list of children or, when built from an IndexedProcess, only that
    /// definition with Processes set to null.
    /// </summary>
    public sealed class Parallel : ORCProcessBase
    {
        /// <summary>
        /// Child processes, in the order the stepping methods use as their index i. Only
        /// CheckNameConflictBetweenSynAndLocalAction, MustBeAbstracted and ToString check for the
        /// null indexed form; the other members read this list directly.
        /// </summary>
        public List<ORCProcessBase> Processes = new List<ORCProcessBase>(3);
        public IndexedProcess IndexedProcessDefinition;

        /// <summary>
        /// One zone per child, aligned with Processes by index. It is replaced at the start of each
        /// MoveOneStep, ORCSyncOutput and ORCSyncInput call, and SynchronousChannelInputOutput
        /// reads it afterwards.
        /// </summary>
        private List<DBM> CalculatedIdelTimes;
        
        //handling IndexedProcess
        public Parallel(IndexedProcess definition)
        {
            IndexedProcessDefinition = definition;
            // A null list marks the indexed form, which the null checks further down branch on.
            Processes = null;
        }

        public override Boolean IsValue()
        {
            // A parallel composition never counts as a finished value.
            return false;
        }

        public Parallel(List<ORCProcessBase> processes)
        {
            Processes = processes;

            // Child IDs are sorted so that the composite ID does not depend on child order. For
            // example, children with IDs "B" and "A" both produce "|A$B$", and duplicate IDs are
            // kept.
            List<string> idList = new List<string>(Processes.Count);
            for (int i = 0; i < Processes.Count; i++) 
            {
                idList.Add(Processes[i].ProcessID);
            }
            idList.Sort();

            StringBuilder processID = new StringBuilder(50);
            processID.Append("|");
            for (int i = 0; i < Processes.Count; i++)
            {
                processID.Append(idList[i]);
                processID.Append("$");
            }
            // The built string is handed to DataManager.InitializeProcessID, so compositions with
            // the same multiset of child IDs pass the same string.
            ProcessID = OBLAVIK.Common.Classes.Assertion.DataStore.DataManager.InitializeProcessID(processID.ToString());
        }
     

        public override void CheckNameConflictBetweenSynAndLocalAction(Dictionary<string, bool> table, List<string> visitedDef)
        {
            // The indexed form has no children list, so the check is delegated to the definition's
            // process.
            if (Processes == null)
            {
                IndexedProcessDefinition.Process.CheckNameConflictBetweenSynAndLocalAction(table, visitedDef);
                return;
            }

            foreach (var p in Processes)
            {
                p.CheckNameConflictBetweenSynAndLocalAction(table, visitedDef);
            }
        }

        public override List<Configuration> MoveOneStep(Configuration eStep)
        {
            // Parallel stepping is refused while denotational evaluation is switched on.
            if (ORCConfiguration.denotationalEvaluate)
            {
                throw new DenotationalOperationNotAllowedException("Parallel combinator");
            }

            //First step, calculate if a process is idel at the current state and calculates the DBM
            CalculatedIdelTimes = new List<DBM>();
            // Each child gets its own clone of the current zone, delayed and then restricted by
            // CalculateIdleTime. Cloning keeps eStep's zone unchanged and keeps the children's
            // restrictions apart.
            for (int i = 0; i < Processes.Count; i++)
            {
                DBM dbmCopy = eStep.GlobalEnv.DBM.Clone();
                dbmCopy.Delay();
                Processes[i].CalculateIdleTime(eStep, dbmCopy);
                CalculatedIdelTimes.Add(dbmCopy);
            }

            List<Configuration> returnList = new List<Configuration>();            
            for (int i = 0; i < Processes.Count; i++)
            {
                ORCProcessBase engine = Processes[i];

                List<Configuration> nexts = engine.MoveOneStep(eStep);

                /*to calculate the global delay with time availability*/
                DBM globalAvail = new DBM();
                // The zone starts from a new DBM and is conjoined with the idle zones of every
                // child except i. With three children and i = 1, children 0 and 2 are conjoined,
                // so a move by child 1 is kept only within times the others can still wait.
                for (int j = 0; j < Processes.Count; j++)
                {
                    if (j != i)
                        globalAvail.Conjunction(CalculatedIdelTimes[j]);
                }

                for (int k = 0; k < nexts.Count; k++)
                {
                    Configuration next = nexts[k];
                    // The moving child is recorded by its index as a string, which
                    // GetEnabledProcesses later collects.
                    if (OBLAVIK.Common.Classes.Assertion.AssertionBase.CalculateParticipatingProcess)
                        next.ParticipatingProcesses = new string[] { i.ToString() };
                    //Create a clone for this process to avoid unexpected modification
                    List<ORCProcessBase> newSons = new List<ORCProcessBase>(Processes.Count);
                    // Working on a copy leaves Processes unchanged for the other successors and
                    // for the next child's turn; only slot i receives the moved process.
                    newSons.AddRange(Processes);
                    newSons[i] = next.Process as ORCProcessBase;

                    // Normalising here means a child that became Stop disappears, and a single
                    // survivor is returned without a Parallel wrapper.
                    next.Process = CreateParallelUsingAlgebraLaws(newSons);

                    // The successor's valuation is cloned before its zone is narrowed by the other
                    // children's idle zones, and the clone replaces GlobalEnv.
                    Valuation newDBM = next.GlobalEnv.GetDBMClone(); ;
                    newDBM.DBM.Conjunction(globalAvail);
                    next.GlobalEnv = newDBM;

                    returnList.Add(next);
                }
                // Handshakes where child i is the sender are appended to the same result list
                // after its own moves.
                if (ModelChecking.Specification.HasSyncrhonousChannel)
                {
                    //try to see if there is any synchronous channel outputs can proceed
                    SynchronousChannelInputOutput(returnList, i, eStep, null);
                }
            }
            return returnList;
        }

        /// <summary>
        /// Removes Stop children from the given list in place, so callers pass a fresh list. For
        /// example, [P, Stop, Q] gives Parallel(P, Q), [P, Stop] gives P, and [Stop] or an empty
        /// list gives a new Stop.
        /// </summary>
        public static ORCProcessBase CreateParallelUsingAlgebraLaws(List<ORCProcessBase> process)
        {
            int i = 0;
            // The index only advances when nothing was removed, because RemoveAt shifts the next
            // element into slot i.
            while (i < process.Count)
            {
                if (process[i] is Stop)
                {
                    process.RemoveAt(i);
                }
                else
                {
                    i++;
                }
            }
            
            if (process.Count == 0)
            {
                return new Stop();
            }

            if (process.Count == 1)
            {
                return process[0];
            }

            return new Parallel(process);
        }



        /// <summary>
        /// Does the same as the unlabelled MoveOneStep, but passes evt down to each child and on to
        /// the handshake search. This overload has no denotational-mode check.
        /// </summary>
        public override List<Configuration> MoveOneStep(Configuration eStep, String evt)
        {
            List<Configuration> returnList = new List<Configuration>();

            //First step, calculate if a process is idel at the current state and calculates the DBM
            CalculatedIdelTimes = new List<DBM>();
            for (int i = 0; i < Processes.Count; i++)
            {
                DBM dbmCopy = eStep.GlobalEnv.DBM.Clone();
                dbmCopy.Delay();
                Processes[i].CalculateIdleTime(eStep, dbmCopy);
                CalculatedIdelTimes.Add(dbmCopy);
            }
            
            for (int i = 0; i < Processes.Count; i++)
            {
                ORCProcessBase engine = Processes[i];

                List<Configuration> nexts = engine.MoveOneStep(eStep, evt);

                /*to calculate the global delay with time availability*/
                DBM globalAvail = new DBM();
                for (int j = 0; j < Processes.Count; j++)
                {
                    if (j != i)
                        globalAvail.Conjunction(CalculatedIdelTimes[j]);
                }

                for (int k = 0; k < nexts.Count; k++)
                {
                    Configuration next = nexts[k];
                    if (OBLAVIK.Common.Classes.Assertion.AssertionBase.CalculateParticipatingProcess)
                        next.ParticipatingProcesses = new string[] { i.ToString() };

                    //Create a clone for this process to avoid unexpected modification
                    List<ORCProcessBase> newSons = new List<ORCProcessBase>(Processes.Count);
                    newSons.AddRange(Processes);
                    newSons[i] = next.Process as ORCProcessBase;

                    next.Process = CreateParallelUsingAlgebraLaws(newSons);

                    Valuation newDBM = next.GlobalEnv.GetDBMClone(); ;
                    newDBM.DBM.Conjunction(globalAvail);
                    next.GlobalEnv = newDBM;

                    returnList.Add(next);
                }

                if (ModelChecking.Specification.HasSyncrhonousChannel)
                {
                    //try to see if there is any synchronous channel outputs can proceed
                    SynchronousChannelInputOutput(returnList, i, eStep, evt);
                }
            }

            return returnList;
        }

        /// <summary>
        /// Pairs every synchronous output of child i with each matching input of every other child
        /// j. The new zone is the output's zone conjoined with the idle zones of the children other
        /// than i and j, and with the input's zone. Because CalculatedIdelTimes is read here, the
        /// caller must have filled it for this same step.
        /// </summary>
        private void SynchronousChannelInputOutput(List<Configuration> returnList, int i, Configuration step, String evt)
        {
            var orcSyncOutputs = Processes[i].ORCSyncOutput(step);
            foreach (var output in orcSyncOutputs)
            {
                // A handshake produces a τ transition, so it is only generated when no event
                // filter is given or the filter is τ; any other evt adds nothing.
                if (evt == null || evt == "τ")
                {
                    for (int j = 0; j < Processes.Count; j++)
                    {
                        if (j == i) continue;
                        //process[i] outputs, search all possible input choice on process[j] and generate new mark
                        DBM globalAvail = new DBM();
                        // Both partners are excluded. For example, with three children, i = 0 and
                        // j = 2, only child 1's idle zone is conjoined.
                        for (int k = 0; k < Processes.Count; k++)
                        {
                            if (k != i && k != j)
                                globalAvail.Conjunction(CalculatedIdelTimes[k]);
                        }

                        // The input side is asked for inputs on the output's channel ID carrying
                        // the output's value, so each returned entry is already a matching
                        // partner.
                        var inputs = Processes[j].ORCSyncInput(step, output.ChannelUniqueID, output.ChannelValue);
                        foreach (SyncChannelInfo input in inputs)
                        {
                            List<ORCProcessBase> newSons = new List<ORCProcessBase>(Processes.Count);
                            newSons.AddRange(Processes);
                            // Both the sender and the receiver slots are replaced in the copied
                            // list before it is normalised.
                            newSons[i] = output.Process;
                            newSons[j] = input.Process;

                            ORCProcessBase process = CreateParallelUsingAlgebraLaws(newSons);

                            Valuation newDBM = output.GlobalEnv.GetDBMClone();
                            newDBM.DBM.Conjunction(globalAvail);
                            newDBM.DBM.Conjunction(input.GlobalEnv.DBM);
                            // The handshake is labelled τ and carries the received value's text
                            // prefixed with "?".
                            Configuration next = new ORCConfiguration(process, null, "τ", "?" + input.ChannelValue, newDBM);

                            // Both partners are recorded by index, so GetEnabledProcesses counts
                            // each of them as enabled.
                            if (OBLAVIK.Common.Classes.Assertion.AssertionBase.CalculateParticipatingProcess)
                                next.ParticipatingProcesses = new string[] { i.ToString(), j.ToString() };

                            returnList.Add(next);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The result is the union of the free variables of all children.
        /// </summary>
        public override OBLAVIK.ORC.Ultility.HashSet<string> FreeVariables()
        {
            OBLAVIK.ORC.Ultility.HashSet<string> freeVaraibles = new OBLAVIK.ORC.Ultility.HashSet<string>();
            foreach (ORCProcessBase p in Processes)
            {
                freeVaraibles = freeVaraibles.Union(p.FreeVariables());
            }
            return freeVaraibles;
        }

        /// <summary>
        /// Collects the pending synchronous outputs of the whole composition. Each output returned
        /// by a child is changed in place: its Process becomes the recomposed parallel and its
        /// GlobalEnv becomes a zone restricted by the other children's idle zones.
        /// </summary>
        public override List<SyncChannelInfo> ORCSyncOutput(Configuration eStep)
        {
            List<SyncChannelInfo> returnList = new List<SyncChannelInfo>();
            //First step, calculate if a process is idel at the current state and calculates the DBM
            CalculatedIdelTimes = new List<DBM>();
            for (int i = 0; i < Processes.Count; i++)
            {
                DBM dbmCopy = eStep.GlobalEnv.DBM.Clone();
                dbmCopy.Delay();
                Processes[i].CalculateIdleTime(eStep, dbmCopy);
                CalculatedIdelTimes.Add(dbmCopy);
            }

            for (int i = 0; i < Processes.Count; i++)
            {
                /*to calculate the global delay with time availability*/
                DBM globalAvail = new DBM();
                for (int j = 0; j < Processes.Count; j++)
                {
                    if (i != j)
                        globalAvail.Conjunction(CalculatedIdelTimes[j]);
                }

                ORCProcessBase engine = Processes[i];

                // The sender is child i alone, so the other children are kept unchanged in the
                // rebuilt composition.
                List<SyncChannelInfo> syncOutputs = engine.ORCSyncOutput(eStep);

                for (int k = 0; k < syncOutputs.Count; k++)
                {
                    SyncChannelInfo syncInfo = syncOutputs[k];

                    //Create a clone for this process to avoid unexpected modification
                    List<ORCProcessBase> newSons = new List<ORCProcessBase>(Processes.Count);
                    newSons.AddRange(Processes);
                    newSons[i] = syncInfo.Process;

                    syncInfo.Process = CreateParallelUsingAlgebraLaws(newSons);

                    Valuation newDBM = syncInfo.GlobalEnv.GetDBMClone();
                    newDBM.DBM.Conjunction(globalAvail);
                    syncInfo.GlobalEnv = newDBM;

                    returnList.Add(syncInfo);
                }
            }
            return returnList;
        }

        /// <summary>
        /// Mirrors ORCSyncOutput for the receiving side, and only asks children for inputs on
        /// syncChannel that accept value. Each returned SyncChannelInfo is rewritten in place with
        /// the recomposed process and a restricted zone.
        /// </summary>
        public override List<SyncChannelInfo> ORCSyncInput(Configuration eStep, String syncChannel, ORCProcessBase value)
        {
            //First step, calculate if a process is idel at the current state and calculates the DBM
            CalculatedIdelTimes = new List<DBM>();
            for (int i = 0; i < Processes.Count; i++)
            {
                DBM dbmCopy = eStep.GlobalEnv.DBM.Clone();
                dbmCopy.Delay();
                Processes[i].CalculateIdleTime(eStep, dbmCopy);
                CalculatedIdelTimes.Add(dbmCopy);
            }

            List<SyncChannelInfo> returnList = new List<SyncChannelInfo>();
            for (int i = 0; i < Processes.Count; i++)
            {
                /*to calculate the global delay with time availability*/
                DBM globalAvail = new DBM();
                for (int j = 0; j < Processes.Count; j++)
                {
                    if (i != j)
                        globalAvail.Conjunction(CalculatedIdelTimes[j]);
                }

                ORCProcessBase engine = Processes[i];

                List<SyncChannelInfo> syncInputs = engine.ORCSyncInput(eStep, syncChannel, value);

                for (int k = 0; k < syncInputs.Count; k++)
                {
                    SyncChannelInfo syncInfo = syncInputs[k];

                    //Create a clone for this process to avoid unexpected modification
                    List<ORCProcessBase> newSons = new List<ORCProcessBase>(Processes.Count);
                    newSons.AddRange(Processes);
                    newSons[i] = syncInfo.Process;

                    syncInfo.Process = CreateParallelUsingAlgebraLaws(newSons);
                    Valuation newDBM = syncInfo.GlobalEnv.GetDBMClone();
                    newDBM.DBM.Conjunction(globalAvail);
                    syncInfo.GlobalEnv = newDBM;

                    returnList.Add(syncInfo);
                }
            }
            return returnList;
        }

        /// <summary>
        /// Works out which children can move by stepping the whole configuration through
        /// eStep.MakeOneMove. It collects the distinct ParticipatingProcesses entries, and
        /// configurations with no entries add nothing.
        /// </summary>
        public override List<String> GetEnabledProcesses(Configuration eStep)
        {
            List<Configuration> nextStates = eStep.MakeOneMove();
            List<String> processes = new List<string>();
            foreach (Configuration c in nextStates)
            {
                if (c.ParticipatingProcesses != null)
                {
                    foreach (String s in c.ParticipatingProcesses)
                    {
                        if (!processes.Contains(s))
                        {
                            processes.Add(s);
                        }
                    }
                }
            }

            return processes;
        }
        //----------------------------------------------------------

        #region Output Purpose Only Functions

        public override string ToString()
        {
            // The indexed form prints as a bar followed by its definition.
            if (Processes == null)
                return "|" + IndexedProcessDefinition;

            StringBuilder tmp = new StringBuilder();
            for (int i = 0; i < Processes.Count; i++)
            {
                ORCProcessBase p = Processes[i];
                // Each child is followed by a newline and a bar, and TrimEnd then removes the
                // trailing bars. For example, children P and Q print as "(P\r\n|Q\r\n)".
                tmp.Append(p.ToString() + "\r\n|");
            }

            return "(" + tmp.ToString().TrimEnd('|') + ")";
        }

        /// <summary>
        /// Clears constants in every child and flattens one level of nesting, so P || (Q || R)
        /// becomes a single Parallel of P, Q and R. Stop children are not removed here.
        /// </summary>
        public override ORCProcessBase ClearConstant(Dictionary<String, ORCProcessBase> constMapping)
        {
            List<ORCProcessBase> parallel = new List<ORCProcessBase>();

            int count = Processes.Count;
            for (int i = 0; i < count; i++)
            {
                ORCProcessBase p = Processes[i].ClearConstant(constMapping);
                if (p is Parallel)
                {
                    List<ORCProcessBase> l = (p as Parallel).Processes;
                    foreach (ORCProcessBase p2 in l)
                    {
                        parallel.Add(p2);
                    }
                }
                else
                {
                    parallel.Add(p);
                }
            }
            return new Parallel(parallel);
        }

        /// <summary>
        /// purpose: return false if the process has some choices that do not have any action prefix
        /// e.g. (P = if (x > 10) {d} else {stop}) 
        /// </summary>
        /// <returns></returns>
        public override bool MustBeAbstracted(List<String> visitedDef)
        {
            // The indexed form answers through its definition's process.
            if (Processes == null)
            {
                return IndexedProcessDefinition.Process.MustBeAbstracted(visitedDef);
            }

            // The loop returns true as soon as any child must be abstracted, and false only when
            // none must.
            for (int i = 0; i < Processes.Count; i++)
            {
                if (Processes[i].MustBeAbstracted(visitedDef))
                    return true;
            }
            return false;
        }

        /// <summary>
        /// This function return the top level concurrent processes
        /// </summary>
        /// <returns></returns>
        public override ProcessBase GetTopLevelConcurrency(List<string> visitedDef)
        {
            // A parallel composition is itself the top-level concurrency, so visitedDef is not
            // consulted.
            return this;
        }

        #endregion


        #region handle time attributes
        /// <summary>
        /// Every child narrows the same delayDBM in turn, so the result only allows delays that all
        /// children can take.
        /// </summary>
        public override void CalculateIdleTime(Configuration eStep, DBM delayDBM)
        {
            for (int i = 0; i < Processes.Count; ++i)
            {
                Processes[i].CalculateIdleTime(eStep, delayDBM);
            }
        }

        public override List<byte> GetActiveTimer()
        {
            List<byte> ret = new List<byte>();
            for (int i = 0; i < Processes.Count; i++)
            {
                // Timer IDs from each child are merged into ret with Ultility.Union.
                OBLAVIK.Common.Classes.Ultility.Ultility.Union(ret, Processes[i].GetActiveTimer());
            }
            return ret;
        }

        /// <summary>
        /// A null result from a child means the child did not change, so the original child is
        /// kept. A new Parallel is returned only if at least one child changed; otherwise null
        /// tells the caller that nothing was reset. The new Parallel is not normalised by
        /// CreateParallelUsingAlgebraLaws.
        /// </summary>
        public override ProcessBase SetTimer(byte timerID, Configuration eStep, List<String> visitedDef)
        {
            List<ORCProcessBase> processes = new List<ORCProcessBase>();
            bool isResetted = false;
            for (int i = 0; i < Processes.Count; ++i)
            {
                //Parallel here is also a ProcessBase
                ORCProcessBase ret = (ORCProcessBase)Processes[i].SetTimer(timerID, eStep, visitedDef);
                if (ret == null)
                {
                    processes.Add(Processes[i]);
                }
                else
                {
                    isResetted = true;
                    processes.Add(ret);
                }
            }

            if (isResetted)
            {
                return new Parallel(processes);
            }
            return null;
        }

        #endregion

        
    }

}
