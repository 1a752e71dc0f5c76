using System.Collections.Generic;
using OBLAVIK.Common.Classes.Assertion;
using OBLAVIK.Common.Classes.ModuleInterface;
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

            // most LTS models are puzzles, whose shortest solution is wanted: breadth first comes first
            ModelCheckingOptions = new ModelCheckingOptions();
            ModelCheckingOptions.AddAddimissibleBehavior("All", new List<string> { "Breadth First Search", "Depth First Search" });
        }

        public override string StartingProcess
        {
            get { return ProcessRef.ToString(); }
        }
    }
}
