using OBLAVIK.RTS.LTS;

namespace OBLAVIK.PRTS.LTS
{
    /// <summary>
    /// A process of the probabilistic real-time module that OBLAVIK.RTS has no class for (the guard
    /// [c] P, the probabilistic choice pcase). The other processes of a PRTS model are the
    /// real-time classes of OBLAVIK.RTS; all of them take their steps in the zone semantics of
    /// RTSProcess, where a probabilistic step carries its probability and distribution
    /// (ZoneConfiguration.Probability, DisIndex).
    /// </summary>
    public abstract class PRTSProcess : RTSProcess
    {
    }
}
