/*
 * Models each over a list value. Every step publishes the head of the list and continues with the
 * same construct over the tail, until an empty list ends in a plain Stop. An operand that is an
 * erroring Stop is passed through, and any other non-list operand turns into an erroring Stop.
 * Idle-time and timer queries are forwarded to the operand.
 */
using System.Collections.Generic;
using System.Linq;
using OBLAVIK.Common.Classes.Expressions.ExpressionClass;
using OBLAVIK.Common.Classes.LTS;
using OBLAVIK.Common.Classes.DataStructure;
using OBLAVIK.Common.Classes.Expressions;
using OBLAVIK.ORC.ModelChecking;
using OBLAVIK.ORC.Ultility;
using OBLAVIK.Common.Classes.Ultility;
using OBLAVIK.Common.Classes.Assertion;
using static OBLAVIK.Common.Classes.Assertion.DataStore;

/// <summary>
/// Description of EachProcess.
/// </summary>
/// 
namespace OBLAVIK.ORC.LTS
{
    public sealed class EachProcess : ORCProcessBase
    {
        /// <summary>
        /// Operand, which must be a List at step time to make progress; otherwise MoveOneStep
        /// yields an error.
        /// </summary>
        public ORCProcessBase List;

        public EachProcess(ORCProcessBase list)
        {
            List = list;
            // The key is a fixed prefix followed by the operand's own ID, so equal operands give
            // equal keys.
            ProcessID = DataManager.InitializeProcessID("`b3" + list.ProcessID);            
        }        

        public override bool IsValue()
        {
            return false;
        }

        public override List<Configuration> MoveOneStep(Configuration eStep)
        {
            List<Configuration> returnList = new List<Configuration>();
            ORCProcessBase list = List;
            // An error already raised in the operand becomes the successor through a silent τ
            // event, instead of being reported as a type mismatch.
            if (list is Stop && ((Stop)list).hasErr())
            {
                returnList.Add(new ORCConfiguration(list, null, "τ", null, eStep.GlobalEnv));
            }
            else if (!(list is OBLAVIK.ORC.LTS.List))//the input must be a list
            {
                Stop stop = new Stop(this, "Each site failed due to expecting a list");
                returnList.Add(new ORCConfiguration(stop, null, "τ", null, eStep.GlobalEnv));
            }
            else
            {
                OBLAVIK.ORC.LTS.List realList = list as OBLAVIK.ORC.LTS.List;

                if (realList.Procs.Count > 0)
                {
                    ORCProcessBase first = realList.Procs[0];

                    // The elements are copied before the head is removed, so this list's Procs is
                    // left unchanged.
                    List<ORCProcessBase> leavingPart = new List<ORCProcessBase>(realList.Procs);
                    leavingPart.RemoveAt(0);
                    // For example, each([1,2,3]) publishes 1 with event !1 and becomes
                    // each([2,3]); after three such steps each([]) is reached.
                    returnList.Add(new ORCConfiguration(new EachProcess(new OBLAVIK.ORC.LTS.List(leavingPart)), first, "!" + first, null, eStep.GlobalEnv));
                }
                else
                {
                    // An empty list takes one τ step to a Stop with no error and no published
                    // value, which ends the construct.
                    returnList.Add(new ORCConfiguration(new Stop(), null, "τ", null, eStep.GlobalEnv));
                }
            }

            return returnList;
        }
      
        public override OBLAVIK.ORC.Ultility.HashSet<string> FreeVariables()
        {
            OBLAVIK.ORC.Ultility.HashSet<string> hashset = new OBLAVIK.ORC.Ultility.HashSet<string>();
            hashset = hashset.Union(List.FreeVariables());
            return hashset;
        }

       

        public override ORCProcessBase ClearConstant(Dictionary<string, ORCProcessBase> constMapping)
        {
            return new EachProcess(List.ClearConstant(constMapping));
        }

        public override string ToString()
        {
            string str = "each ({0})";
            str = string.Format(str, List);

            return str;
        }

        public override void CalculateIdleTime(Configuration eStep, DBM delayDBM)
        {
            this.List.CalculateIdleTime(eStep, delayDBM);
        }

        public override List<byte> GetActiveTimer()
        {
            return this.List.GetActiveTimer();
        }

        public override ProcessBase SetTimer(byte timerID, Configuration eStep, List<string> visitedDef)
        {
            ProcessBase p = this.List.SetTimer(timerID, eStep, visitedDef);
            // Null means no timer inside the operand changed, so the caller keeps this instance.
            if (p == null)
            {
                //no timer ref
                return null;
            }
            else
            {
                return new EachProcess(p as ORCProcessBase);
            }
        }
    }

   

}
