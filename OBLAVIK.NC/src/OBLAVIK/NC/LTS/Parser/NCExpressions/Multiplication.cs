/*
 * Holds a binary '*', '/' or '%' expression over two operands. It can evaluate the expression to
 * an int, collect its variables, print it, or convert it to the model checker's expression form,
 * recursing into both sides each time.
 */
using System;
using System.Collections.Generic;
using OBLAVIK.Common.Classes.Expressions.ExpressionClass;

namespace OBLAVIK.NC.LTS.Parser.NCExpressions
{
    /// <summary>
    /// A product, quotient or remainder of two expressions ('*', '/', '%'), built by the module
    /// walker's multiveExpr as Addition is built by additiveExpr.
    /// </summary>
    public class Multiplication : NCExpression
    {
        public NCExpression LeftHandSide;
        public NCExpression RightHandSide;

        /// <summary>
        /// Any character other than '*' or '/' yields Mod.
        /// </summary>
        public Multiplication(char op, NCExpression left, NCExpression right)
        {
            LeftHandSide = left;
            RightHandSide = right;
            NCExpressionType = DataEnum.ExpressionType.Mathematical;
            if (op == '*')
                MathType = DataEnum.MathExpressionType.Multiply;
            else if (op == '/')
                MathType = DataEnum.MathExpressionType.Divide;
            else
                MathType = DataEnum.MathExpressionType.Mod;
        }

        private string Operator
        {
            get { return MathType == DataEnum.MathExpressionType.Multiply ? "*" : (MathType == DataEnum.MathExpressionType.Divide ? "/" : "%"); }
        }

        public override int GetIntValue()
        {
            int left = LeftHandSide.GetIntValue();
            int right = RightHandSide.GetIntValue();
            if (MathType == DataEnum.MathExpressionType.Multiply)
                return left * right;
            // C# integer rules apply: division truncates toward zero and the remainder takes the
            // left operand's sign, so -7 / 2 is -3 and -7 % 2 is -1. A zero right operand throws
            // DivideByZeroException.
            return MathType == DataEnum.MathExpressionType.Divide ? left / right : left % right;
        }

        public override bool GetBoolValue()
        {
            // Only a positive result counts as true, so -2 * 3 = -6 gives false.
            return GetIntValue() > 0;
        }

        public override List<Variable> GetVars()
        {
            // A new list is built so neither operand's list is changed. Duplicates are kept, with
            // the left side first.
            List<Variable> vars = new List<Variable>(LeftHandSide.GetVars());
            vars.AddRange(RightHandSide.GetVars());
            return vars;
        }

        public override string toString()
        {
            return LeftHandSide.toString() + " " + Operator + " " + RightHandSide.toString();
        }

        public override Expression ToRTSExpression(string compName)
        {
            // The model checker names the remainder "mod".
            return new PrimitiveApplication(Operator == "%" ? "mod" : Operator, LeftHandSide.ToRTSExpression(compName), RightHandSide.ToRTSExpression(compName));
        }
    }
}
