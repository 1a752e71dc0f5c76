/*
 * Represents the null constant, whose process ID is a fixed constant and whose text is "null".
 */
using static OBLAVIK.Common.Classes.Assertion.DataStore;
using OBLAVIK.ORC.Ultility;

namespace OBLAVIK.ORC.LTS
{
    /// <summary>
    /// The constant null. See ConstantValue.
    /// </summary>
    public sealed class NullConstant : ConstantValue
    {
        public NullConstant()
        {
            ProcessID = DataManager.InitializeProcessID(ORCConstant.NULLCONST);
        }

        public override string ToString()
        {
            return "null";
        }
    }
}
