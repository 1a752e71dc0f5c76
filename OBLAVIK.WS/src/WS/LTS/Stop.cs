using System.Collections.Generic;
using OBLAVIK.Common.Classes.Expressions.ExpressionClass;
using OBLAVIK.Common.Classes.LTS;

namespace OBLAVIK.WS.LTS
{
    /// <summary>
    /// Represents the stop process
    /// </summary>
	public sealed class Stop : WSProcessBase
    {
        public Stop()
        {
            // Every Stop shares the fixed ID "!", so all Stop instances count as one state.
            ProcessID = "!";
        }

        /// <summary>
        /// stop doesn't perform any move at any time
        /// </summary>
        /// <param name="eStep"></param>
        /// <returns></returns>
        public override List<Configuration> MoveOneStep(Configuration eStep)
        {
            // has nothing to return
            return new List<Configuration>(0);
        }

		public override List<Configuration> MoveOneStep(Configuration eStep, string evt)
        {
            // has nothing to return
			return new List<Configuration>(0);
        }

        public override string ToString()
        {
            return "Stop";
        }

        public override List<string> GetEnabled(Configuration eStep)
        {
            return new List<string>(0);
        }

        /// <summary>
        /// Clear all constants and return a new agent.
        /// </summary>
        /// <param name="constMapping"></param>
        /// <returns></returns>
        public override ProcessBase ClearConstant(System.Collections.Generic.Dictionary<string, Expression> constMapping)
        {
            // Stop holds no expressions or channels, so it is returned unchanged and can be shared
            // by every rewritten parent.
            return this;
        }

        /// <summary>
        /// Instaitate the channels
        /// </summary>
        /// <param name="visitedDef"></param>
        /// <param name="channels"></param>
        /// <param name="portNumber"></param>
        /// <returns></returns>
        public override WSProcessBase InstantiateChannels(System.Collections.Generic.Dictionary<string, DefinitionRef> visitedDef, System.Collections.Generic.Dictionary<string, string> channels, string portNumber)
        {
            return this;
        }
    }
}
