using OBLAVIK.Common.Classes.LTS;

namespace OBLAVIK.Common.Classes.Assertion
{
    /// <summary>
    /// Equivalence in the <F> model: refinement in both directions (see CheckBothWays).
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
            CheckBothWays(base.RunVerification);
        }
    }
}
