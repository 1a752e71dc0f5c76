using System;
using System.Collections.Generic;
using OBLAVIK.Common.Classes.Expressions.ExpressionClass;
using OBLAVIK.Common.Classes.LTS;

namespace OBLAVIK.RTS.LTS
{
    /// <summary>
    /// Placeholder for an indexed interleave; once every definition is constant, it becomes an
    /// IndexInterleave with one process per index combination.
    /// </summary>
    public sealed class IndexInterleaveTemp : ProcessBase
    {
        public ProcessBase Process;
        public List<ParallelDefinition> Definitions;

        public IndexInterleaveTemp(ProcessBase process, List<ParallelDefinition> definitions)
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

            // With a variable still present the domains are unknown, so a new placeholder is
            // returned with the substituted definitions and the Process substituted for non-index names.
            if (hasvariable)
            {
                return new IndexInterleaveTemp(this.Process.ClearConstant(outerMapping), newDefinitions);
            }


            //Construct the actual data structure
            List<ProcessBase> processes = new List<ProcessBase>(16);
            foreach (ParallelDefinition i in newDefinitions)
            {
                // In-place sort of each domain fixes the order of the interleaved processes:
                // ascending, with the first definition varying slowest.
                i.DomainValues.Sort();

            }
            //Construct the set of possible values
            List<List<Expression>> values = new List<List<Expression>>();
            // Needs at least one definition; an empty first domain gives no combinations and an
            // interleave of no processes.
            foreach (int i in newDefinitions[0].DomainValues)
            {
                List<Expression> inner = new List<Expression>(newDefinitions.Count);
                inner.Add(new IntConstant(i));
                values.Add(inner);
            }

            // Cross product of all domains; for example, {1,2} and {1,2} produce four
            // combinations: (1,1),(1,2),(2,1),(2,2).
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
                    // Duplicate Parameter names across definitions make Add throw.
                    tempDictionary.Add(newDefinitions[i].Parameter, exp);
                }

                // Bindings come from this combination, with constMapping supplying the other names.
                ProcessBase processBase = this.Process.ClearConstant(tempDictionary);
                processes.Add(processBase);
            }


            return new IndexInterleave(processes);

        }
    }
}
