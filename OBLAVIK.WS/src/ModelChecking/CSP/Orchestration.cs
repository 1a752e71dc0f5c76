/*
 * Combines the main processes of all registered roles into one interleaved process named after the
 * orchestration, and renders the orchestration and its roles as specification text. Roles must be
 * added to RoleDatabase before InitializeProcess is called, because Process is only set there.
 */
using System;
using System.Collections.Generic;
using System.Text;
using OBLAVIK.ModelChecking.CSP;
using OBLAVIK.ModelChecking.ModelChecking;
using OBLAVIK.ModelChecking.Expressions.ExpressionClass;

namespace OBLAVIK.ModelChecking.CSP
{
	public sealed class Orchestration
	{
		private string Name;
		public Dictionary<string, Role> RoleDatabase = new Dictionary<string, Role> (16);
		public DefinitionRef Process;
		public OBLAVIK.ModelChecking.Expressions.Environment OrchEnvironment = new OBLAVIK.ModelChecking.Expressions.Environment ();

		public Orchestration (string name)
		{
			this.Name = name;
		}

		/// <summary>
		/// Initialize processess.
		/// </summary>
		public void InitializeProcess (Specification spec)
		{
			// Both lists are filled in the same dictionary enumeration order, so the role name at
			// each index belongs to the process at that index. Every role must already have its
			// MainDefinition set.
			List<ProcessBase> instances = new List<ProcessBase> (this.RoleDatabase.Count);
			List<String> roleNames = new List<string> (this.RoleDatabase.Count);
			foreach (KeyValuePair<string, Role> pair in this.RoleDatabase) {
				roleNames.Add (pair.Key);
				instances.Add (pair.Value.MainDefinition.Process);
			}


			IndexInterleave instance = new IndexInterleave (instances, roleNames);
			// The reference and its definition take no arguments or parameters, so the combined
			// process can run as it is.
			this.Process = new DefinitionRef (this.Name, new Expression[]{ }, "");
			this.Process.Def = new Definition (this.Name, new string[]{ }, instance);
		}

		/// <summary>
		/// Return the specification of the model
		/// </summary>
		/// <returns></returns>
		public String GetSpecification ()
		{
			StringBuilder content = new StringBuilder ();

			//print header
			content.AppendLine ("Orch " + Name + "{");

			//print all definitions
			content.AppendLine ("//====================Role Definition====================");
			foreach (Role role in this.RoleDatabase.Values) {
				content.AppendLine (role.GetSpecification ());
			}

			content.AppendLine ("}");


			return content.ToString ();
		}
	}
}
