using System.Collections.Generic;
using OBLAVIK.Common.Classes.Expressions.ExpressionClass;
using OBLAVIK.LTS.Assertions;

namespace OBLAVIK.LTS.LTS
{
    /// <summary>
    /// Skip: terminates (the event "terminate"), then stops.
    /// </summary>
    public sealed class Skip : LTSProcessBase
    {
        public Skip()
        {
            ProcessID = CSPDataStore.DataManager.InitializeProcessID("Skip");
        }

        public override List<LTSConfiguration> MoveOneStep(LTSConfiguration eStep)
        {
            List<LTSConfiguration> steps = new List<LTSConfiguration>(1);
            steps.Add(new LTSConfiguration(new Stop(), TERMINATE, null, eStep.GlobalEnv));
            return steps;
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
            return "Skip";
        }
    }
}
