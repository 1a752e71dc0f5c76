using System.Collections.Generic;
using OBLAVIK.Common.Classes.Expressions;
using OBLAVIK.Common.Classes.Expressions.ExpressionClass;
using OBLAVIK.Common.Classes.LTS;

namespace OBLAVIK.LTS.LTS
{
    /// <summary>
    /// A state of an LTS model: the process term and the valuation, with the event that led to
    /// it. Its successors are the process's steps.
    /// </summary>
    public class LTSConfiguration : ConfigurationBase
    {
        public LTSProcessBase Process;

        public LTSConfiguration(LTSProcessBase p, string e, string displayName, Valuation globalEnv)
        {
            Process = p;
            Event = e;
            DisplayName = displayName;
            GlobalEnv = globalEnv;
        }

        protected override IEnumerable<ConfigurationBase> Successors()
        {
            return Process.MoveOneStep(this).ToArray();
        }

        public override string GetID()
        {
            if (GlobalEnv == null || GlobalEnv.IsEmpty())
            {
                return Process.ProcessID.ToString();
            }
            return Process.ProcessID + "$" + GlobalEnv.GetID();
        }
    }

    /// <summary>
    /// A state reached by a channel output, with the channel and the values sent.
    /// </summary>
    public sealed class LTSConfigurationWithChannelData : LTSConfiguration
    {
        public string ChannelName;
        public Expression[] Expressions;

        public LTSConfigurationWithChannelData(LTSProcessBase p, string e, Valuation globalEnv, string channelName, Expression[] expressions)
            : base(p, e, null, globalEnv)
        {
            ChannelName = channelName;
            Expressions = expressions;
        }
    }
}
