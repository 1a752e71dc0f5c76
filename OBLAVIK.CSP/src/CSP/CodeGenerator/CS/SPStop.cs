/*
 * Emits C# source fragments for deadlock, keyed in evchs as pStop plus IDSuffix. The reset
 * fragment stores a PStop there, and the first-options and execution fragments then read it, so
 * the reset code must run first; no alphabet entry is produced.
 */
using OBLAVIK.Common.Classes.Expressions.ExpressionClass;
using OBLAVIK.Common.Classes.LTS;

namespace OBLAVIK.CSP.CodeGenerator.CS
{
	/// <summary>
	/// stop
	/// </summary>
	public class SPStop : SPOper
	{
		string idSuffix;
		public string IDSuffix { get => idSuffix; set => idSuffix = value; }
		public override string ID { get { return ("pStop" + IDSuffix); } }

		/// <summary>
		/// An empty suffix gives the ID pStop; setting IDSuffix keeps several stops in one class
		/// apart.
		/// </summary>
		public SPStop() { IDSuffix = ""; }

		public override string StaAlphabetSourceCode(SPClass spcls)
		{
			return "";
		}

		public override string FirstOptsSourceCode(SPClass spcls)
		{
			return "\t\tcur = new ChoiOptSet(evchs[\"" + ID + "\"]);";
		}

		public override string ResetParasSourceCode(SPClass spcls)
		{
			return "\t\tevchs[\"" + ID + "\"] = new PStop(null, null);";
		}

		public override string ExecSourceCode(SPClass spcls)
		{
			return "\t\tevchs[\"" + ID + "\"].exec();";
		}
	}
}
