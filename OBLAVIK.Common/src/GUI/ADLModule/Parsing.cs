/*
 * Element names used by ADLModel.GenerateXML; LoadADLFromXML looks up the same names as string
 * literals.
 */
namespace OBLAVIK.Common.GUI.ADLModule
{
    public class Parsing
    {
        public const string ADL_NODE_NAME = "ADL";
        public const string STYLES_NODE_NAME = "Styles";
        public const string CONFIGURATIONS_NODE_NAME = "Configurations";
        public const string DECLARATION_NODE_NAME = "Declaration";

        public Parsing()
        {
        }
    }
}
