using System.Collections.Generic;
using OBLAVIK.Common.Classes.Expressions.ExpressionClass;
using OBLAVIK.LTS.Assertions;

namespace OBLAVIK.LTS.LTS
{
    /// <summary>
    /// Stop: no step.
    /// </summary>
    public sealed class Stop : LTSProcessBase
    {
        public Stop()
        {
            ProcessID = CSPDataStore.DataManager.InitializeProcessID("Stop");
        }

        public override List<LTSConfiguration> MoveOneStep(LTSConfiguration eStep)
        {
            return new List<LTSConfiguration>(0);
        }

        public override HashSet<string> GetAlphabets(Dictionary<string, string> visitedDefinitionRefs)
        {
            return new HashSet<string>();
        }

        public override LTSProcessBase ClearConstant(Dictionary<string, Expression> constMapping)
        {
            return this;
        }

        public override string ToString()
        {
            return "Stop";
        }
    }
}
