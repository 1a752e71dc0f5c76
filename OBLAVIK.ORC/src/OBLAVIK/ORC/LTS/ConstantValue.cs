/*
 * Base for the constant values. Each constant is a value whose only step publishes itself and
 * leaves Stop, with the valuation unchanged. As a pattern it binds nothing and matches only a
 * value of the same runtime type with the same printed text. Subclasses supply only the stored
 * value, the process ID and ToString.
 */
using System.Collections.Generic;
using OBLAVIK.Common.Classes.LTS;
using OBLAVIK.ORC.Ultility;

namespace OBLAVIK.ORC.LTS
{
    /// <summary>
    /// A constant (boolean, integer, string, null). It is a value: as a process it publishes itself
    /// once and halts; as a pattern it matches only an equal constant of its own kind.
    /// </summary>
    public abstract class ConstantValue : ORCProcessBase, IPattern
    {
        public override bool IsValue()
        {
            return true;
        }

        public override List<Configuration> MoveOneStep(Configuration eStep)
        {
            // The step publishes this constant, leaves Stop and keeps eStep.GlobalEnv as it is.
            return new List<Configuration> { new ORCConfiguration(new Stop(), this, ORCConstant.PUB_SYMBOL + this, null, eStep.GlobalEnv) };
        }

        public override List<Configuration> MoveOneStep(Configuration eStep, string evt)
        {
            return MoveOneStep(eStep).FindAll(c => c.Event == evt);
        }

        public override OBLAVIK.ORC.Ultility.HashSet<string> FreeVariables()
        {
            return new OBLAVIK.ORC.Ultility.HashSet<string>();
        }

        public override ORCProcessBase ClearConstant(Dictionary<string, ORCProcessBase> constMapping)
        {
            return this;
        }

        public void PatternMatching(ORCProcessBase value, Dictionary<string, ORCProcessBase> mappings)
        {
            // Both the runtime type and the printed text must agree. For example, IntConstant 3
            // matches IntConstant 3, while IntConstant 3 and IntConstant 4 do not match, and a
            // null value fails at once.
            if (value == null || value.GetType() != GetType() || value.ToString() != ToString())
            {
                throw new PatternMatchingException("Constant " + this + " does not match " + value);
            }
        }

        /// <summary>
        /// A constant binds no variable, so it never breaks linearity and leaves varUsed unchanged.
        /// </summary>
        public bool IsExpressionLinear(OBLAVIK.ORC.Ultility.HashSet<string> varUsed)
        {
            return true;
        }

        public Dictionary<string, List<Variable>> GetPatternVarsWithRefs()
        {
            return new Dictionary<string, List<Variable>>();
        }

        public OBLAVIK.ORC.Ultility.HashSet<string> GetPatternVars()
        {
            return new OBLAVIK.ORC.Ultility.HashSet<string>();
        }
    }
}
