using System.Collections.Generic;
using OBLAVIK.ModelChecking.CSP;
using OBLAVIK.ModelChecking.Expressions.ExpressionClass;
using OBLAVIK.ModelChecking.ModelChecking;

namespace OBLAVIK.ModelChecking
{
    /// <summary>
    /// A process term with its operational semantics: MoveOneStep gives the successors of a state
    /// (a VM), the Get* methods give its signatures, ClearConstant and Instantiate substitute
    /// parameters and constants.
    /// </summary>
    public abstract class ProcessBase
    {
        /// <summary>
        /// The event of a terminating step (Skip), visible until the enclosing operator takes it.
        /// </summary>
        public const string TERMINATION = "terminate";

        /// <summary>
        /// Identifies the process term in state IDs, so equal terms must get equal IDs.
        /// </summary>
        public string ProcessID;

        public abstract List<VM> MoveOneStep(VM eStep, string evt);

        public abstract void CheckNameConflictBetweenSynAndLocalAction(Dictionary<string, int> table, List<string> visitedDef);

        public abstract List<string> GetGlobalVariables(List<string> visitedDef);

        public abstract List<string> GetChannels(List<string> visitedDef);

        public abstract List<string> GetAlphabets(Dictionary<string, string> visitedDefinitionRefs);

        public abstract List<string> GetEnabled(VM eStep);

        public abstract List<string> GetFairEvents(VM eStep, bool isWeak, bool isLive);

        public abstract List<string> GetCurrentEvents(VM eStep);

        public abstract ProcessBase ClearConstant(List<string> avoidsVars, Dictionary<string, Expression> constMapping, bool needClone);

        public abstract ProcessBase Instantiate(List<string> avoidsVars, Dictionary<string, Expression> constMapping, DataManagerBase dataManager);

        /// <summary>
        /// Without a reduction of its own a process offers all of its hidden moves (τ, or an event
        /// in hidingEvents, relabelled as τ), or nothing when only a reduced set is wanted.
        /// </summary>
        public virtual List<VM> AmpleTau(VM eStep, List<string> hidingEvents, List<string> procPath, bool returnOnlyIfPORApplicable)
        {
            List<VM> result = new List<VM>();
            if (returnOnlyIfPORApplicable)
            {
                return result;
            }

            foreach (VM vm in MoveOneStep(eStep, null))
            {
                if (vm.Event == Event.TAU_STRING || hidingEvents.Contains(vm.Event))
                {
                    vm.HidenEvent = vm.Event;
                    vm.Event = Event.TAU_STRING;
                    result.Add(vm);
                }
            }
            return result;
        }

        /// <summary>
        /// Without a reduction of its own a process offers all of its moves.
        /// </summary>
        public virtual List<VM> Ample4Deadlock(VM eStep)
        {
            return MoveOneStep(eStep, null);
        }

        public virtual List<VM> Ample4NextFreeLTL(VM eStep, List<string> visibleEvents, List<string> visibleVariables, List<string> procPath)
        {
            return MoveOneStep(eStep, null);
        }
    }
}
