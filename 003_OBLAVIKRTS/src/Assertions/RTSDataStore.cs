using OBLAVIK.Common.Classes.Assertion;
using OBLAVIK.Common.Classes.DataStructure;
using OBLAVIK.RTS.LTS;

namespace OBLAVIK.RTS.Assertions
{
    /// <summary>
    /// The table of real-time process terms of the model being checked (process IDs by text, and
    /// the instantiated definitions, which DefinitionRef builds once per argument list). A new
    /// model starts with a new table (Reset).
    /// </summary>
    public class RTSDataStore : DataStore
    {
        public static new RTSDataStore DataManager = new RTSDataStore();

        public new StringDictionary<RTSProcess> DefinitionInstanceDatabase = new StringDictionary<RTSProcess>(1024);

        public static void Reset()
        {
            DataManager = new RTSDataStore();
        }
    }
}
