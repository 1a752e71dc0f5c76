/*
 * Lists the kinds of assertion a check can target: deadlock, reachability, LTL, and the trace,
 * failure, failure-divergence and data forms of equivalence and refinement.
 */
namespace OBLAVIK.ModelChecking.ModelChecking
{
    /// <summary>
    /// Backed by byte, with explicit values 0 to 14.
    /// </summary>
    public enum AssertionType : byte
    {
        Deadlock = 0,
        Reachability = 1,
        LTL = 2,
        TraceEquivalence = 3,
        FailureEquivalence = 4,
        FailureDivergenceEquivalence = 5,
        TraceRefinement = 6,
        FailureRefinement = 7,
        FailureDivergenceRefinement = 8,
        DataRefinement = 9,
        FailureDataRefinement = 10,
        FailureDivergenceDataRefinement = 11,
        DataEquivalence = 12,
        FailureDataEquivalence = 13,
        FailureDivergenceDataEquivalence = 14,
    }
}
