/*
 * Emits C# source fragments for a visible event, plain or parameterized. The reset fragment builds
 * a PEvent into evchs under ID. The first-options and execution fragments look that entry up, so
 * the reset code must run before them. The alphabet fragment adds the base name, plus any suffix
 * code, to res.
 */
using OBLAVIK.Common.Classes.Expressions.ExpressionClass;
using OBLAVIK.Common.Classes.LTS;


namespace OBLAVIK.CSP.CodeGenerator.CS
{
	/// <summary>
	/// a [multi-instantiated] Event
	/// </summary>
	public class SPEvent : SPOper
	{
		protected string name;
		public string Name { get { return name; } }
		public SPSuffix Suffix { get { return suffix; } }
		/// <summary>
		/// The suffix DcID keeps instances of one parameterized event apart in evchs; with no
		/// suffix, ID equals name.
		/// </summary>
		public override string ID { get { return name+(suffix==null? "": suffix.DcID); } }

		protected SPSuffix suffix = null;

		
		public SPEvent(Event ev)
		{
			if (null != ev.EventID)
			{   //parameterless Event
				name = ev.EventID;
			}
			else
			{   //parameterized Event
				name = ev.BaseName;
				if (null == ev.ExpressionList)
				{   // definatly sth wrong
					// The suffix stays null here, so the event is generated as if it had no
					// parameters.
					SUtil.LogErr("maybe err on eventdock");
				}
				else
					suffix = new SPSuffix(ev.ExpressionList);
			}
		}

		public override string StaAlphabetSourceCode(SPClass spcls)
		{
			System.Text.StringBuilder ret = new System.Text.StringBuilder();
			ret.Append("\t\tres.Add(\""+name+"\"");
			if (null != suffix)
			{
				ret.Append(suffix.StaAlphabetSourceCode(spcls));
			}
			ret.AppendLine(");");
			return ret.ToString();
		}

		public override string FirstOptsSourceCode(SPClass spcls)
		{
			return "\t\tcur = new ChoiOptSet(evchs[\""+ID+"\"]);";
		}

		public override string ResetParasSourceCode(SPClass spcls)
		{
			System.Text.StringBuilder ret = new System.Text.StringBuilder();
			// For a parameterless event coin this emits evchs["coin"] = new PEvent("coin", "",
			// this, null, null);
			ret.Append("\t\tevchs[\""+ID+"\"] = new PEvent(\""+name+"\", ");
			if (null != suffix)
			{
				ret.Append(suffix.PEventSourceCode(spcls));
			} else
			{
				ret.Append("\"\"");
			}
			ret.AppendLine(", this, null, null);");
			return ret.ToString();
		}

		public override string ExecSourceCode(SPClass spcls)
		{
			return "\t\tevchs[\"" + ID + "\"].exec();";
		}
	}

}
