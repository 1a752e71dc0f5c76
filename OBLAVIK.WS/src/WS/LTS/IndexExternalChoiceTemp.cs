/*
 * Holds a process template and a list of parameter definitions, each naming a parameter and
 * listing integer domain values. ClearConstant expands it into a concrete choice. It clears
 * constants in each definition, sorts the domains and builds every combination of values as a
 * Cartesian product. It then instantiates the template once per combination by substituting the
 * parameters, and returns an IndexExternalChoice of the results.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using OBLAVIK.Common.Classes.LTS;
using OBLAVIK.Common.Classes.Expressions.ExpressionClass;

namespace OBLAVIK.WS.LTS
{
    /// <summary>
    /// To handle case, we use this class temporarily to hold process parameters, and we then expand the termportaly process
    /// when we are clearing the constants
    /// </summary>
    public sealed class IndexExternalChoiceTemp : ProcessBase
    {
        /// <summary>
        /// Template process. Its parameters are replaced by constants once for each combination of
        /// domain values.
        /// </summary>
        public readonly ProcessBase Process;
        /// <summary>
        /// Parameter definitions. Position i in every combination holds a value from Definitions[i]
        /// and is bound to its Parameter.
        /// </summary>
        public List<ParallelDefinition> Definitions;
        // Constructor

        public IndexExternalChoiceTemp(ProcessBase process, List<ParallelDefinition> definitions)
        {            
            this.Process = process;
            this.Definitions = definitions;
        }

        #region Simulation
        public override List<Configuration> MoveOneStep(Configuration eStep)
        {
            throw new NotImplementedException();
        }

        public override List<Configuration> MoveOneStep(Configuration eStep, string evt)
        {
            throw new NotImplementedException();
        }
        #endregion
      
        #region Sync Semantics
        public override List<Configuration> SyncOutput(Configuration eStep)
        {
            throw new NotImplementedException();
        }
        #endregion

        #region Others
        public override List<string> GetEnabled(Configuration eStep)
        {
            throw new NotImplementedException();
        }

        public override List<string> GetFairEvents(Configuration eStep, bool isWeak, bool isLive)
        {
            throw new NotImplementedException();
        }

        #endregion


        public override void CheckNameConflictBetweenSynAndLocalAction(Dictionary<string, bool> table, List<string> visitedDef)
        {
            throw new NotImplementedException();
        }

        public override List<string> GetAlphabets(Dictionary<string, string> visitedDefinitionRefs)
        {
            throw new NotImplementedException();
        }

        public override List<string> GetGlobalVariables(List<string> visitedDef)
        {
            throw new NotImplementedException();
        }


        public override List<string> GetChannels(List<string> visitedDef)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// The cleared definitions go into a new list. Every later step uses that list rather than
        /// Definitions.
        /// </summary>
        public override ProcessBase ClearConstant(Dictionary<string, Expression> constMapping)
        {
            //clear constant for each Definition
            List<ParallelDefinition> newDefinitions = new List<ParallelDefinition>();
            foreach (ParallelDefinition tempP in Definitions)
            {
                ParallelDefinition newTempP = tempP.ClearConstant(constMapping);

                newDefinitions.Add(newTempP);
            }


            //expand the parameters to a series of constants, and produce temporary processes
            int processesNum = 16;
            foreach (ParallelDefinition tempPd in newDefinitions)
            {
                // Sorts each cleared domain in place, in ascending order. As a result,
                // combinations and branches come out ordered by the first parameter, then the
                // second, and so on.
                tempPd.DomainValues.Sort();//to make order of log consistent
            }

            List<WSProcessBase> processes = new List<WSProcessBase>(processesNum);

               

            //build the combinations of values

            List<List<Expression>> combinations = new List<List<Expression>>();
            // Seeds one single-element combination per value of the first definition. This reads
            // newDefinitions[0], so at least one definition is expected.
            foreach (int value in newDefinitions[0].DomainValues)
            {
                List<Expression> tempValues = new List<Expression>(newDefinitions.Count);
                tempValues.Add(new IntConstant(value));
                combinations.Add(tempValues);
            }

            // Each further definition multiplies the combinations: every existing prefix is copied
            // and extended with each of its values. Example: domains [1,2] and [5,7] give [1,5],
            // [1,7], [2,5] and [2,7].
            for (int i = 1; i < newDefinitions.Count; i++)
            {
                List<List<Expression>> tempCombinations = new List<List<Expression>>();
                List<int> tempConsts = newDefinitions[i].DomainValues;
                for (int j = 0; j < combinations.Count; j++)
                {
                    foreach (int tempValue in tempConsts)
                    {
                        List<Expression> temp = new List<Expression>(combinations[j]);
                        temp.Add(new IntConstant(tempValue));
                        tempCombinations.Add(temp);
                    }
                    
                }

                combinations = tempCombinations; 
            }

            // Each combination becomes its own mapping from parameter name to constant.
            // Dictionary.Add throws if two definitions share a parameter name.
            foreach (List<Expression> tempVs in combinations)
            {
                //this is for one process
                Dictionary<string, Expression> subMapping = new Dictionary<string, Expression>();
                for (int i = 0; i < tempVs.Count; i++)
                {
                    Expression tempv = tempVs[i];
                    //to clear const for  each parallel choice
                    subMapping.Add(newDefinitions[i].Parameter, tempv);                    
                }

                // The template is cleared with only the parameter mapping, not with the outer
                // constMapping.
                ProcessBase newProcess = this.Process.ClearConstant(subMapping);
                processes.Add(newProcess as WSProcessBase);
     
            }

            // The branch count is the product of the domain sizes, for example 2 × 2 = 4 in the
            // case above.
            return new IndexExternalChoice(processes);
        }

        public override bool MustBeAbstracted(List<string> visitedDef)
        {
            throw new NotImplementedException();
        }

    }
}
