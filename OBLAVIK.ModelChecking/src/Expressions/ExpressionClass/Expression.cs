using System.Collections.Generic;

namespace OBLAVIK.ModelChecking.Expressions.ExpressionClass
{
    /// <summary>
    /// Base of every expression and value. Vars holds the variable names the expression reads; it
    /// is null until BuildVars runs.
    /// </summary>
    public abstract class Expression
    {
        public List<string> Vars;
        public ExpressionType ExpressionType;

        /// <summary>
        /// An expression without sub-expressions reads no variables.
        /// </summary>
        public virtual void BuildVars()
        {
            Vars = new List<string>(0);
        }

        /// <summary>
        /// An expression without variables has nothing to substitute, so it is returned as it is.
        /// </summary>
        public virtual Expression ClearConstant(List<string> avoidsVars, Dictionary<string, Expression> constMapping, bool needClone)
        {
            if (Vars == null)
            {
                BuildVars();
            }
            return this;
        }

        /// <summary>
        /// Values that cannot change in place are shared instead of copied.
        /// </summary>
        public virtual Expression GetClone()
        {
            return this;
        }
    }
}
