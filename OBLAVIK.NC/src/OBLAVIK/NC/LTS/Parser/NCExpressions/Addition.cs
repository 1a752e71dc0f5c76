/*
 * Evaluates a binary plus or minus over two integer subexpressions. The constructor fixes the
 * operator in MathType; GetValue evaluates both sides through GetIntValue and adds or subtracts
 * them. GetIntValue returns that sum directly, and GetBoolValue turns it into a truth value.
 * GetVars, toString and ToRTSExpression walk both sides in the same left-then-right order.
 */
using System;
using System.Collections.Generic;
using OBLAVIK.Common.Classes.Expressions.ExpressionClass;

namespace OBLAVIK.NC.LTS.Parser.NCExpressions
{
    /// <summary>
    /// Arithmetic operation expression.
    /// It can be two types: "+" or "- "
    /// </summary>
    public class Addition : NCExpression
    {
        /// <summary>
        /// Left hand side of the expression
        /// </summary>
        public NCExpression LeftHandSide;
        /// <summary>
        /// Right hand side of the expression
        /// </summary>
        public NCExpression RightHandSide;

        /// <summary>
        /// Sets nothing, so both sides and MathType must be assigned before any evaluation,
        /// printing or translation.
        /// </summary>
        public Addition()
        {

        }

        /// <param name="op">The operator type: '+' or '-' ?</param>
        public Addition(char op, NCExpression left, NCExpression right)
        {
            LeftHandSide = left;
            RightHandSide = right;
            NCExpressionType = DataEnum.ExpressionType.Mathematical;
            // Any character other than '+' selects Minus.
            if (op == '+')
                MathType = DataEnum.MathExpressionType.Plus;
            else
                MathType = DataEnum.MathExpressionType.Minus;

        }

        public override int GetIntValue()
        {
            return GetValue();
        }

        public override bool GetBoolValue()
        {
            int r = GetValue();

            // Only a strictly positive result counts as true; for example 2 - 5 gives -3 and 3 - 3
            // gives 0, both false.
            if (r > 0)
                return true;
            else
                return false;
        }

        public int GetValue()
        {
            int result = 0;
            // With a left value of 7 and a right value of 3, Plus yields 10 and Minus yields 4.
            if (MathType == DataEnum.MathExpressionType.Plus)
            {
                result = LeftHandSide.GetIntValue() + RightHandSide.GetIntValue();
            }
            else
                result = LeftHandSide.GetIntValue() - RightHandSide.GetIntValue();

            return result;
        }

        public override List<Variable> GetVars()
        {
            List<Variable> vars = new List<Variable>();
            List<Variable> vars1 = LeftHandSide.GetVars();
            List<Variable> vars2 = RightHandSide.GetVars();
            // Left-hand variables come first, then right-hand ones; a variable used on both sides
            // appears twice.
            vars.InsertRange(0, vars1);
            vars.InsertRange(vars.Count, vars2);
            return vars;
        }

        public override string toString()
        {
            if (MathType == DataEnum.MathExpressionType.Plus)
            {
                return LeftHandSide.toString() + " + " + RightHandSide.toString();
            }
            else
                return LeftHandSide.toString() + " - " + RightHandSide.toString();
        }

        /// <summary>
        /// The same compName is passed to both sides, and the operator symbol matches the one
        /// toString prints.
        /// </summary>
        public override Expression ToRTSExpression(string compName)
        {
            if (MathType == DataEnum.MathExpressionType.Plus)
            {
                return new PrimitiveApplication("+", LeftHandSide.ToRTSExpression(compName), RightHandSide.ToRTSExpression(compName));
            }
            else
                return new PrimitiveApplication("-", LeftHandSide.ToRTSExpression(compName), RightHandSide.ToRTSExpression(compName));
        }
    }
}
