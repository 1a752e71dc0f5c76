/*
 * Holds back the termination of a wrapped process until a delay has passed on its own clock, while
 * every other step of that process passes through. Each step method asks the inner process for its
 * steps and rewraps each result that is not a termination, with the same delay and clock, so the
 * deadline keeps applying. A termination becomes either that termination, limited to the zone
 * where the clock has reached the delay, or an urgent τ step into a WaitProcess that waits out the
 * rest. The tick semantics counts the delay down by one per tick instead of reading the clock, and
 * SetTimer gives each wrapper its clock index.
 */
using System;

using System.Collections.Generic;

using System.Text;

using OBLAVIK.Common.Classes.Expressions.ExpressionClass;

using OBLAVIK.Common.Classes.Expressions;

using OBLAVIK.Common.Classes.DataStructure;

using OBLAVIK.Common.Classes.LTS;

using OBLAVIK.Common.Classes.Ultility;



namespace OBLAVIK.RTS.LTS

{

    public sealed class WaituntilProcess : RTSProcess

    {

        public RTSProcess Process;



        /// <summary>
        /// Integer expression for the deadline, evaluated in the current global valuation and cast
        /// to IntConstant at each step; in the tick semantics it is replaced by the remaining count
        /// after each tick.
        /// </summary>
        public Expression DelayTime;



        /// <summary>
        /// Index of the zone clock that measures the deadline; SetTimer always assigns at least 1,
        /// and ToString prints no clock suffix for 0.
        /// </summary>
        public int TimerID;



        public WaituntilProcess(RTSProcess process, Expression cond, int timerID)

        {

            Process = process;

            DelayTime = cond;

            TimerID = timerID;



            StringBuilder sb = new StringBuilder(Process.ProcessID);

            // The ID joins the inner process ID with the delay expression ID, so wrappers of one
            // process with different delays get distinct IDs; the timer is not part of it.
            sb.Append("U[" + cond.ExpressionID + "]");

            this.ProcessID = Assertions.RTSDataStore.DataManager.InitializeProcessID(sb.ToString());

        }



        public override List<string> GetGlobalVariables()

        {

            List<string> globalVariables = Process.GetGlobalVariables();

            Ultility.AddList(globalVariables, DelayTime.GetVars());

            return globalVariables;

        }



        public override List<string> GetChannels()

        {

            return Process.GetChannels();

        }



        public override void CalculateIdleTime(Configuration eStep, DBM delayDBM)
        {
            // Idling is left to the inner process alone; the delay adds no bound here.
            Process.CalculateIdleTime(eStep, delayDBM);
        }

        public override List<ZoneConfiguration> MoveOneStep(ZoneConfiguration eStep)

        {

            List<ZoneConfiguration> toReturn = new List<ZoneConfiguration>();



            List<ZoneConfiguration> results = Process.MoveOneStep(eStep);



            // Evaluated once per call in the source valuation, so every result shares one
            // deadline.
            int delayTime = (EvaluatorDenotational.Evaluate(DelayTime, eStep.GlobalEnv) as IntConstant).Value;



            foreach (ZoneConfiguration result in results)

            {

                if (result.Event == "terminate")

                {

                    // both branches narrow the zone of the termination step
                    DBM terminated = result.DBM;

                    // Late branch: the clock has reached the delay, so the inner terminate step is
                    // kept, restricted to that zone.
                    DBM newDBM1 = terminated.Clone();

                    newDBM1.AddConstraint(TimerID, TimerOperationType.GreaterThanOrEqualTo, delayTime);

                    result.DBM = newDBM1;

                    toReturn.Add(result);



                    // Early branch, cloned from the original zone because result.DBM was already
                    // replaced. The clock is at most the delay, and termination becomes a τ step
                    // to a WaitProcess on the same clock. At a clock equal to the delay both
                    // branches hold; for example, with a delay of 5 and termination possible for
                    // clock 2..8, the first branch keeps 5..8 and this one 2..5.
                    DBM newDBM2 = terminated.Clone();

                    newDBM2.AddConstraint(TimerID, TimerOperationType.LessThanOrEqualTo, delayTime);



                    ZoneConfiguration newZoneItem = new ZoneConfiguration(new WaitProcess(DelayTime, TimerID),

                        "τ", "[waituntil[" + delayTime + "]]", result.GlobalEnv, false, newDBM2);

                    newZoneItem.IsAtomic = result.IsAtomic;

                    // the step is urgent (taken as soon as Process terminates); the wait after it
                    // lets time pass
                    newZoneItem.IsUrgent = true;

                    toReturn.Add(newZoneItem);

                }

                else

                {

                    // the wait still applies after the step, as in the tick semantics
                    result.Process = new WaituntilProcess(result.Process, DelayTime, TimerID);

                    toReturn.Add(result);

                }

            }

            return toReturn;

        }





        public override void GetDiscretEventTransitions(TickConfiguration eStep, List<TickConfiguration> toReturn)

        {

            // Inner results go into their own list, so only they are wrapped or replaced and
            // entries already in toReturn are untouched; the sync methods below do the same.
            List<TickConfiguration> results = new List<TickConfiguration>();

            Process.GetDiscretEventTransitions(eStep, results);



            int delayTime = (EvaluatorDenotational.Evaluate(DelayTime, eStep.GlobalEnv) as IntConstant).Value;

            foreach (TickConfiguration result in results)

            {

                // With ticks there is no zone to split, so termination always becomes the τ step
                // to a WaitProcess over the delay as it stands now. After earlier ticks that is
                // the remaining count: a delay of 3 after two ticks leaves 1 to wait.
                if (result.Event == "terminate")

                {

                    TickConfiguration newZoneItem = new TickConfiguration(new WaitProcess(DelayTime, TimerID),

                        "τ", "[waituntil[" + delayTime + "]]", result.GlobalEnv, false, true);

                    newZoneItem.IsAtomic = result.IsAtomic;

                    toReturn.Add(newZoneItem);

                }

                else

                {

                    //Otherwise put WaituntilProcess back

                    result.Process = new WaituntilProcess(result.Process, DelayTime, TimerID);

                    toReturn.Add(result);

                }

            }

        }



        public override RTSProcess GetProcessAfterDelay(TickConfiguration eStep)

        {

            int delayTime = (EvaluatorDenotational.Evaluate(DelayTime, eStep.GlobalEnv) as IntConstant).Value;



            // Each tick uses up one unit. At a delay of 1 or less the deadline is met after this
            // tick and the wrapper is dropped; otherwise it is rebuilt one smaller. For example, 3
            // becomes 2, then 1, then the plain inner process.
            if (delayTime <= 1)

            {

                return Process.GetProcessAfterDelay(eStep);

            }

            else

            {

                RTSProcess innerProcess = Process.GetProcessAfterDelay(eStep);

                // A null from the inner process is passed on as it is, not wrapped.
                if (innerProcess == null)

                    return null;



                return new WaituntilProcess(innerProcess, new IntConstant(delayTime - 1), TimerID);

            }

        }



        public override List<ZoneConfigurationWithChannelData> SyncOutput(ZoneConfiguration eStep)

        {

            // Each synchronisation result is rewrapped in place, so the deadline still applies
            // after a channel step.
            List<ZoneConfigurationWithChannelData> toReturn = Process.SyncOutput(eStep);



            foreach (ZoneConfigurationWithChannelData run in toReturn)

            {

                run.Process = new WaituntilProcess(run.Process, DelayTime, TimerID);

            }



            return toReturn;

        }



        public override List<ZoneConfiguration> SyncInput(ZoneConfigurationWithChannelData eStep)

        {

            List<ZoneConfiguration> toReturn = Process.SyncInput(eStep);



            foreach (ZoneConfiguration run in toReturn)

            {

                run.Process = new WaituntilProcess(run.Process, DelayTime, TimerID);

            }



            return toReturn;

        }



        public override void SyncOutput(TickConfiguration eStep, List<TickConfigurationWithChannelData> toReturn)

        {

            List<TickConfigurationWithChannelData> results = new List<TickConfigurationWithChannelData>();

            Process.SyncOutput(eStep, results);



            foreach (TickConfigurationWithChannelData result in results)

            {

                result.Process = new WaituntilProcess(result.Process, DelayTime, TimerID);

            }



            toReturn.AddRange(results);

        }



        public override void SyncInput(TickConfigurationWithChannelData eStep, List<TickConfiguration> toReturn)

        {

            List<TickConfiguration> results = new List<TickConfiguration>();

            Process.SyncInput(eStep, results);



            foreach (TickConfiguration result in results)

            {

                result.Process = new WaituntilProcess(result.Process, DelayTime, TimerID);

            }



            toReturn.AddRange(results);

        }







        #region Utility functions

        public override string ToString()

        {

            // A wrapper whose TimerID is 0 prints without the clock suffix.
            if (TimerID == 0)

                return "(" + Process + " waituntil[" + DelayTime + "])";

            else

                return "(" + Process + " waituntil[" + DelayTime + "]c" + TimerID + ")";

        }



        public override HashSet<string> GetAlphabets(Dictionary<string, string> visitedDefinitionRefs)

        {

            return Process.GetAlphabets(visitedDefinitionRefs);

        }



        public override RTSProcess ClearConstant(Dictionary<string, Expression> constMapping)

        {

            return new WaituntilProcess(Process.ClearConstant(constMapping), DelayTime.ClearConstant(constMapping), TimerID);

        }



        public override bool MustBeAbstracted()

        {

            return Process.MustBeAbstracted();

        }



        public override RTSProcess SetTimer(Valuation globalEnv, List<int> clockBound, Dictionary<int, int> mapping)

        {

            // The inner process is renamed first, so its clocks take the lower indices and this
            // wrapper's clock follows them.
            RTSProcess renaProc = Process.SetTimer(globalEnv, clockBound, mapping);



            // This clock gets int.MaxValue as its bound, and its new index is the list length
            // after the append, which is at least 1. For example, with two entries after the inner
            // renaming, the clock becomes 3 and an old TimerID of 7 maps to 3.
            clockBound.Add(int.MaxValue);



            //Timer id cannot be 0, since Norm clock = 0

            if (TimerID > 0)

                mapping.Add(TimerID, clockBound.Count);



            return new WaituntilProcess(renaProc, DelayTime, clockBound.Count);

        }



        public override RTSProcess GetTopLevelConcurrency(List<string> visitedDef)

        {

            return Process.GetTopLevelConcurrency(visitedDef);

        }



        public override bool IsTimeImmediate()

        {

            return true;

        }

        #endregion

    }

}
