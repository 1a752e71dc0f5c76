using OBLAVIK.Common;
using OBLAVIK.Common.Classes.ModuleInterface;

namespace OBLAVIK.SCSP
{
    /// <summary>
    /// The Simplified CSP module as the host loads it: it parses a model into an SCSP
    /// Specification; the framework's model-checking and simulation windows work on it.
    /// </summary>
    public sealed class ModuleFacade : ModuleFacadeBase
    {
        public override string ModuleName
        {
            get { return "Simplified CSP"; }
        }

        protected override SpecificationBase InstanciateSpecification(string text, string options, string filePath)
        {
            return new LTS.Specification(text, options, filePath);
        }
    }
}
