/*
 * Holds a process and a range expression until constant substitution can fix the range.
 * ClearConstant substitutes constants into both. Once the range has no variables left, it is
 * evaluated: a positive integer gives an IndexInterleaveAbstract with that count, zero gives Skip,
 * and a negative or non-integer value throws a ParsingException. Otherwise a new placeholder
 * holding the substituted parts is returned.
 */
using System.Collections.Generic;
using OBLAVIK.Common;
using OBLAVIK.Common.Classes.Expressions.ExpressionClass;
using OBLAVIK.Common.Classes.Expressions;
using OBLAVIK.Common.Classes.LTS;

namespace OBLAVIK.RTS.LTS
{
    public sealed class IndexInterleaveAbstractTemp : ProcessBase
    {
        public ProcessBase Process;
        public Expression RangeExpression;

        public IndexInterleaveAbstractTemp(ProcessBase process, Expression expr)
        {
            Process = process;
            RangeExpression = expr;
        }

        public override ProcessBase ClearConstant(Dictionary<string, Expression> constMapping)
        {
            var newProcess = Process.ClearConstant(constMapping);
            var newExpr = RangeExpression.ClearConstant(constMapping);
            // With no free names left, evaluation can run with a null environment and needs no
            // bindings.
            if (newExpr.Vars.Count == 0)
            {
                //The expression cannot be substituted by any more constant, it is already determined the value of the expression
                //meaning a constant process can be built
                var valueExpr = EvaluatorDenotational.Evaluate(newExpr, null);
                valueExpr.Vars = new List<string>();

                if (valueExpr is IntConstant)
                {
                    int value = (valueExpr as IntConstant).Value;
                    // For example, a range that evaluates to 3 becomes an interleave of the
                    // process with count 3.
                    if (value > 0)
                    {
                        return new IndexInterleaveAbstract(newProcess, value);
                    }
                    if (value == 0)
                        return new Skip();


                    throw new ParsingException("Negative range " + value + " for parameterized interleave: " + newExpr, 0, 0, newExpr.ToString());
                }
                else
                {
                    throw new ParsingException("Invalid range " + valueExpr + " for parameterized interleave: " + newExpr, 0, 0, newExpr.ToString());
                }
            }
            // The range still holds variables, so both substituted parts are kept in a new
            // placeholder that a later ClearConstant call can resolve.
            return new IndexInterleaveAbstractTemp(newProcess, newExpr);
        }
    }
}
