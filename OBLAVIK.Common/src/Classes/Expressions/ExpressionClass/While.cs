/*
 * A while loop, kept as a syntax node holding the test and the body. It prints on one line, unions
 * the variables of both parts, and substitutes constants in both.
 */
using System.Collections.Generic;

namespace OBLAVIK.Common.Classes.Expressions.ExpressionClass
{
    /// <summary>
    /// while (Test) { Body }.
    /// </summary>
    public sealed class While : Expression
    {
        public Expression Test;
        public Expression Body;

        public While(Expression test, Expression body)
        {
            Test = test;
            Body = body;
            ExpressionType = ExpressionType.While;
        }

        public override string ToString()
        {
            // The body's text is inserted as is, so a Sequence body keeps its CRLF line breaks
            // inside the braces.
            return "while (" + Test + ") {" + Body + "}";
        }

        public override void BuildVars()
        {
            Vars = UnionVars(Test, Body);
        }

        public override Expression ClearConstant(Dictionary<string, Expression> constMapping)
        {
            return new While(Test.ClearConstant(constMapping), Body.ClearConstant(constMapping));
        }
    }
}
