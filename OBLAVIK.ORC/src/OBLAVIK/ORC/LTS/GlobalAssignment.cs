using System.Collections.Generic;

namespace OBLAVIK.ORC.LTS
{
    /// <summary>
    /// One assignment x := e of a global variable, in the braces of an OBLAVIKEvent call.
    /// </summary>
    public sealed class GlobalAssignment
    {
        public Variable Var;
        public ORCProcessBase Value;

        public GlobalAssignment(Variable var, ORCProcessBase value)
        {
            Var = var;
            Value = value;
        }

        public GlobalAssignment ClearConstant(Dictionary<string, ORCProcessBase> constMapping)
        {
            return new GlobalAssignment(Var, Value.ClearConstant(constMapping));
        }

        public override string ToString()
        {
            return Var + ":=" + Value;
        }
    }
}
