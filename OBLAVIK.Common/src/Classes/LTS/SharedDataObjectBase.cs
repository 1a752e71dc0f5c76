using System.Collections.Generic;
using OBLAVIK.Common.Classes.Expressions;
using OBLAVIK.Common.Classes.ModuleInterface;

namespace OBLAVIK.Common.Classes.LTS
{
    /// <summary>
    /// One model's values of the shared (static) model data: the flags that SpecificationBase
    /// holds and the hidden variables of Valuation. A module's specification keeps them after
    /// its parse, and LockSpecificationData puts them back in force.
    /// </summary>
    public class SharedDataObjectBase
    {
        public bool HasSyncrhonousChannel;
        public List<string> SyncrhonousChannelNames = new List<string>();
        public bool HasAtomicEvent;
        public bool HasCSharpCode;
        public List<string> LocalVars = new List<string>();

        public virtual void LockSpecificationData()
        {
            SpecificationBase.HasSyncrhonousChannel = HasSyncrhonousChannel;
            SpecificationBase.SyncrhonousChannelNames = SyncrhonousChannelNames;
            SpecificationBase.HasAtomicEvent = HasAtomicEvent;
            SpecificationBase.HasCSharpCode = HasCSharpCode;
            Valuation.HiddenVars = LocalVars;
        }
    }
}
