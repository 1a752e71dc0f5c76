/*
 * Stores one parsed command: its name, interface, async flag, return type, named arguments, plus
 * the inherited local variables and statement body, which the constructor empties. Argument
 * lookups let a caller tell parameters from locals, and GetVarOfArg turns a parameter into a
 * variable scoped to this command.
 */
using System;
using System.Collections.Generic;
using OBLAVIK.NC.LTS.Parser.NCExpressions;
using OBLAVIK.Common.Classes.LTS;
using OBLAVIK.Common.Classes.DataStructure;
using OBLAVIK.Common.Classes.Expressions.ExpressionClass;

namespace OBLAVIK.NC.LTS.Parser
{
    /// <summary>
    /// This implementation is dependent upon interface.
    /// </summary>
    public class CommandImpl : Implementation
    {
        public bool IsAsync;
        // This is redundent.
        public string InterfaceName;
        public string CommandName;
        public OBLAVIK.NC.LTS.Parser.NCExpressions.NCType ReturnType;

        // name, type
        public Dictionary<string, OBLAVIK.NC.LTS.Parser.NCExpressions.NCType> Args;
        // full name, e.g., CamControl/SensorImage
        public string FullName;

        #region Construction Functions
        public CommandImpl()
        {
            IsAsync = false;
            Args = new Dictionary<string, NCType>();
            LocalVars = new Dictionary<string, NCVariable>();
            Statements = new List<Statement>();
        }
        #endregion
        /// <summary>
        /// Copies the argument types in the order the Args keys enumerate, dropping the names.
        /// </summary>
        public List<NCType> GetArgTypeList()
        {
            List<NCType> list = new List<NCType>();
            Dictionary<string, NCType>.KeyCollection keyColl = Args.Keys;
            foreach (string key in keyColl)
            {
                list.Add(Args[key]);
            }
            return list;
        }

        public bool HasVar(string varName)
        {
            // The empty check returns the same answer ContainsKey would give, just earlier.
            if (LocalVars.Count < 1)
            {
                return false;
            }
            return LocalVars.ContainsKey(varName);

        }
        public bool HasArg(string argName)
        {
            if (Args.Count < 1)
            {
                return false;
            }
            return Args.ContainsKey(argName);
        }
        /// <summary>
        /// Not all arguments turns out to be variables!
        /// </summary>
        /// <param name="argName"></param>
        /// <returns></returns>
        public OBLAVIK.NC.LTS.Parser.NCExpressions.NCVariable GetVarOfArg(string argName)
        {
            NCType ncType;
            // Only declared arguments yield a variable; the scope joins interface and command
            // names, so with compName "C", interface "I", command "Go" and argument "x", ToRTSName
            // gives "C_I_Go_x".
            if (Args.TryGetValue(argName, out ncType))
            {
                return new NC.LTS.Parser.NCExpressions.NCVariable()
                {
                    Name = argName,
                    Scope = InterfaceName + "_" + CommandName,
                    TypeOfVar = ncType
                };
            }
            // Callers must check for null when the name is not an argument.
            return null;
        }
    }
}
