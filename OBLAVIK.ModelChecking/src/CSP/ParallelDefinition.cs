using System.Collections.Generic;

namespace OBLAVIK.ModelChecking.CSP
{
    /// <summary>
    /// "x:{0..N-1}" in an indexed operator: the parameter and the values it ranges over.
    /// </summary>
    public sealed class ParallelDefinition
    {
        public string Parameter;
        public List<int> Domain;

        public ParallelDefinition(string parameter, List<int> domain)
        {
            Parameter = parameter;
            Domain = domain;
        }

        public override string ToString()
        {
            return Parameter + ":{" + Ultility.Ultility.PPStringList(Domain) + "}";
        }
    }
}
