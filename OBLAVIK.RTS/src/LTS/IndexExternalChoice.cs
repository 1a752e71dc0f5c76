using System.Collections.Generic;
using OBLAVIK.Common.Classes.LTS;
using OBLAVIK.Common.Classes.Ultility;

namespace OBLAVIK.RTS.LTS
{
    /// <summary>
    /// [*] P1 ... Pn, the external choice: the environment decides by the first visible event; a
    /// tau step of a component keeps the choice open.
    /// </summary>
    public sealed class IndexExternalChoice : IndexChoice
    {
        public IndexExternalChoice(List<ProcessBase> processes)
            : base(processes, "[*]")
        {
        }

        protected override IndexProcess Make(List<RTSProcess> processes)
        {
            return new IndexExternalChoice(new List<ProcessBase>(processes));
        }

        protected override string Operator
        {
            get { return " [*] "; }
        }

        protected override bool TauKeepsChoice
        {
            get { return true; }
        }
    }
}
