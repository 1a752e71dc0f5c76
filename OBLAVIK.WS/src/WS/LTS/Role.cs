using System;
using System.Collections.Generic;
using System.Text;


using OBLAVIK.Common.Classes.Expressions;
using OBLAVIK.Common.Classes.Expressions.ExpressionClass; 
using OBLAVIK.Common.Classes.DataStructure; 
using OBLAVIK.Common.Classes.LTS;
using OBLAVIK.Common.Classes.Ultility;
using OBLAVIK.Common.Classes.BA;
 

using OBLAVIK.WS.ModelChecking;   

namespace OBLAVIK.WS.LTS
{  
    /// <summary>
    /// The formal represenation of a role in WS-CDL
    /// </summary>
	public sealed class Role 
	{	
		/// <summary>
		/// The name of the role
		/// </summary>
		public string Name;  

		/// <summary>
		/// The main process of the role
		/// </summary>
		public Definition MainDefinition; 

		/// <summary>
		/// The thread number of this role, useful if the role is replicated
		/// </summary>
		private int ThreadNumber;

		/// <summary>
		/// Dictionary to store definition names and their definition objects
		/// </summary>
		public Dictionary<string,Definition> DefinitionDatabase = new Dictionary<string,Definition>(16);  

		/// <summary>
		/// Location valuation of the role
		/// </summary>
		public Valuation RoleValuation = new Valuation();

		/// <summary>
		/// Internal use, a list of all channels/global variables
		/// </summary>
		public List<string> GlobalVars = new List<string>();   

		/// <summary>
		/// Constructor for this object
		/// </summary>
		/// <param name="name">The name of the role</param>
		/// <param name="threadNumber">The thread number of the role, useful if we want to replicated the role</param>
		public Role(string name, int threadNumber)
		{
			this.Name = name; 
			this.ThreadNumber = threadNumber;
		}

		/// <summary>
		/// Get the textual form of this role
		/// </summary>
		/// <returns></returns>
		public string GetSpecification()
		{
			StringBuilder buffer = new StringBuilder(); 

			// The header shows the thread number in brackets, so a replicated role prints as, for
			// example, "Role R[2] {".
			buffer.AppendLine("Role " + Name + "[" + ThreadNumber + "] {"); 

			if (RoleValuation.Variables != null)
			{
				buffer.AppendLine("//====================Global Variable Definitions====================");

				// The entries array can hold null slots, and those are skipped.
				foreach (var pair in RoleValuation.Variables._entries)
				{
					if (pair != null)
					{
						buffer.AppendLine("var " + pair.Key + " = " + pair.Value + ";");
					}
				}
			}

			buffer.AppendLine("//====================Process Definitions====================");
			foreach (Definition definition in DefinitionDatabase.Values)
			{
				buffer.AppendLine(definition.GetFullDefinition());
			}

			buffer.AppendLine("}");
				
			return buffer.ToString();
		}

		/// <summary>
		/// Get the names of definitions
		/// </summary>
		/// <returns></returns>
		public List<string> GetProcessNames()
		{
			List<string> list = new List<string>(DefinitionDatabase.Count);
			foreach (KeyValuePair<string, Definition> pair in DefinitionDatabase)
			{
				// Only definitions that take no parameters are listed, because they are the only
				// ones that can be named without arguments.
				if (pair.Value.LocalVariables.Length == 0)
				{
					list.Add(pair.Key);
				}
			} 
			// The names are sorted with the default string comparer, so the order does not depend
			// on dictionary insertion order.
			list.Sort();
			return list;
		}

		/// <summary>
		/// Get a process when given its name
		/// </summary>
		/// <param name="name"></param>
		/// <returns></returns>
		public WSProcessBase GetProcess(string name)
		{
			// An unknown name gives null rather than throwing, so callers must check the result.
			if (DefinitionDatabase.ContainsKey(name))
			{
				return DefinitionDatabase[name].Process;
			}
			else
			{
				return null;
			}
		}

	}
	  
}
