/*
 * Implements the fallback f;g, where steps come from FirstProcess and SecondProcess is reached
 * only through a τ step once FirstProcess is a Stop. While FirstProcess moves without publishing,
 * its successor is wrapped again with the same SecondProcess. As soon as a step publishes a value
 * the wrapper is dropped, so SecondProcess is absent from that successor. Channel, idle-time and
 * timer queries look only at FirstProcess, since SecondProcess cannot act before the switch.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;
using OBLAVIK.Common.Classes.Expressions.ExpressionClass;
using OBLAVIK.Common.Classes.LTS;
using OBLAVIK.Common.Classes.DataStructure;
using OBLAVIK.Common.Classes.Expressions;
using OBLAVIK.ORC.ModelChecking;
using OBLAVIK.ORC.Ultility;
using OBLAVIK.Common.Classes.Assertion;
using static OBLAVIK.Common.Classes.Assertion.DataStore;

/// <summary>
/// Description of Otherwise.
/// </summary>
/// 
namespace OBLAVIK.ORC.LTS
{
    public sealed class Otherwise : ORCProcessBase
    {
        public ORCProcessBase FirstProcess;
        /// <summary>
        /// Left untouched until FirstProcess is a Stop, though ClearConstant and FreeVariables
        /// still visit it.
        /// </summary>
        public ORCProcessBase SecondProcess;

        public Otherwise(ORCProcessBase process1, ORCProcessBase process2)
        {
            this.FirstProcess = process1;
            this.SecondProcess = process2;

            StringBuilder sb = new StringBuilder(50);
            // The key is ; then the first ID, $, and the second ID, so for IDs A and B it is ;A$B.
            sb.Append(";");
            sb.Append(process1.ProcessID);
            sb.Append("$");
            sb.Append(process2.ProcessID);
            this.ProcessID = DataManager.InitializeProcessID(sb.ToString());              

           
        }
        

        /// <summary>
        /// Never counts as a value, so an enclosing List always asks it to step.
        /// </summary>
        public override bool IsValue()
        {
            return false;
        }

        public override List<Configuration> MoveOneStep(Configuration eStep)
        {
            List<Configuration> returnList = new List<Configuration>();

            //if the first process is stop, skip it directly
            if (FirstProcess is Stop)
            {
                //this is a tau event 
                returnList.Add(new ORCConfiguration(SecondProcess, null, "τ", null, eStep.GlobalEnv));

            }
            else
            {

                // FirstProcess is not a Stop here. If it has no steps the result stays empty, so
                // the construct blocks rather than falling back.
                List<Configuration> out1 = FirstProcess.MoveOneStep(eStep);
                if (out1.Count > 0)
                {
                    for (int i = 0; i < out1.Count; i++)
                    {
                        ORCProcessBase val = (out1[i] as ORCConfiguration).PublishedValue;


                        // A published value ends the fallback: the step is returned unchanged. For
                        // (f;g), if f publishes v and becomes f', the step keeps process f' and
                        // published value v, with no g.
                        if (val != null)
                        {
                            returnList.Add(out1[i]);                            
                        }
                        else
                        {

                            // The configuration is changed in place to wrap the successor with the
                            // same SecondProcess, so f stepping silently to f' gives (f';g).
                            out1[i].Process = new Otherwise(out1[i].Process as ORCProcessBase, this.SecondProcess);
                            returnList.Add(out1[i]);
                        }
                    }
                }
            }

            return returnList;
        }

        public override List<Configuration> MoveOneStep(Configuration eStep, string evt)
        {
            List<Configuration> returnList = new List<Configuration>();

            //if the first process is stop, skip it directly
            if (FirstProcess is Stop)
            {
                // The switch to SecondProcess is offered only for a τ request; any Stop, with or
                // without an error, qualifies.
                if (evt == "τ")
                {
                    //this is a tau event 
                    returnList.Add(new ORCConfiguration(SecondProcess, null, "τ", null, eStep.GlobalEnv));
                }

            }
            else
            {

                List<Configuration> out1 = FirstProcess.MoveOneStep(eStep, evt);
                if (out1.Count > 0)
                {
                    for (int i = 0; i < out1.Count; i++)
                    {
                        ORCProcessBase val = (out1[i] as ORCConfiguration).PublishedValue;


                        if (val != null)
                        {
                            returnList.Add(out1[i]);
                        }
                        else
                        {

                            out1[i].Process = new Otherwise(out1[i].Process as ORCProcessBase, this.SecondProcess);
                            returnList.Add(out1[i]);
                        }
                    }
                }
            }

            return returnList;

        }

        /// <summary>
        /// Only FirstProcess can take part in a handshake. When it is a Stop, no output is offered,
        /// even though the τ switch is available.
        /// </summary>
        public override List<SyncChannelInfo> ORCSyncOutput(Configuration eStep)
        {
            List<SyncChannelInfo> returnList = new List<SyncChannelInfo>();

            if (!(this.FirstProcess is Stop))
            {
                List<SyncChannelInfo> out1 = this.FirstProcess.ORCSyncOutput(eStep);
                if (out1.Count > 0)
                {
                    for (int i = 0; i < out1.Count; i++)
                    {
                        // Every result is rewrapped with SecondProcess, and no published-value
                        // check is made here.
                        out1[i].Process = new Otherwise(out1[i].Process, this.SecondProcess);
                        returnList.Add(out1[i]);
                    }
                }
            }

            return returnList;
        }

        /// <summary>
        /// Mirror of ORCSyncOutput for inputs on channeluniqueid with the given value.
        /// </summary>
        public override List<SyncChannelInfo> ORCSyncInput(Configuration eStep, string channeluniqueid, ORCProcessBase value)
        {
            List<SyncChannelInfo> returnList = new List<SyncChannelInfo>();

            if (!(this.FirstProcess is Stop))
            {
                List<SyncChannelInfo> out1 = this.FirstProcess.ORCSyncInput(eStep, channeluniqueid, value);
                if (out1.Count > 0)
                {
                    for (int i = 0; i < out1.Count; i++)
                    {
                        out1[i].Process = new Otherwise(out1[i].Process, this.SecondProcess);
                        returnList.Add(out1[i]);
                    }
                }
            }

            return returnList;
        }

        public override OBLAVIK.ORC.Ultility.HashSet<string> FreeVariables()
        {
            OBLAVIK.ORC.Ultility.HashSet<string> hashset = new OBLAVIK.ORC.Ultility.HashSet<string>();
            hashset = hashset.Union(FirstProcess.FreeVariables());
            hashset = hashset.Union(SecondProcess.FreeVariables());
            return hashset;
        }

        public override ORCProcessBase ClearConstant(Dictionary<string, ORCProcessBase> constMapping)
        {
            return new Otherwise(FirstProcess.ClearConstant(constMapping), SecondProcess.ClearConstant(constMapping));
        }

        public override string ToString()
        {
            string str = "({0};{1})";
            str = string.Format(str, FirstProcess, SecondProcess);

            return str;
        }

        /// <summary>
        /// The whole construct needs abstraction if either operand does.
        /// </summary>
        public override bool MustBeAbstracted(List<string> visitedDef)
        {
            return this.FirstProcess.MustBeAbstracted(visitedDef) || this.SecondProcess.MustBeAbstracted(visitedDef);
        }

        public override void CalculateIdleTime(Configuration eStep, DBM delayDBM)
        {
            // Only FirstProcess limits idling, so SecondProcess places no time constraint before
            // the switch.
            this.FirstProcess.CalculateIdleTime(eStep, delayDBM);

        }

        public override List<byte> GetActiveTimer()
        {
            // Timers of SecondProcess are not reported while it waits.
            return this.FirstProcess.GetActiveTimer();
        }

        public override ProcessBase SetTimer(byte timerID, Configuration eStep, List<string> visitedDef)
        {
            ProcessBase p = this.FirstProcess.SetTimer(timerID, eStep, visitedDef);
            // Null means FirstProcess was unchanged, so the caller keeps this construct.
            // SecondProcess's timers are never set here.
            if (p == null)
            {
                //no timer ref
                return null;
            }
            else
            {
                return new Otherwise(p as ORCProcessBase, this.SecondProcess);
            }
        }
    }
}
