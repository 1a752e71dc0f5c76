using OBLAVIK.Common.Classes.Expressions;

namespace OBLAVIK.ORC.LTS
{
    /// <summary>
    /// One side of a synchronous channel handshake: the process after the send (or receive) on
    /// the channel ChannelUniqueID, the value sent, and the valuation (zone) of that side.
    /// </summary>
    public sealed class SyncChannelInfo
    {
        public ORCProcessBase Process;
        public string ChannelUniqueID;
        public ORCProcessBase ChannelValue;
        public Valuation GlobalEnv;

        public SyncChannelInfo(ORCProcessBase process, string channelUniqueID, ORCProcessBase channelValue, Valuation globalEnv)
        {
            Process = process;
            ChannelUniqueID = channelUniqueID;
            ChannelValue = channelValue;
            GlobalEnv = globalEnv;
        }
    }
}
