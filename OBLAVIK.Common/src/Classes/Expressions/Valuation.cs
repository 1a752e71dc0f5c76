using System.Collections.Generic;
using System.Text;
using OBLAVIK.Common.Classes.DataStructure;
using OBLAVIK.Common.Classes.Expressions.ExpressionClass;
using OBLAVIK.Common.Classes.LTS;

namespace OBLAVIK.Common.Classes.Expressions
{
    /// <summary>
    /// The data part of a state: the values of the global variables and the buffers of the
    /// asynchronous channels, and in timed models the zone of the clocks (DBM, null when no
    /// clock runs). Clones copy what a step may change, so a successor state never writes into
    /// its predecessor; the zone is shared until GetDBMClone copies it.
    /// </summary>
    public class Valuation
    {
        public StringDictionaryWithKey<ExpressionValue> Variables;
        public Dictionary<string, ChannelQueue> Channels;
        public DBM DBM;

        /// <summary>
        /// The names of the local (hidden) variables of the model in force (see
        /// SharedDataObjectBase.LocalVars).
        /// </summary>
        public static List<string> HiddenVars = new List<string>();

        public Valuation()
        {
        }

        public Valuation(StringDictionaryWithKey<ExpressionValue> vars, Dictionary<string, ChannelQueue> channels)
        {
            Variables = vars;
            Channels = channels;
        }

        public Valuation(StringDictionaryWithKey<ExpressionValue> vars, Dictionary<string, ChannelQueue> channels, DBM dbm)
            : this(vars, channels)
        {
            DBM = dbm;
        }

        /// <summary>
        /// A copy with its own zone (an empty one, of no clocks, when there was none); variables
        /// and channels are shared.
        /// </summary>
        public virtual Valuation GetDBMClone()
        {
            return new Valuation(Variables, Channels, DBM == null ? new DBM() : DBM.Clone());
        }

        /// <summary>
        /// Adds the variable, or overwrites its value, in this valuation itself.
        /// </summary>
        public void ExtendDestructive(string name, ExpressionValue value)
        {
            if (Variables == null)
            {
                Variables = new StringDictionaryWithKey<ExpressionValue>();
            }
            Variables.Add(name, value);
        }

        private StringDictionaryWithKey<ExpressionValue> CloneVariables(List<string> names)
        {
            if (Variables == null)
            {
                return null;
            }
            StringDictionaryWithKey<ExpressionValue> vars = new StringDictionaryWithKey<ExpressionValue>(Variables.Count);
            foreach (StringDictionaryEntryWithKey<ExpressionValue> entry in Variables._entries)
            {
                if (entry != null && (names == null || names.Contains(entry.Key)))
                {
                    vars.Add(entry.Key, (ExpressionValue)entry.Value.GetClone());
                }
            }
            return vars;
        }

        private Dictionary<string, ChannelQueue> CloneChannels(List<string> names)
        {
            if (Channels == null)
            {
                return null;
            }
            Dictionary<string, ChannelQueue> channels = new Dictionary<string, ChannelQueue>(Channels.Count);
            foreach (KeyValuePair<string, ChannelQueue> pair in Channels)
            {
                if (names == null || names.Contains(pair.Key))
                {
                    channels.Add(pair.Key, pair.Value.Clone());
                }
            }
            return channels;
        }

        /// <summary>
        /// A copy with its own variables; the channel buffers are shared.
        /// </summary>
        public virtual Valuation GetVariableClone()
        {
            return new Valuation(CloneVariables(null), Channels, DBM);
        }

        /// <summary>
        /// A copy holding only the named variables (and no channels).
        /// </summary>
        public virtual Valuation GetVariableClone(List<string> names)
        {
            return new Valuation(CloneVariables(names), null, DBM);
        }

        /// <summary>
        /// A copy with its own channel buffers; the variables are shared.
        /// </summary>
        public virtual Valuation GetChannelClone()
        {
            return new Valuation(Variables, CloneChannels(null), DBM);
        }

        /// <summary>
        /// A copy holding only the named variables and channels, both copied.
        /// </summary>
        public virtual Valuation GetVariableChannelClone(List<string> varNames, List<string> channelNames)
        {
            return new Valuation(CloneVariables(varNames), CloneChannels(channelNames), DBM);
        }

        public virtual Valuation GetClone()
        {
            return new Valuation(CloneVariables(null), CloneChannels(null), DBM == null ? null : DBM.Clone());
        }

        public virtual bool IsEmpty()
        {
            return (Variables == null || Variables.Count == 0) && (Channels == null || Channels.Count == 0) && (DBM == null || DBM.Timers.Count == 0);
        }

        /// <summary>
        /// The state identity of the data: every variable value and channel buffer, in a fixed
        /// order, so equal valuations give equal IDs.
        /// </summary>
        public virtual string GetID()
        {
            StringBuilder sb = new StringBuilder();
            if (Variables != null)
            {
                List<string> keys = Variables.Keys;
                keys.Sort(System.StringComparer.Ordinal);
                foreach (string key in keys)
                {
                    sb.Append(key).Append("=").Append(Variables[key].ExpressionID).Append(";");
                }
            }
            if (Channels != null)
            {
                List<string> keys = new List<string>(Channels.Keys);
                keys.Sort(System.StringComparer.Ordinal);
                foreach (string key in keys)
                {
                    sb.Append(key).Append(Channels[key]).Append(";");
                }
            }
            if (DBM != null && DBM.Timers.Count > 0)
            {
                sb.Append(DBM.GetID());
            }
            return sb.ToString();
        }

        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            if (Variables != null)
            {
                foreach (StringDictionaryEntryWithKey<ExpressionValue> entry in Variables._entries)
                {
                    if (entry != null)
                    {
                        sb.AppendLine(entry.Key + " = " + entry.Value.ExpressionID);
                    }
                }
            }
            if (Channels != null)
            {
                foreach (KeyValuePair<string, ChannelQueue> pair in Channels)
                {
                    sb.AppendLine(pair.Key + " = " + pair.Value);
                }
            }
            if (DBM != null && DBM.Timers.Count > 0)
            {
                sb.AppendLine("clocks: " + DBM);
            }
            return sb.ToString();
        }

        /// <summary>
        /// The truth of the state proposition label in this valuation, for a module whose
        /// conditions are not framework expressions; null when the module does not define label
        /// (the automaton then reads its own declarations, or label as an event).
        /// </summary>
        public virtual bool? HoldsProposition(string label)
        {
            return null;
        }
    }
}
