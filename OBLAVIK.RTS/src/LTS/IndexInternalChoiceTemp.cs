using System;
using System.Collections.Generic;
using OBLAVIK.Common.Classes.Expressions.ExpressionClass;
using OBLAVIK.Common.Classes.LTS;

namespace OBLAVIK.RTS.LTS
{
    /// <summary>
    /// Placeholder for an indexed internal choice; it stays in this form until every index
    /// definition is free of variables, then it expands into an IndexInternalChoice.
    /// </summary>
    public sealed class IndexInternalChoiceTemp : ProcessBase
    {
        public ProcessBase Process;
        public List<ParallelDefinition> Definitions;

        public IndexInternalChoiceTemp(ProcessBase process, List<ParallelDefinition> definitions)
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
                if(newP.HasVaraible)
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
            
            // A definition with a variable remaining cannot list its values yet, so a fresh
            // placeholder returns with the substituted definitions and the Process with its global constants substituted.
            if (hasvariable)
            {
                return new IndexInternalChoiceTemp(this.Process.ClearConstant(outerMapping), newDefinitions);   
            }

            
            //Construct the actual data structure
            List<ProcessBase> processes = new List<ProcessBase>(16);
            foreach (ParallelDefinition i in newDefinitions)
            {
                // Sorts each definition's DomainValues in place; branch order is then ascending,
                // and the leftmost definition changes slowest.
                i.DomainValues.Sort();
               
            }
            //Construct the set of possible values
            List<List<Expression>> values = new List<List<Expression>>();
            // Assumes newDefinitions is non-empty; if the first domain is empty, no tuples arise
            // and the internal choice has no branches.
            foreach (int i in newDefinitions[0].DomainValues)
            {
                List<Expression> inner = new List<Expression>(newDefinitions.Count);
                inner.Add(new IntConstant(i));
                values.Add(inner);
            }

            // Extends every partial tuple by each value of the next domain; for example domains
            // {0,1} and {3,4} yield (0,3),(0,4),(1,3),(1,4).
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
                    // Add throws on a duplicate Parameter name across definitions.
                    tempDictionary.Add(newDefinitions[i].Parameter, exp);
                }

                // Substitutes from the tuple bindings together with the other global constants
                // of constMapping.
                ProcessBase processBase = this.Process.ClearConstant(tempDictionary);
                processes.Add(processBase);
            }


            return new IndexInternalChoice(processes);

        }
    }
}
