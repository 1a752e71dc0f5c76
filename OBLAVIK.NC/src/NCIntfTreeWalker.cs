/*
 * Walks an ANTLR tree for one interface declaration and builds an InterfaceDef from it. program is
 * the entry point: it records the target ApplicationInfo and file name, then calls expr. expr
 * descends through the recursive rule methods (includes, interface name, optional interface
 * arguments, commands and events), and these add into the shared IntfDef field as they match
 * nodes. Once the walk finishes, IntfDef.Parse runs and the definition is registered with App.
 * Each rule pushes a description onto the static paraphrases stack, which GetErrorMessage reads to
 * report which construct failed.
 */
using System.Collections.Generic;

	using OBLAVIK.NC.ModelChecking;
	using OBLAVIK.NC.LTS.Parser;
	using OBLAVIK.NC.LTS.Parser.NCExpressions;
    using NCException = OBLAVIK.NC.LTS.NCException;

	using Antlr.Runtime;
	using IList 		= System.Collections.IList;
	using ArrayList 	= System.Collections.ArrayList;

	using IDictionary	= System.Collections.IDictionary;
	using Hashtable 	= System.Collections.Hashtable;

using Antlr.Runtime.Tree;
namespace OBLAVIK.NC.LTS.Parser
{
/// <summary>
/// A tree parser that consumes a node stream with DOWN/UP markers. Every rule method matches a root
/// node, descends, and matches the children in a fixed order.
/// </summary>
public class NCIntfTreeWalker : TreeParser
{
    /// <summary>
    /// Indexed by token type, so tokenNames[VAR] (19) is "VAR". Indices 0 to 3 hold the runtime's
    /// reserved invalid, end-of-rule, DOWN and UP entries. If any constant below changes, its
    /// position here must change with it.
    /// </summary>
    public static readonly string[] tokenNames = new string[] {
        "<invalid>", 
		"<EOR>", 
		"<DOWN>", 
		"<UP>", 
		"ARG_NODE", 
		"DATA_TYPE_NODE", 
		"INCLUDE_NODE", 
		"INTERFACE_DEF_NODE", 
		"INTERFACE_NAME_NODE", 
		"INTERFACE_ARG_NODE", 
		"COMMAND_OR_EVENT_NODE", 
		"COMMAND_DEF_NODE", 
		"ASYNC_COMMAND_DEF_NODE", 
		"COMMAND_NAME_NODE", 
		"EVENT_NAME_NODE", 
		"EVENT_DEF_NODE", 
		"ASYNC_EVENT_DEF_NODE", 
		"DATA_TYPE_POINTER_NODE", 
		"INCLUDEFILE", 
		"VAR", 
		"DEFAULTTYPE", 
		"WS", 
		"BOOL", 
		"COMMENT", 
		"LINE_COMMENT", 
		"'interface'", 
		"'<'", 
		"'>'", 
		"'{'", 
		"'}'", 
		"','", 
		"'#'", 
		"'include'", 
		"'command'", 
		"'('", 
		"')'", 
		"';'", 
		"'async'", 
		"'event'", 
		"'*'"
    };
    /// <summary>
    /// Token type codes for the tree nodes this walker matches. The range checks in
    /// commandOrEventExpr rely on COMMAND_DEF_NODE (11) and ASYNC_COMMAND_DEF_NODE (12) being
    /// adjacent, and likewise EVENT_DEF_NODE (15) and ASYNC_EVENT_DEF_NODE (16).
    /// </summary>
    public const int INCLUDEFILE = 18;
    public const int COMMAND_NAME_NODE = 13;
    public const int EVENT_NAME_NODE = 14;
    /// <summary>
    /// The T__ codes 25 to 39 line up with the quoted literal entries in tokenNames, such as 25 for
    /// 'interface'. No rule method here matches them.
    /// </summary>
    public const int T__29 = 29;
    public const int T__28 = 28;
    public const int T__27 = 27;
    public const int T__26 = 26;
    public const int LINE_COMMENT = 24;
    public const int T__25 = 25;
    public const int DEFAULTTYPE = 20;
    public const int COMMAND_OR_EVENT_NODE = 10;
    public const int BOOL = 22;
    public const int COMMAND_DEF_NODE = 11;
    public const int DATA_TYPE_NODE = 5;
    public const int EOF = -1;
    public const int T__30 = 30;
    public const int T__31 = 31;
    public const int T__32 = 32;
    public const int T__33 = 33;
    public const int WS = 21;
    public const int T__34 = 34;
    public const int T__35 = 35;
    public const int T__36 = 36;
    public const int T__37 = 37;
    public const int T__38 = 38;
    public const int ASYNC_EVENT_DEF_NODE = 16;
    public const int T__39 = 39;
    public const int INTERFACE_NAME_NODE = 8;
    public const int INCLUDE_NODE = 6;
    public const int DATA_TYPE_POINTER_NODE = 17;
    public const int EVENT_DEF_NODE = 15;
    public const int VAR = 19;
    public const int ARG_NODE = 4;
    public const int INTERFACE_DEF_NODE = 7;
    public const int COMMENT = 23;
    public const int INTERFACE_ARG_NODE = 9;
    public const int ASYNC_COMMAND_DEF_NODE = 12;

    public OBLAVIK.NC.ModelChecking.Specification Spec;

    /// <summary>
    /// The rule methods fill this object in place as they walk. program then finalises it and hands
    /// it to App.
    /// </summary>
    public OBLAVIK.NC.LTS.Parser.InterfaceDef IntfDef = new  OBLAVIK.NC.LTS.Parser.InterfaceDef();
    /// <summary>
    /// program overwrites this with its argument before the walk starts, so the instance created
    /// here is replaced.
    /// </summary>
    public  OBLAVIK.NC.LTS.Parser.ApplicationInfo App  = new  OBLAVIK.NC.LTS.Parser.ApplicationInfo();

    /// <summary>
    /// Holds the bare name passed to program until expr has checked the interface name. After that
    /// it holds name plus ".nc". Every exception raised during the walk reports this value, so
    /// early errors and later errors name the file differently.
    /// </summary>
    public string FileName = "";

    /// <summary>
    /// Static, so every walker instance shares one stack. Each entry describes a rule that is
    /// currently being walked, and the top entry is the innermost one.
    /// </summary>
    public static Stack<string> paraphrases = new Stack<string>();

    /// <summary>
    /// Delegates to the two-argument constructor with a fresh shared-state object, which holds the
    /// backtracking level, the follow stack and memo data.
    /// </summary>
    public NCIntfTreeWalker(ITreeNodeStream input)
        : this(input, new RecognizerSharedState()) {
    }

    public NCIntfTreeWalker(ITreeNodeStream input, RecognizerSharedState state)
        : base(input, state) {
        // This walker has no cyclic DFAs, so the call has nothing to initialise.
        InitializeCyclicDFAs();

    }
    

    
    /// <summary>
    /// Lets the base recognizer turn numeric token types into readable names in its error text.
    /// </summary>
    public override string[] TokenNames {
		get { return NCIntfTreeWalker.tokenNames; }
    }

    /// <summary>
    /// Handed as-is to the base recognizer, which uses it in diagnostics.
    /// </summary>
    public override string GrammarFileName {
		get { return "D:\\OBLAVIK2.9.1\\OBLAVIK.Module.NESC\\LTS\\Parser\\NCIntfTreeWalker.g"; }
    }



    /// <summary>
    /// Builds the text carried by NCParsingException. For example, a NoViableAltException on a node
    /// with text "foo" while commandExpr is active yields "Invalid Symbol: 'foo' in command
    /// expression".
    /// </summary>
    public override string GetErrorMessage(RecognitionException e, string[] tokenNames)
    {
        string msg = null;

        // A no-viable-alternative error means none of a rule's branches fit the lookahead. Here
        // only the offending node's text is shown, not the runtime's default wording.
        if (e is NoViableAltException)
        {
            msg = "Invalid Symbol: '" + e.Token.Text + "'";
        }
        else
        {
            msg = base.GetErrorMessage(e, tokenNames);
        }


        // The appended paraphrase comes from the innermost rule that pushed one.
        // interfaceNameExpr, commandNameExpr, eventNameExpr, dataType and dataTypeNonPointer push
        // nothing, so their errors carry the enclosing rule's phrase.
        if (paraphrases.Count > 0)
        {
            string paraphrase = (string)paraphrases.Peek();
            msg += " " + paraphrase;
        }
        return msg;
    }



    /// <summary>
    /// Entry point for walking one interface tree. The name is compared to the declared interface
    /// name before ".nc" is appended, so it is expected without an extension. For example, with
    /// name "Timer" and a declared interface Timer, FileName ends up as "Timer.nc".
    /// </summary>
    public void program(OBLAVIK.NC.LTS.Parser.ApplicationInfo app, string name)
    {
        App = app;
        FileName = name;
        
        // expr must complete first: IntfDef.Parse and AddInterfaceDef both run on the definition
        // as the walk leaves it.
        expr();

        // This line is only reached when expr returns normally. Any exception from the walk
        // propagates before the definition is parsed or added to App.
        IntfDef.Parse();
        App.AddInterfaceDef(IntfDef);
    }

// $ANTLR start "expr"
// D:\\OBLAVIK2.9.1\\OBLAVIK.Module.NESC\\LTS\\Parser\\NCIntfTreeWalker.g:203:1: expr : ^( INTERFACE_DEF_NODE ( includeExpr )* interfaceNameExpr ( interfaceArgExpr )? ( commandOrEventExpr )* ) ;
	public void expr()
	{
		// Pushed first, so failures anywhere in the interface tree that no inner rule describes
		// report "in interface program".
		paraphrases.Push("in interface program");

		try
		{
		    // When the runtime is backtracking and rule 1 has already been memoised at this
		    // position, the rule returns without consuming input. Every rule here uses the same
		    // guard with its own index, from 1 to 12.
		    if ( (state.backtracking > 0) && AlreadyParsedRule(input, 1) ) 
		    {
		    	return ;
		    }
			// D:\\OBLAVIK2.9.1\\OBLAVIK.Module.NESC\\LTS\\Parser\\NCIntfTreeWalker.g:216:17: ^( INTERFACE_DEF_NODE ( includeExpr )* interfaceNameExpr ( interfaceArgExpr )? ( commandOrEventExpr )* )
			{
			// The whole tree must be rooted at INTERFACE_DEF_NODE, and its children must have this
			// exact order: includes, name, optional arguments, then commands and events.
			Match(input,INTERFACE_DEF_NODE,FOLLOW_INTERFACE_DEF_NODE_in_expr89); 

			// Moves into the root's children. The Up matched at the end must pair with this Down.
			Match(input, TokenTypes.Down, null); 
			// D:\\OBLAVIK2.9.1\\OBLAVIK.Module.NESC\\LTS\\Parser\\NCIntfTreeWalker.g:217:21: ( includeExpr )*
			while (true)
			{
				// Zero or more include nodes. The loop stops at the first child that is not an
				// INCLUDE_NODE, which should be the interface name node.
				int alt1 = 2;
				int LA1_0 = input.LA(1);

				if ((LA1_0 == INCLUDE_NODE))
				{
					alt1 = 1;
				}

				if (alt1 != 1)
				{
					break;
				}

				// D:\\OBLAVIK2.9.1\\OBLAVIK.Module.NESC\\LTS\\Parser\\NCIntfTreeWalker.g:218:25: includeExpr
				PushFollow(FOLLOW_includeExpr_in_expr94);
				// Each include's file text is appended to IntfDef.IncludeList in the order the
				// nodes appear.
				string includeExpr1 = includeExpr();

				// Pops the follow set pushed by PushFollow just before the call. Every sub-rule
				// call in this class keeps this push/pop pairing so the follow stack stays
				// balanced.
				state._fsp--;

				IntfDef.IncludeList.Add(includeExpr1);
			}

			// The interface name node is required, and it must come right after any includes.
			PushFollow(FOLLOW_interfaceNameExpr_in_expr106);
			string interfaceNameExpr2 = interfaceNameExpr();

			state._fsp--;
			
				
						// The declared name must equal the name passed to program, compared as
						// exact strings. A mismatch throws InterfaceNameConflictException with the
						// expected file shown as name plus ".nc", for example a declaration of Foo
						// in file "Bar" reports Foo against "Bar.nc".
						if (interfaceNameExpr2 != FileName)
						{
							throw new NCException.InterfaceNameConflictException(interfaceNameExpr2, FileName + ".nc");
						}
								
						IntfDef.Name = interfaceNameExpr2;
						// From here on, every exception reports the file as name plus ".nc".
						FileName = IntfDef.Name + ".nc";
				
					
			// D:\\OBLAVIK2.9.1\\OBLAVIK.Module.NESC\\LTS\\Parser\\NCIntfTreeWalker.g:237:21: ( interfaceArgExpr )?
			int alt2 = 2;
			// The interface argument node is optional and can appear at most once. It is only
			// taken when the next child is INTERFACE_ARG_NODE.
			int LA2_0 = input.LA(1);

			if ((LA2_0 == INTERFACE_ARG_NODE))
			{
				alt2 = 1;
			}
			switch (alt2) 
			{
			case 1:
				// D:\\OBLAVIK2.9.1\\OBLAVIK.Module.NESC\\LTS\\Parser\\NCIntfTreeWalker.g:238:25: interfaceArgExpr
				{
				PushFollow(FOLLOW_interfaceArgExpr_in_expr114);
				// interfaceArgExpr writes its arguments straight into IntfDef.Args and returns
				// nothing.
				interfaceArgExpr();

				state._fsp--;


				}
				break;

			}

			// D:\\OBLAVIK2.9.1\\OBLAVIK.Module.NESC\\LTS\\Parser\\NCIntfTreeWalker.g:240:21: ( commandOrEventExpr )*
			while (true)
			{
				// Zero or more command or event nodes, up to the end of the root's children. Any
				// other node kind here makes the Up match fail.
				int alt3 = 2;
				int LA3_0 = input.LA(1);

				if ((LA3_0 == COMMAND_OR_EVENT_NODE))
				{
					alt3 = 1;
				}

				if (alt3 != 1)
				{
					break;
				}

				// D:\\OBLAVIK2.9.1\\OBLAVIK.Module.NESC\\LTS\\Parser\\NCIntfTreeWalker.g:241:25: commandOrEventExpr
				PushFollow(FOLLOW_commandOrEventExpr_in_expr121);
				commandOrEventExpr();

				state._fsp--;
			}


			// Confirms that no children remain under INTERFACE_DEF_NODE. Any leftover node raises
			// a RecognitionException, which is then reported as a parsing error.
			Match(input, TokenTypes.Up, null); 

			}

			// Pops this rule's paraphrase only on the normal path.
			paraphrases.Pop();
		}

		catch (RecognitionException e)
		{
		        // call to member function
    string message = GetErrorMessage(e, tokenNames);
            // Turns low-level recognition errors into NCParsingException, whose text comes from
            // GetErrorMessage and which carries the current FileName.
            throw new NCException.NCParsingException(message, FileName);
		}
	}

// $ANTLR start "interfaceArgExpr"
// D:\\OBLAVIK2.9.1\\OBLAVIK.Module.NESC\\LTS\\Parser\\NCIntfTreeWalker.g:251:1: interfaceArgExpr : ^( INTERFACE_ARG_NODE ( argumentExpr )* ) ;
	public void interfaceArgExpr()
	{
		// Holds each parsed argument long enough to check its name and store it in IntfDef.Args.
		ArgumentModel tempArg = null;
		
		
		// Errors within this subtree, including argumentExpr's own, are described by the innermost
		// pushed phrase.
		paraphrases.Push("in interface argument expression");

		try
		{
		    if ( (state.backtracking > 0) && AlreadyParsedRule(input, 2) ) 
		    {
		    	return ;
		    }
			// D:\\OBLAVIK2.9.1\\OBLAVIK.Module.NESC\\LTS\\Parser\\NCIntfTreeWalker.g:264:17: ^( INTERFACE_ARG_NODE ( argumentExpr )* )
			{
			Match(input,INTERFACE_ARG_NODE,FOLLOW_INTERFACE_ARG_NODE_in_interfaceArgExpr143); 

			// The Down marker is optional here, so an INTERFACE_ARG_NODE with no children is
			// accepted and leaves IntfDef.Args unchanged.
			if (input.LA(1) == TokenTypes.Down)
			{
				Match(input, TokenTypes.Down, null); 
				// D:\\OBLAVIK2.9.1\\OBLAVIK.Module.NESC\\LTS\\Parser\\NCIntfTreeWalker.g:264:38: ( argumentExpr )*
				while (true)
				{
					int alt4 = 2;
					int LA4_0 = input.LA(1);

					if ((LA4_0 == ARG_NODE))
					{
						alt4 = 1;
					}

					if (alt4 != 1)
					{
						break;
					}

					// D:\\OBLAVIK2.9.1\\OBLAVIK.Module.NESC\\LTS\\Parser\\NCIntfTreeWalker.g:265:21: argumentExpr
					PushFollow(FOLLOW_argumentExpr_in_interfaceArgExpr148);
					tempArg = argumentExpr();

					state._fsp--;
					
							// Argument names must be unique within the interface. A second
							// argument with the same name throws
							// ArgumentDuplicatedDeclaredException naming it.
							if (IntfDef.Args.Count > 0 && IntfDef.Args.ContainsKey(tempArg.Name))
							{
								throw new NCException.ArgumentDuplicatedDeclaredException(tempArg.Name, FileName);	
							}
							
					        // Maps the argument name to its NCType. The stored type holds the name
					        // and pointer flag built by dataType.
					        IntfDef.Args.Add(tempArg.Name, tempArg.DataTypes);
				}


				// Closes the argument list. Only ARG_NODE children are accepted before it.
				Match(input, TokenTypes.Up, null); 
			}

			}

			paraphrases.Pop();
		}

		catch (RecognitionException e)
		{
		        // call to member function
    string message = GetErrorMessage(e, tokenNames);
            throw new NCException.NCParsingException(message, FileName);
		}
	}

// $ANTLR start "includeExpr"
// D:\\OBLAVIK2.9.1\\OBLAVIK.Module.NESC\\LTS\\Parser\\NCIntfTreeWalker.g:271:1: includeExpr returns [ string value] : ^( INCLUDE_NODE INCLUDEFILE ) ;
	public string includeExpr()
	{
		// Receives the INCLUDEFILE node matched under INCLUDE_NODE.
		CommonTree INCLUDEFILE3 = default(CommonTree);


		// Starts empty. The memoised early return sends back this empty value instead of a file
		// name.
		string myReturn = "";
		
		paraphrases.Push("in include expression");

		try
		{
		    if ( (state.backtracking > 0) && AlreadyParsedRule(input, 3) ) 
		    {
		    	return myReturn;
		    }
			// D:\\OBLAVIK2.9.1\\OBLAVIK.Module.NESC\\LTS\\Parser\\NCIntfTreeWalker.g:287:13: ^( INCLUDE_NODE INCLUDEFILE )
			{
			Match(input,INCLUDE_NODE,FOLLOW_INCLUDE_NODE_in_includeExpr175); 

			Match(input, TokenTypes.Down, null); 
			// The include node must hold exactly one INCLUDEFILE child. Its node text is what gets
			// returned.
			INCLUDEFILE3=(CommonTree)Match(input,INCLUDEFILE,FOLLOW_INCLUDEFILE_in_includeExpr180); 
			myReturn = ((CommonTree)INCLUDEFILE3).Text;

			Match(input, TokenTypes.Up, null); 

			}

			paraphrases.Pop();
		}

		catch (RecognitionException e)
		{
		        // call to member function
    string message = GetErrorMessage(e, tokenNames);
            throw new NCException.NCParsingException(message, FileName);
		}
		// Returns the node text without changing it. expr adds it to the include list.
		return myReturn;
	}

// $ANTLR start "interfaceNameExpr"
// D:\\OBLAVIK2.9.1\\OBLAVIK.Module.NESC\\LTS\\Parser\\NCIntfTreeWalker.g:296:1: interfaceNameExpr returns [ string value] : ^( INTERFACE_NAME_NODE VAR ) ;
	public string interfaceNameExpr()
	{
		// Holds the VAR node carrying the declared interface name.
		CommonTree VAR4 = default(CommonTree);


		// This rule pushes no paraphrase, so its errors are described by expr's phrase.
		string myReturn = "";

		try
		{
		    if ( (state.backtracking > 0) && AlreadyParsedRule(input, 4) ) 
		    {
		    	return myReturn;
		    }
			// D:\\OBLAVIK2.9.1\\OBLAVIK.Module.NESC\\LTS\\Parser\\NCIntfTreeWalker.g:307:13: ^( INTERFACE_NAME_NODE VAR )
			{
			Match(input,INTERFACE_NAME_NODE,FOLLOW_INTERFACE_NAME_NODE_in_interfaceNameExpr197); 

			Match(input, TokenTypes.Down, null); 
			VAR4=(CommonTree)Match(input,VAR,FOLLOW_VAR_in_interfaceNameExpr202); 
			// Returns the raw node text. expr compares it against FileName before using it.
			myReturn = ((CommonTree)VAR4).Text;

			Match(input, TokenTypes.Up, null); 

			}

		}

		catch (RecognitionException e)
		{
		        // call to member function
    string message = GetErrorMessage(e, tokenNames);
            throw new NCException.NCParsingException(message, FileName);
		}
		return myReturn;
	}

// $ANTLR start "commandOrEventExpr"
// D:\\OBLAVIK2.9.1\\OBLAVIK.Module.NESC\\LTS\\Parser\\NCIntfTreeWalker.g:312:1: commandOrEventExpr : ( ^( COMMAND_OR_EVENT_NODE commandExpr ) | ^( COMMAND_OR_EVENT_NODE eventExpr ) );
	public void commandOrEventExpr()
	{
		// Only one of these is filled, depending on which branch the lookahead chooses.
		CommandDef tempCommand = null;
		EventDef tempEvent = null;

		paraphrases.Push("in command or event expression");

		try
		{
		    if ( (state.backtracking > 0) && AlreadyParsedRule(input, 5) ) 
		    {
		    	return ;
		    }
			// ( ^( COMMAND_OR_EVENT_NODE commandExpr ) | ^( COMMAND_OR_EVENT_NODE eventExpr ) )
			int alt5 = 2;
			// Both alternatives start with COMMAND_OR_EVENT_NODE followed by Down, so the choice
			// depends on the third node in the stream.
			int LA5_0 = input.LA(1);

			if ((LA5_0 == COMMAND_OR_EVENT_NODE))
			{
				// The second node must be Down. A childless COMMAND_OR_EVENT_NODE fails here with
				// a NoViableAltException.
				int LA5_1 = input.LA(2);

				if ((LA5_1 == TokenTypes.Down))
				{
					int LA5_2 = input.LA(3);

					// Types 11 to 12 (plain or async command) select the command branch, and types
					// 15 to 16 (plain or async event) select the event branch.
					if (((LA5_2 >= COMMAND_DEF_NODE && LA5_2 <= ASYNC_COMMAND_DEF_NODE)))
					{
						alt5 = 1;
					}
					else if (((LA5_2 >= EVENT_DEF_NODE && LA5_2 <= ASYNC_EVENT_DEF_NODE)))
					{
						alt5 = 2;
					}
					else 
					{
						// Any other first child, for example a DATA_TYPE_NODE, is reported through
						// GetErrorMessage as an invalid symbol with that node's text.
						NoViableAltException nvae_d5s2 =
							new NoViableAltException("", 5, 2, input);

						throw nvae_d5s2;
					}
				}
				else 
				{
					NoViableAltException nvae_d5s1 =
						new NoViableAltException("", 5, 1, input);

					throw nvae_d5s1;
				}
			}
			else 
			{
				// Reached when the current node is not COMMAND_OR_EVENT_NODE at all. expr's loop
				// only calls this rule when it is, so this branch matters only for other callers.
				NoViableAltException nvae_d5s0 =
					new NoViableAltException("", 5, 0, input);

				throw nvae_d5s0;
			}
			switch (alt5) 
			{
			case 1:
				// ^( COMMAND_OR_EVENT_NODE commandExpr )
				{
				Match(input,COMMAND_OR_EVENT_NODE,FOLLOW_COMMAND_OR_EVENT_NODE_in_commandOrEventExpr225); 

				Match(input, TokenTypes.Down, null); 
				PushFollow(FOLLOW_commandExpr_in_commandOrEventExpr230);
				tempCommand = commandExpr();

				state._fsp--;

				// The command is keyed by the name that commandExpr returns. commandNameExpr has
				// already checked this name against IntfDef.HasCommand.
				IntfDef.Commands.Add(tempCommand.Name, tempCommand);

				Match(input, TokenTypes.Up, null); 

				}
				break;
			case 2:
				// ^( COMMAND_OR_EVENT_NODE eventExpr )
				{
				Match(input,COMMAND_OR_EVENT_NODE,FOLLOW_COMMAND_OR_EVENT_NODE_in_commandOrEventExpr237); 

				Match(input, TokenTypes.Down, null); 
				PushFollow(FOLLOW_eventExpr_in_commandOrEventExpr242);
				tempEvent = eventExpr();

				state._fsp--;

				// The event is keyed by its name. eventNameExpr has already checked this name
				// against IntfDef.HasEvent.
				IntfDef.Events.Add(tempEvent.Name, tempEvent);

				Match(input, TokenTypes.Up, null); 

				}
				break;

			}

			paraphrases.Pop();
		}

		catch (RecognitionException e)
		{
		        // call to member function
    string message = GetErrorMessage(e, tokenNames);
            throw new NCException.NCParsingException(message, FileName);
		}
	}

// $ANTLR start "commandExpr"
// D:\\OBLAVIK2.9.1\\OBLAVIK.Module.NESC\\LTS\\Parser\\NCIntfTreeWalker.g:339:1: commandExpr returns [CommandDef value] : ( ^( COMMAND_DEF_NODE dataType commandNameExpr ( argumentExpr )* ) | ^( ASYNC_COMMAND_DEF_NODE dataType commandNameExpr ( argumentExpr )* ) );
	public OBLAVIK.NC.LTS.Parser.CommandDef commandExpr()
	{
		// A new CommandDef is built on every call. Its Args collection is specific to this
		// command, apart from IntfDef.Args.
		OBLAVIK.NC.LTS.Parser.CommandDef value = default(OBLAVIK.NC.LTS.Parser.CommandDef);

		 value = new CommandDef();
			
		OBLAVIK.NC.LTS.Parser.NCExpressions.NCType _dataType = null;
		string _commandName = null;
		ArgumentModel tempArg = null;
				
		paraphrases.Push("in command expression");

		try
		{
		    if ( (state.backtracking > 0) && AlreadyParsedRule(input, 6) ) 
		    {
		    	return value;
		    }
			// D:\\OBLAVIK2.9.1\\OBLAVIK.Module.NESC\\LTS\\Parser\\NCIntfTreeWalker.g:354:9: ( ^( COMMAND_DEF_NODE dataType commandNameExpr ( argumentExpr )* ) | ^( ASYNC_COMMAND_DEF_NODE dataType commandNameExpr ( argumentExpr )* ) )
			int alt8 = 2;
			// The root node type decides between plain and async. The two branches differ only in
			// that the async one sets IsAsync.
			int LA8_0 = input.LA(1);

			if ((LA8_0 == COMMAND_DEF_NODE))
			{
				alt8 = 1;
			}
			else if ((LA8_0 == ASYNC_COMMAND_DEF_NODE))
			{
				alt8 = 2;
			}
			else 
			{
				NoViableAltException nvae_d8s0 =
					new NoViableAltException("", 8, 0, input);

				throw nvae_d8s0;
			}
			switch (alt8) 
			{
			case 1:
				// D:\\OBLAVIK2.9.1\\OBLAVIK.Module.NESC\\LTS\\Parser\\NCIntfTreeWalker.g:355:13: ^( COMMAND_DEF_NODE dataType commandNameExpr ( argumentExpr )* )
				{
				Match(input,COMMAND_DEF_NODE,FOLLOW_COMMAND_DEF_NODE_in_commandExpr268); 

				Match(input, TokenTypes.Down, null); 
				PushFollow(FOLLOW_dataType_in_commandExpr273);
				_dataType = dataType();

				state._fsp--;
				
							// The return type is the first child and is required.
							value.ReturnType = _dataType;
						
				PushFollow(FOLLOW_commandNameExpr_in_commandExpr288);
				_commandName = commandNameExpr();

				state._fsp--;
				
							// The name comes second. commandNameExpr throws before returning if
							// the interface already has a command with this name.
							value.Name = _commandName;
						
				// D:\\OBLAVIK2.9.1\\OBLAVIK.Module.NESC\\LTS\\Parser\\NCIntfTreeWalker.g:360:17: ( argumentExpr )*
				while (true)
				{
					int alt6 = 2;
					int LA6_0 = input.LA(1);

					if ((LA6_0 == ARG_NODE))
					{
						alt6 = 1;
					}

					if (alt6 != 1)
					{
						break;
					}

					// D:\\OBLAVIK2.9.1\\OBLAVIK.Module.NESC\\LTS\\Parser\\NCIntfTreeWalker.g:361:21: argumentExpr
					PushFollow(FOLLOW_argumentExpr_in_commandExpr303);
					tempArg = argumentExpr();

					state._fsp--;

					     		// Argument names must be unique within this command. They are
					     		// checked only against this command's own Args, so the same name
					     		// may appear in other commands or in the interface arguments.
					     		if (value.Args.Count > 0 && value.Args.ContainsKey(tempArg.Name))
					     		{
					     			throw new NCException.ArgumentDuplicatedDeclaredException(tempArg.Name, FileName);	
					     		}
					     		value.Args.Add(tempArg.Name, tempArg.DataTypes);
				}


				Match(input, TokenTypes.Up, null); 

				}
				break;
			case 2:
				// D:\\OBLAVIK2.9.1\\OBLAVIK.Module.NESC\\LTS\\Parser\\NCIntfTreeWalker.g:374:13: ^( ASYNC_COMMAND_DEF_NODE dataType commandNameExpr ( argumentExpr )* )
				{
				Match(input,ASYNC_COMMAND_DEF_NODE,FOLLOW_ASYNC_COMMAND_DEF_NODE_in_commandExpr312); 

				Match(input, TokenTypes.Down, null); 
				PushFollow(FOLLOW_dataType_in_commandExpr317);
				_dataType = dataType();

				state._fsp--;
				
							// Only the ASYNC_COMMAND_DEF_NODE branch sets this flag. The plain
							// branch leaves IsAsync at whatever CommandDef starts with.
							value.IsAsync = true;
							value.ReturnType = _dataType;
						
				PushFollow(FOLLOW_commandNameExpr_in_commandExpr332);
				_commandName = commandNameExpr();

				state._fsp--;
				
							value.Name = _commandName;
						 
				// D:\\OBLAVIK2.9.1\\OBLAVIK.Module.NESC\\LTS\\Parser\\NCIntfTreeWalker.g::17: ( argumentExpr )*
				while (true)
				{
					int alt7 = 2;
					int LA7_0 = input.LA(1);

					if ((LA7_0 == ARG_NODE))
					{
						alt7 = 1;
					}

					if (alt7 != 1)
					{
						break;
					}

					// D:\\OBLAVIK2.9.1\\OBLAVIK.Module.NESC\\LTS\\Parser\\NCIntfTreeWalker.g:381:21: argumentExpr
					PushFollow(FOLLOW_argumentExpr_in_commandExpr347);
					tempArg = argumentExpr();

					state._fsp--;

					     		if (value.Args.Count > 0 && value.Args.ContainsKey(tempArg.Name))
					     		{
					     			throw new NCException.ArgumentDuplicatedDeclaredException(tempArg.Name, FileName);	
					     		}
					     		value.Args.Add(tempArg.Name, tempArg.DataTypes);
				}


				Match(input, TokenTypes.Up, null); 

				}
				break;

			}

			paraphrases.Pop();
		}

		catch (RecognitionException e)
		{
		        // call to member function
    string message = GetErrorMessage(e, tokenNames);
            throw new NCException.NCParsingException(message, FileName);
		}
		return value;
	}

// $ANTLR start "commandNameExpr"
// D:\\OBLAVIK2.9.1\\OBLAVIK.Module.NESC\\LTS\\Parser\\NCIntfTreeWalker.g:400:1: commandNameExpr returns [ string value] : ^( COMMAND_NAME_NODE VAR ) ;
	public string commandNameExpr()
	{
		CommonTree VAR5 = default(CommonTree);


		// This rule pushes no paraphrase, so its recognition errors carry the "in command
		// expression" phrase.
		string myReturn = "";
		

		try
		{
		    if ( (state.backtracking > 0) && AlreadyParsedRule(input, 7) ) 
		    {
		    	return myReturn;
		    }
			// D:\\OBLAVIK2.9.1\\OBLAVIK.Module.NESC\\LTS\\Parser\\NCIntfTreeWalker.g:410:13: ^( COMMAND_NAME_NODE VAR )
			{
			Match(input,COMMAND_NAME_NODE,FOLLOW_COMMAND_NAME_NODE_in_commandNameExpr369); 

			Match(input, TokenTypes.Down, null); 
			VAR5=(CommonTree)Match(input,VAR,FOLLOW_VAR_in_commandNameExpr374); 
			myReturn = ((CommonTree)VAR5).Text;			

			Match(input, TokenTypes.Up, null); 

				// The duplicate check runs after the whole name node has been matched. It looks at
				// IntfDef, where commands are added once commandOrEventExpr gets the finished
				// CommandDef back.
				if (IntfDef.HasCommand(myReturn))
				{
					throw new NCException.CommandDuplicatedDeclaredException(myReturn, FileName);
				}
		        

			
			}

		}

		catch (RecognitionException e)
		{
		        // call to member function
    string message = GetErrorMessage(e, tokenNames);
            throw new NCException.NCParsingException(message, FileName);
		}
		return myReturn;
	}

// $ANTLR start "eventExpr"
// D:\\OBLAVIK2.9.1\\OBLAVIK.Module.NESC\\LTS\\Parser\\NCIntfTreeWalker.g:427:1: eventExpr returns [EventDef value] : ( ^( EVENT_DEF_NODE dataType eventNameExpr ( argumentExpr )* ) | ^( ASYNC_EVENT_DEF_NODE dataType eventNameExpr ( argumentExpr )* ) );
	public OBLAVIK.NC.LTS.Parser.EventDef eventExpr()
	{
		// Follows the same structure as commandExpr, but builds an EventDef with its own argument
		// collection.
		OBLAVIK.NC.LTS.Parser.EventDef value = default(OBLAVIK.NC.LTS.Parser.EventDef);

		value = new EventDef();
				
		OBLAVIK.NC.LTS.Parser.NCExpressions.NCType _dataType = null;
		string _eventName = null;
		ArgumentModel tempArg = null;
		
		paraphrases.Push("in event expression");

		try
		{
		    if ( (state.backtracking > 0) && AlreadyParsedRule(input, 8) ) 
		    {
		    	return value;
		    }
			// D:\\OBLAVIK2.9.1\\OBLAVIK.Module.NESC\\LTS\\Parser\\NCIntfTreeWalker.g:443:9: ( ^( EVENT_DEF_NODE dataType eventNameExpr ( argumentExpr )* ) | ^( ASYNC_EVENT_DEF_NODE dataType eventNameExpr ( argumentExpr )* ) )
			int alt11 = 2;
			int LA11_0 = input.LA(1);

			if ((LA11_0 == EVENT_DEF_NODE))
			{
				alt11 = 1;
			}
			else if ((LA11_0 == ASYNC_EVENT_DEF_NODE))
			{
				alt11 = 2;
			}
			else 
			{
				NoViableAltException nvae_d11s0 =
					new NoViableAltException("", 11, 0, input);

				throw nvae_d11s0;
			}
			switch (alt11) 
			{
			case 1:
				// D:\\OBLAVIK2.9.1\\OBLAVIK.Module.NESC\\LTS\\Parser\\NCIntfTreeWalker.g:444:13: ^( EVENT_DEF_NODE dataType eventNameExpr ( argumentExpr )* )
				{
				Match(input,EVENT_DEF_NODE,FOLLOW_EVENT_DEF_NODE_in_eventExpr399); 

				Match(input, TokenTypes.Down, null); 
				PushFollow(FOLLOW_dataType_in_eventExpr404);
				_dataType = dataType();

				state._fsp--;
				
							value.ReturnType = _dataType;
						
				PushFollow(FOLLOW_eventNameExpr_in_eventExpr417);
				_eventName = eventNameExpr();

				state._fsp--;
				
							value.Name = _eventName;
						
				// D:\\OBLAVIK2.9.1\\OBLAVIK.Module.NESC\\LTS\\Parser\\NCIntfTreeWalker.g:449:17: ( argumentExpr )*
				while (true)
				{
					int alt9 = 2;
					int LA9_0 = input.LA(1);

					if ((LA9_0 == ARG_NODE))
					{
						alt9 = 1;
					}

					if (alt9 != 1)
					{
						break;
					}

					// D:\\OBLAVIK2.9.1\\OBLAVIK.Module.NESC\\LTS\\Parser\\NCIntfTreeWalker.g:450:21: argumentExpr
					PushFollow(FOLLOW_argumentExpr_in_eventExpr430);
					tempArg = argumentExpr();

					state._fsp--;

					     		// Argument names must be unique within this event. A repeat throws
					     		// ArgumentDuplicatedDeclaredException with the current FileName.
					     		if (value.Args.Count > 0 && value.Args.ContainsKey(tempArg.Name))
					     		{
					     			throw new NCException.ArgumentDuplicatedDeclaredException(tempArg.Name, FileName);	
					     		}
					     		value.Args.Add(tempArg.Name, tempArg.DataTypes);
				}


				Match(input, TokenTypes.Up, null); 

				}
				break;
			case 2:
				// D:\\OBLAVIK2.9.1\\OBLAVIK.Module.NESC\\LTS\\Parser\\NCIntfTreeWalker.g:464:13: ^( ASYNC_EVENT_DEF_NODE dataType eventNameExpr ( argumentExpr )* )
				{
				Match(input,ASYNC_EVENT_DEF_NODE,FOLLOW_ASYNC_EVENT_DEF_NODE_in_eventExpr440); 

				Match(input, TokenTypes.Down, null); 
				PushFollow(FOLLOW_dataType_in_eventExpr445);
				_dataType = dataType();

				state._fsp--;
				
							value.ReturnType = _dataType;
							// Only the ASYNC_EVENT_DEF_NODE branch sets this flag, after the
							// return type has been recorded.
							value.IsAsync = true;
						
				PushFollow(FOLLOW_eventNameExpr_in_eventExpr458);
				_eventName = eventNameExpr();

				state._fsp--;
				
							value.Name = _eventName;
						
				// D:\\OBLAVIK2.9.1\\OBLAVIK.Module.NESC\\LTS\\Parser\\NCIntfTreeWalker.g:470:17: ( argumentExpr )*
				while (true)
				{
					int alt10 = 2;
					int LA10_0 = input.LA(1);

					if ((LA10_0 == ARG_NODE))
					{
						alt10 = 1;
					}

					if (alt10 != 1)
					{
						break;
					}

					// D:\\OBLAVIK2.9.1\\OBLAVIK.Module.NESC\\LTS\\Parser\\NCIntfTreeWalker.g:471:21: argumentExpr
					PushFollow(FOLLOW_argumentExpr_in_eventExpr471);
					tempArg = argumentExpr();

					state._fsp--;

					     		if (value.Args.Count > 0 && value.Args.ContainsKey(tempArg.Name))
					     		{
					     			throw new NCException.ArgumentDuplicatedDeclaredException(tempArg.Name, FileName);	
					     		}
					     		value.Args.Add(tempArg.Name, tempArg.DataTypes);
				}


				Match(input, TokenTypes.Up, null); 

				}
				break;

			}

			paraphrases.Pop();
		}

		catch (RecognitionException e)
		{
		        // call to member function
    string message = GetErrorMessage(e, tokenNames);
            throw new NCException.NCParsingException(message, FileName);
		}
		return value;
	}

// $ANTLR start "eventNameExpr"
// D:\\OBLAVIK2.9.1\\OBLAVIK.Module.NESC\\LTS\\Parser\\NCIntfTreeWalker.g:492:1: eventNameExpr returns [ string value] : ^( EVENT_NAME_NODE VAR ) ;
	public string eventNameExpr()
	{
		CommonTree VAR6 = default(CommonTree);


		string myReturn = "";

		try
		{
		    if ( (state.backtracking > 0) && AlreadyParsedRule(input, 9) ) 
		    {
		    	return myReturn;
		    }
			// D:\\OBLAVIK2.9.1\\OBLAVIK.Module.NESC\\LTS\\Parser\\NCIntfTreeWalker.g:503:13: ^( EVENT_NAME_NODE VAR )
			{
			Match(input,EVENT_NAME_NODE,FOLLOW_EVENT_NAME_NODE_in_eventNameExpr496); 

			Match(input, TokenTypes.Down, null); 
			VAR6=(CommonTree)Match(input,VAR,FOLLOW_VAR_in_eventNameExpr501); 

			Match(input, TokenTypes.Up, null); 
			// The text is read after Up is matched. It is the same VAR node, so the value does not
			// depend on this order.
			myReturn = ((CommonTree)VAR6).Text;
			
					// Event names must be unique within the interface, checked through
					// IntfDef.HasEvent before commandOrEventExpr adds the event.
					if (IntfDef.HasEvent(myReturn))
					{
						throw new NCException.EventDuplicatedDeclaredException(myReturn, FileName);
					}
			            

			
			}

		}

		catch (RecognitionException e)
		{
		        // call to member function
    string message = GetErrorMessage(e, tokenNames);
            throw new NCException.NCParsingException(message, FileName);
		}
		return myReturn;
	}

// $ANTLR start "argumentExpr"
// D:\\OBLAVIK2.9.1\\OBLAVIK.Module.NESC\\LTS\\Parser\\NCIntfTreeWalker.g:514:1: argumentExpr returns [ArgumentModel value] : ^( ARG_NODE dataType VAR ) ;
	public OBLAVIK.NC.LTS.Parser.ArgumentModel argumentExpr()
	{
		// Every call creates a fresh ArgumentModel. Its fields are filled only after the whole
		// ARG_NODE subtree has matched.
		OBLAVIK.NC.LTS.Parser.ArgumentModel value = default(OBLAVIK.NC.LTS.Parser.ArgumentModel);

		 value = new ArgumentModel();
		 CommonTree node;
		 OBLAVIK.NC.LTS.Parser.NCExpressions.NCType temp;

		 paraphrases.Push("in argument expression");

		try
		{
		    if ( (state.backtracking > 0) && AlreadyParsedRule(input, 10) ) 
		    {
		    	return value;
		    }
			// D:\\OBLAVIK2.9.1\\OBLAVIK.Module.NESC\\LTS\\Parser\\NCIntfTreeWalker.g:530:13: ^( ARG_NODE dataType VAR )
			{
			Match(input,ARG_NODE,FOLLOW_ARG_NODE_in_argumentExpr528); 

			Match(input, TokenTypes.Down, null); 
			PushFollow(FOLLOW_dataType_in_argumentExpr533);
			temp = dataType();

			state._fsp--;
			// The argument's name is the VAR node that follows the data type. The subtree must
			// hold exactly a type and then a name.
			node = (CommonTree)Match(input,VAR,FOLLOW_VAR_in_argumentExpr539); 

			Match(input, TokenTypes.Up, null); 
			  // Both fields are assigned here, after Up. If a match fails earlier, the exception
			  // leaves without returning a half-filled model.
			  value.DataTypes = temp;
					  value.Name = ((CommonTree)node).Text;
				
			

			}

			paraphrases.Pop();
		}

		catch (RecognitionException e)
		{
		        // call to member function
    string message = GetErrorMessage(e, tokenNames);
            throw new NCException.NCParsingException(message, FileName);
		}
		return value;
	}

// $ANTLR start "dataType"
// D:\\OBLAVIK2.9.1\\OBLAVIK.Module.NESC\\LTS\\Parser\\NCIntfTreeWalker.g:542:1: dataType returns [OBLAVIK.NC.LTS.Parser.NCExpressions.NCType value] : ( ^( DATA_TYPE_POINTER_NODE dataTypeNonPointer ) | dataTypeNonPointer );
	public OBLAVIK.NC.LTS.Parser.NCExpressions.NCType dataType()
	{
		// A new NCType is built for each call and returned to the caller, which stores it as a
		// return type or an argument type.
		OBLAVIK.NC.LTS.Parser.NCExpressions.NCType value = default(OBLAVIK.NC.LTS.Parser.NCExpressions.NCType);

		value = new OBLAVIK.NC.LTS.Parser.NCExpressions.NCType();
		string tempString;

		try
		{
		    if ( (state.backtracking > 0) && AlreadyParsedRule(input, 11) ) 
		    {
		    	return value;
		    }
			// D:\\OBLAVIK2.9.1\\OBLAVIK.Module.NESC\\LTS\\Parser\\NCIntfTreeWalker.g:555:9: ( ^( DATA_TYPE_POINTER_NODE dataTypeNonPointer ) | dataTypeNonPointer )
			int alt12 = 2;
			int LA12_0 = input.LA(1);

			// A pointer type wraps an ordinary DATA_TYPE_NODE inside DATA_TYPE_POINTER_NODE. Any
			// other node type raises NoViableAltException.
			if ((LA12_0 == DATA_TYPE_POINTER_NODE))
			{
				alt12 = 1;
			}
			else if ((LA12_0 == DATA_TYPE_NODE))
			{
				alt12 = 2;
			}
			else 
			{
				NoViableAltException nvae_d12s0 =
					new NoViableAltException("", 12, 0, input);

				throw nvae_d12s0;
			}
			switch (alt12) 
			{
			case 1:
				// D:\\OBLAVIK2.9.1\\OBLAVIK.Module.NESC\\LTS\\Parser\\NCIntfTreeWalker.g:556:13: ^( DATA_TYPE_POINTER_NODE dataTypeNonPointer )
				{
				Match(input,DATA_TYPE_POINTER_NODE,FOLLOW_DATA_TYPE_POINTER_NODE_in_dataType556); 

				Match(input, TokenTypes.Down, null); 
				PushFollow(FOLLOW_dataTypeNonPointer_in_dataType561);
				tempString = dataTypeNonPointer();

				state._fsp--;
				
							// The wrapped type's name is kept and the pointer flag is set. The
							// pointer wrapper holds exactly one DATA_TYPE_NODE child, so only one
							// level of pointer is recorded.
							value.Name = tempString;	
							value.IsPointer = true;
				

				Match(input, TokenTypes.Up, null); 

				}
				break;
			case 2:
				// D:\\OBLAVIK2.9.1\\OBLAVIK.Module.NESC\\LTS\\Parser\\NCIntfTreeWalker.g:561:13: dataTypeNonPointer
				{
				PushFollow(FOLLOW_dataTypeNonPointer_in_dataType570);
				tempString = dataTypeNonPointer();

				state._fsp--;

				        // The bare form sets only the name and leaves IsPointer at the NCType
				        // default.
				        value.Name = tempString;

				}
				break;

			}
		}

		catch (RecognitionException e)
		{
		        // call to member function
    string message = GetErrorMessage(e, tokenNames);
            throw new NCException.NCParsingException(message, FileName);
		}
		return value;
	}

// $ANTLR start "dataTypeNonPointer"
// D:\\OBLAVIK2.9.1\\OBLAVIK.Module.NESC\\LTS\\Parser\\NCIntfTreeWalker.g:566:1: dataTypeNonPointer returns [ string value] : ( ^( DATA_TYPE_NODE DEFAULTTYPE ) | ^( DATA_TYPE_NODE VAR ) );
	public string dataTypeNonPointer()
	{
		// Returns the text of the single child node under DATA_TYPE_NODE. The value starts empty,
		// which is what the memoised early return sends back.
		string value = "";

		CommonTree node = default(CommonTree);
		CommonTree t = default(CommonTree);

		try
		{
		    if ( (state.backtracking > 0) && AlreadyParsedRule(input, 12) ) 
		    {
		    	return value;
		    }
			// D:\\OBLAVIK2.9.1\\OBLAVIK.Module.NESC\\LTS\\Parser\\NCIntfTreeWalker.g:570:9: ( ^( DATA_TYPE_NODE DEFAULTTYPE ) | ^( DATA_TYPE_NODE VAR ) )
			int alt13 = 2;
			int LA13_0 = input.LA(1);

			if ((LA13_0 == DATA_TYPE_NODE))
			{
				// Both alternatives start with DATA_TYPE_NODE followed by Down, so the choice
				// between them needs three nodes of lookahead.
				int LA13_1 = input.LA(2);

				if ((LA13_1 == TokenTypes.Down))
				{
					// A VAR child selects alternative 2 and a DEFAULTTYPE child selects
					// alternative 1. Any other child raises NoViableAltException.
					int LA13_2 = input.LA(3);

					if ((LA13_2 == VAR))
					{
						alt13 = 2;
					}
					else if ((LA13_2 == DEFAULTTYPE))
					{
						alt13 = 1;
					}
					else 
					{
						NoViableAltException nvae_d13s2 =
							new NoViableAltException("", 13, 2, input);

						throw nvae_d13s2;
					}
				}
				else 
				{
					NoViableAltException nvae_d13s1 =
						new NoViableAltException("", 13, 1, input);

					throw nvae_d13s1;
				}
			}
			else 
			{
				NoViableAltException nvae_d13s0 =
					new NoViableAltException("", 13, 0, input);

				throw nvae_d13s0;
			}
			switch (alt13) 
			{
			case 1:
				// D:\\OBLAVIK2.9.1\\OBLAVIK.Module.NESC\\LTS\\Parser\\NCIntfTreeWalker.g:571:13: ^( DATA_TYPE_NODE DEFAULTTYPE )
				{
				Match(input,DATA_TYPE_NODE,FOLLOW_DATA_TYPE_NODE_in_dataTypeNonPointer585); 

				Match(input, TokenTypes.Down, null); 
				t=(CommonTree)Match(input,DEFAULTTYPE,FOLLOW_DEFAULTTYPE_in_dataTypeNonPointer590); 

				Match(input, TokenTypes.Up, null); 
				// Both branches return the child's text unchanged. The caller cannot tell whether
				// it came from a DEFAULTTYPE or a VAR node.
				value = ((CommonTree)t).Text;

				}
				break;
			case 2:
				// D:\\OBLAVIK2.9.1\\OBLAVIK.Module.NESC\\LTS\\Parser\\NCIntfTreeWalker.g:576:13: ^( DATA_TYPE_NODE VAR )
				{
				Match(input,DATA_TYPE_NODE,FOLLOW_DATA_TYPE_NODE_in_dataTypeNonPointer598); 

				Match(input, TokenTypes.Down, null); 
				node=(CommonTree)Match(input,VAR,FOLLOW_VAR_in_dataTypeNonPointer603); 

				Match(input, TokenTypes.Up, null); 
				// The text of a VAR type name is returned in the same way as a default type's.
				value = ((CommonTree)node).Text;

				}
				break;

			}
		}

		catch (RecognitionException e)
		{
		        // call to member function
    string message = GetErrorMessage(e, tokenNames);
            throw new NCException.NCParsingException(message, FileName);
		}
		return value;
	}

	/// <summary>
	/// Empty: every decision in this walker uses fixed lookahead of at most three nodes and needs
	/// no cyclic DFA tables.
	/// </summary>
	private void InitializeCyclicDFAs()
	{
	}

 

    /// <summary>
    /// Follow sets passed to Match and PushFollow, one for each matching site named after it. The
    /// ANTLR runtime uses them to build recovery and error information when a match fails. Each
    /// value must stay paired with its site.
    /// </summary>
    public static readonly BitSet FOLLOW_INTERFACE_DEF_NODE_in_expr89 = new BitSet(new ulong[]{0x0000000000000004UL});
    public static readonly BitSet FOLLOW_includeExpr_in_expr94 = new BitSet(new ulong[]{0x0000000000000140UL});
    public static readonly BitSet FOLLOW_interfaceNameExpr_in_expr106 = new BitSet(new ulong[]{0x0000000000000608UL});
    public static readonly BitSet FOLLOW_interfaceArgExpr_in_expr114 = new BitSet(new ulong[]{0x0000000000000408UL});
    public static readonly BitSet FOLLOW_commandOrEventExpr_in_expr121 = new BitSet(new ulong[]{0x0000000000000408UL});
    public static readonly BitSet FOLLOW_INTERFACE_ARG_NODE_in_interfaceArgExpr143 = new BitSet(new ulong[]{0x0000000000000004UL});
    public static readonly BitSet FOLLOW_argumentExpr_in_interfaceArgExpr148 = new BitSet(new ulong[]{0x0000000000000018UL});
    public static readonly BitSet FOLLOW_INCLUDE_NODE_in_includeExpr175 = new BitSet(new ulong[]{0x0000000000000004UL});
    public static readonly BitSet FOLLOW_INCLUDEFILE_in_includeExpr180 = new BitSet(new ulong[]{0x0000000000000008UL});
    public static readonly BitSet FOLLOW_INTERFACE_NAME_NODE_in_interfaceNameExpr197 = new BitSet(new ulong[]{0x0000000000000004UL});
    public static readonly BitSet FOLLOW_VAR_in_interfaceNameExpr202 = new BitSet(new ulong[]{0x0000000000000008UL});
    public static readonly BitSet FOLLOW_COMMAND_OR_EVENT_NODE_in_commandOrEventExpr225 = new BitSet(new ulong[]{0x0000000000000004UL});
    public static readonly BitSet FOLLOW_commandExpr_in_commandOrEventExpr230 = new BitSet(new ulong[]{0x0000000000000008UL});
    public static readonly BitSet FOLLOW_COMMAND_OR_EVENT_NODE_in_commandOrEventExpr237 = new BitSet(new ulong[]{0x0000000000000004UL});
    public static readonly BitSet FOLLOW_eventExpr_in_commandOrEventExpr242 = new BitSet(new ulong[]{0x0000000000000008UL});
    public static readonly BitSet FOLLOW_COMMAND_DEF_NODE_in_commandExpr268 = new BitSet(new ulong[]{0x0000000000000004UL});
    public static readonly BitSet FOLLOW_dataType_in_commandExpr273 = new BitSet(new ulong[]{0x0000000000002000UL});
    public static readonly BitSet FOLLOW_commandNameExpr_in_commandExpr288 = new BitSet(new ulong[]{0x0000000000000018UL});
    public static readonly BitSet FOLLOW_argumentExpr_in_commandExpr303 = new BitSet(new ulong[]{0x0000000000000018UL});
    public static readonly BitSet FOLLOW_ASYNC_COMMAND_DEF_NODE_in_commandExpr312 = new BitSet(new ulong[]{0x0000000000000004UL});
    public static readonly BitSet FOLLOW_dataType_in_commandExpr317 = new BitSet(new ulong[]{0x0000000000002000UL});
    public static readonly BitSet FOLLOW_commandNameExpr_in_commandExpr332 = new BitSet(new ulong[]{0x0000000000000018UL});
    public static readonly BitSet FOLLOW_argumentExpr_in_commandExpr347 = new BitSet(new ulong[]{0x0000000000000018UL});
    public static readonly BitSet FOLLOW_COMMAND_NAME_NODE_in_commandNameExpr369 = new BitSet(new ulong[]{0x0000000000000004UL});
    public static readonly BitSet FOLLOW_VAR_in_commandNameExpr374 = new BitSet(new ulong[]{0x0000000000000008UL});
    public static readonly BitSet FOLLOW_EVENT_DEF_NODE_in_eventExpr399 = new BitSet(new ulong[]{0x0000000000000004UL});
    public static readonly BitSet FOLLOW_dataType_in_eventExpr404 = new BitSet(new ulong[]{0x0000000000004000UL});
    public static readonly BitSet FOLLOW_eventNameExpr_in_eventExpr417 = new BitSet(new ulong[]{0x0000000000000018UL});
    public static readonly BitSet FOLLOW_argumentExpr_in_eventExpr430 = new BitSet(new ulong[]{0x0000000000000018UL});
    public static readonly BitSet FOLLOW_ASYNC_EVENT_DEF_NODE_in_eventExpr440 = new BitSet(new ulong[]{0x0000000000000004UL});
    public static readonly BitSet FOLLOW_dataType_in_eventExpr445 = new BitSet(new ulong[]{0x0000000000004000UL});
    public static readonly BitSet FOLLOW_eventNameExpr_in_eventExpr458 = new BitSet(new ulong[]{0x0000000000000018UL});
    public static readonly BitSet FOLLOW_argumentExpr_in_eventExpr471 = new BitSet(new ulong[]{0x0000000000000018UL});
    public static readonly BitSet FOLLOW_EVENT_NAME_NODE_in_eventNameExpr496 = new BitSet(new ulong[]{0x0000000000000004UL});
    public static readonly BitSet FOLLOW_VAR_in_eventNameExpr501 = new BitSet(new ulong[]{0x0000000000000008UL});
    public static readonly BitSet FOLLOW_ARG_NODE_in_argumentExpr528 = new BitSet(new ulong[]{0x0000000000000004UL});
    public static readonly BitSet FOLLOW_dataType_in_argumentExpr533 = new BitSet(new ulong[]{0x0000000000080000UL});
    public static readonly BitSet FOLLOW_VAR_in_argumentExpr539 = new BitSet(new ulong[]{0x0000000000000008UL});
    public static readonly BitSet FOLLOW_DATA_TYPE_POINTER_NODE_in_dataType556 = new BitSet(new ulong[]{0x0000000000000004UL});
    public static readonly BitSet FOLLOW_dataTypeNonPointer_in_dataType561 = new BitSet(new ulong[]{0x0000000000000008UL});
    public static readonly BitSet FOLLOW_dataTypeNonPointer_in_dataType570 = new BitSet(new ulong[]{0x0000000000000002UL});
    public static readonly BitSet FOLLOW_DATA_TYPE_NODE_in_dataTypeNonPointer585 = new BitSet(new ulong[]{0x0000000000000004UL});
    public static readonly BitSet FOLLOW_DEFAULTTYPE_in_dataTypeNonPointer590 = new BitSet(new ulong[]{0x0000000000000008UL});
    public static readonly BitSet FOLLOW_DATA_TYPE_NODE_in_dataTypeNonPointer598 = new BitSet(new ulong[]{0x0000000000000004UL});
    public static readonly BitSet FOLLOW_VAR_in_dataTypeNonPointer603 = new BitSet(new ulong[]{0x0000000000000008UL});

}
}
