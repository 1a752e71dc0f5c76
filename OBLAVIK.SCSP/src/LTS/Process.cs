using System.Collections.Generic;
using OBLAVIK.Common.Classes.Expressions;
using OBLAVIK.Common.Classes.LTS;

namespace OBLAVIK.SCSP.LTS
{
    /// <summary>
    /// A Simplified CSP process term. Its steps from a valuation are given by MoveOneStep, which
    /// adds one configuration per step to an empty list; the framework's configurations and
    /// searches reach them through ProcessBase.MoveOneStep.
    /// </summary>
    public abstract class Process : ProcessBase
    {
        public abstract void MoveOneStep(Valuation GlobalEnv, List<Configuration> list);

        /// <summary>
        /// The steps labelled evt from the state eStep (all steps when evt is null).
        /// </summary>
        public override List<Configuration> MoveOneStep(Configuration eStep, string evt)
        {
            List<Configuration> list = new List<Configuration>();
            MoveOneStep(eStep.GlobalEnv, list);
            if (evt != null)
            {
                list.RemoveAll(step => step.Event != evt);
            }
            return list;
        }

        public new virtual bool MustBeAbstracted()
        {
            return false;
        }

        public virtual bool IsBDDEncodable()
        {
            return true;
        }

        public new virtual Process GetTopLevelConcurrency(List<string> visitedDef)
        {
            return null;
        }
    }
}
