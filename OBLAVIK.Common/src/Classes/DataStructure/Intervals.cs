using System.Collections.Generic;

namespace OBLAVIK.Common.Classes.DataStructure
{
    /// <summary>
    /// A set of integer points given as closed intervals [lowerbounds[i], upperbounds[i]] (the two
    /// lists run in parallel), e.g. the times at which a timed event may happen.
    /// </summary>
    public class Intervals
    {
        public List<int> lowerbounds = new List<int>();
        public List<int> upperbounds = new List<int>();

        /// <summary>
        /// Adds [lower, upper], merged with the intervals it overlaps or touches.
        /// </summary>
        public void AddInterval(int lower, int upper)
        {
            for (int i = lowerbounds.Count - 1; i >= 0; i--)
            {
                if (lowerbounds[i] <= upper + 1 && lower <= upperbounds[i] + 1)
                {
                    lower = System.Math.Min(lower, lowerbounds[i]);
                    upper = System.Math.Max(upper, upperbounds[i]);
                    lowerbounds.RemoveAt(i);
                    upperbounds.RemoveAt(i);
                }
            }
            lowerbounds.Add(lower);
            upperbounds.Add(upper);
        }

        /// <summary>
        /// Whether every point of [lower, upper] is in the set.
        /// </summary>
        public bool ContainsInterval(int lower, int upper)
        {
            for (int i = 0; i < lowerbounds.Count; i++)
            {
                if (lowerbounds[i] <= lower && upper <= upperbounds[i])
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// "[1,3] [5,∞]"; an upper bound int.MaxValue is unbounded (∞); no interval gives "[]".
        /// </summary>
        public override string ToString()
        {
            if (lowerbounds.Count == 0)
            {
                return "[]";
            }
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            for (int i = 0; i < lowerbounds.Count; i++)
            {
                sb.Append(i > 0 ? " [" : "[").Append(lowerbounds[i]).Append(",").Append(upperbounds[i] == int.MaxValue ? "∞" : upperbounds[i].ToString()).Append("]");
            }
            return sb.ToString();
        }
    }
}
