using System;
using System.Collections.Generic;
using OBLAVIK.Common.Classes.Expressions.ExpressionClass;
using OBLAVIK.Common.Classes.LTS;

namespace OBLAVIK.RTS.LTS
{
    /// <summary>
    /// Placeholder for an indexed choice whose index domains still depend on unresolved names;
    /// ClearConstant replaces it with an IndexChoice once every definition is constant.
    /// </summary>
    public sealed class IndexChoiceTemp : ProcessBase
    {
        public ProcessBase Process;
        public List<ParallelDefinition> Definitions;

        public IndexChoiceTemp(ProcessBase process, List<ParallelDefinition> definitions)
        {
            this.Process = process;
            this.Definitions = definitions;
        }

        public override ProcessBase ClearConstant(Dictionary<string, Expression> constMapping)
        {
            //First determine if the value of this parameter can be determined AND if it contains a definition reference
            //If value can be known, replace this process with the process by the substitute to the parameter
            List<ParallelDefinition> newDefinitions = new List<ParallelDefinition>();

            bool hasvariable = false;
            foreach (ParallelDefinition p in this.Definitions)
            {
                ParallelDefinition newP = p.ClearConstant(constMapping);
                if (newP.HasVaraible)
                {
                    hasvariable = true;
                }
                newDefinitions.Add(newP);
            }

            // The bindings of constMapping other than the index parameters, which the branches bind themselves.
            Dictionary<string, Expression> outerMapping = new Dictionary<string, Expression>(constMapping);
            foreach (ParallelDefinition d in newDefinitions)
            {
                outerMapping.Remove(d.Parameter);
            }

            // If any definition still holds a variable, no expansion is possible yet, so a new
            // placeholder keeps the partly substituted definitions and body; index names stay unbound.
            if (hasvariable)
            {
                return new IndexChoiceTemp(this.Process.ClearConstant(outerMapping), newDefinitions);
            }


            //Construct the actual data structure
            List<ProcessBase> processes = new List<ProcessBase>(16);
            foreach (ParallelDefinition i in newDefinitions)
            {
                // Sorting is done in place on each definition's DomainValues, so the generated
                // branches follow ascending index order, with the first definition varying
                // slowest.
                i.DomainValues.Sort();

            }
            //Construct the set of possible values
            List<List<Expression>> values = new List<List<Expression>>();
            // Indexing element 0 assumes at least one definition; an empty first domain leaves
            // values empty, so the result is an IndexChoice over no processes.
            foreach (int i in newDefinitions[0].DomainValues)
            {
                List<Expression> inner = new List<Expression>(newDefinitions.Count);
                inner.Add(new IntConstant(i));
                values.Add(inner);
            }

            // Cartesian product, one definition at a time: domains {1,2} and {5,6,7} give 2 x 3 =
            // 6 tuples, from (1,5) to (2,7).
            for (int i = 1; i < newDefinitions.Count; i++)
            {
                List<List<Expression>> newValues = new List<List<Expression>>();
                List<int> increased = newDefinitions[i].DomainValues;

                for (int j = 0; j < values.Count; j++)
                {
                    foreach (int inc in increased)
                    {
                        List<Expression> inner = new List<Expression>(values[j]);
                        inner.Add(new IntConstant(inc));
                        newValues.Add(inner);
                    }
                }
                values = newValues;
            }

            //Constructed all the required values, now each should produce a processbase
            foreach (List<Expression> eachValue in values)
            {
                Dictionary<String, Expression> tempDictionary = new Dictionary<string, Expression>(outerMapping);
                for (int i = 0; i < eachValue.Count; i++)
                {
                    Expression exp = eachValue[i];
                    exp.BuildVars();
                    // Dictionary.Add throws if two definitions share the same Parameter name.
                    tempDictionary.Add(newDefinitions[i].Parameter, exp);
                }

                // This tuple's bindings are passed together with constMapping; Process is the
                // original, unsubstituted body.
                ProcessBase processBase = this.Process.ClearConstant(tempDictionary);
                processes.Add(processBase);
            }


            return new IndexChoice(processes);

        }
    }
}
