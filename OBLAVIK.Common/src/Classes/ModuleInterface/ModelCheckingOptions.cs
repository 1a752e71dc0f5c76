using System.Collections.Generic;

namespace OBLAVIK.Common.Classes.ModuleInterface
{
    /// <summary>
    /// The admissible behaviours of an assertion (e.g. "All") and, for each, the engines that can
    /// check it, in the order the model checking window offers them.
    /// </summary>
    public class ModelCheckingOptions
    {
        public List<AddimissibleBehavior> AddimissibleBehaviors = new List<AddimissibleBehavior>();

        public void AddAddimissibleBehavior(string name, List<string> engines)
        {
            AddimissibleBehaviors.Add(new AddimissibleBehavior(name, engines));
        }
    }

    public class AddimissibleBehavior
    {
        public string Name;
        public List<string> VerificationEngines;

        public AddimissibleBehavior(string name, List<string> engines)
        {
            Name = name;
            VerificationEngines = engines;
        }
    }
}
