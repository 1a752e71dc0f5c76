/*
 * Represents the assignment statement, which gives a global variable the value of an expression.
 * Its text form is "x=e;". BuildVars lists the variables the statement uses, and the assigned name
 * is one of them. ClearConstant rewrites only the right-hand side and leaves the variable name
 * untouched.
 */
using System.Collections.Generic;

namespace OBLAVIK.ModelChecking.Expressions.ExpressionClass
{
    /// <summary>
    /// "x = e;": gives the global variable VariableName the value of RightHandExpression.
    /// </summary>
    public sealed class Assignment : Expression
    {
        public string VariableName;
        public Expression RightHandExpression;

        public Assignment(string var, Expression value)
        {
            VariableName = var;
            RightHandExpression = value;
            // The node is tagged with ExpressionType.Assignment.
            ExpressionType = ExpressionType.Assignment;
        }

        public override string ToString()
        {
            return VariableName + "=" + RightHandExpression + ";";
        }

        /// <summary>
        /// The assigned variable counts as used, together with those the value reads.
        /// </summary>
        public override void BuildVars()
        {
            // The right-hand side's Vars must be built first, because they are copied from it. For
            // "x = y + 1" with Vars [y], the result is [y, x]. For "x = x + 1", x appears once.
            RightHandExpression.BuildVars();
            Vars = new List<string>(RightHandExpression.Vars);
            if (!Vars.Contains(VariableName))
            {
                Vars.Add(VariableName);
            }
        }

        /// <summary>
        /// With needClone false, the right-hand side is replaced in place and this object is
        /// returned. Otherwise a new Assignment is built from the cleared right-hand side and gets
        /// its own Vars list.
        /// </summary>
        public override Expression ClearConstant(List<string> avoidsVars, Dictionary<string, Expression> constMapping, bool needClone)
        {
            if (!needClone)
            {
                RightHandExpression = RightHandExpression.ClearConstant(avoidsVars, constMapping, needClone);
                return this;
            }

            Assignment result = new Assignment(VariableName, RightHandExpression.ClearConstant(avoidsVars, constMapping, needClone));
            result.BuildVars();
            return result;
        }
    }
}
