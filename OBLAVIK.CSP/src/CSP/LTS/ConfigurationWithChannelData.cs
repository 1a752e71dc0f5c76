using OBLAVIK.Common.Classes.Expressions;
using OBLAVIK.Common.Classes.Expressions.ExpressionClass;
using OBLAVIK.Common.Classes.LTS;

namespace OBLAVIK.CSP.LTS
{
    /// <summary>
    /// An output offered on a synchronous channel: the sender's next state, with the channel
    /// (ChannelName, an element c[i] of a channel array by its index) and the values it sends
    /// (Expressions), which an input of another component takes in the same step.
    /// </summary>
    public sealed class ConfigurationWithChannelData : Configuration
    {
        public string ChannelName;
        public Expression[] Expressions;

        public ConfigurationWithChannelData(CSPProcess p, string e, string displayName, Valuation globalEnv, bool isDataOperation, string channelName, Expression[] expressions)
            : base(p, e, displayName, globalEnv, isDataOperation)
        {
            ChannelName = channelName;
            Expressions = expressions;
        }
    }
}
