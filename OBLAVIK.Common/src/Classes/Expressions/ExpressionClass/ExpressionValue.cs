namespace OBLAVIK.Common.Classes.Expressions.ExpressionClass
{
    /// <summary>
    /// A fully evaluated value (integer, boolean or array), the result of EvaluatorDenotational and
    /// what a Valuation stores.
    /// </summary>
    public abstract class ExpressionValue : Expression
    {
        protected ExpressionValue()
        {
            ExpressionType = ExpressionType.Constant;
        }

        public abstract override string ExpressionID { get; }

        public override string ToString()
        {
            return ExpressionID;
        }
    }
}
