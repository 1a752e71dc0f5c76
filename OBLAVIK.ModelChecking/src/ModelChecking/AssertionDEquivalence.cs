/*
 * Checks data equivalence as data refinement both ways: RunVerification runs the inherited check
 * and, only if it passes, runs it again with ProcessDef and Spec swapped, so VerificationResult
 * ends true only when both directions hold.
 */
namespace OBLAVIK.ModelChecking.ModelChecking
{
    public sealed class AssertionDEquivalence : AssertionDRefinement
    {        
        public AssertionDEquivalence(CSP.DefinitionRef processDef, CSP.DefinitionRef target)
            : base(processDef, target)
        {
            AssertionType = AssertionType.DataEquivalence;
        }

        public override string ToString()
        {
            return ProcessDef.ToString() + " dequals " + Spec.ToString();
        }

        public override void RunVerification()
        {
            // The references are saved before the first run, and they stay swapped afterwards.
            CSP.DefinitionRef tempRef = Spec;
            CSP.DefinitionRef tempRef2 = ProcessDef;

            base.RunVerification();

            if (VerificationResult == true)
            {
                ProcessDef = tempRef;
                Spec = tempRef2;
                base.RunVerification();
            }            
        }
    }
}
