/*
 * Holds a boolean literal as an Orc constant whose process ID is built from a shared prefix, "b"
 * and the value, so true and false get different IDs.
 */
using static OBLAVIK.Common.Classes.Assertion.DataStore;
using OBLAVIK.ORC.Ultility;

namespace OBLAVIK.ORC.LTS
{
    /// <summary>
    /// A boolean constant (true, false). See ConstantValue.
    /// </summary>
    public sealed class BoolConstant : ConstantValue
    {
        public bool Value;

        public BoolConstant(bool value)
        {
            Value = value;
            ProcessID = DataManager.InitializeProcessID(ORCConstant.DISTINCTVAR + "b" + value);
        }

        /// <summary>
        /// The match is exact and case-sensitive: only "true" gives true, while "True", "1" or
        /// "yes" all give false.
        /// </summary>
        public BoolConstant(string value) : this(value == "true")
        {
        }

        public override string ToString()
        {
            return Value ? "true" : "false";
        }
    }
}
