namespace OBLAVIK.CSP.CodeGenerator.CS
{
    /// <summary>
    /// The type of variable in a state
    /// </summary>
    public enum SVarType { BOOL, INT, NULL, ARRAY, OBJ };
}
