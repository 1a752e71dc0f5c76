/*
 * EventDef and CommandDef carry the same shape: a name, a return type, argument names mapped to
 * their types and an async flag. GetArgTypeList turns the argument map into a list of types in the
 * order the dictionary enumerates its keys.
 */
using System;
using System.Collections.Generic;
using OBLAVIK.NC.LTS.Parser.NCExpressions;

namespace OBLAVIK.NC.LTS.Parser
{
    public class EventDef
    {
        public string Name;
        public NCType ReturnType;
        public Dictionary<String, NCType> Args;
        public Boolean IsAsync;

        /// <summary>
        /// Leaves Name and ReturnType null and starts with an empty argument map, so GetArgTypeList
        /// on a fresh object returns an empty list.
        /// </summary>
        public EventDef()
        {
            Args = new Dictionary<string, NCType>();
            IsAsync = false;
        }



        public EventDef(String name, NCType returnType, Dictionary<String, NCType> args,Boolean isAsync)
        {
            Name = name;
            ReturnType = returnType;
            // Keeps the caller's dictionary itself rather than a copy, so later changes the caller
            // makes to it show through Args.
            Args = args;
            IsAsync = isAsync;
        }

        /** Get the args types List */
        public List<NCType> GetArgTypeList()
        {
            List<NCType> result = new List<NCType>();
            Dictionary<String, NCType>.KeyCollection argSet = Args.Keys;
            // Looks each key back up to get its type, giving one list entry per argument.
            foreach (String arg in argSet)
            {
                result.Add(Args[arg]);
            }
            return result;
        }
    }

    public class CommandDef
    {
        public string Name;
        public NCType ReturnType;
        public Dictionary<String, NCType> Args;
        public Boolean IsAsync;

        public CommandDef()
        {
            Args = new Dictionary<string, NCType>();
            IsAsync = false;
        }



        public CommandDef(String name, NCType returnType, Dictionary<String, NCType> args, Boolean isAsync)
        {
            Name = name;
            ReturnType = returnType;
            Args = args;
            IsAsync = isAsync;
        }

        /** Get the args types List */
        public List<NCType> GetArgTypeList()
        {
            List<NCType> result = new List<NCType>();
            Dictionary<String, NCType>.KeyCollection argSet = Args.Keys;
            foreach (String arg in argSet)
            {
                result.Add(Args[arg]);
            }
            return result;
        }
    }
}
