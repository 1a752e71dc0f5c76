using System;
using System.Collections.Generic;
using OBLAVIK.NC.LTS.Parser.NCExpressions;

namespace OBLAVIK.NC.LTS.Parser
{
    /// <summary>
    /// An event implementation. Its arguments are kept apart from its local variables.
    /// </summary>
    public class EventImpl:Implementation
    {
        public Boolean IsAsync;
        public String InterfaceName;
        public String EventName;
        public NCType ReturnType;
        public Dictionary<String, NCType> Args;
        public String FullName;
        

        public EventImpl()
            : base()
        {
            this.IsAsync = false;
            Args = new Dictionary<string, NCType>();
            LocalVars = new Dictionary<String, NCVariable>();
            Statements = new List<Statement>();
        }

        /** Get the args types List */
        public List<NCType> GetArgTypeList()
        {
            List<NCType> result = new List<NCType>();
            // Types follow the dictionary's enumeration order, which for Dictionary without
            // removals is insertion order, that is, parameter order.
            Dictionary<String,NCType>.KeyCollection argSet = Args.Keys;
            foreach (String arg in argSet)
            {
                result.Add(Args[arg]);
            }
            return result;
        }

        /** Test if the variable is a local variable or not */
        public Boolean HasVar(String varName)
        {
            if (LocalVars.Count < 1)
            {
                return false;
            }
            return LocalVars.ContainsKey(varName);
        }

        /** Test if the variable is an argument or not */
        public Boolean HasArg(String argName)
        {
            if (Args.Count < 1)
            {
                return false;
            }
            return Args.ContainsKey(argName);
        }

        /** 
         * If argName is an arguement then	
         * get it's variable defintion (parent) else	
         * return null
         **/
        public NCVariable GetVarOfArg(String argName)
        {
            NCType argType;
            if (Args.TryGetValue(argName, out argType))
            {
                // A new variable is created on each call, scoped as "Interface_Event". For
                // example, interface Timer and event fired give "Timer_fired".
                return new NCVariable { Name = argName, Scope = this.InterfaceName + "_" +this.EventName, TypeOfVar = argType };
            }
            return null;
        }

    }
}
