/*
 * A whole-number literal that keeps the base behavior: it reads no variables and is shared rather
 * than copied.
 */
namespace OBLAVIK.ModelChecking.Expressions.ExpressionClass
{
    public sealed class IntConstant : Expression
    {
        public int Value;

        public IntConstant(int v)
        {
            Value = v;
            ExpressionType = ExpressionType.Constant;
        }

        public override string ToString()
        {
            return Value.ToString();
        }
    }
}
