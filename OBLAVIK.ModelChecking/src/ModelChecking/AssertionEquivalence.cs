/*
 * Checks trace equivalence as refinement in both directions. The inherited refinement check runs
 * once, and only if it passes are ProcessDef and Spec swapped and the check run again, so
 * VerificationResult ends true only when both directions hold.
 */
namespace OBLAVIK.ModelChecking.ModelChecking
{
    /// <summary>
    /// Trace equivalence among processes.
    /// </summary>
    public sealed class AssertionEquivalence : AssertionRefinement
    {
        #region Public Methode
        public AssertionEquivalence(CSP.DefinitionRef processDef, CSP.DefinitionRef target)
            : base (processDef, target)
        {
            AssertionType = AssertionType.TraceEquivalence;
        }

        public override string ToString()
        {
            return ProcessDef.ToString() + " equals " + Spec.ToString();
        }


        public override void RunVerification()
        {
            // Both references are saved before the first run so that the swap below uses the pair
            // as it was given.
            var temp = Spec;
            var temp2 = ProcessDef;

            base.RunVerification();

            if (VerificationResult)
            {
                ProcessDef = temp;
                Spec = temp2;
                base.RunVerification();
            }
           
        }

        #endregion  
    }
}
