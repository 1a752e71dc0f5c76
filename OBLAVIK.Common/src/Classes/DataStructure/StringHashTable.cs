namespace OBLAVIK.Common.Classes.DataStructure
{
    /// <summary>
    /// A set of strings, e.g. the IDs of the visited states (the same table as OBLAVIK.ModelChecking's).
    /// </summary>
    public sealed class StringHashTable : OBLAVIK.ModelChecking.Ultility.StringHashTable
    {
        public StringHashTable(int capacity) : base(capacity)
        {
        }
    }
}
