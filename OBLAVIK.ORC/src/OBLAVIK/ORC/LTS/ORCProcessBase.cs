/*
 * Common base for every ORC process term. It adds free-variable collection, constant substitution
 * and ORC-specific channel synchronization on top of ProcessBase. The generic ProcessBase entry
 * points that take Expression values throw NotImplementedException, so they must not be reached
 * for ORC terms. The shown subclasses override MoveOneStep and whichever ORC members they support.
 */
using System;
using System.Collections.Generic;
using OBLAVIK.ORC.Ultility;
using OBLAVIK.Common.Classes.LTS;
using OBLAVIK.Common.Classes.Expressions.ExpressionClass;
using OBLAVIK.Common.Classes.DataStructure;
using ORCUltility = OBLAVIK.ORC.Ultility;

namespace OBLAVIK.ORC.LTS
{
    public abstract class ORCProcessBase : ProcessBase
    {
        #region Common methods
        public abstract ORCUltility.HashSet<string> FreeVariables();
        public abstract ORCProcessBase ClearConstant(Dictionary<string, ORCProcessBase> constMapping);

        /// <summary>
        /// Value is defined as : all site calls are evaluated and no silent move is possible in the presence of variables (the process is closed as in lambda calculus)
        /// </summary>
        public virtual bool IsValue()
        {
            return false;
        }

        #region Override method
        public override List<Configuration> MoveOneStep(Configuration eStep)
        {
            throw new NotImplementedException();
        }

        public override List<Configuration> MoveOneStep(Configuration eStep, String evt)
        {
            throw new NotImplementedException();
        }

        public override ProcessBase ClearConstant(Dictionary<string, Expression> constMapping)
        {
            throw new NotImplementedException();
        }
        #endregion

        public override List<Configuration> SyncInput(Configuration eStep, String syncChannel, Expression[] values)
        {
            throw new NotImplementedException();
        }

        public override List<Configuration> SyncOutput(Configuration eStep)
        {
            throw new NotImplementedException();
        }
        #endregion

        public ORCProcessBase Clone()
        {
            // Copies the term by substitution with an empty mapping. Variable and WildcardPattern
            // return themselves from ClearConstant, so those leaf nodes are shared with the
            // original.
            return this.ClearConstant(new Dictionary<string, ORCProcessBase>());
        }

        public virtual List<SyncChannelInfo> ORCSyncOutput(Configuration eStep)
        {
            // Default for terms with no channel activity: an empty list means no synchronization
            // move is offered.
            return new List<SyncChannelInfo>();
        }

        public virtual List<SyncChannelInfo> ORCSyncInput(Configuration eStep, String channeluniqueid, ORCProcessBase value)
        {
            return new List<SyncChannelInfo>();
        }
    }
}
