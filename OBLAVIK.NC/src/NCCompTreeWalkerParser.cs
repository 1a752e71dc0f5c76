/*
 * Walks an ANTLR tree for one component declaration, builds a ComponentDef from it, and checks
 * that declaration against interface definitions held in an ApplicationInfo. The entry point
 * program() stores the application and the expected component name. It then lets expr() descend
 * through the component node, its provided and used interface declarations and its blocks.
 * Afterwards it finalizes Comp, checks that every command of each provided interface has an
 * implementation, and registers Comp with the application. The Check and ImplIsOf methods compare
 * call statements, signal statements and command and event implementations with their definitions
 * by interface alias, argument count and types. Every recognition error is rethrown as an
 * NCParsingException carrying FileName and the innermost paraphrase.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Collections.Generic;
using OBLAVIK.NC.LTS.Parser;
using OBLAVIK.NC.LTS.NCException;
using OBLAVIK.NC.LTS.Parser.NCExpressions;

using Antlr.Runtime;
using Hashtable 	= System.Collections.Hashtable;

using Antlr.Runtime.Tree;

namespace OBLAVIK.NC.LTS.Parser
{
public partial class NCCompTreeWalker : Antlr.Runtime.Tree.TreeParser {
    /// <summary>
    /// Convenience constructor that supplies a fresh RecognizerSharedState. Comp, FileName and App
    /// keep their defaults until program() is called.
    /// </summary>
    public NCCompTreeWalker(ITreeNodeStream input)
    	: this(input, new RecognizerSharedState()) {
    }

    /// <summary>
    /// Component model filled in as the tree is walked: the name, the generic flag and arguments,
    /// and the provided and used interface lists keyed by alias. program() hands it to App at the
    /// end.
    /// </summary>
    public OBLAVIK.NC.LTS.Parser.ComponentDef Comp = new OBLAVIK.NC.LTS.Parser.ComponentDef();
    /// <summary>
    /// Holds the bare component name passed to program() until expr() reads the name from the tree;
    /// from then on it holds that name plus ".nc". Every exception thrown here reports this value.
    /// </summary>
    public String FileName = "";
    /// <summary>
    /// Definition lookups (GetCommandDef, GetEventDef, InterfaceDefDatabase) go through this
    /// object. program() replaces the default instance with the caller's.
    /// </summary>
    public ApplicationInfo App = new ApplicationInfo();
    public string Scope = "";

    public NCCompTreeWalker(ITreeNodeStream input, RecognizerSharedState state)
    	: base(input, state) {

        // Prepares the cyclic DFA prediction tables before any rule runs.
        InitializeCyclicDFAs();
    }
    
    
        /// <summary>
        /// Token names the base recognizer uses when rendering error text.
        /// </summary>
        override public string[] TokenNames {
    		get { return NCCompTreeWalker.tokenNames; }
    	}
        override public string GrammarFileName {
    		get { return "D:\\OBLAVIK2.9.1\\OBLAVIK.Module.NESC\\LTS\\Parser\\NCCompTreeWalker.g"; }
    	}

    /// <summary>
    /// A NoViableAltException becomes "Invalid Symbol: '&lt;token text&gt;'", and any other
    /// exception uses the base message. The top paraphrase is then appended. Rules catch errors
    /// before popping their own paraphrase, so the top entry names the innermost rule that pushed
    /// one. For example, a bad child under a provide list yields a message ending in "in provide
    /// list expression".
    /// </summary>
    public override string GetErrorMessage(RecognitionException e, string[] tokenNames)
    {
        String msg = null;
        if (e is NoViableAltException) {
          msg = "Invalid Symbol: '" + e.Token.Text + "'";
        } else {
    	  msg = base.GetErrorMessage(e, tokenNames);
    	}
    	if( paraphrases.Count > 0 ) {
          string paraphrase = paraphrases.Peek();
          msg = msg + " " + paraphrase;
        }
    return msg;
    }


    /// <summary>
    /// Validates a command call against the definition of the interface it names. The alias is
    /// looked up among used interfaces first, and only if absent there among provided ones. A hit
    /// among provided interfaces marks the call as SelfCall. An alias in neither list throws
    /// InterfaceNotDeclared. The call must then pass exactly as many values as the command
    /// definition has arguments; types are not compared here. Returns the same statement object.
    /// </summary>
    public CallStatement CheckCallStatement(CallStatement st)
    {
    	string interfaceName = st.InterfaceName;	
    	string commandName = st.CommandName;	

    	//local command statement
    	string interfaceDefName = Comp.GetUsedInterfaceDef(interfaceName);
    	if (interfaceDefName == null) {
    	  interfaceDefName = Comp.GetProvdedInterfaceDef(interfaceName);
    	  if (interfaceDefName == null) {
    	    throw new InterfaceNotDeclared(interfaceName, FileName);
    	  } else {
    	    st.SelfCall = true;
    	  }
    	}

    	// The definition is looked up by interface definition name, not by alias, so two aliases
    	// of the same definition resolve to the same command.
    	CommandDef comDef = App.GetCommandDef(interfaceDefName, commandName, FileName);	
    	int numArg = st.ValueList.Count;
    	int numDef = comDef.Args.Count;
    	// For instance, calling T.start(1) where start is defined with no arguments gives 1
    	// against 0 and throws.
    	if (numArg != numDef)
    	  throw new CallStatementException("Command " + interfaceName + "." + commandName + " has " + numDef + " arguments!", FileName);

    	return st;
    }


    /// <summary>
    /// Mirrors CheckCallStatement for signal statements, but with the search order reversed:
    /// provided interfaces first, then used ones, where a hit sets SelfSignal. An unknown alias
    /// throws InterfaceNotDeclared. A value count different from the event's argument count throws
    /// SignalStatementException.
    /// </summary>
    public SignalStatement CheckSignalStatement(SignalStatement st)
    {
    	string interfaceName = st.InterfaceName;	
    	string eventName = st.EventName;	

    	string interfaceDefName = Comp.GetProvdedInterfaceDef(interfaceName);
    	if (interfaceDefName == null) {
    	  interfaceDefName = Comp.GetUsedInterfaceDef(interfaceName);  
    	  if (interfaceDefName == null) {
    	    throw new InterfaceNotDeclared(interfaceName, FileName);
    	  } else {
    	    st.SelfSignal = true;
    	  }	  
    	}

    	EventDef evntDef = App.GetEventDef(interfaceDefName, eventName, FileName);	
    	int numArg = st.ValueList.Count;
    	int numDef = evntDef.Args.Count;
    	if (numArg != numDef)
    	  throw new SignalStatementException("Events " + interfaceName + "." + eventName + " has " + numDef + " arguments!", FileName);

    	return st;
    }




    /// <summary>
    /// Checks an event implementation against its definition. Only used interfaces are searched for
    /// the alias, so an event implemented on a provided or unknown alias throws
    /// InterfaceNotUsedByComponent. The return type, the argument count and each argument type in
    /// order are then compared with NCType.EqualTo. The first mismatch throws
    /// EventImplementationException, naming which of the three failed.
    /// </summary>
    public void EventImplIsOfEventDef(EventImpl impl) 
    {
      string eventName = impl.EventName;
      string interfaceName = impl.InterfaceName;
      string fullname = interfaceName + "." + eventName;

      string defName = Comp.GetUsedInterfaceDef(interfaceName);

      if (defName == null) throw new InterfaceNotUsedByComponent(Comp.Name, interfaceName, FileName);  


      EventDef def = App.GetEventDef(defName, eventName, FileName);

      // check type
      if (! def.ReturnType.EqualTo(impl.ReturnType)) 
        throw new OBLAVIK.NC.LTS.NCException.EventImplementationException(fullname, "Return Type", FileName);

      // check arguments
      IList<NCType> defargs = def.GetArgTypeList();
      IList<NCType> argsList = impl.GetArgTypeList();
      
      if (defargs.Count != argsList.Count) 
        throw new OBLAVIK.NC.LTS.NCException.EventImplementationException(fullname, "Number of Arguments", FileName);
      else 
      {
        // The bound i is fixed to the definition's count, which equals the implementation's count
        // once the check above has passed, so indexing argsList stays in range.
        for (int i = defargs.Count, j = 0; j < i; j++)
          if (!defargs[j].EqualTo(argsList[j]))
            throw new OBLAVIK.NC.LTS.NCException.EventImplementationException(fullname, "Argument Type", FileName);
      }
     
    }


    /// <summary>
    /// Same checks as EventImplIsOfEventDef, applied to a command implementation. Here the alias
    /// must be a provided interface, otherwise InterfaceNotProvidedByComponent is thrown, and
    /// failures throw CommandImplementationException.
    /// </summary>
    public void CommandImplIsOfCommandDef(CommandImpl impl) 
    {
     	string commandName = impl.CommandName;
      	string interfaceName = impl.InterfaceName;
      	string fullname = interfaceName + "." + commandName;

      	string defName = Comp.GetProvdedInterfaceDef(interfaceName);

      	if (defName == null) throw new InterfaceNotProvidedByComponent(Comp.Name, interfaceName, FileName);  

      	CommandDef def = App.GetCommandDef(defName, commandName, FileName);
      //check type

      if (! def.ReturnType.EqualTo(impl.ReturnType)) 
        throw new OBLAVIK.NC.LTS.NCException.CommandImplementationException(fullname, "Return Type", FileName);

      // check arguments
      IList<NCType> defargs = def.GetArgTypeList();
      IList<NCType> argsList = impl.GetArgTypeList();
 
      if (defargs.Count != argsList.Count) 
        throw new OBLAVIK.NC.LTS.NCException.CommandImplementationException(fullname, "Number of Arguments", FileName);
      else 
      {
        // The comparison is positional: for a definition (int, bool), an implementation (int, int)
        // passes at index 0 and throws "Argument Type" at index 1.
        for (int i = defargs.Count, j = 0; j < i; j++)
          if (!defargs[j].EqualTo(argsList[j]))
            throw new OBLAVIK.NC.LTS.NCException.CommandImplementationException(fullname, "Argument Type", FileName);
      }
     
    }


    /// <summary>
    /// Requires an implementation for every command of every provided interface. For each alias in
    /// ProvIntfList, the definition is fetched by its DefName and each command is looked up in
    /// Comp.CommandList under "alias.command". For example, a definition with commands start and
    /// stop provided under alias Ctl requires the keys "Ctl.start" and "Ctl.stop". The first
    /// missing key throws; with no provided interfaces nothing is checked.
    /// </summary>
    public void CheckCommandCompleteness()
    {
       Dictionary<String, InterfaceModel> ProvIntfList = Comp.ProvIntfList;
      
       string defName = "";
       string interfaceName = "";
       InterfaceDef def;
       Dictionary<String, CommandDef> Commands;

       string commandName = ""; 

       foreach( KeyValuePair<string, InterfaceModel> entry in ProvIntfList )
      {
          interfaceName = entry.Key;
          defName = entry.Value.DefName;

          // An unregistered definition name is reported as
          // InterfaceDefinitionFileNotFoundException naming that definition.
          if (!App.InterfaceDefDatabase.TryGetValue(defName, out def)) 
            throw new InterfaceDefinitionFileNotFoundException(defName, FileName);

          Commands = def.Commands;

          foreach( KeyValuePair<string, CommandDef> command in Commands )
          {
              commandName = command.Key;
              if( !Comp.CommandList.ContainsKey( interfaceName + "." + commandName ))
                throw new ComamndImplementationMissed(interfaceName, commandName, FileName);
          }
      }
    }

    /// <summary>
    /// Walks used interfaces the same way. For every event of each used definition it requires a
    /// key "alias.event" in Comp.CommandList, and a missing key throws ComamndImplementationMissed
    /// with the event name.
    /// </summary>
    public void CheckEventCompleteness()
    {
       Dictionary<String, InterfaceModel> UseIntfList = Comp.UseIntfList;
      
       string defName = "";
       string interfaceName = "";
       InterfaceDef def;
       Dictionary<String, EventDef> Events;

       string eventName = ""; 

       foreach( KeyValuePair<string, InterfaceModel> entry in UseIntfList )
      {
          interfaceName = entry.Key;
          defName = entry.Value.DefName;

          if (!App.InterfaceDefDatabase.TryGetValue(defName, out def)) 
            throw new InterfaceDefinitionFileNotFoundException(defName, FileName);

          Events = def.Events;

          foreach( KeyValuePair<string, EventDef> signal in Events )
          {
              eventName = signal.Key;
              if( !Comp.CommandList.ContainsKey( interfaceName + "." + eventName ))
                throw new ComamndImplementationMissed(interfaceName, eventName, FileName);
          }
      }
    }


    /// <summary>
    /// Entry point. name must be the component name without extension, because expr() compares it
    /// with the name in the tree and throws ModuleNameConflictException on any difference. On
    /// success FileName becomes name + ".nc". After expr(), Comp is finalized with SetDictionary
    /// before the completeness check reads Comp.CommandList. Comp is added to App only if every
    /// earlier step returns without throwing.
    /// </summary>
    public void program(ApplicationInfo app, string name) {
      App = app;
      FileName = name;
      expr();
      Comp.SetDictionary();
      CheckCommandCompleteness();
      App.AddComponentDef(Comp);

     }

    /// <summary>
    /// Top rule. One token of lookahead chooses between a plain and a generic component node;
    /// anything else is a NoViableAltException. Both branches descend into the node (Down), read
    /// the name, take zero or more interface declarations, then zero or more component blocks, and
    /// leave with Up. The generic branch also sets IsGeneric and accepts an optional argument list
    /// before the interfaces.
    /// </summary>
    public void expr() {
        paraphrases.Push("expr");
        try { 
            // During backtracking, a rule already tried at this input position returns at once
            // instead of being walked again.
            if ( state.backtracking > 0 && AlreadyParsedRule(input, 1) ) { return ; }
            int alt1=2;
            int LA1_0 = input.LA(1);

            if ( (LA1_0 == COMPONENT_NODE) ) {
                alt1=1;
            }
            else if ( (LA1_0 == GENERIC_COMPONENT_NODE) ) {
                alt1=2;
            }
            else {
                NoViableAltException nvae_d1s0 =
                    new NoViableAltException("", 6, 0, input);
                throw nvae_d1s0;
            }
            switch (alt1) {
        	case 1 :
        	    {
        	    	Match(input,COMPONENT_NODE,FOLLOW_COMPONENT_NODE_in_expr92); 

        	    Match(input, TokenTypes.Down, null); 
        	    // Each sub-rule call is bracketed by PushFollow and state._fsp--, which keeps the
        	    // follow-set stack balanced.
        	    PushFollow(FOLLOW_compNameExpr_in_expr97);
        	    string compNameExpr1 = compNameExpr();
        	    state._fsp--;
        	    // The comparison uses the bare name passed to program(), since FileName gains
        	    // ".nc" only on the line after next. For example, program(app, "Blink") with
        	    // component Blink passes and leaves FileName as "Blink.nc", while a component
        	    // named BlinkC throws.
        	    if (compNameExpr1 != FileName) throw new ModuleNameConflictException(compNameExpr1, FileName + ".nc"); 
        	    Comp.Name = compNameExpr1; 
        	    FileName = compNameExpr1 + ".nc"; 

        	    while (true) 
        	    {
        	        int alt2 = 2;
        	        int LA2_0 = input.LA(1);

        	        // Interface declarations are recognized by ranges of token type numbers. Any
        	        // other token type numbered inside these ranges also enters interfaceExpr,
        	        // which then throws NoViableAltException.
        	        if ( ((LA2_0 >= PROV_INTERFACE_NODE && LA2_0 <= USE_INTERFACE_NODE)
        	        	|| (LA2_0 >= PROVIDE_LIST_NODE && LA2_0 <= USE_LIST_NODE)) ) {
        	            alt2 = 1;
        	        }

        	        if (alt2 != 1) break;

        	        PushFollow(FOLLOW_interfaceExpr_in_expr104);
        	        interfaceExpr();
        	        state._fsp--;
        	    }

        	    while (true) 
        	    {
        	        int alt3 = 2;
        	        int LA3_0 = input.LA(1);

        	        // Blocks must follow all interface declarations. An interface node after a
        	        // block matches neither loop, so the Match on Up below fails with a
        	        // recognition error.
        	        if ( (LA3_0 == COMPONENT_BLOCK_NODE) ) {
        	            alt3 = 1;
        	        }

        	        if (alt3 != 1) break;

        	        PushFollow(FOLLOW_compBlockExpr_in_expr111);
        	        compBlockExpr();
        	        state._fsp--;
        	    }


        	    Match(input, TokenTypes.Up, null); 

        	    }
        	    break;
        	case 2 :
        	    {
        	    	Match(input,GENERIC_COMPONENT_NODE,FOLLOW_GENERIC_COMPONENT_NODE_in_expr126); 

        	    Match(input, TokenTypes.Down, null); 
        	    PushFollow(FOLLOW_compNameExpr_in_expr131);
        	    string compNameExpr2 = compNameExpr();
        	    state._fsp--;
        	    if (compNameExpr2 != FileName) throw new ModuleNameConflictException(compNameExpr2, FileName + ".nc"); 
        	    Comp.Name = compNameExpr2; 
        	    FileName = compNameExpr2 + ".nc"; 
        	    Comp.IsGeneric = true; 

        	    int alt4 = 2;
        	    int LA4_0 = input.LA(1);

        	    // The argument list is optional; without it, Comp.Args is left as ComponentDef
        	    // initialized it.
        	    if ( (LA4_0 == ARGUMENT_LIST_NODE) ) {
        	        alt4 = 1;
        	    }
        	    switch (alt4) 
        	    {
        	        case 1 :
        	            {
        	            PushFollow(FOLLOW_argumentListExpr_in_expr142);
        	            Dictionary<String, NCType> argumentListExpr3 = argumentListExpr();
        	            state._fsp--;
        	            Comp.Args = argumentListExpr3; 

        	            }
        	            break;

        	    }

        	    while (true) 
        	    {
        	        int alt5 = 2;
        	        int LA5_0 = input.LA(1);

        	        if ( ((LA5_0 >= PROV_INTERFACE_NODE && LA5_0 <= USE_INTERFACE_NODE)
        	        	|| (LA5_0 >= PROVIDE_LIST_NODE && LA5_0 <= USE_LIST_NODE)) ) {
        	            alt5 = 1;
        	        }

        	        if (alt5 != 1) break;

        	        PushFollow(FOLLOW_interfaceExpr_in_expr152);
        	        interfaceExpr();
        	        state._fsp--;
        	    }

        	    while (true) 
        	    {
        	        int alt6 = 2;
        	        int LA6_0 = input.LA(1);

        	        if ( (LA6_0 == COMPONENT_BLOCK_NODE) ) {
        	            alt6 = 1;
        	        }

        	        if (alt6 != 1) break;

        	        PushFollow(FOLLOW_compBlockExpr_in_expr161);
        	        compBlockExpr();
        	        state._fsp--;
        	    }


        	    Match(input, TokenTypes.Up, null); 

        	    }
        	    break;

            }
            // Popped only after the whole component has matched, so the catch below runs with
            // "expr" still on top, and GetErrorMessage appends it.
            paraphrases.Pop();
        }
        catch (RecognitionException re)
    	{
    	    string msg = GetErrorMessage(re, tokenNames);
    	    // FileName here is still the bare name if the failure happens before the component
    	    // name is read, and name + ".nc" afterwards.
    	    throw new NCParsingException(msg, FileName);
    	}
        return ;
    }


    /// <summary>
    /// Matches a COMPONENT_NAME_NODE with a single VAR child and returns that child's text. When
    /// memoization skips the rule during backtracking, it returns the empty string.
    /// </summary>
    public string compNameExpr() {
        string name = "";
        {
        try { 
            if ( state.backtracking > 0 && AlreadyParsedRule(input, 2) ) { return name; }
            {
            	Match(input,COMPONENT_NAME_NODE,FOLLOW_COMPONENT_NAME_NODE_in_compNameExpr182); 

            	Match(input, TokenTypes.Down, null); 
            	CommonTree nameNode = (CommonTree)Match(input,VAR,FOLLOW_VAR_in_compNameExpr186); 

            	Match(input, TokenTypes.Up, null); 
            	name = nameNode.Text;

            }

            }
            catch (RecognitionException re)
        	{
        	    string msg = GetErrorMessage(re, tokenNames);
        	    throw new NCParsingException(msg, FileName);
        	}
            return name;
        }
    }


    /// <summary>
    /// Dispatches on the exact node type. A single provided or used declaration is added here to
    /// ProvIntfList or UseIntfList, keyed by its alias (ReName), while the list forms add their own
    /// entries. Dictionary.Add throws on a key already present.
    /// </summary>
    public void interfaceExpr() {
        try { 
            if ( state.backtracking > 0 && AlreadyParsedRule(input, 3) ) { return ; }
            int alt7=4;
            switch (input.LA(1)) 
            {
            case PROV_INTERFACE_NODE:
            	{
                alt7=1;
                }
                break;
            case USE_INTERFACE_NODE:
            	{
                alt7=2;
                }
                break;
            case PROVIDE_LIST_NODE:
            	{
                alt7=3;
                }
                break;
            case USE_LIST_NODE:
            	{
                alt7=4;
                }
                break;
            	default:
            	    {
            	        NoViableAltException nvae_d7s0 =
            	            new NoViableAltException("", 7, 0, input);

            	        throw nvae_d7s0;
            	    }
            }

            switch (alt7) 
            {
            	case 1 :
            	    {
            	    PushFollow(FOLLOW_provideExpr_in_interfaceExpr205);
            	    OBLAVIK.NC.LTS.Parser.InterfaceModel provideExpr4 = provideExpr();
            	    state._fsp--;
            	    Comp.ProvIntfList.Add(provideExpr4.ReName, provideExpr4);

            	    }
            	    break;
            	case 2 :
            	    {
            	    PushFollow(FOLLOW_usesExpr_in_interfaceExpr215);
            	    OBLAVIK.NC.LTS.Parser.InterfaceModel usesExpr5 = usesExpr();
            	    state._fsp--;
            	    Comp.UseIntfList.Add(usesExpr5.ReName, usesExpr5);

            	    }
            	    break;
            	case 3 :
            	    {
            	    PushFollow(FOLLOW_provideListExpr_in_interfaceExpr223);
            	    provideListExpr();
            	    state._fsp--;

            	    }
            	    break;
            	case 4 :
            	    {
            	    PushFollow(FOLLOW_useListExpr_in_interfaceExpr229);
            	    useListExpr();
            	    state._fsp--;

            	    }
            	    break;

            }
        }
        catch (RecognitionException re)
    	{
    	    string msg = GetErrorMessage(re, tokenNames);
    	    throw new NCParsingException(msg, FileName);
    	}
        return ;
    }


    /// <summary>
    /// A provide list must hold at least one INTERFACE_NODE. cnt8 counts the matched entries, and
    /// meeting any other node before the first entry throws EarlyExitException. Entries are added
    /// to ProvIntfList one by one as they are parsed, so a failure partway through leaves the
    /// earlier ones in the list.
    /// </summary>
    public void provideListExpr() {
        OBLAVIK.NC.LTS.Parser.InterfaceModel IM = null;
        paraphrases.Push("in provide list expression");
        try { 
            if ( state.backtracking > 0 && AlreadyParsedRule(input, 4) ) { return ; }
            {
            	Match(input,PROVIDE_LIST_NODE,FOLLOW_PROVIDE_LIST_NODE_in_provideListExpr256); 

            	Match(input, TokenTypes.Down, null); 
            	int cnt8 = 0;
            	while (true) 
            	{
            	    int alt8 = 2;
            	    int LA8_0 = input.LA(1);

            	    if ( (LA8_0 == INTERFACE_NODE) ) {
            	        alt8 = 1;
            	    }

            	    if (alt8 == 1)
            	    {
            	        PushFollow(FOLLOW_interfaceDefExpr_in_provideListExpr261);
            	        IM = interfaceDefExpr();
            	        state._fsp--;
            	        Comp.ProvIntfList.Add(IM.ReName, IM);
            	    }
            	    else
            	    {
            	        if (cnt8 >= 1) break;
            	        EarlyExitException eee =
            	            new EarlyExitException(8, input);
            	        throw eee;
            	    }
            	    cnt8++;
            	}


            	Match(input, TokenTypes.Up, null); 

            }
            paraphrases.Pop();

            }
            catch (RecognitionException re)
        	{
        	    string msg = GetErrorMessage(re, tokenNames);
        	    throw new NCParsingException(msg, FileName);
        	}
            return ;
        }

    /// <summary>
    /// Same as provideListExpr for used interfaces: it fills UseIntfList and throws
    /// EarlyExitException when the list is empty.
    /// </summary>
    public void useListExpr() {
        OBLAVIK.NC.LTS.Parser.InterfaceModel IM = null;
        paraphrases.Push("in use list expression");
        try { 
            if ( state.backtracking > 0 && AlreadyParsedRule(input, 5) ) { return ; }
            {
            	Match(input,USE_LIST_NODE,FOLLOW_USE_LIST_NODE_in_useListExpr288); 

            	Match(input, TokenTypes.Down, null); 
            	int cnt9 = 0;
            	while (true) 
            	{
            	    int alt9 = 2;
            	    int LA9_0 = input.LA(1);

            	    if ( (LA9_0 == INTERFACE_NODE) ) {
            	        alt9 = 1;
            	    }

            	    if (alt9 == 1)
            	    {
            	        PushFollow(FOLLOW_interfaceDefExpr_in_useListExpr293);
            	        IM = interfaceDefExpr();
            	        state._fsp--;
            	        Comp.UseIntfList.Add(IM.ReName, IM);
            	    }
            	    else
            	    {
            	        if (cnt9 >= 1) break;
            	        EarlyExitException eee =
            	            new EarlyExitException(9, input);
            	        throw eee;
            	    }
            	    cnt9++;
            	}


            	Match(input, TokenTypes.Up, null); 

            }
            paraphrases.Pop();

            }
            catch (RecognitionException re)
        	{
        	    string msg = GetErrorMessage(re, tokenNames);
        	    throw new NCParsingException(msg, FileName);
        	}
            return ;
        }

    /// <summary>
    /// Reads one interface entry. The first VAR is the definition name, then come zero or more
    /// INTF_ARG_NODE type arguments in order, then an optional second VAR as the alias. For
    /// example, children Timer, one argument and T0 give DefName "Timer", one entry in Args and
    /// ReName "T0". Without T0 the alias falls back to "Timer".
    /// </summary>
    public OBLAVIK.NC.LTS.Parser.InterfaceModel interfaceDefExpr() {
        OBLAVIK.NC.LTS.Parser.InterfaceModel IM = new OBLAVIK.NC.LTS.Parser.InterfaceModel();
        CommonTree VAR6 = null;
        CommonTree VAR7 = null;
        OBLAVIK.NC.LTS.Parser.NCExpressions.NCType interfaceArgExpr8 = null;

            try { 
            if ( state.backtracking > 0 && AlreadyParsedRule(input, 6) ) { return IM; }
            {
            	Match(input,INTERFACE_NODE,FOLLOW_INTERFACE_NODE_in_interfaceDefExpr315); 

            	Match(input, TokenTypes.Down, null); 
            	VAR6 = (CommonTree)Match(input,VAR,FOLLOW_VAR_in_interfaceDefExpr320); 
            	IM.DefName = VAR6.Text;
            	while (true) 
            	{
            	    int alt10 = 2;
            	    int LA10_0 = input.LA(1);

            	    if ( (LA10_0 == INTF_ARG_NODE) ) {
            	        alt10 = 1;
            	    }

            	    if (alt10 != 1) break;

            	    PushFollow(FOLLOW_interfaceArgExpr_in_interfaceDefExpr327);
            	    interfaceArgExpr8 = interfaceArgExpr();
            	    state._fsp--;
            	    IM.Args.Add(interfaceArgExpr8);
            	}

            	int alt11 = 2;
            	int LA11_0 = input.LA(1);

            	if ( (LA11_0 == VAR) ) {
            	    alt11 = 1;
            	}
            	switch (alt11) 
            	{
            	    case 1 :
            	        {
            	        VAR7 = (CommonTree)Match(input,VAR,FOLLOW_VAR_in_interfaceDefExpr335); 
            	        IM.ReName = VAR7.Text;

            	        }
            	        break;

            	}


            	Match(input, TokenTypes.Up, null); 
            	  
            	        // The fallback relies on ReName being null on a new InterfaceModel. The
            	        // alias is then tested against both the provided and the used lists.
            	        if (IM.ReName == null) IM.ReName = IM.DefName;
            	        if (Comp.IsProvIntf(IM.ReName) || Comp.IsUseIntf(IM.ReName)) throw new InterfaceDuplicatedDeclaredException(IM.ReName, FileName);
            	        // ParseInterface receives the definition name, not the alias. It runs only
            	        // after the duplicate test has passed.
            	        ParseInterface(IM.DefName);
            	      

            }

            }
            catch (RecognitionException re)
        	{
        	    string msg = GetErrorMessage(re, tokenNames);
        	    throw new NCParsingException(msg, FileName);
        	}
            return IM;
        }


    /// <summary>
    /// Same shape as interfaceDefExpr, but for a single PROV_INTERFACE_NODE. The caller
    /// interfaceExpr adds the result to ProvIntfList.
    /// </summary>
    public OBLAVIK.NC.LTS.Parser.InterfaceModel provideExpr() {
        OBLAVIK.NC.LTS.Parser.InterfaceModel IM = new OBLAVIK.NC.LTS.Parser.InterfaceModel();
        CommonTree VAR9 = null;
        CommonTree VAR10 = null;
        OBLAVIK.NC.LTS.Parser.NCExpressions.NCType interfaceArgExpr11 = null;

            try { 
            if ( state.backtracking > 0 && AlreadyParsedRule(input, 7) ) { return IM; }
            {
            	Match(input,PROV_INTERFACE_NODE,FOLLOW_PROV_INTERFACE_NODE_in_provideExpr357); 

            	Match(input, TokenTypes.Down, null); 
            	VAR9 = (CommonTree)Match(input,VAR,FOLLOW_VAR_in_provideExpr362); 
            	IM.DefName = VAR9.Text;
            	while (true) 
            	{
            	    int alt12 = 2;
            	    int LA12_0 = input.LA(1);

            	    if ( (LA12_0 == INTF_ARG_NODE) ) {
            	        alt12 = 1;
            	    }

            	    if (alt12 != 1) break;

            	    PushFollow(FOLLOW_interfaceArgExpr_in_provideExpr369);
            	    interfaceArgExpr11 = interfaceArgExpr();
            	    state._fsp--;
            	    IM.Args.Add(interfaceArgExpr11);
            	}

            	int alt13 = 2;
            	int LA13_0 = input.LA(1);

            	if ( (LA13_0 == VAR) ) {
            	    alt13 = 1;
            	}
            	switch (alt13) 
            	{
            	    case 1 :
            	        {
            	        VAR10 = (CommonTree)Match(input,VAR,FOLLOW_VAR_in_provideExpr377); 
            	        IM.ReName = VAR10.Text;

            	        }
            	        break;

            	}


            	Match(input, TokenTypes.Up, null); 
            	  
            	        if (IM.ReName == null) IM.ReName = IM.DefName;
            	        if (Comp.IsProvIntf(IM.ReName) || Comp.IsUseIntf(IM.ReName)) throw new InterfaceDuplicatedDeclaredException(IM.ReName, FileName);
            	        ParseInterface(IM.DefName);
            	      

            }

            }
            catch (RecognitionException re)
        	{
        	    string msg = GetErrorMessage(re, tokenNames);
        	    throw new NCParsingException(msg, FileName);
        	}
            return IM;
        }


    /// <summary>
    /// Counterpart of provideExpr for a USE_INTERFACE_NODE, whose result interfaceExpr adds to
    /// UseIntfList.
    /// </summary>
    public OBLAVIK.NC.LTS.Parser.InterfaceModel usesExpr() {
        OBLAVIK.NC.LTS.Parser.InterfaceModel IM = new OBLAVIK.NC.LTS.Parser.InterfaceModel();
        CommonTree VAR12 = null;
        CommonTree VAR13 = null;
        OBLAVIK.NC.LTS.Parser.NCExpressions.NCType interfaceArgExpr14 = null;

            try { 
            if ( state.backtracking > 0 && AlreadyParsedRule(input, 8) ) { return IM; }
            {
            	Match(input,USE_INTERFACE_NODE,FOLLOW_USE_INTERFACE_NODE_in_usesExpr398); 

            	Match(input, TokenTypes.Down, null); 
            	VAR12 = (CommonTree)Match(input,VAR,FOLLOW_VAR_in_usesExpr403); 
            	IM.DefName = VAR12.Text;
            	while (true) 
            	{
            	    int alt14 = 2;
            	    int LA14_0 = input.LA(1);

            	    if ( (LA14_0 == INTF_ARG_NODE) ) {
            	        alt14 = 1;
            	    }

            	    if (alt14 != 1) break;

            	    PushFollow(FOLLOW_interfaceArgExpr_in_usesExpr410);
            	    interfaceArgExpr14 = interfaceArgExpr();
            	    state._fsp--;
            	    IM.Args.Add(interfaceArgExpr14);
            	}

            	int alt15 = 2;
            	int LA15_0 = input.LA(1);

            	if ( (LA15_0 == VAR) ) {
            	    alt15 = 1;
            	}
            	switch (alt15) 
            	{
            	    case 1 :
            	        {
            	        VAR13 = (CommonTree)Match(input,VAR,FOLLOW_VAR_in_usesExpr418); 
            	        IM.ReName = VAR13.Text;

            	        }
            	        break;

            	}


            	Match(input, TokenTypes.Up, null); 
            	  
            	        if (IM.ReName == null) IM.ReName = IM.DefName;
            	        if (Comp.IsProvIntf(IM.ReName) || Comp.IsUseIntf(IM.ReName)) throw new InterfaceDuplicatedDeclaredException(IM.ReName, FileName);
            	        ParseInterface(IM.DefName);
            	      

            }

            }
            catch (RecognitionException re)
        	{
        	    string msg = GetErrorMessage(re, tokenNames);
        	    throw new NCParsingException(msg, FileName);
        	}
            return IM;
        }


    /// <summary>
    /// Unwraps an INTF_ARG_NODE and returns the type that dataType builds from its child. The fresh
    /// NCType made first is returned only when memoization skips the rule.
    /// </summary>
    public OBLAVIK.NC.LTS.Parser.NCExpressions.NCType interfaceArgExpr() {
        OBLAVIK.NC.LTS.Parser.NCExpressions.NCType It = new OBLAVIK.NC.LTS.Parser.NCExpressions.NCType();
        OBLAVIK.NC.LTS.Parser.NCExpressions.NCType dataType15 = null;

        try { 
            if ( state.backtracking > 0 && AlreadyParsedRule(input, 9) ) { return It; }
            {
            	Match(input,INTF_ARG_NODE,FOLLOW_INTF_ARG_NODE_in_interfaceArgExpr437); 

            	Match(input, TokenTypes.Down, null); 
            	PushFollow(FOLLOW_dataType_in_interfaceArgExpr441);
            	dataType15 = dataType();
            	state._fsp--;
            	It = dataType15; 

            	Match(input, TokenTypes.Up, null); 
            	  

            }

            }
            catch (RecognitionException re)
        	{
        	    string msg = GetErrorMessage(re, tokenNames);
        	    throw new NCParsingException(msg, FileName);
        	}
            return It;
        }

}
}
