/*
 * Parses an SCSP model text and holds what the parse builds: named definitions, the global
 * valuation and a per-specification data store. Parsing runs a lexer, a parser, a completeness
 * check on the tokens and tree, and then a tree walker that fills this object through its Spec
 * field. Simulation starts from a definition looked up by name. That definition is wrapped in a
 * DefinitionRef and paired with the "init" event and the global valuation.
 */
using System;
using System.Collections.Generic;
using OBLAVIK.Common.Classes.Expressions;
using OBLAVIK.Common.Classes.LTS;
using Antlr.Runtime;
using Antlr.Runtime.Tree;
using System.Text;
using OBLAVIK.Common;
using OBLAVIK.Common.Classes.Assertion;
using OBLAVIK.Common.Classes.ModuleInterface;
using OBLAVIK.Common.Classes.Expressions.ExpressionClass;
using OBLAVIK.Common.Classes.DataStructure;
using OBLAVIK.Common.Classes.Ultility;
using OBLAVIK.SCSP.Assertions;


namespace OBLAVIK.SCSP.LTS
{
	public class Specification : SpecificationBase
	{		
		public SharedDataObjects SharedData;
		public Dictionary<string, Definition> DefinitionDatabase = new Dictionary<string, Definition> (16);
		
		public Valuation SpecValuation = new Valuation ();

		#region Initialization
		/// <summary>
		/// The simpler constructor activates this specification's data store before parsing and
		/// passes an empty option string. It does not copy the channel, atomic or code flags into
		/// SharedData.
		/// </summary>
		public Specification (string spec) : base (spec, null)
		{
			SharedData = new SharedDataObjects ();

			LockSpecificationData ();
			ParseSpec (spec, "");
		}
		
		//for more functionality, allows for option
		public Specification (string spec, string option, string filePath) : base (spec, filePath)
		{
			SharedData = new SharedDataObjects ();
			// Shared data stays locked for the whole parse and the flag copy. The finally block
			// releases the lock even when parsing throws.
			OBLAVIK.Common.Classes.Ultility.Ultility.LockSharedData (this);
			try
			{
				ParseSpec (spec, option);
				
				// Flags found during the parse are copied into SharedData after the walker has
				// finished, so they reflect the whole specification.
				SharedData.HasSyncrhonousChannel = HasSyncrhonousChannel;
				SharedData.SyncrhonousChannelNames = SyncrhonousChannelNames;
				
				SharedData.HasAtomicEvent = HasAtomicEvent;
				SharedData.HasCSharpCode = HasCSharpCode;

				SharedData.LocalVars = Valuation.HiddenVars;
			}
			catch (Exception ex)
			{
				throw ex;
			}
			finally
			{
				OBLAVIK.Common.Classes.Ultility.Ultility.UnLockSharedData (this);
			}
		}

		protected virtual void ParseSpec (string spec, string option)
		{
			// IsParsing marks the span in which the tree is built and walked, and it is reset at
			// the end.
			IsParsing = true;
			var input = new ANTLRStringStream (spec);
			var lexer = new LTS.SCSPTreeLexer (input);
			var tokens = new CommonTokenStream (lexer);
			var parser = new LTS.SCSPTreeParser (tokens);
			
			var tree = parser.specDef();
			
			OBLAVIK.Common.Ultility.ParsingUltility.CheckIsParsingComplete (tokens, tree.Tree);
			
			var nodes = new CommonTreeNodeStream (tree.Tree);
			nodes.TokenStream = tokens;
			// The walker receives this specification through Spec before program runs with the
			// caller's option, so the definitions it builds land in DefinitionDatabase here.
			var walker = new LTS.SCSPTreeWalker (nodes);
			walker.Spec = this;
			walker.program (option);
			
			IsParsing = false; 
		}
		private void StaticAnalysis()
		{
			
		}
		#endregion

		public override ConfigurationBase SimulationInitialization (string startingProcess)
		{
			// The dictionary indexer throws KeyNotFoundException if startingProcess is not a
			// defined name. Valid names are those listed by GetProcessNames.
			Definition definition = DefinitionDatabase [startingProcess];
			// The reference is created with Def already bound to the definition just found.
			var processDef = new DefinitionRef (definition.Name)
			{
				Def = definition
			};

			return new Configuration (processDef, "init", this.SpecValuation, false);
		}

		public override string GetSpecification ()
		{
			var builder = new StringBuilder ();

			return builder.ToString ();
		}

		public void ClearDatabase()
		{
			
		}

		public override List<string> GetProcessNames ()
		{
			List<string> processes = new List<string> ();
			foreach (var item in DefinitionDatabase)
			{
				processes.Add (item.Key);
			}
			// Sorting with the default string comparer makes the list order independent of
			// dictionary order.
			processes.Sort ();
			return processes;
		}

		public override List<string> GetAllProcessNames ()
		{
			List<string> processes = new List<string> (DefinitionDatabase.Count);
		
			return processes;
		}

		public override List<string> GetGlobalVarNames ()
		{
			List<string> globalvariables = new List<string> ();

			
			return globalvariables;
		}

		public override List<string> GetChannelNames ()
		{
			List<string> channels = new List<string> ();
			
			return channels;
		}
		
		public override string[] GetParameterNames (string process)
		{
			return null;
		}

		/// <summary>
		/// A static nullable flag, so it is shared by every Specification. It starts as null.
		/// </summary>
		public static bool? CollectDataOperationEvent = null;
		public override void LockSpecificationData ()
		{
			// Points the static DataStore.DataManager at this specification's store, so process
			// IDs registered afterwards, as in EventPrefix and Interleave, go into it.
			DataStore.DataManager = SharedData.DataManager;
			SharedData.LockSpecificationData ();
		}
	}


	/// <summary>
	/// Each instance creates its own DataStore, so every specification gets a separate data
	/// manager.
	/// </summary>
	public sealed class SharedDataObjects : SharedDataObjectBase
	{
		public DataStore DataManager;

		public SharedDataObjects ()
		{
			DataManager = new DataStore ();
		}
	}
}
