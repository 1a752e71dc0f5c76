/*
 * A reference to a variable by name. Its own name is its only variable, and constant clearing
 * replaces it with the bound expression.
 */
using System.Collections.Generic;

namespace OBLAVIK.Common.Classes.Expressions.ExpressionClass
{
    public sealed class Variable : Expression
    {
        public string VarName;

        public Variable(string name)
        {
            VarName = name;
            ExpressionType = ExpressionType.Variable;
        }

        public override string ToString()
        {
            return VarName;
        }

        public override void BuildVars()
        {
            Vars = new List<string>(1);
            Vars.Add(VarName);
        }

        public override Expression ClearConstant(Dictionary<string, Expression> constMapping)
        {
            Expression value;
            // A null mapping leaves the variable unchanged; when a binding exists, the mapped
            // expression itself is returned, not a copy.
            if (constMapping != null && constMapping.TryGetValue(VarName, out value))
            {
                return value;
            }
            return this;
        }
    }
}
