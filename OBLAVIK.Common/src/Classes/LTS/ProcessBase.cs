using System;
using System.Collections.Generic;
using OBLAVIK.Common.Classes.DataStructure;
using OBLAVIK.Common.Classes.Expressions.ExpressionClass;

namespace OBLAVIK.Common.Classes.LTS
{
    /// <summary>
    /// A process term. Its steps are given by MoveOneStep, which the module process classes
    /// override; ProcessID identifies the term within a state ID.
    /// </summary>
    public abstract class ProcessBase
    {
        public string ProcessID;

        /// <summary>
        /// All steps of the process from the state eStep.
        /// </summary>
        public virtual List<Configuration> MoveOneStep(Configuration eStep)
        {
            return MoveOneStep(eStep, null);
        }

        /// <summary>
        /// The steps labelled evt; a null evt means any event.
        /// </summary>
        public virtual List<Configuration> MoveOneStep(Configuration eStep, string evt)
        {
            throw new NotSupportedException("Process " + this + " has no step function.");
        }

        public virtual List<Configuration> SyncOutput(Configuration eStep)
        {
            return new List<Configuration>(0);
        }

        public virtual List<Configuration> SyncInput(Configuration eStep, string syncChannel, Expression[] values)
        {
            return new List<Configuration>(0);
        }

        /// <summary>
        /// The names of the events the process can engage in at eStep.
        /// </summary>
        public virtual List<string> GetEnabled(Configuration eStep)
        {
            List<string> enabled = new List<string>();
            foreach (Configuration step in MoveOneStep(eStep))
            {
                if (!enabled.Contains(step.Event))
                {
                    enabled.Add(step.Event);
                }
            }
            return enabled;
        }

        public virtual List<string> GetFairEvents(Configuration eStep, bool isWeak, bool isLive)
        {
            return GetEnabled(eStep);
        }

        public virtual void CheckNameConflictBetweenSynAndLocalAction(Dictionary<string, bool> table, List<string> visitedDef)
        {
        }

        public virtual List<string> GetAlphabets(Dictionary<string, string> visitedDefinitionRefs)
        {
            return new List<string>();
        }

        public virtual List<string> GetGlobalVariables(List<string> visitedDef)
        {
            return new List<string>();
        }

        public List<string> GetGlobalVariables()
        {
            return GetGlobalVariables(new List<string>());
        }

        public virtual List<string> GetChannels(List<string> visitedDef)
        {
            return new List<string>();
        }

        public List<string> GetChannels()
        {
            return GetChannels(new List<string>());
        }

        /// <summary>
        /// The process with the constants in constMapping substituted for their names.
        /// </summary>
        public virtual ProcessBase ClearConstant(Dictionary<string, Expression> constMapping)
        {
            return this;
        }

        public virtual bool MustBeAbstracted(List<string> visitedDef)
        {
            return false;
        }

        public bool MustBeAbstracted()
        {
            return MustBeAbstracted(new List<string>());
        }

        public virtual ProcessBase GetTopLevelConcurrency(List<string> visitedDef)
        {
            return null;
        }

        /// <summary>
        /// Timed processes: the process with clock timerID started at eStep, or null when the
        /// process needs no clock.
        /// </summary>
        public virtual ProcessBase SetTimer(byte timerID, Configuration eStep, List<string> visitedDef)
        {
            return null;
        }

        /// <summary>
        /// Timed processes: the clocks the process currently uses.
        /// </summary>
        public virtual List<byte> GetActiveTimer()
        {
            return new List<byte>();
        }

        /// <summary>
        /// Timed processes: narrows delayDBM (eStep's zone after a delay) to the times this
        /// process can idle, i.e. wait without taking a step; an untimed process can idle for
        /// ever and leaves it as it is.
        /// </summary>
        public virtual void CalculateIdleTime(Configuration eStep, DBM delayDBM)
        {
        }

        /// <summary>
        /// The names of the subprocesses that can take a step at eStep.
        /// </summary>
        public virtual List<string> GetEnabledProcesses(Configuration eStep)
        {
            return new List<string>();
        }

        public override string ToString()
        {
            return ProcessID;
        }
    }
}
