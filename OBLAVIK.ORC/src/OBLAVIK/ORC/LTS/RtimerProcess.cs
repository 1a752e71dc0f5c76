/*
 * Gives Rtimer(t) a single step that publishes a signal and leaves Stop. While TimerID is 0 the
 * step is taken in the current zone without touching any clock. Once SetTimer has given it a
 * clock, the step first lets time pass and then pins that clock to exactly t. CalculateIdleTime
 * caps the clock at t, so parts running beside the timer cannot let time pass its deadline.
 */
using System.Collections.Generic;
using OBLAVIK.Common.Classes.DataStructure;
using OBLAVIK.Common.Classes.Expressions;
using OBLAVIK.Common.Classes.LTS;
using static OBLAVIK.Common.Classes.Assertion.DataStore;
using OBLAVIK.ORC.Ultility;

namespace OBLAVIK.ORC.LTS
{
    /// <summary>
    /// A call Rtimer(t): it publishes a signal exactly t time units after the call. Its clock
    /// (TimerID; 0 until the state gives it one) starts at the call; until t the timer lets time
    /// pass (idle time), at t it publishes.
    /// </summary>
    public sealed class RtimerProcess : ORCProcessBase
    {
        public ORCProcessBase Delay;
        public int TimerID;

        public RtimerProcess(ORCProcessBase delay, int timerID)
        {
            Delay = delay;
            TimerID = timerID;
            ProcessID = DataManager.InitializeProcessID(ORCConstant.RTIMERPROCESS + delay.ProcessID + ORCConstant.DELIM + timerID);
        }

        public override List<Configuration> MoveOneStep(Configuration eStep)
        {
            // Delay must already be an integer constant, filled in by ClearConstant. A variable or
            // a negative number gives one τ step to an error Stop, with no publication.
            IntConstant t = Delay as IntConstant;
            if (t == null || t.Value < 0)
            {
                return new List<Configuration> { new ORCConfiguration(new Stop(this, "Rtimer expects a natural number"), null, "τ", null, eStep.GlobalEnv) };
            }
            Valuation env = eStep.GlobalEnv;
            // For example, Rtimer(5) on clock 2 lets time grow and then requires clock 2 == 5.
            // With no clock the signal goes out in the unchanged zone.
            if (TimerID > 0)
            {
                env = env.GetDBMClone();
                env.DBM.Delay();
                env.DBM.AddConstraint(TimerID, TimerOperationType.Equals, t.Value);
            }
            return new List<Configuration> { new ORCConfiguration(new Stop(), new SignalConstant(), ORCConstant.PUB_SYMBOL + ORCConstant.SIGNAL, null, env) };
        }

        public override List<Configuration> MoveOneStep(Configuration eStep, string evt)
        {
            return MoveOneStep(eStep).FindAll(c => c.Event == evt);
        }

        public override void CalculateIdleTime(Configuration eStep, DBM delayDBM)
        {
            IntConstant t = Delay as IntConstant;
            // With no clock or no constant delay no bound is added, so the timer does not hold
            // time back.
            if (TimerID > 0 && t != null)
            {
                delayDBM.AddConstraint(TimerID, TimerOperationType.LessThanOrEqualTo, t.Value);
            }
        }

        public override List<byte> GetActiveTimer()
        {
            // Only a timer that has a clock reports it, as a byte.
            return TimerID > 0 ? new List<byte> { (byte)TimerID } : new List<byte>();
        }

        public override ProcessBase SetTimer(byte timerID, Configuration eStep, List<string> visitedDef)
        {
            // A clock is given only once. A timer that already has one returns null, which the
            // enclosing terms read as unchanged.
            return TimerID == 0 ? new RtimerProcess(Delay, timerID) : null;
        }

        public override OBLAVIK.ORC.Ultility.HashSet<string> FreeVariables()
        {
            return Delay.FreeVariables();
        }

        public override ORCProcessBase ClearConstant(Dictionary<string, ORCProcessBase> constMapping)
        {
            // TimerID is kept, so the clock and its constraints still hold after substitution.
            return new RtimerProcess(Delay.ClearConstant(constMapping), TimerID);
        }

        public override string ToString()
        {
            return "Rtimer(" + Delay + ")";
        }
    }
}
