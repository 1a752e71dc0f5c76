/*
 * Holds one role's process definitions and global variables, and renders them as a specification
 * block. The block is headed by the role name with its thread number in brackets. GetProcessNames
 * and GetProcess let callers find runnable processes by name.
 */
using System;
using System.Collections.Generic;
using System.Text;
using OBLAVIK.ModelChecking.Expressions.ExpressionClass;

namespace OBLAVIK.ModelChecking.CSP
{
	public sealed class Role
	{
		public Dictionary<string, Definition> DefinitionDatabase = new Dictionary<string, Definition> (16);
		public OBLAVIK.ModelChecking.Expressions.Environment RoleEnvironment = new OBLAVIK.ModelChecking.Expressions.Environment ();
		public List<string> GlobalVars = new List<string> ();
		public string Name;
		public Definition MainDefinition;
		private int ThreadNumber;

		public Role (string name, int threadNumber)
		{
			Name = name;
			ThreadNumber = threadNumber;
		}
		
		public String GetSpecification ()
		{
			StringBuilder content = new StringBuilder ();

			//print header
			content.AppendLine ("Role " + Name + "[" + ThreadNumber + "] {");

			//print global variable
			if (this.RoleEnvironment.Count > 0) {
				content.AppendLine ("//====================Global Variable Definitions====================");
				foreach (KeyValuePair<string, Expression> pair in this.RoleEnvironment) {
					content.AppendLine ("var " + pair.Key + " = " + pair.Value + ";");
				}
			}

			//print all definitions
			content.AppendLine ("//====================Process Definitions====================");
			foreach (Definition definition in this.DefinitionDatabase.Values) {
				content.AppendLine (definition.GetFullDefinition ());
			}

			content.AppendLine ("}");


			return content.ToString ();
		}

		/// <summary>
		/// Get the names of all processes without parameters.
		/// </summary>
		/// <returns></returns>
		public List<String> GetProcessNames ()
		{
			// Only definitions without local variables are listed. The result is sorted, so
			// callers get the same order whatever the dictionary order is.
			List<String> processNames = new List<string> (this.DefinitionDatabase.Count);
			foreach (KeyValuePair<String, Definition> pair in this.DefinitionDatabase) {
				//these processes must not be parameterized
				if (pair.Value.LocalVariables.Length == 0) {
					processNames.Add (pair.Key);
				}
			}

			processNames.Sort ();
			return processNames;
		}

		/// <summary>
		/// Return process according to the process name
		/// </summary>
		/// <param name="name"></param>
		/// <returns></returns>
		public ProcessBase GetProcess (string name)
		{
			// Returns null rather than throwing when no definition has this name.
			if (this.DefinitionDatabase.ContainsKey (name)) {
				return this.DefinitionDatabase [name].Process;
			}

			return null;
		}
	}
}
