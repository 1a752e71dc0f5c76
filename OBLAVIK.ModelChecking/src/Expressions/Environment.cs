using System.Collections.Generic;
using OBLAVIK.ModelChecking.Expressions.ExpressionClass;

namespace OBLAVIK.ModelChecking.Expressions
{
    /// <summary>
    /// The values of the global variables, by name.
    /// </summary>
    public sealed class Environment : Dictionary<string, Expression>
    {
        /// <summary>
        /// Each value is cloned, so assigning into an array of the clone leaves this one unchanged.
        /// </summary>
        public Environment GetClone()
        {
            Environment clone = new Environment();
            foreach (KeyValuePair<string, Expression> pair in this)
            {
                clone.Add(pair.Key, pair.Value.GetClone());
            }
            return clone;
        }

        /// <summary>
        /// Binds var to value, replacing an earlier binding.
        /// </summary>
        public void ExtendDestructive(string var, Expression value)
        {
            this[var] = value;
        }
    }
}
