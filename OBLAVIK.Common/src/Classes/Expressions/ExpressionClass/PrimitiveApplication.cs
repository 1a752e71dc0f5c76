/*
 * An operator applied to one or two argument expressions, kept as a syntax node. It prints itself
 * according to its arity and operator, collects the variables of its arguments, and rebuilds
 * itself with constants substituted while keeping the same operator.
 */
using System.Collections.Generic;

namespace OBLAVIK.Common.Classes.Expressions.ExpressionClass
{
    /// <summary>
    /// A primitive operator applied to one or two arguments, e.g. x + 1. Unary applications leave
    /// Argument2 null. "~" is unary minus and "." indexes an array: a.i is Argument1[Argument2].
    /// </summary>
    public sealed class PrimitiveApplication : Expression
    {
        public string Operator;
        public Expression Argument1;
        public Expression Argument2;

        public PrimitiveApplication(string op, Expression a1)
        {
            ExpressionType = ExpressionType.PrimitiveApplication;
            Operator = op;
            Argument1 = a1;
        }

        /// <summary>
        /// Chains to the unary constructor, which sets ExpressionType, Operator and Argument1, so
        /// only Argument2 is set here.
        /// </summary>
        public PrimitiveApplication(string op, Expression a1, Expression a2)
            : this(op, a1)
        {
            Argument2 = a2;
        }

        public override string ToString()
        {
            // A null Argument2 marks the unary form: ~ over x prints as -(x), and any other
            // operator op prints as op(x).
            if (Argument2 == null)
            {
                if (Operator == "~")
                {
                    return "-(" + Argument1 + ")";
                }
                return Operator + "(" + Argument1 + ")";
            }

            if (Operator == ".")
            {
                return Argument1 + "[" + Argument2 + "]";
            }

            // mod prints as %, so a mod b reads (a % b).
            if (Operator == "mod")
            {
                return "(" + Argument1 + " % " + Argument2 + ")";
            }

            return "(" + Argument1 + " " + Operator + " " + Argument2 + ")";
        }

        public override void BuildVars()
        {
            Vars = UnionVars(Argument1, Argument2);
        }

        public override Expression ClearConstant(Dictionary<string, Expression> constMapping)
        {
            // In the unary form Argument2 is null, and calling ClearConstant on it would throw, so
            // this branch rebuilds from Argument1 alone.
            if (Argument2 == null)
            {
                return new PrimitiveApplication(Operator, Argument1.ClearConstant(constMapping));
            }
            return new PrimitiveApplication(Operator, Argument1.ClearConstant(constMapping), Argument2.ClearConstant(constMapping));
        }
    }
}
