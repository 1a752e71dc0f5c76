using OBLAVIK.Common.Classes.DataStructure;
using OBLAVIK.Common.Classes.Expressions;
using OBLAVIK.Common.Classes.LTS;

namespace OBLAVIK.RTS.LTS
{
    /// <summary>
    /// A state of the zone graph as the assertions and the simulation hold it (see
    /// ZoneConfiguration); the successors of every state are RTSConfigurations.
    /// </summary>
    public class RTSConfiguration : ZoneConfiguration
    {
        /// <summary>
        /// A state with the zone that env holds (none: no clock runs).
        /// </summary>
        public RTSConfiguration(ProcessBase p, string e, string hiddenEvent, Valuation env)
            : base(RTSProcess.Of(p), e, hiddenEvent, env, false, env == null ? null : env.DBM)
        {
        }

        public RTSConfiguration(RTSProcess p, string e, string hiddenEvent, Valuation env, bool isDataOperation, DBM dbm)
            : base(p, e, hiddenEvent, env, isDataOperation, dbm)
        {
        }

        public RTSConfiguration(RTSProcess p, string e, string hiddenEvent, Valuation env, bool isDataOperation, DBM dbm, double probability, int disIndex)
            : base(p, e, hiddenEvent, env, isDataOperation, dbm, probability, disIndex)
        {
        }
    }
}
