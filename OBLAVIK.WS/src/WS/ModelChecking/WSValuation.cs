using System.Collections.Generic;
using System.Text;
using OBLAVIK.Common.Classes.Expressions;
using OBLAVIK.Common.Classes.Expressions.ExpressionClass;
using OBLAVIK.WS.LTS;

namespace OBLAVIK.WS.ModelChecking
{
    /// <summary>
    /// The valuation of a web-service model: the variables and channels of the framework, the
    /// service channels, and the data of the last message sent (MessageDataMapping, the values
    /// of a channel output; ChannelDataMapping, the channels of a service invocation). The clones
    /// keep those members, so a process may cast a cloned valuation back to WSValuation.
    /// </summary>
    public class WSValuation : Valuation
    {
        public Dictionary<string, ServiceQueue> ServiceChannels;
        public Expression[] MessageDataMapping;
        public string[] ChannelDataMapping;

        private WSValuation With(Valuation valuation)
        {
            WSValuation newValuation = new WSValuation();
            newValuation.Variables = valuation.Variables;
            newValuation.Channels = valuation.Channels;
            newValuation.ServiceChannels = ServiceChannels;
            newValuation.MessageDataMapping = MessageDataMapping;
            newValuation.ChannelDataMapping = ChannelDataMapping;
            return newValuation;
        }

        public override Valuation GetVariableClone()
        {
            return With(base.GetVariableClone());
        }

        public override Valuation GetVariableClone(List<string> names)
        {
            return With(base.GetVariableClone(names));
        }

        public override Valuation GetChannelClone()
        {
            return With(base.GetChannelClone());
        }

        public override Valuation GetVariableChannelClone(List<string> varNames, List<string> channelNames)
        {
            return With(base.GetVariableChannelClone(varNames, channelNames));
        }

        public override Valuation GetClone()
        {
            return With(base.GetClone());
        }

        /// <summary>
        /// A valuation sharing everything but the service channels, whose table is copied.
        /// </summary>
        public WSValuation GetServiceChannelClone()
        {
            WSValuation newValuation = With(this);
            newValuation.ServiceChannels = new Dictionary<string, ServiceQueue>(ServiceChannels);
            return newValuation;
        }

        public override bool IsEmpty()
        {
            return base.IsEmpty() && (ServiceChannels == null || ServiceChannels.Count == 0);
        }

        public override string GetID()
        {
            StringBuilder sb = new StringBuilder(base.GetID());
            if (ServiceChannels != null)
            {
                List<string> keys = new List<string>(ServiceChannels.Keys);
                keys.Sort(System.StringComparer.Ordinal);
                foreach (string key in keys)
                {
                    sb.Append(key).Append("<").Append(ServiceChannels[key]).Append(">;");
                }
            }
            return sb.ToString();
        }

        public override string ToString()
        {
            StringBuilder sb = new StringBuilder(base.ToString());
            if (ServiceChannels != null)
            {
                foreach (KeyValuePair<string, ServiceQueue> pair in ServiceChannels)
                {
                    sb.AppendLine(pair.Key + " = <" + pair.Value + ">");
                }
            }
            return sb.ToString();
        }
    }
}
