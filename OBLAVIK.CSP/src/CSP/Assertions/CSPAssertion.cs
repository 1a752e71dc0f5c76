using OBLAVIK.Common.Classes.Assertion;
using OBLAVIK.Common.Classes.ModuleInterface;
using OBLAVIK.CSP.LTS;

namespace OBLAVIK.CSP.Assertions
{
    /// <summary>
    /// What the CSP assertions on processes do when they are initialized.
    /// </summary>
    public static class CSPAssertion
    {
        /// <summary>
        /// Makes process the assertion's process and has the specification set its initial state,
        /// with a fresh result.
        /// </summary>
        public static void Initialize(AssertionBase assertion, DefinitionRef process, SpecificationBase spec)
        {
            assertion.ProcessDef = process;
            assertion.VerificationOutput = new VerificationOutput();
            assertion.CancelRequested = false;
            assertion.MustAbstract = process.MustBeAbstracted();
            spec.AssertionInitialization(assertion);
        }

        /// <summary>
        /// The same for a refinement of the implementation process by the specification process
        /// target, whose initial state the specification sets too.
        /// </summary>
        public static void Initialize(AssertionRefinement assertion, DefinitionRef process, DefinitionRef target, SpecificationBase spec)
        {
            assertion.Spec = target;
            Initialize(assertion, process, spec);
        }
    }
}
