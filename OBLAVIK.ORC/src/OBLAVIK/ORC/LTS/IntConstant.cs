/*
 * Holds an integer literal as an Orc constant whose process ID is built from a shared prefix, "i"
 * and the number.
 */
using static OBLAVIK.Common.Classes.Assertion.DataStore;
using OBLAVIK.ORC.Ultility;

namespace OBLAVIK.ORC.LTS
{
    /// <summary>
    /// An integer constant. See ConstantValue.
    /// </summary>
    public sealed class IntConstant : ConstantValue
    {
        public int Value;

        public IntConstant(int value)
        {
            Value = value;
            ProcessID = DataManager.InitializeProcessID(ORCConstant.DISTINCTVAR + "i" + value);
        }

        /// <summary>
        /// int.Parse throws on text that is not an int. For example, "abc" gives a FormatException
        /// and "3000000000" gives an OverflowException.
        /// </summary>
        public IntConstant(string value) : this(int.Parse(value))
        {
        }

        public override string ToString()
        {
            return Value.ToString();
        }
    }
}
