using OBLAVIK.Common.Classes.Assertion;
using OBLAVIK.Common.Classes.ModuleInterface;
using OBLAVIK.RTS.LTS;

namespace OBLAVIK.RTS.Assertions
{
    /// <summary>
    /// What the RTS assertions on one process do when they are initialized.
    /// </summary>
    public static class RTSAssertion
    {
        /// <summary>
        /// Makes process the assertion's process and has the specification set its initial state
        /// (the zone of the process's clocks included), with a fresh result.
        /// </summary>
        public static void Initialize(AssertionBase assertion, DefinitionRef process, SpecificationBase spec)
        {
            assertion.ProcessDef = process;
            assertion.VerificationOutput = new Common.Classes.ModuleInterface.VerificationOutput();
            assertion.CancelRequested = false;
            assertion.MustAbstract = process.MustBeAbstracted();
            spec.AssertionInitialization(assertion);
        }
    }
}
