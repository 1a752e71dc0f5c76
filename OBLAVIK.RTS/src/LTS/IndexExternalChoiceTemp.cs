using System;
using System.Collections.Generic;
using OBLAVIK.Common.Classes.Expressions.ExpressionClass;
using OBLAVIK.Common.Classes.LTS;

namespace OBLAVIK.RTS.LTS
{
    /// <summary>
    /// Placeholder for an indexed external choice; it expands into an IndexExternalChoice once no
    /// index definition still refers to a variable.
    /// </summary>
    public sealed class IndexExternalChoiceTemp : ProcessBase
    {
        public ProcessBase Process;
        public List<ParallelDefinition> Definitions;
        public IndexExternalChoiceTemp(ProcessBase process, List<ParallelDefinition> definitions)
        {
            Process = process;
            Definitions = definitions;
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

            // Any unresolved definition blocks expansion; a new placeholder keeps the substituted
            // definitions and the Process substituted for non-index names.
            if (hasvariable)
            {
                return new IndexExternalChoiceTemp(this.Process.ClearConstant(outerMapping), newDefinitions);
            }


            //Construct the actual data structure
            List<ProcessBase> processes = new List<ProcessBase>(16);
            foreach (ParallelDefinition i in newDefinitions)
            {
                // Sorts each definition's DomainValues in place, so branches are generated in
                // ascending index order, with the first definition outermost.
                i.DomainValues.Sort();

            }
            //Construct the set of possible values
            List<List<Expression>> values = new List<List<Expression>>();
            // Requires at least one definition; an empty first domain means no tuples, so the
            // external choice has no branches.
            foreach (int i in newDefinitions[0].DomainValues)
            {
                List<Expression> inner = new List<Expression>(newDefinitions.Count);
                inner.Add(new IntConstant(i));
                values.Add(inner);
            }

            // Builds the cross product; domains {1,2,3} and {1,2} give 3 x 2 = 6 value tuples.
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
                    // Throws if two definitions bind the same Parameter.
                    tempDictionary.Add(newDefinitions[i].Parameter, exp);
                }

                // Each branch is Process substituted with this tuple's bindings, plus the entries
                // of constMapping that no index binding shadows.
                ProcessBase processBase = this.Process.ClearConstant(tempDictionary);
                processes.Add(processBase);
            }


            return new IndexExternalChoice(processes);

        }
    }
}
