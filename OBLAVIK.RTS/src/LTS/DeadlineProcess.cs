/*
 * Implements a deadline wrapper around an inner RTSProcess that stops time from running past the
 * bound in DelayTime. Each method that produces successors first asks the inner process for its
 * steps, then rewraps each resulting process in a new DeadlineProcess, so the bound follows the
 * inner process from step to step. Zone-based exploration enforces the bound as a clock constraint
 * on TimerID in a DBM. Tick-based exploration instead counts the bound down by one per tick and
 * flags events urgent once it reaches zero. SetTimer assigns the clock index that later copies
 * carry in TimerID.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using OBLAVIK.Common.Classes.Expressions.ExpressionClass;
using OBLAVIK.Common.Classes.Ultility;
using OBLAVIK.Common.Classes.Expressions;
using OBLAVIK.Common.Classes.DataStructure;
using OBLAVIK.Common.Classes.LTS;
using OBLAVIK.RTS.Assertions;

namespace OBLAVIK.RTS.LTS
{
    public sealed class DeadlineProcess : RTSProcess
    {
        //Deadline(p, c, ID)
        //p : underlying process
        //c : time constant
        //ID : timer ID or zero
        public RTSProcess Process;
        /// <summary>
        /// Bound on elapsed time. Every use casts its evaluated value with "as IntConstant" and
        /// reads .Value, so it must evaluate to an IntConstant under the global valuation; any
        /// other result gives null and a NullReferenceException.
        /// </summary>
        public Expression DelayTime;
        /// <summary>
        /// Clock index constrained in the DBM. A value of zero prints without a clock suffix in
        /// ToString and is skipped when SetTimer records the old-to-new clock mapping.
        /// </summary>
        public int TimerID;

        public DeadlineProcess(RTSProcess process, Expression cond, int timerID)
        {
            Process = process;
            DelayTime = cond;
            TimerID = timerID;

            // The ID joins the inner process ID with the bound's expression ID, so inner ID P and
            // expression ID E give "PD[E]". TimerID takes no part in it.
            StringBuilder sb = new StringBuilder(Process.ProcessID);
            sb.Append("D[" + cond.ExpressionID + "]");

            // The built string is registered through the data manager, which returns the ID
            // actually stored.
            ProcessID = RTSDataStore.DataManager.InitializeProcessID(sb.ToString());
        }

        public override List<string> GetGlobalVariables()
        {
            // Extends the list returned by the inner process with the variables that DelayTime
            // reads, so a bound that depends on globals is counted among the process's variables.
            List<string> varNames = Process.GetGlobalVariables();
            Ultility.AddList(varNames, DelayTime.GetVars());
            return varNames;
        }

        public override List<string> GetChannels()
        {
            return Process.GetChannels();
        }

        /// <summary>
        /// Time may pass only while timer TimerID is at most DelayTime (and the inner process
        /// allows it).
        /// </summary>
        public override void CalculateIdleTime(Configuration eStep, DBM delayDBM)
        {
            // The inner process constrains the DBM first, and the deadline then adds timer TimerID
            // <= bound. Idle time is therefore limited by both.
            Process.CalculateIdleTime(eStep, delayDBM);
            int condValue = ((EvaluatorDenotational.Evaluate(DelayTime, eStep.GlobalEnv)) as IntConstant).Value;
            delayDBM.AddConstraint(TimerID, TimerOperationType.LessThanOrEqualTo, condValue);
        }

        public override List<ZoneConfiguration> MoveOneStep(ZoneConfiguration eStep)
        {
            // The inner process computes the actual moves; this wrapper only decides which
            // successors keep the deadline.
            List<ZoneConfiguration> transitions = Process.MoveOneStep(eStep);

            foreach (ZoneConfiguration trans in transitions)
            {
                // A terminate successor is left unwrapped, so the deadline ends with the inner
                // process. Every other successor keeps the same DelayTime and TimerID, so the same
                // clock and bound stay in force.
                if (trans.Event != "terminate")
                    trans.Process = new DeadlineProcess(trans.Process, DelayTime, TimerID);
            }

            return transitions;
        }

        public override void GetDiscretEventTransitions(TickConfiguration eStep, List<TickConfiguration> toReturn)
        {
            // The inner process fills toReturn first; the loop below then rewraps what it added.
            Process.GetDiscretEventTransitions(eStep, toReturn);

            // The bound is evaluated once, against the valuation before the step, and applies to
            // every successor in the list.
            int condValue = ((EvaluatorDenotational.Evaluate(DelayTime, eStep.GlobalEnv)) as IntConstant).Value;
            foreach (TickConfiguration stepToAdd in toReturn)
            {
                //If the next event it terminate, then this delay operator has expired, so do not do anything
                if (stepToAdd.Event != "terminate")
                {
                    stepToAdd.Process = new DeadlineProcess(stepToAdd.Process, DelayTime, TimerID);
                }

                // At zero, GetProcessAfterDelay refuses to tick, so each successor is marked
                // urgent.
                if (condValue == 0)
                    stepToAdd.IsUrgent = true;
            }
        }

        public override RTSProcess GetProcessAfterDelay(TickConfiguration eStep)
        {
            // The bound counts down in ticks. For example, deadline[2] becomes deadline[1] after
            // one tick and deadline[0] after another, and at zero this returns null.
            int condValue = ((EvaluatorDenotational.Evaluate(DelayTime, eStep.GlobalEnv)) as IntConstant).Value;

            //If the value is 0, then this delay operator cannot let the time pass
            if (condValue == 0)
                return null;

            RTSProcess newProcess = Process.GetProcessAfterDelay(eStep);

            // A null from the inner process means it cannot let time pass either, so the tick is
            // blocked here too.
            if (newProcess == null)
                return null;

            // The new bound is a plain IntConstant one less than the current value, so from here
            // on it no longer depends on global variables.
            return new DeadlineProcess(newProcess, new IntConstant(condValue - 1), TimerID);
        }

        public override List<ZoneConfigurationWithChannelData> SyncOutput(ZoneConfiguration eStep)
        {
            List<ZoneConfigurationWithChannelData> transitions = Process.SyncOutput(eStep);

            foreach (ZoneConfigurationWithChannelData trans in transitions)
            {
                // Unlike MoveOneStep, channel steps are rewrapped with no terminate check.
                trans.Process = new DeadlineProcess(trans.Process, DelayTime, TimerID);
            }

            return transitions;
        }

        public override List<ZoneConfiguration> SyncInput(ZoneConfigurationWithChannelData eStep)
        {
            List<ZoneConfiguration> transitions = Process.SyncInput(eStep);

            foreach (ZoneConfiguration trans in transitions)
            {
                trans.Process = new DeadlineProcess(trans.Process, DelayTime, TimerID);
            }

            return transitions;
        }

        public override void SyncOutput(TickConfiguration eStep, List<TickConfigurationWithChannelData> toReturn)
        {
            Process.SyncOutput(eStep, toReturn);

            foreach (TickConfigurationWithChannelData stepToAdd in toReturn)
            {
                // Every entry of toReturn is rewrapped after the inner process has filled it.
                stepToAdd.Process = new DeadlineProcess(stepToAdd.Process, DelayTime, TimerID);
            }
        }

        public override void SyncInput(TickConfigurationWithChannelData eStep, List<TickConfiguration> toReturn)
        {
            Process.SyncInput(eStep, toReturn);

            foreach (TickConfiguration stepToAdd in toReturn)
            {
                // Same rewrapping as the output case.
                stepToAdd.Process = new DeadlineProcess(stepToAdd.Process, DelayTime, TimerID);
            }
        }

        public override string ToString()
        {
            // For example, with TimerID 3 the result reads "(P deadline[5]c3)"; with 0 the "c"
            // suffix is omitted.
            if (TimerID == 0)
                return "(" + Process + " deadline[" + DelayTime + "])";
            else
                return "(" + Process + " deadline[" + DelayTime + "]c" + TimerID + ")";
        }

        public override HashSet<string> GetAlphabets(Dictionary<string, string> visitedDefinitionRefs)
        {
            return Process.GetAlphabets(visitedDefinitionRefs);
        }

        public override RTSProcess ClearConstant(Dictionary<string, Expression> constMapping)
        {
            // Substitutes constants in both the inner process and the bound while keeping TimerID
            // unchanged.
            return new DeadlineProcess(Process.ClearConstant(constMapping), DelayTime.ClearConstant(constMapping), this.TimerID);
        }

        public override bool MustBeAbstracted()
        {
            return Process.MustBeAbstracted();
        }

        public override RTSProcess SetTimer(Valuation globalEnv, List<int> clockBound, Dictionary<int, int> mapping)
        {
            // The inner process allocates its clocks first, so its clocks take lower indices.
            RTSProcess rePro = Process.SetTimer(globalEnv, clockBound, mapping);

            //Set the clock bound given the current global valuation
            int currentDelayBound = ((EvaluatorDenotational.Evaluate(DelayTime, globalEnv)) as IntConstant).Value;
            // Appends this deadline's bound under the current valuation. The new clock index is
            // the list length, counted from 1: if the inner process left two bounds, this one
            // becomes clock 3.
            clockBound.Add(currentDelayBound);

            // A nonzero old TimerID is mapped to the new index. Dictionary.Add throws
            // ArgumentException if the same old ID is added twice.
            if (TimerID > 0)
                mapping.Add(TimerID, clockBound.Count);

            //Add a timer for this process
            return new DeadlineProcess(rePro, DelayTime, clockBound.Count);
        }

        public override RTSProcess GetTopLevelConcurrency(List<string> visitedDef)
        {
            // Delegates straight through, so the returned process carries no deadline.
            return Process.GetTopLevelConcurrency(visitedDef);
        }

        public override bool IsTimeImmediate()
        {
            // Returns true whatever the inner process is.
            return true;
        }
    }
}
