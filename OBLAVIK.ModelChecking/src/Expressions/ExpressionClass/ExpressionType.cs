/*
 * Enumerates the kinds of expression node, each kept as one byte with a fixed value.
 */
namespace OBLAVIK.ModelChecking.Expressions.ExpressionClass
{
    /// <summary>
    /// The values are explicit, so reordering members leaves each stored number unchanged.
    /// </summary>
    public enum ExpressionType : byte
    {
        Variable = 0,
        Constant = 1,
        Record = 2,
        PrimitiveApplication = 3,
        Assignment = 4,
        PropertyAssignment = 5,
        If = 6,
        Sequence = 7,
        While = 8,
        Let = 9,
        Fun = 10,
        RecFun = 11,
        Application = 12,
    }
}
