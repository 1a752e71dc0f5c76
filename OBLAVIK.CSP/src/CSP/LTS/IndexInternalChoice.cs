/*
 * Builds the internal choice over a list of components: its only steps are silent ones to each
 * component as it stands, with the valuation unchanged, so the choice is made without any event
 * being offered. With no components it has no steps.
 */
using System.Collections.Generic;
using OBLAVIK.Common.Classes.Expressions;
using OBLAVIK.Common.Classes.LTS;
using OBLAVIK.Common.Classes.Ultility;

namespace OBLAVIK.CSP.LTS
{
    /// <summary>
    /// P1 &lt;&gt; ... &lt;&gt; Pn, the internal choice: a τ step, shown as [int], to each component.
    /// </summary>
    public sealed class IndexInternalChoice : IndexProcess
    {
        public IndexInternalChoice(List<CSPProcess> processes)
            : base(processes, "<>")
        {
        }

        protected override IndexProcess Make(List<CSPProcess> processes)
        {
            return new IndexInternalChoice(processes);
        }

        protected override string Operator
        {
            get { return " <> "; }
        }

        public override void MoveOneStep(Valuation GlobalEnv, List<Configuration> list)
        {
            foreach (CSPProcess process in Processes)
            {
                // The successor is the component itself, not one of its steps.
                list.Add(new Configuration(process, OBLAVIK.Common.Classes.Ultility.Ultility.TAU, "[int]", GlobalEnv, false));
            }
        }
    }
}
