/*
 * Checks failure-divergence equivalence as two refinement checks in opposite directions, reusing
 * the inherited on-the-fly search for both.
 */
using OBLAVIK.ModelChecking.CSP;
using OBLAVIK.ModelChecking.Ultility;
using OBLAVIK.ModelChecking.Expressions;
using OBLAVIK.ModelChecking.Expressions.ExpressionClass;

namespace OBLAVIK.ModelChecking.ModelChecking
{
    public sealed class AssertionEquivalenceFD : AssertionRefinementFD
    {
        public AssertionEquivalenceFD(DefinitionRef processDef, DefinitionRef target)
            : base(processDef, target)
        {
            // This runs after the base constructor, so it replaces the FailureRefinement type set
            // there.
            AssertionType = ModelChecking.AssertionType.FailureDivergenceEquivalence;
        }

        public override string ToString()
        {
            return ProcessDef + " equals <FD> " + this.Spec;
        }

        public override void RunVerification()
        {
            DefinitionRef p1 = this.Spec;
            DefinitionRef p2 = this.ProcessDef;

            //First checking p's refinement relation
            base.RunVerification();

            //Then checking p's equivalence relation
            if (VerificationResult == true)
            {
                // The second pass runs only when the first succeeded, with process and
                // specification exchanged. The fields stay exchanged afterwards, so ToString and
                // any counterexample message then name them in reverse order.
                ProcessDef = p1;
                Spec = p2;
                base.RunVerification();
            }
        }
    }
}
