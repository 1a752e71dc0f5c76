/*
 * Stands for a named call to a process definition with argument expressions inside web-service
 * process terms. The stepping methods resolve the call to a concrete process through GetProcess.
 * GetProcess evaluates the arguments in the global valuation and keys instances by name, argument
 * values and channel mapping. It caches the instances it builds in
 * DataManager.DefinitionInstanceDatabase. The analysis and rewriting methods recurse into
 * Def.Process while carrying a list of visited definition names, so a recursive definition is
 * entered at most once along each path. Def must be assigned before any method that reads
 * Def.Process or Def.LocalVariables runs.
 */
using System;
using System.Collections.Generic;
using OBLAVIK.Common.Classes.Expressions;
using ExpressionClass = OBLAVIK.Common.Classes.Expressions.ExpressionClass;
using OBLAVIK.Common.Classes.LTS;
using static OBLAVIK.Common.Classes.Assertion.DataStore;

namespace OBLAVIK.WS.LTS
{
    public sealed class DefinitionRef: WSProcessBase
    {        
        public string Name;
        public ExpressionClass.Expression[] Args;
        /// <summary>
        /// Supplies the parameter names (LocalVariables, matched to Args by position) and the body
        /// (Process); the constructor leaves it null, so callers assign it.
        /// </summary>
        public Definition Def;
        /// <summary>
        /// Appended after the closing parenthesis in both the constructor's ID string and
        /// GetProcess's cache key, so references that differ only in channel mapping get distinct
        /// IDs and cache entries.
        /// </summary>
        private string ChannelMappingName;

        /// <summary>
        /// Builds a text such as "P(1,x)" followed by the mapping name and registers it as this
        /// reference's ProcessID; with name "P", arguments 1 and x and an empty mapping the text is
        /// "P(1,x)".
        /// </summary>
        public DefinitionRef(string name, ExpressionClass.Expression[] args, string chanelMappingName)
        {            
            Name = name;
            Args = args;
            ChannelMappingName = chanelMappingName;
            System.Text.StringBuilder s = new System.Text.StringBuilder(Name + "(");

            for (int i=0; i< Args.Length; i++)
            {
                s.Append(Args[i].ToString());
                if (i < Args.Length-1)
                    s.Append(",");
            }

            s.Append(")" + ChannelMappingName);
            
            ProcessID = DataManager.InitializeProcessID(s.ToString());
            
        }

        public ProcessBase GetProcess(Valuation global)
        {
            ExpressionClass.Expression[] tmpArgs = new ExpressionClass.Expression[Args.Length];

            System.Text.StringBuilder s1 = new System.Text.StringBuilder(Name + "(");

            int i;

            ExpressionClass.Expression exp;
            ExpressionClass.Expression value;

            for (i = 0; i < Args.Length; i++)
            {
                exp = Args[i];

                // Arguments without variables are kept as they are, and the rest are evaluated
                // under the global valuation. With Args [x, 2] and x = 5 the key becomes "P(5,2)"
                // plus the mapping name.
                if (!exp.HasVar)
                {
                    s1.Append(exp.ToString());
                    tmpArgs[i] = exp;
                }
                else
                {
                    value = EvaluatorDenotational.Evaluate(exp, global);
                    tmpArgs[i] = value;
                    s1.Append(value.ToString());
                }

                if (i < Args.Length - 1)
                    s1.Append(",");
            }
            
            s1.Append(")" + ChannelMappingName);

            // A key already in the database returns the shared instance, so each distinct argument
            // valuation is instantiated once and later calls reuse it.
            ProcessBase process1 = DataManager.DefinitionInstanceDatabase.GetContainsKey(s1.ToString());

            if (process1 != null)
                return process1;

            
            var mapping = new Dictionary<string, ExpressionClass.Expression>(Args.Length);

            // Pairs each parameter name with its evaluated argument by index; Def.LocalVariables
            // needs at least Args.Length entries, and repeated parameter names make Dictionary.Add
            // throw.
            for (int j = 0; j < tmpArgs.Length; j++)
                mapping.Add(Def.LocalVariables[j], tmpArgs[j]);

            //First instatiate the corresponding definition        
            var instanceID = DataManager.InitializeProcessID(s1.ToString());

            //Clear all of the Constants
            process1 = Def.Process.ClearConstant(mapping);

            //Act Prefix is contain by value so we do not need to replace it again.
            DataManager.SetLastProcessID(instanceID);
            // The cached instance takes the process ID of its own key; this reference keeps its own.
            process1.ProcessID = instanceID;
            // The instance is stored under the same key used for the lookup above, so the next
            // call with equal argument values takes the cached path.
            DataManager.DefinitionInstanceDatabase.Add(s1.ToString(), process1);

            return process1;
        
        }


        /// <summary>
        /// Each step re-resolves the instance from the current global environment, because argument
        /// values can change between configurations.
        /// </summary>
        public override List<Configuration> MoveOneStep(Configuration  eStep, string evt)
        {
            return GetProcess(eStep.GlobalEnv).MoveOneStep(eStep, evt);    
        }

        public override List<Configuration> SyncOutput(Configuration eStep)
        {
            return GetProcess(eStep.GlobalEnv).SyncOutput(eStep);
        }

        public override List<Configuration> SyncInput(Configuration eStep, string syncChannel, ExpressionClass.Expression[] values)
        {
            return GetProcess(eStep.GlobalEnv).SyncInput(eStep, syncChannel, values);    
        }

        /// <summary>
        /// Unlike the ID and cache strings, this text leaves out the channel mapping.
        /// </summary>
        public override string ToString()
        {
            return Name + "(" + OBLAVIK.Common.Classes.Ultility.Ultility.PPStringList(Args) + ")";
        }


        /// <summary>
        /// Gathers the variables used in the arguments and adds those of the body that are not yet
        /// present. A revisited name contributes nothing, which stops infinite recursion. The
        /// visited list is copied so that sibling branches do not see each other's visits.
        /// </summary>
        public override List<string> GetGlobalVariables(List<string> visitedDef)
        {
            if (visitedDef.Contains(Name))
                return new List<string>(0);

            List<string> result = new List<string>();

            foreach(ExpressionClass.Expression exp in Args)
                OBLAVIK.Common.Classes.Ultility.Ultility.Union(result, exp.GetVars());

            List<string> visitedDefClone = new List<string>(visitedDef);
            visitedDefClone.Add(Name);

            List<string> at_child = Def.Process.GetGlobalVariables(visitedDefClone);
            foreach (string child in at_child)
                if (!result.Contains(child))
                    result.Add(child);

            return result;
        }

        /// <summary>
        /// Returns the body's initial roles, or an empty list when the definition is already being
        /// visited.
        /// </summary>
        public override List<string> GetInitialRole(List<string> visitedDef)
        {
            if (visitedDef.Contains(Name))
                return new List<string>(0);

            List<string> visitedDefClone = new List<string>(visitedDef);
            visitedDefClone.Add(Name);

            return Def.Process.GetInitialRole(visitedDefClone);
        }


        /// <summary>
        /// Adds roles into the caller's list and changes nothing on a revisit.
        /// </summary>
        public override void GetAllRoles(List<string> visitedDef, List<string> roles)
        {
            if (!visitedDef.Contains(Name))
            {
                List<string> visitedDefClone = new List<string>(visitedDef);
                visitedDefClone.Add(Name);

                Def.Process.GetAllRoles(visitedDefClone, roles);
            }
        }


        /// <summary>
        /// On a revisit, a connector is inserted when the body's first initial role differs from
        /// initRole. Otherwise a fresh name is chosen, and the synthesized body is stored under it
        /// as a new definition.
        /// </summary>
        public override WSProcessBase ForwardSynthesize(Dictionary<string, Definition> definitionDatabase, List<string> visitedDef, Dictionary<string, string> channels, string initRole, string endRole)
        {
            if (visitedDef.Contains(Name))
            {
                List<string> roles = Def.Process.GetInitialRole(new List<string>());

                //Add a process to connect two roles together
                if (roles.Count > 0 && roles[0] != initRole)
                    return Choreography.ConnectRoles(initRole, roles[0], channels, this);
                
                return this;
            }
            List<string> visitedDefClone = new List<string>(visitedDef);
            visitedDefClone.Add(Name);

            // Tries Name, then Name1, Name2 and so on; with "P" and "P1" already in the database
            // the result is "P2".
            string NewName = Name;
            int i = 1;
            while (definitionDatabase.ContainsKey(NewName))
            {
                NewName = Name + i;
                i++;
            }

            WSProcessBase body = Def.Process.ForwardSynthesize(definitionDatabase, visitedDefClone, channels, initRole, endRole);
            Definition def = new Definition(NewName, Def.LocalVariables, body);
            definitionDatabase.Add(NewName, def);
            // Renames this reference so that it points to the newly added definition rather than
            // the original.
            Name = NewName;
            List<string> bodyRoles = body.GetInitialRole(new List<string>());

            //Add a process to connect two roles together
            if (bodyRoles.Count > 0 && bodyRoles[0] != initRole && initRole != null)
                return Choreography.ConnectRoles(initRole, bodyRoles[0], channels, this);
            
            return this;
        }

        /// <summary>
        /// Stores the role-specific body under the unchanged name only when that name is still
        /// free, and returns this reference as it is.
        /// </summary>
        public override WSProcessBase GenerateOrchestrationProcess(List<string> visitedDef, string role, ExpressionClass.IntConstant variableCount, Dictionary<string, Definition> definitionDatabase)
        {
            if (visitedDef.Contains(Name))
                return this;

            List<string> visitedDefClone = new List<string>(visitedDef);
            visitedDefClone.Add(Name);

            WSProcessBase body = Def.Process.GenerateOrchestrationProcess(visitedDefClone, role, variableCount, definitionDatabase);
            Definition def = new Definition(Name, Def.LocalVariables, body);

            if (!definitionDatabase.ContainsKey(Name))
                definitionDatabase.Add(Name, def);


            return this;
        }


        /// <summary>
        /// A revisited definition counts as connected, so recursion does not make the result false.
        /// </summary>
        public override bool IsStronglyConnected(List<string> visitedDef, string initRole, string endRole)
        {
            if (visitedDef.Contains(Name))
                return true;

            List<string> visitedDefClone = new List<string>(visitedDef);
            visitedDefClone.Add(Name);

            return Def.Process.IsStronglyConnected(visitedDefClone, initRole, endRole);
            
        }




        public override List<string> GetEnabled(Configuration eStep)
        {
           return GetProcess(eStep.GlobalEnv).GetEnabled(eStep);
        }

        #region Equality Reduction


        /// <summary>
        /// Substitutes constants into each argument and evaluates arguments that become ground with
        /// a null valuation, which yields fresh values.
        /// </summary>
        public override ProcessBase ClearConstant(Dictionary<string, ExpressionClass.Expression> constMapping)
        {
            ExpressionClass.Expression[] result = new ExpressionClass.Expression[Args.Length];

            for (int i = 0; i < Args.Length; i++)
            {
                ExpressionClass.Expression at = Args[i].ClearConstant(constMapping);

                if (!at.HasVar)
                {
                    ExpressionClass.Expression value = EvaluatorDenotational.Evaluate(at, null);
                    result[i] = value; 
                }
                else
                    result[i] = at;
            }
            DefinitionRef definitionRef = new DefinitionRef(Name, result, ChannelMappingName);

            //Not building, for instance, generating wscdl
            if (Def == null)
            {
                // Adds one entry to dlist and one null to dtokens together, which keeps the two
                // lists the same length.
                WSTreeWalker.dlist.Add(definitionRef);
                WSTreeWalker.dtokens.Add(null);
            }
            else
                definitionRef.Def = Def;


            return definitionRef;
        }
        #endregion


        #region Instantiation of Channels
        /// <summary>
        /// A revisited name yields a new reference that shares the Def and mapping name of the
        /// first instantiated reference, so recursive calls inside the body target the instantiated
        /// definition.
        /// </summary>
        public override WSProcessBase InstantiateChannels(Dictionary<string, DefinitionRef> visitedDef, Dictionary<string, string> channels, string portNumber)
        {
            if (visitedDef.ContainsKey(Name))
            {
                DefinitionRef old = visitedDef[Name];
                DefinitionRef newDef = new DefinitionRef(Name, Args, old.ChannelMappingName);
                newDef.Def = old.Def;
                return newDef;
            }
            Dictionary<string, DefinitionRef> visitedDefClone = new Dictionary<string, DefinitionRef>(visitedDef);

            //Instantiate channels
            string channelMappingName = "";
            foreach (KeyValuePair<string, string> pair in channels)
            {
                // Each pair adds "key:value|"; a map {a→b, c→d} gives "a:b|c:d|" in the
                // dictionary's enumeration order.
                channelMappingName += pair.Key + ":" + pair.Value + "|";
            }

            // The definition starts with a null body and is registered in the visited map before
            // the recursion. Recursive references inside the body can then find it, and the body
            // is filled in afterwards.
            Definition def = new Definition(this.Name, Def.LocalVariables, null);
            DefinitionRef newRef = new DefinitionRef(this.Name, Args, channelMappingName);
            newRef.Def = def;
            visitedDefClone.Add(Name, newRef);

            def.Process = Def.Process.InstantiateChannels(visitedDefClone, channels, portNumber);

            return newRef;
        }
        #endregion

        /// <summary>
        /// A revisited definition adds no reason to abstract and returns false.
        /// </summary>
        public override bool MustBeAbstracted(List<string> visitedDef)
        {
            if (!visitedDef.Contains(Name))
            {
                List<string> visitedDefClone = new List<string>(visitedDef);
                visitedDefClone.Add(Name);

                return Def.Process.MustBeAbstracted(visitedDefClone);
            }
            return false;
        }

        /// <summary>
        /// A revisited definition returns null, so only the first visit along a path can supply a
        /// top-level concurrency.
        /// </summary>
        public override ProcessBase GetTopLevelConcurrency(List<string> visitedDef)
        {
            if (!visitedDef.Contains(Name))
            {
                List<string> visitedDefClone = new List<string>(visitedDef);
                visitedDefClone.Add(Name);

                return Def.Process.GetTopLevelConcurrency(visitedDefClone);
            }
            return null;
        }
    }
}
