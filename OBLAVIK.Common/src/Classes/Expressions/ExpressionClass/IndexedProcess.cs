using System.Collections.Generic;
using OBLAVIK.Common.Classes.LTS;

namespace OBLAVIK.Common.Classes.Expressions.ExpressionClass
{
    /// <summary>
    /// An indexed composition (e.g. ||| x:{0..n} @ P(x)): the process P and the index ranges
    /// (Definitions) over which a composition repeats it.
    /// </summary>
    public class IndexedProcess
    {
        public ProcessBase Process;
        public List<ParallelDefinition> Definitions;

        public IndexedProcess(ProcessBase process, List<ParallelDefinition> definitions)
        {
            Process = process;
            Definitions = definitions;
        }
    }
}
