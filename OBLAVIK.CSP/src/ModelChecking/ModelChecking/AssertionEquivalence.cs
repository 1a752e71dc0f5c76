/*
 * Checks equivalence as refinement in both directions: the base check runs once and, only if it
 * passes, again with process and specification swapped, so the second run decides the final
 * result.
 */
using OBLAVIK.ModelChecking.CSP;
using OBLAVIK.Common;
using OBLAVIK.ModelChecking.Expressions.ExpressionClass;


namespace OBLAVIK.ModelChecking.ModelChecking
{
	public sealed class AssertionEquivalence : AssertionRefinement
	{
		public AssertionEquivalence(DefinitionRef processDef, DefinitionRef target)
			: base(processDef, target)
		{
			this.AssertionType = AssertionType.Equivalence;
		}

		public override string ToString()
		{
			return ProcessDef.ToString() + " equals " + this.Spec.ToString();
		}

		public override void RunVerification()
		{
			DefinitionRef p1 = this.Spec;
			DefinitionRef p2 = this.ProcessDef;

			//Run the test
			base.RunVerification();

			//If passed, run it again in reverse order
			if (VerificationResult == VerificationResultType.PASSED)
			{
				ProcessDef = p1;
				Spec = p2;

				base.RunVerification();
			}
		}
	}
}
