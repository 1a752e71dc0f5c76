/*
 * Makes the components of a parallel composition move together on events that two or more of them
 * have in their alphabets. Sharing finds the indices of the components whose alphabet holds an
 * event, computing all alphabets once. IsLocal uses Sharing to keep those events out of the
 * single-component steps of IndexInterleave. The two AddJointSteps overrides build the joint steps
 * instead, by stepping each sharing component in turn on the event and combining every choice. Tau
 * and events found in at most one alphabet stay local.
 */
using System.Collections.Generic;
using OBLAVIK.Common.Classes.Assertion;
using OBLAVIK.Common.Classes.DataStructure;
using OBLAVIK.Common.Classes.LTS;
using OBLAVIK.Common.Classes.Ultility;

namespace OBLAVIK.RTS.LTS
{
    /// <summary>
    /// P1 || ... || Pn: as an interleaving, except that an event in the alphabets of several
    /// components happens only when all of them take it together (their zones intersected).
    /// </summary>
    public sealed class IndexParallel : IndexInterleave
    {
        /// <summary>
        /// One alphabet per component, at the same index as in Processes; null until Sharing first
        /// needs it.
        /// </summary>
        private List<HashSet<string>> Alphabets;

        public IndexParallel(List<ProcessBase> processes)
            : base(processes, "||")
        {
        }

        protected override IndexProcess Make(List<RTSProcess> processes)
        {
            // The successor gets the same list, so the alphabets are computed once from the first
            // instance's components and are not computed again from the successors' components.
            return new IndexParallel(new List<ProcessBase>(processes)) { Alphabets = Alphabets };
        }

        protected override string Operator
        {
            get { return " || "; }
        }

        private List<int> Sharing(string evt)
        {
            if (Alphabets == null)
            {
                Alphabets = new List<HashSet<string>>();
                foreach (RTSProcess process in Processes)
                {
                    // Each component gets its own empty visited dictionary.
                    Alphabets.Add(process.GetAlphabets(new Dictionary<string, string>()));
                }
            }
            List<int> sharing = new List<int>();
            for (int i = 0; i < Alphabets.Count; i++)
            {
                if (Alphabets[i].Contains(evt))
                {
                    sharing.Add(i);
                }
            }
            return sharing;
        }

        protected override bool IsLocal(int i, string evt)
        {
            // i is not used, so an event is local for every component alike. Example: with
            // alphabets {a,b}, {b,c} and {d}, a and d are local, while b is shared by 0 and 1 and
            // is taken only jointly.
            return evt == Ultility.TAU || Sharing(evt).Count < 2;
        }

        protected override void AddJointSteps(TickConfiguration eStep, List<TickConfiguration> steps)
        {
            Dictionary<string, List<int>> shared = new Dictionary<string, List<int>>();
            for (int i = 0; i < Processes.Count; i++)
            {
                List<TickConfiguration> own = new List<TickConfiguration>();
                Processes[i].GetDiscretEventTransitions(eStep, own);
                foreach (TickConfiguration step in own)
                {
                    // Records each shared event once, whichever component offers it, together with
                    // the indices that must all take it.
                    if (step.Event != AssertionDeadLock.TERMINATION_EVENT && !IsLocal(i, step.Event) && !shared.ContainsKey(step.Event))
                    {
                        shared.Add(step.Event, Sharing(step.Event));
                    }
                }
            }
            foreach (KeyValuePair<string, List<int>> pair in shared)
            {
                List<TickConfiguration> partial = new List<TickConfiguration>();
                // The seed has this operator as its process, so the first replacement starts from
                // the current components.
                partial.Add(new TickConfiguration(this, pair.Key, null, eStep.GlobalEnv, false, false));
                foreach (int i in pair.Value)
                {
                    List<TickConfiguration> extended = new List<TickConfiguration>();
                    foreach (TickConfiguration combined in partial)
                    {
                        List<TickConfiguration> own = new List<TickConfiguration>();
                        // Component i is asked from the environment of the combination built so
                        // far, so a data change made by an earlier sharing component is seen by a
                        // later one.
                        Processes[i].GetDiscretEventTransitions(new TickConfiguration(Processes[i], eStep.Event, null, combined.GlobalEnv, false, false), own);
                        foreach (TickConfiguration step in own)
                        {
                            if (step.Event == pair.Key)
                            {
                                List<RTSProcess> processes = new List<RTSProcess>(((IndexProcess)combined.Process).Processes);
                                processes[i] = step.Process;
                                // The display name and data-operation flag come from the last
                                // sharing component's step; urgency is set if any of the steps is
                                // urgent.
                                extended.Add(new TickConfiguration(Make(processes), pair.Key, step.DisplayName, step.GlobalEnv, step.IsDataOperation, combined.IsUrgent || step.IsUrgent));
                            }
                        }
                    }
                    // If component i cannot take the event at all, extended is empty, and so is
                    // every later round: no joint step results. Example: if component 0 offers b
                    // in two branches and component 1 in one, two joint steps result.
                    partial = extended;
                }
                steps.AddRange(partial);
            }
        }

        protected override void AddJointSteps(ZoneConfiguration eStep, List<ZoneConfiguration> steps)
        {
            // the shared events the first component of their alphabet offers
            Dictionary<string, List<int>> shared = new Dictionary<string, List<int>>();
            for (int i = 0; i < Processes.Count; i++)
            {
                foreach (ZoneConfiguration step in Processes[i].MoveOneStep(eStep))
                {
                    // As in the tick version, termination and local events are left out.
                    if (step.Event != AssertionDeadLock.TERMINATION_EVENT && !IsLocal(i, step.Event) && !shared.ContainsKey(step.Event))
                    {
                        shared.Add(step.Event, Sharing(step.Event));
                    }
                }
            }
            foreach (KeyValuePair<string, List<int>> pair in shared)
            {
                // every combination of one step on the event per sharing component
                List<ZoneConfiguration> partial = new List<ZoneConfiguration>();
                partial.Add(new ZoneConfiguration(this, pair.Key, null, eStep.GlobalEnv, false, eStep.DBM));
                foreach (int i in pair.Value)
                {
                    List<ZoneConfiguration> extended = new List<ZoneConfiguration>();
                    foreach (ZoneConfiguration combined in partial)
                    {
                        // Each component starts from the incoming zone, not from the combined one;
                        // the zones are intersected afterwards.
                        ZoneConfiguration from = new ZoneConfiguration(Processes[i], eStep.Event, null, combined.GlobalEnv, false, eStep.DBM);
                        foreach (ZoneConfiguration step in Processes[i].MoveOneStep(from))
                        {
                            if (step.Event == pair.Key)
                            {
                                // Cloned because Conjunction changes zone in place while combined
                                // feeds several branches. Example: x<=3 from one component and
                                // x>=1 from another give 1<=x<=3.
                                DBM zone = combined.DBM.Clone();
                                zone.Conjunction(step.DBM);
                                List<RTSProcess> processes = new List<RTSProcess>(((IndexProcess)combined.Process).Processes);
                                processes[i] = step.Process;
                                ZoneConfiguration next = new ZoneConfiguration(Make(processes), pair.Key, step.DisplayName, step.GlobalEnv, step.IsDataOperation, zone);
                                next.IsUrgent = combined.IsUrgent || step.IsUrgent;
                                next.IsAtomic = combined.IsAtomic || step.IsAtomic;
                                extended.Add(next);
                            }
                        }
                    }
                    partial = extended;
                }
                steps.AddRange(partial);
            }
        }
    }
}
