using System.Collections.Generic;
using System.Text;
using OBLAVIK.Common.Classes.DataStructure;
using OBLAVIK.Common.Classes.Expressions;
using OBLAVIK.ORC.LTS;

namespace OBLAVIK.ORC.ModelChecking
{
    /// <summary>
    /// The data part of an Orc state: the values of the global variables (var x = ...) and of
    /// the site objects' state (Ref cells, Buffers), which are Orc values, and the zone of the
    /// running timers.
    /// </summary>
    public sealed class ORCValuation : Valuation
    {
        public new Dictionary<string, ORCProcessBase> Variables;

        /// <summary>
        /// The model's #define conditions, the state propositions of its LTL formulas.
        /// </summary>
        public Dictionary<string, ORCProcessBase> Conditions;

        public ORCValuation(Dictionary<string, ORCProcessBase> variables, DBM dbm)
        {
            Variables = variables;
            DBM = dbm;
        }

        private ORCValuation With(Dictionary<string, ORCProcessBase> variables, DBM dbm)
        {
            ORCValuation valuation = new ORCValuation(variables, dbm);
            valuation.Conditions = Conditions;
            return valuation;
        }

        /// <summary>
        /// A #define name holds when its condition evaluates to true here; other names are
        /// events.
        /// </summary>
        public override bool? HoldsProposition(string label)
        {
            ORCProcessBase condition;
            if (Conditions == null || !Conditions.TryGetValue(label, out condition))
            {
                return null;
            }
            return ORCAssertionReachability.Holds(condition, this);
        }

        public override Valuation GetVariableClone()
        {
            return With(new Dictionary<string, ORCProcessBase>(Variables), DBM);
        }

        public override Valuation GetDBMClone()
        {
            return With(Variables, DBM == null ? new DBM() : DBM.Clone());
        }

        public override Valuation GetClone()
        {
            return With(new Dictionary<string, ORCProcessBase>(Variables), DBM == null ? new DBM() : DBM.Clone());
        }

        public override bool IsEmpty()
        {
            return Variables.Count == 0 && (DBM == null || DBM.Timers.Count == 0);
        }

        public override string GetID()
        {
            StringBuilder sb = new StringBuilder();
            List<string> keys = new List<string>(Variables.Keys);
            keys.Sort(System.StringComparer.Ordinal);
            foreach (string key in keys)
            {
                sb.Append(key).Append("=").Append(Variables[key].ProcessID).Append(";");
            }
            if (DBM != null)
            {
                sb.Append(DBM.GetID());
            }
            return sb.ToString();
        }

        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            foreach (KeyValuePair<string, ORCProcessBase> pair in Variables)
            {
                sb.AppendLine(pair.Key + " = " + pair.Value);
            }
            if (DBM != null && DBM.Timers.Count > 0)
            {
                sb.AppendLine(DBM.ToString());
            }
            return sb.ToString();
        }
    }
}
