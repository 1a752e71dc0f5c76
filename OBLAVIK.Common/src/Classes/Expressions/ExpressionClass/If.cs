/*
 * Holds a conditional whose missing else branch is a null ElsePart, which every member here
 * handles. EvaluatorDenotational yields true when the condition fails and there is no else.
 */
using System.Collections.Generic;

namespace OBLAVIK.Common.Classes.Expressions.ExpressionClass
{
    /// <summary>
    /// if (Condition) { ThenPart } else { ElsePart }; ElsePart may be null.
    /// </summary>
    public sealed class If : Expression
    {
        public Expression Condition;
        public Expression ThenPart;
        public Expression ElsePart;

        public If(Expression cond, Expression then)
        {
            Condition = cond;
            ThenPart = then;
            ExpressionType = ExpressionType.If;
        }

        public If(Expression cond, Expression then, Expression elsePart)
            : this(cond, then)
        {
            ElsePart = elsePart;
        }

        public override string ToString()
        {
            // Without an else branch the text has no else clause, so the two forms get different
            // IDs.
            if (ElsePart == null)
            {
                return "if (" + Condition + ") {" + ThenPart + "}";
            }
            return "if (" + Condition + ") {" + ThenPart + "} else {" + ElsePart + "}";
        }

        public override void BuildVars()
        {
            // UnionVars skips a null ElsePart.
            Vars = UnionVars(Condition, ThenPart, ElsePart);
        }

        public override Expression ClearConstant(Dictionary<string, Expression> constMapping)
        {
            // A null ElsePart stays null instead of being passed to ClearConstant.
            return new If(Condition.ClearConstant(constMapping), ThenPart.ClearConstant(constMapping), ElsePart == null ? null : ElsePart.ClearConstant(constMapping));
        }
    }
}
