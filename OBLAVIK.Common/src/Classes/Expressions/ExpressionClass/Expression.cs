using System.Collections.Generic;

namespace OBLAVIK.Common.Classes.Expressions.ExpressionClass
{
    /// <summary>
    /// An expression or statement of the modelling language. Vars holds the variables it reads or
    /// writes; it is built on first use.
    /// </summary>
    public abstract class Expression
    {
        public ExpressionType ExpressionType;
        public List<string> Vars;

        /// <summary>
        /// The text that identifies the expression (for a value, its value), used in state IDs.
        /// </summary>
        public virtual string ExpressionID
        {
            get { return ToString(); }
        }

        public bool HasVar
        {
            get { return GetVars().Count > 0; }
        }

        public List<string> GetVars()
        {
            if (Vars == null)
            {
                BuildVars();
            }
            return Vars;
        }

        public virtual void BuildVars()
        {
            Vars = new List<string>(0);
        }

        /// <summary>
        /// The expression with every variable named in constMapping replaced by its constant; the
        /// expression itself is left unchanged.
        /// </summary>
        public virtual Expression ClearConstant(Dictionary<string, Expression> constMapping)
        {
            return this;
        }

        public virtual Expression GetClone()
        {
            return this;
        }

        protected static List<string> UnionVars(params Expression[] parts)
        {
            List<string> vars = new List<string>();
            foreach (Expression part in parts)
            {
                if (part == null)
                {
                    continue;
                }
                foreach (string v in part.GetVars())
                {
                    if (!vars.Contains(v))
                    {
                        vars.Add(v);
                    }
                }
            }
            return vars;
        }
    }
}
