/*
 * An integer value; its ExpressionID, from which Valuation.GetID and RecordValue.ExpressionID
 * build state identities, is the text of the number.
 */
namespace OBLAVIK.Common.Classes.Expressions.ExpressionClass
{
    public sealed class IntConstant : ExpressionValue
    {
        public int Value;

        public IntConstant(int v)
        {
            Value = v;
        }

        public override string ExpressionID
        {
            get { return Value.ToString(); }
        }
    }
}
