using OBLAVIK.NC.LTS.Parser.NCExpressions;

namespace OBLAVIK.NC.LTS.Parser
{
    /// <summary>
    /// One wiring of a configuration: the component that uses an interface, the component that
    /// provides it, the interface names on each side and the interface definition they share.
    /// </summary>
    public class WiringModel
    {
        public DataEnum.Operator Opt;
        public string User = "";
        public string UserIntf = "";
        public string Provider = "";
        public string ProviderIntf = "";
        public string InterfaceDefName = "";
    }
}
