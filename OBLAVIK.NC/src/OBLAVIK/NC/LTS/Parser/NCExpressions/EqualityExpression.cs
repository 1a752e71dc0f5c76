using System;
using System.Collections.Generic;
using OBLAVIK.Common.Classes.Expressions.ExpressionClass;

namespace OBLAVIK.NC.LTS.Parser.NCExpressions
{
    /// <summary>
    /// An NC == or != test. It yields 1 or 0 because NC treats booleans as integers.
    /// </summary>
    public class EqualityExpression : NCExpression
    {

        public String Operator;    // operator
        public NCExpression LeftHandSide;

        /** Right hand side expression */
        public NCExpression RightHandSide;


        /** Constructor get the operator and two operands */
        public EqualityExpression(String Op, NCExpression left, NCExpression right)
        {
            this.NCExpressionType = DataEnum.ExpressionType.Logical;
            this.LogicalType = DataEnum.LogicalExpressionType.Equal;
            this.Operator = Op;
            this.LeftHandSide = left;
            this.RightHandSide = right;
        }

        /** Get the variables occur in the expression*/
        public override List<Variable> GetVars()
        {
            List<Variable> vars = new List<Variable>();
            List<Variable> vars1 = LeftHandSide.GetVars();
            List<Variable> vars2 = RightHandSide.GetVars();

            // Left-hand variables come first, then right-hand ones. Duplicates are kept.
            vars.InsertRange(0, vars1);
            vars.InsertRange(vars.Count, vars2);
            return vars;
        }

        /** 
         * Since in NC there is no boolean type, the Boolean expression is treralted
         * as integer, with 1 means true.
         */
        public override int GetIntValue()
        {

            if (GetValue() == true)
                return 1;
            else
                return 0;
        }

        public override bool GetBoolValue()
        {
            return GetValue();
        }

        /** Get the Boolean value since all expression is NCExpression type */
        public Boolean GetValue()
        {
            int left = LeftHandSide.GetIntValue();
            int right = RightHandSide.GetIntValue();

            // Both sides are compared as integers. Any operator other than "==" or "!=" evaluates
            // to false.
            switch (Operator)
            {
                case "==":
                    {
                        return (left == right);
                    }
                case "!=":
                    {
                        return (!(left == right));
                    }
                default:
                    break;
            }
            return false;
        }

        /**
	     * Translate NC expression to RTS expression, for checking
	     *
	     * @param compName
	     *      the component name which this statement belongs to
	     */
        public override Expression ToRTSExpression(String compName)
        {
            if (Operator == "==")
            {
                return new PrimitiveApplication("==", LeftHandSide.ToRTSExpression(compName), RightHandSide.ToRTSExpression(compName));
            }
            else
            {
                return new PrimitiveApplication("!=", LeftHandSide.ToRTSExpression(compName), RightHandSide.ToRTSExpression(compName));
            }
        }

    }
}
