/*
 * Represents an event name followed by zero or more expressions, and turns it into a concrete name
 * string. EventID is fixed at construction only when there are no expressions. Otherwise
 * ClearConstant substitutes constants and fixes the ID once no variable remains. Events that still
 * hold variables get their name per state through GetEventID with a valuation.
 */
using System.Collections.Generic;
using System.Text;
using OBLAVIK.Common.Classes.Expressions;
using OBLAVIK.Common.Classes.Expressions.ExpressionClass;

namespace OBLAVIK.Common.Classes.LTS
{
    /// <summary>
    /// An event "name.e1.e2": a base name followed by expressions. EventID is the full name when
    /// it is fixed (no expressions, or after the expressions are evaluated).
    /// </summary>
    public class Event
    {
        public string BaseName;
        public Expression[] ExpressionList;
        /// <summary>
        /// Null while the expressions may still hold variables, so readers must fall back to
        /// GetEventID.
        /// </summary>
        public string EventID;

        public Event(string name)
        {
            BaseName = name;
            EventID = name;
        }

        public Event(string baseName, Expression[] expressionList)
        {
            BaseName = baseName;
            ExpressionList = expressionList;
            if (expressionList == null || expressionList.Length == 0)
            {
                EventID = baseName;
            }
        }

        /// <summary>
        /// The name with the expressions evaluated in env, e.g. "get.1.2" for "get.i.(i+1)" with
        /// i = 1.
        /// </summary>
        public string GetEventID(Valuation env)
        {
            // Matches the constructor: with no expressions the name is just the base name and env
            // is not consulted.
            if (ExpressionList == null || ExpressionList.Length == 0)
            {
                return BaseName;
            }
            StringBuilder sb = new StringBuilder(BaseName);
            foreach (Expression exp in ExpressionList)
            {
                sb.Append(".");
                // ClearConstant calls this with a null env, but only after checking that no
                // expression holds a variable.
                sb.Append(EvaluatorDenotational.Evaluate(exp, env).ExpressionID);
            }
            return sb.ToString();
        }

        public bool ContainsVariable()
        {
            if (ExpressionList != null)
            {
                foreach (Expression exp in ExpressionList)
                {
                    if (exp.HasVar)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        public virtual Event ClearConstant(Dictionary<string, Expression> constMapping)
        {
            if (ExpressionList == null || ExpressionList.Length == 0)
            {
                // Returns this same instance rather than a copy, so callers may share it.
                return this;
            }
            Expression[] newList = new Expression[ExpressionList.Length];
            for (int i = 0; i < ExpressionList.Length; i++)
            {
                newList[i] = ExpressionList[i].ClearConstant(constMapping);
            }
            Event result = new Event(BaseName, newList);
            // Only a variable-free result gets a fixed ID; for "get.N" with N mapped to 3 it
            // becomes "get.3", while "get.i" keeps a null EventID.
            if (!result.ContainsVariable())
            {
                result.EventID = result.GetEventID(null);
            }
            return result;
        }

        public override string ToString()
        {
            if (ExpressionList == null)
            {
                return BaseName;
            }
            return BaseName + OBLAVIK.Common.Classes.Ultility.Ultility.PPStringListDot(ExpressionList);
        }
    }
}
