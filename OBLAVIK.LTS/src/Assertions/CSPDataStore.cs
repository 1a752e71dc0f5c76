using System.Collections.Generic;
using OBLAVIK.Common.Classes.DataStructure;
using OBLAVIK.LTS.LTS;

namespace OBLAVIK.LTS.Assertions
{
    /// <summary>
    /// The table of process terms of the LTS model being checked: each distinct process text gets
    /// a number (used in state IDs), instantiated definitions are kept so that a definition applied
    /// to the same arguments is built once, and the declared ranges of the global variables are
    /// kept for the checks after each update. Each specification owns one; DataManager is the one
    /// of the specification that holds the shared data.
    /// </summary>
    public sealed class CSPDataStore
    {
        public static CSPDataStore DataManager = new CSPDataStore();

        public StringDictionary<LTSProcessBase> DefinitionInstanceDatabase = new StringDictionary<LTSProcessBase>(1024);
        public Dictionary<string, int[]> VariableRanges = new Dictionary<string, int[]>();
        public int LastProcessID;

        private readonly Dictionary<string, int> processIDs = new Dictionary<string, int>();

        /// <summary>
        /// The number of the process text; a text seen for the first time gets the next number.
        /// </summary>
        public int InitializeProcessID(string processText)
        {
            int id;
            if (!processIDs.TryGetValue(processText, out id))
            {
                id = processIDs.Count;
                processIDs.Add(processText, id);
            }
            return id;
        }

        /// <summary>
        /// Records the ID of the process instantiated last.
        /// </summary>
        public void SetLastProcessID(int processID)
        {
            LastProcessID = processID;
        }
    }
}
