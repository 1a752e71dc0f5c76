using System.Collections.Generic;
using OBLAVIK.ModelChecking.Expressions.ExpressionClass;
using OBLAVIK.ModelChecking.ModelChecking;

namespace OBLAVIK.ModelChecking.CSP
{
    /// <summary>
    /// A set of events, as in "#alphabet P {a, b.i}", "P \ {a}" or "P / {a}".
    /// </summary>
    public sealed class EventCollection : List<Event>
    {
        /// <summary>
        /// Identifies the instantiated collection inside the IDs of Hiding and Selecting.
        /// </summary>
        public string ProcessID;

        /// <summary>
        /// The names of the events without variables, kept while the collection keeps its size.
        /// </summary>
        private List<string> names;

        /// <summary>
        /// Whether an event of the collection (one without variables) has exactly this name.
        /// </summary>
        public bool ContainEventName(string name)
        {
            if (names == null || names.Count != Count)
            {
                List<string> newNames = new List<string>(Count);
                foreach (Event e in this)
                {
                    newNames.Add(e.ContainsVariable() ? null : e.GetEventName(null));
                }
                names = newNames;
            }
            return names.Contains(name);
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

        /// <summary>
        /// The names of all events; the events must hold no variables.
        /// </summary>
        public List<string> GetAllEvents()
        {
            List<string> result = new List<string>(Count);
            foreach (Event e in this)
            {
                string name = e.GetEventName(null);
                if (!result.Contains(name))
                {
                    result.Add(name);
                }
            }
            return result;
        }

        public EventCollection ClearConstant(List<string> avoidsVars, Dictionary<string, Expression> constMapping, bool needClone)
        {
            if (!needClone)
            {
                for (int i = 0; i < Count; i++)
                {
                    this[i] = this[i].ClearConstant(avoidsVars, constMapping, needClone);
                }
                names = null;
                return this;
            }

            EventCollection result = new EventCollection();
            foreach (Event e in this)
            {
                result.Add(e.ClearConstant(avoidsVars, constMapping, needClone));
            }
            return result;
        }

        public EventCollection Instantiate(List<string> avoidsVars, Dictionary<string, Expression> constMapping, DataManagerBase dataManager)
        {
            EventCollection result = ClearConstant(avoidsVars, constMapping, true);
            result.ProcessID = dataManager.InitializeProcessID("{" + Ultility.Ultility.PPStringList(result) + "}");
            return result;
        }
    }
}
