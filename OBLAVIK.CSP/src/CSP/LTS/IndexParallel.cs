/*
 * Extends the interleaving into a parallel composition: IsLocal treats τ and each event found in
 * fewer than two components' alphabets as local, and AddJointSteps builds every step in which all
 * components sharing an event take it together. The alphabets are computed lazily and handed to
 * every successor made by Make.
 */
using System.Collections.Generic;
using OBLAVIK.Common.Classes.Assertion;
using OBLAVIK.Common.Classes.Expressions;
using OBLAVIK.Common.Classes.LTS;
using OBLAVIK.Common.Classes.Ultility;

namespace OBLAVIK.CSP.LTS
{
    /// <summary>
    /// P1 || ... || Pn: as an interleaving, except that an event in the alphabets of several
    /// components happens only when all of them take it together (their programs run one after
    /// the other). The alphabets are those of the components as they start.
    /// </summary>
    public sealed class IndexParallel : IndexInterleave
    {
        /// <summary>
        /// One alphabet per component, in the order of Processes; null until Sharing first needs
        /// them.
        /// </summary>
        private List<HashSet<string>> Alphabets;

        public IndexParallel(List<CSPProcess> processes)
            : base(processes, "||")
        {
        }

        protected override IndexProcess Make(List<CSPProcess> processes)
        {
            // Successors inherit the alphabets, so a component whose alphabet shrinks as it runs
            // still synchronises on the events it had at the start.
            return new IndexParallel(processes) { Alphabets = Alphabets };
        }

        protected override string Operator
        {
            get { return " || "; }
        }

        private List<int> Sharing(string evt)
        {
            if (Alphabets == null)
            {
                // Each alphabet is computed with a fresh, empty map of visited definitions.
                Alphabets = Processes.ConvertAll(process => process.GetAlphabets(new Dictionary<string, string>()));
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
            // An event found in no alphabet, a count of 0, is local too.
            return evt == OBLAVIK.Common.Classes.Ultility.Ultility.TAU || Sharing(evt).Count < 2;
        }

        protected override void AddJointSteps(Valuation GlobalEnv, List<Configuration> steps)
        {
            // the shared events some component offers
            Dictionary<string, List<int>> shared = new Dictionary<string, List<int>>();
            for (int i = 0; i < Processes.Count; i++)
            {
                List<Configuration> own = new List<Configuration>();
                Processes[i].MoveOneStep(GlobalEnv, own);
                foreach (Configuration step in own)
                {
                    // Termination is left to the base class, and the ContainsKey check records
                    // each shared event once, however many components offer it.
                    if (step.Event != AssertionDeadLock.TERMINATION_EVENT && !IsLocal(i, step.Event) && !shared.ContainsKey(step.Event))
                    {
                        shared.Add(step.Event, Sharing(step.Event));
                    }
                }
            }
            foreach (KeyValuePair<string, List<int>> pair in shared)
            {
                // every combination of one step on the event per sharing component
                List<Configuration> partial = new List<Configuration>();
                // The seed combination holds this composition, so the first sharing component is
                // replaced in the current list of components.
                partial.Add(new Configuration(this, pair.Key, null, GlobalEnv, false));
                foreach (int i in pair.Value)
                {
                    List<Configuration> extended = new List<Configuration>();
                    foreach (Configuration combined in partial)
                    {
                        List<Configuration> own = new List<Configuration>();
                        // Each component runs in the valuation left by the components before it,
                        // so their data operations apply one after the other.
                        Processes[i].MoveOneStep(combined.GlobalEnv, own);
                        foreach (Configuration step in own)
                        {
                            if (step.Event == pair.Key)
                            {
                                List<CSPProcess> processes = new List<CSPProcess>(((IndexProcess)combined.Process).Processes);
                                processes[i] = (CSPProcess)step.Process;
                                extended.Add(new Configuration(Make(processes), pair.Key, step.DisplayName, step.GlobalEnv, step.IsDataOperation || combined.IsDataOperation));
                            }
                        }
                    }
                    // If a sharing component has no step on the event, extended is empty and the
                    // event gets no joint step; e.g. if components 0 and 2 share a, with two
                    // a-steps in 0 and one in 2, 2 × 1 = 2 joint steps result.
                    partial = extended;
                }
                steps.AddRange(partial);
            }
        }
    }
}
