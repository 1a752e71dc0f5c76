/*
 * Stop has no discrete step; in the tick semantics its only step is tock back to itself, by the
 * inherited GetProcessAfterDelay.
 */
using System.Collections.Generic;
using OBLAVIK.Common.Classes.Expressions.ExpressionClass;
using OBLAVIK.RTS.Assertions;

namespace OBLAVIK.RTS.LTS
{
    /// <summary>
    /// Stop: does nothing, and lets time pass for ever.
    /// </summary>
    public sealed class Stop : RTSProcess
    {
        public Stop()
        {
            ProcessID = RTSDataStore.DataManager.InitializeProcessID("Stop");
        }

        public override List<ZoneConfiguration> MoveOneStep(ZoneConfiguration eStep)
        {
            return new List<ZoneConfiguration>(0);
        }

        public override string ToString()
        {
            return "Stop";
        }
    }
}
