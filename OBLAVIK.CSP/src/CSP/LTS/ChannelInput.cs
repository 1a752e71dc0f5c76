/*
 * Models a CSP input prefix as steps of a labelled transition system. MoveOneStep takes the front
 * message of a buffered channel's queue, and SyncInput takes the values an output of another
 * component offers on a synchronous channel. Both hand those values to Receive, which matches them
 * against the patterns, runs the program and instantiates P. A step exists only when every value
 * matches, so a front message that does not match blocks the input instead of being skipped.
 * ClearConstant keeps unmapped pattern variables as binders, so substitutions made before the
 * message arrives do not overwrite them.
 */
using System.Collections.Generic;
using System.Text;
using OBLAVIK.Common.Classes.DataStructure;
using OBLAVIK.Common.Classes.Expressions;
using OBLAVIK.Common.Classes.Expressions.ExpressionClass;
using OBLAVIK.Common.Classes.LTS;
using OBLAVIK.Common.Classes.Ultility;

namespace OBLAVIK.CSP.LTS
{
    /// <summary>
    /// c?x1.x2{program} -> P: receives a message on channel c (c[i] for an element of a channel
    /// array), from its buffer (buffered channel) or from an output it synchronises with
    /// (synchronous channel). Each pattern either is a variable, which is bound to the value in the
    /// program and P, or a value that the message must hold. The program (AssignmentExpr, null when
    /// there is none) then runs on the global variables as a data operation does.
    /// </summary>
    public sealed class ChannelInput : CSPProcess
    {
        public string ChannelName;
        public Expression ChannelIndex;
        public Expression[] ExpressionList;
        public CSPProcess Process;
        public Expression AssignmentExpr;
        /// <summary>
        /// True when the program declares variables of its own; Receive then drops them from the
        /// valuation after the program has run.
        /// </summary>
        public bool HasLocalVar;

        public ChannelInput(string channelName, Expression index, Expression[] expressionList, CSPProcess process, Expression assignment, bool hasLocalVar)
        {
            ChannelName = channelName;
            ChannelIndex = index;
            ExpressionList = expressionList;
            Process = process;
            AssignmentExpr = assignment;
            HasLocalVar = hasLocalVar;
            // The key joins the channel name with the IDs of the index, the patterns, the program
            // and P, so two inputs built from the same parts share one ProcessID.
            StringBuilder key = new StringBuilder(ChannelName);
            if (ChannelIndex != null)
            {
                key.Append("[").Append(ChannelIndex.ExpressionID).Append("]");
            }
            key.Append("?").Append(OBLAVIK.Common.Classes.Ultility.Ultility.PPIDListDot(ExpressionList)).Append("{").Append(AssignmentExpr == null ? "" : AssignmentExpr.ExpressionID).Append("}->").Append(Process.ProcessID);
            ProcessID = CSPDataStore.DataManager.InitializeProcessID(key.ToString());
        }

        /// <summary>
        /// P with the pattern variables bound to the values, and env after the program, or null
        /// when a value does not match its pattern.
        /// </summary>
        private CSPProcess Receive(Expression[] values, ref Valuation env)
        {
            // A message whose number of values differs from the number of patterns never matches:
            // for c?x.y, a one-value message gives no step.
            if (values.Length != ExpressionList.Length)
            {
                return null;
            }
            // Holds the pattern variables bound so far; it is later substituted into the program
            // and into P.
            Dictionary<string, Expression> sigma = new Dictionary<string, Expression>(values.Length);
            for (int i = 0; i < values.Length; i++)
            {
                // A variable seen for the first time binds to its value. A repeated variable must
                // equal the value it was first bound to, and a non-variable pattern must equal its
                // value, both compared by ExpressionID. For c?x.x, the message 1.1 binds x to 1,
                // while 1.2 fails at the second x.
                Variable variable = ExpressionList[i] as Variable;
                Expression bound = null;
                if (variable != null && !sigma.TryGetValue(variable.VarName, out bound))
                {
                    sigma.Add(variable.VarName, values[i]);
                }
                else if ((variable != null ? bound : ExpressionList[i]).ExpressionID != values[i].ExpressionID)
                {
                    return null;
                }
            }
            if (AssignmentExpr != null)
            {
                Valuation newEnv = env.GetVariableClone();
                // The program reads the received values in place of the pattern variables and runs
                // on the valuation that GetVariableClone returns.
                EvaluatorDenotational.Evaluate(AssignmentExpr.ClearConstant(sigma), newEnv);
                // For a program that declares t while x is global, x keeps the value the program
                // gave it and t is dropped.
                if (HasLocalVar)
                {
                    // only the variables that were there before the program are kept
                    Valuation oldEnv = env.GetVariableClone();
                    foreach (StringDictionaryEntryWithKey<ExpressionValue> entry in oldEnv.Variables._entries)
                    {
                        if (entry != null)
                        {
                            entry.Value = newEnv.Variables[entry.Key];
                        }
                    }
                    newEnv = oldEnv;
                }
                // The ranges are checked on the final valuation, after any local variables are
                // dropped.
                CSPDataStore.DataManager.CheckRanges(newEnv, AssignmentExpr);
                // env changes only when there is a program; without one, the caller's valuation
                // comes back as it was.
                env = newEnv;
            }
            // P is rebuilt only when a variable was bound; with constant patterns only, P is
            // returned as it is.
            return sigma.Count > 0 ? Process.ClearConstant(sigma) : Process;
        }

        public override void MoveOneStep(Valuation GlobalEnv, List<Configuration> list)
        {
            // The channel element name, such as c[2], is worked out in the current valuation
            // before the queue is looked up.
            string name = ChannelElement(ChannelName, ChannelIndex, GlobalEnv);
            ChannelQueue queue;
            // There is no step when there are no channels, no queue by that name, or an empty
            // queue.
            if (GlobalEnv.Channels != null && GlobalEnv.Channels.TryGetValue(name, out queue) && queue.Count > 0)
            {
                // Only the front message is tried; if it does not match, there is no step, even if
                // a later message would match.
                ExpressionValue[] values = queue.Peek();
                Valuation newEnv = GlobalEnv;
                // Receive runs first so that the program's changes are in newEnv; the dequeue is
                // then applied to the queue that Clone returns and set into a channel clone of
                // that valuation, so the step carries both effects.
                CSPProcess next = Receive(values, ref newEnv);
                if (next != null)
                {
                    ChannelQueue newQueue = queue.Clone();
                    newQueue.Dequeue();
                    newEnv = newEnv.GetChannelClone();
                    newEnv.Channels[name] = newQueue;
                    // The event is the element name, then '?', then the received values' IDs
                    // joined by dots, for example c?1.2 for the message 1.2.
                    StringBuilder evt = new StringBuilder(name + "?");
                    for (int i = 0; i < values.Length; i++)
                    {
                        evt.Append(i > 0 ? "." : "").Append(values[i].ExpressionID);
                    }
                    // The last argument marks the step as a data operation only when a program
                    // ran.
                    list.Add(new Configuration(next, evt.ToString(), null, newEnv, AssignmentExpr != null));
                }
            }
        }

        public override void SyncInput(ConfigurationWithChannelData eStep, List<Configuration> list)
        {
            // The offered output must be on the same channel element, with the index evaluated in
            // the valuation that the output's configuration carries.
            if (eStep.ChannelName == ChannelElement(ChannelName, ChannelIndex, eStep.GlobalEnv))
            {
                Valuation newEnv = eStep.GlobalEnv;
                CSPProcess next = Receive(eStep.Expressions, ref newEnv);
                if (next != null)
                {
                    // No event is given here; the channel and the values come from the output
                    // side's configuration.
                    list.Add(new Configuration(next, null, null, newEnv, AssignmentExpr != null));
                }
            }
        }

        public override HashSet<string> GetAlphabets(Dictionary<string, string> visitedDefinitionRefs)
        {
            // Only P's events are returned; the communication itself adds no event here.
            return Process.GetAlphabets(visitedDefinitionRefs);
        }

        public override List<string> GetGlobalVariables()
        {
            // Pattern variables are added as well, together with the variables of the index and
            // the program.
            List<string> vars = Process.GetGlobalVariables();
            foreach (Expression expr in ExpressionList)
            {
                vars.AddList(expr.GetVars());
            }
            if (ChannelIndex != null)
            {
                vars.AddList(ChannelIndex.GetVars());
            }
            if (AssignmentExpr != null)
            {
                vars.AddList(AssignmentExpr.GetVars());
            }
            return vars;
        }

        public override List<string> GetChannels()
        {
            List<string> channels = Process.GetChannels();
            // The base channel name is added, not the indexed element, and only once.
            if (!channels.Contains(ChannelName))
            {
                channels.Add(ChannelName);
            }
            return channels;
        }

        /// <summary>
        /// The names the input binds are not replaced in the patterns or in P.
        /// </summary>
        public override CSPProcess ClearConstant(Dictionary<string, Expression> constMapping)
        {
            // A copy, so removing binders from it leaves the caller's dictionary unchanged.
            Dictionary<string, Expression> mapping = new Dictionary<string, Expression>(constMapping);
            Expression[] exprList = new Expression[ExpressionList.Length];
            for (int i = 0; i < ExpressionList.Length; i++)
            {
                Variable variable = ExpressionList[i] as Variable;
                // A pattern variable that is not in the mapping stays a binder. Any other pattern
                // is substituted and, once no variable remains, evaluated to a value that the
                // message must match: with {n: 3}, c?n.x becomes c?3.x.
                if (variable != null && !constMapping.ContainsKey(variable.VarName))
                {
                    exprList[i] = variable;
                }
                else
                {
                    exprList[i] = ExpressionList[i].ClearConstant(constMapping);
                    if (!exprList[i].HasVar)
                    {
                        exprList[i] = EvaluatorDenotational.Evaluate(exprList[i], null);
                    }
                }
            }
            // Names that are still pattern variables are removed from the mapping used for P and
            // the program, so these see the value received later; the index gets the full mapping
            // because it is read before anything is bound.
            foreach (Expression expr in exprList)
            {
                if (expr is Variable)
                {
                    mapping.Remove(((Variable)expr).VarName);
                }
            }
            return new ChannelInput(ChannelName, ChannelIndex == null ? null : ChannelIndex.ClearConstant(constMapping), exprList, Process.ClearConstant(mapping), AssignmentExpr == null ? null : AssignmentExpr.ClearConstant(mapping), HasLocalVar);
        }

        public override bool MustBeAbstracted()
        {
            return Process.MustBeAbstracted();
        }

        public override string ToString()
        {
            // The leading dots of the pattern text are trimmed, and the program appears in braces
            // only when there is one.
            return ChannelName + (ChannelIndex == null ? "" : "[" + ChannelIndex + "]") + "?" + OBLAVIK.Common.Classes.Ultility.Ultility.PPStringListDot(ExpressionList).TrimStart('.') + (AssignmentExpr == null ? "" : "{" + AssignmentExpr + "}") + "->" + Process;
        }
    }
}
