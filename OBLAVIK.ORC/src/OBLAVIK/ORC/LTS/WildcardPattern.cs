/*
 * The wildcard pattern "_": it matches any term, binds no name, contributes no variables and is
 * always linear, so it can be combined freely inside tuple patterns. It counts as a value and is
 * returned unchanged by substitution, but it has no step of its own.
 */
using System;
using System.Collections.Generic;
using OBLAVIK.ORC.Ultility;
using OBLAVIK.Common.Classes.LTS;
using static OBLAVIK.Common.Classes.Assertion.DataStore;
using ORCUltility = OBLAVIK.ORC.Ultility;

namespace OBLAVIK.ORC.LTS
{
    public sealed class WildcardPattern : ORCProcessBase, IPattern
    {
        public WildcardPattern()
        {
            // Every wildcard gets the ID string WILDCARD alone, since it carries no data.
            this.ProcessID = DataManager.InitializeProcessID(ORCConstant.WILDCARD);
        }
        public override bool IsValue()
        {
            return true;
        }
        #region Override Methods
        public override List<Configuration> MoveOneStep(Configuration eStep)
        {
            throw new NotImplementedException();
        }

        public override List<Configuration> MoveOneStep(Configuration eStep, string evt)
        {
            throw new NotImplementedException();
        }

        public override ORCProcessBase ClearConstant(Dictionary<string, ORCProcessBase> constMapping)
        {
            return this;
        }
        #endregion

        #region Public Methods
        public override string ToString()
        {
            return "_";
        }

        public bool IsExpressionLinear(ORCUltility.HashSet<string> varUsed)
        {
            // Returns true without touching varUsed, so any number of wildcards may appear in one
            // tuple.
            return true;
        }

        public Dictionary<string, List<Variable>> GetPatternVarsWithRefs()
        {
            return new Dictionary<string, List<Variable>>();
        }

        public ORCUltility.HashSet<string> GetPatternVars()
        {
            return new ORCUltility.HashSet<string>();
        }

        /// <summary>
        /// The body is empty: any term is accepted and mappings is left untouched.
        /// </summary>
        public void PatternMatching(ORCProcessBase pattern, Dictionary<string, ORCProcessBase> mappings)
        {
        }

        public override ORCUltility.HashSet<string> FreeVariables()
        {
            ORCUltility.HashSet<string> vars = new ORCUltility.HashSet<string>();
            return vars;
        }
        #endregion
    }
}
