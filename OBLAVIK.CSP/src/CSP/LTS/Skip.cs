/*
 * Models the CSP Skip process, which can only terminate: its single step is a "terminate"
 * transition into Stop that leaves the global valuation as it is.
 */
using System.Collections.Generic;
using OBLAVIK.Common.Classes.Expressions;
using OBLAVIK.Common.Classes.Expressions.ExpressionClass;
using OBLAVIK.Common.Classes.LTS;
using System.Diagnostics;

namespace OBLAVIK.CSP.LTS
{
    /// <summary> 
    /// Skip := --\Lambda--CSP
    /// </summary>
    public sealed class Skip : CSPProcess
    {
        public Skip()
        {
            ProcessID = "~";
        }

        public override void MoveOneStep(Valuation GlobalEnv, List<Configuration> list)
        {
            // Callers must pass an empty list; in debug builds a non-empty one fails here, because
            // this method only appends.
            Debug.Assert(list.Count == 0);

            // Adds exactly one successor, labelled "terminate", that leads to Stop and carries
            // GlobalEnv through as it is.
            list.Add(new Configuration(new Stop(), "terminate", null, GlobalEnv, false));
        }

        public override string ToString()
        {
            return "Skip";
        }

        public override CSPProcess ClearConstant(Dictionary<string, Expression> constMapping)
        {
            return this;
        }

        public override bool IsSkip()
        {
            return true;
        }
    }
}
