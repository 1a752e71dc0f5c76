/*
 * Names four fairness modes: none, global, strong and weak.
 */
namespace OBLAVIK.ModelChecking.ModelChecking
{
    public enum FairnessType : byte
    {
        NO_FAIRNESS = 0,
        GLOBAL_FAIRNESS = 1,
        STRONG_FAIRNESS = 2,
        WEAK_FAIRNESS = 3,
    }
}
