using System;
using OBLAVIK.Common.Classes.Expressions.ExpressionClass;

namespace OBLAVIK.NC.LTS.Parser.NCExpressions
{
    /// <summary>
    /// This class is for representing a variable declaration in the format of "<id, initial value>".
    /// </summary>
    public class NCVariable : NCExpression
    {
        public NCType TypeOfVar;
        public string Name;
        public ExpressionValue Value;

        public string Scope;

        public NCVariable()
        {
            NCExpressionType = DataEnum.ExpressionType.Variable;
            Scope = "";
        }
        /// <summary>
        /// Initialise a variable declaration with the id and the initial value.
        /// </summary>
        /// <param name="name">The name of the variable</param>
        /// <param name="expr">The expression (literal/name) of the initial value.</param>
        public NCVariable(string name, ExpressionValue expr)
        {
            NCExpressionType = DataEnum.ExpressionType.Variable;
            Name = name;
            Value = expr;
            Scope = "";
        }

        #region ExpressionValue
        public ExpressionValue GetValue()
        {
            return Value;
        }
        #endregion

        #region Functions of NCExpression
        /// <summary>
        /// Return the result of the expression.
        /// </summary>
        /// <returns>Value.</returns>
        public override int GetIntValue()
        {
            // Goes through decimal so text like "3.0" converts. The cast toward int truncates, and
            // text that is not numeric throws. Value must not be null.
            return (int)Convert.ToDecimal(this.Value.ValueOf());
        }

        public override bool GetBoolValue()
        {
            // Any text other than "true", ignoring case, counts as false.
            if (string.Equals(Value.ValueOf(), "true", StringComparison.OrdinalIgnoreCase))
                return true;
            else
                return false;
        }


        /// <summary>
        /// Convert to script language of nCode.
        /// We use the definition before assignment.!!!!!
        /// </summary>
        /// <param name="compName"></param>
        /// <returns></returns>
        public override Expression ToRTSExpression(string compName)
        {
            string name;
            // An empty Scope gives comp_Name, otherwise comp_Scope_Name. For example, "C", scope
            // "" and "x" gives "C_x"; scope "I_Get" gives "C_I_Get_x".
            if (this.Scope == "") name = compName + "_" + Name;
            else name = compName + "_" + Scope + "_" +Name;
            return new OBLAVIK.Common.Classes.Expressions.ExpressionClass.Variable(name);
        }
        /// <summary>
        /// Must build the same name as ToRTSExpression so declarations and uses refer to one model
        /// variable.
        /// </summary>
        public string ToRTSName(string compName)
        {
            if (this.Scope == "") 
                return compName + "_" + Name;
            return compName + "_" + Scope + "_" + Name;
        }
        #endregion
    }
}
