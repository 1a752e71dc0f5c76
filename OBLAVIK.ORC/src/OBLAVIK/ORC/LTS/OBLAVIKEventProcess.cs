/*
 * Represents a process that raises a named event carrying a published value and a tuple of global
 * assignments, then stops. Its single move builds one configuration whose process is Stop, whose
 * event label is the text of EventName, and whose environment comes from the current global
 * environment through GetVariableClone. The assignment tuple is then run against that new
 * configuration. It reports no active timers, and SetTimer offers no rewrite.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using static OBLAVIK.Common.Classes.Assertion.DataStore;
using OBLAVIK.Common.Classes.DataStructure;
using OBLAVIK.Common.Classes.LTS;
using OBLAVIK.Common.Classes.Expressions;
using OBLAVIK.Common.Classes.Expressions.ExpressionClass;
using OBLAVIK.ORC.Ultility;
using ORCUltility = OBLAVIK.ORC.Ultility;

namespace OBLAVIK.ORC.LTS
{
    public sealed class OBLAVIKEventProcess : ORCProcessBase
    {       
        public ORCProcessBase PublishedValue;
        public ORCProcessBase EventName;
        public ORCProcessBase GlobalAssignmentTuple;

        public OBLAVIKEventProcess(ORCProcessBase publishedValue, ORCProcessBase eventName, ORCProcessBase globalAssignmentTuple)
        {
            this.PublishedValue = publishedValue;
            this.EventName = eventName;
            this.GlobalAssignmentTuple = globalAssignmentTuple;

            // Unlike the other composite terms, the ID joins the children's ToString text rather
            // than their ProcessIDs: the OBLAVIK_EVENT_PROCESS prefix, then the published value,
            // then the event name and the tuple, each of the last two preceded by DELIM.
            StringBuilder id = new StringBuilder(50);
            id.Append(ORCConstant.OBLAVIK_EVENT_PROCESS);
            id.Append(PublishedValue);
            id.Append(ORCConstant.DELIM);
            id.Append(eventName);
            id.Append(ORCConstant.DELIM);
            id.Append(globalAssignmentTuple);
            this.ProcessID = DataManager.InitializeProcessID(id.ToString());
        }

        public override bool IsValue()
        {
            return false;
        }
        #region ORC-Specific Methods
        /// <summary>
        /// EventName is not part of the result; only the published value and the assignment tuple
        /// contribute names.
        /// </summary>
        public override ORCUltility.HashSet<string> FreeVariables()
        {
            ORCUltility.HashSet<string> vars = new ORCUltility.HashSet<string>();
            vars = vars.Union(this.PublishedValue.FreeVariables());
            vars = vars.Union(this.GlobalAssignmentTuple.FreeVariables());
            return vars;
        }
        #endregion

        #region Override Methods
        public override List<Configuration> MoveOneStep(Configuration eStep)
        {
            List<Configuration> nextConfig = new List<Configuration>();
            Valuation env = eStep.GlobalEnv.GetVariableClone();
            
            // EventName must be a StringConstant and eStep an ORCConfiguration. The incoming
            // hidden event is carried over unchanged, and c gets the environment from
            // GetVariableClone rather than eStep.GlobalEnv itself.
            ORCConfiguration c = new ORCConfiguration(new Stop(), this.PublishedValue, (this.EventName as StringConstant).Value, (eStep as ORCConfiguration).HidenEvent, env);
            // The list this call returns is discarded, so whatever the tuple does has to happen
            // through c itself.
            this.GlobalAssignmentTuple.MoveOneStep(c);
            nextConfig.Add(c);
            return nextConfig;
        }

        public override List<Configuration> MoveOneStep(Configuration eStep, string evt)
        {
            throw new NotImplementedException();
        }

        public override ORCProcessBase ClearConstant(Dictionary<string, ORCProcessBase> constMapping)
        {
            return new OBLAVIKEventProcess(this.PublishedValue.ClearConstant(constMapping), this.EventName, (this.GlobalAssignmentTuple.ClearConstant(constMapping)as GlobalAssignmentTuple));
        }

        public override String ToString()
        {
            return "OBLAVIKEvent(" + this.PublishedValue + "," + this.EventName + "," + this.GlobalAssignmentTuple + ")";
        }

        public override void CalculateIdleTime(Configuration eStep, DBM delayDBM)
        {
            this.PublishedValue.CalculateIdleTime(eStep, delayDBM);
            this.EventName.CalculateIdleTime(eStep, delayDBM);
            this.GlobalAssignmentTuple.CalculateIdleTime(eStep, delayDBM);
        }

        public override List<byte> GetActiveTimer()
        {
            List<byte> containor = new List<byte>();
            return containor;
        }

        public override ProcessBase SetTimer(byte timerID, Configuration eStep, List<string> visitedDef)
        {
            return null;
        }


        #endregion
    }
}
