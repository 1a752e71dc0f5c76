/*
 * Definition pairs a name and a list of local variable names with a process. ToString prints only
 * the process body, while GetFullDefinition prints the name, the variables and the body.
 * ClearConstant rewrites the stored process in place.
 */
using System.Collections.Generic;
using OBLAVIK.Common.Classes.Ultility;
using OBLAVIK.Common.Classes.LTS;
using OBLAVIK.Common.Classes.Expressions;
using OBLAVIK.Common.Classes.Expressions.ExpressionClass;

namespace OBLAVIK.WS.LTS
{
	/// <summary>
	/// Definition for WS
	/// </summary>
	public sealed class Definition
	{
		public string Name;

		public WSProcessBase Process;
		public string[] LocalVariables;

		public Definition(string name, string[] vars, WSProcessBase process)
		{
			this.Name = name;
			this.Process = process;
			this.LocalVariables = vars;
		}

		public override string ToString()
		{
			return Process.ToString();
		}

		public string GetFullDefinition()
		{
			return Name + "(" + LocalVariables.PPStringList() + ")" + "=" + Process + ";";
		}

		/// <summary>
		/// Clear all constants and return a new agent.
		/// </summary>
		/// <param name="constMapping"></param>
		/// <returns></returns>
		public Definition ClearConstant(Dictionary<string, Expression> constMapping)
		{
			// The process is replaced on this object and no copy is made, so anything holding this
			// Definition sees the constant-free process afterwards.
			this.Process = Process.ClearConstant(constMapping) as WSProcessBase;
			return this;
		}
	}
}
