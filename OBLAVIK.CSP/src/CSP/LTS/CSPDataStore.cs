using System.Collections.Generic;
using OBLAVIK.Common.Classes.Assertion;
using OBLAVIK.Common.Classes.DataStructure;
using OBLAVIK.Common.Classes.Expressions;
using OBLAVIK.Common.Classes.Expressions.ExpressionClass;

namespace OBLAVIK.CSP.LTS
{
    /// <summary>
    /// The table of CSP process terms of the model being checked (process IDs by text, and the
    /// instantiated definitions, which DefinitionRef builds once per argument list), with the
    /// declared ranges of the global variables. Each specification owns one (SharedDataObjects);
    /// DataManager is the one of the specification that holds the shared data.
    /// </summary>
    public class CSPDataStore : DataStore
    {
        public static new CSPDataStore DataManager = new CSPDataStore();

        public new StringDictionary<CSPProcess> DefinitionInstanceDatabase = new StringDictionary<CSPProcess>(1024);

        /// <summary>
        /// var x : {lo..hi}: the bounds lo and hi by variable name (for an array, of each element).
        /// </summary>
        public Dictionary<string, int[]> VariableRanges = new Dictionary<string, int[]>();

        /// <summary>
        /// Throws when a variable of env has left the range it is declared with (after the
        /// program that changed it).
        /// </summary>
        public void CheckRanges(Valuation env, Expression program)
        {
            foreach (KeyValuePair<string, int[]> range in VariableRanges)
            {
                if (env.Variables == null || !env.Variables.ContainsKey(range.Key))
                {
                    continue;
                }
                ExpressionValue value = env.Variables[range.Key];
                ExpressionValue[] values = value is RecordValue ? ((RecordValue)value).Associations : new ExpressionValue[] { value };
                foreach (ExpressionValue v in values)
                {
                    IntConstant i = v as IntConstant;
                    if (i != null && (i.Value < range.Value[0] || i.Value > range.Value[1]))
                    {
                        throw new VariableValueOutOfRangeException("Variable " + range.Key + "'s current value " + value + " is out of the range {" + range.Value[0] + ".." + range.Value[1] + "} after " + program + ".");
                    }
                }
            }
        }
    }
}
