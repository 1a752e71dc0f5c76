/*
 * Builds the external choice over a list of components on the shared IndexProcess base, which
 * supplies Make, Replace, alphabets, variables and the display. The steps of all components are
 * offered together; a τ step keeps the choice with only that component advanced, while any other
 * step, including a synchronous output or input, leads to the component's successor alone.
 */
using System.Collections.Generic;
using OBLAVIK.Common.Classes.Expressions;
using OBLAVIK.Common.Classes.LTS;
using OBLAVIK.Common.Classes.Ultility;

namespace OBLAVIK.CSP.LTS
{
    /// <summary>
    /// P1 [] ... [] Pn, the general choice: the first visible event (or termination) of a
    /// component decides for it; a τ step of a component keeps the choice open.
    /// </summary>
    public sealed class IndexChoice : IndexProcess
    {
        public IndexChoice(List<CSPProcess> processes)
            : base(processes, "[]")
        {
        }

        protected override IndexProcess Make(List<CSPProcess> processes)
        {
            return new IndexChoice(processes);
        }

        protected override string Operator
        {
            get { return " [] "; }
        }

        public override void MoveOneStep(Valuation GlobalEnv, List<Configuration> list)
        {
            for (int i = 0; i < Processes.Count; i++)
            {
                List<Configuration> steps = new List<Configuration>();
                Processes[i].MoveOneStep(GlobalEnv, steps);
                foreach (Configuration step in steps)
                {
                    if (step.Event == OBLAVIK.Common.Classes.Ultility.Ultility.TAU)
                    {
                        // The τ successor replaces component i in place, so the other alternatives
                        // stay on offer: (P [] Q), where Q makes a τ step to Q', becomes (P []
                        // Q').
                        step.Process = Replace(i, (CSPProcess)step.Process);
                    }
                }
                list.AddRange(steps);
            }
        }

        public override void SyncOutput(Valuation GlobalEnv, List<ConfigurationWithChannelData> list)
        {
            foreach (CSPProcess process in Processes)
            {
                // The successors of synchronous steps are not wrapped, so a communication decides
                // the choice for that component.
                process.SyncOutput(GlobalEnv, list);
            }
        }

        public override void SyncInput(ConfigurationWithChannelData eStep, List<Configuration> list)
        {
            foreach (CSPProcess process in Processes)
            {
                process.SyncInput(eStep, list);
            }
        }
    }
}
