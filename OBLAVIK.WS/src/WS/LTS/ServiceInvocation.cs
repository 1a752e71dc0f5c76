/*
 * Models one choreography service invocation in two moves. The caller's move binds the declared
 * session channels to the channel names in the valuation's ChannelDataMapping and renames them
 * throughout the continuation. The callee's move follows, after which the continuation runs.
 * ForwardSynthesize records the first session channel as the link between caller and callee and
 * carries on at the callee. GenerateOrchestrationProcess projects the invocation into a
 * ServiceInvoking for the caller, a ServiceInvoked for the callee, and just the continuation for
 * any other role.
 */
using System.Collections.Generic;
using OBLAVIK.Common.Classes.Expressions.ExpressionClass;
using OBLAVIK.Common.Classes.LTS;
using OBLAVIK.WS.ModelChecking;
using static OBLAVIK.Common.Classes.Assertion.DataStore;

namespace OBLAVIK.WS.LTS
{
    /// <summary>
    /// A choreography service invocation S(Caller, Callee, {c1,...}) -> Process: the caller invokes
    /// the callee's service S, handing over the session channels c1,... It moves in two steps,
    /// "S!n" and then (IsInvoked) "S?n". The channels are the ones the orchestration created
    /// (ChannelDataMapping of the valuation it moves in); the rest of the choreography uses them.
    /// </summary>
    public sealed class ServiceInvocation : WSProcessBase
    {
        private readonly string Name;
        private readonly string Caller;
        private readonly string Callee;
        /// <summary>
        /// Before the first move these are the declared channel expressions; after it, Variables
        /// naming the actual channels.
        /// </summary>
        private readonly List<Expression> Channels;
        private readonly WSProcessBase Process;
        /// <summary>
        /// False until the caller's move; only the private constructor sets it.
        /// </summary>
        public bool IsInvoked;

        public ServiceInvocation(string name, string caller, string callee, List<Expression> channels, WSProcessBase process)
        {
            Name = name;
            Caller = caller;
            Callee = callee;
            Channels = channels;
            Process = process;
            // IsInvoked is still false here, so this ID always takes the caller form with "!(" and
            // the caller's name.
            ProcessID = DataManager.InitializeProcessID(Name + (IsInvoked ? "?(" + Callee : "!(" + Caller) + ",{" + OBLAVIK.Common.Classes.Ultility.Ultility.PPStringList(Channels) + "})>" + Process.ProcessID);
        }

        private ServiceInvocation(string name, string caller, string callee, List<Expression> channels, WSProcessBase process, bool isInvoked)
            : this(name, caller, callee, channels, process)
        {
            IsInvoked = isInvoked;
            // Replaces the ID just built with the callee form, whatever isInvoked is.
            ProcessID = DataManager.InitializeProcessID(Name + "?(" + Callee + ",{" + OBLAVIK.Common.Classes.Ultility.Ultility.PPStringList(Channels) + "})>" + Process.ProcessID);
        }

        public override List<Configuration> MoveOneStep(Configuration eStep, string evt)
        {
            List<Configuration> steps = new List<Configuration>(1);
            if (IsInvoked)
            {
                // For a service named Pay with 2 channels the second event is "Pay?2"; it leads to
                // the continuation with the valuation unchanged.
                string received = Name + "?" + Channels.Count;
                if (evt == null || evt == received)
                {
                    steps.Add(new Configuration(Process, received, null, eStep.GlobalEnv));
                }
                return steps;
            }

            WSValuation env = eStep.GlobalEnv as WSValuation;
            // The caller's move needs a WSValuation that provides exactly one channel name per
            // declared channel; otherwise there is no move.
            if (env == null || env.ChannelDataMapping == null || env.ChannelDataMapping.Length != Channels.Count)
            {
                return steps;
            }
            string[] actual = env.ChannelDataMapping;
            // The event counts the actual names, which here equals the number of declared
            // channels.
            string eventName = Name + "!" + actual.Length;
            if (evt != null && evt != eventName)
            {
                return steps;
            }

            Dictionary<string, string> mapping = new Dictionary<string, string>();
            List<Expression> actualChannels = new List<Expression>();
            // With channels [c, d] and names [ch1, ch2], c is mapped to ch1 and d to ch2, and the
            // invocation keeps ch1 and ch2 as Variables.
            for (int i = 0; i < Channels.Count; i++)
            {
                mapping[Channels[i].ToString()] = actual[i];
                actualChannels.Add(new Variable(actual[i]));
            }
            // The continuation is renamed with a fresh set of visited definitions and no port
            // number.
            WSProcessBase next = Process.InstantiateChannels(new Dictionary<string, DefinitionRef>(), mapping, null);
            // The successor is the same invocation in its invoked state, waiting for the callee's
            // move.
            steps.Add(new Configuration(new ServiceInvocation(Name, Caller, Callee, actualChannels, next, true), eventName, null, eStep.GlobalEnv));
            return steps;
        }

        public override List<string> GetEnabled(Configuration eStep)
        {
            List<string> enabled = new List<string>(1);
            // One event, named the way MoveOneStep names it; the valuation is not checked here, so
            // "!" is listed even when MoveOneStep would find no channels.
            enabled.Add(Name + (IsInvoked ? "?" : "!") + Channels.Count);
            return enabled;
        }

        public override string ToString()
        {
            return Name + "(" + Caller + "," + Callee + ",{" + OBLAVIK.Common.Classes.Ultility.Ultility.PPStringList(Channels) + "})->" + Process;
        }

        public override List<string> GetGlobalVariables(List<string> visitedDef)
        {
            return Process.GetGlobalVariables(visitedDef);
        }

        public override ProcessBase ClearConstant(Dictionary<string, Expression> constMapping)
        {
            List<Expression> channels = new List<Expression>(Channels.Count);
            foreach (Expression channel in Channels)
            {
                channels.Add(channel.ClearConstant(constMapping));
            }
            // Clears constants in the channel expressions and the continuation, keeping IsInvoked.
            return new ServiceInvocation(Name, Caller, Callee, channels, Process.ClearConstant(constMapping) as WSProcessBase, IsInvoked);
        }

        public override WSProcessBase InstantiateChannels(Dictionary<string, DefinitionRef> visitedDef, Dictionary<string, string> channels, string portNumber)
        {
            List<Expression> renamed = new List<Expression>(Channels.Count);
            foreach (Expression channel in Channels)
            {
                // Channels whose printed name has a mapping become a Variable of the new name; the
                // others stay as they are.
                renamed.Add(channels.ContainsKey(channel.ToString()) ? new Variable(channels[channel.ToString()]) : channel);
            }
            return new ServiceInvocation(Name, Caller, Callee, renamed, Process.InstantiateChannels(visitedDef, channels, portNumber), IsInvoked);
        }

        public override List<string> GetInitialRole(List<string> visitedDef)
        {
            List<string> roles = new List<string>(1);
            // The invocation always starts at the caller.
            roles.Add(Caller);
            return roles;
        }

        public override void GetAllRoles(List<string> visitedDef, List<string> roles)
        {
            // Caller and callee are added without duplicates before the continuation's roles.
            if (!roles.Contains(Caller))
            {
                roles.Add(Caller);
            }
            if (!roles.Contains(Callee))
            {
                roles.Add(Callee);
            }
            Process.GetAllRoles(visitedDef, roles);
        }

        public override bool IsStronglyConnected(List<string> visitedDef, string initRole, string endRole)
        {
            // The invocation has to start at the caller; the continuation is checked from the
            // callee, where control now is.
            if (initRole != null && initRole != Caller)
            {
                return false;
            }
            return Process.IsStronglyConnected(visitedDef, Callee, endRole);
        }

        /// <summary>
        /// The first session channel connects the two roles both ways, so the rest of the
        /// choreography can pass control between them on it.
        /// </summary>
        public override WSProcessBase ForwardSynthesize(Dictionary<string, Definition> definitionDatabase, List<string> visitedDef, Dictionary<string, string> channels, string initRole, string endRole)
        {
            // The map is copied so the caller's own channel map is left untouched.
            Dictionary<string, string> nextChannels = new Dictionary<string, string>(channels);
            // Both directions, for example "A->B" and "B->A", map to the first session channel,
            // which must exist.
            nextChannels[Caller + "->" + Callee] = Channels[0].ToString();
            nextChannels[Callee + "->" + Caller] = Channels[0].ToString();
            WSProcessBase next = Process.ForwardSynthesize(definitionDatabase, visitedDef, nextChannels, Callee, endRole);
            // Built with the public constructor, so the result is in its uninvoked state.
            WSProcessBase result = new ServiceInvocation(Name, Caller, Callee, Channels, next);
            if (initRole != null && Caller != initRole)
            {
                // Control at another role is first passed to the caller through ConnectRoles,
                // using the incoming channels rather than the new ones.
                result = Choreography.ConnectRoles(initRole, Caller, channels, result);
            }
            return result;
        }

        /// <summary>The caller invokes the service, the callee serves it, and other roles have no part.</summary>
        public override WSProcessBase GenerateOrchestrationProcess(List<string> visitedDef, string role, IntConstant variableCount, Dictionary<string, Definition> synthesisDefinitions)
        {
            // The continuation is projected first, whatever the role.
            WSProcessBase next = Process.GenerateOrchestrationProcess(visitedDef, role, variableCount, synthesisDefinitions);
            if (Caller != role && Callee != role)
            {
                return next;
            }
            string[] channels = new string[Channels.Count];
            for (int i = 0; i < channels.Length; i++)
            {
                channels[i] = Channels[i].ToString();
            }
            if (Caller == role)
            {
                // The session channels hold one message at a time, as a declared channel without a size.
                int[] sizes = new int[channels.Length];
                for (int i = 0; i < sizes.Length; i++)
                {
                    sizes[i] = 1;
                }
                // The caller's side also records the port number current at the time of
                // projection.
                return new ServiceInvoking(Name, channels, sizes, next, Caller, OBLAVIK.WS.Ultility.Ultility.GetCurrentPortNumber());
            }
            // Each callee projection raises the shared counter seen by the code that passed it in.
            variableCount.Value++;
            return new ServiceInvoked(Name, channels, next, Callee);
        }

        public override bool MustBeAbstracted(List<string> visitedDef)
        {
            // The invocation adds no need of its own, so the answer is the continuation's.
            return Process.MustBeAbstracted(visitedDef);
        }
    }
}
