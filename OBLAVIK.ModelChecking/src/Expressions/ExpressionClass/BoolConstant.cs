/*
 * Holds a boolean literal expression, marked Constant, which prints as 1 or 0 rather than true or
 * false.
 */
namespace OBLAVIK.ModelChecking.Expressions.ExpressionClass
{
    public sealed class BoolConstant : Expression
    {
        public bool Value;
        public BoolConstant(bool v)
        {
            Value = v;
            ExpressionType = Expressions.ExpressionClass.ExpressionType.Constant;
        }

        public override string ToString()
        {
            return Value ? "1":"0";
        }
    }
}
