/*
 * Models one choreography message as two consecutive steps: the send half (IsInvoked false) emits
 * Name!Message and becomes a receive half holding the sent value, which then emits Name?Message
 * and continues as Process. The value comes from the first entry of the WSValuation's
 * MessageDataMapping. A plain variable is bound into the continuation by ClearConstant, while any
 * other expression filters the step by ExpressionID equality. The remaining methods walk the
 * choreography for roles, connectivity and channel renaming, and synthesize per-role orchestration
 * processes from ChannelOutput and ChannelInput.
 */
using System.Collections.Generic;
using OBLAVIK.Common.Classes.Expressions;
using OBLAVIK.Common.Classes.Expressions.ExpressionClass;
using OBLAVIK.Common.Classes.LTS;
using OBLAVIK.WS.ModelChecking;
using static OBLAVIK.Common.Classes.Assertion.DataStore;

namespace OBLAVIK.WS.LTS
{
    /// <summary>
    /// A choreography message c(Caller, Callee, Message.Variable) -> Process on channel Name. It
    /// moves in two steps, the send "Name!Message" and then (IsInvoked) the receive
    /// "Name?Message". Its data is the value the orchestration sent (MessageDataMapping of the
    /// valuation it moves in): a variable is bound to it in the rest of the choreography, any other
    /// expression must equal it.
    /// </summary>
    public sealed class ChannelCommunication : WSProcessBase
    {
        private readonly string Name;
        private readonly string Caller;
        private readonly string Callee;
        private readonly string Message;
        private readonly Expression Variable;
        private readonly WSProcessBase Process;

        /// <summary>False for the send half, true for the receive half.</summary>
        public bool IsInvoked;

        public ChannelCommunication(string name, string caller, string callee, string msg, Expression var, WSProcessBase process, bool isInvoked)
        {
            Name = name;
            Caller = caller;
            Callee = callee;
            Message = msg;
            Variable = var;
            Process = process;
            IsInvoked = isInvoked;
            // The ID tells the halves apart by ? or ! and by the role shown (the callee for a
            // receive, the caller for a send), and ends with the continuation's ID.
            ProcessID = DataManager.InitializeProcessID(Name + (IsInvoked ? "?(" + Callee : "!(" + Caller) + "," + Message + (Variable == null ? "" : "." + Variable) + ")>" + Process.ProcessID);
        }

        public override List<Configuration> MoveOneStep(Configuration eStep, string evt)
        {
            List<Configuration> steps = new List<Configuration>(1);
            string eEvent = Name + (IsInvoked ? "?" : "!") + Message;
            // A non-null evt other than this half's event gives no step; a null evt asks for all
            // steps.
            if (evt != null && evt != eEvent)
            {
                return steps;
            }

            if (IsInvoked)
            {
                // The receive half does no data check; the send half has already bound or checked
                // the value.
                steps.Add(new Configuration(Process, eEvent, null, eStep.GlobalEnv));
                return steps;
            }

            Expression value = null;
            WSProcessBase next = Process;
            if (Variable != null)
            {
                WSValuation env = eStep.GlobalEnv as WSValuation;
                if (env == null || env.MessageDataMapping == null || env.MessageDataMapping.Length == 0)
                {
                    // Without a sent value the data cannot be matched, so the run stops with an
                    // exception instead of returning an empty step list.
                    throw new RuntimeException("The Channel Communication breaks up with the Orchestration:" + ToString());
                }
                value = env.MessageDataMapping[0];
                if (Variable is Variable)
                {
                    Dictionary<string, Expression> mapping = new Dictionary<string, Expression>(1);
                    mapping.Add((Variable as Variable).VarName, value);
                    // The value is bound into the continuation, e.g. c(A,B,m.x) -> P with sent
                    // value 5 continues as P.ClearConstant with x mapped to 5.
                    next = Process.ClearConstant(mapping) as WSProcessBase;
                }
                else if (EvaluatorDenotational.Evaluate(Variable, eStep.GlobalEnv).ExpressionID != value.ExpressionID)
                {
                    // A fixed expression must evaluate to the same expression ID as the sent
                    // value; otherwise the send is refused.
                    return steps;
                }
            }

            // The receive half keeps the sent value, not the original expression, so its ID and
            // text show the data; with no Variable the value stays null.
            steps.Add(new Configuration(new ChannelCommunication(Name, Caller, Callee, Message, value, next, true), eEvent, null, eStep.GlobalEnv));
            return steps;
        }

        public override List<string> GetEnabled(Configuration eStep)
        {
            List<string> enabled = new List<string>(1);
            // The event is listed without evaluating any data, so no MessageDataMapping is needed
            // here.
            enabled.Add(Name + (IsInvoked ? "?" : "!") + Message);
            return enabled;
        }

        public override string ToString()
        {
            return Name + "(" + Caller + "," + Callee + "," + Message + (Variable == null ? "" : "." + Variable) + ")->" + Process;
        }

        public override List<string> GetGlobalVariables(List<string> visitedDef)
        {
            return Process.GetGlobalVariables(visitedDef);
        }

        public override ProcessBase ClearConstant(Dictionary<string, Expression> constMapping)
        {
            return new ChannelCommunication(Name, Caller, Callee, Message, Variable == null ? null : Variable.ClearConstant(constMapping), Process.ClearConstant(constMapping) as WSProcessBase, IsInvoked);
        }

        /// <summary>Only the channel is renamed; the roles and the message stay.</summary>
        public override WSProcessBase InstantiateChannels(Dictionary<string, DefinitionRef> visitedDef, Dictionary<string, string> channels, string portNumber)
        {
            // A channel missing from the map keeps its name.
            return new ChannelCommunication(channels.ContainsKey(Name) ? channels[Name] : Name, Caller, Callee, Message, Variable, Process.InstantiateChannels(visitedDef, channels, portNumber), IsInvoked);
        }

        public override List<string> GetInitialRole(List<string> visitedDef)
        {
            List<string> roles = new List<string>(1);
            roles.Add(Caller);
            return roles;
        }

        public override void GetAllRoles(List<string> visitedDef, List<string> roles)
        {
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

        /// <summary>The message must start with the role that acts last (null: any); the receiver acts next.</summary>
        public override bool IsStronglyConnected(List<string> visitedDef, string initRole, string endRole)
        {
            if (initRole != null && initRole != Caller)
            {
                return false;
            }
            // The rest must start with the callee, e.g. a(A,B,m) -> b(B,C,n) is connected but
            // a(A,B,m) -> b(C,D,n) is not.
            return Process.IsStronglyConnected(visitedDef, Callee, endRole);
        }

        public override WSProcessBase ForwardSynthesize(Dictionary<string, Definition> definitionDatabase, List<string> visitedDef, Dictionary<string, string> channels, string initRole, string endRole)
        {
            // The continuation is synthesized from the callee, then wrapped in a fresh send half;
            // when the expected role is not the caller, the result goes through
            // Choreography.ConnectRoles with both roles.
            WSProcessBase output = Process.ForwardSynthesize(definitionDatabase, visitedDef, channels, Callee, endRole);
            output = new ChannelCommunication(Name, Caller, Callee, Message, Variable, output, false);
            if (initRole != null && Caller != initRole)
            {
                output = Choreography.ConnectRoles(initRole, Caller, channels, output);
            }
            return output;
        }

        /// <summary>The caller's part is an output, the callee's an input, and other roles have none.</summary>
        public override WSProcessBase GenerateOrchestrationProcess(List<string> visitedDef, string role, IntConstant variableCount, Dictionary<string, Definition> synthesisDefinitions)
        {
            WSProcessBase next = Process.GenerateOrchestrationProcess(visitedDef, role, variableCount, synthesisDefinitions);
            Expression[] data = Variable == null ? new Expression[0] : new Expression[] { Variable };
            // A message whose caller and callee are both the role becomes an output, since the
            // caller test comes first.
            if (Caller == role)
            {
                return new ChannelOutput(Name, Message, data, next, Caller);
            }
            if (Callee == role)
            {
                if (Variable != null)
                {
                    // The shared counter is bumped after the continuation is generated, once for
                    // each input that carries data.
                    variableCount.Value++;
                }
                return new ChannelInput(Name, Message, data, next, Callee);
            }
            return next;
        }

        public override bool MustBeAbstracted(List<string> visitedDef)
        {
            return Process.MustBeAbstracted(visitedDef);
        }
    }
}
