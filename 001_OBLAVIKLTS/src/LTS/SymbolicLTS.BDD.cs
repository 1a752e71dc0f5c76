using OBLAVIK.Common.Classes.SemanticModels.LTS.BDD;

namespace OBLAVIK.LTS.LTS
{
    public sealed partial class SymbolicLTS
    {
        public AutomataBDD Encode(BDDEncoder encoder, bool x, object y) { return null; }
    }
}
