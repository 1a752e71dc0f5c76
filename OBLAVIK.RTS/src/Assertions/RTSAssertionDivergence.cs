using OBLAVIK.Common.Classes.Assertion;
using OBLAVIK.RTS.LTS;

namespace OBLAVIK.RTS.Assertions
{
    /// <summary>
    /// P() divergencefree on the zone graph: no reachable state can take tau steps for ever.
    /// </summary>
    public class RTSAssertionDivergence : AssertionDivergence
    {
        public RTSAssertionDivergence(DefinitionRef processDef)
            : base(processDef)
        {
        }
    }
}
