/*
 * Emits C# source fragments for a silent step that runs a data expression in place of a visible
 * event. The first-options fragment stores the expression as a lambda in dops under ID and offers
 * it as a tau choice. The execution fragment inlines the same expression between
 * PGBase.DataOpBegin and DataOpEnd. The alphabet and reset fragments are empty, so no evchs entry
 * exists for it.
 */
using OBLAVIK.Common.Classes.Expressions.ExpressionClass;
using OBLAVIK.Common.Classes.LTS;


namespace OBLAVIK.CSP.CodeGenerator.CS
{
	/// <summary>
	/// a SPDataOp is a special Event(tau) labelled with a Mem Operation expression
	/// </summary>
	public class SPDataOp : SPOper
	{
		string oriEvName;
		public override string ID { get { return oriEvName; } }
		SPExpression prog;
		public SPExpression Prog { get { return prog; } }

		public SPDataOp(Event ev, Expression expr)
		{
			// ID is this text, so two operations whose events print alike share one dops key, and
			// the later lambda replaces the earlier one.
			oriEvName = ev.ToString();
			prog = new SPExpression(expr);
		}

		public override string StaAlphabetSourceCode(SPClass spcls)
		{
			return "";
		}

		public override string FirstOptsSourceCode(SPClass spcls)
		{
			System.Text.StringBuilder ret = new System.Text.StringBuilder();
			ret.AppendLine("\t\tdops[\"" + ID + "\"] = () => {");
			ret.AppendLine("\t\t"+prog.SourceCodeStr(spcls, true));
			ret.AppendLine("\t\t};");
			ret.AppendLine("\t\tcur = new ChoiOptSet();");
			ret.AppendLine("\t\tcur.AddTau(null, dops[\"" + ID + "\"]);");
			return ret.ToString();
		}

		public override string ResetParasSourceCode(SPClass spcls)
		{
			return "";
		}

		public override string ExecSourceCode(SPClass spcls)
		{
			System.Text.StringBuilder ret = new System.Text.StringBuilder();
			ret.AppendLine("\t\t// Event " + oriEvName);
			ret.AppendLine("\t\tPGBase.DataOpBegin();");
			ret.AppendLine("\t\t"+prog.SourceCodeStr(spcls, true));
			ret.AppendLine("\t\tPGBase.DataOpEnd();");
			return ret.ToString();
		}
	}

}
