/*
 * Emits C# source text for a reference to a generated process class called with argument
 * expressions. Each generator writes statements that fill a paras_<ID> dictionary, mapping the
 * class's parameter names to argument values by position. The alphabet generator then unions the
 * class's alphabet. The sub-process generator creates, stores and parents a sub-process in subp.
 * The recursive generator resets the current object's parameters. FirstOptsSourceCode reads from
 * the entry that NewSubSourceCode stores.
 */
using System.Collections.Generic;
using System.Text;

namespace OBLAVIK.CSP.CodeGenerator.CS {

    public class SPClassRef : SPOper
    {
        protected SPClass cls;

        private string idSuffix;

        public SPClass Cls
        {
            get { return cls; }
        }

        public List<SPExpression> Argus
        {
            get { return argus; }
        }

        public void resetArgus(List<SPExpression> nargus)
        {
            argus = nargus;
        }

        public string IDSuffix 
        {
            get => idSuffix;
            set => idSuffix = value;
        }

        public override string ID
        {
            // For example, class Foo with suffix "2" gives "pFoo2", used as the subp key and in
            // the paras_ and pid_ variable names. References with equal class and suffix produce
            // identical names.
            get { return "p" + cls.Name + IDSuffix; }
        }

        public List<SPExpression> argus = new List<SPExpression>();
  

        public SPClassRef(SPClass pCls, OBLAVIK.Common.Classes.Expressions.ExpressionClass.Expression[] expAr)           
        {
            cls = pCls;
            argus.Clear();
            IDSuffix = "";
            // A null expression array leaves the reference with no arguments.
            if (null == expAr) return;
            foreach (OBLAVIK.Common.Classes.Expressions.ExpressionClass.Expression exp in expAr)
                argus.Add(new SPExpression(exp));
        }

        public override string StaAlphabetSourceCode(SPClass spcls)
        {            
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("\t\tDictionary<string, int> paras_" + ID + " = new Dictionary<string, int>();");
            // The loop runs over cls.paralist, so argus must hold at least as many entries as the
            // class has parameters, matched by position.
            for (int i = 0; i < cls.paralist.Count; i++)
                sb.AppendLine("\t\tparas_" + ID + "[\"" + cls.paralist[i] + "\"] = "
                        + argus[i].ArguSourceCodeStr(spcls) + ";");            
            sb.AppendLine("\t\tres.UnionWith(" + cls.Name + ".Alphabet(paras_" + ID + ", thid));");
            return sb.ToString();
        }

        public override string FirstOptsSourceCode(SPClass spcls)
        {            
            // The generated line expects subp[ID] to already hold a sub-process, as emitted by
            // NewSubSourceCode.
            return "\t\tcur = subp[\"" + ID + "\"].FirstOpts();";
        }

        public override string ResetParasSourceCode(SPClass spcls)
        {
            return "";
        }

        public string NewSubSourceCode(SPClass spcls)
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("\t\tDictionary<string, int> paras_" + ID + " = new Dictionary<string, int>();");
            // Unlike the alphabet code, this loops over argus, so class parameters beyond the
            // given arguments get no entry.
            for (int i = 0; i < argus.Count; i++)
                sb.AppendLine("\t\tparas_" + ID + "[\"" + cls.paralist[i] + "\"] = "
                        + argus[i].ArguSourceCodeStr(spcls) + ";");            
            sb.Append("\t\tstring pid_" + ID + " = ");
            // The sub-process reuses the current thid for these cases: linear operators, classes
            // with fewer than two branches, CASE, the IF variants and CHOICE. Only operators
            // accepted by IsIPOp get a fresh id from GetNextID.
            if (spcls.IsLinOp(spcls.OpType) 
                || spcls.branches.Count < 2
                || OpState.CASE == spcls.OpType
                || OpState.IFG == spcls.OpType
                || OpState.IFB == spcls.OpType)
            { sb.AppendLine("thid;"); }
            else if (OpState.CHOICE == spcls.OpType || OpState.IFA == spcls.OpType)
            { sb.AppendLine("thid;"); }
            else if (spcls.IsIPOp(spcls.OpType))
            { sb.AppendLine("GetNextID();"); }
            else { SUtil.LogErr("shall not reach"); }
            sb.AppendLine("\t\tsubp[\"" + ID + "\"] = new " + cls.Name + "(paras_" + ID + ", pid_" + ID + ");");
            // SetParent receives whether the referenced class has IsTPCl set, written as a literal
            // true or false.
            sb.AppendLine("\t\tsubp[\"" + ID + "\"].SetParent(this, "
                + (cls.IsTPCl ? "true" : "false") + ");");
            return sb.ToString();
        }

        public string RecursiveSourceCode(SPClass spcls)
        {            
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("\t\tDictionary<string, int> paras_" + ID + " = new Dictionary<string, int>();");
            for (int i = 0; i < argus.Count; i++)
                sb.AppendLine("\t\tparas_" + ID + "[\"" + cls.paralist[i] + "\"] = "
                        + argus[i].ArguSourceCodeStr(spcls) + ";");
            // Recursion reuses the current object: its parameters are reset in place and StNum is
            // set to -1, instead of creating a new sub-process.
            sb.AppendLine("\t\tresetParas(paras_" + ID + ");");
            sb.AppendLine("\t\tthis.StNum = -1;");
            return sb.ToString();
        }

        public override string ExecSourceCode(SPClass spcls)
        {
            // References generate no execution code; callers get an empty string after the logged
            // message.
            SUtil.LogErr("shall not use this method for SPClassRef");
            return "";
        }
    }
}
