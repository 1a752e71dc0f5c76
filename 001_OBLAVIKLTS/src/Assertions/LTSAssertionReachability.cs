using OBLAVIK.Common.Classes.Assertion;
using OBLAVIK.LTS.LTS;

namespace OBLAVIK.LTS.Assertions
{
    /// <summary>
    /// The framework's Reachability assertion on a process of an LTS model; the specification
    /// starts its search from the process that ProcessRef names.
    /// </summary>
    public sealed class LTSAssertionReachability : AssertionReachability
    {
        public DefinitionRef ProcessRef;

        public LTSAssertionReachability(DefinitionRef processRef, string reachableState) : base(reachableState)
        {
            ProcessRef = processRef;
        }

        public override string StartingProcess
        {
            get { return ProcessRef.ToString(); }
        }
    }
}
