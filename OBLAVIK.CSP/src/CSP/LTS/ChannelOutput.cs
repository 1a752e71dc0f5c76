/*
 * Models a CSP output prefix as steps of a labelled transition system. Values evaluates the
 * expressions in the current valuation. MoveOneStep appends those values to a buffered channel's
 * queue, while SyncOutput offers them in a ConfigurationWithChannelData for an input elsewhere to
 * take through SyncInput. An output never changes variables, only the channel contents in the
 * buffered case.
 */
using System.Collections.Generic;
using System.Text;
using OBLAVIK.Common.Classes.Expressions;
using OBLAVIK.Common.Classes.Expressions.ExpressionClass;
using OBLAVIK.Common.Classes.LTS;
using OBLAVIK.Common.Classes.ModuleInterface;
using OBLAVIK.Common.Classes.Ultility;

namespace OBLAVIK.CSP.LTS
{
    /// <summary>
    /// c!e1.e2 -> P: sends the values of the expressions on channel c (c[i] for an element of a
    /// channel array): into its buffer when there is room (buffered channel, the event c!v1.v2),
    /// or to an input it synchronises with (synchronous channel, the step c.v1.v2).
    /// </summary>
    public sealed class ChannelOutput : CSPProcess
    {
        public string ChannelName;
        public Expression ChannelIndex;
        public Expression[] ExpressionList;
        public CSPProcess Process;

        public ChannelOutput(string channelName, Expression index, Expression[] expressionList, CSPProcess process)
        {
            ChannelName = channelName;
            ChannelIndex = index;
            ExpressionList = expressionList;
            Process = process;
            StringBuilder key = new StringBuilder(ChannelName);
            if (ChannelIndex != null)
            {
                key.Append("[").Append(ChannelIndex.ExpressionID).Append("]");
            }
            // The key joins the channel name with the IDs of the index, the expressions and P, so
            // outputs built from the same parts share one ProcessID.
            key.Append("!").Append(OBLAVIK.Common.Classes.Ultility.Ultility.PPIDListDot(ExpressionList)).Append("->").Append(Process.ProcessID);
            ProcessID = CSPDataStore.DataManager.InitializeProcessID(key.ToString());
        }

        private ExpressionValue[] Values(Valuation env)
        {
            // Produces one value per expression, in order, each evaluated in env.
            ExpressionValue[] values = new ExpressionValue[ExpressionList.Length];
            for (int i = 0; i < values.Length; i++)
            {
                values[i] = EvaluatorDenotational.Evaluate(ExpressionList[i], env);
            }
            return values;
        }

        public override void MoveOneStep(Valuation GlobalEnv, List<Configuration> list)
        {
            string name = ChannelElement(ChannelName, ChannelIndex, GlobalEnv);
            ChannelQueue queue;
            // A step needs a queue named by this element with Count below Size, so a full queue
            // blocks the output: with Size 2 and two messages already queued, there is no step.
            if (GlobalEnv.Channels != null && GlobalEnv.Channels.TryGetValue(name, out queue) && queue.Count < queue.Size)
            {
                ExpressionValue[] values = Values(GlobalEnv);
                // The message goes onto the back of the queue that Clone returns, and that queue
                // is set into a channel clone of the valuation.
                ChannelQueue newQueue = queue.Clone();
                newQueue.Enqueue(values);
                Valuation newEnv = GlobalEnv.GetChannelClone();
                newEnv.Channels[name] = newQueue;
                // The event is the name, then '!', then the values joined by dots, for example
                // c!1.2; false marks it as not a data operation.
                list.Add(new Configuration(Process, name + "!" + OBLAVIK.Common.Classes.Ultility.Ultility.PPStringListDot(values).TrimStart('.'), null, newEnv, false));
            }
        }

        public override void SyncOutput(Valuation GlobalEnv, List<ConfigurationWithChannelData> list)
        {
            string name = ChannelElement(ChannelName, ChannelIndex, GlobalEnv);
            // Only elements listed as synchronous offer an output here; any other element adds
            // nothing.
            if (SpecificationBase.SyncrhonousChannelNames.Contains(name))
            {
                ExpressionValue[] values = Values(GlobalEnv);
                // The leading dots from PPStringListDot are kept here, unlike in MoveOneStep. The
                // valuation goes along unchanged for the input side to use.
                list.Add(new ConfigurationWithChannelData(Process, name + OBLAVIK.Common.Classes.Ultility.Ultility.PPStringListDot(values), null, GlobalEnv, false, name, values));
            }
        }

        public override HashSet<string> GetAlphabets(Dictionary<string, string> visitedDefinitionRefs)
        {
            // The channel event adds nothing; only P's events are returned.
            return Process.GetAlphabets(visitedDefinitionRefs);
        }

        public override List<string> GetGlobalVariables()
        {
            List<string> vars = Process.GetGlobalVariables();
            foreach (Expression expr in ExpressionList)
            {
                vars.AddList(expr.GetVars());
            }
            if (ChannelIndex != null)
            {
                vars.AddList(ChannelIndex.GetVars());
            }
            return vars;
        }

        public override List<string> GetChannels()
        {
            List<string> channels = Process.GetChannels();
            if (!channels.Contains(ChannelName))
            {
                channels.Add(ChannelName);
            }
            return channels;
        }

        public override CSPProcess ClearConstant(Dictionary<string, Expression> constMapping)
        {
            Expression[] exprList = new Expression[ExpressionList.Length];
            for (int i = 0; i < ExpressionList.Length; i++)
            {
                // An output binds no names, so every expression, the index and P all take the full
                // mapping.
                exprList[i] = ExpressionList[i].ClearConstant(constMapping);
            }
            return new ChannelOutput(ChannelName, ChannelIndex == null ? null : ChannelIndex.ClearConstant(constMapping), exprList, Process.ClearConstant(constMapping));
        }

        public override bool MustBeAbstracted()
        {
            return Process.MustBeAbstracted();
        }

        public override string ToString()
        {
            return ChannelName + (ChannelIndex == null ? "" : "[" + ChannelIndex + "]") + "!" + OBLAVIK.Common.Classes.Ultility.Ultility.PPStringListDot(ExpressionList).TrimStart('.') + "->" + Process;
        }
    }
}
