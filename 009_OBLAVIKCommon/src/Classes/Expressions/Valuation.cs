using System.Collections.Generic;
using System.Text;
using OBLAVIK.Common.Classes.DataStructure;
using OBLAVIK.Common.Classes.Expressions.ExpressionClass;
using OBLAVIK.Common.Classes.LTS;

namespace OBLAVIK.Common.Classes.Expressions
{
    /// <summary>
    /// The data part of a state: the values of the global variables and the buffers of the
    /// asynchronous channels. Clones copy what a step may change, so a successor state never
    /// writes into its predecessor.
    /// </summary>
    public class Valuation
    {
        public StringDictionaryWithKey<ExpressionValue> Variables;
        public Dictionary<string, ChannelQueue> Channels;

        public Valuation()
        {
        }

        public Valuation(StringDictionaryWithKey<ExpressionValue> vars, Dictionary<string, ChannelQueue> channels)
        {
            Variables = vars;
            Channels = channels;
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
            return new Valuation(CloneVariables(null), Channels);
        }

        /// <summary>
        /// A copy holding only the named variables (and no channels).
        /// </summary>
        public virtual Valuation GetVariableClone(List<string> names)
        {
            return new Valuation(CloneVariables(names), null);
        }

        /// <summary>
        /// A copy with its own channel buffers; the variables are shared.
        /// </summary>
        public virtual Valuation GetChannelClone()
        {
            return new Valuation(Variables, CloneChannels(null));
        }

        /// <summary>
        /// A copy holding only the named variables and channels, both copied.
        /// </summary>
        public virtual Valuation GetVariableChannelClone(List<string> varNames, List<string> channelNames)
        {
            return new Valuation(CloneVariables(varNames), CloneChannels(channelNames));
        }

        public virtual Valuation GetClone()
        {
            return new Valuation(CloneVariables(null), CloneChannels(null));
        }

        public virtual bool IsEmpty()
        {
            return (Variables == null || Variables.Count == 0) && (Channels == null || Channels.Count == 0);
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
            return sb.ToString();
        }
    }
}
