/*
 * Base class for parsed expression nodes. Subclasses set the three type fields and override the
 * virtual methods. A node that overrides nothing reports no variables, an empty string, 0, false
 * and a null converted expression.
 */
using System.Collections.Generic;

namespace OBLAVIK.NC.LTS.Parser.NCExpressions
{
    public abstract class NCExpression
    {
        public DataEnum.ExpressionType NCExpressionType;

        public DataEnum.MathExpressionType MathType;

        public DataEnum.LogicalExpressionType LogicalType;

        public virtual List<OBLAVIK.Common.Classes.Expressions.ExpressionClass.Variable> GetVars()
        {
            return new List<OBLAVIK.Common.Classes.Expressions.ExpressionClass.Variable>(0);
        }

        public virtual string toString()
        {
            return "";
        }

        public virtual int GetIntValue()
        {
            return 0;
        }

        public virtual bool GetBoolValue()
        {
            return false;
        }

        /// <summary>
        /// Returns null unless overridden; subclasses such as RelationalExpression pass compName on
        /// to their child nodes.
        /// </summary>
        public virtual OBLAVIK.Common.Classes.Expressions.ExpressionClass.Expression ToRTSExpression(string compName)
        {
            return null;
        }
    }
}
