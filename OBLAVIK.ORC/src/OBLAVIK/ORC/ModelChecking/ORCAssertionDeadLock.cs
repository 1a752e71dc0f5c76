using System.Collections.Generic;
using OBLAVIK.Common;
using OBLAVIK.Common.Classes.Assertion;
using OBLAVIK.Common.Classes.LTS;
using OBLAVIK.ORC.LTS;

namespace OBLAVIK.ORC.ModelChecking
{
    /// <summary>
    /// #assert P deadlockfree: no reachable state of the definition P is stuck, i.e. has no step
    /// although its process has not halted (it waits for a value that never comes, or a site call
    /// failed with an error). A process that has halted (stop) has terminated.
    /// </summary>
    public sealed class ORCAssertionDeadLock : AssertionDeadLock
    {
        public ORCAssertionDeadLock(DefinitionRef processDef)
        {
            ProcessDef = processDef;
        }

        public static bool IsHalted(ConfigurationBase state)
        {
            Stop stop = (state as Configuration).Process as Stop;
            return stop != null && !stop.hasErr();
        }

        public override void RunVerification()
        {
            List<ConfigurationBase> trace = FindState((state, nexts) => nexts.Count == 0 && !IsHalted(state), UseBreadthFirst());
            if (trace != null)
            {
                CounterExampleTrace = trace;
                VerificationResult = VerificationResultType.INVALID;
            }
            else
            {
                CounterExampleTrace = new List<ConfigurationBase>();
                VerificationResult = CancelRequested ? VerificationResultType.UNKNOWN : VerificationResultType.VALID;
            }
        }
    }
}
