using System.Collections.Generic;
using OBLAVIK.Common.Classes.Assertion;
using OBLAVIK.Common.Classes.Expressions;
using OBLAVIK.Common.Classes.LTS;

namespace OBLAVIK.SCSP.LTS
{
    /// <summary>
    /// A reference to a named process (P in "Q = a -&gt; P;"): it takes the steps of its
    /// definition's process. Def is set by the tree walker once every definition is known.
    /// </summary>
    public sealed class DefinitionRef : Process
    {
        public string Name;
        public Definition Def;

        public DefinitionRef(string name)
        {
            Name = name;
            ProcessID = DataStore.DataManager.InitializeProcessID(name);
        }

        public override void MoveOneStep(Valuation GlobalEnv, List<Configuration> list)
        {
            ((Process)Def.Process).MoveOneStep(GlobalEnv, list);
        }

        public override string ToString()
        {
            return Name;
        }
    }
}
