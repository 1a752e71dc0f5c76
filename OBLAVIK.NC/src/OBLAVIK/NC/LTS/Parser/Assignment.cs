/*
 * An NC assignment statement made of a target variable and a right-hand expression, marked with
 * StatementType.Assign. ToRTSAssignment turns both sides into the RTS expression form, qualified
 * by the owning component's name.
 */
using System.Collections.Generic;
using OBLAVIK.NC.LTS.Parser.NCExpressions;
using static OBLAVIK.NC.LTS.Parser.NCExpressions.DataEnum;
using OBLAVIK.Common.Classes.Expressions.ExpressionClass;

namespace OBLAVIK.NC.LTS.Parser
{
    public class Assignment :Statement
    {
        public NCVariable LeftHandSide; 
        public NCExpression RightHandSide;
        public StatementType ExpressionType;
        public bool HasVar;
        public Assignment()
        {
            TypeOf = StatementType.Assign; 
            ExpressionType = StatementType.Assign;
            HasVar = true;
        }

        public Assignment(NCVariable v, NCExpression r)
        {
            TypeOf = StatementType.Assign;
            LeftHandSide = v; 
            RightHandSide = r;
            ExpressionType = StatementType.Assign;
            HasVar = true;
        }

        /// <summary>
        /// Relies on the string forms of both operands, so it shows whatever their ToString gives.
        /// </summary>
        public override string toString()
        {
            return LeftHandSide + " = " + RightHandSide;
        }

        public List<Variable> GetVars()
        {
            return null;
        }

        /// <summary>
        /// The same component name is passed to both sides, so the left variable and the names
        /// inside the right expression are resolved against that one component.
        /// </summary>
        public Common.Classes.Expressions.ExpressionClass.Assignment ToRTSAssignment(string compName)
        {
            return new Common.Classes.Expressions.ExpressionClass.Assignment(LeftHandSide.ToRTSName(compName), RightHandSide.ToRTSExpression(compName)); 
        }

    }
}
