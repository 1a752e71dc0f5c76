/*
 * Models the signal constant as an ORC process that is always a value. Its one step emits
 * "!signal" and yields Stop together with a new SignalConstant. As a pattern it matches only
 * another SignalConstant and binds no variables.
 */
using System;
using System.Collections.Generic;
using OBLAVIK.Common.Classes.LTS;
using static OBLAVIK.Common.Classes.Assertion.DataStore;

using OBLAVIK.ORC.Ultility;

namespace OBLAVIK.ORC.LTS
{    
    public sealed class SignalConstant : ORCProcessBase, IPattern
    {
        public SignalConstant()
        {
            // Every instance asks DataManager for its process id with the same fixed key.
            ProcessID = DataManager.InitializeProcessID("`n5");
        }

        public override bool IsValue()
        {
            return true;
        }

        public override List<Configuration> MoveOneStep(Configuration eStep)
        {
            List<Configuration> moveSet = new List<Configuration>();
            // The single transition is labelled "!signal", moves to Stop, passes null for the
            // remaining argument and keeps the step's GlobalEnv.
            moveSet.Add(new ORCConfiguration(new Stop(), new SignalConstant(), "!signal", null, eStep.GlobalEnv));
            return moveSet;
        }

        public override ORCProcessBase ClearConstant(Dictionary<String, ORCProcessBase> constMapping)
        {
            // There are no constants inside, so substitution returns the same instance.
            return this;
        }

        public override string ToString()
        {
            return "signal";
        }       
        


        public void PatternMatching(ORCProcessBase pattern, Dictionary<String, ORCProcessBase> mappings)
        {
            // Only the runtime type is checked, and the mappings are never changed.
            if (!(pattern is SignalConstant))
            {
                throw new PatternMatchingException("Integer expression matching failed");
            }                      
        }

        public bool IsExpressionLinear(OBLAVIK.ORC.Ultility.HashSet<String> varUsed)
        {   
            // There are no variables, so the expression is linear whatever varUsed holds.
            return true;
        }

        public Dictionary<string, List<Variable>> GetPatternVarsWithRefs()
        {
            return new Dictionary<string, List<Variable>>();
        }

        public OBLAVIK.ORC.Ultility.HashSet<String> GetPatternVars()
        {
            return new OBLAVIK.ORC.Ultility.HashSet<string>();
        }

        public override OBLAVIK.ORC.Ultility.HashSet<string> FreeVariables()
        {
            // There are no free variables, so each call returns a new empty set.
            OBLAVIK.ORC.Ultility.HashSet<string> varUsed = new OBLAVIK.ORC.Ultility.HashSet<string>();
            return varUsed;
        }
    }
}
