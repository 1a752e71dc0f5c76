/*
 * Models the get method of a synchronous channel whose printed text comes from Parent. Its
 * identity is UniqueID alone, which is the only part fed into the process ID. As a process it
 * publishes a fresh copy of itself once and stops. Calling it as a method yields NoValue whatever
 * the arguments.
 */
using System.Collections.Generic;
using OBLAVIK.Common.Classes.LTS;
using OBLAVIK.ORC.ModelChecking;
using OBLAVIK.ORC.Ultility;
using OBLAVIK.ORC.LTS;

namespace OBLAVIK.ORC.LTS
{
    public class SyncChannelGetProcess : ORCProcessBase, IDotMethod
    {
        public ORCProcessBase Parent;
        public string UniqueID;

        public SyncChannelGetProcess(string uniqueID, ORCProcessBase parent)
        {
            Parent = parent;
            UniqueID = uniqueID;
            ProcessID = OBLAVIK.Common.Classes.Assertion.DataStore.DataManager.InitializeProcessID("`b71" + UniqueID);
        }

        public override List<Configuration> MoveOneStep(Configuration eStep)
        {
            var configurations = new List<Configuration>();

            // The label wraps the text in another pair of parentheses, giving "!((" + Parent +
            // ".get))".
            configurations.Add(new ORCConfiguration(new Stop(), new SyncChannelGetProcess(UniqueID, Parent), "!(" + this + ")", null, eStep.GlobalEnv));

            return configurations;
        }

        public override OBLAVIK.ORC.Ultility.HashSet<string> FreeVariables()
        {
            OBLAVIK.ORC.Ultility.HashSet<string> returnVarSet = new OBLAVIK.ORC.Ultility.HashSet<string>();
            return returnVarSet;
        }

        public override ORCProcessBase ClearConstant(Dictionary<string, ORCProcessBase> constMapping)
        {
            // Parent is not cleaned; the copy keeps the same Parent reference.
            return new SyncChannelGetProcess(UniqueID, Parent);
        }

        public override string ToString()
        {
            return "(" + Parent + ".get)";
        }

        public ORCProcessBase MethodCall(ORCProcessBase[] arguments, ORCValuation val)
        {
            return new NoValue();
        }
    }
}
