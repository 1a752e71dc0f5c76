/*
 * Skip has one step, the termination event, which leads to Stop over the unchanged valuation as a
 * non-data operation.
 */
using System.Collections.Generic;
using OBLAVIK.Common.Classes.Assertion;
using OBLAVIK.Common.Classes.Expressions;
using OBLAVIK.Common.Classes.LTS;

namespace OBLAVIK.SCSP.LTS
{
    /// <summary>
    /// Skip: terminates (the event "terminate") and becomes Stop.
    /// </summary>
    public sealed class Skip : Process
    {
        public Skip()
        {
            ProcessID = DataStore.DataManager.InitializeProcessID("Skip");
        }

        public override void MoveOneStep(Valuation GlobalEnv, List<Configuration> list)
        {
            // One configuration is added whatever the valuation, so Skip never blocks; Stop then
            // adds none.
            list.Add(new Configuration(new Stop(), AssertionDeadLock.TERMINATION_EVENT, GlobalEnv, false));
        }

        public override string ToString()
        {
            return "Skip";
        }
    }
}
