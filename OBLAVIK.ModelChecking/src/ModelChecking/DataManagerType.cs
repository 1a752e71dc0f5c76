namespace OBLAVIK.ModelChecking.ModelChecking
{
    /// <summary>
    /// Names the state storage strategies, kept as explicit byte values. RecursiveUnifiedMap is
    /// the one the console asks for; it is kept in the table.
    /// </summary>
    public enum DataManagerType : byte
    {
        DataManagerTable = 0,
        DataManagerTree = 1,
        RecursiveUnifiedMap = 2,
    }
}
