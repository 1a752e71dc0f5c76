using OBLAVIK.Common.Classes.Assertion;
using OBLAVIK.Common.Classes.LTS;
using OBLAVIK.Common.Classes.ModuleInterface;
using OBLAVIK.SCSP.LTS;

namespace OBLAVIK.SCSP.Assertions
{
    /// <summary>
    /// What the SCSP assertions on one process do when they are initialized.
    /// </summary>
    public static class Assertion
    {
        /// <summary>
        /// Makes process the assertion's process, with a fresh result, and starts its search from
        /// an "init" configuration over the specification's valuation, as the simulation starts.
        /// </summary>
        public static void Initialize(AssertionBase assertion, DefinitionRef process, SpecificationBase spec)
        {
            assertion.ProcessDef = process;
            assertion.VerificationOutput = new VerificationOutput();
            assertion.CancelRequested = false;
            assertion.InitialStep = new Configuration(process, "init", (spec as Specification).SpecValuation, false);
            assertion.MustAbstract = process.MustBeAbstracted();
        }
    }
}
