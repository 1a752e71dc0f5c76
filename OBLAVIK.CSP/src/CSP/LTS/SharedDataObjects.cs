using System.Collections.Generic;

using OBLAVIK.Common.Classes.LTS;
using OBLAVIK.Common.Classes.Expressions.ExpressionClass;

namespace OBLAVIK.CSP.LTS
{
    /// <summary>
    /// store the data manager
    /// </summary>
    public sealed class SharedDataObjects
        : SharedDataObjectBase
    {
        /// <summary>
        /// contain name of the channel array
        /// hash name, length
        /// </summary>
        public Dictionary<string, int> ChannelArrayDatabase;
        public CSPDataStore DataManager;       
        /// <summary>
        /// A fresh data store and an empty channel-array map are created for each instance.
        /// </summary>
        public SharedDataObjects()
        {
            DataManager = new CSPDataStore();
            ChannelArrayDatabase = new Dictionary<string, int>();
        }
    }
}
