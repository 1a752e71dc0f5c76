/*
 * Resolves an internal choice: MoveOneStep gives one tau step per component, shown as "[int]",
 * which leads to that component with the environment and zone unchanged. Every other member comes
 * from IndexProcess, and an empty list gives no step.
 */
using System.Collections.Generic;
using OBLAVIK.Common.Classes.LTS;
using OBLAVIK.Common.Classes.Ultility;

namespace OBLAVIK.RTS.LTS
{
    /// <summary>
    /// &lt;&gt; P1 ... Pn, the internal choice: a tau step to each component.
    /// </summary>
    public sealed class IndexInternalChoice : IndexProcess
    {
        public IndexInternalChoice(List<ProcessBase> processes)
            : base(processes, "<>")
        {
        }

        protected override IndexProcess Make(List<RTSProcess> processes)
        {
            return new IndexInternalChoice(new List<ProcessBase>(processes));
        }

        protected override string Operator
        {
            get { return " <> "; }
        }

        public override List<ZoneConfiguration> MoveOneStep(ZoneConfiguration eStep)
        {
            List<ZoneConfiguration> steps = new List<ZoneConfiguration>(Processes.Count);
            foreach (RTSProcess process in Processes)
            {
                steps.Add(new ZoneConfiguration(process, Ultility.TAU, "[int]", eStep.GlobalEnv, false, eStep.DBM));
            }
            return steps;
        }
    }
}
