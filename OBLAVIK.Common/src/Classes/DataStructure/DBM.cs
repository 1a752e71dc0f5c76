using System;
using System.Collections.Generic;
using System.Text;

namespace OBLAVIK.Common.Classes.DataStructure
{
    /// <summary>
    /// The relation of a clock to a constant in DBM.AddConstraint (two namings, one meaning).
    /// </summary>
    public enum TimerOperationType
    {
        GreaterThanOrEqualTo,
        LessThanOrEqualTo,
        Equals,
        ISBIGGEROREQUAL = GreaterThanOrEqualTo,
        ISSMALLERTHANOREQUAL = LessThanOrEqualTo,
    }

    /// <summary>
    /// A zone: a convex set of clock valuations given as a difference-bound matrix. The clocks
    /// are named by timer IDs (Timers[i-1] is row/column i; row/column 0 is the reference clock
    /// that is always 0), and Matrix[i, j] is the least upper bound of x_i - x_j, Infinity when
    /// there is none. All bounds are non-strict (x &lt;= c, x &gt;= c). The matrix is kept closed
    /// (every bound as tight as the others imply), so bounds can be read off directly and two
    /// equal zones give the same ID.
    /// A DBM without clocks is the zone of all times, the neutral element of Conjunction.
    /// </summary>
    public class DBM
    {
        public const int Infinity = int.MaxValue;

        /// <summary>
        /// The timer IDs of the clocks, in the order of their rows.
        /// </summary>
        public List<byte> Timers = new List<byte>();

        private int[,] Matrix = new int[1, 1];

        /// <summary>
        /// Set by AddUrgency: the next Delay lets no time pass.
        /// </summary>
        public bool IsUrgent;

        public DBM()
        {
        }

        public DBM Clone()
        {
            DBM dbm = new DBM();
            dbm.Timers = new List<byte>(Timers);
            dbm.Matrix = (int[,])Matrix.Clone();
            dbm.IsUrgent = IsUrgent;
            return dbm;
        }

        private int Size
        {
            get { return Timers.Count + 1; }
        }

        private static int Add(int a, int b)
        {
            if (a == Infinity || b == Infinity)
            {
                return Infinity;
            }
            return a + b;
        }

        /// <summary>
        /// The row of the timer, or -1 when the zone has no such clock.
        /// </summary>
        private int IndexOf(int timerID)
        {
            int i = Timers.IndexOf((byte)timerID);
            return i < 0 ? -1 : i + 1;
        }

        public bool HasTimer(int timerID)
        {
            return IndexOf(timerID) > 0;
        }

        /// <summary>
        /// Starts clock timerID at 0 now; a clock already there is reset.
        /// </summary>
        public void AddTimer(byte timerID)
        {
            if (IndexOf(timerID) < 0)
            {
                int n = Size;
                int[,] m = new int[n + 1, n + 1];
                for (int i = 0; i < n; i++)
                {
                    for (int j = 0; j < n; j++)
                    {
                        m[i, j] = Matrix[i, j];
                    }
                }
                Matrix = m;
                Timers.Add(timerID);
            }
            ResetTimer(timerID);
        }

        /// <summary>
        /// Sets clock timerID to 0 (x := 0); it then relates to the others as the reference clock
        /// does. A clock the zone lacks is added.
        /// </summary>
        public void ResetTimer(byte timerID)
        {
            int k = IndexOf(timerID);
            if (k < 0)
            {
                AddTimer(timerID);
                return;
            }
            for (int j = 0; j < Size; j++)
            {
                Matrix[k, j] = Matrix[0, j];
                Matrix[j, k] = Matrix[j, 0];
            }
            Matrix[k, k] = 0;
            Matrix[k, 0] = 0;
            Matrix[0, k] = 0;
        }

        /// <summary>
        /// Drops the clock timerID (its constraints on the other clocks stay implied in them).
        /// </summary>
        public void RemoveTimer(byte timerID)
        {
            int k = IndexOf(timerID);
            if (k < 0)
            {
                return;
            }
            int n = Size;
            int[,] m = new int[n - 1, n - 1];
            for (int i = 0, a = 0; i < n; i++)
            {
                if (i == k)
                {
                    continue;
                }
                for (int j = 0, b = 0; j < n; j++)
                {
                    if (j == k)
                    {
                        continue;
                    }
                    m[a, b] = Matrix[i, j];
                    b++;
                }
                a++;
            }
            Matrix = m;
            Timers.RemoveAt(k - 1);
        }

        /// <summary>
        /// Keeps only the clocks in timers (those still in use) and drops the others.
        /// </summary>
        public void KeepTimers(List<byte> timers)
        {
            foreach (byte t in new List<byte>(Timers))
            {
                if (!timers.Contains(t))
                {
                    RemoveTimer(t);
                }
            }
        }

        /// <summary>
        /// Renames the clocks above keepBelow by mapping (old ID to new ID, all at once) and drops
        /// those mapping does not name; the clocks up to keepBelow stay as they are.
        /// </summary>
        public void RenameTimers(Dictionary<int, int> mapping, int keepBelow)
        {
            foreach (byte t in new List<byte>(Timers))
            {
                if (t > keepBelow && !mapping.ContainsKey(t))
                {
                    RemoveTimer(t);
                }
            }
            for (int i = 0; i < Timers.Count; i++)
            {
                if (Timers[i] > keepBelow)
                {
                    Timers[i] = (byte)mapping[Timers[i]];
                }
            }
        }

        /// <summary>
        /// Lets time pass: every clock may grow by the same amount, without upper limit. After
        /// AddUrgency no time passes (once).
        /// </summary>
        public void Delay()
        {
            if (IsUrgent)
            {
                IsUrgent = false;
                return;
            }
            for (int i = 1; i < Size; i++)
            {
                Matrix[i, 0] = Infinity;
            }
        }

        /// <summary>
        /// A copy in which the next Delay lets no time pass: the state must move on at once.
        /// </summary>
        public DBM AddUrgency()
        {
            DBM dbm = Clone();
            dbm.IsUrgent = true;
            return dbm;
        }

        /// <summary>
        /// Adds x_timerID &gt;= value, &lt;= value or == value. A clock the zone lacks is not
        /// constrained.
        /// </summary>
        public void AddConstraint(int timerID, TimerOperationType op, int value)
        {
            int k = IndexOf(timerID);
            if (k < 0)
            {
                return;
            }
            if (op != TimerOperationType.GreaterThanOrEqualTo)
            {
                Tighten(k, 0, value);
            }
            if (op != TimerOperationType.LessThanOrEqualTo)
            {
                Tighten(0, k, -value);
            }
        }

        /// <summary>
        /// Adds x_i - x_j &lt;= bound and closes the matrix again (in O(n^2), the rest being closed).
        /// </summary>
        private void Tighten(int i, int j, int bound)
        {
            if (bound >= Matrix[i, j])
            {
                return;
            }
            Matrix[i, j] = bound;
            int n = Size;
            for (int a = 0; a < n; a++)
            {
                for (int b = 0; b < n; b++)
                {
                    int viaEdge = Add(Add(Matrix[a, i], bound), Matrix[j, b]);
                    if (viaEdge < Matrix[a, b])
                    {
                        Matrix[a, b] = viaEdge;
                    }
                }
            }
        }

        /// <summary>
        /// Intersects this zone with dbm. A clock of dbm that this zone lacks is added first,
        /// unconstrained.
        /// </summary>
        public void Conjunction(DBM dbm)
        {
            foreach (byte t in dbm.Timers)
            {
                if (IndexOf(t) < 0)
                {
                    int n = Size;
                    int[,] m = new int[n + 1, n + 1];
                    for (int i = 0; i <= n; i++)
                    {
                        for (int j = 0; j <= n; j++)
                        {
                            m[i, j] = (i < n && j < n) ? Matrix[i, j] : Infinity;
                        }
                        if (i < n)
                        {
                            // x_new >= 0, so x_i - x_new is bounded as x_i is
                            m[i, n] = Matrix[i, 0];
                        }
                    }
                    m[n, n] = 0;
                    Matrix = m;
                    Timers.Add(t);
                }
            }
            for (int i = 0; i < dbm.Size; i++)
            {
                int a = i == 0 ? 0 : IndexOf(dbm.Timers[i - 1]);
                for (int j = 0; j < dbm.Size; j++)
                {
                    int b = j == 0 ? 0 : IndexOf(dbm.Timers[j - 1]);
                    if (dbm.Matrix[i, j] < Matrix[a, b])
                    {
                        Tighten(a, b, dbm.Matrix[i, j]);
                    }
                }
            }
            IsUrgent = IsUrgent || dbm.IsUrgent;
        }

        /// <summary>
        /// Whether the zone holds any clock valuation at all.
        /// </summary>
        public bool IsConsistent
        {
            get
            {
                for (int i = 0; i < Size; i++)
                {
                    if (Matrix[i, i] < 0)
                    {
                        return false;
                    }
                }
                return true;
            }
        }

        /// <summary>
        /// Whether every valuation of this zone is in dbm (both over the same clocks).
        /// </summary>
        public bool IsSubSetOf(DBM dbm)
        {
            for (int i = 0; i < dbm.Size; i++)
            {
                int a = i == 0 ? 0 : IndexOf(dbm.Timers[i - 1]);
                for (int j = 0; j < dbm.Size; j++)
                {
                    int b = j == 0 ? 0 : IndexOf(dbm.Timers[j - 1]);
                    if (a < 0 || b < 0 || Matrix[a, b] > dbm.Matrix[i, j])
                    {
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Widens the bounds beyond ceiling (the largest constant a clock is compared with), so
        /// zones that differ only there become one and the zone graph stays finite.
        /// </summary>
        public void Extrapolate(int ceiling)
        {
            bool changed = false;
            for (int i = 0; i < Size; i++)
            {
                for (int j = 0; j < Size; j++)
                {
                    if (i != j && Matrix[i, j] != Infinity && Matrix[i, j] > ceiling)
                    {
                        Matrix[i, j] = Infinity;
                        changed = true;
                    }
                    else if (i != j && Matrix[i, j] < -ceiling)
                    {
                        Matrix[i, j] = -ceiling;
                        changed = true;
                    }
                }
            }
            if (changed)
            {
                Close();
            }
        }

        private void Close()
        {
            int n = Size;
            for (int k = 0; k < n; k++)
            {
                for (int i = 0; i < n; i++)
                {
                    for (int j = 0; j < n; j++)
                    {
                        int via = Add(Matrix[i, k], Matrix[k, j]);
                        if (via < Matrix[i, j])
                        {
                            Matrix[i, j] = via;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The least value clock timerID can have in the zone (0 when there is no such clock).
        /// </summary>
        public int GetTimerLower(int timerID)
        {
            int k = IndexOf(timerID);
            return k < 0 ? 0 : -Matrix[0, k];
        }

        /// <summary>
        /// The greatest value clock timerID can have, Infinity (int.MaxValue) when unbounded.
        /// </summary>
        public int GetTimerUpper(int timerID)
        {
            int k = IndexOf(timerID);
            return k < 0 ? Infinity : Matrix[k, 0];
        }

        /// <summary>
        /// The bounds of clock 1, the global clock of the timed refinement check (time since the
        /// last visible event).
        /// </summary>
        public int GetGTimerLower()
        {
            return GetTimerLower(1);
        }

        public int GetGTimerUpper()
        {
            return GetTimerUpper(1);
        }

        /// <summary>
        /// Adds the range of values of clock timerID to intervals.
        /// </summary>
        public void GetClockInterval(int timerID, Intervals intervals)
        {
            intervals.AddInterval(GetTimerLower(timerID), GetTimerUpper(timerID));
        }

        /// <summary>
        /// The state identity of the zone: the clocks in ID order and their closed bounds.
        /// </summary>
        public string GetID()
        {
            List<byte> order = new List<byte>(Timers);
            order.Sort();
            StringBuilder sb = new StringBuilder(IsUrgent ? "U" : "");
            foreach (byte t in order)
            {
                sb.Append("c").Append(t);
            }
            sb.Append(":");
            for (int i = 0; i <= order.Count; i++)
            {
                int a = i == 0 ? 0 : IndexOf(order[i - 1]);
                for (int j = 0; j <= order.Count; j++)
                {
                    int b = j == 0 ? 0 : IndexOf(order[j - 1]);
                    if (a != b)
                    {
                        int v = Matrix[a, b];
                        sb.Append(v == Infinity ? "~" : v.ToString()).Append(",");
                    }
                }
            }
            return sb.ToString();
        }

        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            foreach (byte t in Timers)
            {
                int upper = GetTimerUpper(t);
                if (sb.Length > 0)
                {
                    sb.Append(", ");
                }
                sb.Append(GetTimerLower(t)).Append("<=c").Append(t).Append("<=").Append(upper == Infinity ? "∞" : upper.ToString());
            }
            return sb.ToString();
        }
    }
}
