using System.Collections.Generic;
using OBLAVIK.Common.Classes.Expressions;
using OBLAVIK.Common.Classes.Expressions.ExpressionClass;

namespace OBLAVIK.Common.Classes.LTS
{
    /// <summary>
    /// "x:{0..N-1}" in an indexed operator: the parameter and the expressions of the values it
    /// ranges over. Once no expression holds a variable, DomainValues holds the values.
    /// </summary>
    public class ParallelDefinition
    {
        public string Parameter;
        public List<Expression> Domain = new List<Expression>();
        public List<int> DomainValues = new List<int>();

        public ParallelDefinition(string parameter)
        {
            Parameter = parameter;
        }

        public bool HasVaraible
        {
            get
            {
                foreach (Expression e in Domain)
                {
                    if (e.HasVar)
                    {
                        return true;
                    }
                }
                return false;
            }
        }

        /// <summary>
        /// A copy with the constants substituted; its DomainValues are evaluated when no variable
        /// is left.
        /// </summary>
        public ParallelDefinition ClearConstant(Dictionary<string, Expression> constMapping)
        {
            ParallelDefinition result = new ParallelDefinition(Parameter);
            foreach (Expression e in Domain)
            {
                result.Domain.Add(e.ClearConstant(constMapping));
            }
            if (!result.HasVaraible)
            {
                foreach (Expression e in result.Domain)
                {
                    IntConstant value = EvaluatorDenotational.Evaluate(e, null) as IntConstant;
                    if (value == null)
                    {
                        throw new RuntimeException("The range of " + Parameter + " must hold integers: " + e);
                    }
                    result.DomainValues.Add(value.Value);
                }
            }
            return result;
        }

        public override string ToString()
        {
            return Parameter + ":{" + OBLAVIK.Common.Classes.Ultility.Ultility.PPStringList(Domain) + "}";
        }
    }
}
