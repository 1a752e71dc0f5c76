/*
 * Emits C# source fragments for the operations of one generated process class. Each SPOper gives
 * an ID plus code for its static alphabet, first options, parameter reset and execution, all
 * taking the SPClass being generated. SPChannelEnd is a channel input or output whose suffix
 * expressions are matched and may bind locals. Its generated statements address the mexpr, evchs
 * and dops entries under its ID, and evchs[ID] is assigned by the reset code, so that code must
 * run before the first-options or exec code reads it. Two ends with the same channel, direction
 * and suffix share an ID and therefore share those entries.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using OBLAVIK.Common.Classes.Expressions.ExpressionClass;

namespace OBLAVIK.CSP.CodeGenerator.CS
{
    public abstract class SPOper
    {
        public abstract string ID { get; }

        public abstract string StaAlphabetSourceCode(SPClass spcls);

        public abstract string FirstOptsSourceCode(SPClass spcls);

        public abstract string ResetParasSourceCode(SPClass spcls);

        public abstract string ExecSourceCode(SPClass spcls);
    }

    public class SPChannelEnd : SPOper
    {

        protected string chname;
        protected bool isInput;
        public string ChName
        {
            get { return chname; }
        }

        public SPSuffix Suffix
        {
            get { return suffix; }
        }


        public bool IsInput
        {
            get { return isInput; }
        }

        /// <summary>
        /// Channel name, then ? for input or ! for output, then the suffix's DcID without leading
        /// dots: an output on c whose DcID is .x.1 gets the ID c!x.1.
        /// </summary>
        public override string ID
        {
            get
            {
                return chname + (isInput ? "?" : "!") + 
                    (suffix == null ? "": suffix.DcID.TrimStart(new char [] {'.'}));
            }
        }
        protected SPSuffix suffix = null;

        public SPChannelEnd(String pChName, Expression[] exprs, bool pIsInput)
        {
            chname = pChName;
            suffix = new SPSuffix(exprs);
            isInput = pIsInput;
        }

        public List<string> GetLocs(SPClass spcls)
        {
            return suffix.GetLocs(spcls);
        }

        public override string StaAlphabetSourceCode(SPClass spcls)
        {
            // A channel end adds nothing to the static alphabet.
            return "";
        }

        public override string FirstOptsSourceCode(SPClass spcls)
        {
            return "\t\tcur = new ChoiOptSet(evchs[\"" + ID + "\"]);";
        }

        public override string ResetParasSourceCode(SPClass spcls)
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("\t\tmexpr[\"" + ID + "\"] = new MatchExpr(" + suffix.MatchExprSourceCode(spcls) + ");");
            List<string> locs = suffix.GetLocs(spcls);
            // The dops action is emitted only when the suffix binds locations; for a location x it
            // runs locs["x"] = mexpr[ID].GetVal("x"), copying the matched value into the locals.
            if (locs.Count > 0)
            {
                sb.AppendLine("\t\tdops[\"" + ID + "\"] = () => {");
                foreach (String loc in locs)
                {
                    sb.AppendLine("\t\t\tlocs[\"" + loc + "\"] = mexpr[\"" + ID + "\"].GetVal(\"" + loc + "\");");
                }
                sb.AppendLine("\t\t};");
            }

            if (isInput)
            {
                sb.Append("\t\tevchs[\"" + ID + "\"] = new PChannelInput(\"");
            }
            else
            {
                sb.Append("\t\tevchs[\"" + ID + "\"] = new PChannelOutput(\"");
            }
            // The fourth argument is always null; the last is the dops action, or null when
            // nothing is bound.
            sb.Append(chname + "\" , mexpr[\"" + ID + "\"], this, null, ");
            if (locs.Count > 0)
            {
                sb.AppendLine("dops[\"" + ID + "\"]);");
            }
            else
            {
                sb.AppendLine("null);");
            }
            return sb.ToString();
        }

        public override string ExecSourceCode(SPClass spcls)
        {
            return "\t\tevchs[\"" + ID + "\"].exec();";
        }
    }
}
