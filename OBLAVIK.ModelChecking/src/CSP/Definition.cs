/*
 * Holds one named process definition, made of its name, its parameter names and its process body,
 * and prints it either as the body alone or as a full declaration.
 */
using System.Collections.Generic;
using OBLAVIK.ModelChecking.Expressions;

using OBLAVIK.ModelChecking.Expressions.ExpressionClass;
using OBLAVIK.ModelChecking.Ultility;

namespace OBLAVIK.ModelChecking.CSP
{
    public sealed class Definition
	{
		public string Name;
		public ProcessBase Process;
		public string[] LocalVariables;



		public Definition(string name, string[] vars, ProcessBase process)
		{
			this.Name = name;
			this.Process = process;
			this.LocalVariables = vars;

		}



		public override string ToString()
		{
			return Process.ToString();
		}

		/// <summary>
		/// Example: Name P with LocalVariables {x, y} gives "P(x,y)=" followed by the process text
		/// and ";". Null parameters give "P()".
		/// </summary>
		public string GetFullDefinition()
		{
			return Name + "(" + Ultility.Ultility.PPStringList(LocalVariables) + ")=" + Process + ";";
		}

		/// <summary>
		/// Replaces Process in place and returns this same object rather than a new one.
		/// </summary>
		public Definition ClearConstant(List<string> avoidsVars, Dictionary<string, Expression> constMapping)
		{
			Process = Process.ClearConstant(avoidsVars, constMapping, false);
			return this;
		}
	}
}
