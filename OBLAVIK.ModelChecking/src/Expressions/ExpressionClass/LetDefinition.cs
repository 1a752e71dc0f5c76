using System;

namespace OBLAVIK.ModelChecking.Expressions.ExpressionClass
{
    /// <summary>
    /// A single binding of Variable to RightHandExpression; ToString prints it as "Variable =
    /// expression".
    /// </summary>
    public sealed class LetDefinition
    {
        /// <summary>
        /// the variable on the left hand side of variable
        /// </summary>
        public String Variable;

        /// <summary>
        /// the expression on the right hand side of variable
        /// </summary>
        public Expression RightHandExpression;

        public LetDefinition(String v,Expression rhe)
        {
            Variable = v;
            RightHandExpression = rhe;
        }

        public override string ToString()
        {
            return Variable + " = " + RightHandExpression;
        }
    }
}
