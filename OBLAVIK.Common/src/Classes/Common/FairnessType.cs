namespace OBLAVIK.Common
{
    /// <summary>
    /// Fairness assumption under which liveness (LTL, divergence) is checked.
    /// </summary>
    public enum FairnessType
    {
        None = 0,
        NO_FAIRNESS = None,
        EVENT_LEVEL_WEAK_FAIRNESS = 1,
        EVENT_LEVEL_STRONG_FAIRNESS = 2,
        PROCESS_LEVEL_WEAK_FAIRNESS = 3,
        PROCESS_LEVEL_STRONG_FAIRNESS = 4,
        GLOBAL_FAIRNESS = 5,
        FAIRNESS_LABEL_ONLY = 6,
    }
}
