using OBLAVIK.Common.Classes.Expressions.ExpressionClass;
using OBLAVIK.Common.Classes.LTS;
using OBLAVIK.NC.LTS.Parser;
using OBLAVIK.RTS.LTS;

namespace OBLAVIK.NC.LTS.Lib
{
    /// <summary>
    /// The system components that applications wire but do not ship. MainC provides the interface
    /// Boot (read from Boot.nc beside the application, as every interface is): it signals its
    /// event booted once, which starts the application.
    /// </summary>
    public static class Library
    {
        public static bool ContainsComponentDef(string defName)
        {
            return defName == "MainC";
        }

        /// <summary>The definition of a library component, as a parsed component file would give it.</summary>
        public static ComponentDef GetComponentDef(string defName)
        {
            ComponentDef def = new ComponentDef(defName);
            def.AddProvidedInterface(new InterfaceModel("Boot", "Boot", null));
            def.SetDictionary();
            return def;
        }

        /// <summary>The processes of a library component: MainC_Boot_booted signals Boot.booted once.</summary>
        public static OBLAVIK.NC.ModelChecking.Specification SpecComponent(ComponentModel componentModel, OBLAVIK.NC.ModelChecking.Specification spec)
        {
            InterfaceDef boot = spec.AppInfo.GetInterfaceDef("Boot");
            string defName = componentModel.ReName + "_Boot_booted";
            Expression[] args = new Expression[boot.EventArgNum + 1];
            args[0] = new IntConstant(boot.GetEventConstant("booted"));
            for (int i = 1; i < args.Length; i++)
            {
                args[i] = new IntConstant(0);
            }
            Definition definition = new Definition(defName, new string[0], new ChannelOutput(componentModel.ReName + "_Boot_E", args, new Skip()));
            spec.DefinitionDatabase.Add(defName, definition);
            spec.SystemProcesses.Add(defName);
            return spec;
        }
    }
}
