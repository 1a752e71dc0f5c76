/*
 * Models an event for the C# code generator as a name, an optional list of argument expressions
 * and a use counter. It can be built from a name, with or without arguments, or from an LTS event.
 * It then renders a display name that joins arguments with dots, a code identifier prefixed "ev_"
 * that joins converted arguments with underscores, and a field declaration.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;

using OBLAVIK.Common.Classes.LTS;
using OBLAVIK.Common.Classes.Expressions.ExpressionClass;

using OBLAVIK.CSP.CodeGenerator;

namespace OBLAVIK.CSP.CodeGenerator.CS
{
    public class SEventDock : SOpt
    {
        #region EventDock

        private string name;
        /// <summary>
        /// Use counter; starts at 0 and only addRef changes it.
        /// </summary>
        private int num;

        /// <summary>
        /// Null when the event has no arguments: the name-only constructor and events that carry an
        /// EventID leave it unset.
        /// </summary>
        private List<SExpression> exprList;

        public string Name
        {
            get { return name; }
        }
        public int Num
        {
            get { return num; }
        }

        public List<SExpression> ExprList
        {
            get { return exprList; }
        }

        public string StaName
        {
            get
            {
                // With no arguments only the bare name goes through SUtil.SRevertNormalize.
                if (null == exprList)
                    return SUtil.SRevertNormalize(name);
                else
                {
                    StringBuilder exprlist = new StringBuilder(this.name);
                    foreach (SExpression expr in exprList)
                    {
                        exprlist.Append("." + expr.OriToString());
                    }
                    return SUtil.SRevertNormalize(exprlist.ToString());
                }
            }
        }
        public string SurfaceName
        {
            get
            {
                if (null == exprList)
                    return "ev_" + name;
                else
                {
                    StringBuilder exprlist = new StringBuilder("ev_" + this.name);
                    foreach (SExpression expr in exprList)
                    {
                        // For name a with one argument x this gives "ev_a_" followed by
                        // SUtil.SConvertExpr of x's text.
                        exprlist.Append("_" + SUtil.SConvertExpr(expr.OriToString()));
                    }
                    return exprlist.ToString();
                }
            }
        }

        public bool IsStatic
        {
            get
            {
                if (null == exprList)
                    return true;
                else
                {
                    bool retval = true;
                    foreach (SExpression expr in exprList)
                    {
                        // One argument that contains a variable makes the event non-static; an
                        // event with no arguments counts as static.
                        retval = retval && (!expr.OriExpr.HasVar);
                    }
                    return retval;
                }
            }
        }

        public SEventDock(string eName)
        {
            name = eName;
            num = 0;
        }

        public SEventDock(string eName, List<SExpression> elist)
            : this(eName)
        {
            exprList = elist;
        }

        public SEventDock(Event ev)
        {
            num = 0;

            // An EventID wins: it is stored normalized and no argument list is built; otherwise
            // the base name plus wrapped expressions are used.
            if (null != ev.EventID)
            {
                name = SUtil.SNormalize(ev.EventID);
            }
            else
            {
                name = ev.BaseName;
                if (null == ev.ExpressionList)
                    SUtil.LogErr("maybe err on eventdock");
                else
                {
                    List<SExpression> list = new List<SExpression>();
                    foreach (Expression expr in ev.ExpressionList)
                    {
                        list.Add(new SExpression(expr));
                    }
                    exprList = list;
                }
            }
        }

        /// <summary>
        /// Pre-increment, so the first call returns 1, the second 2.
        /// </summary>
        internal int addRef()
        {
            return ++num;
        }

        public string SourceCodeStr()
        {
            // The declaration uses the raw name, not SurfaceName.
            return "public EventDock " + name + ";";
        }

        public string FrontEndText()
        {
            return Name;
        }

        #endregion
    }
}
