using OBLAVIK.Common;
using OBLAVIK.Common.Classes.ModuleInterface;

namespace OBLAVIK.CSP
{
    /// <summary>
    /// The CSP module as the GUI host loads it: it parses a CSP# model into the module's
    /// Specification and opens the framework's model-checking and simulation windows on it.
    /// </summary>
    public sealed class ModuleFacade : ModuleFacadeBase
    {
        public override string ModuleName
        {
            get { return "CSP Model"; }
        }

        protected override SpecificationBase InstanciateSpecification(string text, string options, string filePath)
        {
            return new OBLAVIK.CSP.LTS.Specification(text, options, filePath);
        }
    }
}
