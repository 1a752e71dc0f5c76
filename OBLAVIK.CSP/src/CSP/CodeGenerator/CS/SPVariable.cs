using System;
namespace OBLAVIK.CSP.CodeGenerator.CS
{
    /// <summary>
    /// Describes one variable of the generated C# code: its name, type, initial value as source
    /// text, and for arrays an upper bound.
    /// </summary>
    public class SPVariable
    {
        private string name;
        public string Name { get { return name; } }
        
        private SPVarType type;
        public SPVarType Type { get { return type; } }

        private string initVal;
        public string InitValStr { get { return initVal; } }

        /// <summary>
        /// Stays 0 for every constructor except the one taking an upper bound.
        /// </summary>
        private int arrayUBound = 0;
        public int ArrayUpperBound { get { return arrayUBound; } }
        /// <summary>
        /// C#'s variable type string
        /// </summary>
        public string TypeStr
        {
            get {
                switch(type) {
                    case SPVarType.BOOL:
                        return "bool";
                    case SPVarType.INT:
                        return "int";
                    case SPVarType.ARRAY:
                        return "int[]";
                    case SPVarType.OBJ:
                        // For OBJ the init value string doubles as the C# type name, so it must be
                        // a valid type.
                        return initVal;
                    default:
                        return "/*Error Type*/";
                }
            }
        }

        /// <summary>
        /// Never set to true by any constructor here, so IsArray is always false even for ARRAY
        /// variables.
        /// </summary>
        private bool isArray = false;
        public bool IsArray { get { return isArray; } }
        /// <summary>
        /// Create an integer
        /// </summary>
        /// <param name="pName">variable name</param>
        /// <param name="pInitVal">variable init value</param>
        public SPVariable(string pName, int pInitVal)
        {
            type = SPVarType.INT;
            name = pName;
            // Stored as text for pasting into generated source, e.g. 5 becomes "5".
            initVal = Convert.ToString(pInitVal);
        }
        /// <summary>
        /// Create a boolean value
        /// </summary>
        /// <param name="pName">variable name</param>
        /// <param name="pInitVal">variable init value</param>
        public SPVariable(string pName, bool pInitVal)
        {
            type = SPVarType.BOOL;
            name = pName;
            // Stored as the C# literal true or false for pasting into generated source.
            initVal = pInitVal ? "true" : "false";
        }
        /// <summary>
        /// Create an "other" value, like an object. 
        /// Arrays shall be created with the constructor taking an upper bound.
        /// </summary>
        /// <param name="pName">variable name</param>
        /// <param name="pInitVal">variable init value</param>
        /// <param name="pType">variable type</param>
        public SPVariable(string pName, string pInitVal, SPVarType pType) {
            type = pType;
            name = pName;
            initVal = pInitVal;
            // The error is only logged; the object is still built, with an upper bound of 0.
            if (SPVarType.ARRAY == pType) {
                SUtil.LogErr("shall not use this to create array");
            }
        }
        public SPVariable(string pName, string pInitVal, SPVarType pType, int uBound)
        {
            type = pType;
            name = pName;
            initVal = pInitVal;
            // A non-array type is logged but still accepted, and the bound is kept anyway.
            if (SPVarType.ARRAY != pType)
            {
                SUtil.LogErr("shall not use this to create non-array");
            }
            arrayUBound = uBound;
        }
    }
}
