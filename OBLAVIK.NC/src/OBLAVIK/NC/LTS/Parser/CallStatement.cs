using System;
using System.Collections.Generic;
using OBLAVIK.NC.LTS.Parser.NCExpressions;
using OBLAVIK.Common.Classes.LTS;
using OBLAVIK.Common.Classes.DataStructure;
using OBLAVIK.Common.Classes.Expressions.ExpressionClass;

namespace OBLAVIK.NC.LTS.Parser
{
    /// <summary>
    /// Highest level class for representing an AIL object.
    /// </summary>
    public class CallStatement : Statement
    {

        //==========================================================
        public string InterfaceName;
        public string CommandName;
        public List<NCExpression> ValueList;
        public bool SelfCall;

        /// <summary>
        /// Initialise a new instance of a function statement.
        /// </summary>
        public CallStatement()
        {
           TypeOf = OBLAVIK.NC.LTS.Parser.NCExpressions.DataEnum.StatementType.Call;
            ValueList = new List<NCExpression>();
            SelfCall = false;
        }
        /// <summary>
        /// Convert the statement to string.
        /// </summary>
        /// <returns>A string.</returns>
        public override string toString()
        {
            // ValueList.ToString gives the list's type name, not its items.
            return "call " + InterfaceName + "." + CommandName + "(" + ValueList.ToString() + ")";
        }

        /// <summary>
        /// Get the expression array - important.
        /// Note that we have some problem here!!! The implementation must be caching parameters!!
        /// </summary>
        /// <param name="number">total parameters + 1</param>
        /// <param name="compName">CompName has been appended already.</param>
        /// <returns></returns>
        public OBLAVIK.Common.Classes.Expressions.ExpressionClass.Expression[] GetRTSExpressionArray(int command, int number, string compName)
        {
            int old_number = ValueList.Count;
            List<OBLAVIK.Common.Classes.Expressions.ExpressionClass.Expression> list = new List<OBLAVIK.Common.Classes.Expressions.ExpressionClass.Expression>(number);
            // Slot 0 holds the command constant; argument values follow in ValueList order.
            list.Add(new OBLAVIK.Common.Classes.Expressions.ExpressionClass.IntConstant(command));

            // Add argument values
            for (int i = 0; i < old_number; i++)
            {
                list.Add(ValueList[i].ToRTSExpression(compName));
            }
            // Some of the variables are not aligned up.
            for (int i = list.Count; i < number; i++)
            {
                list.Add(new OBLAVIK.Common.Classes.Expressions.ExpressionClass.IntConstant(0));
            }

            return list.ToArray();
        }
        //==========================================================
    }
}
