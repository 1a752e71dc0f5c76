using System.Collections.Generic;
using OBLAVIK.Common.Classes.LTS;
using static OBLAVIK.Common.Classes.Assertion.DataStore;
using OBLAVIK.ORC.Ultility;

namespace OBLAVIK.ORC.LTS
{
    /// <summary>
    /// The name of a method in a dot call (c.get(), r.write(1)): c is called with the method
    /// first, which gives the method object, and that is called with the arguments.
    /// </summary>
    public sealed class SiteMethod : ORCProcessBase
    {
        public string Name;

        public SiteMethod(string name)
        {
            Name = name;
            ProcessID = DataManager.InitializeProcessID(ORCConstant.SITE_METHOD_CONST + name);
        }

        public override bool IsValue()
        {
            return true;
        }

        public override List<Configuration> MoveOneStep(Configuration eStep)
        {
            return new List<Configuration>(0);
        }

        public override OBLAVIK.ORC.Ultility.HashSet<string> FreeVariables()
        {
            return new OBLAVIK.ORC.Ultility.HashSet<string>();
        }

        public override ORCProcessBase ClearConstant(Dictionary<string, ORCProcessBase> constMapping)
        {
            return this;
        }

        public override string ToString()
        {
            return "." + Name;
        }
    }
}
