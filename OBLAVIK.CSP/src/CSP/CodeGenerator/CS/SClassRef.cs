using System.Collections.Generic;
using System.Text;
using OBLAVIK.Common.Classes.Expressions.ExpressionClass;

namespace OBLAVIK.CSP.CodeGenerator.CS
{
    /// <summary>
    /// A use of a generated class with the arguments of the call site. SurfaceName ("p" + class
    /// name + suffix) names the field that holds the sub-process object; two uses of one class in
    /// one parent get different suffixes.
    /// </summary>
    public class SClassRef
    {
        private SClass cls;
        private List<SExpression> argus;
        private string suffix = "";

        public SClass Cls
        {
            get { return cls; }
        }

        public string Suffix
        {
            get { return suffix; }
            set { suffix = value; }
        }

        public string SurfaceNameNoSuffix
        {
            get { return "p" + cls.Name; }
        }

        public string SurfaceName
        {
            get { return SurfaceNameNoSuffix + suffix; }
        }

        /// <summary>
        /// The call as the model writes it, e.g. "P(x)", compared with SClass.NameWithPara to find
        /// a recursive call with the same parameters.
        /// </summary>
        public string OriNameWithPara
        {
            get
            {
                StringBuilder sb = new StringBuilder(cls.Name + "(");
                for (int i = 0; i < argus.Count; i++)
                {
                    sb.Append((i > 0 ? ", " : "") + argus[i].OriToString());
                }
                sb.Append(")");
                return sb.ToString();
            }
        }

        public SClassRef(SClass pCls, Expression[] expAr)
        {
            cls = pCls;
            argus = SUtil.Convert2ListSExpr(expAr) ?? new List<SExpression>();
        }

        /// <summary>
        /// The arguments of the constructor call after the thread id, e.g. ", parax, (Glo.y + 1)".
        /// </summary>
        public string StrCallArgs()
        {
            StringBuilder sb = new StringBuilder();
            foreach (SExpression argu in argus)
            {
                sb.Append(", " + argu.SourceCodeStr());
            }
            return sb.ToString();
        }
    }
}
