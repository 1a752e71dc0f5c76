/*
 * Holds one argument's name, type and value. GetVar makes a new NCVariable with only the name and
 * value and does not pass the type.
 */
using OBLAVIK.NC.LTS.Parser.NCExpressions; 
namespace OBLAVIK.NC.LTS.Parser
{
    public  class ArgumentModel
    {
        public string Name;
        public NCType DataTypes;
        public ExpressionValue Value; 

        public ArgumentModel()
        {
            DataTypes = new NCType(); 
        }
        public ArgumentModel(NCType type, string name)
        {
            DataTypes = type;
            Name = name;

        }

        public NCVariable GetVar()
        {
            return new NCVariable() { Name = Name, Value = Value }; 
        }
    }
}
