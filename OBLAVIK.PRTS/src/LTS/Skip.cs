/*
 * Models a process that does nothing but terminate, handing control to a Stop process through a
 * single "terminate" transition. Both successor methods build that same move, one returning a
 * fresh list and one appending to a list the caller passes in.
 */
using System.Collections.Generic;
using OBLAVIK.Common.Classes.Expressions.ExpressionClass;
using OBLAVIK.Common.Classes.CommunicationChannel;
using OBLAVIK.Common.Classes.DataStructure;
using OBLAVIK.Common.Classes.LTS;
using OBLAVIK.Common.Classes.ModuleInterface;

namespace OBLAVIK.PRTS.LTS
{
    public sealed class Skip : PRTSProcess
    {
        public Skip() : base()
        {
            //Every Skip uses the same ID
            this.ProcessID = "~";
        }

        public override List<ZoneConfiguration> MoveOneStep(ZoneConfiguration eStep)
        {
            List<ZoneConfiguration> toReturn = new List<ZoneConfiguration>();

            // The only successor is a Stop reached by "terminate", carrying eStep's GlobalEnv and
            // DBM over unchanged, so Skip never branches.
            toReturn.Add(new ZoneConfiguration(new Stop(), "terminate", null, eStep.GlobalEnv, false, eStep.DBM, 1.0f, -1));

            return toReturn;
        }


        public override void GetDiscretEventTransitions(TickConfiguration eStep, List<TickConfiguration> toReturn)
        {
            // This is the same move as MoveOneStep but with no DBM argument, and it appends to the
            // caller's list, so earlier entries there are kept.
            toReturn.Add(new TickConfiguration(new Stop(), "terminate", null, eStep.GlobalEnv, false, false, 1.0f, -1));
        }


        #region Others
        public override string ToString()
        {
            return "Skip";
        }

        public override PRTSProcess ClearConstant(Dictionary<string, Expression> constMapping)
        {
            // Skip holds no expressions, so there is nothing to substitute and the same instance
            // is returned.
            return this;
        }

        public override bool IsSkip()
        {
            return true;
        }

        #endregion Others
    }
}
