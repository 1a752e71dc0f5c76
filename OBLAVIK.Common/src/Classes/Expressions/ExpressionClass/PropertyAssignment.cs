/*
 * The element assignment statement, kept as a syntax node of the array, index and value
 * expressions. It prints as a[i]=e;, collects the variables that all three parts mention, and
 * rebuilds itself with constants substituted in each part.
 */
using System.Collections.Generic;

namespace OBLAVIK.Common.Classes.Expressions.ExpressionClass
{
    /// <summary>
    /// The statement a[i] = e; evaluating it writes the value of e into element i of array a.
    /// </summary>
    public sealed class PropertyAssignment : Expression
    {
        public Expression RecordExpression;
        public Expression PropertyExpression;
        public Expression RightHandExpression;

        public PropertyAssignment(Expression rec, Expression p, Expression rhs)
        {
            RecordExpression = rec;
            PropertyExpression = p;
            RightHandExpression = rhs;
            ExpressionType = ExpressionType.PropertyAssignment;
        }

        public override string ToString()
        {
            return RecordExpression + "[" + PropertyExpression + "]=" + RightHandExpression + ";";
        }

        public override void BuildVars()
        {
            Vars = UnionVars(RecordExpression, PropertyExpression, RightHandExpression);
        }

        public override Expression ClearConstant(Dictionary<string, Expression> constMapping)
        {
            // The array part is also cleared, so an array name bound in the mapping is replaced
            // here too.
            return new PropertyAssignment(RecordExpression.ClearConstant(constMapping), PropertyExpression.ClearConstant(constMapping), RightHandExpression.ClearConstant(constMapping));
        }
    }
}
