using System.Collections.Generic;

namespace OBLAVIK.Common.Classes.Expressions.ExpressionClass
{
    /// <summary>
    /// var x = e; a local variable declared in a statement block. Evaluating it adds x, with the
    /// value of e, to the valuation.
    /// </summary>
    public sealed class LetDefinition : Expression
    {
        public string Variable;
        public Expression RightHandExpression;

        public LetDefinition(string v, Expression rhe)
        {
            Variable = v;
            RightHandExpression = rhe;
            ExpressionType = ExpressionType.LetDefinition;
        }

        public override string ToString()
        {
            return "var " + Variable + " = " + RightHandExpression + ";";
        }

        public override void BuildVars()
        {
            Vars = UnionVars(RightHandExpression);
        }

        public override Expression ClearConstant(Dictionary<string, Expression> constMapping)
        {
            return new LetDefinition(Variable, RightHandExpression.ClearConstant(constMapping));
        }
    }
}
