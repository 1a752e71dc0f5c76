namespace OBLAVIK.Common.Classes.Expressions.ExpressionClass
{
    /// <summary>
    /// A string value; the web-service module sends a message's name as the first value of a
    /// channel message.
    /// </summary>
    public sealed class StringConstant : ExpressionValue
    {
        public string Value;

        public StringConstant(string v)
        {
            Value = v;
        }

        public override string ExpressionID
        {
            get { return Value; }
        }
    }
}
