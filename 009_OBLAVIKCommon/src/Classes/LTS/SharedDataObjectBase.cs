using System.Collections.Generic;
using OBLAVIK.Common.Classes.ModuleInterface;

namespace OBLAVIK.Common.Classes.LTS
{
    /// <summary>
    /// A specification's own copy of the model data that the process classes read from static
    /// fields while one model is checked, simulated or parsed: the synchronous channels. A module
    /// adds its own (e.g. its process table); LockSpecificationData puts the data in the static
    /// fields when the specification takes the shared data.
    /// </summary>
    public abstract class SharedDataObjectBase
    {
        public List<string> SyncrhonousChannelNames = new List<string>();
        public bool HasSyncrhonousChannel;

        public virtual void LockSpecificationData()
        {
            SpecificationBase.SyncrhonousChannelNames = SyncrhonousChannelNames;
            SpecificationBase.HasSyncrhonousChannel = HasSyncrhonousChannel;
        }
    }
}
