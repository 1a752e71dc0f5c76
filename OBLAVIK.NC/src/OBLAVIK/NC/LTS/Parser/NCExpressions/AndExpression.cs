/*
 * Represents a logical AND of two subexpressions. GetValue combines the boolean values of both
 * sides. GetBoolValue returns that result, while GetIntValue maps it to 1 or 0. GetVars gathers
 * variables from both sides, and ToRTSExpression builds an "&&" application from both translated
 * sides.
 */
using System;
using System.Collections.Generic;
using OBLAVIK.Common.Classes.Expressions.ExpressionClass;
using OBLAVIK.Common.Classes.LTS;

namespace OBLAVIK.NC.LTS.Parser.NCExpressions
{
    public class AndExpression : NCExpression
    {
        public NCExpression LeftHandSide;
        public NCExpression RightHandSide;

        public AndExpression(NCExpression left, NCExpression right)
        {
            NCExpressionType = DataEnum.ExpressionType.Logical;
            LogicalType = DataEnum.LogicalExpressionType.And;
            LeftHandSide = left;
            RightHandSide = right;
        }

        public override List<Variable> GetVars()
        {
            List<Variable> vars = new List<Variable>();
            List<Variable> vars1 = LeftHandSide.GetVars();
            List<Variable> vars2 = RightHandSide.GetVars();
            // Left-hand variables come first; duplicates across sides are kept.
            vars.InsertRange(0, vars1);
            vars.InsertRange(vars.Count, vars2);
            return vars;
        }

        public bool GetValue()
        {
            // The && short-circuits, so the right side is not evaluated when the left is false.
            return LeftHandSide.GetBoolValue() && RightHandSide.GetBoolValue();
        }

        public override int GetIntValue()
        {
            // For example, true and false gives 0; both true gives 1.
            if (GetValue())
                return 1;
            else
                return 0;
        }

        public override bool GetBoolValue()
        {
            return GetValue();
        }

        public override Expression ToRTSExpression(string compName)
        {
            return new PrimitiveApplication("&&", LeftHandSide.ToRTSExpression(compName), RightHandSide.ToRTSExpression(compName));
        }
    }
}
