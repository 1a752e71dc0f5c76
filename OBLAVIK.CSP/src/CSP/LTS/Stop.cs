/*
 * Represents the CSP process Stop, which offers no transitions. MoveOneStep only asserts that the
 * list is empty, ProcessID is the fixed key "!", and ClearConstant returns the same instance.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using OBLAVIK.Common.Classes.DataStructure;
using OBLAVIK.Common.Classes.Expressions.ExpressionClass;
using OBLAVIK.Common.Classes.LTS;
using OBLAVIK.Common.Classes.Ultility;
using OBLAVIK.Common.Classes.Expressions;


namespace OBLAVIK.CSP.LTS
{
    public sealed class Stop : CSPProcess
    {
        public Stop()
        {
            this.ProcessID = "!";
        }

        public override void MoveOneStep(Valuation GlobalEnv, List<Configuration> list)
        {
            Debug.Assert(list.Count == 0);
        }

        public override String ToString()
        {
            return "Stop";
        }

        public override CSPProcess ClearConstant(Dictionary<string, Expression> constMapping)
        {
            return this;            
        }
    }
}
