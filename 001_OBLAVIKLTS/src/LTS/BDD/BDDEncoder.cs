namespace OBLAVIK.Common.Classes.SemanticModels.LTS.BDD
{
    public sealed class BDDEncoder
    {
    }

    public sealed class AutomataBDD
    {
        public static AutomataBDD Compose(BDDEncoder encoder, System.Collections.Generic.List<AutomataBDD> processes, bool synchronised) { return null; }
    }
}
