/*
 * Extends a zone configuration with the channel name and the expressions of a channel
 * communication. It is the type DeadlineProcess receives from SyncOutput and passes to SyncInput;
 * every other value goes to ZoneConfiguration.
 */
using OBLAVIK.Common.Classes.Expressions.ExpressionClass;
using OBLAVIK.Common.Classes.Expressions;
using OBLAVIK.Common.Classes.DataStructure;

namespace OBLAVIK.RTS.LTS
{
    public class ZoneConfigurationWithChannelData : ZoneConfiguration
    {
        public string ChannelName;
        public Expression[] Expressions;

        public ZoneConfigurationWithChannelData(RTSProcess p, string e, string hiddenEvent, Valuation globalEnv, bool isDataOperation,
            string name, Expression[] expressions, DBM dbm)
            : base(p, e, hiddenEvent, globalEnv, isDataOperation, dbm)
        {
            ChannelName = name;
            Expressions = expressions;
        }
    } 
}
