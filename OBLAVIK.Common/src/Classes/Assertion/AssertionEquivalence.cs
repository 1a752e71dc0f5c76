/*
 * Checks trace equivalence by running the inherited verification twice. The second run happens
 * only after a VALID first result, and it swaps ProcessDef and Spec. Before that second pass, the
 * specification saved in Initialize re-prepares the assertion.
 */
using OBLAVIK.Common.Classes.LTS;
using OBLAVIK.Common.Classes.ModuleInterface;
using OBLAVIK.Common.Classes.Expressions.ExpressionClass;
using System.ComponentModel;

namespace OBLAVIK.Common.Classes.Assertion
{
    public class AssertionEquivalence : AssertionRefinement
    {
        private SpecificationBase Specification;

	public AssertionEquivalence(ProcessBase processDef, ProcessBase target) :base(processDef, target)
	{
	    AssertionType = global::OBLAVIK.Common.AssertionType.TraceEquivalence;
	}

	public override string ToString()
	{
	    string result = StartingProcess.ToString() + " equals " + Spec.ToString();

	    return result;
	}

	public override void Initialize(ISynchronizeInvoke target, SpecificationBase spec, FairnessType type, bool por, bool verbose, bool parallel, bool shortestPath)
	{
	    Specification = spec;
	    base.Initialize(target, spec, type, por, verbose, parallel, shortestPath);
	}

	public override void RunVerification()
	{
	    // Both processes are saved before the first pass so the swap uses the original pair. When
	    // a second pass runs, VerificationResult ends up holding its outcome.
	    ProcessBase savedSpec = Spec;
	    ProcessBase savedProcess = ProcessDef;

	    base.RunVerification();

	    if (VerificationResult == VerificationResultType.VALID)
	    {
		// Reverse case
		ProcessDef = savedSpec;
		Spec = savedProcess;

		Specification.AssertionInitialization(this);
		base.RunVerification();

	    }
	}

    }
}
