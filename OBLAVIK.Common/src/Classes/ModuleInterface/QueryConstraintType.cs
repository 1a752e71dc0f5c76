namespace OBLAVIK.Common.Classes.ModuleInterface
{
    /// <summary>
    /// Probability query attached to a reachability or LTL assertion: none, the probability, or its
    /// maximum or minimum over the nondeterministic choices.
    /// </summary>
    public enum QueryConstraintType
    {
        NONE,
        PROB,
        PMAX,
        PMIN,
    }
}
