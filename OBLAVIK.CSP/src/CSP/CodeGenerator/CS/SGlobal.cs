/*
 * Collects the global channels, constants, variables and referenced library types for the C# code
 * generator, then turns them into the source of a Glo class. All state sits in instance
 * dictionaries reached through the static Glo instance, so every caller shares one set of globals.
 * GlobalClassSourceCode emits only what was added before it is called. Adding is first-wins: a
 * repeated constant, variable or array name returns the existing entry and ignores the new value,
 * while a repeated channel name is logged and yields null. Expression globals that are neither
 * bool nor int constants become object fields and register their type's assembly and namespace.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using OBLAVIK.Common.Classes.Expressions.ExpressionClass;
// the older generator's channel class is the one both generators use
using SChannel = OBLAVIK.CSP.CodeGenerator.CS.SPChannel;

namespace OBLAVIK.CSP.CodeGenerator.CS
{
    public class SGlobal
    {
        /// <summary>
        /// Shared instance used by the generator; its dictionaries keep their contents across every
        /// call made through it.
        /// </summary>
        public static SGlobal Glo = new SGlobal();

        /// <summary>
        /// Channels keyed by the name each was created with.
        /// </summary>
        private Dictionary<string, SChannel> chdic = new Dictionary<string, SChannel>();
        /// <summary>
        /// Constants and variables are kept apart because GlobalClassSourceCode emits constants as
        /// const or static readonly fields and variables as mutable static fields.
        /// </summary>
        private Dictionary<string, SVariable> cnstdic = new Dictionary<string, SVariable>();
        private Dictionary<string, SVariable> vardic = new Dictionary<string, SVariable>();
        /// <summary>
        /// Maps an assembly's simple name to its file location, filled by AddExternalType.
        /// </summary>
        private Dictionary<string, string> exasmdic = new Dictionary<string, string>();
        /// <summary>
        /// Namespaces of the external types, each stored once.
        /// </summary>
        private HashSet<string> nsphs = new HashSet<string>();

        public Dictionary<string, SChannel> ChannelDic
        {
            get { return chdic; }
        }

        public Dictionary<string, SVariable> ConstantDic
        {
            get { return cnstdic; }
        }

        public Dictionary<string, SVariable> VariableDic
        {
            get{ return vardic; }
        }

        public Dictionary<string, string> ExternalAssemblyDic
        {
            get { return exasmdic; }
        }

        public HashSet<string> NamespaceSet
        {
            get { return nsphs; }
        }

        /// <summary>
        /// A duplicate name is logged and gives null, leaving the first channel in place, so
        /// callers must handle the null. The size is kept on the channel, but InitChanSourceCode
        /// emits only names.
        /// </summary>
        public SChannel AddChannel(String name, int size)
        {
            if (chdic.ContainsKey(name))
            {
                SUtil.LogErr("duplicate added channel");
                return null;
            }
            else
            {
                SChannel ch = new SChannel(name, size);
                chdic[name] = ch;
                return ch;
            }
        }

        /// <summary>
        /// Returns null for a name that was never added.
        /// </summary>
        public SChannel GetChannel(string chnName)
        {
            if (chdic.ContainsKey(chnName))
                return chdic[chnName];
            else
                return null;
        }

        #region general variable

        /// <summary>
        /// As with every Add method here, a name already in the dictionary returns the stored
        /// entry, and the new initial value and type are ignored.
        /// </summary>
        public SVariable AddConstant(string pName, int pInitVal)
        {
            return AddVC(cnstdic, pName, pInitVal);
        }

        public SVariable AddConstant(string pName, bool pInitVal)
        {
            return AddVC(cnstdic, pName, pInitVal);
        }

        public SVariable AddConstant(string pName, string pInitVal, SVarType pType)
        {
            return AddVC(cnstdic, pName, pInitVal, pType);
        }

        public SVariable AddConstant(string pName, Expression e)
        {
            // Unlike AddVariable(string, Expression), a non-Constant expression is refused
            // outright: null is returned and nothing is stored.
            if (ExpressionType.Constant != e.ExpressionType)
            {
                return null;
            }
            return AddVC(cnstdic, pName, e);
        }

        public SVariable AddVariable(string pName, int pInitVal)
        {
            return AddVC(vardic, pName, pInitVal);
        }

        public SVariable AddVariable(string pName, bool pInitVal)
        {
            return AddVC(vardic, pName, pInitVal);
        }

        public SVariable AddVariable(string pName, string pInitVal, SVarType pType)
        {
            return AddVC(vardic, pName, pInitVal, pType);
        }

        public SVariable AddVariable(string pName, Expression e)
        {
            return AddVC(vardic, pName, e);
        }
        #endregion

        #region variable array

        public SVariable AddVariableArray(string pName, string pInitVal, int bound)
        {
            // Same first-wins rule as AddVC: an existing name is returned as it is, even if it was
            // not added as an array.
            if(vardic.ContainsKey(pName)) return vardic[pName];
            else
            {
                // The bound goes to the SVariable along with the ARRAY type; the initial value
                // string is passed through unchanged.
                SVariable var = new SVariable(pName, pInitVal, SVarType.ARRAY, bound);
                vardic[pName] = var;
                return var;
            }
        }

        #endregion

        #region Global class

        private string InitChanSourceCode()
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("\tpublic static void InitChan()");
            sb.AppendLine("\t{");
            // Each channel is registered by name alone, in dictionary enumeration order; for
            // channels a and b the body is ClearDics(); AddChannel("a"); AddChannel("b");.
            sb.AppendLine("\t\tClearDics();");
            foreach (string str in chdic.Keys)
            {
                sb.AppendLine("\t\tAddChannel(\"" + str +"\");");
            }
            sb.AppendLine("\t}");
            return sb.ToString();
        }

        /// <summary>
        /// Emits the Glo class: constants as public const fields (an object constant as a static
        /// readonly field), variables as public static fields, then InitChan. An empty initial
        /// value string leaves the field without an initializer.
        /// </summary>
        public string GlobalClassSourceCode()
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("public class Glo : GloBase");
            sb.AppendLine("{");
            foreach (SVariable cnst in cnstdic.Values)
            {
                // C# allows const only for compile-time values, so an OBJ constant, which is
                // initialised with new, is emitted as static readonly instead.
                sb.Append("\tpublic " + (SVarType.OBJ == cnst.Type ? "static readonly " : "const ") + cnst.TypeStr + " " + cnst.Name);
                if (cnst.InitValStr.Equals(""))
                {
                    sb.AppendLine(";");
                }
                else if (SVarType.OBJ == cnst.Type)
                {
                    // For OBJ the initial string is a type name; a global added from an expression
                    // of type X.Y yields = new X.Y();, which compiles only if that type has an
                    // accessible parameterless constructor.
                    sb.AppendLine(" = new " + cnst.InitValStr + "();");
                }
                else
                {
                    sb.AppendLine(" = " + cnst.InitValStr + ";");
                }
            }
            foreach (SVariable var in vardic.Values)
            {
                // Variables are always mutable static fields, with the same three initializer
                // forms as constants.
                sb.Append("\tpublic static " + var.TypeStr + " " + var.Name);
                if (var.InitValStr.Equals(""))
                {
                    sb.AppendLine(";");
                }
                else if (SVarType.OBJ == var.Type)
                {
                    sb.AppendLine(" = new " + var.InitValStr + "();");
                }
                else
                {
                    sb.AppendLine(" = " + var.InitValStr + ";");
                }
            }
            // InitChan is emitted inside the class, after all fields.
            sb.AppendLine(InitChanSourceCode());
            sb.AppendLine("}");
            return sb.ToString();
        }
        #endregion

        #region private methods

        /// <summary>
        /// The AddVC overloads share one check-then-insert step and differ only in the SVariable
        /// constructor they call.
        /// </summary>
        private SVariable AddVC(Dictionary<string, SVariable> dic, string pName, int pInitVal)
        {
            if (dic.ContainsKey(pName))
                return dic[pName];
            else
            {
                SVariable cnst = new SVariable(pName, pInitVal);
                dic[pName] = cnst;
                return cnst;
            }
        }

        private SVariable AddVC(Dictionary<string, SVariable> dic, string pName, bool pInitVal)
        {
            if (dic.ContainsKey(pName))
                return dic[pName];
            else
            {
                SVariable cnst = new SVariable(pName, pInitVal);
                dic[pName] = cnst;
                return cnst;
            }   
        }

        private SVariable AddVC(Dictionary<string, SVariable> dic, string pName, string pInitVal, SVarType pType)
        {
            if (dic.ContainsKey(pName))
                return dic[pName];
            else
            {
                SVariable cnst = new SVariable(pName, pInitVal, pType);
                dic[pName] = cnst;
                return cnst;
            }            
        }

        private SVariable AddVC(Dictionary<string, SVariable> dic, string pName, Expression e)
        {
            // A non-Constant expression is only logged here; it is still stored, classified by its
            // runtime class below.
            if (ExpressionType.Constant != e.ExpressionType)
            {
                SUtil.LogMes("Maybe Err " + e.ExpressionType);
            }

            if (dic.ContainsKey(pName))
                return dic[pName];
            else
            {
                SVariable cnst = null;
                if (e is BoolConstant)
                {
                    // Rendered as a C# literal, so the emitted field reads = true or = false.
                    string vstr = (e as BoolConstant).Value ? "true" : "false";
                    cnst = new SVariable(pName, vstr, SVarType.BOOL);
                }
                else if (e is IntConstant)
                {
                    // An int constant's initial string is taken from its ExpressionID.
                    cnst = new SVariable(pName, e.ExpressionID, SVarType.INT);
                }
                else
                {
                    // Any other expression is stored as an OBJ whose initial string is its full
                    // type name, and the type is registered so the generated code can reference
                    // its assembly and namespace.
                    cnst = new SVariable(pName, e.GetType().ToString(), SVarType.OBJ);
                    AddExternalType(e.GetType());
                }
                dic[pName] = cnst;
                return cnst;
            }
        }

        /// <summary>
        /// A library type that the generated code uses (a global's value, the class of a static
        /// method it calls): its assembly and namespace.
        /// </summary>
        public void AddExternalType(Type tp)
        {
            // The first assembly seen under a simple name is the one kept, and its Location is the
            // path recorded for it.
            System.Reflection.Assembly asmb= tp.Assembly;
            String asmName = asmb.GetName().Name;
            if (!exasmdic.ContainsKey(asmName))
            {
                exasmdic[asmName] = asmb.Location;
                SUtil.LogMes(asmName + "  " + asmb.Location + "  " + asmb.ReflectionOnly.ToString());
            }

            if(!nsphs.Contains(tp.Namespace))
            {
                nsphs.Add(tp.Namespace);
            }
        }
        #endregion
    }
}
