/*
 * Holds an expression node that assigns RightHandExpression to the entry PropertyExpression of
 * RecordExpression. BuildVars and the cloning path of ClearConstant work out the node's variable
 * list by the same rule, reading the Vars lists of the three child expressions. ClearConstant
 * either builds a rewritten copy or replaces the children of this node in place, depending on
 * needClone.
 */
using System;
using System.Collections.Generic;
using OBLAVIK.ModelChecking.Ultility;
using System.Windows.Forms;


namespace OBLAVIK.ModelChecking.Expressions.ExpressionClass
{
    public sealed class PropertyAssignment:Expression
    {
        public Expression RecordExpression;
        public Expression PropertyExpression;
        public Expression RightHandExpression;

        public PropertyAssignment(Expression rec, Expression p, Expression rhs)
        {
            RecordExpression = rec;
            PropertyExpression = p;
            RightHandExpression = rhs;

            this.ExpressionType = ExpressionType.PropertyAssignment;
        }


        public override String ToString()
        {
            return RecordExpression + "[" + PropertyExpression + "]=" + RightHandExpression + ";";
        }


        /// <summary>
        /// The children build their own Vars first, because the merge below reads their lists.
        /// </summary>
        public override void BuildVars()
        {
            this.RecordExpression.BuildVars();
            this.PropertyExpression.BuildVars();
            this.RightHandExpression.BuildVars();

            Vars = new List<String>(16);

            // When the property has no variables, such as a constant key, the record's printed
            // text is taken as one variable name and joined with the right-hand side's variables.
            // Otherwise the record, property and right-hand variables are all merged through
            // Ultility.Union.
            if (PropertyExpression.Vars.Count == 0)
            {
                Vars.Add(RecordExpression.ToString());
                Ultility.Ultility.Union(Vars, RightHandExpression.Vars);
            }
            else
            {
                Vars.AddRange(RecordExpression.Vars);
                Ultility.Ultility.Union(Vars, PropertyExpression.Vars);
                Ultility.Ultility.Union(Vars, RightHandExpression.Vars);
            }
        }

        public override Expression ClearConstant(List<String> avoidsVars, Dictionary<string, Expression> constMapping, bool needClone)
        {
            if (needClone)
            {
                // Each child is rewritten with the same arguments, so the copy is built bottom-up
                // from rewritten children.
                PropertyAssignment newEx = new PropertyAssignment(RecordExpression.ClearConstant(avoidsVars, constMapping, needClone),
                    PropertyExpression.ClearConstant(avoidsVars, constMapping, needClone),
                    RightHandExpression.ClearConstant(avoidsVars, constMapping, needClone));

                // The copy's Vars follow the same rule as BuildVars but are read from the
                // rewritten children, whose Vars lists must therefore be set.
                newEx.Vars = new List<String>(16);

                if (newEx.PropertyExpression.Vars.Count == 0)
                {
                    newEx.Vars.Add(newEx.RecordExpression.ToString());
                    Ultility.Ultility.Union(newEx.Vars, newEx.RightHandExpression.Vars);
                }
                else
                {
                    newEx.Vars.AddRange(newEx.RecordExpression.Vars);
                    Ultility.Ultility.Union(newEx.Vars, newEx.PropertyExpression.Vars);
                    Ultility.Ultility.Union(newEx.Vars, newEx.RightHandExpression.Vars);
                }

                return newEx;
            }
            else
            {
                // Without cloning, the children are swapped in place and the same node is
                // returned, so every holder of this node sees the rewritten children.
                this.RecordExpression = RecordExpression.ClearConstant(avoidsVars, constMapping, needClone);
                this.PropertyExpression = PropertyExpression.ClearConstant(avoidsVars, constMapping, needClone);
                this.RightHandExpression = RightHandExpression.ClearConstant(avoidsVars, constMapping, needClone);
                return this;
            }
        }


    }
}
