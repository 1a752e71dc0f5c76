/*
 * Models an if site as a process term: it holds one condition term and, in one silent τ step,
 * becomes a signal when that condition is the boolean constant true, a plain Stop when it is
 * false, and an error Stop otherwise. The condition is expected to be evaluated already when
 * MoveOneStep runs. Timers, idle time, free variables and constant substitution are forwarded to
 * the condition. SetTimer and ClearConstant rebuild a fresh IfProcess around the condition's
 * result.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using OBLAVIK.ORC.Ultility;
using OBLAVIK.Common.Classes.LTS;
using static OBLAVIK.Common.Classes.Assertion.DataStore;
using OBLAVIK.Common.Classes.DataStructure;
using ORCUltility = OBLAVIK.ORC.Ultility;

namespace OBLAVIK.ORC.LTS
{
    public sealed class IfProcess : ORCProcessBase
    {
        public ORCProcessBase Condition;

        public IfProcess(ORCProcessBase condition)
        {
            this.Condition = condition;

            // The ID string is the IFPROCESS prefix followed directly by the condition's ID, with
            // no delimiter, so two if sites whose conditions have equal IDs get the same string.
            this.ProcessID = DataManager.InitializeProcessID(ORCConstant.IFPROCESS + condition.ProcessID);
        }

        #region ORC-Specific Functions
        public override bool IsValue()
        {
            return false;
        }
        /// <summary>
        /// Always yields exactly one configuration. The branches are tested in order: a Stop
        /// condition that has an error is passed on unchanged, then anything that is not a
        /// BoolConstant, then false, then true. For example, condition BoolConstant(false) gives a
        /// plain Stop, and BoolConstant(true) gives a SignalConstant.
        /// </summary>
        public override List<Configuration> MoveOneStep(Configuration eStep)
        {
            List<Configuration> containor = new List<Configuration>();
            ORCProcessBase temp = this.Condition;
            /*It is important to allow error to propagate.*/
            if (temp is Stop && (temp as Stop).hasErr())
            {
                containor.Add(new ORCConfiguration(temp, null, "τ", null, eStep.GlobalEnv));
            }
            else if(!(temp is BoolConstant))
            {
                //created a stop to mark the fail of invalid cast
                Stop t = new ORC.LTS.Stop(this, "If site failed due to invalid cast");
                containor.Add(new ORCConfiguration(t, null, "τ", null, eStep.GlobalEnv));
            }
            else if (!(temp as BoolConstant).Value)
            {
                containor.Add(new ORCConfiguration(new Stop(), null, "τ", null, eStep.GlobalEnv));
            }
            else
            {
                containor.Add(new ORCConfiguration(new SignalConstant(), null, "τ", null, eStep.GlobalEnv));
            }
            return containor;
        }

        public override List<Configuration> MoveOneStep(Configuration eStep, string evt)
        {
            throw new NotImplementedException();
        }

        public override ORCUltility.HashSet<string> FreeVariables()
        {
            ORCUltility.HashSet<string> vars = new ORCUltility.HashSet<string>();
            vars = vars.Union(this.Condition.FreeVariables());
            return vars;
        }

        public override ORCProcessBase ClearConstant(Dictionary<string, ORCProcessBase> constMapping)
        {
            return new IfProcess(this.Condition.ClearConstant(constMapping));
        }

        public override String ToString()
        {
            String s = "if ({0})";
            return String.Format(s, Condition);
        }
        #endregion

        #region Other Methods
        public override void CalculateIdleTime(Configuration eStep, DBM delayDBM)
        {
            this.Condition.CalculateIdleTime(eStep, delayDBM);
        }

        public override List<byte> GetActiveTimer()
        {
            return this.Condition.GetActiveTimer();
        }

        public override ProcessBase SetTimer(byte timerID, Configuration eStep, List<string> visitedDef)
        {
            ProcessBase temp = this.Condition.SetTimer(timerID, eStep, visitedDef);
            if(temp == null)
                return null;

            // Rebuilds from the term SetTimer returned for the Condition.
            return new IfProcess((ORCProcessBase)temp);
        }
        #endregion
    }
}
