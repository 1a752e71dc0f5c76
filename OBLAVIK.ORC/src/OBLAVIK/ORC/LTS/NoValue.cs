/*
 * Represents a result that carries no data. It counts as a value, so an enclosing list treats it
 * as finished, yet it has no moves and no free variables, and it prints as an empty string.
 * SyncChannelPutProcess.MethodCall returns it.
 */
using System.Collections.Generic;
using OBLAVIK.Common.Classes.Expressions.ExpressionClass;
using OBLAVIK.Common.Classes.LTS;
using OBLAVIK.Common.Classes.Expressions;
using OBLAVIK.ORC.Ultility;
using OBLAVIK.Common.Classes.Assertion;
using static OBLAVIK.Common.Classes.Assertion.DataStore;

namespace OBLAVIK.ORC.LTS
{
	/// <summary>
	/// Description of NoValue.
	/// </summary>
    public sealed class NoValue : ORCProcessBase
    {
        public NoValue()
        {
            // Every instance passes the same fixed key.
            ProcessID = DataManager.InitializeProcessID("`n9");
        }

        public override bool IsValue()
        {
            return true;
        }
       
        public override ORCProcessBase ClearConstant(Dictionary<string, ORCProcessBase> constMapping)
        {
            return this;
        }

        public override string ToString()
        {
            return "";
        }

        #region ORC Model checking

     

        public override List<Configuration> MoveOneStep(Configuration eStep)
        {
            // There are no successors even though IsValue is true; the enclosing List publishes
            // once all its elements are values.
            return new List<Configuration>(0);
        }

       

     
        public override OBLAVIK.ORC.Ultility.HashSet<string> FreeVariables()
        {
            OBLAVIK.ORC.Ultility.HashSet<string> hashset = new OBLAVIK.ORC.Ultility.HashSet<string>();
            return hashset;
        }
        #endregion
        

    }
}
