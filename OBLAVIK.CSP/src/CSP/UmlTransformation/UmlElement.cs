/*
 * Holds an id and a name for a UML element and turns raw names into the form used in CSP output.
 * Only the two-argument constructor translates the name, while the Name setter stores values as
 * given.
 */
using System;
using System.Linq;
using OBLAVIK.Common.Classes.Expressions.ExpressionClass;
using OBLAVIK.CSP.LTS;

namespace OBLAVIK.CSP.UmlTransformation
{
    public abstract class UmlElement
    {
        protected string id;
        protected string name;

        public UmlElement()
        {
        }

        public static string TranslateToCSPExpression(string expr)
        {
            var newExpr = expr.Trim();
            string[] symbols = {"!", "=", "<", ">", ";", "->", "==", "++", "--", "&&", "||" };
            bool flag = false;
            foreach (var t in symbols)
            {
                // The symbol test runs on the untrimmed input, but a trimmed copy is what gets
                // changed and returned.
                if (expr.Contains(t))
                {
                    flag = true;
                    break;
                }
            }
            if (!flag)
            {
                // Plain names become single tokens, e.g. " idle state " becomes "idle_state".
                newExpr = newExpr.Replace(" ", "_");
            }
            else
            {
                // Input with an operator is wrapped once unless it already holds a brace, e.g. "x
                // = 1" becomes "{x = 1}".
                if (newExpr.IndexOf("{") != 0 && !newExpr.Contains("{"))
                {
                    newExpr = "{" + newExpr + "}";
                }
            }
            return newExpr;
        }

        public UmlElement(string id, string name)
        {
            this.id = id;
            this.name = TranslateToCSPExpression(name);
        }

        public string Id
        {
            get
            {
                return id;
            }
            set
            {
                id = value;
            }
        }

        public string Name
        {
            get
            {
                return name;
            }
            set
            {
                name = value;
            }
        }
    }
}
