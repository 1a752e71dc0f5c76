/*
 * Models the interleaving of a family of child processes: a step of the whole is a step of one
 * child, and that child is replaced by its successor in a new IndexInterleave. MoveOneStep returns
 * every successor. AmpleTau, Ample4Deadlock and Ample4NextFreeLTL try to return the moves of a
 * single child whose moves touch only variables no other child uses, leave channels unchanged, and
 * pass checks specific to each method. The local-variable array is built lazily and passed through
 * the private constructor to every successor. On the full-successor path, each of the four methods
 * drops per-child termination entries and adds one combined termination only when every child
 * terminated in that call.
 */
using System;
using System.Collections.Generic;
using System.Text;
using OBLAVIK.ModelChecking.Expressions.ExpressionClass;

namespace OBLAVIK.ModelChecking.CSP
{
    ///<summary>Specifies an interleaved execution of a family of processes.</summary>
    /// <example>
    /// An interleaved execution of the processes P(x) for every x in I:
    /// <code>
    /// set I = {0,..,N};
    /// N() = |||x:I@(P(x);Signal(x));N();
    /// </code>
    /// </example>
    public sealed class IndexInterleave : IndexProcessBase
    {
        /// <summary>
        /// Stores the list produced by Inline&lt;IndexInterleave&gt; and builds the ProcessID from
        /// its children. LocalVariables starts null here, so it is computed on first use.
        /// </summary>
        public IndexInterleave(List<ProcessBase> processes)
        {
            Processes = Inline<IndexInterleave>(processes);


            List<string> IDs = new List<string>(processes.Count);
            for (int i = 0; i < Processes.Count; i++)
            {
                IDs.Add(Processes[i].ProcessID);
            }

            // Sorting makes the ID independent of child order: children with IDs "Q" and "P" give
            // "|P=Q" either way. At least one child is required, because IDs[0] is read.
            IDs.Sort();

            ProcessID = "|" + IDs[0];
            for (int i = 1; i < Processes.Count; i++)
            {
                ProcessID += "=" + IDs[i];
            }
            
        }

        /// <summary>
        /// Null until BuildLocalVariables runs. After that it holds the variables that occur in
        /// exactly one child's global-variable list. The same array is shared by reference with
        /// every successor built through the private constructor.
        /// </summary>
        private string[] LocalVariables = null;

        /// <summary>
        /// Copies the child list as given, without inlining, and reuses the parent's local-variable
        /// array. Successors therefore never repeat the variable analysis.
        /// </summary>
        private IndexInterleave(List<ProcessBase> processes, string[] localVariables)
        {
            Processes = new List<ProcessBase>();
            Processes.AddRange(processes);

            this.LocalVariables = localVariables;
            
            List<string> IDs = new List<string>(processes.Count);
            for (int i = 0; i < Processes.Count; i++)
            {
                IDs.Add(Processes[i].ProcessID);
            }

            IDs.Sort();

            ProcessID = "|" + IDs[0];
            for (int i = 1; i < Processes.Count; i++)
            {
                ProcessID += "=" + IDs[i];
            }
        }


        /// <summary>
        /// Linear scan of LocalVariables. BuildLocalVariables must have run first, otherwise the
        /// array is null.
        /// </summary>
        private bool Contains(String var)
        {
            for (int i = 0; i < LocalVariables.Length; i++)
            {
                if (LocalVariables[i] == var)
                    return true;
            }

            return false;
        }

        /// <summary>
        /// Computed once per array. Example: if P1 reads {x, y} and P2 reads {y, z}, then y goes to
        /// conflicts and LocalVariables becomes {x, z}.
        /// </summary>
        private void BuildLocalVariables()
        {
            if (LocalVariables == null)
            {
                List<string>[] reads = new List<string>[Processes.Count];
                for (int i = 0; i < Processes.Count; i++)
                {
                    reads[i] = Processes[i].GetGlobalVariables(new List<string>());
                }

                List<string> all = new List<string>();
                List<string> conflicts = new List<string>();
                
                foreach (List<string> read in reads)
                {
                    foreach (string var in read)
                    {
                        if (!all.Contains(var))
                            all.Add(var);
                        else
                            conflicts.Add(var);
                    }
                }

                // A variable listed three times appears twice in conflicts, and the second Remove
                // has no effect. A variable that one child lists twice is also treated as shared.
                foreach (String var in conflicts)
                {
                    all.Remove(var);
                    
                }


                LocalVariables = all.ToArray();

            }
        }
       
        /// <summary>
        /// Tries each child in turn and returns the first child whose every move is an invisible,
        /// independent step, relabelled as τ. Failing that, it returns all τ and hidden moves of
        /// all children, or an empty list when returnOnlyIfPORAppicable is set.
        /// </summary>
        public override List<VM> AmpleTau(VM eStep, List<string> hidingEvents, List<string> procPath, bool returnOnlyIfPORAppicable)
        {
            BuildLocalVariables();

            //This is the interleave process with all legal interleaved process entries removed
            List<ProcessBase> cleanedProcs = new List<ProcessBase>(Processes.Count);

            List<VM> accumulatedEntries = new List<VM>();

            for(int i = 0; i < Processes.Count;i++)
            {
                ProcessBase processToMove = this.Processes[i];
                List<VM> entries = processToMove.MoveOneStep(eStep, null);

                // A child is a candidate only if it has moves and their number equals its count of
                // current events. Example: 2 entries against 3 current events rules the child out.
                bool shouldReturn = (entries.Count > 0 && entries.Count == processToMove.GetCurrentEvents(eStep).Count);

                List<VM> tmpEntries = new List<VM>();
                OBLAVIK.ModelChecking.Ultility.StringHashTable hashTable = new OBLAVIK.ModelChecking.Ultility.StringHashTable(1024);

                int entriesLen = entries.Count;
                for (int j = 0; j < entriesLen; j++)
                {
                    VM process = entries[j];

                    
                    
                    // Only τ and hidden events produce entries. A visible event rules the child
                    // out, and its entry is not kept in tmpEntries at all.
                    if(process.Event == "τ" ||  hidingEvents.Contains(process.Event))
                    {
                        // A copy of the child list with slot i replaced, so the current interleave
                        // is left untouched.
                        List<ProcessBase> newProcs = new List<ProcessBase>(this.Processes);
                        newProcs[i] = process.Process;
                        
                        // A terminating child is recorded for the cleanup below and can never form
                        // the ample set.
                        if(process.Event == TERMINATION)
                        {
                            cleanedProcs.Add(process.Process);
                            shouldReturn = false;
                        }

                        process.Process = new IndexInterleave(newProcs, LocalVariables);
                        
                        //Terminate event is always visibility
                        //However, we still want to return it if it is the last resort

                        string hashedString = process.ToStateHashedString();
                        // Duplicates are dropped per child by state hash. Each kept entry is
                        // relabelled τ, and its original event is preserved in HidenEvent.
                        if (!hashTable.ContainsKey(hashedString))
                        {
                            process.HidenEvent = process.Event;
                            process.Event = "τ";
                            tmpEntries.Add(process);
                            hashTable.Add(hashedString);
                        }

                        if (shouldReturn)
                        {
                            // Any read or written variable that some other child may use makes the
                            // move dependent, which rules the child out.
                            foreach (String var in process.GlobalVarsToRead)
                            {
                                if (!this.Contains(var))
                                {
                                    shouldReturn = false;
                                    goto outer;
                                }
                            }

                            foreach (String var in process.GlobalVarsToWrite)
                            {
                                if (!this.Contains(var))
                                {
                                    shouldReturn = false;
                                    goto outer;
                                }
                            }

                            // Channel contents are compared by their text before and after the
                            // move. Any difference rules the child out, but the remaining channels
                            // are still compared.
                            if (shouldReturn && eStep.Channels != null)
                            {
                                //need to check channel applications! If any modifications, it is condusible
                                foreach (KeyValuePair<string, OBLAVIKQueue> pair in eStep.Channels)
                                {
                                    if (process.Channels[pair.Key].ToString() != pair.Value.ToString())
                                    {
                                        shouldReturn = false;
                                    }
                                }

                            }

                            // A successor whose ID is already on procPath rules the child out.
                            shouldReturn = shouldReturn && !procPath.Contains(process.GetID());
                        }
                        

                    }
                    else
                    {
                        //Thread move event
                        shouldReturn = false;
                    }

                // The goto target lets the variable checks leave their foreach loops early. The
                // continue then moves on to the next entry.
                outer:
                    continue;
                    
                }


                // Returns only this child's moves, without examining any later child.
                if (shouldReturn)
                    return tmpEntries; 
                    

                for (int j = 0; j < tmpEntries.Count; j++)
                {
                    accumulatedEntries.Add(tmpEntries[j]);
                }
            }

            
            //We could not return before this point since we are doing this reducting
            if (returnOnlyIfPORAppicable)
                return new List<VM>(0);

            
            //In this case, we have executed the sequence PROG = P1.1; P1.2; … || … || PN.1; PN.2 ; PN.3, and found that no Pi.j is γ-conducible for i ∈ {1,...,n}. 
            //In this case we cannot ignore any enabled event, so we should return
            //But we will check if any processes have terminated


            if (cleanedProcs.Count > 0)
            {
                //Clean up termination

                List<VM> cleanedEntries = new List<VM>(accumulatedEntries.Count);

                // Termination entries are removed from the combined result, so a single terminated
                // child produces no terminating move.
                foreach (VM entry in accumulatedEntries)
                {
                    if (entry.Event != TERMINATION)
                    {
                        cleanedEntries.Add(entry);
                    }
                }

                // Example: with three children, two terminations yield no combined entry; all
                // three yield one TERMINATION entry over the terminated children.
                if (cleanedProcs.Count == this.Processes.Count)
                {
                    //All terminates
                    IndexInterleave cleanedProcess = new IndexInterleave(cleanedProcs);
                    // The combined termination keeps the global environment and channels of the
                    // step being expanded.
                    VM termVM = new VM(cleanedProcess, TERMINATION, eStep.GlobalEnv, eStep.Channels);
                    cleanedEntries.Add(termVM);
                }

                return cleanedEntries;
            }

            // No child terminated, so every collected move is returned unchanged.
            return accumulatedEntries;
        }
        
        /// <summary>
        /// Same reduction as AmpleTau, except that any event may belong to the chosen child's
        /// moves. Events are not relabelled, procPath is not consulted, and the full set is
        /// returned when no child qualifies.
        /// </summary>
        public override List<VM> Ample4Deadlock(VM eStep)
        {
            BuildLocalVariables();

            //This is the interleave process with all legal interleaved process entries removed
            List<ProcessBase> cleanedProcs = new List<ProcessBase>(Processes.Count);

            List<VM> accumulatedEntries = new List<VM>();

            for (int i = 0; i < Processes.Count; i++)
            {
                ProcessBase processToMove = this.Processes[i];
                List<VM> entries = processToMove.MoveOneStep(eStep, null);


                List<VM> tmpEntries = new List<VM>();
                OBLAVIK.ModelChecking.Ultility.StringHashTable hashTable = new OBLAVIK.ModelChecking.Ultility.StringHashTable(1024);

                // The candidate rule is the same as in AmpleTau: the child must have moves, and
                // their count must equal its count of current events.
                bool shouldReturn = (entries.Count>0 && entries.Count == processToMove.GetCurrentEvents(eStep).Count);

                int entriesLen = entries.Count;
                for (int j = 0; j < entriesLen; j++)
                {
                    VM process = entries[j];


                    List<ProcessBase> newProcs = new List<ProcessBase>(this.Processes.Count);
                    newProcs.AddRange(this.Processes);
                    // Every entry, visible or not, is rewrapped and kept, unless its state hash
                    // repeats one already seen for this child.
                    newProcs[i] = process.Process;

                    // Termination disqualifies the child but still records it for the cleanup
                    // below.
                    if (process.Event == TERMINATION)
                    {
                        cleanedProcs.Add(process.Process);
                        //Do not consider termination as part of the move
                        shouldReturn = false;
                    }

                    IndexInterleave newProc = new IndexInterleave(newProcs, LocalVariables);

                    process.Process = newProc;

                    //Terminate event is always visibility
                    //However, we still want to return it if it is the last resort
                    

                    string hashedString = process.ToStateHashedString();
                    if (!hashTable.ContainsKey(hashedString))
                    {
                        tmpEntries.Add(process);
                        hashTable.Add(hashedString);
                    }

                    // Only variable locality and unchanged channel contents decide independence
                    // here.
                    if(shouldReturn)
                    {
                        foreach (String var in process.GlobalVarsToRead)
                        {
                            if (!this.Contains(var))
                            {
                                shouldReturn = false;
                                goto outer;
                            }
                        }

                        foreach (String var in process.GlobalVarsToWrite)
                        {
                            if (!this.Contains(var))
                            {
                                shouldReturn = false;
                                goto outer;
                            }
                        }

                        if (shouldReturn && eStep.Channels!=null)
                        {
                            //need to check channel applications! If any modifications, it is condusible
                            foreach (KeyValuePair<string, OBLAVIKQueue> pair in eStep.Channels)
                            {
                                if (process.Channels[pair.Key].ToString() != pair.Value.ToString())
                                {
                                    shouldReturn = false;
                                }
                            }
                            
                        }


                    }
                    outer:
                    continue;
                    
                }


                // The first qualifying child's moves form the whole answer.
                if (shouldReturn)
                    return tmpEntries;
                

                for (int j = 0; j < tmpEntries.Count; j++)
                {
                    accumulatedEntries.Add(tmpEntries[j]);                    
                }
            }
            

            //In this case, we have executed the sequence PROG = P1.1; P1.2; … || … || PN.1; PN.2 ; PN.3, and found that no Pi.j is γ-conducible for i ∈ {1,...,n}. 
            //In this case we cannot ignore any enabled event, so we should return
            //But we will check if any processes have terminated


            if (cleanedProcs.Count > 0)
            {
                //Clean up termination

                List<VM> cleanedEntries = new List<VM>(accumulatedEntries.Count);

                foreach (VM entry in accumulatedEntries)
                {
                    if (entry.Event != TERMINATION)
                    {
                        cleanedEntries.Add(entry);
                    }
                }

                // A combined termination is added only when every child terminated in this call.
                if (cleanedProcs.Count == this.Processes.Count)
                {
                    //All terminates
                    IndexInterleave cleanedProcess = new IndexInterleave(cleanedProcs);
                    VM termVM = new VM(cleanedProcess, TERMINATION, eStep.GlobalEnv, eStep.Channels);
                    cleanedEntries.Add(termVM);
                }

                return cleanedEntries;
            }

            return accumulatedEntries;
        }

        /// <summary>
        /// Reduction for LTL checking without the next operator. It adds stricter tests to the
        /// deadlock version: no visible variable, no visible event, no fairness-visible move, and
        /// no successor whose text is already on procPath.
        /// </summary>
        public override List<VM> Ample4NextFreeLTL(VM eStep, List<string> visibleEvents, List<string> visibleVariables, List<string> procPath)
        {

            BuildLocalVariables();

            //This is the interleave process with all legal interleaved process entries removed
            List<ProcessBase> cleanedProcs = new List<ProcessBase>(Processes.Count);

            List<VM> accumulatedEntries = new List<VM>();

            for (int i = 0; i < Processes.Count; i++)
            {
                ProcessBase processToMove = this.Processes[i];
                List<VM> entries = processToMove.MoveOneStep(eStep, null);


                List<VM> tmpEntries = new List<VM>();
                OBLAVIK.ModelChecking.Ultility.StringHashTable hashTable = new OBLAVIK.ModelChecking.Ultility.StringHashTable(1024);

                int entriesLen = entries.Count;
                // A child qualifies only if it has moves and its move count equals its count of
                // current events.
                bool shouldReturn = (entriesLen == processToMove.GetCurrentEvents(eStep).Count && entriesLen>0);

                for (int j = 0; j < entriesLen; j++)
                {
                    VM process = entries[j];


                    List<ProcessBase> newProcs = new List<ProcessBase>(this.Processes.Count);
                    newProcs.AddRange(this.Processes);
                    newProcs[i] = process.Process;

                    if (process.Event == TERMINATION)
                    {
                        cleanedProcs.Add(process.Process);
                        //Do not consider termination as part of the move
                        shouldReturn = false;
                    }

                    IndexInterleave newProc = new IndexInterleave(newProcs, this.LocalVariables);

                    process.Process = newProc;

                    //Terminate event is always visibility
                    //However, we still want to return it if it is the last resort


                    string hashedString = process.ToStateHashedString();
                    if (!hashTable.ContainsKey(hashedString))
                    {
                        tmpEntries.Add(process);
                        hashTable.Add(hashedString);
                    }

                    if (shouldReturn)
                    {
                        foreach (String var in process.GlobalVarsToRead)
                        {
                            // A variable used only by this child still rules the child out if the
                            // property observes it.
                            if (!this.Contains(var) || visibleVariables.Contains(var))
                            {
                                shouldReturn = false;
                                goto outer;
                            }
                        }

                        foreach (String var in process.GlobalVarsToWrite)
                        {
                            if (!this.Contains(var) || visibleVariables.Contains(var))
                            {
                                shouldReturn = false;
                                goto outer;
                            }
                        }

                        if (shouldReturn && eStep.Channels != null)
                        {
                            //need to check channel applications! If any modifications, it is condusible
                            foreach (KeyValuePair<string, OBLAVIKQueue> pair in eStep.Channels)
                            {
                                if (process.Channels[pair.Key].ToString() != pair.Value.ToString())
                                {
                                    shouldReturn = false;
                                }
                            }
                        }

                        // procPath is compared with the successor's ToString() text here, whereas
                        // AmpleTau compares it with GetID().
                        shouldReturn = shouldReturn && !visibleEvents.Contains(process.Event) && !eStep.FairVisible(processToMove, process) && !procPath.Contains(process.ToString());
                    }
                outer:
                    continue;
                }


                // Returns only the qualifying child's moves; later children are not examined.
                if (shouldReturn)
                    return tmpEntries;

                for (int j = 0; j < tmpEntries.Count; j++)
                {
                    accumulatedEntries.Add(tmpEntries[j]);
                }
            }

            //In this case, we have executed the sequence PROG = P1.1; P1.2; … || … || PN.1; PN.2 ; PN.3, and found that no Pi.j is γ-conducible for i ∈ {1,...,n}. 
            //In this case we cannot ignore any enabled event, so we should return
            //But we will check if any processes have terminated

            if (cleanedProcs.Count > 0)
            {
                //Clean up termination

                List<VM> cleanedEntries = new List<VM>(accumulatedEntries.Count);

                foreach (VM entry in accumulatedEntries)
                {
                    if (entry.Event != TERMINATION)
                    {
                        cleanedEntries.Add(entry);
                    }
                }

                if (cleanedProcs.Count == this.Processes.Count)
                {
                    //All terminates
                    IndexInterleave cleanedProcess = new IndexInterleave(cleanedProcs);
                    VM termVM = new VM(cleanedProcess, TERMINATION, eStep.GlobalEnv, eStep.Channels);
                    cleanedEntries.Add(termVM);
                }

                return cleanedEntries;
            }

            return accumulatedEntries;
        }

        /// <summary>
        /// Produces every successor of every child for the given event. The hash table spans all
        /// children, so identical states reached through different children appear once.
        /// </summary>
        public override List<VM> MoveOneStep(VM eStep, String evt)
        {
            BuildLocalVariables();

            //This is the interleave process with all legal interleaved process entries removed
            List<VM> accumulatedEntries = new List<VM>();

            OBLAVIK.ModelChecking.Ultility.StringHashTable hashTable = new OBLAVIK.ModelChecking.Ultility.StringHashTable(1024);
            List<ProcessBase> cleanedProcs = new List<ProcessBase>(Processes.Count);

            for(int i = 0; i < Processes.Count; i++)
            {
                ProcessBase processToMove = this.Processes[i];
                List<VM> entries = processToMove.MoveOneStep(eStep, evt);

          
                for (int j = 0; j < entries.Count; j ++)
                {
                    VM process = entries[j];

                    // Here termination is only recorded for the cleanup below; it does not stop
                    // the entry from being kept.
                    if (process.Event == TERMINATION)
                        cleanedProcs.Add(process.Process);

                    List<ProcessBase> newProcs = new List<ProcessBase>(this.Processes.Count);
                    newProcs.AddRange(this.Processes);
                    newProcs[i] = process.Process;

                    IndexInterleave newProc = new IndexInterleave(newProcs, this.LocalVariables);

                    process.Process = newProc;

                    string hashedString = process.ToStateHashedString();
                    if (!hashTable.ContainsKey(hashedString))
                    {
                        accumulatedEntries.Add(process);
                        hashTable.Add(hashedString);
                    }
                }

            }

            // Termination entries are removed only if some child terminated. A combined
            // TERMINATION entry follows only when every child did.
            if (cleanedProcs.Count > 0)
            {
                //Clean up termination

                List<VM> cleanedEntries = new List<VM>(accumulatedEntries.Count);

                foreach (VM entry in accumulatedEntries)
                {
                    if (entry.Event != TERMINATION)
                    {
                        cleanedEntries.Add(entry);
                    }
                }

                if (cleanedProcs.Count == this.Processes.Count)
                {                    
                    //All terminates
                    IndexInterleave cleanedProcess = new IndexInterleave(cleanedProcs);
                    VM termVM = new VM(cleanedProcess, TERMINATION, eStep.GlobalEnv, eStep.Channels);
                    cleanedEntries.Add(termVM);
                }

                return cleanedEntries;
            }

            return accumulatedEntries;

        }

        /// <summary>
        /// Example: children P and Q give "(P\r\n|||Q\r\n)". TrimEnd strips only the trailing
        /// "|||", so the last line break stays.
        /// </summary>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < Processes.Count; i++)
            {
                ProcessBase proc = Processes[i];
                sb.Append(proc.ToString() + "\r\n|||");
            }
            return "(" + sb.ToString().TrimEnd('|') + ")";

        }

        protected override string Operator
        {
            get { return "|||"; }
        }

        /// <summary>
        /// Builds through the public constructor, so the new instance goes through Inline and
        /// computes its own local variables.
        /// </summary>
        protected override ProcessBase Create(List<ProcessBase> processes)
        {
            return new IndexInterleave(processes);
        }


    }
}
