using System.Collections.Generic;

namespace OBLAVIK.ModelChecking.CSP
{
    ///<summary>Specifies the parallel composition of a family of processes.</summary>
    /// <example>
    /// <code>
    /// College() = ||x:{0..N-1}@(Phil(x)||Fork(x));
    /// </code>
    /// </example>
    /// <remarks>
    /// An event in the alphabets of two or more branches happens only when every branch with it in
    /// its alphabet takes it together; other events (τ, data actions, channel events, events
    /// outside the other alphabets) interleave. The family terminates when all branches terminate.
    /// </remarks>
    public sealed class IndexParallel : IndexProcessBase
    {
        /// <summary>
        /// The alphabet of each branch, built lazily from the branches of the composition and then
        /// shared with every successor, since a branch's alphabet is fixed by the composition.
        /// </summary>
        private List<string>[] Alphabets = null;

        /// <summary>
        /// Nested IndexParallel children are inlined.
        /// </summary>
        public IndexParallel(List<ProcessBase> processes)
        {
            Processes = Inline<IndexParallel>(processes);
            BuildProcessID();
        }

        private IndexParallel(List<ProcessBase> processes, List<string>[] alphabets)
        {
            Processes = processes;
            Alphabets = alphabets;
            BuildProcessID();
        }

        /// <summary>
        /// "&amp;" followed by the sorted branch IDs, so P||Q and Q||P share one ID.
        /// </summary>
        private void BuildProcessID()
        {
            ProcessID = "&" + SortedProcessIDs();
        }

        private void BuildAlphabets()
        {
            if (Alphabets == null)
            {
                List<string>[] alphabets = new List<string>[Processes.Count];
                for (int i = 0; i < Processes.Count; i++)
                {
                    alphabets[i] = Processes[i].GetAlphabets(new Dictionary<string, string>());
                }
                Alphabets = alphabets;
            }
        }

        /// <summary>
        /// The branches that must take evt together: those with evt in their alphabet, when there
        /// are at least two of them; otherwise null (evt interleaves).
        /// </summary>
        private List<int> Synchronizers(string evt)
        {
            if (evt == Event.TAU_STRING || evt == TERMINATION)
            {
                return null;
            }

            List<int> result = new List<int>();
            for (int i = 0; i < Processes.Count; i++)
            {
                if (Alphabets[i].Contains(evt))
                {
                    result.Add(i);
                }
            }
            return result.Count > 1 ? result : null;
        }

        public override List<VM> MoveOneStep(VM eStep, string evt)
        {
            BuildAlphabets();

            List<VM>[] moves = new List<VM>[Processes.Count];
            for (int i = 0; i < Processes.Count; i++)
            {
                moves[i] = Processes[i].MoveOneStep(eStep, evt);
            }

            List<VM> result = new List<VM>();
            List<ProcessBase> terminated = new List<ProcessBase>(Processes.Count);

            for (int i = 0; i < Processes.Count; i++)
            {
                foreach (VM move in moves[i])
                {
                    if (move.Event == TERMINATION)
                    {
                        // A single branch's termination is not observable; it counts towards the
                        // termination of the whole family below.
                        terminated.Add(move.Process);
                        continue;
                    }

                    List<int> synchronizers = Synchronizers(move.Event);
                    if (synchronizers == null || !synchronizers.Contains(i))
                    {
                        List<ProcessBase> newProcs = new List<ProcessBase>(Processes);
                        newProcs[i] = move.Process;
                        move.Process = new IndexParallel(newProcs, Alphabets);
                        result.Add(move);
                    }
                    else if (synchronizers[0] == i)
                    {
                        // The joint step is built once, from its first participant.
                        Synchronize(move, synchronizers, moves, result);
                    }
                }
            }

            if (terminated.Count == Processes.Count)
            {
                result.Add(new VM(new IndexParallel(terminated, Alphabets), TERMINATION, eStep.GlobalEnv, eStep.Channels));
            }

            return result;
        }

        /// <summary>
        /// Adds one successor for every combination of the participants' moves on first.Event.
        /// </summary>
        private void Synchronize(VM first, List<int> synchronizers, List<VM>[] moves, List<VM> result)
        {
            List<List<VM>> combinations = new List<List<VM>>();
            combinations.Add(new List<VM>() { first });
            for (int k = 1; k < synchronizers.Count; k++)
            {
                List<List<VM>> extended = new List<List<VM>>();
                foreach (VM move in moves[synchronizers[k]])
                {
                    if (move.Event != first.Event)
                    {
                        continue;
                    }
                    foreach (List<VM> combination in combinations)
                    {
                        List<VM> longer = new List<VM>(combination);
                        longer.Add(move);
                        extended.Add(longer);
                    }
                }
                combinations = extended;
            }

            foreach (List<VM> combination in combinations)
            {
                List<ProcessBase> newProcs = new List<ProcessBase>(Processes);
                VM joint = new VM(null, first.Event, first.GlobalEnv, first.Channels);
                for (int k = 0; k < synchronizers.Count; k++)
                {
                    newProcs[synchronizers[k]] = combination[k].Process;
                    joint.AddGVariablesToWrite(combination[k].GlobalVarsToWrite);
                    joint.AddGVariablesToRead(combination[k].GlobalVarsToRead);
                }
                joint.Process = new IndexParallel(newProcs, Alphabets);
                result.Add(joint);
            }
        }

        /// <summary>
        /// An event shared by several branches is enabled only when all of them enable it, and
        /// termination only when every branch can terminate.
        /// </summary>
        public override List<string> GetEnabled(VM eStep)
        {
            BuildAlphabets();

            List<string>[] enabled = new List<string>[Processes.Count];
            for (int i = 0; i < Processes.Count; i++)
            {
                enabled[i] = Processes[i].GetEnabled(eStep);
            }

            List<string> result = new List<string>();
            int terminating = 0;
            for (int i = 0; i < Processes.Count; i++)
            {
                foreach (string evt in enabled[i])
                {
                    if (evt == TERMINATION)
                    {
                        terminating++;
                        continue;
                    }

                    bool possible = true;
                    List<int> synchronizers = Synchronizers(evt);
                    if (synchronizers != null && synchronizers.Contains(i))
                    {
                        foreach (int j in synchronizers)
                        {
                            possible = possible && enabled[j].Contains(evt);
                        }
                    }
                    if (possible && !result.Contains(evt))
                    {
                        result.Add(evt);
                    }
                }
            }

            if (terminating == Processes.Count)
            {
                result.Add(TERMINATION);
            }
            return result;
        }

        // A fair event of one branch counts only when the branches it synchronises with let it
        // happen.
        public override List<string> GetFairEvents(VM eStep, bool isWeak, bool isLive)
        {
            List<string> enabled = GetEnabled(eStep);
            return base.GetFairEvents(eStep, isWeak, isLive).FindAll(delegate(string evt) { return enabled.Contains(evt); });
        }

        protected override string Operator
        {
            get { return "||"; }
        }

        protected override ProcessBase Create(List<ProcessBase> processes)
        {
            return new IndexParallel(processes);
        }
    }
}
