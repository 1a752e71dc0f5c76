/*
 * Checks failure-divergence equivalence by running the inherited refinement check as given and,
 * only if it passes, again with process and specification swapped. VerificationResult is true only
 * when both directions hold.
 */
namespace OBLAVIK.ModelChecking.ModelChecking
{
    using OBLAVIK.ModelChecking.CSP;

    public sealed class AssertionFDEquivalence : AssertionFDRefinement
    {
        public AssertionFDEquivalence(DefinitionRef processDef, DefinitionRef target)
            : base(processDef, target)
        {
            this.AssertionType = AssertionType.FailureDivergenceEquivalence;
        }

        public override string ToString()
        {
            return this.ProcessDef + " fdequals " + this.Spec;
        }

        public override void RunVerification()
        {
            DefinitionRef orginalSpec = Spec;
            DefinitionRef originalProcess = ProcessDef;

            base.RunVerification();
            if (VerificationResult)
            {
                // The fields stay swapped after this point.
                ProcessDef = orginalSpec;
                Spec = originalProcess;
                base.RunVerification();
            }
        }
    }
}
