/*
 * Represents an event as a base name plus expressions. GetEventName evaluates the expressions into
 * a dotted name, and ContainsVariable tells whether that can be done without an environment.
 * ClearConstant substitutes constants, either in place or into a copy. ToString prints the
 * unevaluated form wrapped in its fairness annotation.
 */
using System.Collections.Generic;
using System.Text;
using OBLAVIK.ModelChecking.Expressions;
using OBLAVIK.ModelChecking.Expressions.ExpressionClass;

namespace OBLAVIK.ModelChecking.CSP
{
    /// <summary>
    /// An event "name.e1.e2": a base name followed by expressions, with an optional fairness
    /// annotation (wl, sl, wf, sf).
    /// </summary>
    public sealed class Event
    {
        public const string INIT_EVENT_NAME = "init";
        /// <summary>
        /// Compared with a move's event elsewhere to recognise internal steps.
        /// </summary>
        public const string TAU_STRING = "τ";

        public string BaseName;
        public List<Expression> ExpressionList;
        public EventType EventType = EventType.Normal;

        public Event(string baseName)
            : this(baseName, new List<Expression>(0))
        {
        }

        public Event(string baseName, List<Expression> expressionList)
        {
            BaseName = baseName;
            ExpressionList = expressionList;
        }

        /// <summary>
        /// The name with the expressions evaluated in env, e.g. "get.1.2" for "get.i.(i+1)" with i
        /// = 1. env may be null when the expressions hold no variables.
        /// </summary>
        public string GetEventName(Environment env)
        {
            // With no expressions, the name is returned as is, so env is never used.
            if (ExpressionList.Count == 0)
            {
                return BaseName;
            }

            StringBuilder sb = new StringBuilder(BaseName);
            foreach (Expression exp in ExpressionList)
            {
                sb.Append(".");
                sb.Append(EvaluatorDenotational.Evaluate(exp, env));
            }
            return sb.ToString();
        }

        public bool ContainsVariable()
        {
            foreach (Expression exp in ExpressionList)
            {
                // Vars is built lazily on the first query, and later calls reuse it.
                if (exp.Vars == null)
                {
                    exp.BuildVars();
                }
                if (exp.Vars.Count > 0)
                {
                    return true;
                }
            }
            return false;
        }

        public Event ClearConstant(List<string> avoidsVars, Dictionary<string, Expression> constMapping, bool needClone)
        {
            // The in-place path rewrites this event's own list and returns this, so every holder
            // of the event sees the substituted expressions.
            if (!needClone)
            {
                for (int i = 0; i < ExpressionList.Count; i++)
                {
                    ExpressionList[i] = ExpressionList[i].ClearConstant(avoidsVars, constMapping, needClone);
                }
                return this;
            }

            List<Expression> newList = new List<Expression>(ExpressionList.Count);
            foreach (Expression exp in ExpressionList)
            {
                newList.Add(exp.ClearConstant(avoidsVars, constMapping, needClone));
            }
            Event result = new Event(BaseName, newList);
            // The copy carries over the fairness annotation. The in-place path keeps it because
            // the object is the same.
            result.EventType = EventType;
            return result;
        }

        public override string ToString()
        {
            string name = BaseName + Ultility.Ultility.PPStringListDot(ExpressionList);
            // Normal and any other type fall through to the plain name, e.g. "a.1" rather than
            // "wf(a.1)".
            switch (EventType)
            {
                case EventType.StrongLive:
                    return "sl(" + name + ")";
                case EventType.WeakLive:
                    return "wl(" + name + ")";
                case EventType.StrongFair:
                    return "sf(" + name + ")";
                case EventType.WeakFair:
                    return "wf(" + name + ")";
            }
            return name;
        }
    }
}
