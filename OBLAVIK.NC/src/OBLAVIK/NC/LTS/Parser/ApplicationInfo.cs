using System.Collections.Generic;
using OBLAVIK.NC.LTS.NCException;

namespace OBLAVIK.NC.LTS.Parser
{
    /// <summary>
    /// What is known of an application while it is read: its top configuration, and the component
    /// and interface definitions read from the files beside it (by definition name).
    /// </summary>
    public class ApplicationInfo
    {
        public ConfigurationDef Config = new ConfigurationDef();

        /// <summary>The configuration's file name ("Name.nc"), compared with the configuration name.</summary>
        public string ConfigFileName = "";

        /// <summary>The folder of the configuration, where the component and interface files are looked up.</summary>
        public string Folder = "";

        public Dictionary<string, ComponentDef> ComponentDefDatabase = new Dictionary<string, ComponentDef>();
        public Dictionary<string, InterfaceDef> InterfaceDefDatabase = new Dictionary<string, InterfaceDef>();

        public void AddComponentDef(ComponentDef componentDef)
        {
            ComponentDefDatabase[componentDef.Name] = componentDef;
        }

        public void AddInterfaceDef(InterfaceDef interfaceDef)
        {
            InterfaceDefDatabase[interfaceDef.Name] = interfaceDef;
        }

        public ComponentDef GetComponentDef(string defName)
        {
            ComponentDef def;
            return ComponentDefDatabase.TryGetValue(defName, out def) ? def : null;
        }

        public InterfaceDef GetInterfaceDef(string defName)
        {
            InterfaceDef def;
            return InterfaceDefDatabase.TryGetValue(defName, out def) ? def : null;
        }

        /// <summary>Whether the component named so in the configuration has a definition.</summary>
        public bool ContainsComponentDefAs(string alias)
        {
            return GetComponentDefAs(alias) != null;
        }

        /// <summary>The definition of the component named so in the configuration, or null.</summary>
        public ComponentDef GetComponentDefAs(string alias)
        {
            string defName = Config.GetComponentDefName(alias);
            return defName == null ? null : GetComponentDef(defName);
        }

        public CommandDef GetCommandDef(string intfDefName, string commandName, string file)
        {
            InterfaceDef intfDef = GetInterfaceDef(intfDefName);
            if (intfDef == null)
            {
                throw new InterfaceNotDeclared(intfDefName, file);
            }
            CommandDef def = intfDef.GetCommandDef(commandName);
            if (def == null)
            {
                throw new CommandNotDeclaredInInterfaceException(intfDefName, commandName, file);
            }
            return def;
        }

        public EventDef GetEventDef(string intfDefName, string eventName, string file)
        {
            InterfaceDef intfDef = GetInterfaceDef(intfDefName);
            if (intfDef == null)
            {
                throw new InterfaceNotDeclared(intfDefName, file);
            }
            EventDef def = intfDef.GetEventDef(eventName);
            if (def == null)
            {
                throw new EventNotDeclaredInInterfaceException(intfDefName, eventName, file);
            }
            return def;
        }
    }
}
