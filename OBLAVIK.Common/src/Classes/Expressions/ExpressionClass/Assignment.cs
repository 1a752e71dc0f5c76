/*
 * Holds an assignment statement. EvaluatorDenotational evaluates it by overwriting a variable that
 * already exists in the valuation.
 */
using System.Collections.Generic;

namespace OBLAVIK.Common.Classes.Expressions.ExpressionClass
{
    /// <summary>
    /// The statement x = e; evaluating it writes the value of e into variable x.
    /// </summary>
    public sealed class Assignment : Expression
    {
        public string LeftHandSide;
        public Expression RightHandSide;

        public Assignment(string var, Expression rhs)
        {
            LeftHandSide = var;
            RightHandSide = rhs;
            ExpressionType = ExpressionType.Assignment;
        }

        public override string ToString()
        {
            return LeftHandSide + "=" + RightHandSide + ";";
        }

        public override void BuildVars()
        {
            // Lists the variables of the right-hand side, then appends the target, unless the
            // right-hand side already reads it.
            Vars = UnionVars(RightHandSide);
            if (!Vars.Contains(LeftHandSide))
            {
                Vars.Add(LeftHandSide);
            }
        }

        public override Expression ClearConstant(Dictionary<string, Expression> constMapping)
        {
            // Only the right-hand side is substituted. The target name stays as it is, even if
            // constMapping contains it.
            return new Assignment(LeftHandSide, RightHandSide.ClearConstant(constMapping));
        }
    }
}
