/*
 * Holds a comparison between two integer-valued subexpressions. It can evaluate the comparison
 * itself by asking each side for its integer value. It can also convert itself into a
 * PrimitiveApplication that carries the same operator and both sides converted with the same
 * component name.
 */
using System;
using System.Collections.Generic;
using OBLAVIK.Common.Classes.Expressions.ExpressionClass;

namespace OBLAVIK.NC.LTS.Parser.NCExpressions
{
    public class RelationalExpression:NCExpression
    {
        public string Operator;
        public NCExpression LeftHandSide;
        public NCExpression RightHandSide;

        public RelationalExpression(string Op, NCExpression left, NCExpression right)
        {
            // Tags the node as a logical comparison so code that reads the type fields treats it
            // as boolean; MathType keeps its default.
            this.NCExpressionType = DataEnum.ExpressionType.Logical;
            this.LogicalType = DataEnum.LogicalExpressionType.Compare;
            this.Operator = Op;
            this.LeftHandSide = left;
            this.RightHandSide = right;
        }

        public override List<OBLAVIK.Common.Classes.Expressions.ExpressionClass.Variable> GetVars()
        {
            List<OBLAVIK.Common.Classes.Expressions.ExpressionClass.Variable> vars = new List<OBLAVIK.Common.Classes.Expressions.ExpressionClass.Variable>();
            List<OBLAVIK.Common.Classes.Expressions.ExpressionClass.Variable> vars1 = this.LeftHandSide.GetVars();
            List<OBLAVIK.Common.Classes.Expressions.ExpressionClass.Variable> vars2 = this.RightHandSide.GetVars();
            // Left-side variables come first, then right-side ones, and duplicates are kept, so x
            // < x yields x twice.
            vars.InsertRange(0, vars1);
            vars.InsertRange(vars.Count, vars2);
            return vars;
        }

        public override int GetIntValue()
        {
            // Maps the comparison to 1 or 0 so it can be nested where an integer is expected; for
            // example, 3 < 5 gives 1.
            if (this.GetValue())
            {
                return 1;
            }
            return 0;
        }

        public override bool GetBoolValue()
        {
            return this.GetValue();
        }

        public bool GetValue()
        {
            // Both sides are evaluated before the operator is checked; for 2 <= 2, left is 2 and
            // right is 2, so the result is true.
            int left = this.LeftHandSide.GetIntValue();
            int right = this.RightHandSide.GetIntValue();
            switch (this.Operator)
            {
                case "<":
                    return left < right;
                case ">":
                    return left > right;
                case "<=":
                    return left <= right;
                case ">=":
                    return left >= right;
            }
            // Any operator other than the four listed, including a null operator, yields false.
            return false;
        }

        public override Expression ToRTSExpression(string compName)
        {
            if (this.Operator == "<")
            {
                return new PrimitiveApplication("<", LeftHandSide.ToRTSExpression(compName), RightHandSide.ToRTSExpression(compName));
            }
            else if (this.Operator == "<=")
            {
                return new PrimitiveApplication("<=", LeftHandSide.ToRTSExpression(compName), RightHandSide.ToRTSExpression(compName));
            }
            else if (this.Operator == ">")
            {
                return new PrimitiveApplication(">", LeftHandSide.ToRTSExpression(compName), RightHandSide.ToRTSExpression(compName));
            }
            else
            {
                return new PrimitiveApplication(">=", LeftHandSide.ToRTSExpression(compName), RightHandSide.ToRTSExpression(compName));
            }
        }
    }
}
