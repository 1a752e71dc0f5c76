using OBLAVIK.Common.Classes.LTS;

namespace OBLAVIK.Common.Classes.Assertion
{
    /// <summary>
    /// Equivalence in the <F> model: refinement in both directions. The reverse check runs only
    /// when the first holds, with the implementation and specification (and their initial states)
    /// swapped back afterwards.
    /// </summary>
    public class AssertionEquivalenceF : AssertionRefinementF
    {
        public AssertionEquivalenceF(ProcessBase processDef, ProcessBase target) : base(processDef, target)
        {
            AssertionType = AssertionType.FailureEquivalence;
        }

        public override string ToString()
        {
            return StartingProcess + " equals <F> " + SpecProcess;
        }

        public override void RunVerification()
        {
            base.RunVerification();
            if (VerificationResult == VerificationResultType.VALID)
            {
                Swap();
                try
                {
                    base.RunVerification();
                }
                finally
                {
                    Swap();
                }
            }
        }

        private void Swap()
        {
            ProcessBase process = ProcessDef;
            ProcessDef = Spec;
            Spec = process;
            ConfigurationBase step = InitialStep;
            InitialStep = InitSpecStep;
            InitSpecStep = step;
        }
    }
}
