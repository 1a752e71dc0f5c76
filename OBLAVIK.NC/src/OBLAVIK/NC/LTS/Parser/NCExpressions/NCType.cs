namespace OBLAVIK.NC.LTS.Parser.NCExpressions
{
    /// <summary>
    /// A data type of the language: its name as written, the built-in type it names (Typedef for
    /// any other name), and whether it is a pointer to it.
    /// </summary>
    public class NCType
    {
        public string Name = "";
        public DataEnum.DataType Type = DataEnum.DataType.Typedef;
        public bool IsPointer;

        public NCType()
        {
        }

        public NCType(string name)
        {
            Name = name;
            switch (name)
            {
                case "void": Type = DataEnum.DataType.Void; break;
                case "uint8_t": Type = DataEnum.DataType.Uint8_t; break;
                case "uint16_t": Type = DataEnum.DataType.Uint16_t; break;
                case "uint32_t": Type = DataEnum.DataType.Uint32_t; break;
                case "error_t": Type = DataEnum.DataType.Error_t; break;
                case "message_t": Type = DataEnum.DataType.Message_t; break;
                case "bool": Type = DataEnum.DataType.Bool; break;
            }
        }

        /// <summary>Two types are equal when they have the same name and are both pointers or both not.</summary>
        public bool EqualTo(NCType other)
        {
            return other != null && Name == other.Name && IsPointer == other.IsPointer;
        }

        public string toString()
        {
            return IsPointer ? Name + "*" : Name;
        }
    }
}
