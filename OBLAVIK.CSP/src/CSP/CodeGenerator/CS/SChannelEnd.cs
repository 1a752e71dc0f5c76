/*
 * Models one end of a generated channel: the channel, its direction and its expressions as
 * SExpression. From these it builds the name of the field that stands for that end and the text of
 * the expressions. IsStatic is true when no expression holds a variable.
 */
using System.Collections.Generic;
using System.Text;
using OBLAVIK.Common.Classes.Expressions.ExpressionClass;

namespace OBLAVIK.CSP.CodeGenerator.CS
{
    /// <summary>
    /// An input (c?e) or output (c!e) of a channel in generated code. SurfaceName names its field,
    /// e.g. "c_1_out" for c!1; StaExpr is the text of its expressions, e.g. ".1", when none holds a
    /// variable.
    /// </summary>
    public class SChannelEnd
    {
        private SPChannel channel;
        private List<SExpression> exprList;
        private bool isIn;

        public string ChCoreName
        {
            get { return channel.Name; }
        }

        public List<SExpression> ExprList
        {
            get { return exprList; }
        }

        public bool IsStatic
        {
            get
            {
                // A null expression list counts as static, and so does an empty one, since the
                // loop then finds no variable.
                if (null == exprList)
                    return true;
                foreach (SExpression expr in exprList)
                {
                    if (expr.OriExpr.HasVar)
                        return false;
                }
                return true;
            }
        }

        public string StaExpr
        {
            get
            {
                // Each expression adds "." and its model text, so with no expressions the result
                // is the empty string.
                StringBuilder sb = new StringBuilder();
                if (null != exprList)
                {
                    foreach (SExpression expr in exprList)
                        sb.Append("." + expr.OriToString());
                }
                return sb.ToString();
            }
        }

        public string SurfaceName
        {
            get
            {
                StringBuilder suffix = new StringBuilder();
                if (null != exprList)
                {
                    // Each expression adds "_" and its model text as SUtil.SConvertExpr rewrites
                    // it. SUtil.SChEndName then joins the channel name, this suffix and the
                    // direction into the field name.
                    foreach (SExpression expr in exprList)
                        suffix.Append("_" + SUtil.SConvertExpr(expr.OriToString()));
                }
                return SUtil.SChEndName(ChCoreName, suffix.ToString(), isIn);
            }
        }

        public SChannelEnd(SPChannel pChannel, Expression[] exprs, bool pIsIn)
        {
            channel = pChannel;
            // The list may be null; every reader of exprList checks for that before looping.
            exprList = SUtil.Convert2ListSExpr(exprs);
            isIn = pIsIn;
        }
    }
}
