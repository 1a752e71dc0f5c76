using System.Collections.Generic;
using OBLAVIK.Common.Classes.DataStructure;
using OBLAVIK.Common.Classes.Expressions;
using OBLAVIK.Common.Classes.LTS;

namespace OBLAVIK.RTS.LTS
{
    /// <summary>
    /// A state of the zone graph: a real-time process, a valuation and a zone of its clocks (the
    /// DBM, kept in the valuation). The zone is the one the state is entered with; its successors
    /// (MakeOneMoveLocal) let time pass first, as far as the process's invariant allows
    /// (CalculateIdleTime), then take the process's steps, then renumber the running clocks
    /// (SetTimer) so that states differing only in clock names are one. Clocks below
    /// FirstProcessTimer belong to the assertion (the global clock of timed refinement) and are
    /// kept as they are.
    /// </summary>
    public class ZoneConfiguration : Configuration
    {
        /// <summary>
        /// The first clock ID the processes use; RTSProcess.SetTimer(byte, ...) sets it when an
        /// assertion or the simulation starts.
        /// </summary>
        public static byte FirstProcessTimer = 1;

        public string ConfigID;

        /// <summary>
        /// Whether the clocks of this state are numbered already (successors are; an initial state
        /// is numbered by SetTimer, or before its first step).
        /// </summary>
        public bool IsNormalized;

        /// <summary>
        /// A step that is urgent (e -&gt;&gt; P, the steps of an atomic block): when it is
        /// enabled without delay, its source state lets no time pass.
        /// </summary>
        public bool IsUrgent;

        /// <summary>
        /// Set by MakeOneMoveLocalList: the state has no successor.
        /// </summary>
        public bool IsDeadLock;

        public ZoneConfiguration(RTSProcess p, string e, string hiddenEvent, Valuation globalEnv, bool isDataOperation, DBM dbm)
            : base(p, e, hiddenEvent, globalEnv ?? new RTSValuation(), isDataOperation)
        {
            if (GlobalEnv.DBM != dbm)
            {
                DBM = dbm;
            }
        }

        /// <summary>
        /// A step of a probabilistic model: taken with the probability within the distribution
        /// disIndex of its source state (-1: a step of its own).
        /// </summary>
        public ZoneConfiguration(RTSProcess p, string e, string hiddenEvent, Valuation globalEnv, bool isDataOperation, DBM dbm, double probability, int disIndex)
            : this(p, e, hiddenEvent, globalEnv, isDataOperation, dbm)
        {
            Probability = probability;
            DisIndex = disIndex;
        }

        public new RTSProcess Process
        {
            get { return (RTSProcess)base.Process; }
            set { base.Process = value; ConfigID = null; }
        }

        /// <summary>
        /// The zone, held in the valuation; setting it gives this state a valuation of its own.
        /// </summary>
        public DBM DBM
        {
            get
            {
                if (GlobalEnv.DBM == null)
                {
                    GlobalEnv = GlobalEnv.GetDBMClone();
                }
                return GlobalEnv.DBM;
            }
            set
            {
                Valuation env = GlobalEnv.GetDBMClone();
                env.DBM = value;
                GlobalEnv = env;
                ConfigID = null;
            }
        }

        public static ZoneConfiguration FromTick(TickConfiguration tick)
        {
            ZoneConfiguration zone = new ZoneConfiguration(tick.Process, tick.Event, tick.DisplayName, tick.GlobalEnv, tick.IsDataOperation, new DBM());
            zone.IsAtomic = tick.IsAtomic;
            return zone;
        }

        /// <summary>
        /// Numbers the clocks of this state in place: the running timed operators get the IDs
        /// from FirstProcessTimer on, the zone follows the renaming, drops the clocks no operator
        /// runs any more and starts the new ones at 0.
        /// </summary>
        public void SetTimer()
        {
            List<int> clockBound = new List<int>();
            RTSProcess process = NumberClocks(Process, GlobalEnv, DBM.Clone(), clockBound, out DBM zone);
            Process = process;
            DBM = zone;
            IsNormalized = true;
        }

        private static RTSProcess NumberClocks(RTSProcess process, Valuation env, DBM zone, List<int> clockBound, out DBM result)
        {
            int reserved = FirstProcessTimer - 1;
            for (int i = 0; i < reserved; i++)
            {
                clockBound.Add(int.MaxValue);
            }
            Dictionary<int, int> mapping = new Dictionary<int, int>();
            RTSProcess renamed = process.SetTimer(env, clockBound, mapping);
            zone.RenameTimers(mapping, reserved);
            int ceiling = 0;
            for (int id = reserved + 1; id <= clockBound.Count; id++)
            {
                if (!zone.HasTimer(id))
                {
                    zone.AddTimer((byte)id);
                }
                ceiling = System.Math.Max(ceiling, clockBound[id - 1]);
            }
            if (reserved == 0 && ceiling < int.MaxValue)
            {
                zone.Extrapolate(ceiling);
            }
            result = zone;
            return renamed;
        }

        /// <summary>
        /// The successors in the zone graph. The steps of an atomic block (IsAtomic) go
        /// before all others; an urgent step (IsUrgent, an atomic one, or a tau step when
        /// RTSAssertionRefinementTime.TauUrgency is set) that is enabled without delay lets no
        /// time pass, so then every step is taken at once.
        /// </summary>
        public List<RTSConfiguration> MakeOneMoveLocal()
        {
            if (!IsNormalized)
            {
                SetTimer();
            }
            List<RTSConfiguration> result = new List<RTSConfiguration>();
            DBM zone = DBM.Clone();
            zone.Delay();
            Process.CalculateIdleTime(this, zone);
            if (!zone.IsConsistent)
            {
                return result;
            }
            ZoneConfiguration now = new ZoneConfiguration(Process, Event, DisplayName, GlobalEnv, IsDataOperation, zone);
            now.IsAtomic = IsAtomic;
            List<ZoneConfiguration> steps = Process.MoveOneStep(now);
            bool atomic = steps.Exists(s => s.IsAtomic && s.DBM.IsConsistent);
            bool urgent = steps.Exists(s => (s.IsUrgent || s.IsAtomic || (s.Event == Common.Classes.Ultility.Ultility.TAU && Assertions.RTSAssertionRefinementTime.TauUrgency)) && AtOnce(s.DBM).IsConsistent);
            foreach (ZoneConfiguration step in steps)
            {
                DBM stepZone = urgent ? AtOnce(step.DBM) : step.DBM;
                if (!stepZone.IsConsistent || (atomic && !step.IsAtomic))
                {
                    continue;
                }
                List<int> clockBound = new List<int>();
                RTSProcess process = NumberClocks(step.Process, step.GlobalEnv, stepZone.Clone(), clockBound, out DBM entry);
                RTSConfiguration next = new RTSConfiguration(process, step.Event, step.DisplayName, step.GlobalEnv, step.IsDataOperation, entry, step.Probability, step.DisIndex);
                next.IsAtomic = step.IsAtomic;
                next.IsNormalized = true;
                result.Add(next);
            }
            return result;
        }

        /// <summary>
        /// The part of a step's zone that is reached without delay from this state.
        /// </summary>
        private DBM AtOnce(DBM stepZone)
        {
            DBM zone = stepZone.Clone();
            zone.Conjunction(DBM);
            return zone;
        }

        /// <summary>
        /// The successors, as the probabilistic assertions read them; IsDeadLock tells whether
        /// there is none.
        /// </summary>
        public List<ZoneConfiguration> MakeOneMoveLocalList()
        {
            List<ZoneConfiguration> steps = new List<ZoneConfiguration>(MakeOneMoveLocal());
            IsDeadLock = steps.Count == 0;
            return steps;
        }

        public List<RTSConfiguration> MakeOneMoveLocal(string evt)
        {
            List<RTSConfiguration> result = new List<RTSConfiguration>();
            foreach (RTSConfiguration step in MakeOneMoveLocal())
            {
                if (step.Event == evt)
                {
                    result.Add(step);
                }
            }
            return result;
        }

        protected override IEnumerable<ConfigurationBase> Successors()
        {
            return MakeOneMoveLocal().ToArray();
        }

        /// <summary>
        /// Whether the state may let time pass: it is not urgent, and no clock runs or its
        /// invariant leaves a delay.
        /// </summary>
        public bool IsTimeConsuming
        {
            get
            {
                if (DBM.IsUrgent)
                {
                    return false;
                }
                if (DBM.Timers.Count == 0)
                {
                    return true;
                }
                DBM zone = DBM.Clone();
                zone.Delay();
                Process.CalculateIdleTime(this, zone);
                return zone.IsConsistent && !zone.IsSubSetOf(DBM);
            }
        }

        public override string GetID()
        {
            if (ConfigID == null)
            {
                ConfigID = base.GetID();
            }
            return ConfigID;
        }
    }
}
