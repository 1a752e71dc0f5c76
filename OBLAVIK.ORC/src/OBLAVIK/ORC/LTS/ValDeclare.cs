/*
 * Represents a val declaration that binds a pattern to the term its value expression produces.
 * While the value is not yet a value, MoveOneStep and both synchronization methods step the value
 * and rewrap each successor in a new ValDeclare with the same pattern. Once the value is a value,
 * the declaration offers no move. A publication by the value is absorbed into a silent step that
 * fixes the bound term, and getVariableMappings then matches the pattern against that term to
 * produce the bindings.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using OBLAVIK.Common.Classes.LTS;
using OBLAVIK.ORC.Ultility;
using static OBLAVIK.Common.Classes.Assertion.DataStore;
using OBLAVIK.Common.Classes.DataStructure;
using ORCUltility = OBLAVIK.ORC.Ultility;

namespace OBLAVIK.ORC.LTS
{
    public sealed class ValDeclare : ORCProcessBase, IDeclaration
    {
        public IPattern Var;
        public ORCProcessBase Value;

        public ValDeclare(IPattern var, ORCProcessBase value)
        {
            this.Var = var;
            this.Value = value;

            // The ID is the VALDECLARE prefix, the pattern's ID, DELIM and the value's ID. The
            // pattern must also be an ORCProcessBase to supply its ID here.
            StringBuilder id = new StringBuilder(50);
            id.Append(ORCConstant.VALDECLARE);
            id.Append((var as ORCProcessBase).ProcessID);
            id.Append(ORCConstant.DELIM);
            id.Append(this.Value.ProcessID);
            this.ProcessID = DataManager.InitializeProcessID(id.ToString());
        }

        #region MoveOneStep Methods
        public override bool IsValue()
        {
            return this.Value.IsValue();
        }

        public override List<Configuration> MoveOneStep(Configuration eStep)
        {
            List<Configuration> containor = new List<Configuration>();
            if (!this.Value.IsValue())
            {
                List<Configuration> temp = Value.MoveOneStep(eStep);

                // Every successor must be an ORCConfiguration. The configurations returned by the
                // value are changed in place, not copied.
                foreach (ORCConfiguration t in temp)
                {
                    if (t.PublishedValue != null)
                    {
                        // A publication by the value becomes a τ step. The value is replaced by
                        // the published term, the hidden event records it as PUB_SYMBOL followed
                        // by its text, and the publication is cleared so the declaration does not
                        // publish it again.
                        t.Process = new ValDeclare(this.Var, t.PublishedValue);
                        t.HidenEvent = ORCConstant.PUB_SYMBOL + t.PublishedValue;
                        t.PublishedValue = null;
                        t.Event = "τ";
                    }
                    else
                    {
                        // With no publication, the value simply advanced, so the declaration wraps
                        // its new process.
                        t.Process = new ValDeclare(this.Var, t.Process as ORCProcessBase);
                    }
                    containor.Add(t);
                }
            }
            return containor;
        }

        public override List<Configuration> MoveOneStep(Configuration eStep, string evt)
        {
            throw new NotImplementedException();
        }
        #endregion

        #region Synchronization Methods
        public override List<SyncChannelInfo> ORCSyncOutput(Configuration eStep)
        {
            List<SyncChannelInfo> containor = new List<SyncChannelInfo>();
            // Same guard and rewrapping as MoveOneStep, applied to output synchronization offers.
            if (!this.Value.IsValue())
            {
                List<SyncChannelInfo> temp = Value.ORCSyncOutput(eStep);

                foreach (SyncChannelInfo t in temp)
                {
                    t.Process = new ValDeclare(Var, t.Process);
                    containor.Add(t);
                }
            }
            return containor;
        }

        public override List<SyncChannelInfo> ORCSyncInput(Configuration eStep, String channeluniqueid, ORCProcessBase value)
        {
            List<SyncChannelInfo> containor = new List<SyncChannelInfo>();
            if (!this.Value.IsValue())
            {
                List<SyncChannelInfo> temp = Value.ORCSyncInput(eStep, channeluniqueid, value);

                foreach (SyncChannelInfo t in temp)
                {
                    t.Process = new ValDeclare(Var, t.Process);
                    containor.Add(t);
                }
            }
            return containor;
        }
        #endregion

        #region ORC-Specific Functions
        /// <summary>
        /// Only the value's free names are returned; the names the pattern binds are not counted as
        /// free here.
        /// </summary>
        public override ORCUltility.HashSet<string> FreeVariables()
        {
            ORCUltility.HashSet<string> vars = new ORCUltility.HashSet<string>();
            vars = vars.Union(this.Value.FreeVariables());
            return vars;
        }

        public ORCUltility.HashSet<string> GetDefinedVariables()
        {
            return this.Var.GetPatternVars();
        }

        public Dictionary<string, ORCProcessBase> getVariableMappings()
        {
            Dictionary<string, ORCProcessBase> db = new Dictionary<string, ORCProcessBase>();
            try
            {
                // Matching fills db as it goes, so on a PatternMatchingException the caller still
                // gets the bindings made before the failure. For example, a tuple pattern whose
                // length differs from the value's yields an empty dictionary.
                Var.PatternMatching(this.Value, db);
            }
            catch (PatternMatchingException)
            {
                /*if failed, the mapping relation that are found so far are returned*/
            }
            return db;
        }
        public override ORCProcessBase ClearConstant(Dictionary<string, ORCProcessBase> constMapping)
        {
            // Substitution reaches only the value; the pattern instance is reused unchanged.
            return new ValDeclare(this.Var, this.Value.ClearConstant(constMapping));
        }
        #endregion

        #region Other Functions
        public override ProcessBase SetTimer(byte timerID, Configuration eStep, List<string> visitedDef)
        {
            ProcessBase temp = this.Value.SetTimer(timerID, eStep, visitedDef);
            if(temp == null)
                return null;

            return new ValDeclare(Var, temp as ORCProcessBase);
        }

        public override void CalculateIdleTime(Configuration eStep, DBM delayDBM)
        {
            this.Value.CalculateIdleTime(eStep, delayDBM);
        }

        public override List<byte> GetActiveTimer()
        {
            return this.Value.GetActiveTimer();
        }

        public override string ToString()
        {
            string s = "(val {0}={1})";
            return String.Format(s, Var, Value);
        }
        #endregion
    }
}
