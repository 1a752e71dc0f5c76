/*
 * Holds a parameterised interleave whose replication count is still an expression, and turns it
 * into a concrete process once constants are substituted. ClearConstant clears constants in both
 * the body and the range; if the range then has no variables it is evaluated, otherwise a new
 * placeholder with the cleared parts is returned.
 */
using System.Collections.Generic;
using OBLAVIK.Common.Classes.Expressions;
using OBLAVIK.Common.Classes.Expressions.ExpressionClass;
using OBLAVIK.Common.Classes.LTS;

namespace OBLAVIK.WS.LTS
{
    public sealed class IndexInterleaveAbstractTemp : ProcessBase
    {
        /// <summary>
        /// The body process
        /// </summary>
        public readonly ProcessBase Process;

        /// <summary>
        /// The range
        /// </summary>
        public Expression RangeExpression;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="process">process</param>
        /// <param name="expr">range</param>
        public IndexInterleaveAbstractTemp(ProcessBase process, Expression expr)
        {
            Process = process;
            RangeExpression = expr;
        }

        public override ProcessBase ClearConstant(Dictionary<string, Expression> constMapping)
        {
            var clearProcess = Process.ClearConstant(constMapping);
            var expr = RangeExpression.ClearConstant(constMapping);
            if (!expr.HasVar)
            {
                ExpressionValue exprValue = EvaluatorDenotational.Evaluate(expr, null);
                if (exprValue is IntConstant)
                {
                    int count = (exprValue as IntConstant).Value;
                    // For a range that clears to 3, the result is an IndexInterleaveAbstract of
                    // the cleared body with count 3; a count of 0 gives Skip, and a negative count
                    // raises a ParsingException.
                    if (count > 0)
                    {
                        return new IndexInterleaveAbstract(clearProcess, count);
                    }
                    else if (count == 0)
                    {
                        return new Skip();
                    }
                    else
                        throw new Common.ParsingException("Negative range " + count + " for parameterized interleave: " + expr, 0, 0, expr.ToString());
                }

                // Reached when a variable-free range evaluates to something other than an
                // IntConstant.
                throw new Common.ParsingException("Invalid range " + exprValue + " for parameterized interleave: " + expr, 0, 0, expr.ToString());
            }

            return new IndexInterleaveAbstractTemp(clearProcess, expr);
        }
    }
}
