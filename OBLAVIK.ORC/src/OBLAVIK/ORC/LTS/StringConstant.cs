using static OBLAVIK.Common.Classes.Assertion.DataStore;
using OBLAVIK.ORC.Ultility;

namespace OBLAVIK.ORC.LTS
{
    /// <summary>
    /// A string constant (the text without its quotes). See ConstantValue.
    /// </summary>
    public sealed class StringConstant : ConstantValue
    {
        public string Value;

        public StringConstant(string value)
        {
            Value = value;
            ProcessID = DataManager.InitializeProcessID(ORCConstant.DISTINCTVAR + "s" + value);
        }

        public override string ToString()
        {
            return "\"" + Value + "\"";
        }
    }
}
