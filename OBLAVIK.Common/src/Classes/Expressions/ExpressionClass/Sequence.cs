/*
 * Two statements in order, kept as a syntax node. It prints them on separate lines, unions the
 * variables of both halves, and rebuilds both halves with constants substituted.
 */
using System.Collections.Generic;

namespace OBLAVIK.Common.Classes.Expressions.ExpressionClass
{
    /// <summary>
    /// Two statements run one after the other; the value is that of the second.
    /// </summary>
    public sealed class Sequence : Expression
    {
        public Expression FirstPart;
        public Expression SecondPart;

        public Sequence(Expression first, Expression second)
        {
            FirstPart = first;
            SecondPart = second;
            ExpressionType = ExpressionType.Sequence;
        }

        public override string ToString()
        {
            // The two halves are joined by a CRLF line break, so a chain of nested sequences
            // prints one statement per line.
            return FirstPart + "\r\n" + SecondPart;
        }

        public override void BuildVars()
        {
            Vars = UnionVars(FirstPart, SecondPart);
        }

        public override Expression ClearConstant(Dictionary<string, Expression> constMapping)
        {
            return new Sequence(FirstPart.ClearConstant(constMapping), SecondPart.ClearConstant(constMapping));
        }
    }
}
