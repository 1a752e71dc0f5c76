/*
 * Reuses the <FD> refinement check of AssertionRefinementFD; only the assertion type and the
 * displayed text differ.
 */
using OBLAVIK.Common.Classes.LTS;

namespace OBLAVIK.Common.Classes.Assertion
{
    /// <summary>
    /// Equivalence in the <FD> model: refinement in both directions (see CheckBothWays).
    /// </summary>
    public class AssertionEquivalenceFD : AssertionRefinementFD
    {
        public AssertionEquivalenceFD(ProcessBase processDef, ProcessBase target) : base(processDef, target)
        {
            AssertionType = AssertionType.FailureDivergenceEquivalence;
        }

        public override string ToString()
        {
            return StartingProcess + " equals <FD> " + SpecProcess;
        }

        public override void RunVerification()
        {
            // base.RunVerification names the inherited refinement check, not this override, so
            // passing it does not recurse.
            CheckBothWays(base.RunVerification);
        }
    }
}
