using System.Collections;
using System.Collections.Generic;
using OBLAVIK.Common.Classes.Assertion;
using OBLAVIK.Common.Classes.Expressions;
using OBLAVIK.Common.Classes.Expressions.ExpressionClass;
using OBLAVIK.Common.Classes.DataStructure;
using OBLAVIK.RTS.LTS;

namespace OBLAVIK.RTS.Assertions
{
    /// <summary>
    /// The table of real-time process terms of the model being checked (process IDs by text, and
    /// the instantiated definitions, which DefinitionRef builds once per argument list). A new
    /// model starts with a new table (Reset).
    /// </summary>
    public class RTSDataStore : DataStore
    {
        public static new RTSDataStore DataManager = new RTSDataStore();

        public new StringDictionary<RTSProcess> DefinitionInstanceDatabase = new StringDictionary<RTSProcess>(1024);

        /// <summary>
        /// The declared ranges of the variables (var x : {lo..hi}), by name.
        /// </summary>
        public Dictionary<string, int[]> VariableRanges = new Dictionary<string, int[]>();

        /// <summary>
        /// Throws when a variable of env (or an element of an array) is out of its declared range
        /// after the program.
        /// </summary>
        public void CheckRanges(Valuation env, object program)
        {
            foreach (KeyValuePair<string, int[]> range in VariableRanges)
            {
                if (env.Variables == null || !env.Variables.ContainsKey(range.Key))
                {
                    continue;
                }
                ExpressionValue value = env.Variables[range.Key];
                RecordValue record = value as RecordValue;
                foreach (object element in record != null ? (IEnumerable)record.Associations : new[] { value })
                {
                    IntConstant number = element as IntConstant;
                    if (number != null && (number.Value < range.Value[0] || number.Value > range.Value[1]))
                    {
                        throw new VariableValueOutOfRangeException("Variable " + range.Key + "'s current value " + value + " is out of the range {" + range.Value[0] + ".." + range.Value[1] + "} after " + program + ".");
                    }
                }
            }
        }

        public static void Reset()
        {
            DataManager = new RTSDataStore();
        }
    }
}
