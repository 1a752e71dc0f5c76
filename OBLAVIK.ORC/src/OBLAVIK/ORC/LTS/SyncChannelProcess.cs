/*
 * Handles SyncChannel() calls and the channel values they create. A call instance (UniqueID null)
 * takes one step: it finds the lowest name ?c0, ?c1, … not yet in the variable store, records that
 * name there, and publishes a new instance carrying it. An instance with a name is a value that
 * publishes itself. MethodCall turns c.get and c.put into get and put processes that carry the
 * channel's name.
 */
using System.Collections.Generic;
using OBLAVIK.Common.Classes.Expressions.ExpressionClass;
using OBLAVIK.Common.Classes.LTS;
using static OBLAVIK.Common.Classes.Assertion.DataStore;
using OBLAVIK.ORC.ModelChecking;
using OBLAVIK.ORC.Ultility;

namespace OBLAVIK.ORC.LTS
{
    /// <summary>
    /// A call SyncChannel(): it makes a new synchronous channel and publishes it. c.put(v) and
    /// c.get() are its methods; a put and a get on the same channel in parallel branches take
    /// place together (a handshake): the get publishes v and the put a signal.
    /// </summary>
    public sealed class SyncChannelProcess : ORCProcessBase, IDotMethod
    {
        /// <summary>
        /// ToString cuts this prefix off, so ?c3 prints as Channel3.
        /// </summary>
        private const string CHANNEL_PREFIX = "?c";

        public string UniqueID;

        public SyncChannelProcess()
        {
            ProcessID = DataManager.InitializeProcessID(ORCConstant.SYNC_CHANNEL_PROCESS);
        }

        private SyncChannelProcess(string uniqueID)
        {
            UniqueID = uniqueID;
            ProcessID = DataManager.InitializeProcessID(ORCConstant.SYNC_CHANNEL_PROCESS + uniqueID);
        }

        public override bool IsValue()
        {
            // Only a created channel, one that has a name, is a value.
            return UniqueID != null;
        }

        public ORCProcessBase MethodCall(ORCProcessBase[] args, ORCValuation val)
        {
            // Exactly one argument that is a SiteMethod named get or put is accepted. Anything
            // else raises RuntimeException.
            SiteMethod method = args.Length == 1 ? args[0] as SiteMethod : null;
            if (method != null && method.Name == "get")
            {
                return new SyncChannelGetProcess(UniqueID, this);
            }
            if (method != null && method.Name == "put")
            {
                return new SyncChannelPutProcess(UniqueID, this);
            }
            throw new RuntimeException("A synchronous channel has the methods put and get.");
        }

        public override List<Configuration> MoveOneStep(Configuration eStep)
        {
            // A channel value publishes itself in the unchanged valuation and then stops.
            if (UniqueID != null)
            {
                return new List<Configuration> { new ORCConfiguration(new Stop(), this, ORCConstant.PUB_SYMBOL + this, null, eStep.GlobalEnv) };
            }
            // The variable store is cloned, so the earlier state keeps its own names. For example,
            // with ?c0 and ?c1 taken, n ends at 2 and the new channel is ?c2.
            ORCValuation env = eStep.GlobalEnv.GetVariableClone() as ORCValuation;
            int n = 0;
            while (env.Variables.ContainsKey(CHANNEL_PREFIX + n))
            {
                n++;
            }
            // The stored signal only marks the name as taken, so later calls pick the next number.
            env.Variables[CHANNEL_PREFIX + n] = new SignalConstant();
            SyncChannelProcess channel = new SyncChannelProcess(CHANNEL_PREFIX + n);
            return new List<Configuration> { new ORCConfiguration(new Stop(), channel, ORCConstant.PUB_SYMBOL + channel, null, env) };
        }

        public override OBLAVIK.ORC.Ultility.HashSet<string> FreeVariables()
        {
            return new OBLAVIK.ORC.Ultility.HashSet<string>();
        }

        public override ORCProcessBase ClearConstant(Dictionary<string, ORCProcessBase> constMapping)
        {
            return this;
        }

        public override string ToString()
        {
            // An uncreated call prints as the call, and a channel prints by the number after its
            // prefix.
            return UniqueID == null ? "SyncChannel()" : "Channel" + UniqueID.Substring(CHANNEL_PREFIX.Length);
        }
    }
}
