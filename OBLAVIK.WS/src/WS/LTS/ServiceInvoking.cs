/*
 * Models a service invocation. The process sends a set of freshly named channels to the service
 * queue called Name, creates those channels in the global valuation, and continues as its process
 * with the original channel names mapped to the new ones. Each new name is a base channel name
 * plus ":" plus PortNumber. The step is blocked if the service queue is full or if any same-named
 * channel already holds messages. InstantiateChannels maps the base names and extends PortNumber
 * with "+", so invocations nested inside an instantiated process get different channel names.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using OBLAVIK.Common.Classes.LTS;
using OBLAVIK.WS.ModelChecking;
using OBLAVIK.Common.Classes.Expressions;
using OBLAVIK.Common.Classes.Expressions.ExpressionClass;
using OBLAVIK.Common.Classes.Ultility;
using OBLAVIK.Common.Classes.Assertion;

namespace OBLAVIK.WS.LTS
{
    public sealed class ServiceInvoking : WSProcessBase
    {
        public string RoleName;
        string Name;
        string[] Channels;

        int[] ChannelSize;

        ProcessBase Process;

        string PortNumber;

        public ServiceInvoking(string name, string[] channels, int[] channelSize, ProcessBase process, string roleName, string portno)
        {
            Name = name;
            Channels = channels;
            ChannelSize = channelSize;
            
            Process = process;
            RoleName = roleName;
            PortNumber = portno;

            // The ID combines the service name, role, channel list and continuation ID. Channel
            // sizes and the port number are not part of it.
            ProcessID = DataStore.DataManager.InitializeProcessID(Name + "!" + "(" + RoleName + ",{" + OBLAVIK.Common.Classes.Ultility.Ultility.PPStringList(Channels) + "})>" + Process.ProcessID);
        }


        //reach the process directly
        public override List<Configuration> MoveOneStep(Configuration eStep, string evt)
        {
            List<Configuration> newConfigurations = new List<Configuration>(1);

            WSValuation ev = eStep.GlobalEnv as WSValuation;

            ServiceQueue oldList = ev.ServiceChannels[Name];

            //if the channel at the other end is not completely full
            if (oldList.Count < oldList.Size)
            {
                // The label is the service name and the number of channels passed. For example,
                // two channels to svc give "svc!2".
                string eventName = Name + "!" + Channels.Length;
                if (evt != null && evt != eventName)
                    return newConfigurations;

                // The dictionary is copied so adding channels does not alter the old valuation's
                // map. The queue objects inside the copy are the same ones.
                Dictionary<string, ChannelQueue> ChannelMap = new Dictionary<string, ChannelQueue>(ev.Channels);

                string[] newChannelOut = new string[this.Channels.Length];
                Dictionary<string, string> newChannelMapping = new Dictionary<string, string>();
                for (int i = 0; i < Channels.Length; i++)
                {
                    // For example, Channels ["a","b"] with PortNumber "1" give "a:1" and "b:1".
                    // The mapping a to a:1 is used to rename the continuation.
                    string newChannel = Channels[i] + ":" + PortNumber;
                    newChannelOut[i] = newChannel;
                    newChannelMapping.Add(Channels[i], newChannel);

                    // An existing channel with this name is reused only while empty. A non-empty
                    // one blocks the invocation, and a missing one is created with the capacity at
                    // the same index in ChannelSize.
                    if (ChannelMap.ContainsKey(newChannel))
                    {
                        ChannelQueue p = ChannelMap[newChannel];
                        if (!(p.Count <= 0))
                            return newConfigurations;
                    }
                    else
                        ChannelMap.Add(newChannel, new ChannelQueue(this.ChannelSize[i]));
                }

                // The service queue is cloned and then given the new channel names, so the old
                // configuration still sees the old queue.
                ServiceQueue newList = oldList.Clone();
                newList.Enqueue(newChannelOut);

                ev = ev.GetServiceChannelClone();
                ev.ServiceChannels[Name] = newList;


                ev.Channels = ChannelMap;
                // The valuation also records the channel names passed by this invocation.
                ev.ChannelDataMapping = newChannelOut;

                // The continuation is instantiated with a fresh visited set and a null port
                // number, so its own nested invocations keep their current PortNumber.
                Configuration newConfiguration = new Configuration((this.Process as WSProcessBase).InstantiateChannels(new Dictionary<string, DefinitionRef>(), newChannelMapping, null), eventName, null, ev);
                newConfigurations.Add(newConfiguration);
            }

            return newConfigurations;
        }


        public override string ToString()
        {
            string channelBuffer = "";
            for (int i = 0; i < Channels.Length; i++)
            {
                if (i != Channels.Length - 1)
                    channelBuffer += Channels[i] + "[" + ChannelSize[i] + "],";
                else
                    channelBuffer += Channels[i] + "[" + ChannelSize[i] + "]";
            }

            return "(" + this.Name + "!{" + channelBuffer + "}" + " ->" + this.Process.ToString() + ")";
        }

        public override List<string> GetGlobalVariables(List<string> visitedDef)
        {
            return Process.GetGlobalVariables(visitedDef);
        }

        /// <summary>
        /// The label is listed without checking queue capacity, so MoveOneStep can still return no
        /// configuration for it.
        /// </summary>
        public override List<string> GetEnabled(Configuration eStep)
        {
            List<string> newConfigurations = new List<string>(1);
            newConfigurations.Add(Name + "!" + Channels.Length);
            return newConfigurations;
        }

        public override ProcessBase ClearConstant(Dictionary<string, Expression> constMapping)
        {
            // Substitution only affects the continuation. Channels, sizes, role and port number
            // are copied unchanged.
            return new ServiceInvoking(this.Name, this.Channels, this.ChannelSize, Process.ClearConstant(constMapping), this.RoleName, this.PortNumber);
        }


        public override WSProcessBase InstantiateChannels(Dictionary<string, DefinitionRef> visitedDef, Dictionary<string, string> channels, string portNumber)
        {

            WSProcessBase p = (Process as WSProcessBase).InstantiateChannels(visitedDef, channels, portNumber);
            List<string> newChannelNames = new List<string>();
            foreach (string c in this.Channels)
            {
                if (channels.ContainsKey(c))
                {
                    // Only the base before ":" is kept because MoveOneStep adds a port suffix
                    // itself. For example, a mapped to "c:1" gives "c".
                    string name = channels[c].Split(':')[0]; //take only the base
                    newChannelNames.Add(name);
                }
                else
                    newChannelNames.Add(c);
            }


            // With PortNumber "1" and portNumber "2" the new port is "1+2", so a later step
            // creates "c:1+2" rather than reusing "c:1".
            return new ServiceInvoking(this.Name, newChannelNames.ToArray(), this.ChannelSize, p, this.RoleName, portNumber == null ? PortNumber : PortNumber + "+" + portNumber );
        }

        public override bool MustBeAbstracted(List<string> visitedDef)
        {
            return Process.MustBeAbstracted(visitedDef);
        }

    }
}
