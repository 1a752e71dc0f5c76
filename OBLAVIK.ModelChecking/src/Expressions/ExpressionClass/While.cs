/*
 * A loop node holding a condition and a body. Its Vars is the union of both parts, built only
 * after each part has built its own. ClearConstant either updates Condition and Body in place and
 * returns this, or returns a new While with its Vars rebuilt.
 */
using System.Collections.Generic;

namespace OBLAVIK.ModelChecking.Expressions.ExpressionClass
{
    /// <summary>
    /// "while (c) {s}": runs Body as long as Condition holds.
    /// </summary>
    public sealed class While : Expression
    {
        public Expression Condition;
        public Expression Body;

        public While(Expression cond, Expression body)
        {
            Condition = cond;
            Body = body;
            ExpressionType = ExpressionType.While;
        }

        public override string ToString()
        {
            return "while (" + Condition + ") {" + Body + "}";
        }

        public override void BuildVars()
        {
            Condition.BuildVars();
            Body.BuildVars();
            // Copying the condition's list keeps Condition.Vars unchanged when the body's names
            // are merged in.
            Vars = new List<string>(Condition.Vars);
            Ultility.Ultility.Union(Vars, Body.Vars);
        }

        public override Expression ClearConstant(List<string> avoidsVars, Dictionary<string, Expression> constMapping, bool needClone)
        {
            if (!needClone)
            {
                Condition = Condition.ClearConstant(avoidsVars, constMapping, needClone);
                Body = Body.ClearConstant(avoidsVars, constMapping, needClone);
                return this;
            }

            While result = new While(Condition.ClearConstant(avoidsVars, constMapping, needClone), Body.ClearConstant(avoidsVars, constMapping, needClone));
            // A new While starts with Vars null, so it is built here.
            result.BuildVars();
            return result;
        }
    }
}
