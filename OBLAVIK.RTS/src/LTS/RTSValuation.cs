using OBLAVIK.Common.Classes.Expressions;

namespace OBLAVIK.RTS.LTS
{
    /// <summary>
    /// The valuation of a real-time model: variables, buffered channels and the zone of the
    /// clocks (Valuation.DBM).
    /// </summary>
    public class RTSValuation : Valuation
    {
        public RTSValuation()
        {
        }

        public RTSValuation(Valuation env)
            : base(env.Variables, env.Channels, env.DBM)
        {
        }

        /// <summary>
        /// A copy (of its own variables, channels and zone) that is again an RTSValuation.
        /// </summary>
        public override Valuation GetClone()
        {
            return new RTSValuation(base.GetClone());
        }
    }
}
