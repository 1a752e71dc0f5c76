/*
 * Models receiving a message on a channel and the continuation that follows. MoveOneStep takes the
 * head of the channel's queue in the valuation, and SyncInput takes the values of a matching
 * synchronous output. Both pass the values to Receive, which matches the patterns, writes global
 * variables into a cloned valuation, binds other names and checks the guard. Receive then returns
 * the continuation with the bound names substituted. The queue and valuation are cloned before any
 * change, so the configuration passed in is never modified.
 */
using System.Collections.Generic;
using OBLAVIK.Common.Classes.Expressions;
using OBLAVIK.Common.Classes.Expressions.ExpressionClass;
using OBLAVIK.Common.Classes.LTS;
using OBLAVIK.Common.Classes.ModuleInterface;
using OBLAVIK.Common.Classes.Ultility;
using OBLAVIK.RTS.Assertions;

namespace OBLAVIK.RTS.LTS
{
    /// <summary>
    /// c?e1.e2 -> P: receives a message on channel c, from its buffer (buffered channel) or from
    /// an output it synchronises with (synchronous channel). Each pattern either is a variable,
    /// which takes the value (a global variable is assigned; any other name is bound in P), or an
    /// expression the value must equal. c?[g]x -> P receives only a message for which the guard
    /// g holds (with the names bound); c?x ->> P makes the step urgent.
    /// </summary>
    public sealed class ChannelInput : RTSProcess
    {
        public string ChannelName;
        public Expression[] ExpressionList;
        public RTSProcess Process;
        public Expression GuardExpression;
        public bool IsUrgent;

        public ChannelInput(string channelName, Expression guard, Expression[] expressionList, ProcessBase process, bool isUrgent)
            : this(channelName, expressionList, process)
        {
            // The delegated constructor has already set an ID without guard or urgency, so the ID
            // is replaced only when one of them is present; a plain c?x -> P gets the same ID from
            // either constructor.
            GuardExpression = guard;
            IsUrgent = isUrgent;
            if (guard != null || isUrgent)
            {
                ProcessID = RTSDataStore.DataManager.InitializeProcessID(ChannelName + "?" + (guard == null ? "" : "[" + guard.ExpressionID + "]") + Ultility.PPIDListDot(ExpressionList) + (isUrgent ? "->>" : "->") + Process.ProcessID);
            }
        }

        public ChannelInput(string channelName, Expression[] expressionList, ProcessBase process)
        {
            ChannelName = channelName;
            ExpressionList = expressionList;
            Process = Of(process);
            ProcessID = RTSDataStore.DataManager.InitializeProcessID(ChannelName + "?" + Ultility.PPIDListDot(ExpressionList) + "->" + Process.ProcessID);
        }

        /// <summary>
        /// The process and valuation after receiving values, or null when a pattern does not
        /// match them.
        /// </summary>
        private RTSProcess Receive(Valuation env, ExpressionValue[] values, ref Valuation newEnv)
        {
            // An arity mismatch yields no step: for example, a two-value message against the
            // single pattern of c?x.
            if (values.Length != ExpressionList.Length)
            {
                return null;
            }
            // Maps each non-global name to the value it received; the map is later used to check
            // repeated names and to substitute into the guard and the continuation.
            Dictionary<string, Expression> binding = new Dictionary<string, Expression>();
            for (int i = 0; i < values.Length; i++)
            {
                Variable variable = ExpressionList[i] as Variable;
                // Only the first occurrence of a local name binds it. A repeat, as in c?x.x, takes
                // the else branch and must equal the bound value, so 3.3 matches and 3.4 does not.
                // A global name is never added to the map, so each occurrence assigns it again and
                // the last one wins.
                if (variable != null && !binding.ContainsKey(variable.VarName))
                {
                    if (env.Variables != null && env.Variables.ContainsKey(variable.VarName))
                    {
                        // The caller passes newEnv equal to env, so the first global assignment
                        // clones the variables once and later assignments reuse that clone.
                        if (newEnv == env)
                        {
                            newEnv = env.GetVariableClone();
                        }
                        newEnv.Variables[variable.VarName] = values[i];
                    }
                    else
                    {
                        binding.Add(variable.VarName, values[i]);
                    }
                }
                else
                {
                    // A non-variable pattern is evaluated in env, the valuation from before this
                    // input, and compared with the received value by ExpressionID.
                    Expression pattern = variable != null ? binding[variable.VarName] : ExpressionList[i];
                    if (EvaluatorDenotational.Evaluate(pattern, env).ExpressionID != values[i].ExpressionID)
                    {
                        return null;
                    }
                }
            }
            if (GuardExpression != null)
            {
                // Bound names are substituted into the guard first, and it is evaluated in newEnv,
                // so it sees globals this input just assigned. A non-boolean or false result
                // yields no step.
                BoolConstant guard = EvaluatorDenotational.Evaluate(GuardExpression.ClearConstant(binding), newEnv) as BoolConstant;
                if (guard == null || !guard.Value)
                {
                    return null;
                }
            }
            // When nothing was bound, the continuation is reused instead of rebuilt.
            return binding.Count == 0 ? Process : Process.ClearConstant(binding);
        }

        /// <summary>
        /// Joins the value IDs with dots after the channel name and mark; name c, mark '?' and
        /// value IDs 1 and 2 give c?1.2, and no values give c?.
        /// </summary>
        private static string Label(string name, char mark, Expression[] values)
        {
            string label = name + mark;
            for (int i = 0; i < values.Length; i++)
            {
                label += (i > 0 ? "." : "") + values[i].ExpressionID;
            }
            return label;
        }

        public override List<ZoneConfiguration> MoveOneStep(ZoneConfiguration eStep)
        {
            List<ZoneConfiguration> steps = new List<ZoneConfiguration>(1);
            ChannelQueue queue;
            Valuation env = eStep.GlobalEnv;
            // A step exists only when the valuation holds a queue for this channel with at least
            // one message; a missing or empty queue yields an empty list. Peek reads the head
            // without removing it.
            if (env.Channels != null && env.Channels.TryGetValue(ChannelName, out queue) && queue.Count > 0)
            {
                ExpressionValue[] values = queue.Peek();
                Valuation newEnv = env;
                RTSProcess next = Receive(env, values, ref newEnv);
                if (next != null)
                {
                    // The queue is cloned and dequeued only after the match succeeds, leaving the
                    // queue in eStep's valuation as it was.
                    ChannelQueue newQueue = queue.Clone();
                    newQueue.Dequeue();
                    // The channel map is cloned from newEnv, which may already be a variable
                    // clone, so both the assignments and the shortened queue end up in one
                    // valuation.
                    newEnv = newEnv.GetChannelClone();
                    newEnv.Channels[ChannelName] = newQueue;
                    steps.Add(new ZoneConfiguration(next, Label(ChannelName, '?', values), null, newEnv, false, eStep.DBM) { IsUrgent = IsUrgent });
                }
            }
            return steps;
        }

        public override List<ZoneConfiguration> SyncInput(ZoneConfigurationWithChannelData eStep)
        {
            List<ZoneConfiguration> steps = new List<ZoneConfiguration>(1);
            // Only a synchronous channel with the same name takes part; the output's expressions
            // are evaluated in the configuration's valuation before matching.
            if (eStep.ChannelName == ChannelName && SpecificationBase.SyncrhonousChannelNames.Contains(ChannelName))
            {
                ExpressionValue[] values = new ExpressionValue[eStep.Expressions.Length];
                for (int i = 0; i < values.Length; i++)
                {
                    values[i] = EvaluatorDenotational.Evaluate(eStep.Expressions[i], eStep.GlobalEnv);
                }
                Valuation newEnv = eStep.GlobalEnv;
                RTSProcess next = Receive(eStep.GlobalEnv, values, ref newEnv);
                if (next != null)
                {
                    // The event and display name come from the output's configuration, so both
                    // sides of the synchronisation carry the same label.
                    steps.Add(new ZoneConfiguration(next, eStep.Event, eStep.DisplayName, newEnv, false, eStep.DBM) { IsUrgent = IsUrgent });
                }
            }
            return steps;
        }

        public override HashSet<string> GetAlphabets(Dictionary<string, string> visitedDefinitionRefs)
        {
            return Process.GetAlphabets(visitedDefinitionRefs);
        }

        public override List<string> GetGlobalVariables()
        {
            List<string> vars = new List<string>(Process.GetGlobalVariables());
            foreach (Expression expr in ExpressionList)
            {
                vars.AddList(expr.GetVars());
            }
            if (GuardExpression != null)
            {
                vars.AddList(GuardExpression.GetVars());
            }
            return vars;
        }

        public override List<string> GetChannels()
        {
            List<string> channels = new List<string>(Process.GetChannels());
            // The channel is listed once, even when the continuation also uses it.
            if (!channels.Contains(ChannelName))
            {
                channels.Add(ChannelName);
            }
            return channels;
        }

        public override RTSProcess ClearConstant(Dictionary<string, Expression> constMapping)
        {
            // a pattern that names a constant (a process parameter) is replaced by it and must be
            // matched; the other names are bound by the input, so the mapping does not hold them
            Expression[] exprList = new Expression[ExpressionList.Length];
            for (int i = 0; i < ExpressionList.Length; i++)
            {
                exprList[i] = ExpressionList[i].ClearConstant(constMapping);
            }
            // Rebuilding through the five-argument constructor gives a new ID that reflects the
            // substituted patterns and guard, and it keeps the urgency.
            return new ChannelInput(ChannelName, GuardExpression == null ? null : GuardExpression.ClearConstant(constMapping), exprList, Process.ClearConstant(constMapping), IsUrgent);
        }

        public override bool MustBeAbstracted()
        {
            return Process.MustBeAbstracted();
        }

        public override string ToString()
        {
            // Leading dots are trimmed from the pattern list so that the first pattern follows '?'
            // directly.
            return ChannelName + "?" + (GuardExpression == null ? "" : "[" + GuardExpression + "]") + Ultility.PPStringListDot(ExpressionList).TrimStart('.') + (IsUrgent ? "->>" : "->") + Process;
        }
    }
}
