using System.Collections.Generic;

namespace OBLAVIK.ORC.LTS
{
    /// <summary>
    /// A pattern of val, of >x> and &lt;x&lt;, and of a function's parameters: it matches a published
    /// value and binds its variables in mappings, or throws PatternMatchingException.
    /// </summary>
    public interface IPattern
    {
        void PatternMatching(ORCProcessBase value, Dictionary<string, ORCProcessBase> mappings);
        bool IsExpressionLinear(OBLAVIK.ORC.Ultility.HashSet<string> varUsed);
        Dictionary<string, List<Variable>> GetPatternVarsWithRefs();
        OBLAVIK.ORC.Ultility.HashSet<string> GetPatternVars();
    }
}
