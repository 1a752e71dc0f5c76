/*
 * Holds what the parser gathers about one component. Each kind of declaration goes into a
 * dictionary keyed by name: provided and used interfaces by their local rename, commands and
 * events by their key in CommandList and EventList, tasks and local variables by name. The lookup
 * tables ProvIntfDictionary, UseIntfDictionary and TaskConstantDictionary are derived from those
 * lists only by SetDictionary and the Set methods under it. Call them after the lists are filled,
 * or name-by-definition lookups and task constants reflect an older state. The Add methods use
 * Dictionary.Add, which throws on a repeated key, so callers check with the Is, Has or Get methods
 * first.
 */
using System;
using System.Collections.Generic;
using OBLAVIK.NC.LTS.Parser.NCExpressions;
using static OBLAVIK.NC.LTS.Parser.NCExpressions.DataEnum;
using OBLAVIK.Common.Classes.Expressions.ExpressionClass;

namespace OBLAVIK.NC.LTS.Parser
{
    public class InterfaceModel
    {
        public string DefName;
        public string ReName;
        public List<NCExpressions.NCType> Args;

        /// <summary>
        /// Stores the given list reference as is, so later changes to that list are seen here.
        /// </summary>
        public InterfaceModel(string defName, string reName, List<NCExpressions.NCType> args)
        {
            DefName = defName;
            ReName = reName;
            Args = args;
        }
        /// <summary>
        /// Starts with an empty list so that types can be appended without a null check.
        /// </summary>
        public InterfaceModel()
        {
            Args = new List<NCType>();
        }
    }

    public class ComponentDef
    {
        public bool IsGeneric;
        public string Name;
        public Dictionary<string, NCExpressions.NCType> Args = new Dictionary<string,NCType>();  
        public Dictionary<string, InterfaceModel> ProvIntfList = new Dictionary<string, InterfaceModel>();
        public Dictionary<string, InterfaceModel> UseIntfList = new Dictionary<string, InterfaceModel>(); 
        public Dictionary<string, NCVariable> LocalVarList = new Dictionary<string, NCVariable>();
        /// <summary>
        /// HasCommand looks entries up as interface + "." + command, so that is the key form this
        /// dictionary is queried with.
        /// </summary>
        public Dictionary<string, CommandImpl> CommandList = new Dictionary<string, CommandImpl>();
        public Dictionary<string, EventImpl> EventList = new Dictionary<string, EventImpl>();
        public Dictionary<string, string> TaskDefList = new Dictionary<string, string>();
        public Dictionary<string, TaskImpl> TaskList = new Dictionary<string, TaskImpl>();
        /// <summary>
        /// Maps rename to definition name. It is empty until SetProvIntfDictionary runs and does
        /// not follow later changes to ProvIntfList.
        /// </summary>
        public Dictionary<string, string> ProvIntfDictionary = new Dictionary<string, string>(); 
        public Dictionary<string, string> UseIntfDictionary = new Dictionary<string, string>();
        /// <summary>
        /// Maps each task name to a 0-based number in TaskList's enumeration order, filled by
        /// SetTaskDictionary.
        /// </summary>
        public Dictionary<string, int> TaskConstantDictionary = new Dictionary<string, int>();  

        public ComponentDef()
        {
            IsGeneric = false;
        }

        public ComponentDef(string name)
        {
            Name= name;
            IsGeneric = false;
        }

        public ComponentDef(string name, bool isGeneric)
        {
            Name = name;
            IsGeneric = isGeneric; 
        }        

        /// <summary>
        /// Keyed by ReName, so the same definition can be provided twice under different renames,
        /// but a repeated rename throws.
        /// </summary>
        public void AddProvidedInterface(InterfaceModel interfaceModel)
        {
            ProvIntfList.Add(interfaceModel.ReName, interfaceModel);

        }

        public void AddUsedInterface(InterfaceModel interfaceModel)
        {
            UseIntfList.Add(interfaceModel.ReName, interfaceModel);

        }
                
        /// <summary>
        /// Scans every event and keeps those whose InterfaceName matches. It returns a new
        /// dictionary with the same keys, which is empty when nothing matches.
        /// </summary>
        public Dictionary<string, EventImpl> GetEventListOfInterface(string intf)
        {
            ICollection<string> keyColl = EventList.Keys;
            Dictionary<string, EventImpl> eventlistoflocalintf = new Dictionary<string, EventImpl>();
            EventImpl eventImpl;
            foreach (string s in keyColl)
            {
                eventImpl = EventList[s];
                if (eventImpl.InterfaceName == intf)
                {
                    eventlistoflocalintf.Add(s, eventImpl);
                }
            }
            return eventlistoflocalintf; 
        }
        public Dictionary<string, CommandImpl> GetCommandListOfInterface(string intf)
        {
            ICollection<string> keyColl = CommandList.Keys;
             Dictionary<string, CommandImpl> commandlistoflocalintf = new Dictionary<string, CommandImpl>();
            CommandImpl commandImpl; 
            foreach (string s in keyColl)
            {
                commandImpl = CommandList[s];
                if (commandImpl.InterfaceName == intf)
                {
                    commandlistoflocalintf.Add(s, commandImpl);
                }
            }
            return commandlistoflocalintf; 
        }

        /// <summary>
        /// A reverse lookup from definition to rename. It returns the first match in enumeration
        /// order, so if a definition is provided under two renames only one of them is returned. It
        /// returns null when there is no match or the dictionary has not been built.
        /// </summary>
        public string GetProvIntfNameByDef(string intfDef)
        {
            ICollection<string> keyColl = ProvIntfDictionary.Keys; 
            foreach (string s in keyColl)
            {
                if (ProvIntfDictionary[s] == intfDef)
                {
                    return s;
                }
            }
            return null; 
        }
        public string GetUseIntfNameByDef(string intfDef)
        {
            ICollection<string> keyColl = UseIntfDictionary.Keys;
            foreach (string s in keyColl)
            {
                if (UseIntfDictionary[s] == intfDef)
                {
                    return s;
                }
            }
            return null;
        }
        /// <summary>
        /// Rebuilds every derived table. Each Set method clears its table first, so calling it
        /// again does not throw on keys already present.
        /// </summary>
        public void SetDictionary()
        {
            SetInterfaceDictionary(); 
            SetTaskDictionary();
        }
        /// <summary>
        /// For example, if TaskList enumerates "a" and then "b", the constants become a=0 and b=1.
        /// Adding or removing tasks afterwards renumbers them only on the next call.
        /// </summary>
        public void SetTaskDictionary()
        {
            TaskConstantDictionary.Clear();
            int i = 0; 
            foreach (KeyValuePair<string, TaskImpl> kvp in TaskList)
            {
                TaskConstantDictionary.Add(kvp.Key, i); 
                i++; 
            }
        }
        public void SetInterfaceDictionary()
        {
            SetProvIntfDictionary();
            SetUseIntfDictionary(); 
        }
        public void SetProvIntfDictionary()
        {
            ProvIntfDictionary.Clear(); 
            foreach (KeyValuePair<string, InterfaceModel> kvp in ProvIntfList)
            {
                InterfaceModel model = kvp.Value; 
                // Uses ReName as the key, the same key ProvIntfList uses, so one entry per list
                // entry is guaranteed not to collide.
                ProvIntfDictionary.Add(model.ReName, model.DefName); 
            }
        }
        public void SetUseIntfDictionary()
        {
            UseIntfDictionary.Clear(); 
            foreach (KeyValuePair<string, InterfaceModel> kvp in UseIntfList)
            {
                InterfaceModel model = kvp.Value; 
                UseIntfDictionary.Add(model.ReName, model.DefName); 
            }
        }

        /// <summary>
        /// Reads ProvIntfList directly, so unlike GetProvIntfNameByDef it works before
        /// SetDictionary has run.
        /// </summary>
        public string GetProvdedInterfaceDef(string intfName)
        {
            InterfaceModel intf;
            if (ProvIntfList.TryGetValue(intfName, out intf))
            {
                return intf.DefName;
            }
            return null; 
        }
        public string GetUsedInterfaceDef(string intfName)
        {
            InterfaceModel intf;
            if (UseIntfList.TryGetValue(intfName, out intf))
            {
                return intf.DefName;
            }
            return null; 
        }
        /// <summary>
        /// The indexer throws KeyNotFoundException for an unknown task; HasTaskDef can be checked
        /// first.
        /// </summary>
        public string GetTaskDef(string task)
        {
            return TaskDefList[task];
        }
        /// <summary>
        /// Builds the lookup key from both parts, so ("Timer", "fired") is looked up as
        /// "Timer.fired". The empty check gives the same false that ContainsKey would.
        /// </summary>
        public bool HasCommand(string intf, string command)
        {
            if (CommandList.Count < 1)
            {
                return false; 
            }
            return CommandList.ContainsKey(intf + "." + command); 
        }
        public bool HasEvent(string intf,  string evnt)
        {
            if (EventList.Count < 1)
            {
                return false;
            }
            return EventList.ContainsKey(intf + "." + evnt); 
        }
        public bool HasTask(string task)
        {
            if (TaskList.Count < 1)
            {
                return false; 
            }
            return TaskList.ContainsKey(task); 
        }
        public bool HasTaskDef(string taskDef)
        {
            if (TaskDefList.Count < 1)
            {
                return false; 
            }
            return TaskDefList.ContainsKey(taskDef); 
        }
        /// <summary>
        /// Matches on the definition name, whereas IsProvIntf matches on the rename. This is a
        /// linear scan.
        /// </summary>
        public bool IsProvIntfDef(String intfDef)
        {
            foreach (KeyValuePair<string, InterfaceModel> kvp in ProvIntfList)
            {
                if (kvp.Value.DefName == intfDef)
                {
                    return true; 
                }
            }
            return false; 
        }
        public bool IsUseIntfDef(String intfDef)
        {
            foreach (KeyValuePair<string, InterfaceModel> kvp in UseIntfList)
            {
                if (kvp.Value.DefName == intfDef)
                {
                    return true;
                }
            }
            return false; 
        }
        public bool IsProvIntf(String intf)
        {
            if (ProvIntfList.Count < 1)
            {
                return false; 
            }
            if (ProvIntfList.ContainsKey(intf))
            {
                return true;
            }
            return false; 
        }
        public bool IsUseIntf(String intf)
        {
            if (UseIntfList.Count < 1)
            {
                return false; 
            }
            if (UseIntfList.ContainsKey(intf))
            {
                return true; 
            }
            return false; 
        }

        /// <summary>
        /// Entries are added one by one, so a duplicate name throws part way through and the
        /// entries added before it stay.
        /// </summary>
        public void AddVarList(Dictionary<string, NCVariable> varList)
        {
            foreach (KeyValuePair<string, NCVariable> kvp in varList)
            {
                LocalVarList.Add(kvp.Key, kvp.Value); 
            }
        }


        public NCVariable GetVar(string varName)
        {
            if (LocalVarList.Count < 1)
            {
                return null; 
            }
            NCVariable var;
            if (LocalVarList.TryGetValue(varName, out var))
            {
                return var; 
            }
            return null; 
        }

        public void AddVar(NCVariable var)
        {
            LocalVarList.Add(var.Name, var); 
        }
        /// <summary>
        /// Throws for an unknown name. It changes Value on the stored NCVariable object itself, so
        /// anyone holding that same object sees the new value.
        /// </summary>
        public void AssignVar(string varName, NCExpressions.ExpressionValue ev)
        {
            LocalVarList[varName].Value = ev; 
        }
        /// <summary>
        /// Throws for an unknown name, like AssignVar. HasVar can be checked first.
        /// </summary>
        public NCExpressions.DataEnum.DataType GetVarType(string varName)
        {
            return LocalVarList[varName].TypeOfVar.Type; 
        }
        public bool HasVar(string varName)
        {
            if (LocalVarList.Count < 1)
            {
                return false; 
            }
            return LocalVarList.ContainsKey(varName); 
        }
    }
}
