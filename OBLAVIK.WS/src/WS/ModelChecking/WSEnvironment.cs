/*
 * Extends the common expression environment with web-service state: a string-keyed map of service
 * queues and two mapping arrays, alongside the inherited variables and channels. The clone methods
 * differ in what they copy. GetClone deep-copies each variable's expression and shares everything
 * else by reference. GetChannelClone builds a new channel dictionary and shares the rest.
 * GetServiceChannelClone does the same for service queues. ToString and ToStringArray render
 * variables, then channels, then service channels, skipping any section whose field is null.
 */
using System;
using System.Collections.Generic;
using System.Text;

using OBLAVIK.Common.Classes.Expressions.ExpressionClass;
using OBLAVIK.Common.Classes.LTS;
using OBLAVIK.WS.LTS;

namespace OBLAVIK.WS.ModelChecking
{
    public class WSEnvironment : OBLAVIK.Common.Classes.Expressions.Environment
    {
        /// <summary>
        /// May be null. ToString, ToStringArray and IsEmpty allow for that, but
        /// GetServiceChannelClone passes it to the Dictionary copy constructor, which throws
        /// ArgumentNullException on null.
        /// </summary>
        public Dictionary<string, ServiceQueue> ServiceChannels;
        public Expression[] MessageDataMapping;
        public string[] ChannelDataMapping;

        public override OBLAVIK.Common.Classes.Expressions.Environment GetClone()
        {
            WSEnvironment newEnvironment = new WSEnvironment();

            SortedDictionary<string, Expression> clonedVariables = new SortedDictionary<string, Expression>();
            // Unlike the overload below, there is no null check here, so Variables must be
            // non-null before this overload is called.
            foreach (KeyValuePair<string, Expression> pair in this.Variables)
            {
                clonedVariables.Add(pair.Key, pair.Value.GetClone());
            }
            newEnvironment.Variables = clonedVariables;
            
            // These fields are shared by reference, so changing a queue or array through the clone
            // also changes it in this environment.
            newEnvironment.Channels = this.Channels;
            newEnvironment.ServiceChannels = this.ServiceChannels;
            newEnvironment.MessageDataMapping = this.MessageDataMapping;
            newEnvironment.ChannelDataMapping = this.ChannelDataMapping;

            return newEnvironment;
        }

        public override OBLAVIK.Common.Classes.Expressions.Environment GetClone(List<string> visibleVars)
        {
            WSEnvironment newEnvironment = new WSEnvironment();
            // If Variables is null, the clone's Variables is left unassigned rather than set to an
            // empty dictionary.
            if (this.Variables != null)
            {
                SortedDictionary<string, Expression> clonedVariables = new SortedDictionary<string, Expression>();
                foreach (KeyValuePair<string, Expression> pair in Variables)
                {
                    // Linear scan of visibleVars for each key. Names in visibleVars that are not
                    // stored variables are ignored, and the break keeps a name listed twice from
                    // being added twice. For example, with variables {a, b, c} and visibleVars [c,
                    // x], the clone holds only c.
                    foreach (string s in visibleVars)
                    {
                        if (s == pair.Key)
                        {
                            clonedVariables.Add(pair.Key, pair.Value.GetClone());
                            break;
                        }
                    }
                }
                newEnvironment.Variables = clonedVariables;
            }
            
            newEnvironment.Channels = this.Channels;
            newEnvironment.ServiceChannels = this.ServiceChannels;
            newEnvironment.MessageDataMapping = this.MessageDataMapping;
            newEnvironment.ChannelDataMapping = this.ChannelDataMapping;

            return newEnvironment;
        }


        /// <summary>
        /// This function only clones channels
        /// </summary>
        /// <returns></returns>
        public override OBLAVIK.Common.Classes.Expressions.Environment GetChannelClone()
        {
            WSEnvironment newEnvironment = new WSEnvironment();
            // Variables are shared here, not cloned, so assigning a value in one environment shows
            // up in the other.
            newEnvironment.Variables = this.Variables;
            // The new dictionary holds the same entries, so adding or removing a channel in the
            // clone leaves this environment's key set unchanged. Channels must be non-null.
            newEnvironment.Channels = new Dictionary<string, ChannelQueue>(this.Channels);
            newEnvironment.ServiceChannels = this.ServiceChannels;
            newEnvironment.MessageDataMapping = this.MessageDataMapping;
            newEnvironment.ChannelDataMapping = this.ChannelDataMapping;

            return newEnvironment;
        }



        /// <summary>
        /// This function only clones service channels
        /// </summary>
        /// <returns></returns>
        public WSEnvironment GetServiceChannelClone()
        {
            WSEnvironment newEnvironment = new WSEnvironment();
            newEnvironment.Variables = this.Variables;
            newEnvironment.Channels = this.Channels;
            newEnvironment.ServiceChannels = new Dictionary<string, ServiceQueue>(this.ServiceChannels);
            newEnvironment.MessageDataMapping = this.MessageDataMapping;
            newEnvironment.ChannelDataMapping = this.ChannelDataMapping;

            return newEnvironment;
        }

        public override string ToString()
        {
            StringBuilder strB = new StringBuilder();
            if (this.Variables != null)
            {
                strB.Append("Variables[");
                foreach (KeyValuePair<string, Expression> pair in this.Variables)
                {
                    strB.Append(pair.Key + "=" + pair.Value.ToString() + ";");
                }
                strB.Append("]");
            }

            
            if (Channels != null)
            {
                // A line break is written only between sections, so the result never starts with
                // an empty line.
                if (strB.Length > 0)
                    strB.AppendLine();
                strB.Append("Channels[");
                foreach (KeyValuePair<string, ChannelQueue> pair in this.Channels)
                {
                    strB.Append(pair.Key + "=<" + pair.Value.ToString() + ">;");
                }
                strB.Append("]");
            }
            if (ServiceChannels != null)
            {
                if (strB.Length > 0)
                    strB.AppendLine();
                strB.Append("ServiceChannels[");
                foreach (KeyValuePair<string, ServiceQueue> pair in this.ServiceChannels)
                {
                    strB.Append(pair.Key + "=<" + pair.Value.ToString() + ">;");
                }
                strB.Append("]");
            }
            return strB.ToString();
        }

        public override string[] ToStringArray()
        {
            List<string> result = new List<string>();
            if (this.Variables != null)
            {
                foreach (KeyValuePair<string, Expression> pair in this.Variables)
                {
                    result.Add(pair.Key + " = " + pair.Value.ToString() + ";");
                }
            }


            if (Channels != null)
            {
                foreach (KeyValuePair<string, ChannelQueue> pair in this.Channels)
                {
                    // Unlike ToString and the service-channel lines below, this strips any
                    // trailing commas from the queue text, so "1,2," becomes "1,2".
                    result.Add(pair.Key + "=<" + pair.Value.ToString().TrimEnd(',') + ">;");
                }
            }

            if (ServiceChannels != null)
            {
                foreach (KeyValuePair<string, ServiceQueue> pair in this.ServiceChannels)
                {
                    result.Add(pair.Key + "=<" + pair.Value.ToString() + ">;");
                }
            }

            return result.ToArray();
        }

        public override bool IsEmpty()
        {
            // Returns true only when all three references are null. Empty but non-null
            // dictionaries count as non-empty, and the two mapping arrays are not considered.
            return Variables == null && Channels == null && ServiceChannels == null;
        }
    }
}
