/*
 * Lets a role serve one invocation: when the service channel Name holds an entry, the entry is
 * taken off and the role continues as Process, with its channel parameters renamed to the channels
 * the entry carried. GetEnabled peeks at that queue in the global WSValuation, while MoveOneStep
 * works on a clone of the queue placed in a copied channel table. Both label the step with the
 * channel name, "?" and the number of channels carried. The remaining overrides hand work to
 * Process, or rebuild this node around a transformed Process.
 */
using System.Collections.Generic;
using OBLAVIK.Common.Classes.Expressions.ExpressionClass;
using OBLAVIK.Common.Classes.LTS;
using OBLAVIK.WS.ModelChecking;
using static OBLAVIK.Common.Classes.Assertion.DataStore;

namespace OBLAVIK.WS.LTS
{
    /// <summary>
    /// A role serving its service: S?{c1,...} -> Process takes the next invocation from the service
    /// channel S ("S?n") and runs Process on the session channels that the invocation handed over.
    /// </summary>
    public sealed class ServiceInvoked : WSProcessBase
    {
        public string RoleName;
        private readonly string Name;
        private readonly string[] Channels;
        private readonly WSProcessBase Process;

        public ServiceInvoked(string name, string[] channels, WSProcessBase process, string roleName)
        {
            Name = name;
            Channels = channels;
            Process = process;
            RoleName = roleName;
            // The ID text includes the role name and the continuation's ID as well as the service
            // channel and parameters.
            ProcessID = DataManager.InitializeProcessID(Name + "?(" + RoleName + ",{" + OBLAVIK.Common.Classes.Ultility.Ultility.PPStringList(Channels) + "})>" + Process.ProcessID);
        }

        public override List<Configuration> MoveOneStep(Configuration eStep, string evt)
        {
            List<Configuration> steps = new List<Configuration>(1);
            WSValuation env = eStep.GlobalEnv as WSValuation;
            ServiceQueue queue = env.ServiceChannels[Name];
            if (queue.Count > 0)
            {
                ServiceQueue rest = queue.Clone();
                string[] actual = rest.Dequeue();
                string eventName = Name + "?" + actual.Length;
                // A null evt accepts whichever event the queue offers; any other label gives no
                // step.
                if (evt != null && evt != eventName)
                {
                    return steps;
                }

                // The table is copied before Name is replaced, so configurations that still hold
                // the old table keep the old queue.
                WSValuation newEnv = env.GetServiceChannelClone();
                newEnv.ServiceChannels[Name] = rest;
                Dictionary<string, string> mapping = new Dictionary<string, string>();
                // Parameters are paired with carried channels by position, up to the shorter list:
                // with Channels {c1, c2} and one carried channel p5, only c1 becomes p5.
                for (int i = 0; i < Channels.Length && i < actual.Length; i++)
                {
                    mapping[Channels[i]] = actual[i];
                }
                steps.Add(new Configuration(Process.InstantiateChannels(new Dictionary<string, DefinitionRef>(), mapping, null), eventName, null, newEnv));
            }
            return steps;
        }

        public override List<string> GetEnabled(Configuration eStep)
        {
            List<string> enabled = new List<string>(1);
            ServiceQueue queue = (eStep.GlobalEnv as WSValuation).ServiceChannels[Name];
            if (queue.Count > 0)
            {
                // Peeking gives the same label that MoveOneStep gives when it dequeues that entry.
                enabled.Add(Name + "?" + queue.Peek().Length);
            }
            return enabled;
        }

        public override string ToString()
        {
            return "(" + Name + "?{" + OBLAVIK.Common.Classes.Ultility.Ultility.PPStringList(Channels) + "} ->" + Process + ")";
        }

        public override List<string> GetGlobalVariables(List<string> visitedDef)
        {
            return Process.GetGlobalVariables(visitedDef);
        }

        public override ProcessBase ClearConstant(Dictionary<string, Expression> constMapping)
        {
            return new ServiceInvoked(Name, Channels, Process.ClearConstant(constMapping) as WSProcessBase, RoleName);
        }

        public override WSProcessBase InstantiateChannels(Dictionary<string, DefinitionRef> visitedDef, Dictionary<string, string> channels, string portNumber)
        {
            // Name and Channels stay as they are, and only the continuation receives the mapping.
            return new ServiceInvoked(Name, Channels, Process.InstantiateChannels(visitedDef, channels, portNumber), RoleName);
        }

        public override bool MustBeAbstracted(List<string> visitedDef)
        {
            return Process.MustBeAbstracted(visitedDef);
        }
    }
}
