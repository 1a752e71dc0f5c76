namespace OBLAVIK.ModelChecking.ModelChecking
{
    /// <summary>
    /// Names the two state storage strategies, table or tree, kept as explicit byte values.
    /// </summary>
    public enum DataManagerType : byte
    {
        DataManagerTable = 0,
        DataManagerTree = 1,
    }
}
