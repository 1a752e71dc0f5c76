/*
 * Models a halted process: it offers no events, has no successor states and refers to no
 * variables, channels or alphabet, so each query returns a new empty list. Because it holds no
 * data, constant clearing and instantiation hand back the same instance instead of a copy.
 */
using System.Collections.Generic;
using OBLAVIK.ModelChecking.Expressions.ExpressionClass;
using OBLAVIK.ModelChecking.ModelChecking;

namespace OBLAVIK.ModelChecking.CSP
{
    public sealed class Stop : ProcessBase
    {
        public Stop()
        {
            // Every instance is given this same fixed ID, whatever context it appears in.
            ProcessID = "!";
        }

        public override System.Collections.Generic.List<VM> MoveOneStep(VM eStep, string evt)
        {
            // An empty successor list means this state has no outgoing transitions, and the event
            // argument is never examined.
            return new List<VM>(0);
        }
        public override string ToString()
        {
            return "Stop";
        }

        public override List<string> GetGlobalVariables(List<string> visitedDef)
        {
            return new List<string>(0);
        }

        public override List<string> GetChannels(List<string> visitedDef)
        {
            return new List<string>(0);
        }
        /// <summary>
        /// Left empty because this process has no actions whose names could clash with the table.
        /// </summary>
        public override void CheckNameConflictBetweenSynAndLocalAction(Dictionary<string, int> table, List<string> visitedDef)
        {
           
        }

        public override List<string> GetAlphabets(Dictionary<string, string> visitedDefinitionRefs)
        {
            return new List<string>(0);
        }

        public override List<string> GetEnabled(VM eStep)
        {
            return new List<string >(0);
        }

        public override List<string> GetFairEvents(VM eStep, bool isWeak, bool isLive)
        {
            return new List<string>(0);
        }

        public override List<string> GetCurrentEvents(VM eStep)
        {
            return new List<string>(0);
        }

        public override ProcessBase ClearConstant(List<string> avoidsVars, Dictionary<string, Expression> constMapping, bool needClone)
        {
            // Returned unchanged even when needClone is true, as there is nothing inside to
            // substitute.
            return this;
        }

        public override ProcessBase Instantiate(List<string> avoidsVars, Dictionary<string, Expression> constMapping, DataManagerBase dataManager)
        {
            return this;
        }
    }
}
