using OBLAVIK.Common.Classes.Expressions;

using OBLAVIK.Common.Classes.Expressions.ExpressionClass;



namespace OBLAVIK.RTS.LTS

{
    /// <summary>

    /// This is the class representing a tick configuration that carries channel data

    /// </summary>

    public class TickConfigurationWithChannelData : TickConfiguration

    {



        /// <summary>

        /// The name of the channel used in the current step

        /// </summary>

        public string ChannelName;



        /// <summary>

        /// The expressions passed over the channel in the current step

        /// </summary>

        public Expression[] Expressions;



        /// <summary>
        /// Built for steps that send or receive on a channel. name and expressions are stored as
        /// given, and the remaining arguments go to TickConfiguration unchanged.
        /// </summary>
        public TickConfigurationWithChannelData(RTSProcess p, string e, string hiddenEvent, Valuation globalEnv, bool isDataOperation, bool isUrgent, string name, Expression[] expressions)

            : base(p, e, hiddenEvent, globalEnv, isDataOperation, isUrgent)

        {

            this.ChannelName = name;

            this.Expressions = expressions;

        }

    }

}
