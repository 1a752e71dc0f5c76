/*
 * Checks failures-divergence equivalence by running the inherited refinement check twice: first
 * ProcessDef against Spec, then, only if that holds, with the two definitions swapped, so the
 * second run decides the final result.
 */
using OBLAVIK.ModelChecking.CSP;

namespace OBLAVIK.ModelChecking.ModelChecking
{
    public sealed class AssertionDEquivalenceFD : AssertionDRefinementFD
    {
        public AssertionDEquivalenceFD(DefinitionRef processDef, DefinitionRef target) : base(processDef, target)
        {
            AssertionType = AssertionType.FailureDivergenceEquivalence;
        }

        public override string ToString()
        {
            return ProcessDef + " dequals <FD> " + Spec;
        }

        public override void RunVerification()
        {
            DefinitionRef str = Spec;
            DefinitionRef str2 = ProcessDef;
            base.RunVerification();
            if (VerificationResult)
            {
                // The swapped definitions stay in place after the second run.
                ProcessDef = str;
                Spec = str2;
                base.RunVerification();
            }
        }
    }
}
