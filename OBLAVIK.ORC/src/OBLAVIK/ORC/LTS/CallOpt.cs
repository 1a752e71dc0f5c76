/*
 * Runs an Orc call in two phases. First the terms of the first argument list are wrapped in a List
 * and stepped until all are values, with each intermediate List rebuilt into the call by With.
 * Then one τ step applies the called thing to those values on a cloned valuation. The called thing
 * may be a site, a FunDeclare or an IDotMethod; for a site or an IDotMethod the valuation clone is
 * passed along. Variables bound in the global valuation are replaced by their values (Read) before
 * both phases. Channel puts and gets never take the τ step; they only pair up through
 * ORCSyncOutput and ORCSyncInput once their arguments are values. Extra argument lists are applied
 * to the result through a Pruning on a reserved variable.
 */
using System;
using System.Collections.Generic;
using System.Text;
using OBLAVIK.Common.Classes.DataStructure;
using OBLAVIK.Common.Classes.Expressions.ExpressionClass;
using OBLAVIK.Common.Classes.LTS;
using static OBLAVIK.Common.Classes.Assertion.DataStore;
using OBLAVIK.ORC.ModelChecking;
using OBLAVIK.ORC.Ultility;

namespace OBLAVIK.ORC.LTS
{
    /// <summary>
    /// A call f(a1, ..., an)(b1, ...)...: the arguments run in parallel, each until it publishes
    /// its first value (a global variable is read from the state); then the call takes place (a
    /// τ step): a site runs its process, a function its body, a site object (c.get) its method.
    /// The result of a call with further argument lists is called with the next list.
    /// </summary>
    public sealed class CallOpt : ORCProcessBase
    {
        /// <summary>
        /// This variable holds a call's result while the remaining argument lists are applied to
        /// it.
        /// </summary>
        private const string RESULT = ORCConstant.DISTINCTVAR + "call";

        public ORCProcessBase Function;
        /// <summary>
        /// Arguments holds one array per argument list. Only Arguments[0] is evaluated by this
        /// call; later lists wait for the result.
        /// </summary>
        public List<ORCProcessBase[]> Arguments;

        public CallOpt(ORCProcessBase function, List<ORCProcessBase[]> arguments)
        {
            Function = function;
            Arguments = arguments;
            // The ID combines the function's ID with each argument list's member IDs, so f(a)(b)
            // and f(a,b) get different IDs.
            StringBuilder sb = new StringBuilder(ORCConstant.CALL);
            sb.Append(function.ProcessID);
            foreach (ORCProcessBase[] args in arguments)
            {
                sb.Append(ORCConstant.ARGUMENT);
                foreach (ORCProcessBase arg in args)
                {
                    sb.Append(arg.ProcessID).Append(ORCConstant.DELIM);
                }
            }
            ProcessID = DataManager.InitializeProcessID(sb.ToString());
        }

        /// <summary>
        /// The arguments of one argument list: a tuple's elements, or the single argument.
        /// </summary>
        public static ORCProcessBase[] ConvertStrOrTupleToArr(ORCProcessBase arg)
        {
            Tuple tuple = arg as Tuple;
            return tuple != null ? tuple.Procs : new ORCProcessBase[] { arg };
        }

        public static ORCProcessBase GetCallOptForSite(string site, List<ORCProcessBase[]> arguments)
        {
            return new CallOpt(new ORCSite(site), arguments);
        }

        public static ORCProcessBase GetCallOptForSite(string site, params ORCProcessBase[] arguments)
        {
            return new CallOpt(new ORCSite(site), new List<ORCProcessBase[]> { arguments });
        }

        /// <summary>
        /// A variable bound in the global valuation is replaced by its value. Every other term,
        /// including an unbound variable, is returned unchanged.
        /// </summary>
        private static ORCProcessBase Read(ORCProcessBase term, Configuration eStep)
        {
            Variable v = term as Variable;
            ORCValuation env = eStep.GlobalEnv as ORCValuation;
            ORCProcessBase value;
            if (v != null && env != null && env.Variables.TryGetValue(v.Var, out value))
            {
                return value;
            }
            return term;
        }

        /// <summary>
        /// Replaces only the first argument list and keeps the function and the later lists. It
        /// rebuilds the call after the arguments have moved.
        /// </summary>
        private CallOpt With(ORCProcessBase[] first)
        {
            List<ORCProcessBase[]> arguments = new List<ORCProcessBase[]>(Arguments);
            arguments[0] = first;
            return new CallOpt(Function, arguments);
        }

        /// <summary>
        /// Wraps the first list, after Read, in a List so that List's own IsValue, MoveOneStep and
        /// sync methods drive the arguments.
        /// </summary>
        private List Pending(Configuration eStep)
        {
            return new List(new List<ORCProcessBase>(Array.ConvertAll(Arguments[0], a => Read(a, eStep))));
        }

        public override List<Configuration> MoveOneStep(Configuration eStep)
        {
            List args = Pending(eStep);
            if (!args.IsValue())
            {
                // A step whose process is still a List is wrapped back into this call with the new
                // arguments. A step with any other process is returned unchanged.
                List<Configuration> steps = args.MoveOneStep(eStep);
                foreach (Configuration step in steps)
                {
                    if (step.Process is List)
                    {
                        step.Process = With((step.Process as List).Procs.ToArray());
                    }
                }
                return steps;
            }
            ORCProcessBase[] values = args.Procs.ToArray();
            // The called name is also read from the state, so a global variable holding a site or
            // function can be called.
            ORCProcessBase function = Read(Function, eStep);
            if (function is SyncChannelGetProcess || function is SyncChannelPutProcess)
            {
                // a channel's get and put take place only together, in a handshake
                return new List<Configuration>(0);
            }
            // The valuation is cloned before the call so that a site or method can change it, such
            // as a buffer's put, without touching the current state.
            ORCValuation env = eStep.GlobalEnv.GetVariableClone() as ORCValuation;
            ORCProcessBase result;
            try
            {
                if (function is ORCSite)
                {
                    result = (function as ORCSite).SiteCallInvoke(values, env);
                }
                else if (function is FunDeclare)
                {
                    result = (function as FunDeclare).Invoke(values);
                }
                else if (function is IDotMethod)
                {
                    result = (function as IDotMethod).MethodCall(values, env);
                }
                else if (function is Variable)
                {
                    // an unbound name: the call waits for it
                    return new List<Configuration>(0);
                }
                else
                {
                    // A value that cannot be called halts with a message instead of blocking.
                    result = new Stop(this, function + " is not a site or function");
                }
            }
            catch (RuntimeException e)
            {
                result = new Stop(this, e.Message);
            }
            catch (SiteCallProcessNotFoundException)
            {
                result = new Stop(this, "no site " + function);
            }
            // Extra lists chain through RESULT. For f(1)(2), if f(1) gives r, the result becomes a
            // Pruning that binds RESULT to r and calls RESULT(2). A Stop result skips this step.
            if (Arguments.Count > 1 && !(result is Stop))
            {
                result = new Pruning(new CallOpt(new Variable(RESULT), Arguments.GetRange(1, Arguments.Count - 1)), new Variable(RESULT), result);
            }
            // The call is a τ step that publishes nothing. Its hidden event names the call so that
            // the display can show τ(call...).
            return new List<Configuration> { new ORCConfiguration(result, null, "τ", ORCConstant.CALL + this, env) };
        }

        public override List<Configuration> MoveOneStep(Configuration eStep, string evt)
        {
            return MoveOneStep(eStep).FindAll(c => c.Event == evt);
        }

        public override List<SyncChannelInfo> ORCSyncOutput(Configuration eStep)
        {
            List args = Pending(eStep);
            if (args.IsValue())
            {
                // A channel put offers a send only when its single argument is a value and no
                // further argument list follows. The send pairs that argument with a
                // SignalConstant.
                SyncChannelPutProcess put = Read(Function, eStep) as SyncChannelPutProcess;
                List<SyncChannelInfo> sends = new List<SyncChannelInfo>();
                if (put != null && args.Procs.Count == 1 && Arguments.Count == 1)
                {
                    sends.Add(new SyncChannelInfo(new SignalConstant(), put.UniqueID, args.Procs[0], eStep.GlobalEnv));
                }
                return sends;
            }
            // While the arguments are still running, their channel offers are passed up, each with
            // its process rebuilt into this call.
            List<SyncChannelInfo> infos = args.ORCSyncOutput(eStep);
            infos.ForEach(info => info.Process = With((info.Process as List).Procs.ToArray()));
            return infos;
        }

        public override List<SyncChannelInfo> ORCSyncInput(Configuration eStep, string channeluniqueid, ORCProcessBase value)
        {
            List args = Pending(eStep);
            if (args.IsValue())
            {
                SyncChannelGetProcess get = Read(Function, eStep) as SyncChannelGetProcess;
                List<SyncChannelInfo> receives = new List<SyncChannelInfo>();
                // A receive is offered only on the matching channel, and only for a get with no
                // arguments and no further argument list.
                if (get != null && get.UniqueID == channeluniqueid && args.Procs.Count == 0 && Arguments.Count == 1)
                {
                    receives.Add(new SyncChannelInfo(value, channeluniqueid, value, eStep.GlobalEnv));
                }
                return receives;
            }
            List<SyncChannelInfo> infos = args.ORCSyncInput(eStep, channeluniqueid, value);
            infos.ForEach(info => info.Process = With((info.Process as List).Procs.ToArray()));
            return infos;
        }

        /// <summary>
        /// The free variables of the arguments. The called name is left out: a function name is
        /// bound by its definition (def), not by a value.
        /// </summary>
        public override OBLAVIK.ORC.Ultility.HashSet<string> FreeVariables()
        {
            OBLAVIK.ORC.Ultility.HashSet<string> vars = new OBLAVIK.ORC.Ultility.HashSet<string>();
            foreach (ORCProcessBase[] args in Arguments)
            {
                foreach (ORCProcessBase arg in args)
                {
                    vars = vars.Union(arg.FreeVariables());
                }
            }
            return vars;
        }

        public override ORCProcessBase ClearConstant(Dictionary<string, ORCProcessBase> constMapping)
        {
            // Substitution reaches the function and every argument list, including lists that are
            // not yet evaluated.
            return new CallOpt(Function.ClearConstant(constMapping), Arguments.ConvertAll(args => Array.ConvertAll(args, a => a.ClearConstant(constMapping))));
        }

        public override void CalculateIdleTime(Configuration eStep, DBM delayDBM)
        {
            // Only the first list's arguments are running, so only they can constrain time. Later
            // lists have not started.
            foreach (ORCProcessBase arg in Arguments[0])
            {
                arg.CalculateIdleTime(eStep, delayDBM);
            }
        }

        public override List<byte> GetActiveTimer()
        {
            List<byte> timers = new List<byte>();
            foreach (ORCProcessBase arg in Arguments[0])
            {
                OBLAVIK.Common.Classes.Ultility.Ultility.Union(timers, arg.GetActiveTimer());
            }
            return timers;
        }

        public override ProcessBase SetTimer(byte timerID, Configuration eStep, List<string> visitedDef)
        {
            // Timer setting is handed to a List of the first arguments. A null result, meaning no
            // timer was set there, is passed through as null.
            List list = new List(new List<ORCProcessBase>(Arguments[0])).SetTimer(timerID, eStep, visitedDef) as List;
            return list == null ? null : With(list.Procs.ToArray());
        }

        public override string ToString()
        {
            // Each argument list prints in its own parentheses. For example, f(1,2)(x).
            StringBuilder sb = new StringBuilder(Function.ToString());
            foreach (ORCProcessBase[] args in Arguments)
            {
                sb.Append("(").Append(string.Join(",", (object[])args)).Append(")");
            }
            return sb.ToString();
        }
    }
}
