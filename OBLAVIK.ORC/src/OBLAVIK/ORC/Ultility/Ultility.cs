using System.Collections.Generic;
using OBLAVIK.ORC.LTS;

namespace OBLAVIK.ORC.Ultility
{
    /// <summary>
    /// Helpers of the Orc module: the shared-data lock and the pattern-variable tables.
    /// </summary>
    public static class Ultility
    {
        /// <summary>
        /// Whether the shared (static) model data may be replaced by a new parse: false while a
        /// verification or simulation holds it.
        /// </summary>
        public static bool GrabSharedDataLock()
        {
            return OBLAVIK.Common.Classes.Ultility.Ultility.GrabSharedDataLock();
        }

        /// <summary>
        /// Adds the variable references of db2 to db, joining the lists of a name found in both.
        /// </summary>
        public static void JoinVarDatabase(ref Dictionary<string, List<Variable>> db, Dictionary<string, List<Variable>> db2)
        {
            foreach (KeyValuePair<string, List<Variable>> pair in db2)
            {
                List<Variable> refs;
                if (db.TryGetValue(pair.Key, out refs))
                {
                    refs.AddRange(pair.Value);
                }
                else
                {
                    db.Add(pair.Key, new List<Variable>(pair.Value));
                }
            }
        }
    }
}
