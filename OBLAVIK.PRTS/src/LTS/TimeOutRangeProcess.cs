/*
 * Models a process that behaves as its first process until a clock passes a lower bound, after
 * which a tau move can hand control to the second process. MoveOneStep keeps the first process's
 * tau steps inside the timeout and lets its other steps leave it. It also bounds idling by the
 * upper bound and adds the timeout move once the clock is at least the lower bound. Synchronised
 * input and output steps of the first process leave the timeout too, with their DBM constrained by
 * the evaluated FromTime. A TimerID of 0 stands for no clock assigned, and SetTimer fills it in.
 */
using System.Collections.Generic;
using System.Windows.Forms;

using OBLAVIK.Common.Classes.Expressions.ExpressionClass;
using OBLAVIK.PRTS.Ultility;
using OBLAVIK.Common.Classes.Ultility;
using OBLAVIK.PRTS.Assertions;
using OBLAVIK.PRTS.Expressions.ExpressionClass;
using OBLAVIK.Common.Classes.Expressions;
using OBLAVIK.Common.Classes.DataStructure;
using OBLAVIK.Common.Classes.BA;
using OBLAVIK.Common.Classes.ModuleInterface;



namespace OBLAVIK.PRTS.LTS
{
    /// <summary>
    /// Timeout()
    /// </summary>
    public sealed class TimeOutRangeProcess : PRTSProcess
    {
        /// <summary>
        /// Index of the clock the bounds are checked against; 0 means none has been assigned yet,
        /// as SetTimer and ToString treat it.
        /// </summary>
        public byte TimerID;
        public PRTSProcess FirstProcess, SecondProcess;
        public Common.Classes.Expressions.ExpressionClass.Expression FromTime, ToTime;



        public TimeOutRangeProcess(PRTSProcess firstProcess, PRTSProcess secondProcess, Common.Classes.Expressions.ExpressionClass.Expression from, Common.Classes.Expressions.ExpressionClass.Expression to, byte timerID)
        {

            this.FirstProcess = firstProcess;
            this.SecondProcess = secondProcess;
            this.FromTime = from;
            this.ToTime = to;
            this.TimerID = timerID;

            // The ID is built from both child IDs and both expression IDs, so timeouts that differ
            // only in their bounds get different IDs; TimerID is not part of it.
            this.ProcessID = PRTSDataStore.DataManager.InitializeProcessID(FirstProcess.ProcessID + "T[" + FromTime.ExpressionID + "," + ToTime.ExpressionID + "]" + SecondProcess.ProcessID);
        }


        public override List<PRTSConfiguration> MoveOneStep(PRTSConfiguration eStep, byte newClock, DBM idleDBM)
        {
            // Bounds are evaluated in the current global environment on each call, so they may
            // depend on variables; the cast takes the results as integer constants.
            int fromInt = (EvaluatorDenotational.Evaluate(FromTime, eStep.GlobalEnv) as IntConstant).Value;
            int toInt = (EvaluatorDenotational.Evaluate(ToTime, eStep.GlobalEnv) as IntConstant).Value;

            // Idling is allowed while the timer is at most toInt.
            idleDBM.AddConstraint(TimerID, TimerOperationType.ISSMALLERTHANOREQUAL, toInt); 


            // The idle DBM, now bounded by toInt, is passed on so the first process's own moves
            // see the same limit.
            var succ = FirstProcess.MoveOneStep(eStep, newClock, idleDBM);

            //update the process in the succ
            foreach (var conf in succ)
            {
                // Only tau steps stay inside the timeout, with the same timer; a visible step of
                // the first process leaves it, and the second process is dropped.
                if (conf.Event == Constant.TAU)
                {
                    conf.Process = new TimeOutRangeProcess(conf.Process, SecondProcess, FromTime, ToTime, TimerID);
                }
            }

            //time transition
            {
                var newDBM = eStep.DBM.Clone();
                // The timeout transition is allowed only once the timer is at least fromInt. It
                // moves to SecondProcess with a clone of the current DBM.
                newDBM.AddConstraint(TimerID, TimerOperationType.ISBIGGEROREQUAL, fromInt);
                // Label example: bounds evaluating to 2 and 5 give "[timeout[2,5]]".
                succ.Add(new PRTSConfiguration(SecondProcess, Constant.TAU, "[timeout["+fromInt+","+toInt+"]]", eStep.GlobalEnv, false, newDBM, 1, -1));

                return succ;
            }
        }


        public override List<PRTSConfigurationWithChannelData> SyncOutput(PRTSConfiguration eStep)
        {

            int fromInt = (EvaluatorDenotational.Evaluate(FromTime, eStep.GlobalEnv) as IntConstant).Value;

            List<PRTSConfigurationWithChannelData> succ = FirstProcess.SyncOutput(eStep);
            foreach (var conf in succ)
            {
                // Each step's DBM is cloned, constrained and then replaced, so the DBM object the
                // step came with is left unchanged; the step is not wrapped back into the timeout.
                var newDBM = conf.DBM.Clone();
                newDBM.AddConstraint(TimerID, TimerOperationType.ISSMALLERTHANOREQUAL, fromInt);
                conf.DBM = newDBM;
            }
            return succ;
        }



        public override List<PRTSConfiguration> SyncInput(PRTSConfigurationWithChannelData eStep)
        {
            int fromInt = (EvaluatorDenotational.Evaluate(FromTime, eStep.GlobalEnv) as IntConstant).Value;

            List<PRTSConfiguration> succ = FirstProcess.SyncInput(eStep);

            foreach (var conf in succ)
            {
                // As in SyncOutput, the constraint goes on a clone, and the received step leaves
                // the timeout.
                var newDBM = conf.DBM.Clone();
                newDBM.AddConstraint(TimerID, TimerOperationType.ISSMALLERTHANOREQUAL, fromInt);
                conf.DBM = newDBM;
            }

            return succ;
        }

        public override List<string> GetGlobalVariables()
        {
            var vars = FirstProcess.GetGlobalVariables();

            vars.AddList(SecondProcess.GetGlobalVariables());
            // Variables used in either bound count among the globals this process reads.
            vars.AddList(FromTime.GetVars());
            vars.AddList(ToTime.GetVars());
            return vars;

        }

        public override List<string> GetChannels()
        {
            var chans = FirstProcess.GetChannels();

            chans.AddList(SecondProcess.GetChannels());


            return chans;

        }

        public override string ToString()
        {

            // Timer 0 is printed without a clock suffix; timer 3 gives "(P timeout[a,b]c3 Q)".
            if (TimerID == 0)
                return "(" + FirstProcess + " timeout" + "[" + FromTime + "," + ToTime + "] " + SecondProcess + ")";

            return "(" + FirstProcess + " timeout" + "[" + FromTime + "," + ToTime + "]c" + TimerID + " " + SecondProcess + ")";
        }


        public override HashSet<string> GetAlphabets(Dictionary<string, string> visitedDefinitionRefs)
        {
            var alpha = SecondProcess.GetAlphabets(visitedDefinitionRefs);
            alpha.UnionWith(FirstProcess.GetAlphabets(visitedDefinitionRefs));
            return alpha;
        }

        public override PRTSProcess ClearConstant(Dictionary<string, Common.Classes.Expressions.ExpressionClass.Expression> constMapping)
        {

            // Constants are substituted in both children and both bounds; the timer index is kept
            // as it is.
            return new TimeOutRangeProcess(FirstProcess.ClearConstant(constMapping), SecondProcess.ClearConstant(constMapping), FromTime.ClearConstant(constMapping), ToTime.ClearConstant(constMapping), TimerID);


        }


        public override bool MustBeAbstracted()
        {
            return FirstProcess.MustBeAbstracted() || SecondProcess.MustBeAbstracted();
        }

        public override PRTSProcess SetTimer(byte timerID, PRTSConfiguration eStep, List<byte> clocks)
        {
            // The first process is offered the timer first; a non-null result is its replacement,
            // which is wrapped again below.
            PRTSProcess nextProcess = FirstProcess.SetTimer(timerID, eStep, clocks);
            if (nextProcess != null)
            {
                //already has time clock, use it instead
                if (TimerID != 0)
                {
                    // Whichever clock ends up in use is added to clocks.
                    clocks.Add(TimerID);
                    return new TimeOutRangeProcess(nextProcess, SecondProcess, FromTime, ToTime, TimerID);
                }
                else
                {
                    clocks.Add(timerID);
                    return new TimeOutRangeProcess(nextProcess, SecondProcess, FromTime, ToTime, timerID);
                }
            }
            else
            {
                // Null means the first process needed no change: an existing timer is recorded and
                // null is returned, and otherwise this timeout takes the offered timer.
                if (TimerID != 0)
                {
                    clocks.Add(TimerID);
                    return null;
                }
                clocks.Add(timerID);
                return new TimeOutRangeProcess(FirstProcess, SecondProcess, FromTime, ToTime, timerID);
            }
        }

        public override bool IsProbabilistic()
        {
            return FirstProcess.IsProbabilistic() || SecondProcess.IsProbabilistic();
        }

        public override bool IsTime()
        {
            // Always true, so a timeout counts as timed whatever its children are.
            return true;
        }

    }
}
