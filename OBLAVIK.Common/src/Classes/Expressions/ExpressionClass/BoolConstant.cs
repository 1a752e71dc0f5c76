/*
 * Holds a boolean value whose ID is "true" or "false", so equal flags give equal IDs.
 */
namespace OBLAVIK.Common.Classes.Expressions.ExpressionClass
{
    public sealed class BoolConstant : ExpressionValue
    {
        public bool Value;

        public BoolConstant(bool v)
        {
            Value = v;
        }

        public override string ExpressionID
        {
            get { return Value ? "true" : "false"; }
        }
    }
}
