using System;
using System.Collections.Generic;
using OBLAVIK.NC.LTS.Parser.NCExpressions;

namespace OBLAVIK.NC.LTS.Parser
{
    /// <summary>
    /// Highest level class for representing an AIL object.
    /// </summary>
    public class SignalStatement : Statement
    {
        //==========================================================
        public string InterfaceName;
        public string EventName;
        /// <summary>
        /// We use the same structure as the function call statement. Here, the first element in the Args list is always the signal ID!
        /// </summary>
        public List<NCExpression> ValueList;
        /// <summary>
        /// Defaults to false in the constructor and stays false unless a caller sets it.
        /// </summary>
        public bool SelfSignal;

        /// <summary>
        /// Initialise a new instance of a function statement.
        /// </summary>
        public SignalStatement()
        {
            TypeOf = OBLAVIK.NC.LTS.Parser.NCExpressions.DataEnum.StatementType.Signal;
            ValueList = new List<NCExpression>();
            SelfSignal = false;
        }
        /// <summary>
        /// Convert the statement to string.
        /// </summary>
        /// <returns>A string.</returns>
        public override string toString()
        {
            // List<T>.ToString prints the type name, not the values, so this text does not show
            // the arguments.
            return "signal " + InterfaceName + "." + EventName + "(" + ValueList.ToString()+")";
        }
        /// <summary>
        /// Get the expression array - important
        /// </summary>
        /// <param name="number">total parameters + 1</param>
        /// <param name="compName">CompName has been appended already.</param>
        /// <returns></returns>
        public OBLAVIK.Common.Classes.Expressions.ExpressionClass.Expression[] GetRTSExpressionArray(int command, int number, string compName)
        {
            // The result always starts with the command constant, followed by the signal values,
            // then zero padding up to number. For example, command 3, two values and number 5
            // gives [3, v0, v1, 0, 0].
            int old_number = ValueList.Count;
            List<OBLAVIK.Common.Classes.Expressions.ExpressionClass.Expression> list = new List<OBLAVIK.Common.Classes.Expressions.ExpressionClass.Expression>(number);
            list.Add(new OBLAVIK.Common.Classes.Expressions.ExpressionClass.IntConstant(command));
            for (int i = 0; i < old_number; i++)
            {
                list.Add(ValueList[i].ToRTSExpression(compName));
            }
            // POST MUST contain int constants
            for (int i = list.Count; i < number; i++)
            {
                list.Add(new OBLAVIK.Common.Classes.Expressions.ExpressionClass.IntConstant(0));
            }

            return list.ToArray();
        }
        //==========================================================
    }
}
