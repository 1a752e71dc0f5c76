using System.Collections.Generic;
using OBLAVIK.Common.Classes.Assertion;
using OBLAVIK.Common.Classes.Expressions;
using OBLAVIK.Common.Classes.LTS;

namespace OBLAVIK.SCSP.LTS
{
    /// <summary>
    /// Stop: does nothing. Reached other than by termination, it is a deadlock.
    /// </summary>
    public sealed class Stop : Process
    {
        public Stop()
        {
            ProcessID = DataStore.DataManager.InitializeProcessID("Stop");
        }

        public override void MoveOneStep(Valuation GlobalEnv, List<Configuration> list)
        {
        }

        public override string ToString()
        {
            return "Stop";
        }
    }
}
