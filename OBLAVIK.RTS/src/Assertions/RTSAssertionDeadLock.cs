using OBLAVIK.Common.Classes.Assertion;
using OBLAVIK.RTS.LTS;

namespace OBLAVIK.RTS.Assertions
{
    /// <summary>
    /// P() deadlockfree on the zone graph: no reachable state where no event can happen any more
    /// (time may still pass there), other than after termination.
    /// </summary>
    public class RTSAssertionDeadLock : AssertionDeadLock
    {
        public RTSAssertionDeadLock(DefinitionRef processDef)
        {
            ProcessDef = processDef;
        }

        public RTSAssertionDeadLock(DefinitionRef processDef, bool isNontermination)
            : base(isNontermination)
        {
            ProcessDef = processDef;
        }
    }
}
