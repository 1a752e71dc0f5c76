/*
 * Collects the global channels, constants and variables of a generated program, and then emits
 * them as C# source for a class Glo that derives from PGBase. The Add methods fill dictionaries
 * keyed by name. Object-valued entries also record their assembly's location and namespace in
 * ExternalAssemblyDic and NamespaceSet. GlobalClassSourceCode reads the dictionaries when it runs,
 * so every addition must happen before it is called. It writes the fields and an InitChan method
 * that re-adds each channel.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace OBLAVIK.CSP.CodeGenerator.CS
{
    public class SPGlobal
    {
        Dictionary<string, SPChannel> chdic = new Dictionary<string, SPChannel>();
        Dictionary<string, SPVariable> cnstdic = new Dictionary<string, SPVariable>();
        Dictionary<string, SPVariable> vardic = new Dictionary<string, SPVariable>();
        /// <summary>
        /// Maps an assembly's simple name to its file location. It is filled only for object-valued
        /// constants and variables.
        /// </summary>
        Dictionary<string, string> exasmdic = new Dictionary<string, string>();
        HashSet<string> nsphs = new HashSet<string>();

        public Dictionary<string, SPChannel> ChannelDic { get { return chdic; } }
        public Dictionary<string, SPVariable> ConstantDic { get { return cnstdic; } }
        public Dictionary<string, SPVariable> VariableDic { get { return vardic; } }
        public Dictionary<string, string> ExternalAssemblyDic { get { return exasmdic; } }
        public HashSet<string> NamespaceSet { get { return nsphs; } }

        #region add chn/cnst/var
        /// <summary>
        /// A second channel with an existing name is logged and yields null, and the first channel
        /// and its size stay in place.
        /// </summary>
        public SPChannel AddChannel(string name, int size)
        {
            if (chdic.ContainsKey(name))
            {
                SUtil.LogErr("duplicate added channel");
                return null;
            }
            SPChannel ch = new SPChannel(name, size);
            chdic[name] = ch;
            return ch;
        }
        public SPChannel GetChannel(string chnName)
        {
            // An unknown name yields null rather than throwing.
            if (chdic.ContainsKey(chnName)) return chdic[chnName];
            return null;
        }
        /// int
        public SPVariable AddConstant(string pName, int pInitVal)
        {
            return AddVC(cnstdic, pName, pInitVal);
        }
        /// bool
        public SPVariable AddConstant(string pName, bool pInitVal)
        {
            return AddVC(cnstdic, pName, pInitVal);
        }
        /// basic type except int bool
        public SPVariable AddConstant(string pName, string pInitVal, SPVarType pType)
        {
            return AddVC(cnstdic, pName, pInitVal, pType);
        }
        /// object instantiation, call constructor 
        public SPVariable AddConstant(string pName, OBLAVIK.Common.Classes.Expressions.ExpressionClass.Expression e)
        {
            // Only an expression whose ExpressionType equals the enum's default is accepted. Any
            // other expression is logged and nothing is added, whereas AddVariable with an
            // expression only logs and still adds.
            if (default(OBLAVIK.Common.Classes.Expressions.ExpressionClass.ExpressionType) != e.ExpressionType)
            {
                SUtil.LogErr("");
                return null;
            }
            return AddVC(cnstdic, pName, e);
        }
        /// int
        public SPVariable AddVariable(string pName, int pInitVal)
        {
            return AddVC(vardic, pName, pInitVal);
        }
        /// bool
        public SPVariable AddVariable(string pName, bool pInitVal)
        {
            return AddVC(vardic, pName, pInitVal);
        }
        /// basic type except int bool
        public SPVariable AddVariable(string pName, string pInitVal, SPVarType pType)
        {
            return AddVC(vardic, pName, pInitVal, pType);
        }
        /// object instantiation, call constructor 
        public SPVariable AddVariable(string pName, OBLAVIK.Common.Classes.Expressions.ExpressionClass.Expression e)
        {
            return AddVC(vardic, pName, e);
        }
        /// array 
        public SPVariable AddVariableArray(string pName, string pInitVal, int bound)
        {
            // An existing name returns the stored entry unchanged, even if its type or bound
            // differs.
            if (vardic.ContainsKey(pName)) return vardic[pName];
            SPVariable sp = new SPVariable(pName, pInitVal, SPVarType.ARRAY, bound);
            vardic[pName] = sp;
            return sp;
        }

        #endregion add chn/cnst/var
        private string InitChanSourceCode()
        {
            StringBuilder strb = new StringBuilder();
            strb.AppendLine("\tpublic static void InitChan()");
            strb.AppendLine("\t{");
            strb.AppendLine("\t\tClearDics();");
            foreach (string name in chdic.Keys)
            {
                // For example, a channel "in" of size 2 emits AddChannel("in", 2); inside the
                // generated InitChan.
                strb.AppendLine("\t\tAddChannel(\"" + name + "\", " + chdic[name].Size + ");");
            }
            strb.AppendLine("\t}");

            return strb.ToString();
        }

        public string GlobalClassSourceCode()
        {
            StringBuilder strb = new StringBuilder();
            strb.AppendLine("public class Glo : PGBase");
            strb.AppendLine("{");
            // Constants are written first, then variables, then InitChan, each in the
            // dictionaries' enumeration order.
            foreach (SPVariable c in cnstdic.Values)
            {
                // Constants become const fields (an object constant a static readonly field) and
                // variables static fields; an empty InitValStr leaves the field without an
                // initializer.
                strb.Append("\tpublic " + (SPVarType.OBJ == c.Type ? "static readonly " : "const ") + c.TypeStr + " " + c.Name);
                if (c.InitValStr.Equals(""))
                {
                    strb.AppendLine(";");
                }
                else if (SPVarType.OBJ == c.Type)
                {
                    // For object entries InitValStr holds a type name, so a constant of type
                    // Ns.Counter emits = new Ns.Counter(); and that type needs an accessible
                    // parameterless constructor.
                    strb.AppendLine(" = new " + c.InitValStr + "();");
                }
                else
                {
                    strb.AppendLine(" = " + c.InitValStr + ";");
                }
            }
            // Variables are always emitted as static, never readonly, whatever their type.
            foreach (SPVariable v in vardic.Values)
            {
                strb.Append("\tpublic static " + v.TypeStr + " " + v.Name);
                if (v.InitValStr.Equals(""))
                {
                    strb.AppendLine(";");
                }
                else if (SPVarType.OBJ == v.Type)
                {
                    strb.AppendLine(" = new " + v.InitValStr + "();");
                }
                else
                {
                    strb.AppendLine(" = " + v.InitValStr + ";");
                }
            }
            strb.AppendLine(InitChanSourceCode());

            strb.AppendLine("}");
            return strb.ToString();
        }
        #region AddVC
        private SPVariable AddVC(Dictionary<string, SPVariable> dic, string pName, int pInitVal)
        {
            // Like every AddVC overload, the first registration of a name wins and later calls
            // with other initial values return that entry unchanged.
            if (dic.ContainsKey(pName)) return dic[pName];
            SPVariable sp = new SPVariable(pName, pInitVal);
            dic[pName] = sp;
            return sp;
        }
        private SPVariable AddVC(Dictionary<string, SPVariable> dic, string pName, bool pInitVal)
        {
            if (dic.ContainsKey(pName)) return dic[pName];
            SPVariable sp = new SPVariable(pName, pInitVal);
            dic[pName] = sp;
            return sp;
        }
        private SPVariable AddVC(Dictionary<string, SPVariable> dic, string pName, string pInitVal, SPVarType pType)
        {
            if (dic.ContainsKey(pName)) return dic[pName];
            SPVariable sp = new SPVariable(pName, pInitVal, pType);
            dic[pName] = sp;
            return sp;
        }
        private SPVariable AddVC(Dictionary<string, SPVariable> dic, string pName, OBLAVIK.Common.Classes.Expressions.ExpressionClass.Expression e)
        {
            // Here a non-default ExpressionType is only logged, and processing continues.
            if (default(OBLAVIK.Common.Classes.Expressions.ExpressionClass.ExpressionType) != e.ExpressionType)
            {
                SUtil.LogMes("Maybe Err " + e.ExpressionType);
            }
            // The duplicate check follows the log, so a repeated name is still logged before the
            // stored entry is returned.
            if (dic.ContainsKey(pName)) return dic[pName];

            SPVariable sp = null;
            if (e is OBLAVIK.Common.Classes.Expressions.ExpressionClass.BoolConstant)
            {
                // An ExpressionID of "T" becomes "true", and any other ID becomes "false".
                string vbools = "T" == e.ExpressionID ? "true" : "false";
                sp = new SPVariable(pName, vbools, SPVarType.BOOL);
            }
            else if (e is OBLAVIK.Common.Classes.Expressions.ExpressionClass.IntConstant)
            {
                // The ExpressionID text is copied into the initializer as it stands.
                sp = new SPVariable(pName, e.ExpressionID, SPVarType.INT);
            }
            else
            {
                // Any expression that is neither a bool nor an int constant becomes an object
                // whose initial value is its runtime type's full name, which GlobalClassSourceCode
                // turns into a constructor call.
                sp = new SPVariable(pName, e.GetType().ToString(), SPVarType.OBJ);
                // external assembly dictionary;
                Type t = e.GetType();
                System.Reflection.Assembly ass = t.Assembly;
                string asname = ass.GetName().Name;
                // Only the first location seen for an assembly's simple name is kept.
                if (!exasmdic.ContainsKey(asname))
                {
                    exasmdic[asname] = ass.Location;

                    SUtil.LogMes(asname + "  " + ass.Location + "  " + ass.ReflectionOnly);
                }

                if (!nsphs.Contains(t.Namespace))
                {
                    nsphs.Add(t.Namespace);
                }
            }
            dic[pName] = sp;
            return sp;
        }
        #endregion AddVC
    }
}
