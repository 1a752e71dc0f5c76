/*
 * Holds a choreography's name, main process and definitions, and turns the main process into
 * editable text shown in a window. SynthesisChecking first asks IsStronglyConnected and then takes
 * one of two paths. If the user accepts, a disconnected choreography is rewritten into a connected
 * one. A connected choreography is projected into one orchestration role per participant.
 * ConnectRoles is a static helper that puts a HiThereEvent communication in front of a process,
 * using the channel recorded for a pair of roles. SynthesisChecking and IsStronglyConnected
 * dereference MainProcess, so it must be set before either is called.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;


using OBLAVIK.Common.Classes.Expressions.ExpressionClass; 
using OBLAVIK.Common.Classes.DataStructure;  
using OBLAVIK.Common.Classes.LTS;
using OBLAVIK.Common.Classes.Ultility;
using OBLAVIK.Common.Classes.BA;
 

using OBLAVIK.WS.ModelChecking;   

namespace OBLAVIK.WS.LTS
{  
	public sealed class Choreography
	{	
		public string Name; 
		/// <summary>
		/// The event name that ConnectRoles puts on the communication linking two roles.
		/// </summary>
		public const string HiThereEvent = "HiThereEvent";
        public const string NewChannel = "NewChannel";
		public DefinitionRef Process;
		public WSProcessBase MainProcess; 

		/// <summary>
		/// Read only by GetSpecification in this class.
		/// </summary>
		public Dictionary<string,Definition> DefinitionDatabase = new Dictionary<string,Definition>(16);  

		public Choreography(string name)
		{
			Name = name;
		} 

		public void InitializeProcess(Specification spec)
		{
			// The reference takes no arguments, and its Def is a parameterless definition whose
			// body is MainProcess, so Process names the whole choreography.
			Process = new DefinitionRef(Name, new Expression[]{}, "");
			Process.Def = new Definition(Name, new string[]{}, MainProcess); 
		}

		/// <summary>
		/// Generate the orchestration processes from the choreography process
		/// </summary>
		public void SynthesisChecking()
		{
			StringBuilder buffer = new StringBuilder();

			// If the user declines the suggestion, the method returns without showing anything.
			if (!IsStronglyConnected())
			{
				DialogResult result = MessageBox.Show("The choreography may not be implementable. Do you want to get some suggestions to correct it? Orchestration synthesis only works for correct choreography.", "OBLAVIK", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

				if (result == DialogResult.Yes)
				{ 

					try
					{
						Dictionary<string, Definition> definitionDB = new Dictionary<string, Definition>();
						List<string> parents = new List<string>();
						// The call chain starts from the qualified main definition name, for
						// example "Shop.Main" when Name is "Shop".
						parents.Add(Name + ".Main");

						// Fills definitionDB with the helper definitions it creates and returns
						// the rewritten main body. A RuntimeException thrown here ends up in the
						// catch below.
						WSProcessBase newProcess = MainProcess.ForwardSynthesize(definitionDB, parents, new Dictionary<string, string>(), null, null);


						buffer.AppendLine("//====================A Connected Choreography Definition====================");

						buffer.AppendLine("Chor " + Name + " {");
						buffer.AppendLine("	Main() = " + newProcess.ToString() + ";");
						buffer.AppendLine();

						foreach (Definition def in definitionDB.Values)
						{
							buffer.AppendLine("	" + def.GetFullDefinition());
							buffer.AppendLine();
						}
						// Drops the blank line added after the last definition, or after Main when
						// definitionDB is empty, assuming a two-character newline: "...;\r\n\r\n"
						// becomes "...;\r\n".
						buffer.Remove(buffer.Length - 2, 2);
						buffer.AppendLine("}");

						OBLAVIK.Common.GUI.DataStoreWindow win = new OBLAVIK.Common.GUI.DataStoreWindow();
						win.Text = "Choreography Correction Result";
						win.Size = new System.Drawing.Size(600, 600);
						win.StartPosition = FormStartPosition.CenterScreen;
						// Removes the choreography qualifier everywhere in the text, so
						// "Shop.Main" is shown as "Main".
						win.TextBox.Text = buffer.ToString().Replace(Name + ".", "");
						win.TextBox.ReadOnly = false;
						win.Show();


					}
					catch (RuntimeException e)
					{
						// The exception message is appended directly, with no separator.
						MessageBox.Show("The orchestration can not be synthesized." + e.Message, "OBLAVIK", MessageBoxButtons.OK, MessageBoxIcon.Error);
					}

				}
				else
				{
					return;
				}


			}
			else
			{
				buffer.AppendLine("//====================Auto-Generated Orchestration Definition====================");
				buffer.AppendLine("Orch o" + Name + " {");

				List<string> roles = new List<string>(); 
				MainProcess.GetAllRoles(new List<string>(), roles);

				foreach (string role in roles)
				{ 
					Dictionary<string, Definition> definitionDB = new Dictionary<string, Definition>();
					List<string> parents = new List<string>();
					parents.Add(Name + ".Main");

					// Each role gets a fresh definitionDB, so helper definitions from one role
					// never appear in another role's block.
					WSProcessBase newProcess = MainProcess.GenerateOrchestrationProcess(parents, role, new IntConstant(1), definitionDB);

					buffer.AppendLine("	Role " + role + " {");
					buffer.AppendLine("		Main() = " + newProcess.ToString() + ";");
					buffer.AppendLine();

					foreach (Definition def in definitionDB.Values)
					{
						// Also strips the role qualifier, so names inside a role block appear
						// unqualified.
						buffer.AppendLine("		" + def.GetFullDefinition().Replace(role + ".", ""));
						buffer.AppendLine();
					}
					buffer.Remove(buffer.Length - 2, 2);
					buffer.AppendLine("	}"); 
					buffer.AppendLine();
				}
				// Removes the blank line after the last role block. If there are no roles, it
				// instead removes the newline after the "Orch" header, so the header and "}" share
				// one line.
				buffer.Remove(buffer.Length - 2, 2);

				buffer.AppendLine("}");

				OBLAVIK.Common.GUI.DataStoreWindow win = new OBLAVIK.Common.GUI.DataStoreWindow();
				win.Text = "Choreography Synthesis Result";
				win.Size = new System.Drawing.Size(600, 600);
				win.StartPosition = FormStartPosition.CenterScreen;
				win.TextBox.Text = buffer.ToString().Replace(Name + ".", "");
				win.TextBox.ReadOnly = false;
				win.Show();
			}

		}

		public bool IsStronglyConnected()
		{
			return MainProcess.IsStronglyConnected(new List<string>(), null, null);
		}

		/// <summary>
		/// Looks up the key "initRole-&gt;finalRole", for example "A-&gt;B". Only that direction is
		/// tried, so a channel stored under "B-&gt;A" does not count. If no channel is found it
		/// throws a RuntimeException; otherwise it returns nextProcess wrapped in a communication
		/// from initRole to finalRole carrying HiThereEvent.
		/// </summary>
		public static WSProcessBase ConnectRoles(string initRole, string finalRole, Dictionary<string, string> channels, WSProcessBase nextProcess)
		{
			WSProcessBase returnProcess = nextProcess;
			string currentConn = initRole + "->" + finalRole;
			if (channels.ContainsKey(currentConn))
			{
				string channel = channels[initRole + "->" + finalRole];
				returnProcess = new ChannelCommunication(channel, initRole, finalRole, Choreography.HiThereEvent, null, returnProcess, false);
			}
			else
			{
				throw new RuntimeException("There are no connections between " + initRole + " and " + finalRole);
			}

			return returnProcess;
		}

		

		/// <summary>
		/// From the choreography definition to strings
		/// </summary>
		/// <returns></returns>
		public string GetSpecification()
		{
			// The header has no space before "{", and definitions follow in dictionary enumeration
			// order with no blank lines between them.
			StringBuilder buffer = new StringBuilder(); 

			buffer.AppendLine("Chor " + Name + "{");

			buffer.AppendLine("//====================Choreography Definition====================");
			foreach (Definition definition in DefinitionDatabase.Values)
			{
				buffer.AppendLine(definition.GetFullDefinition());
			}
		
			buffer.AppendLine("}");
				
			return buffer.ToString();
		}

    
	}
	  
}
