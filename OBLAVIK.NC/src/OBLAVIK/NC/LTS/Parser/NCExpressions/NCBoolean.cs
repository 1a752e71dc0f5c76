using System;
using OBLAVIK.Common.Classes.Expressions.ExpressionClass;

namespace OBLAVIK.NC.LTS.Parser.NCExpressions
{
    /// <summary>
    /// This class is for representing an expression that is composed by either a name reference or a literal reference.
    /// </summary>
    public class NCBoolean : NCExpression , ExpressionValue
    {
        //==========================================================
        public bool Value;
        public DataEnum.ValueType ValueType;

        #region Construction Functions
        /// <summary>
        /// Initialise a new instance of a simple expression.
        /// </summary>
        public NCBoolean()
        {
           NCExpressionType = DataEnum.ExpressionType.Boolean;
            ValueType = DataEnum.ValueType.Bool;
        }

        /// <summary>
        /// Initialise a new instance of a simple expression.
        /// </summary>
        /// <param name="boolv">The value of the expression.</param>
        public NCBoolean(bool boolv)
        {
           NCExpressionType = DataEnum.ExpressionType.Boolean;
            ValueType = DataEnum.ValueType.Bool;
            this.Value = boolv;
        }

        /// <summary>
        /// Only exact lowercase "true" or "false" is matched. Any other text, such as "True",
        /// leaves Value at its default of false.
        /// </summary>
        public NCBoolean(string boolv)
        {
           NCExpressionType = DataEnum.ExpressionType.Boolean;
            ValueType = DataEnum.ValueType.Bool;
            if (boolv == "true")
            {
                Value = true;
            }
            else if (boolv == "false")
            {
                Value = false;
            }
        }

        #endregion

        #region Implement the ExpressionValue

        public DataEnum.ValueType GetValueType()
        {
            return ValueType;
        }

        public string ValueOf()
        {
            // bool.ToString gives "True" or "False" with a capital letter; NCVariable.GetBoolValue
            // compares without regard to case, so it still matches.
            return Value.ToString();
        }

        public OBLAVIK.Common.Classes.Expressions.ExpressionClass.ExpressionValue ToRTSExpressionValue()
        {
            return new BoolConstant(Value);
        }

        #endregion

        public override bool GetBoolValue()
        {
            return Value;
        }

        /// <summary>
        /// True maps to 1 and false to 0, for use in integer contexts.
        /// </summary>
        public override int GetIntValue()
        {
            if (Value)
                return 1;
            else
                return 0;
        }

        public override Expression ToRTSExpression(string compName)
        {
            return new BoolConstant(Value);
        }

    }
}
