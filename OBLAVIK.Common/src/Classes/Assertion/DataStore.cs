using OBLAVIK.Common.Classes.DataStructure;
using OBLAVIK.Common.Classes.LTS;

namespace OBLAVIK.Common.Classes.Assertion
{
    /// <summary>
    /// The table of process terms of the model being checked: each distinct process text gets a
    /// short ID (used in state IDs), and instantiated definitions are kept so that a definition
    /// applied to the same arguments is built once.
    /// </summary>
    public class DataStore
    {
        public static DataStore DataManager = new DataStore();

        public StringDictionary<string> ExpressionHashTable = new StringDictionary<string>(1024);
        public StringDictionary<ProcessBase> DefinitionInstanceDatabase = new StringDictionary<ProcessBase>(1024);
        public string LastProcessID;

        /// <summary>
        /// The ID of the process text; a text seen for the first time gets the next number.
        /// </summary>
        public string InitializeProcessID(string processText)
        {
            string id = ExpressionHashTable.GetContainsKey(processText);
            if (id == null)
            {
                id = ExpressionHashTable.Count.ToString();
                ExpressionHashTable.Add(processText, id);
            }
            return id;
        }

        /// <summary>
        /// Records the ID of the process instantiated last.
        /// </summary>
        public void SetLastProcessID(string processID)
        {
            LastProcessID = processID;
        }
    }
}
