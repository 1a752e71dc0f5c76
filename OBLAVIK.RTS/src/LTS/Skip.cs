/*
 * Skip in both semantics: its one step is the termination event into Stop.
 */
using System.Collections.Generic;
using OBLAVIK.Common.Classes.Assertion;
using OBLAVIK.Common.Classes.Expressions.ExpressionClass;
using OBLAVIK.RTS.Assertions;

namespace OBLAVIK.RTS.LTS
{
    /// <summary>
    /// Skip: terminates (the event "terminate") and becomes Stop; it may wait any time first.
    /// </summary>
    public sealed class Skip : RTSProcess
    {
        public Skip()
        {
            ProcessID = RTSDataStore.DataManager.InitializeProcessID("Skip");
        }

        public override List<ZoneConfiguration> MoveOneStep(ZoneConfiguration eStep)
        {
            List<ZoneConfiguration> steps = new List<ZoneConfiguration>(1);
            // The zone is handed on unchanged, so termination may happen at any time the current
            // zone allows; no guard is added.
            steps.Add(new ZoneConfiguration(new Stop(), AssertionDeadLock.TERMINATION_EVENT, null, eStep.GlobalEnv, false, eStep.DBM));
            return steps;
        }

        public override string ToString()
        {
            return "Skip";
        }
    }
}
