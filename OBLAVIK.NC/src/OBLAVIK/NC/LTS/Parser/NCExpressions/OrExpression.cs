/*
 * Logical OR node of the expression tree: it holds two operand expressions, evaluates them as
 * booleans, gathers their variables and converts itself into a "||" PrimitiveApplication for the
 * runtime expression form.
 */
using System;
using System.Collections.Generic;
using OBLAVIK.Common.Classes.Expressions.ExpressionClass;
using OBLAVIK.NC.LTS.Parser.NCExpressions;

namespace OBLAVIK.NC.LTS.Parser.NCExpressions
{
    public class OrExpression : NCExpression
    {
        public NCExpression LeftHandSide;
        public NCExpression RightHandSide;

        public OrExpression(NCExpression left, NCExpression right)
        {
            NCExpressionType = DataEnum.ExpressionType.Logical;
            LogicalType = DataEnum.LogicalExpressionType.Or;
            LeftHandSide = left;
            RightHandSide = right;
        }

        public override List<Variable> GetVars()
        {
            List<Variable> allVar = new List<Variable>();

            List<Variable> lhsVar = LeftHandSide.GetVars();
            List<Variable> rhsVar = RightHandSide.GetVars();

            // Left-hand variables come first, then the right-hand ones; a variable used on both
            // sides appears twice.
            allVar.InsertRange(0, lhsVar);
            allVar.InsertRange(allVar.Count, rhsVar);
            return allVar;
        }  

       public override int GetIntValue()
        {
            // true maps to 1 and false to 0.
            if (GetValue())
            {
                return 1;
            }
            else
            {
                return 0;
            }            
        }

        public override bool GetBoolValue()
        {
            return GetValue();
        }

        public override Expression ToRTSExpression(string compName)
        {
            return new PrimitiveApplication( "||", LeftHandSide.ToRTSExpression(compName), RightHandSide.ToRTSExpression(compName));
        }

        public bool GetValue() {
            // C# || short-circuits, so when the left operand is true the right operand's
            // GetBoolValue is never called.
            return LeftHandSide.GetBoolValue() || RightHandSide.GetBoolValue();
        }

    }
}
