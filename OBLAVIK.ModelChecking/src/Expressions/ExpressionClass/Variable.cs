/*
 * An expression that names a variable. Its Vars holds just that name. ClearConstant replaces the
 * variable with its mapped expression when one is available; otherwise it returns the variable
 * itself or a fresh copy.
 */
using System;
using System.Collections.Generic;
using System.Linq;


namespace OBLAVIK.ModelChecking.Expressions.ExpressionClass
{
    public sealed class Variable : Expression
    {
        public string VarName;
        
        public Variable(string nam)
        {
            this.VarName = nam;
            this.ExpressionType = OBLAVIK.ModelChecking.Expressions.ExpressionClass.ExpressionType.Variable;
        }

        public override string ToString()
        {
           return this.VarName;
        }

        public override void BuildVars()
        {
            this.Vars = new List<string>(1);
			this.Vars.Add(this.VarName);
        }

        public override Expression ClearConstant(List<string> avoidsVars, Dictionary<string, Expression> constMapping, bool needClone)
        {
            // Substitution happens only when the name is not in avoidsVars and has a mapping. For
            // example, with mapping {N: 5} and N not avoided, the mapped expression for 5 is
            // returned. That same expression object is returned even when needClone is true.
            if (!avoidsVars.Contains(this.VarName) && constMapping.ContainsKey(this.VarName))
            {
                Expression value = constMapping[VarName];
                
                // Builds the mapped expression's Vars on first use.
                if (value.Vars == null)
                {
                    value.BuildVars();
                }

                return value;
            }

            if (needClone == false)
            {
                return this;
            }
            else
            {
                // The copy gets its Vars built right away.
                Variable var = new Variable(VarName);
                var.BuildVars();
                return var;
            }
        }
    }
}
