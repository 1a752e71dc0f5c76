using System.Collections.Generic;
using OBLAVIK.Common.Classes.LTS;

namespace OBLAVIK.Common.Classes.ModuleInterface
{
    /// <summary>
    /// What one verification run produced: the result, the counterexample (or witness) trace and the
    /// search statistics.
    /// </summary>
    public class VerificationOutput
    {
        public VerificationResultType VerificationResult = VerificationResultType.UNKNOWN;
        public List<ConfigurationBase> CounterExampleTrace = new List<ConfigurationBase>();
        public int NoOfStates;
        public long Transitions;
    }
}
