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
    }
}
