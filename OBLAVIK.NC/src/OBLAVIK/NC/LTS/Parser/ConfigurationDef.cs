using System;
using System.Collections.Generic;
using OBLAVIK.NC.LTS.Parser.NCExpressions;
using OBLAVIK.Common.Classes.Expressions.ExpressionClass;
using System.Windows.Forms;

namespace OBLAVIK.NC.LTS.Parser
{
    /// <summary>
    /// This class defines the Configuration node in the NetCSP script.
    /// Such node specifies the number and associations between components 
    /// used in an NetCSP program.
    /// </summary>
    public class ConfigurationDef
    {
        /// <summary>
        /// Name of the Configuration
        /// </summary>
        public string Name;

        public bool IsGeneric;

        /// <summary>
        /// Any arguments of the configuration, i.e. generic types.
        /// These generic types can be used in Generic Components that will be included by the configuration
        /// </summary>
        public Dictionary<string,NCType> Args = new Dictionary<string, NCType>();

        /// <summary>
        /// List of provided interfaces of the System through this Configuration node
        /// </summary>
        public Dictionary<string, InterfaceModel> ProvIntfList = new Dictionary<string, InterfaceModel>();

        /// <summary>
        /// List of used interfaces of the System through this Configuration node
        /// </summary>
        public Dictionary<string, InterfaceModel> UseIntfList = new Dictionary<string, InterfaceModel>();

        /// <summary>
        /// List of components used by this Configuration node
        /// </summary>
        public Dictionary<string, ComponentModel> CompList = new Dictionary<string, ComponentModel>();

        /// <summary>
        /// List of associations between the components used in this configuration node
        /// </summary>
        public List<WiringModel> WireList = new List<WiringModel>();

        public ConfigurationDef()
        {
            IsGeneric = false;
        }

        /// <summary>
        /// This function checks whether the wire endpoints in the wiringModel has been defined
        /// using the wire statement: Wire opt.user.useIntf=provider.providerIntf
        /// </summary>
        public bool IsDuplicatedWire(WiringModel wiringModel)
        {
            // A wire counts as a duplicate only when all five endpoint fields match, so two wires
            // differing in any one of Opt, User, UserIntf, Provider or ProviderIntf are both kept.
            return WireList.Exists(delegate(WiringModel w)
            {
                // Fields are compared with ==, which for strings compares contents, so equal names
                // in different instances still match.
                return w.Opt == wiringModel.Opt && w.Provider == wiringModel.Provider && w.ProviderIntf == wiringModel.ProviderIntf
                    && w.User == wiringModel.User && w.UserIntf == wiringModel.UserIntf;
            });
        }

        /// <summary>
        /// This function checks whether the components have been referred to in this Configuration node
        /// </summary>
        public bool IsComponent(String compName)
        {
            // On an empty list this returns false without a lookup; a null name still throws from
            // ContainsKey when the list is not empty.
            if (CompList.Count < 1)
            {
                return false;
            }
            else
                return CompList.ContainsKey(compName);
        }
        
        /// <summary>
        /// This function checks whether the provided interfaces have been referred to in this Configuration node
        /// </summary>
        public bool IsProvIntf(String intfName)
        {
            if (ProvIntfList.Count < 1)
            {
                return false;
            }
            else
                return ProvIntfList.ContainsKey(intfName);
        }

        /// <summary>
        /// This function checks whether the used interfaces have been referred to in this Configuration node
        /// </summary>
        public bool IsUseIntf(String intfName)
        {
            if (UseIntfList.Count < 1)
            {
                return false;
            }
            else
                return UseIntfList.ContainsKey(intfName);
        }

        /// <summary>
        /// Return the number of intra-connection-points
        /// </summary>
        public int GetWireCount()
        {
            return WireList.Count;
        }

        /// <summary>
        /// Return the number of component instances
        /// </summary>
        public int GetComponentCount()
        {
            return CompList.Count;
        }

        /// <summary>
        /// Return the component with the specified alias name (2rd name of component in the configurations)
        /// </summary>
        public ComponentModel GetComponentByName(string compName)
        {
            // TryGetValue avoids the KeyNotFoundException the indexer would throw for an unknown
            // alias.
            ComponentModel def;
            if (CompList.TryGetValue(compName, out def))
            {
                return def;
            }
            else
                return null;
        }

        /// <summary>
        /// Get the component def name from the component alias name.
        /// </summary>
        /// <param name="compName">The component alias name</param>
        public String GetComponentDefName(String compName)
        {
            // Returns null both when the alias is unknown and when the found component has a null
            // DefName.
            ComponentModel cmobj = GetComponentByName(compName);
            if (cmobj == null)
            {
                return null;
            }
            return cmobj.DefName;
        }

        /// <summary>
        /// Keyed by ReName, so adding a second interface with the same alias throws
        /// ArgumentException instead of replacing the first.
        /// </summary>
        public void AddProvIntf(InterfaceModel im)
        {
            ProvIntfList.Add(im.ReName, im);
        }

        public void AddUseIntf(InterfaceModel im)
        {
            UseIntfList.Add(im.ReName, im);
        }

        /// <summary>
        /// Components are keyed by their alias (ReName), not their definition name; a repeated
        /// alias throws ArgumentException.
        /// </summary>
        public void AddComponent(ComponentModel comp)
        {
            CompList.Add(comp.ReName, comp);
        }

        /// <summary>
        /// No duplicate check is made here; callers that want to reject repeated wires call
        /// IsDuplicatedWire first.
        /// </summary>
        public void AddWiring(WiringModel wire)
        {
            WireList.Add(wire);
        }

        /// <summary>
        /// Gives the same result as IsComponent for the same name.
        /// </summary>
        public bool HasComponent(string compName)
        {
            if (CompList.Count < 1)
            {
                return false;
            }
            else
                    return CompList.ContainsKey(compName);
        }
    }
}
