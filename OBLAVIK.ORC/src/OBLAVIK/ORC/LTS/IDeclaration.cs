using System.Collections.Generic;

namespace OBLAVIK.ORC.LTS
{
    /// <summary>
    /// A declaration of a scoped expression (val or def): the names it binds in its scope and,
    /// once known, their values.
    /// </summary>
    public interface IDeclaration
    {
        OBLAVIK.ORC.Ultility.HashSet<string> GetDefinedVariables();
        Dictionary<string, ORCProcessBase> getVariableMappings();
    }
}
