using System.Collections.Generic;
using OBLAVIK.Common.Classes.Expressions;
using OBLAVIK.Common.Classes.Expressions.ExpressionClass;
using OBLAVIK.Common.Classes.LTS;

namespace OBLAVIK.CSP.LTS
{
    /// <summary>
    /// The ProcessBase forms of the members that CSPProcess gives in its own types (a CSPProcess
    /// result, a set of events): each forwards to the CSP form, so a caller that holds a CSP
    /// process as a ProcessBase (the framework's assertions, a Definition) reaches the CSP code.
    /// </summary>
    public abstract class CSPProcessForms : ProcessBase
    {
        public sealed override ProcessBase ClearConstant(Dictionary<string, Expression> constMapping)
        {
            return ClearConstantCSP(constMapping);
        }

        public sealed override List<string> GetAlphabets(Dictionary<string, string> visitedDefinitionRefs)
        {
            return new List<string>(GetAlphabetsCSP(visitedDefinitionRefs));
        }

        public sealed override List<string> GetGlobalVariables(List<string> visitedDef)
        {
            return GetGlobalVariablesCSP();
        }

        public sealed override List<string> GetChannels(List<string> visitedDef)
        {
            return GetChannelsCSP();
        }

        public sealed override bool MustBeAbstracted(List<string> visitedDef)
        {
            return MustBeAbstractedCSP();
        }

        protected abstract CSPProcess ClearConstantCSP(Dictionary<string, Expression> constMapping);
        protected abstract HashSet<string> GetAlphabetsCSP(Dictionary<string, string> visitedDefinitionRefs);
        protected abstract List<string> GetGlobalVariablesCSP();
        protected abstract List<string> GetChannelsCSP();
        protected abstract bool MustBeAbstractedCSP();
    }

    /// <summary>
    /// An (untimed) CSP# process term. MoveOneStep adds to the list the steps the process can take
    /// in the valuation GlobalEnv: each a Configuration of the next process, the event (its ID, and
    /// a display name when that differs) and the next valuation. A synchronous channel hands its
    /// data over in one step that joins an output (SyncOutput) and an input (SyncInput) of two
    /// components of a parallel or interleaving. ProcessID identifies the term within a state ID.
    /// </summary>
    public abstract class CSPProcess : CSPProcessForms
    {
        public abstract void MoveOneStep(Valuation GlobalEnv, List<Configuration> list);

        public virtual void SyncOutput(Valuation GlobalEnv, List<ConfigurationWithChannelData> list)
        {
        }

        public virtual void SyncInput(ConfigurationWithChannelData eStep, List<Configuration> list)
        {
        }

        /// <summary>
        /// The framework form of a step: the steps labelled evt (any event when evt is null).
        /// </summary>
        public override List<Configuration> MoveOneStep(Configuration eStep, string evt)
        {
            List<Configuration> steps = new List<Configuration>();
            MoveOneStep(eStep.GlobalEnv, steps);
            if (evt != null)
            {
                steps.RemoveAll(step => step.Event != evt);
            }
            return steps;
        }

        public new virtual HashSet<string> GetAlphabets(Dictionary<string, string> visitedDefinitionRefs)
        {
            return new HashSet<string>();
        }

        public new virtual List<string> GetGlobalVariables()
        {
            return new List<string>();
        }

        public new virtual List<string> GetChannels()
        {
            return new List<string>();
        }

        public new virtual CSPProcess ClearConstant(Dictionary<string, Expression> constMapping)
        {
            return this;
        }

        public new virtual bool MustBeAbstracted()
        {
            return false;
        }

        public virtual bool IsSkip()
        {
            return false;
        }

        protected sealed override CSPProcess ClearConstantCSP(Dictionary<string, Expression> constMapping)
        {
            return ClearConstant(constMapping);
        }

        protected sealed override HashSet<string> GetAlphabetsCSP(Dictionary<string, string> visitedDefinitionRefs)
        {
            return GetAlphabets(visitedDefinitionRefs);
        }

        protected sealed override List<string> GetGlobalVariablesCSP()
        {
            return GetGlobalVariables();
        }

        protected sealed override List<string> GetChannelsCSP()
        {
            return GetChannels();
        }

        protected sealed override bool MustBeAbstractedCSP()
        {
            return MustBeAbstracted();
        }

        /// <summary>
        /// The name of the channel (an element c[i] of a channel array) in the valuation env.
        /// </summary>
        protected string ChannelElement(string channelName, Expression channelIndex, Valuation env)
        {
            if (channelIndex == null)
            {
                return channelName;
            }
            IntConstant index = EvaluatorDenotational.Evaluate(channelIndex, env) as IntConstant;
            if (index == null || index.Value < 0 || index.Value >= Specification.ChannelArrayDatabase[channelName])
            {
                throw new IndexOutOfBoundsException("Channel index out of bounds for expression " + ToString());
            }
            return channelName + "[" + index.Value + "]";
        }
    }
}
