using System;

namespace OBLAVIK.CSP.CodeGenerator.CS
{
    /// <summary>
    /// A constant or variable of the generated Glo class: its name, type, initial value as source
    /// text, and for arrays an upper bound.
    /// </summary>
    public class SVariable
    {
        private string name;
        public string Name { get { return name; } }

        private SVarType type;
        public SVarType Type { get { return type; } }

        private string initVal;
        public string InitValStr { get { return initVal; } }

        private int arrayUBound = 0;
        public int ArrayUpperBound { get { return arrayUBound; } }

        /// <summary>
        /// C#'s variable type string; for OBJ the init value string is the type name.
        /// </summary>
        public string TypeStr
        {
            get
            {
                switch (type)
                {
                    case SVarType.BOOL:
                        return "bool";
                    case SVarType.INT:
                        return "int";
                    case SVarType.ARRAY:
                        return "int[]";
                    case SVarType.OBJ:
                        return initVal;
                    default:
                        return "/*Error Type*/";
                }
            }
        }

        public SVariable(string pName, int pInitVal)
        {
            type = SVarType.INT;
            name = pName;
            initVal = Convert.ToString(pInitVal);
        }

        public SVariable(string pName, bool pInitVal)
        {
            type = SVarType.BOOL;
            name = pName;
            initVal = pInitVal ? "true" : "false";
        }

        /// <summary>
        /// Arrays shall be created with the constructor taking an upper bound.
        /// </summary>
        public SVariable(string pName, string pInitVal, SVarType pType)
        {
            type = pType;
            name = pName;
            initVal = pInitVal;
            if (SVarType.ARRAY == pType)
            {
                SUtil.LogErr("shall not use this to create array");
            }
        }

        public SVariable(string pName, string pInitVal, SVarType pType, int uBound)
        {
            type = pType;
            name = pName;
            initVal = pInitVal;
            if (SVarType.ARRAY != pType)
            {
                SUtil.LogErr("shall not use this to create non-array");
            }
            arrayUBound = uBound;
        }
    }
}
