/*
 * Tracks which states a model-checking search has seen and maps process expression keys to short
 * string IDs. DataManagerBase declares the contract and the shared tables. DataManagerTable
 * implements it with one set for plain visits and one dictionary for states recorded with an
 * integer ID, and that dictionary's size also supplies new IDs.
 */
using OBLAVIK.ModelChecking.Ultility;
using OBLAVIK.ModelChecking.CSP;

namespace OBLAVIK.ModelChecking.ModelChecking
{
    public abstract class DataManagerBase
    {
        /// <summary>
        /// Maps an expression key to its assigned ID string. InitializeProcessID fills it, and the
        /// table constructor lets several managers share it.
        /// </summary>
        public StringDictionary<string> ExpressionHashTable;

  
        public abstract string InitializeProcessID(string key);

        public abstract bool Visit(string state);

        public abstract void VisitWithID(string state, int ID);

        public abstract int GetID(string state);

        public abstract int GetNewID();

        

        public abstract bool Contains(string state);

        public abstract int GetNoOfStates();

        public StringDictionary<ProcessBase> DefinitionInstanceDatabase = new StringDictionary<ProcessBase>();


    }

    /// <summary>
    /// Visited: only process itself
    /// VisitedWithID: process + ID
    /// </summary>
    public sealed class DataManagerTable : DataManagerBase
    {
        /// <summary>
        /// Visited is a hash table where the processes have been stored.
        /// </summary>
        public StringHashTable Visited = new StringHashTable(Ultility.Ultility.MC_INITIAL_SIZE);
        public StringDictionary<int> VisitedWithID = new StringDictionary<int>(Ultility.Ultility.MC_INITIAL_SIZE);

        public DataManagerTable()
        {
            ExpressionHashTable = new StringDictionary<string>(Ultility.Ultility.MC_INITIAL_SIZE);
        }

        /// <summary>
        /// Reuses the caller's table, so new IDs continue from its current count and are visible to
        /// every holder of the table.
        /// </summary>
        public DataManagerTable(StringDictionary<string> table)
        {
            ExpressionHashTable = table;
        }

        public override string InitializeProcessID(string key)
        {
            string result = ExpressionHashTable.GetContainsKey(key);
            if (result != null)
                return result;


            // An ID is the table size at the moment of insertion: on an empty table, key A gets
            // "0" and then key B gets "1".
            string newID = ExpressionHashTable.Count.ToString();
            ExpressionHashTable.Add(key, newID);
            return newID;
        }

        public override bool Visit(string state)
        {
            // Returns true for a state already seen and records new ones, so a single call both
            // tests and marks.
            if (Visited.ContainsKey(state))
                return true;

            Visited.Add(state);
            return false;
        }

        public override void VisitWithID(string state, int ID)
        {
            VisitedWithID.Add(state, ID);
        }

        public override bool Contains(string state)
        {
            return VisitedWithID.ContainsKey(state);
        }

        public override int GetID(string state)
        {
            return VisitedWithID[state];
        }

        public override int GetNewID()
        {
            // Equals the number of states recorded with IDs, so the IDs stay consecutive when each
            // VisitWithID uses the value returned here.
            return VisitedWithID.Count;
        }

        public override int GetNoOfStates()
        {
            // A state present in both tables is counted twice.
            return Visited.Count + VisitedWithID.Count;
        }
    }


}
