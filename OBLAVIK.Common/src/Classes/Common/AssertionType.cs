/*
 * Lists the kinds of property an assertion checks, from deadlock freedom and LTL to refinement and
 * equivalence.
 */
namespace OBLAVIK.Common
{
    public enum AssertionType
    {
        DeadlockFree,
        Reachability,
        LTL,
        Divergence,
        Deterministic,
        TraceRefinement,
        FailureRefinement,
        FailureDivergenceRefinement,
        TraceEquivalence,
        FailureEquivalence,
        FailureDivergenceEquivalence,
    }
}
