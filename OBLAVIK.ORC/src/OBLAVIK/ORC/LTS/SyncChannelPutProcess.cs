/*
 * Represents the put method of the channel object Parent, identified by UniqueID. Used as a
 * process, it takes one step to Stop and publishes a fresh copy of itself. Invoked as a dot method
 * through MethodCall, it ignores its arguments and yields NoValue.
 */
using System.Collections.Generic;
using OBLAVIK.Common.Classes.Expressions.ExpressionClass;
using OBLAVIK.Common.Classes.LTS;
using OBLAVIK.Common.Classes.DataStructure;
using static OBLAVIK.Common.Classes.Assertion.DataStore;
using OBLAVIK.Common.Classes.Expressions;
using OBLAVIK.ORC.ModelChecking;
using OBLAVIK.ORC.Ultility;

namespace OBLAVIK.ORC.LTS
{
	/// <summary>
	/// Description of SyncChannelPutProcess.
	/// </summary>
    public class SyncChannelPutProcess : ORCProcessBase, IDotMethod
    {
        public ORCProcessBase Parent;
        public string UniqueID;

        public SyncChannelPutProcess(string uniqueID, ORCProcessBase parent)
        {
            this.Parent = parent;
            this.UniqueID = uniqueID;
            // The key depends only on UniqueID, not on Parent.
            this.ProcessID = DataManager.InitializeProcessID("`b72" + UniqueID);
        }

        public override List<Configuration> MoveOneStep(Configuration eStep)
        {
            List<Configuration> lst = new List<Configuration>();

            // The event text is ! followed by this process's printed form, so for parent c the
            // event is !((c.put)).
            lst.Add(new ORCConfiguration(new Stop(), 
                new SyncChannelPutProcess(UniqueID, Parent), "!(" + this + ")", null, eStep.GlobalEnv));

            return lst;
        }
     
        public override OBLAVIK.ORC.Ultility.HashSet<string> FreeVariables()
        {
            OBLAVIK.ORC.Ultility.HashSet<string> hashset = new OBLAVIK.ORC.Ultility.HashSet<string>();
            
            return hashset;
        }

    
        public override ORCProcessBase ClearConstant(Dictionary<string, ORCProcessBase> constMapping)
        {
            // Parent is carried over as it is, and the mapping is not applied to it.
            return new SyncChannelPutProcess(UniqueID, Parent);
        }

        public override string ToString()
        {
            return "(" + Parent + ".put)";
        }

        public ORCProcessBase MethodCall(ORCProcessBase[] arguments, ORCValuation val)
        {
            // The arguments and the valuation are not read.
            return new NoValue();
        }
    }
}
