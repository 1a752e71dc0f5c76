/*
 * Models an if statement, with an optional else branch, as a node in an expression tree. BuildVars
 * first builds each part's own Vars, then merges them into a new list for this node. ClearConstant
 * passes its arguments down to every part. It either replaces the parts in place and returns this
 * node, or builds a fresh If from the cleared parts.
 */
using System.Collections.Generic;

namespace OBLAVIK.ModelChecking.Expressions.ExpressionClass
{
    /// <summary>
    /// "if (c) {s1} else {s2}" as a statement; ElsePart is null when there is no else branch.
    /// </summary>
    public sealed class If : Expression
    {
        public Expression Condition;
        public Expression ThenPart;
        public Expression ElsePart;

        public If(Expression cond, Expression thenPart, Expression elsePart)
        {
            Condition = cond;
            ThenPart = thenPart;
            ElsePart = elsePart;
            ExpressionType = ExpressionType.If;
        }

        public override string ToString()
        {
            if (ElsePart == null)
            {
                return "if (" + Condition + ") {" + ThenPart + "}";
            }
            return "if (" + Condition + ") {" + ThenPart + "} else {" + ElsePart + "}";
        }

        public override void BuildVars()
        {
            Condition.BuildVars();
            ThenPart.BuildVars();
            // Vars starts as a new list copied from the condition's, so merging the branches'
            // names into it leaves Condition.Vars as it was.
            Vars = new List<string>(Condition.Vars);
            Ultility.Ultility.Union(Vars, ThenPart.Vars);
            if (ElsePart != null)
            {
                ElsePart.BuildVars();
                Ultility.Ultility.Union(Vars, ElsePart.Vars);
            }
        }

        public override Expression ClearConstant(List<string> avoidsVars, Dictionary<string, Expression> constMapping, bool needClone)
        {
            // Without cloning, the parts are swapped in place and this same node is returned, and
            // its Vars is not rebuilt.
            if (!needClone)
            {
                Condition = Condition.ClearConstant(avoidsVars, constMapping, needClone);
                ThenPart = ThenPart.ClearConstant(avoidsVars, constMapping, needClone);
                if (ElsePart != null)
                {
                    ElsePart = ElsePart.ClearConstant(avoidsVars, constMapping, needClone);
                }
                return this;
            }

            If result = new If(Condition.ClearConstant(avoidsVars, constMapping, needClone),
                ThenPart.ClearConstant(avoidsVars, constMapping, needClone),
                ElsePart == null ? null : ElsePart.ClearConstant(avoidsVars, constMapping, needClone));
            // A new If starts with Vars null, so it is built here from the cleared parts.
            result.BuildVars();
            return result;
        }
    }
}
