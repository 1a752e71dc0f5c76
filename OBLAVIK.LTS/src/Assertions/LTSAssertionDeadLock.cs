using OBLAVIK.Common.Classes.Assertion;
using OBLAVIK.LTS.LTS;

namespace OBLAVIK.LTS.Assertions
{
    /// <summary>
    /// The framework's DeadLock assertion on a process of an LTS model; the specification
    /// starts its search from the process that ProcessRef names.
    /// </summary>
    public sealed class LTSAssertionDeadLock : AssertionDeadLock
    {
        public DefinitionRef ProcessRef;

        public LTSAssertionDeadLock(DefinitionRef processRef, bool isNontermination) : base(isNontermination)
        {
            ProcessRef = processRef;
        }

        public override string StartingProcess
        {
            get { return ProcessRef.ToString(); }
        }
    }
}
