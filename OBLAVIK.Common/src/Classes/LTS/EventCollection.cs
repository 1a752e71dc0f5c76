/*
 * Holds a list of events, as written in alphabets and hiding sets. It gives their distinct names,
 * reports whether any event holds a variable, and substitutes constants by applying Event's own
 * methods to each element.
 */
using System.Collections.Generic;
using OBLAVIK.Common.Classes.Expressions.ExpressionClass;

namespace OBLAVIK.Common.Classes.LTS
{
    /// <summary>
    /// A set of events, as in "#alphabet P {a, b.i}", "P \ {a}".
    /// </summary>
    public class EventCollection : List<Event>
    {
        public EventCollection()
        {
        }

        public EventCollection(IEnumerable<Event> events) : base(events)
        {
        }

        /// <summary>
        /// The names of the events; meaningful when no event holds a variable.
        /// </summary>
        public List<string> EventNames
        {
            get
            {
                List<string> result = new List<string>(Count);
                foreach (Event e in this)
                {
                    // Events without a fixed ID are evaluated with no valuation. Duplicates are
                    // dropped keeping first-occurrence order, so {a, b.1, a} gives [a, b.1]. The
                    // linear Contains makes this quadratic in Count.
                    string name = e.EventID ?? e.GetEventID(null);
                    if (!result.Contains(name))
                    {
                        result.Add(name);
                    }
                }
                return result;
            }
        }

        public bool ContainsVariable()
        {
            foreach (Event e in this)
            {
                if (e.ContainsVariable())
                {
                    return true;
                }
            }
            return false;
        }

        public EventCollection ClearConstant(Dictionary<string, Expression> constMapping)
        {
            EventCollection result = new EventCollection();
            foreach (Event e in this)
            {
                // Keeps the element order. Events without expressions come back as the same
                // instances, not copies.
                result.Add(e.ClearConstant(constMapping));
            }
            return result;
        }

        public override string ToString()
        {
            return "{" + OBLAVIK.Common.Classes.Ultility.Ultility.PPStringList(ToArray()) + "}";
        }
    }
}
