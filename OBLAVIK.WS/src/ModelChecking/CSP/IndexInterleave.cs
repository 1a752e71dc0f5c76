/*
 * Interleaves several processes so that one of them moves at a time while the others stay put,
 * optionally pairing each component with a role name at the same index. Each move rebuilds the
 * interleave with one component replaced, reusing the role names and a cached array of variables
 * that only one component touches. MoveOneStep explores the moves of every component.
 * Ample4Deadlock and Ample4NextFreeLTL first try to return the moves of a single component whose
 * steps touch only such local variables and leave channel contents unchanged, and fall back to all
 * moves otherwise. The interleave terminates only when every component offers a termination step.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using OBLAVIK.ModelChecking.Expressions.ExpressionClass;
using OBLAVIK.ModelChecking.DataStructure;
using OBLAVIK.ModelChecking.ModelChecking;
using OBLAVIK.ModelChecking.Ultility;

namespace OBLAVIK.ModelChecking.CSP
{
    public sealed class IndexInterleave : ProcessBase
    {
        /// <summary>
        /// Components in order; when role names are given, Processes[i] belongs to
        /// ProcessesRolenames[i].
        /// </summary>
        public List<ProcessBase> Processes;
        /// <summary>
        /// May be null, in which case the constructor normalises the component list instead of
        /// keeping it as given.
        /// </summary>
        List<string> ProcessesRolenames;


        /// <summary>
        /// Cached result of BuildLocalVariables; null until first needed, and handed to the
        /// successor interleaves built by the moves so they need not recompute it.
        /// </summary>
        private string[] LocalVariables;

        public IndexInterleave(List<ProcessBase> processes, List<string> roleNames)
        {
            this.ProcessesRolenames = roleNames;
            // With role names the list is kept exactly as given, with no flattening and no removal
            // of Skip or Stop, so indices stay aligned with the names; the id follows that order.
            if(roleNames != null)
            {
                Processes = processes;
                LocalVariables = null;
                ProcessID = "(" + Processes[0].ProcessID;
                for (int i = 1; i < Processes.Count; i++)
                {
                    ProcessID += "|" + Processes[i].ProcessID;
                }
                ProcessID += ")";
            }
            else
            {
                Processes = new List<ProcessBase>();
                //The skip match for the advanced stop, this have to be on both sides.
                bool senseOfStop = false;
                // Without role names, nested interleaves are flattened and Skip and Stop
                // components are dropped, with any Stop remembered; for example P ||| Skip ||| (Q
                // ||| R) becomes the three components P, Q and R.
                foreach (ProcessBase pr in processes)
                {
                    //flatten the nested interleave
                    if (pr is IndexInterleave)
                        Processes.AddRange((pr as IndexInterleave).Processes);
                    else if (pr is Stop)
                    {
                        senseOfStop = true;
                    }
                    else if (!(pr is Skip))
                        Processes.Add(pr);
                }
                // If nothing is left, the interleave holds one component: Stop if any Stop was
                // seen, otherwise Skip.
                if (Processes.Count == 0)
                    if (senseOfStop)
                        Processes.Add(new Stop());
                    else
                        Processes.Add(new Skip());
                LocalVariables = null;
                int n = Processes.Count;

                List<string> str = new List<string>(n);
                for (int i = 0; i < n; i++)
                    str.Add(Processes[i].ProcessID);
                // Sorting the component ids makes the id independent of order, so P ||| Q and Q
                // ||| P produce the same id text.
                str.Sort();

                ProcessID = "(" + str[0];
                for (int i = 1; i < n; i++)
                    ProcessID += "|" + str[i];
                ProcessID += ")";
            }
            ProcessID = Specification.DataManager.InitializeProcessID(ProcessID);
        }

        /// <summary>
        /// Used by the moves to carry the cached local variables forward; the chained constructor
        /// first sets LocalVariables to null, so this assignment has to come after it.
        /// </summary>
        IndexInterleave(List<ProcessBase> processes, List<string> roleNames, string[] localVariables)
            : this(processes, roleNames)
        {
            LocalVariables = localVariables;
        }

        #region Get Process by role name

        /// <summary>
        /// Returns the component at the role's index, or null when the role is not listed; it needs
        /// role names to be set.
        /// </summary>
        public ProcessBase GetProcessbyRole(string RoleName)
        {
            int index = this.ProcessesRolenames.IndexOf(RoleName);
            if (index != -1)
                return this.Processes[index];
            else
                return null;
        }
        #endregion


        private bool Contains(string var)
        {
            // Linear search of the cached array, so BuildLocalVariables must have run before this
            // is called.
            for (int i = 0; i < LocalVariables.Length; i++)
                if (LocalVariables[i] == var)
                    return true;
            return false;
        }


        /// <summary>
        /// A variable counts as local when it is reported exactly once across the components'
        /// global-variable lists; for example lists [x, y] and [y, z] give x and z, and a name
        /// reported twice, even by one component, counts as shared.
        /// </summary>
        private void BuildLocalVariables()
        {
            if (LocalVariables == null)
            {
                List<string>[] sharedVariables = new List<string>[Processes.Count];
                for (int i = 0; i < Processes.Count; i++)
                {
                    sharedVariables[i] = Processes[i].GetGlobalVariables(new List<string>());
                }

                List<string> NoneSharedVar = new List<string>();
                List<string> Repeat = new List<string>();
                foreach (List<string> str in sharedVariables)
                    foreach (string s in str)
                    {
                        if (!NoneSharedVar.Contains(s))
                            NoneSharedVar.Add(s);
                        else
                            Repeat.Add(s);
                    }
                foreach (string s in Repeat)
                    NoneSharedVar.Remove(s);
                LocalVariables = NoneSharedVar.ToArray();
            }
        }


        /// <summary>
        /// Ample set for deadlock checking: the moves of the first component that qualifies are
        /// returned alone; otherwise the moves of all components are gathered.
        /// </summary>
        public override List<VM> Ample4Deadlock(VM eStep)
        {
            BuildLocalVariables();

            List<VM> OutSteps = new List<VM>(Processes.Count);
            int terminatedCount = 0;
            for (int i = 0; i < Processes.Count; i++)
            {
                ProcessBase process = this.Processes[i];
                List<VM> processExt = process.MoveOneStep(eStep, null);
                List<VM> correctExtensions = new List<VM>();
                StringHashTable hashedSVMap = new StringHashTable(1024);
                // A component is a candidate only if it has successors and their number equals the
                // number of its current events; evt is null here, so every move is taken.
                bool select = processExt.Count > 0 && processExt.Count == process.GetCurrentEvents(eStep).Count;
                bool termination = false;
                for (int j = 0; j < processExt.Count; j++)
                {
                    VM step = processExt[j];

                    // The successor interleave is this one with only component i replaced; the
                    // other entries are the same objects.
                    List<ProcessBase> psCloned = new List<ProcessBase>(Processes.Count);
                    psCloned.AddRange(Processes);
                    psCloned[i] = step.Process;
                    // A termination step rules the component out of the reduction and is never
                    // returned itself; it only counts toward termination of the whole interleave.
                    if (step.Event == TERMINATION)
                    {
                        termination = true;
                        select = false;
                    }

                    IndexInterleave newIndexInterleaved = new IndexInterleave(psCloned, ProcessesRolenames, this.LocalVariables);
                    step.Process = newIndexInterleaved;

                    // Successors are deduplicated per component by their hashed state string.
                    string strID = step.ToStateHashedString();
                    if (!hashedSVMap.ContainsKey(strID) && step.Event != TERMINATION)
                    {
                        correctExtensions.Add(step);
                        hashedSVMap.Add(strID);
                    }

                    // Every successor must read and write only local variables and leave each
                    // channel's queue text as it was in eStep; a single failure disqualifies the
                    // whole component.
                    if (select)
                    {
                        foreach (string s in step.GlobalVarsToRead)
                        {
                            if (!Contains(s))
                            {
                                select = false;
                                break;
                            }
                        }
                        if (select)
                        {
                            foreach (string s in step.GlobalVarsToWrite)
                            {
                                if (!Contains(s))
                                {
                                    select = false;
                                    break;
                                }
                            }
                        }
                        if (select && eStep.Channels != null)
                        {
                            foreach (KeyValuePair<string, ChannelQueue> pair in eStep.Channels)
                            {
                                if (step.Channels[pair.Key].ToString() != pair.Value.ToString())
                                    select = false;
                            }
                        }
                    }
                }

                // Returning here skips the later components and the termination check.
                if (select)
                    return correctExtensions;
                else
                {
                    for (int n = 0; n < correctExtensions.Count; n++)
                        OutSteps.Add(correctExtensions[n]);
                    if (termination)
                        terminatedCount++;
                }
            }

            // Only when each component offered a termination step does the interleave itself
            // terminate, moving to Stop with the environment and mappings of eStep.
            if (terminatedCount == Processes.Count)
            {
                VM newStep = new VM(new Stop(), TERMINATION, eStep.GlobalEnv, eStep.Channels, eStep.ServiceChannels, eStep.MessageDataMapping, eStep.ChannelDataMapping);
                OutSteps.Add(newStep);
            }

            return OutSteps;
        }

        /// <summary>
        /// Same reduction as Ample4Deadlock, with extra visibility conditions: no variable touched
        /// may be in visibleVariables, and the step's event may not be in visibleEvents.
        /// </summary>
        public override List<VM> Ample4NextFreeLTL(VM eStep, List<string> visibleEvents, List<string> visibleVariables, List<string> procPath)
        {
            BuildLocalVariables();

            int terminatedCount = 0;
            List<VM> OutSteps = new List<VM>();

            for (int i = 0; i < Processes.Count; i++)
            {
                ProcessBase process = this.Processes[i];
                List<VM> processExt = process.MoveOneStep(eStep, null);
                List<VM> correctExtensions = new List<VM>();
                StringHashTable hashedSVMap = new StringHashTable(1024);
                bool select = processExt.Count == process.GetCurrentEvents(eStep).Count && processExt.Count > 0;
                bool termination = false;
                for (int j = 0; j < processExt.Count; j++)
                {
                    VM step = processExt[j];
                    List<ProcessBase> psCloned = new List<ProcessBase>(Processes.Count);
                    psCloned.AddRange(Processes);
                    psCloned[i] = step.Process;
                    if (step.Event == TERMINATION)
                    {
                        termination = true;
                        select = false;
                    }

                    IndexInterleave newIndexInterleaved = new IndexInterleave(psCloned, ProcessesRolenames, this.LocalVariables);
                    step.Process = newIndexInterleaved;

                    string strID = step.ToStateHashedString();
                    if (!hashedSVMap.ContainsKey(strID) && step.Event != TERMINATION)
                    {
                        correctExtensions.Add(step);
                        hashedSVMap.Add(strID);
                    }

                    if (select)
                    {
                        foreach (string s in step.GlobalVarsToRead)
                        {
                            if (!Contains(s) || visibleVariables.Contains(s))
                            {
                                select = false;
                                break;
                            }
                        }
                        if (select)
                        {
                            foreach (string s in step.GlobalVarsToWrite)
                            {
                                if (!Contains(s) || visibleVariables.Contains(s))
                                {
                                    select = false;
                                    break;
                                }
                            }
                        }
                        if (select && eStep.Channels != null)
                        {
                            foreach (KeyValuePair<string, ChannelQueue> pair in eStep.Channels)
                            {
                                if (step.Channels[pair.Key].ToString() != pair.Value.ToString())
                                    select = false;
                            }
                        }
                        // A successor whose text already appears in procPath also disqualifies the
                        // component.
                        select = select && !visibleEvents.Contains(step.Event) && !procPath.Contains(step.ToString());
                    }
                }

                if (select)
                    return correctExtensions;
                else
                {
                    for (int n = 0; n < correctExtensions.Count; n++)
                        OutSteps.Add(correctExtensions[n]);
                    if (termination)
                        terminatedCount++;
                }
            }

            if (terminatedCount == Processes.Count)
            {
                VM newStep = new VM(new Stop(), TERMINATION, eStep.GlobalEnv, eStep.Channels, eStep.ServiceChannels, eStep.MessageDataMapping, eStep.ChannelDataMapping);
                OutSteps.Add(newStep);
            }
            return OutSteps;
        }

        /// <summary>
        /// Full expansion: every component's moves for evt, each wrapped back into an interleave;
        /// one cache spans all components, so an equal successor state reached through different
        /// components is kept once.
        /// </summary>
        public override List<VM> MoveOneStep(VM eStep, string evt)
        {
            BuildLocalVariables();

            List<VM> extensions = new List<VM>();
            StringHashTable cache = new StringHashTable(1024);
            int TerminatedProcessCount = 0;
            for (int i = 0; i < Processes.Count; i++)
            {
                ProcessBase process = Processes[i];
                List<VM> processExtensions = process.MoveOneStep(eStep, evt);
                bool termination = false;
                for (int j = 0; j < processExtensions.Count; j++)
                {
                    VM eState = processExtensions[j];
                    // Termination steps are counted but never added to the result.
                    if (eState.Event == TERMINATION)
                        termination = true;

                    List<ProcessBase> ps = new List<ProcessBase>(Processes.Count);
                    ps.AddRange(Processes);
                    ps[i] = eState.Process;
                    IndexInterleave newIndexInterleaved = new IndexInterleave(ps, ProcessesRolenames, this.LocalVariables);
                    eState.Process = newIndexInterleaved;

                    string strID = eState.ToStateHashedString();
                    if (!cache.ContainsKey(strID) && eState.Event != TERMINATION)
                    {
                        extensions.Add(eState);
                        cache.Add(strID);
                    }
                }


                if (termination)
                {
                    TerminatedProcessCount++;
                }
                
            }

            // If every component could terminate, a single TERMINATION step to Stop is added;
            // otherwise the termination steps are simply dropped.
            if (TerminatedProcessCount == Processes.Count)
            {
                VM newStep = new VM(new Stop(), TERMINATION, eStep.GlobalEnv, eStep.Channels, eStep.ServiceChannels, eStep.MessageDataMapping, eStep.ChannelDataMapping);
                extensions.Add(newStep);
            }

            return extensions;
        }

        public override List<string> GetEnabled(VM eStep)
        {
            // Enabled events of all components, gathered in component order.
            List<string> enabledList = new List<string>();

            foreach (ProcessBase proc in Processes)
                enabledList.AddList(proc.GetEnabled(eStep));

            return enabledList;
        }

        public override List<string> GetCurrentEvents(VM eStep)
        {
            List<string> list = new List<string>();
            foreach (ProcessBase proc in Processes)
                list.AddList(proc.GetCurrentEvents(eStep));
            return list;
        }

        /// <summary>
        /// Each component receives the same visitedDef list.
        /// </summary>
        public override List<string> GetGlobalVariables(List<string> visitedDef)
        {
            List<string> output = new List<string>();

            foreach (ProcessBase proc in Processes)
                output.AddList(proc.GetGlobalVariables(visitedDef));
            return output;
        }

        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < Processes.Count; i++)
            {
                ProcessBase proc = Processes[i];
                sb.Append(proc.ToString() + " ||| ");
            }
            // Components are joined by " ||| " and the trailing separator is trimmed off.
            return "(" + sb.ToString().TrimEnd('|', ' ') + ")";
        }

        public override ProcessBase ClearConstant(List<string> avoidsVars, Dictionary<string, Expression> constMapping, bool needClone)
        {
            // The in-place branch keeps the cached local variables; the clone goes through the
            // public constructor, so it recomputes them on first use.
            if (needClone == false)
            {
                for (int i = 0; i < Processes.Count; i++)
                    Processes[i] = Processes[i].ClearConstant(avoidsVars, constMapping, needClone);
                return this;
            }
            else
            {
                List<ProcessBase> newProcesses = new List<ProcessBase>(Processes.Count);
                for (int i = 0; i < Processes.Count; i++)
                    newProcesses.Add(Processes[i].ClearConstant(avoidsVars, constMapping, needClone));

                IndexInterleave Interleave = new IndexInterleave(newProcesses, ProcessesRolenames);
                return Interleave;
            }
        }

        public override ProcessBase Instantiate(List<string> avoidsVars, Dictionary<string, Expression> constMapping)
        {
            List<ProcessBase> newProcesses = new List<ProcessBase>(Processes.Count);
            for (int i = 0; i < Processes.Count; i++)
                newProcesses.Add(Processes[i].Instantiate(avoidsVars, constMapping));

            // A new interleave is built, so the local variables are rebuilt lazily from the
            // instantiated components.
            IndexInterleave Interleave = new IndexInterleave(newProcesses, ProcessesRolenames);
            return Interleave;
        }

        public override ProcessBase InstantiateChannels(Dictionary<string, DefinitionRef> visitedDef, Dictionary<string, string> channels)
        {
            List<ProcessBase> newProcesses = new List<ProcessBase>(Processes.Count);
            for (int i = 0; i < Processes.Count; i++)
                newProcesses.Add(Processes[i].InstantiateChannels(visitedDef, channels));

            IndexInterleave Interleave = new IndexInterleave(newProcesses, ProcessesRolenames);
            return Interleave;
        }


        #region WS Module

        /// <summary>
        /// The interleave may begin in any component, so the initial roles of all of them are
        /// concatenated.
        /// </summary>
        public override List<string> GetInitialRole(List<string> visitedDef)
        {
            List<string> returnList = new List<string>();
            for (int i = 0; i < Processes.Count; i++)
            {
                returnList.AddList((Processes[i].GetInitialRole(visitedDef)));
            }
            return returnList;
        }

        public override void GetAllRoles(List<string> visitedDef, List<string> roles)
        {
            for (int i = 0; i < Processes.Count; i++)
            {
                Processes[i].GetAllRoles(visitedDef, roles);
            }
        }

        /// <summary>
        /// Each component must be strongly connected between the same initRole and endRole.
        /// </summary>
        public override bool IsStronglyConnected(List<string> visitedDef, string initRole, string endRole)
        {
            for (int i = 0; i < Processes.Count; i++)
            {
                if (!Processes[i].IsStronglyConnected(visitedDef, initRole, endRole))
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Every component is synthesized from the same initRole, and the results are interleaved
        /// again under the original role names.
        /// </summary>
        public override ProcessBase ForwardSynthesize(Dictionary<string, Definition> definitionDatabase, List<string> visitedDef, Dictionary<string, string> channels, string initRole, string endRole)
        {
            List<ProcessBase> processes = new List<ProcessBase>();
            for (int i = 0; i < Processes.Count; i++)
            {
                ProcessBase newProcess = Processes[i].ForwardSynthesize(definitionDatabase, visitedDef, channels, initRole, endRole);
                processes.Add(newProcess);
            }
            return new IndexInterleave(processes, ProcessesRolenames);
        }

        public override ProcessBase GenerateOrchestrationProcess(List<string> visitedDef, string role, IntConstant variableCount, Dictionary<string, Definition> synthesisDefinitions)
        {
            // Each component is projected onto role; Skip results are dropped, Stop results are
            // remembered, and the role name of each kept component is collected alongside it.
            List<ProcessBase> output = new List<ProcessBase>(Processes.Count);
            List<string> outputRoles = this.ProcessesRolenames == null ? null : new List<string>(Processes.Count);
            bool seenStop = false;
            for (int i = 0; i < Processes.Count; i++)
            {
                ProcessBase newInterleaveItem = Processes[i].GenerateOrchestrationProcess(visitedDef, role, variableCount, synthesisDefinitions);
                if (newInterleaveItem is Stop)
                    seenStop = true;
                else if (!(newInterleaveItem is Skip))
                {
                   output.Add(newInterleaveItem);
                   if (outputRoles != null)
                       outputRoles.Add(this.ProcessesRolenames[i]);
                }
            }
            // With nothing left, the result is Stop if any projection gave Stop, and Skip
            // otherwise.
            if (output.Count == 0)
            {
                if(seenStop)
                    return new Stop();
                return new Skip();
            }
            if (output.Count == 1)
            {
                // if there is only one process inside the interleave, then it is actually not interleaved.
                return output[0];
            }
            else
            {
                // The role names of the kept components stay in step with them by index.
                return new IndexInterleave(output, outputRoles);
            }
        }

        public override bool SetCutNumber(List<string> visitedDef)
        {
            // Every component is visited even after one reports true, so all of them get their cut
            // numbers set; the result tells whether any did.
            bool hasHappened = false;
            for (int i = 0; i < Processes.Count; i++)
            {
                if (Processes[i].SetCutNumber(visitedDef))
                    hasHappened = true;
            }
            return hasHappened;
        }

        public override bool MustBeAbstracted(List<string> visitedDef)
        {
            // Returns true as soon as any component must be abstracted.
            for (int i = 0; i < Processes.Count; i++)
            {
                if (Processes[i].MustBeAbstracted(visitedDef))
                    return true;
            }
            return false;
        }
        #endregion
    }
}
