/*
 * Walks a parsed configuration tree and its assertions. It builds a ConfigurationDef of declared
 * interfaces, component instances and wirings, checks names along the way, and then adds one
 * assertion object per assertion to Spec.AssertionDatabase. program sets App, Spec, FileName and
 * ConfigName and calls modelExpr, which runs expr on the configuration node and then assertionExpr
 * on each assertion node after it. expr feeds provide/uses declarations and confExpr results into
 * Config, then hands App and Config to a Translator whose Spec replaces this one, so assertions
 * are resolved against the translated specification. Wirings pass through wiringExpr, which
 * orients the arrow and calls CheckInterfaceWiring to infer missing interface names; while
 * backtracking, rules memoize and set state.failed instead of throwing, and most semantic actions
 * run only when backtracking is zero.
 */
namespace OBLAVIK.NC.LTS.Parser {

using System;
using Antlr.Runtime;
using IList 		= System.Collections.IList;
using ArrayList 	= System.Collections.ArrayList;

using IDictionary	= System.Collections.IDictionary;
using Hashtable 	= System.Collections.Hashtable;


using Antlr.Runtime.Tree;
using OBLAVIK.RTS;using OBLAVIK.RTS.LTS;
using OBLAVIK.Common;
using OBLAVIK.Common.Classes.LTS;
using OBLAVIK.Common.Classes.Expressions.ExpressionClass;

using AntlrException = Antlr.Runtime.RecognitionException;


using System.Collections.Generic;
using OBLAVIK.NC.LTS.Parser.NCExpressions;
using OBLAVIK.NC.LTS.NCException;


using OBLAVIK.RTS.Assertions;
using OBLAVIK.Common.Classes.Assertion;
using OBLAVIK.Common.Classes.BA;

public partial class NCConfTreeWalker : TreeParser 
{
    /// <summary>
    /// Indexed by token type: each named node or terminal constant below equals its position here,
    /// for example VAR is 24 and tokenNames[24] is "VAR", and CONFIG_NODE is 4 at position 4. The
    /// TokenNames override hands this array to the recognizer base so error messages can print
    /// token names. Matching itself compares the integer constants, never these strings.
    /// </summary>
    public static readonly string[] tokenNames = new string[] {
        "<invalid>", "<EOR>", "<DOWN>", "<UP>", "CONFIG_NODE", "PROVIDE_NODE", "USES_NODE", "COMP_LIST_NODE", "WIRING_LIST_NODE", "COMP_NODE", "NEW_COMP_NODE", "ARG_NODE", "DATA_TYPE_NODE", "DATA_TYPE_POINTER_NODE", "WIRING_NODE", "GENERIC_CONFIG_NODE", "ARGUMENT_LIST_NODE", "INTERFACE_ARG_NODE", "COMPONENT_ARG_NODE", "ASSERT_DEADLOCKFREE_NODE", "MODEL_NODE", "PROVIDE_LIST_NODE", "USE_LIST_NODE", "INTERFACE_NODE", "VAR", "DEFAULTTYPE", "INT", "WS", "BOOL", "COMMENT", "LINE_COMMENT", "'configuration'", "'('", "')'", "'{'", "'}'", "'implementation'", "'generic'", "','", "'provides'", "'interface'", "'<'", "'>'", "'as'", "';'", "'uses'", "'components'", "'new'", "'.'", "'->'", "'<-'", "'='", "'*'", "'#'", "'assert'", "'|='", "'[]'", "'<>'", "'!'", "'?'", "'&&'", "'||'", "'<->'", "'/\\'", "'\\/'", "'deadlockfree'", "'divergencefree'", "'reaches'", "'refines'", "'<F>'", "'<FD>'", "'equals'", "'/\\\\'", "'<T>'"
    };

    /// <summary>
    /// Token type numbers compared with input.LA(...) and passed to Match. Each T__n constant
    /// equals n. The rule methods test some of them as ranges, for example T__49 to T__51 in
    /// wiringExpr and T__56 to T__62 in assertionExpr, so those runs of values have to stay
    /// contiguous for the range tests to keep the same meaning.
    /// </summary>
    public const int T__68 = 68;
    public const int T__69 = 69;
    public const int T__66 = 66;
    public const int T__67 = 67;
    public const int T__64 = 64;
    public const int T__65 = 65;
    public const int T__62 = 62;
    public const int ARGUMENT_LIST_NODE = 16;
    public const int T__63 = 63;
    public const int DATA_TYPE_NODE = 12;
    public const int T__61 = 61;
    public const int T__60 = 60;
    /// <summary>
    /// EOF is -1, outside the range of tokenNames, so it has no entry in the name table.
    /// </summary>
    public const int EOF = -1;
    public const int MODEL_NODE = 20;
    public const int T__55 = 55;
    public const int T__56 = 56;
    public const int USE_LIST_NODE = 22;
    public const int T__57 = 57;
    public const int T__58 = 58;
    public const int T__51 = 51;
    public const int T__52 = 52;
    public const int T__53 = 53;
    public const int COMP_NODE = 9;
    public const int T__54 = 54;
    public const int T__59 = 59;
    public const int VAR = 24;
    public const int WIRING_LIST_NODE = 8;
    public const int COMMENT = 29;
    public const int WIRING_NODE = 14;
    public const int T__50 = 50;
    public const int CONFIG_NODE = 4;
    public const int T__42 = 42;
    public const int T__43 = 43;
    public const int T__40 = 40;
    public const int INTERFACE_NODE = 23;
    public const int ASSERT_DEADLOCKFREE_NODE = 19;
    public const int T__41 = 41;
    public const int T__46 = 46;
    public const int T__47 = 47;
    public const int T__44 = 44;
    public const int PROVIDE_LIST_NODE = 21;
    public const int PROVIDE_NODE = 5;
    public const int T__45 = 45;
    public const int LINE_COMMENT = 30;
    public const int T__48 = 48;
    public const int T__49 = 49;
    public const int DEFAULTTYPE = 25;
    public const int COMP_LIST_NODE = 7;
    public const int BOOL = 28;
    public const int USES_NODE = 6;
    public const int GENERIC_CONFIG_NODE = 15;
    public const int INT = 26;
    public const int NEW_COMP_NODE = 10;
    public const int COMPONENT_ARG_NODE = 18;
    public const int T__31 = 31;
    public const int T__32 = 32;
    public const int T__33 = 33;
    public const int T__71 = 71;
    public const int WS = 27;
    public const int T__72 = 72;
    public const int T__34 = 34;
    public const int T__35 = 35;
    public const int T__70 = 70;
    public const int T__36 = 36;
    public const int T__37 = 37;
    public const int T__38 = 38;
    public const int T__39 = 39;
    public const int DATA_TYPE_POINTER_NODE = 13;
    public const int ARG_NODE = 11;
    public const int INTERFACE_ARG_NODE = 17;
    public const int T__73 = 73;

    /// <summary>
    /// Static, so one stack is shared by every walker instance in the process. Rules push a context
    /// phrase when they start and pop it only on their normal completion path. When a rule leaves
    /// through an exception or an early return on state.failed, its phrase stays on the stack.
    /// </summary>
    public static Stack<string> paraphrases = new Stack<string>();
    /// <summary>
    /// Set by program and read by assertionExpr for channel, definition and assertion lookups. expr
    /// replaces it with the Translator's Spec once the configuration has been translated, so every
    /// assertion walked afterwards sees the translated version.
    /// </summary>
    public OBLAVIK.NC.ModelChecking.Specification Spec;


        /// <summary>
        /// Gives the walker a fresh RecognizerSharedState, so backtracking depth, the failure flag,
        /// the follow stack and the memo tables all start empty.
        /// </summary>
        public NCConfTreeWalker(ITreeNodeStream input)
    		: this(input, new RecognizerSharedState()) {
        }

    /// <summary>
    /// Filled as expr walks the tree: provided and used interfaces, components from componentExpr,
    /// and wirings from confExpr. The duplicate checks in the interface and component rules query
    /// it, so entries met earlier in the tree decide whether later ones are accepted. expr stores
    /// it in App.Config before translation.
    /// </summary>
    public ConfigurationDef Config = new ConfigurationDef();
    public List<string> assertList = new List<string>();
    /// <summary>
    /// Replaced by the argument passed to program. CheckInterfaceWiring resolves wiring endpoint
    /// names through it, and expr hands it to the Translator together with Config.
    /// </summary>
    public ApplicationInfo App = new ApplicationInfo();
    /// <summary>
    /// Set from App.ConfigFileName in program. It is passed to every semantic exception so the
    /// message can name the file, and program also derives ConfigName from it.
    /// </summary>
    public string FileName = "";
    /// <summary>
    /// Built by program from FileName and compared by expr with the configuration's name node. It
    /// starts as the empty string and program appends characters to it.
    /// </summary>
    public string ConfigName = "";
    /// <summary>
    /// VAR tokens recorded while LTL formulas are rewritten. assertionExpr appends each plain VAR
    /// and later sets the Type of the most recent one to -1 or -2, depending on how a channel value
    /// follows it. assertionExpr only appends to the list, so entries build up across all
    /// assertions walked by this instance.
    /// </summary>
    private List<IToken> ltlTokens = new List<IToken>();
    /// <summary>
    /// Passed unchanged to LTL2BA.FormulaToBA, both for the formula as written and for its negation
    /// in the liveness case.
    /// </summary>
    private string options = "";
        
        /// <summary>
        /// Creates dfa14 before any rule runs. assertionExpr calls dfa14.Predict to pick the
        /// assertion kind, so the field must be set before the first assertion is walked.
        /// </summary>
        public NCConfTreeWalker(ITreeNodeStream input, RecognizerSharedState state)
    		: base(input, state) {
    		InitializeCyclicDFAs();

            
        }
        

    /// <summary>
    /// Exposes the static table so the base recognizer's error reporting can turn token types into
    /// names.
    /// </summary>
    override public string[] TokenNames {
		get { return NCConfTreeWalker.tokenNames; }
    }

    override public string GrammarFileName {
		get { return "D:\\OBLAVIK2.9.1\\OBLAVIK.Module.NESC\\LTS\\Parser\\NCConfTreeWalker.g";}
    }

    
    
    /** Check to see if two components could be wired.
     * This method also inferred the provider interface and user interface 
     * if they are not given in the wiring. Finally check if the two components
     * provide/use the same interface.
     * 
     * **/
    public WiringModel CheckInterfaceWiring(WiringModel wireModel){
    	// Resolves the two endpoint aliases to ComponentDefs and completes whichever interface
    	// names the wiring left out. wiringExpr calls it after orienting the arrow, so Provider
    	// here is already the providing side whatever the written direction. The same WiringModel
    	// object is mutated and returned.
    	ComponentDef provider, user;
    	String provComp = "", userComp = "";
    	String provInterface = "", userInterface = "";
    	String providerInterfaceDef="";
    	String userInterfaceDef="";
    	
    	provComp = wireModel.Provider;
    	userComp = wireModel.User;
    	
    	// Both endpoint aliases must be known to App. An unknown alias throws before any interface
    	// is inferred, so wireModel is left unchanged in that case.
    	if (!App.ContainsComponentDefAs(provComp))
    	{
    		throw new ComponentNotDecalredException(provComp, FileName);
    	}
    	
	    if (!App.ContainsComponentDefAs(userComp))
    	{
    		throw new ComponentNotDecalredException(userComp, FileName);
    	}

    	provider = App.GetComponentDefAs(provComp);
    	user = App.GetComponentDefAs(userComp);
    	     	
     	// An omitted interface arrives as "" because wiringExpr starts its locals at "". The
     	// branches below therefore test for the empty string, not for null.
     	provInterface = wireModel.ProviderIntf;
     	userInterface = wireModel.UserIntf;

     	
     	String intfDef = "";
     	//two forms of wirings are supported
     	//component.interface -> component.interface and 
     	//component -> component
     	if (provInterface == "")
     	{
     		if (userInterface=="")
     		{
     			//this is the 1st form of wiring, try to look for common interface definition	
     			intfDef = GetCommonInterface(provider, user);
     			
     			// Only a single shared interface definition is accepted. With none, or with more
     			// than one, GetCommonInterface returns null and the wiring has to name an
     			// interface explicitly.
     			if (intfDef == null)
     			{
     				throw new InterfaceNotSpecifiedException(provComp, userComp, FileName);
     			}
     			// Both aliases are derived from the one shared definition, and the model records
     			// both of them together with the definition name.
     			provInterface = provider.GetProvIntfNameByDef(intfDef);
     			userInterface = user.GetUseIntfNameByDef(intfDef);
     			wireModel.ProviderIntf = provInterface;
     			wireModel.UserIntf = userInterface;
     			wireModel.InterfaceDefName = intfDef;
     		}
     		else
     		{
     			//infer the interface name from the user provided interface
     			intfDef = user.GetUsedInterfaceDef(userInterface);
     			
     			// An empty definition from the user's lookup is treated as the user having no
     			// interface under that alias. Otherwise the provider side is matched by that
     			// definition, and IsProvIntf rejects the result if the provider offers nothing for
     			// it.
     			if (intfDef == "")
     			{
     	    		throw new InterfaceNotUsedByComponent(userComp, userInterface, FileName);
     			}
     			
     			provInterface = provider.GetProvIntfNameByDef(intfDef);
     			wireModel.ProviderIntf = provInterface;

     			if (!provider.IsProvIntf(provInterface))
     			{
     	    		throw new InterfaceNotProvidedByComponent(provComp, provInterface, FileName);
     			}
     			
     			// InterfaceDefName is written only after the provider check has passed.
     			wireModel.InterfaceDefName = intfDef;
     		}
     		
     	}else
     	{
     		if (userInterface=="")
     		{
     			//infer the interface name from the provider's interface
     			intfDef = provider.GetProvdedInterfaceDef(provInterface);
     			// The provider's definition is looked up first, and a null result means the
     			// provider has no interface by the given name.
     			if (intfDef==null)
     			{
     	    		throw new InterfaceNotProvidedByComponent(provComp, provInterface, FileName);
     			}
     			
     			// The user's alias is derived from the provider's definition and written into
     			// wireModel before IsUseIntf confirms it. If the check fails, wireModel.UserIntf
     			// already holds the derived name when the exception is raised.
     			userInterface = user.GetUseIntfNameByDef(intfDef);
     			wireModel.UserIntf = userInterface;
     			
     			if (!user.IsUseIntf(wireModel.UserIntf))
     			{
     	    		throw new InterfaceNotUsedByComponent(userComp, userInterface, FileName);
     			}
     			
     			wireModel.InterfaceDefName = intfDef;
     		}
     		else
     		{
     			//check the interface definition against the providers
     			
     			
     			if (!provider.IsProvIntf(provInterface))
     			{
     	    		throw new InterfaceNotProvidedByComponent(provComp, provInterface, FileName);
     			}

     			// With both names given, each must belong to its own side before the definitions
     			// are compared.
     			if (!user.IsUseIntf(wireModel.UserIntf))
     			{
     	    		throw new InterfaceNotUsedByComponent(userComp, userInterface, FileName);
     			}
     			
     			// Both named interfaces must resolve to the same definition. InterfaceDefName
     			// takes the provider's definition before the comparison, so it is already set when
     			// InterfaceConflictException is thrown.
     			providerInterfaceDef = provider.GetProvdedInterfaceDef(provInterface);
     			userInterfaceDef = user.GetUsedInterfaceDef(userInterface);   
     			wireModel.InterfaceDefName = providerInterfaceDef;
     			if (providerInterfaceDef != userInterfaceDef)
     			{
     				// The conflict message gives each side as component.interface, for example
     				// "B.Out" against "A.In".
     				throw new InterfaceConflictException(provComp+"."+provInterface,userComp+"."+userInterface, FileName);
     			}
     			
     		}
     	}
    
     	
     	// Returns the same instance that came in. When no exception was thrown, its interface
     	// names and InterfaceDefName have been filled in by the branch that was taken.
     	return wireModel;
    }
    
    
    
    /** Return the common interface definition name.**/
    public String GetCommonInterface(ComponentDef provider, ComponentDef user)
	{
	
	// Only the definition names stored as dictionary values are compared; the keys play no part
	// here.
	Dictionary<String, String> providerIntf = provider.ProvIntfDictionary;
	Dictionary<String, String> userIntf = user.UseIntfDictionary;
	
	List<String> commonIntf = new List<String>();
	
	//fetch all interface definitions.
	ICollection<String> intfDefList = providerIntf.Values;
	
	// Each provider definition is tested against the user's values with ContainsValue, a linear
	// scan, so the cost grows with the product of the two sizes. A definition the provider offers
	// under two aliases is added twice. For example, provider {Out1: Send, Out2: Send} with user
	// {In: Send} gives [Send, Send].
	foreach (String intfDef in intfDefList){
		if (userIntf.ContainsValue(intfDef)){
			commonIntf.Add(intfDef);
		}
	}
	
	// Anything other than exactly one match yields null: no shared definition, two different
	// shared definitions, or the repeated case above with a count of 2. CheckInterfaceWiring turns
	// null into InterfaceNotSpecifiedException.
	if (commonIntf.Count!=1){
		return null;
	}
		
	return commonIntf[0];
}
    
/** NC implementation starts from here */
public void program(ApplicationInfo app, OBLAVIK.NC.ModelChecking.Specification spec){
	// Must be used as the entry point rather than modelExpr, so that App, Spec, FileName and
	// ConfigName are set before expr compares names and builds the Translator.
	App = app;
	Spec = spec;
	FileName = app.ConfigFileName;

	// Copies the characters in front of the last ".nc" into ConfigName. For FileName "Blink.nc", n
	// is 5 and ConfigName becomes "Blink"; any directory part in FileName is kept. Without ".nc",
	// LastIndexOf returns -1, the loop runs zero times and ConfigName keeps its current value.
	// Characters are appended, so a fresh walker's empty ConfigName is the starting point.
	for (int n = FileName.LastIndexOf(".nc"),i=0; i < n; i++)
	{
		ConfigName += FileName[i];
	}
	

	// The tree is expected to be a single MODEL_NODE. Results end up in Config, App and Spec
	// rather than in a return value.
	modelExpr();
	
	
}


    // $ANTLR start "modelExpr"
    // D:\\OBLAVIK2.9.1\\OBLAVIK.Module.NESC\\LTS\\Parser\\NCConfTreeWalker.g:66:1: modelExpr : ^( MODEL_NODE expr ( assertionExpr )* ) ;
    public void modelExpr() // throws RecognitionException [1]
    {   
        // Saved so that Memoize in finally can record where this rule started. The memo rule index
        // 1 identifies modelExpr.
        int modelExpr_StartIndex = input.Index;
        try 
    	{
    	    // Only while speculating (backtracking > 0) is a rule that was already tried at this
    	    // input index skipped. In a normal walk this early return is never taken.
    	    if ( (state.backtracking > 0) && AlreadyParsedRule(input, 1) ) 
    	    {
    	    	return ;
    	    }
            // D:\\OBLAVIK2.9.1\\OBLAVIK.Module.NESC\\LTS\\Parser\\NCConfTreeWalker.g:67:3: ( ^( MODEL_NODE expr ( assertionExpr )* ) )
            // D:\\OBLAVIK2.9.1\\OBLAVIK.Module.NESC\\LTS\\Parser\\NCConfTreeWalker.g:67:5: ^( MODEL_NODE expr ( assertionExpr )* )
            {
            	// Expected shape: MODEL_NODE with one configuration child followed by zero or more
            	// assertion children. Down and Up are the navigation tokens the tree node stream
            	// emits around a node's children.
            	Match(input,MODEL_NODE,FOLLOW_MODEL_NODE_in_modelExpr76); if (state.failed) return ;

            	Match(input, TokenTypes.Down, null); if (state.failed) return ;
            	// PushFollow records which tokens may follow expr, for resynchronising after an
            	// error, and _fsp-- pops that entry once expr returns. expr runs the Translator
            	// before any assertion is walked, so assertionExpr sees the Spec it produced.
            	PushFollow(FOLLOW_expr_in_modelExpr79);
            	expr();
            	state._fsp--;
            	if (state.failed) return ;
            	// D:\\OBLAVIK2.9.1\\OBLAVIK.Module.NESC\\LTS\\Parser\\NCConfTreeWalker.g:67:24: ( assertionExpr )*
            	do 
            	{
            	    int alt1 = 2;
            	    int LA1_0 = input.LA(1);
            	    
            	    // An assertion subtree starts with token type T__54. Any other lookahead,
            	    // normally Up, ends the loop.
            	    if ( (LA1_0 == T__54) )
            	    {
            	        alt1 = 1;
            	    }
            	    
            	
            	    switch (alt1) 
            		{
            			case 1 :
            			    // D:\\OBLAVIK2.9.1\\OBLAVIK.Module.NESC\\LTS\\Parser\\NCConfTreeWalker.g:0:0: assertionExpr
            			    {
            			    	PushFollow(FOLLOW_assertionExpr_in_modelExpr83);
            			    	assertionExpr();
            			    	state._fsp--;
            			    	if (state.failed) return ;
            			    
            			    }
            			    break;
            	
            			default:
            			    goto loop1;
            	    }
            	} while (true);
            	
            	loop1:
            		;	// Stops C# compiler whinging that label 'loop1' has no statements

            	// Closes MODEL_NODE; an extra child that is not an assertion makes this match
            	// fail.
            	Match(input, TokenTypes.Up, null); if (state.failed) return ;

            }

        }
 
        	catch (RecognitionException re) 
    	{
    	    // Only RecognitionException and its subclasses are handled here. The error is
    	    // reported, Recover skips input to resynchronise, and the method returns normally.
    	    // Other exception types go on to the caller of program.
    	    ReportError(re);
    	    Recover(input,re);
        }
        finally 
    	{
            // Results are memoized only while speculating; a normal walk stores nothing.
            if ( state.backtracking > 0 ) 
            {
            	Memoize(input, 1, modelExpr_StartIndex); 
            }
        }
        return ;
    }

    // $ANTLR start "expr"
    // D:\\OBLAVIK2.9.1\\OBLAVIK.Module.NESC\\LTS\\Parser\\NCConfTreeWalker.g:68:1: expr : ( ^( CONFIG_NODE VAR ( provideExpr | usesExpr | provideListExpr | useListExpr )* ( confExpr )* ) | ^( GENERIC_CONFIG_NODE VAR ( argumentListExpr )? ( provideExpr | usesExpr | provideListExpr | useListExpr )* ( confExpr )* ) );
    public void expr() // throws RecognitionException [1]
    {   
        int expr_StartIndex = input.Index;
        CommonTree VAR2 = default(CommonTree);
        CommonTree VAR3 = default(CommonTree);
        InterfaceModel provideExpr4 = default(InterfaceModel);
        InterfaceModel usesExpr5 = default(InterfaceModel);

        Dictionary<string,NCType> argumentListExpr6 = default(Dictionary<string,NCType>);


        // Stays pushed while the whole configuration is walked and translated, and is popped only
        // after the Translator has finished.
        paraphrases.Push("In configuration expression");
        try 
    	{
    	    if ( (state.backtracking > 0) && AlreadyParsedRule(input, 2) ) 
    	    {
    	    	return ;
    	    }
            // D:\\OBLAVIK2.9.1\\OBLAVIK.Module.NESC\\LTS\\Parser\\NCConfTreeWalker.g:71:1: ( ^( CONFIG_NODE VAR ( provideExpr | usesExpr | provideListExpr | useListExpr )* ( confExpr )* ) | ^( GENERIC_CONFIG_NODE VAR ( argumentListExpr )? ( provideExpr | usesExpr | provideListExpr | useListExpr )* ( confExpr )* ) )
            int alt8 = 2;
            int LA8_0 = input.LA(1);
            
            // The root node decides the form: CONFIG_NODE for a plain configuration,
            // GENERIC_CONFIG_NODE for a generic one that may carry an argument list. Any other
            // node throws NoViableAltException, or only sets the failure flag while backtracking.
            if ( (LA8_0 == CONFIG_NODE) )
            {
                alt8 = 1;
            }
            else if ( (LA8_0 == GENERIC_CONFIG_NODE) )
            {
                alt8 = 2;
            }
            else 
            {
                if ( state.backtracking > 0 ) {state.failed = true; return ;}
                NoViableAltException nvae_d8s0 =
                    new NoViableAltException("", 7, 0, input);
            
                throw nvae_d8s0;
            }
            switch (alt8) 
            {
                case 1 :
                    // D:\\OBLAVIK2.9.1\\OBLAVIK.Module.NESC\\LTS\\Parser\\NCConfTreeWalker.g:75:3: ^( CONFIG_NODE VAR ( provideExpr | usesExpr | provideListExpr | useListExpr )* ( confExpr )* )
                    {
                    	Match(input,CONFIG_NODE,FOLLOW_CONFIG_NODE_in_expr104); if (state.failed) return ;

                    	Match(input, TokenTypes.Down, null); if (state.failed) return ;
                    	VAR2=(CommonTree)Match(input,VAR,FOLLOW_VAR_in_expr109); if (state.failed) return ;

                    	   
                    	   // The configuration name in the tree must equal the name taken from the
                    	   // file. For example, FileName "Blink.nc" requires a configuration named
                    	   // Blink. String != compares by value in C#.
                    	   if (VAR2.Text!=ConfigName)
                    	   {
                    	   	throw new ConfigurationNameConflictException(VAR2.Text, FileName);
                    	   }
                    	   
                    	   Config.Name = ConfigName;
                    	
                    	// D:\\OBLAVIK2.9.1\\OBLAVIK.Module.NESC\\LTS\\Parser\\NCConfTreeWalker.g:82:3: ( provideExpr | usesExpr | provideListExpr | useListExpr )*
                    	do 
                    	{
                    	    // Interface declarations are read first, and the loop stops at the
                    	    // first node that is none of the four kinds. The component and wiring
                    	    // loop runs after this one, so a provide or uses node placed after a
                    	    // component or wiring node ends that second loop, and the closing Up
                    	    // match then fails.
                    	    int alt3 = 5;
                    	    int LA3_0 = input.LA(1);
                    	    
                    	    if ( (LA3_0 == PROVIDE_NODE) )
                    	    {
                    	        alt3 = 1;
                    	    }
                    	    else if ( (LA3_0 == USES_NODE) )
                    	    {
                    	        alt3 = 2;
                    	    }
                    	    else if ( (LA3_0 == PROVIDE_LIST_NODE) )
                    	    {
                    	        alt3 = 3;
                    	    }
                    	    else if ( (LA3_0 == USE_LIST_NODE) )
                    	    {
                    	        alt3 = 4;
                    	    }
                    	    
                    	
                    	    switch (alt3) 
                    		{
                    			case 1 :
                    			    // D:\\OBLAVIK2.9.1\\OBLAVIK.Module.NESC\\LTS\\Parser\\NCConfTreeWalker.g:83:5: provideExpr
                    			    {
                    			    	PushFollow(FOLLOW_provideExpr_in_expr123);
                    			    	provideExpr4 = provideExpr();
                    			    	state._fsp--;
                    			    	if (state.failed) return ;
                    			    	if ( state.backtracking == 0 )
                    			    	{
                    			    	  // Keyed by alias. provideExpr has already checked that
                    			    	  // alias against every provided and used alias in Config,
                    			    	  // and adding the entry right after the call lets the
                    			    	  // next declaration's check see it.
                    			    	  Config.ProvIntfList.Add(provideExpr4.ReName, provideExpr4);
                    			    	}
                    			    
                    			    }
                    			    break;
                    			case 2 :
                    			    // D:\\OBLAVIK2.9.1\\OBLAVIK.Module.NESC\\LTS\\Parser\\NCConfTreeWalker.g:84:5: usesExpr
                    			    {
                    			    	PushFollow(FOLLOW_usesExpr_in_expr133);
                    			    	usesExpr5 = usesExpr();
                    			    	state._fsp--;
                    			    	if (state.failed) return ;
                    			    	if ( state.backtracking == 0 )
                    			    	{
                    			    	  // Same as for provided interfaces, but added to the used
                    			    	  // list; the alias check in usesExpr spans both lists.
                    			    	  Config.UseIntfList.Add(usesExpr5.ReName, usesExpr5);
                    			    	}
                    			    
                    			    }
                    			    break;
                    			case 3 :
                    			    // D:\\OBLAVIK2.9.1\\OBLAVIK.Module.NESC\\LTS\\Parser\\NCConfTreeWalker.g:85:5: provideListExpr
                    			    {
                    			    	PushFollow(FOLLOW_provideListExpr_in_expr141);
                    			    	provideListExpr();
                    			    	state._fsp--;
                    			    	if (state.failed) return ;

                    			    }
                    			    break;
                    			case 4 :
                    			    // D:\\OBLAVIK2.9.1\\OBLAVIK.Module.NESC\\LTS\\Parser\\NCConfTreeWalker.g:86:5: useListExpr
                    			    {
                    			    	PushFollow(FOLLOW_useListExpr_in_expr147);
                    			    	useListExpr();
                    			    	state._fsp--;
                    			    	if (state.failed) return ;

                    			    }
                    			    break;
                    	
                    			default:
                    			    goto loop3;
                    	    }
                    	} while (true);
                    	
                    	loop3:
                    		;	// Stops C# compiler whinging that label 'loop3' has no statements

                    	
                    	// D:\\OBLAVIK2.9.1\\OBLAVIK.Module.NESC\\LTS\\Parser\\NCConfTreeWalker.g:88:3: ( confExpr )*
                    	do 
                    	{
                    	    int alt4 = 2;
                    	    int LA4_0 = input.LA(1);
                    	    
                    	    // COMP_LIST_NODE and WIRING_NODE both go to confExpr in tree order, so
                    	    // component lists and wirings can be interleaved.
                    	    if ( (LA4_0 == COMP_LIST_NODE || LA4_0 == WIRING_NODE) )
                    	    {
                    	        alt4 = 1;
                    	    }
                    	    
                    	
                    	    switch (alt4) 
                    		{
                    			case 1 :
                    			    // D:\\OBLAVIK2.9.1\\OBLAVIK.Module.NESC\\LTS\\Parser\\NCConfTreeWalker.g:0:0: confExpr
                    			    {
                    			    	PushFollow(FOLLOW_confExpr_in_expr157);
                    			    	confExpr();
                    			    	state._fsp--;
                    			    	if (state.failed) return ;

                    			    }
                    			    break;
                    	
                    			default:
                    			    goto loop4;
                    	    }
                    	} while (true);
                    	
                    	loop4:
                    		;	// Stops C# compiler whinging that label 'loop4' has no statements

                    	Match(input, TokenTypes.Up, null); if (state.failed) return ;
                    	 // Set only after the whole subtree has matched. A walk that returns early
                    	 // on state.failed leaves IsGeneric at its previous value.
                    	 Config.IsGeneric = false; 
                    
                    }
                    break;
                case 2 :
                    // D:\\OBLAVIK2.9.1\\OBLAVIK.Module.NESC\\LTS\\Parser\\NCConfTreeWalker.g:91:5: ^( GENERIC_CONFIG_NODE VAR ( argumentListExpr )? ( provideExpr | usesExpr | provideListExpr | useListExpr )* ( confExpr )* )
                    {
                    	Match(input,GENERIC_CONFIG_NODE,FOLLOW_GENERIC_CONFIG_NODE_in_expr168); if (state.failed) return ;

                    	Match(input, TokenTypes.Down, null); if (state.failed) return ;
                    	VAR3=(CommonTree)Match(input,VAR,FOLLOW_VAR_in_expr173); if (state.failed) return ;

                    	   
                    	   if (VAR3.Text!=ConfigName)
                    	   {
                    	   	throw new ConfigurationNameConflictException(VAR3.Text, FileName);
                    	   }
                    	   
                    	   Config.Name = ConfigName;
                    	   
                    	// D:\\OBLAVIK2.9.1\\OBLAVIK.Module.NESC\\LTS\\Parser\\NCConfTreeWalker.g:107:3: ( argumentListExpr )?
                    	int alt5 = 2;
                    	int LA5_0 = input.LA(1);
                    	
                    	// Only the generic form can carry an argument list, at most one, and it
                    	// has to come directly after the name.
                    	if ( (LA5_0 == ARGUMENT_LIST_NODE) )
                    	{
                    	    alt5 = 1;
                    	}
                    	switch (alt5) 
                    	{
                    	    case 1 :
                    	        // D:\\OBLAVIK2.9.1\\OBLAVIK.Module.NESC\\LTS\\Parser\\NCConfTreeWalker.g:0:0: argumentListExpr
                    	        {
                    	        	PushFollow(FOLLOW_argumentListExpr_in_expr180);
                    	        	argumentListExpr6 = argumentListExpr();
                    	        	state._fsp--;
                    	        	if (state.failed) return ;
                    	        	if ( state.backtracking == 0 )
                    	        	{
                    	        	   // Config.Args is replaced by the dictionary from
                    	        	   // argumentListExpr, not merged with it.
                    	        	   Config.Args = argumentListExpr6; 
                    	        	}
                    	        
                    	        }
                    	        break;
                    	
                    	}

                    	
                    	// D:\\OBLAVIK2.9.1\\OBLAVIK.Module.NESC\\LTS\\Parser\\NCConfTreeWalker.g:109:3: ( provideExpr | usesExpr | provideListExpr | useListExpr )*
                    	do 
                    	{
                    	    int alt6 = 5;
                    	    int LA6_0 = input.LA(1);
                    	    
                    	    if ( (LA6_0 == PROVIDE_NODE) )
                    	    {
                    	        alt6 = 1;
                    	    }
                    	    else if ( (LA6_0 == USES_NODE) )
                    	    {
                    	        alt6 = 2;
                    	    }
                    	    else if ( (LA6_0 == PROVIDE_LIST_NODE) )
                    	    {
                    	        alt6 = 3;
                    	    }
                    	    else if ( (LA6_0 == USE_LIST_NODE) )
                    	    {
                    	        alt6 = 4;
                    	    }
                    	    
                    	
                    	    switch (alt6) 
                    		{
                    			case 1 :
                    			    // D:\\OBLAVIK2.9.1\\OBLAVIK.Module.NESC\\LTS\\Parser\\NCConfTreeWalker.g:110:5: provideExpr
                    			    {
                    			    	PushFollow(FOLLOW_provideExpr_in_expr195);
                    			    	provideExpr4 = provideExpr();
                    			    	state._fsp--;
                    			    	if (state.failed) return ;
                    			    	if ( state.backtracking == 0 )
                    			    	{
                    			    	 // Same alias-keyed add as in the plain form; the generic
                    			    	 // branch repeats the declaration loop after its optional
                    			    	 // argument list.
                    			    	 Config.ProvIntfList.Add(provideExpr4.ReName, provideExpr4); 
                    			    	}
                    			    
                    			    }
                    			    break;
                    			case 2 :
                    			    // D:\\OBLAVIK2.9.1\\OBLAVIK.Module.NESC\\LTS\\Parser\\NCConfTreeWalker.g:111:5: usesExpr
                    			    {
                    			    	PushFollow(FOLLOW_usesExpr_in_expr205);
                    			    	usesExpr5 = usesExpr();
                    			    	state._fsp--;
                    			    	if (state.failed) return ;
                    			    	if ( state.backtracking == 0 )
                    			    	{
                    			    	 Config.UseIntfList.Add(usesExpr5.ReName, usesExpr5); 
                    			    	}
                    			    
                    			    }
                    			    break;
                    			case 3 :
                    			    // D:\\OBLAVIK2.9.1\\OBLAVIK.Module.NESC\\LTS\\Parser\\NCConfTreeWalker.g:112:5: provideListExpr
                    			    {
                    			    	PushFollow(FOLLOW_provideListExpr_in_expr213);
                    			    	provideListExpr();
                    			    	state._fsp--;
                    			    	if (state.failed) return ;

                    			    }
                    			    break;
                    			case 4 :
                    			    // D:\\OBLAVIK2.9.1\\OBLAVIK.Module.NESC\\LTS\\Parser\\NCConfTreeWalker.g:113:5: useListExpr
                    			    {
                    			    	PushFollow(FOLLOW_useListExpr_in_expr219);
                    			    	useListExpr();
                    			    	state._fsp--;
                    			    	if (state.failed) return ;

                    			    }
                    			    break;
                    	
                    			default:
                    			    goto loop6;
                    	    }
                    	} while (true);
                    	
                    	loop6:
                    		;	// Stops C# compiler whinging that label 'loop6' has no statements

                    	
                    	// D:\\OBLAVIK2.9.1\\OBLAVIK.Module.NESC\\LTS\\Parser\\NCConfTreeWalker.g:115:3: ( confExpr )*
                    	do 
                    	{
                    	    int alt7 = 2;
                    	    int LA7_0 = input.LA(1);
                    	    
                    	    // Same ordering rule as the plain form: components and wirings come
                    	    // after every interface declaration.
                    	    if ( (LA7_0 == COMP_LIST_NODE || LA7_0 == WIRING_NODE) )
                    	    {
                    	        alt7 = 1;
                    	    }
                    	    
                    	
                    	    switch (alt7) 
                    		{
                    			case 1 :
                    			    // D:\\OBLAVIK2.9.1\\OBLAVIK.Module.NESC\\LTS\\Parser\\NCConfTreeWalker.g:0:0: confExpr
                    			    {
                    			    	PushFollow(FOLLOW_confExpr_in_expr227);
                    			    	confExpr();
                    			    	state._fsp--;
                    			    	if (state.failed) return ;

                    			    }
                    			    break;
                    	
                    			default:
                    			    goto loop7;
                    	    }
                    	} while (true);
                    	
                    	loop7:
                    		;	// Stops C# compiler whinging that label 'loop7' has no statements

                    	
                    	
                    	Match(input, TokenTypes.Up, null); if (state.failed) return ;
                    	 // Marks the configuration generic. App.Config is assigned from Config
                    	 // right after the switch.
                    	 Config.IsGeneric = true; 
                    
                    }
                    break;

            }
             // Runs after either form and has no backtracking guard. App receives Config, the
             // Translator is built from App and Spec, and its Spec replaces this walker's, so
             // later assertion lookups use the translated data.
             App.Config = Config; 
            	
             OBLAVIK.NC.LTS.Translator.Translator t = new OBLAVIK.NC.LTS.Translator.Translator(App, Spec);
             t.SpecConfguration();
             Spec = t.Spec;
            
             paraphrases.Pop();
             
        }
 
        	catch (RecognitionException re) 
    	{
    	    ReportError(re);
    	    Recover(input,re);
        }
        finally 
    	{
            if ( state.backtracking > 0 ) 
            {
            	Memoize(input, 2, expr_StartIndex); 
            }
        }
        return ;
    }

    // $ANTLR start "provideListExpr"
    // D:\\OBLAVIK2.9.1\\OBLAVIK.Module.NESC\\LTS\\Parser\\NCConfTreeWalker.g:142:1: provideListExpr : ^( PROVIDE_LIST_NODE ( interfaceDefExpr )+ ) ;
    public void provideListExpr() // throws RecognitionException [1]
    {   
        int provideListExpr_StartIndex = input.Index;
        InterfaceModel interfaceDefExpr7 = default(InterfaceModel);

        
        // Pushed on entry and popped only after the list has been fully matched.
        paraphrases.Push("in provide list expression");
        try 
    	{
    	    if ( (state.backtracking > 0) && AlreadyParsedRule(input, 3) ) 
    	    {
    	    	return ;
    	    }
            // D:\\OBLAVIK2.9.1\\OBLAVIK.Module.NESC\\LTS\\Parser\\NCConfTreeWalker.g:146:3: ( ^( PROVIDE_LIST_NODE ( interfaceDefExpr )+ ) )
            // D:\\OBLAVIK2.9.1\\OBLAVIK.Module.NESC\\LTS\\Parser\\NCConfTreeWalker.g:147:3: ^( PROVIDE_LIST_NODE ( interfaceDefExpr )+ )
            {
            	Match(input,PROVIDE_LIST_NODE,FOLLOW_PROVIDE_LIST_NODE_in_provideListExpr256); if (state.failed) return ;

            	Match(input, TokenTypes.Down, null); if (state.failed) return ;
            	// D:\\OBLAVIK2.9.1\\OBLAVIK.Module.NESC\\LTS\\Parser\\NCConfTreeWalker.g:147:23: ( interfaceDefExpr )+
            	int cnt9 = 0;
            	// At least one interfaceDefExpr is required. cnt9 counts the matches; with none,
            	// the walker throws EarlyExitException, or only sets state.failed while
            	// backtracking.
            	do 
            	{
            	    int alt9 = 2;
            	    int LA9_0 = input.LA(1);
            	    
            	    if ( (LA9_0 == INTERFACE_NODE) )
            	    {
            	        alt9 = 1;
            	    }
            	    
            	
            	    switch (alt9) 
            		{
            			case 1 :
            			    // D:\\OBLAVIK2.9.1\\OBLAVIK.Module.NESC\\LTS\\Parser\\NCConfTreeWalker.g:148:5: interfaceDefExpr
            			    {
            			    	PushFollow(FOLLOW_interfaceDefExpr_in_provideListExpr261);
            			    	interfaceDefExpr7 = interfaceDefExpr();
            			    	state._fsp--;
            			    	if (state.failed) return ;
            			    	if ( state.backtracking == 0 )
            			    	{
            			    	   // Every interface in a provide list is added as provided, keyed
            			    	   // by its alias. interfaceDefExpr has already rejected a
            			    	   // duplicate alias before this add.
            			    	   Config.ProvIntfList.Add(interfaceDefExpr7.ReName, interfaceDefExpr7); 
            			    	}
            			    
            			    }
            			    break;
            	
            			default:
            			    if ( cnt9 >= 1 ) goto loop9;
            			    if ( state.backtracking > 0 ) {state.failed = true; return ;}
            		                EarlyExitException eee =
            		                    new EarlyExitException(8, input);
            		                throw eee;
            	    }
            	    cnt9++;
            	} while (true);
            	
            	loop9:
            		;	// Stops C# compiler whinging that label 'loop9' has no statements

            	Match(input, TokenTypes.Up, null); if (state.failed) return ;

            }

             paraphrases.Pop(); 
        }
 
        	catch (RecognitionException re) 
    	{
    	    ReportError(re);
    	    Recover(input,re);
        }
        finally 
    	{
            if ( state.backtracking > 0 ) 
            {
            	Memoize(input, 3, provideListExpr_StartIndex); 
            }
        }
        return ;
    }

    // $ANTLR start "useListExpr"
    // D:\\OBLAVIK2.9.1\\OBLAVIK.Module.NESC\\LTS\\Parser\\NCConfTreeWalker.g:154:1: useListExpr : ^( USE_LIST_NODE ( interfaceDefExpr )+ ) ;
    public void useListExpr() // throws RecognitionException [1]
    {   
        int useListExpr_StartIndex = input.Index;
        InterfaceModel interfaceDefExpr8 = default(InterfaceModel);

        
        paraphrases.Push("in use list expression");
        try 
    	{
    	    if ( (state.backtracking > 0) && AlreadyParsedRule(input, 4) ) 
    	    {
    	    	return ;
    	    }
            // D:\\OBLAVIK2.9.1\\OBLAVIK.Module.NESC\\LTS\\Parser\\NCConfTreeWalker.g:158:3: ( ^( USE_LIST_NODE ( interfaceDefExpr )+ ) )
            // D:\\OBLAVIK2.9.1\\OBLAVIK.Module.NESC\\LTS\\Parser\\NCConfTreeWalker.g:159:3: ^( USE_LIST_NODE ( interfaceDefExpr )+ )
            {
            	Match(input,USE_LIST_NODE,FOLLOW_USE_LIST_NODE_in_useListExpr288); if (state.failed) return ;

            	Match(input, TokenTypes.Down, null); if (state.failed) return ;
            	// D:\\OBLAVIK2.9.1\\OBLAVIK.Module.NESC\\LTS\\Parser\\NCConfTreeWalker.g:159:19: ( interfaceDefExpr )+
            	int cnt10 = 0;
            	// Same one-or-more rule as the provide list; cnt10 counts the matches.
            	do 
            	{
            	    int alt10 = 2;
            	    int LA10_0 = input.LA(1);
            	    
            	    if ( (LA10_0 == INTERFACE_NODE) )
            	    {
            	        alt10 = 1;
            	    }
            	    
            	
            	    switch (alt10) 
            		{
            			case 1 :
            			    // D:\\OBLAVIK2.9.1\\OBLAVIK.Module.NESC\\LTS\\Parser\\NCConfTreeWalker.g:160:5: interfaceDefExpr
            			    {
            			    	PushFollow(FOLLOW_interfaceDefExpr_in_useListExpr293);
            			    	interfaceDefExpr8 = interfaceDefExpr();
            			    	state._fsp--;
            			    	if (state.failed) return ;
            			    	if ( state.backtracking == 0 )
            			    	{
            			    	   // Every interface in a use list is added as used. Because
            			    	   // interfaceDefExpr checks both lists, an alias already taken on
            			    	   // the provided side is rejected here as well.
            			    	   Config.UseIntfList.Add(interfaceDefExpr8.ReName, interfaceDefExpr8); 
            			    	}
            			    
            			    }
            			    break;
            	
            			default:
            			    if ( cnt10 >= 1 ) goto loop10;
            			    if ( state.backtracking > 0 ) {state.failed = true; return ;}
            		                EarlyExitException eee =
            		                    new EarlyExitException(9, input);
            		                throw eee;
            	    }
            	    cnt10++;
            	} while (true);
            	
            	loop10:
            		;	// Stops C# compiler whinging that label 'loop10' has no statements

            	Match(input, TokenTypes.Up, null); if (state.failed) return ;

            }

             paraphrases.Pop(); 
        }
 
        	catch (RecognitionException re) 
    	{
    	    ReportError(re);
    	    Recover(input,re);
        }
        finally 
    	{
            if ( state.backtracking > 0 ) 
            {
            	Memoize(input, 4, useListExpr_StartIndex); 
            }
        }
        return ;
    }

    // $ANTLR start "interfaceDefExpr"
    // D:\\OBLAVIK2.9.1\\OBLAVIK.Module.NESC\\LTS\\Parser\\NCConfTreeWalker.g:166:1: interfaceDefExpr returns [InterfaceModel intfDef] : ^( INTERFACE_NODE VAR ( interfaceArgExpr )* ( VAR )? ) ;
    public InterfaceModel interfaceDefExpr() // throws RecognitionException [1]
    {   
        // Created before the memo check, so a skipped or failed rule still returns a non-null
        // InterfaceModel that is mostly empty.
        InterfaceModel intfDef = new InterfaceModel();

        int interfaceDefExpr_StartIndex = input.Index;
        CommonTree VAR9 = default(CommonTree);
        CommonTree VAR10 = default(CommonTree);
        NCType interfaceArgExpr11 = default(NCType);

        
        try 
    	{
    	    if ( (state.backtracking > 0) && AlreadyParsedRule(input, 5) ) 
    	    {
    	    	return intfDef;
    	    }
            // D:\\OBLAVIK2.9.1\\OBLAVIK.Module.NESC\\LTS\\Parser\\NCConfTreeWalker.g:167:3: ( ^( INTERFACE_NODE VAR ( interfaceArgExpr )* ( VAR )? ) )
            // D:\\OBLAVIK2.9.1\\OBLAVIK.Module.NESC\\LTS\\Parser\\NCConfTreeWalker.g:168:5: ^( INTERFACE_NODE VAR ( interfaceArgExpr )* ( VAR )? )
            {
            	Match(input,INTERFACE_NODE,FOLLOW_INTERFACE_NODE_in_interfaceDefExpr315); if (state.failed) return intfDef;

            	Match(input, TokenTypes.Down, null); if (state.failed) return intfDef;
            	// The first VAR is the interface definition name. INTERFACE_ARG_NODE children
            	// supply its type arguments in order, and a trailing VAR is the local alias.
            	VAR9=(CommonTree)Match(input,VAR,FOLLOW_VAR_in_interfaceDefExpr320); if (state.failed) return intfDef;
            	// D:\\OBLAVIK2.9.1\\OBLAVIK.Module.NESC\\LTS\\Parser\\NCConfTreeWalker.g:169:7: ( interfaceArgExpr )*
            	do 
            	{
            	    int alt11 = 2;
            	    int LA11_0 = input.LA(1);
            	    
            	    if ( (LA11_0 == INTERFACE_ARG_NODE) )
            	    {
            	        alt11 = 1;
            	    }
            	    
            	
            	    switch (alt11) 
            		{
            			case 1 :
            			    // D:\\OBLAVIK2.9.1\\OBLAVIK.Module.NESC\\LTS\\Parser\\NCConfTreeWalker.g:0:0: interfaceArgExpr
            			    {
            			    	PushFollow(FOLLOW_interfaceArgExpr_in_interfaceDefExpr327);
            			    	interfaceArgExpr11 = interfaceArgExpr();
            			    	state._fsp--;
            			    	if (state.failed) return intfDef;
            			    	if ( state.backtracking == 0 )
            			    	{
            			    	   intfDef.Args.Add(interfaceArgExpr11); 
            			    	}
            			    
            			    }
            			    break;
            	
            			default:
            			    goto loop11;
            	    }
            	} while (true);
            	
            	loop11:
            		;	// Stops C# compiler whinging that label 'loop11' has no statements

            	// D:\\OBLAVIK2.9.1\\OBLAVIK.Module.NESC\\LTS\\Parser\\NCConfTreeWalker.g:171:3: ( VAR )?
            	int alt12 = 2;
            	int LA12_0 = input.LA(1);
            	
            	// The alias VAR is looked for only after the argument loop, so it must come after
            	// every INTERFACE_ARG_NODE.
            	if ( (LA12_0 == VAR) )
            	{
            	    alt12 = 1;
            	}
            	switch (alt12) 
            	{
            	    case 1 :
            	        // D:\\OBLAVIK2.9.1\\OBLAVIK.Module.NESC\\LTS\\Parser\\NCConfTreeWalker.g:0:0: VAR
            	        {
            	        	VAR10=(CommonTree)Match(input,VAR,FOLLOW_VAR_in_interfaceDefExpr335); if (state.failed) return intfDef;
            	        	if ( state.backtracking == 0 )
            	        	{
            	        	   intfDef.ReName = VAR10.Text; 
            	        	}
            	        
            	        }
            	        break;
            	
            	}

            	
            	// decls   
            	intfDef.DefName = VAR9.Text;
            		
            	// The semantic checks that follow run after the subtree has closed, and they run
            	// whatever the backtracking level.
            	Match(input, TokenTypes.Up, null); if (state.failed) return intfDef;
            		
            	
            	/** semantic checking.**/
            	if (intfDef.ReName==null)
            	{
            	   // Without an alias the definition name serves as the key: a definition Send
            	   // with no alias is keyed Send, while with alias Out it is keyed Out.
            	   intfDef.ReName = intfDef.DefName;
            	}
            	
            	// Provided and used aliases share one namespace, so providing and using the same
            	// definition needs an alias on at least one side.
            	if (Config.IsProvIntf(intfDef.ReName) || Config.IsUseIntf(intfDef.ReName))
            	{
            		throw new InterfaceDuplicatedDeclaredException(intfDef.ReName, FileName); 
            	}
            	
            	// ParseInterface receives the definition name, not the alias, and only after the
            	// duplicate check has passed.
            	ParseInterface(intfDef.DefName);
            
            }

        }
 
        	catch (RecognitionException re) 
    	{
    	    ReportError(re);
    	    Recover(input,re);
        }
        finally 
    	{
            if ( state.backtracking > 0 ) 
            {
            	Memoize(input, 5, interfaceDefExpr_StartIndex); 
            }
        }
        return intfDef;
    }

    // $ANTLR start "assertionExpr"
    // D:\\OBLAVIK2.9.1\\OBLAVIK.Module.NESC\\LTS\\Parser\\NCConfTreeWalker.g:192:1: assertionExpr : ^( '|=' VAR ( '[]' ( tk= ( '(' | ')' | '[]' | '<>' | '!' | '?' | '&&' | '||' | '->' | '<->' | '/\\\\' | '\\/' | '.' | INT | VAR ) )+ | ( 'deadlockfree' ) | ( 'divergencefree' (t= '<T>' )? ) | ( 'reaches' label= VAR ) | ( 'equals' VAR ) | ( 'equals' '<F>' VAR ) | ( 'equals' '<FD>' VAR ) | ( 'refines' VAR ) | ( 'refines' '<T>' VAR ) | ( 'refines' '<F>' VAR ) | ( 'refines' '<FD>' VAR ) ) ) ;
    public void assertionExpr() // throws RecognitionException [1]
    {   
        int assertionExpr_StartIndex = input.Index;
        // n is the root token of the assertion node. Its Token is handed to LTL2BA and to the
        // duplicate-assertion error as the source position.
        CommonTree n = null;
        CommonTree VAR12 = default(CommonTree);
        // p is the formula token most recently read. After the loop it holds the last one, which
        // the trailing-symbol error quotes.
        CommonTree p = null;
        // t is the optional <T> token after divergencefree. It stays null when absent, which
        // selects the untimed divergence assertion.
        CommonTree t = null;
        CommonTree label = null;
        CommonTree VAR13 = default(CommonTree);
        CommonTree VAR14 = default(CommonTree);

        
         // str builds up the rewritten formula text. chName holds the last plain VAR seen and is
         // used to look up a channel when a value follows ! or ?. assertion is set by whichever
         // alternative matches.
         paraphrases.Push("in assertion declaration"); string str = "";
        	       AssertionBase assertion = null;
        	       // No statement in this method sets hasX to true, so the LTL branches always
        	       // copy false into HasXOperator. X itself is rejected while str is being built.
        	       bool hasX = false;
        	       string chName="";
        
        try 
    	{
    	    if ( (state.backtracking > 0) && AlreadyParsedRule(input, 6) ) 
    	    {
    	    	return ;
    	    }
            // D:\\OBLAVIK2.9.1\\OBLAVIK.Module.NESC\\LTS\\Parser\\NCConfTreeWalker.g:196:1: ( ^( '|=' VAR ( '[]' ( tk= ( '(' | ')' | '[]' | '<>' | '!' | '?' | '&&' | '||' | '->' | '<->' | '/\\\\' | '\\/' | '.' | INT | VAR ) )+ | ( 'deadlockfree' ) | ( 'divergencefree' (t= '<T>' )? ) | ( 'reaches' label= VAR ) | ( 'equals' VAR ) | ( 'equals' '<F>' VAR ) | ( 'equals' '<FD>' VAR ) | ( 'refines' VAR ) | ( 'refines' '<T>' VAR ) | ( 'refines' '<F>' VAR ) | ( 'refines' '<FD>' VAR ) ) ) )
            // D:\\OBLAVIK2.9.1\\OBLAVIK.Module.NESC\\LTS\\Parser\\NCConfTreeWalker.g:197:3: ^( '|=' VAR ( '[]' ( tk= ( '(' | ')' | '[]' | '<>' | '!' | '?' | '&&' | '||' | '->' | '<->' | '/\\\\' | '\\/' | '.' | INT | VAR ) )+ | ( 'deadlockfree' ) | ( 'divergencefree' (t= '<T>' )? ) | ( 'reaches' label= VAR ) | ( 'equals' VAR ) | ( 'equals' '<F>' VAR ) | ( 'equals' '<FD>' VAR ) | ( 'refines' VAR ) | ( 'refines' '<T>' VAR ) | ( 'refines' '<F>' VAR ) | ( 'refines' '<FD>' VAR ) ) )
            {
            	// Tree shape: the assertion root, then VAR12 naming the process definition being
            	// asserted about, then one alternative chosen by dfa14.
            	n = (CommonTree)Match(input,T__54,FOLLOW_54_in_assertionExpr363); if (state.failed) return ;

            	Match(input, TokenTypes.Down, null); if (state.failed) return ;
            	VAR12=(CommonTree)Match(input,VAR,FOLLOW_VAR_in_assertionExpr367); if (state.failed) return ;
            	// D:\\OBLAVIK2.9.1\\OBLAVIK.Module.NESC\\LTS\\Parser\\NCConfTreeWalker.g:198:3: ( '[]' ( tk= ( '(' | ')' | '[]' | '<>' | '!' | '?' | '&&' | '||' | '->' | '<->' | '/\\\\' | '\\/' | '.' | INT | VAR ) )+ | ( 'deadlockfree' ) | ( 'divergencefree' (t= '<T>' )? ) | ( 'reaches' label= VAR ) | ( 'equals' VAR ) | ( 'equals' '<F>' VAR ) | ( 'equals' '<FD>' VAR ) | ( 'refines' VAR ) | ( 'refines' '<T>' VAR ) | ( 'refines' '<F>' VAR ) | ( 'refines' '<FD>' VAR ) )
            	int alt16 = 11;
            	// dfa14 looks at the first two tokens after the name. For example, 'refines'
            	// followed by '<F>' gives 10, and 'refines' followed by a VAR gives 8.
            	alt16 = dfa14.Predict(input);
            	
            	switch (alt16) 
            	{
            	    case 1 :
            	        // D:\\OBLAVIK2.9.1\\OBLAVIK.Module.NESC\\LTS\\Parser\\NCConfTreeWalker.g:200:5: '[]' ( tk= ( '(' | ')' | '[]' | '<>' | '!' | '?' | '&&' | '||' | '->' | '<->' | '/\\\\' | '\\/' | '.' | INT | VAR ) )+
            	        {
            	        	// Alternative 1 is an LTL formula. After the T__55 token, one or more
            	        	// formula tokens are consumed and rewritten into str for LTL2BA.
            	        	Match(input,T__55,FOLLOW_55_in_assertionExpr381); if (state.failed) return ;
            	        	// D:\\OBLAVIK2.9.1\\OBLAVIK.Module.NESC\\LTS\\Parser\\NCConfTreeWalker.g:201:5: ( tk= ( '(' | ')' | '[]' | '<>' | '!' | '?' | '&&' | '||' | '->' | '<->' | '/\\\\' | '\\/' | '.' | INT | VAR ) )+
            	        	int cnt15 = 0;
            	        	do 
            	        	{
            	        	    int alt15 = 2;
            	        	    int LA15_0 = input.LA(1);
            	        	    
            	        	    // The accepted set is VAR, INT, T__32 to T__33, T__48 to T__49,
            	        	    // T__56 to T__62, T__64 and T__72. Any other token, normally Up,
            	        	    // ends the loop once at least one token has been read.
            	        	    if ( (LA15_0 == VAR || LA15_0 == INT || (LA15_0 >= T__32 && LA15_0 <= T__33) || (LA15_0 >= T__48 && LA15_0 <= T__49) || (LA15_0 >= T__56 && LA15_0 <= T__62) || LA15_0 == T__64 || LA15_0 == T__72) )
            	        	    {
            	        	        alt15 = 1;
            	        	    }
            	        	    
            	        	
            	        	    switch (alt15) 
            	        		{
            	        			case 1 :
            	        			    // D:\\OBLAVIK2.9.1\\OBLAVIK.Module.NESC\\LTS\\Parser\\NCConfTreeWalker.g:0:0: tk= ( '(' | ')' | '[]' | '<>' | '!' | '?' | '&&' | '||' | '->' | '<->' | '/\\\\' | '\\/' | '.' | INT | VAR )
            	        			    {
            	        			    	// do for sure before leaving an alternative
            	        			    	p = (CommonTree)input.LT(1);
            	        			    	
            	        			    	// Repeats the same set test as the lookahead and
            	        			    	// consumes p. errorRecovery and failed are cleared, as
            	        			    	// a successful match does.
            	        			    	if ( input.LA(1) == VAR || input.LA(1) == INT || (input.LA(1) >= T__32 && input.LA(1) <= T__33) || (input.LA(1) >= T__48 && input.LA(1) <= T__49) || (input.LA(1) >= T__56 && input.LA(1) <= T__62) || input.LA(1) == T__64 || input.LA(1) == T__72 ) 
            	        			    	{
            	        			    	    input.Consume();
            	        			    	    state.errorRecovery = false;state.failed = false;
            	        			    	}
            	        			    	else 
            	        			    	{
            	        			    	    if ( state.backtracking > 0 ) {state.failed = true; return ;}
            	        			    	    MismatchedSetException mse = new MismatchedSetException(null,input);
            	        			    	    throw mse;
            	        			    	}
            	        			    	if ( state.backtracking == 0 )
            	        			    	{
            	        			    	   
            	        			    	   // semantic check to see if interleaving operator could be used here.
            	        			    	   if (p.Type!=INT)
            	        			    	   {
            	        			    	   	// Only an INT may directly follow "." or "?". For
            	        			    	   	// example, after "c?" a VAR or "(" throws "Only
            	        			    	   	// values can be used here!", while "c?1" is
            	        			    	   	// accepted.
            	        			    	   	if (str.EndsWith(".") || str.EndsWith("?"))
            	        			    	   	{
            	        			    	   	throw new ParsingException("Only values can be used here!", p.Token);
            	        			    	   	}
            	        			    	   }else
            	        			    	   {
            	        			    	   	// An INT after "!" or "?" attaches a value to the
            	        			    	   	// preceding channel name. If chName is in
            	        			    	   	// Spec.ChannelDatabase with Size 0, the trailing
            	        			    	   	// mark is replaced by ".": "[] c!" followed by 1
            	        			    	   	// becomes "[] c.1", and chName is cleared. Whether
            	        			    	   	// or not the channel is known, the last recorded VAR
            	        			    	   	// token gets Type -1.
            	        			    	   	if (str.EndsWith("?") || str.EndsWith("!"))
            	        			    	   	{
            	        			    	   		if (Spec.ChannelDatabase.ContainsKey(chName))
            	        			    	   		{
            	        			    	   			ChannelQueue ch = Spec.ChannelDatabase[chName];
            	        			    	   			if (ch.Size == 0)
            	        			    	   			{
            	        			    	   				str=str.Remove(str.Length-1)+".";	
            	        			    	   			}
            	        			    	   			chName="";
            	        			    	   		}
            	        			    	   		
            	        			    	   		ltlTokens[ltlTokens.Count-1].Type = -1;  
            	        			    	   		
            	        			    	   	} else if (str.EndsWith("."))
            	        			    	   	{
            	        			    	   		if (Spec.ChannelDatabase.ContainsKey(chName))
            	        			    	   		{
            	        			    	   			ChannelQueue ch = Spec.ChannelDatabase[chName];
            	        			    	   			if (ch.Size == 0)
            	        			    	   			{
            	        			    	   				ltlTokens[ltlTokens.Count-1].Type = -1;  
            	        			    	   			}else
            	        			    	   			{
            	        			    	   				throw new ParsingException("Asynchronous channel can not used with \'.\' as synchronous channel event!", p.Token);
            	        			    	   			}
            	        			    	   		}else
            	        			    	   		{
            	        			    	   			ltlTokens[ltlTokens.Count-1].Type = -2; 
            	        			    	   		}
            	        			    	   	}
            	        			    	   }
            	        			    	   
            	        			    	   // VAR tokens are mapped by their text: U, V, X, true
            	        			    	   // and false are kept as words, G becomes "[]", F
            	        			    	   // becomes "<>" and R becomes " V". For example, G
            	        			    	   // then p gives "[] p".
            	        			    	   if (p.Type == VAR)
            	        			    	   {
            	        			    	   	String val = p.Token.Text;
            	        			    	   	if (val=="U" || val=="V" || val=="X" || val=="true" || val=="false")
            	        			    	   	{
            	        			    	   		str = str+" " + val;
            	        			    	   		
            	        			    	   		// X is appended and then rejected, so no formula
            	        			    	   		// containing X ever reaches LTL2BA.
            	        			    	   		if (val=="X")
            	        			    	   		   throw new ParsingException("X (next) operator is not allowed in Real-Time System module!", p.Token);
            	        			    	   	}else if (val=="G")
            	        			    	   	{
            	        			    	   		str += "[]";
            	        			    	   	
            	        			    	   	} else if (val=="F")
            	        			    	   	{
            	        			    	   		str += "<>";
            	        			    	   	}else if (val=="R")
            	        			    	   	{
            	        			    	   		str+=" V";
            	        			    	   	} 
            	        			    	   	
            	        			    	   	else
            	        			    	   	{
            	        			    	   		// Any other VAR is an ordinary name. Its token is
            	        			    	   		// recorded in ltlTokens for the Type rewrite, and a
            	        			    	   		// non-blank name is appended with a leading space
            	        			    	   		// and remembered in chName.
            	        			    	   		ltlTokens.Add(p.Token);
            	        			    	   	
            	        			    	   		if (val.Trim()!="")
            	        			    	   		{
            	        			    	   			str = str + " " + p.Text;
            	        			    	   			chName = p.Text;
            	        			    	   		}
            	        			    	   		
            	        			    	   	}
            	        			    	   }else
            	        			    	   {
            	        			    	   	// Tokens that are not VAR (operators, parentheses,
            	        			    	   	// INT) are appended without a space, so "c", "!" and
            	        			    	   	// "1" give "c!1".
            	        			    	   	str += p.Text;
            	        					   }
            	        					  
            	        					    
            	        			    	}
            	        			    
            	        			    }
            	        			    break;
            	        	
            	        			default:
            	        			    // If no formula token follows T__55, EarlyExitException is
            	        			    // thrown, or only state.failed is set while backtracking.
            	        			    if ( cnt15 >= 1 ) goto loop15;
            	        			    if ( state.backtracking > 0 ) {state.failed = true; return ;}
            	        		                EarlyExitException eee =
            	        		                    new EarlyExitException(12, input);
            	        		                throw eee;
            	        	    }
            	        	    cnt15++;
            	        	} while (true);
            	        	
            	        	loop15:
            	        		;	// Stops C# compiler whinging that label 'loop15' has no statements

            	        	// A formula may not end with a channel mark: "[] c!" is rejected, and
            	        	// the message quotes the text of the last token p.
            	        	if (str.EndsWith(".") || str.EndsWith("?") || str.EndsWith("!"))
            	        	{
            	        	  throw new ParsingException("LTL ends with invalid symbol " + p.Token.Text+"!",p.Token);
            	        	}
            	        	// The formula is first translated as written; LivenessChecking then
            	        	// decides which automaton is kept.
            	        	var ba = LTL2BA.FormulaToBA(str.Trim(), options, n.Token);
            	        	// For a liveness property a second automaton is built from the
            	        	// negation "!(...)" and stored in an AssertionLTL. Otherwise the
            	        	// original automaton goes into an AssertionLTLSafety. In both cases
            	        	// the asserted name is looked up in Spec.DefinitionDatabase.
            	        	if (LivenessChecking.isLiveness(ba))
            	        	{
            	        		var baRef = LTL2BA.FormulaToBA("!("+str.Trim()+")", options, n.Token);
            	        		baRef.HasXOperator = hasX;
            	        		assertion = new AssertionLTL(new DefinitionRef(VAR12.Text, new Expression[0]){Def = Spec.DefinitionDatabase[VAR12.Text]}, str.Trim()){BA = baRef};
            	        	}else
            	        	{
            	        	   ba.HasXOperator = hasX;
            	        	   assertion = new AssertionLTLSafety(new DefinitionRef(VAR12.Text, new Expression[0]){Def = Spec.DefinitionDatabase[VAR12.Text]}, str.Trim()){BA = ba};
            	        	}
            	        	
            	        		
            	        	
            	        }
            	        break;
            	    case 2 :
            	        // D:\\OBLAVIK2.9.1\\OBLAVIK.Module.NESC\\LTS\\Parser\\NCConfTreeWalker.g:280:5: ( 'deadlockfree' )
            	        {
            	        	// D:\\OBLAVIK2.9.1\\OBLAVIK.Module.NESC\\LTS\\Parser\\NCConfTreeWalker.g:280:5: ( 'deadlockfree' )
            	        	// D:\\OBLAVIK2.9.1\\OBLAVIK.Module.NESC\\LTS\\Parser\\NCConfTreeWalker.g:281:7: 'deadlockfree'
            	        	{
            	        		Match(input,T__65,FOLLOW_65_in_assertionExpr502); if (state.failed) return ;
            	        		if ( state.backtracking == 0 )
            	        		{
            	        		 
            	        		  // Deadlock freedom needs only the process reference. As in every
            	        		  // branch that is not LTL, the DefinitionRef is built with an
            	        		  // empty argument array.
            	        		  assertion = new RTSAssertionDeadLock(new DefinitionRef(VAR12.Text, new Expression[0]));
            	        		  
            	        		}
            	        		
            	        	}
            	        
            	        }
            	        break;
            	    case 3 :
            	        // D:\\OBLAVIK2.9.1\\OBLAVIK.Module.NESC\\LTS\\Parser\\NCConfTreeWalker.g:286:5: ( 'divergencefree' (t= '<T>' )? )
            	        {
            	        	// D:\\OBLAVIK2.9.1\\OBLAVIK.Module.NESC\\LTS\\Parser\\NCConfTreeWalker.g:286:5: ( 'divergencefree' (t= '<T>' )? )
            	        	// D:\\OBLAVIK2.9.1\\OBLAVIK.Module.NESC\\LTS\\Parser\\NCConfTreeWalker.g:289:7: 'divergencefree' (t= '<T>' )?
            	        	{
            	        		Match(input,T__66,FOLLOW_66_in_assertionExpr522); if (state.failed) return ;
            	        		// D:\\OBLAVIK2.9.1\\OBLAVIK.Module.NESC\\LTS\\Parser\\NCConfTreeWalker.g:289:24: (t= '<T>' )?
            	        		int alt13 = 2;
            	        		int LA13_0 = input.LA(1);
            	        		
            	        		// '<T>' after divergencefree is optional. Since dfa14 has already
            	        		// chosen alternative 3, this one-token check alone decides between
            	        		// the timed and untimed divergence assertions.
            	        		if ( (LA13_0 == T__73) )
            	        		{
            	        		    alt13 = 1;
            	        		}
            	        		switch (alt13) 
            	        		{
            	        		    case 1 :
            	        		        // D:\\OBLAVIK2.9.1\\OBLAVIK.Module.NESC\\LTS\\Parser\\NCConfTreeWalker.g:0:0: t= '<T>'
            	        		        {
            	        		        	t = (CommonTree)Match(input,T__73,FOLLOW_73_in_assertionExpr527); if (state.failed) return ;
            	        		        
            	        		        }
            	        		        break;
            	        		
            	        		}

            	        		
            	        		            		if (t==null)
            	        		            		{
            	        		            		 // Without <T> the untimed AssertionDivergence is
            	        		            		 // used; with it, RTSAssertionDivergence.
            	        		            		 assertion = new AssertionDivergence(new DefinitionRef(VAR12.Text, new Expression[0]));
            	        		                   	} else
            	        		                   	{
            	        		                   	  assertion = new RTSAssertionDivergence(new DefinitionRef(VAR12.Text, new Expression[0]));
            	        		                   	}
            	        		
            	        		
            	        	}
            	        
            	        }
            	        break;
            	    case 4 :
            	        // D:\\OBLAVIK2.9.1\\OBLAVIK.Module.NESC\\LTS\\Parser\\NCConfTreeWalker.g:299:5: ( 'reaches' label= VAR )
            	        {
            	        	// D:\\OBLAVIK2.9.1\\OBLAVIK.Module.NESC\\LTS\\Parser\\NCConfTreeWalker.g:299:5: ( 'reaches' label= VAR )
            	        	// D:\\OBLAVIK2.9.1\\OBLAVIK.Module.NESC\\LTS\\Parser\\NCConfTreeWalker.g:300:7: 'reaches' label= VAR
            	        	{
            	        		Match(input,T__67,FOLLOW_67_in_assertionExpr553); if (state.failed) return ;
            	        		label=(CommonTree)Match(input,VAR,FOLLOW_VAR_in_assertionExpr558); if (state.failed) return ;
            	        		if ( state.backtracking == 0 )
            	        		{
            	        		 
            	        		  // The VAR after 'reaches' is passed as plain text to
            	        		  // RTSAssertionReachability together with the process reference.
            	        		  assertion = new RTSAssertionReachability(new DefinitionRef(VAR12.Text, new Expression[0]), label.Text);
            	        		  
            	        		}
            	        		
            	        	}
            	        
            	        }
            	        break;
            	    case 5 :
            	        // D:\\OBLAVIK2.9.1\\OBLAVIK.Module.NESC\\LTS\\Parser\\NCConfTreeWalker.g:305:5: ( 'equals' VAR )
            	        {
            	        	// D:\\OBLAVIK2.9.1\\OBLAVIK.Module.NESC\\LTS\\Parser\\NCConfTreeWalker.g:305:5: ( 'equals' VAR )
            	        	// D:\\OBLAVIK2.9.1\\OBLAVIK.Module.NESC\\LTS\\Parser\\NCConfTreeWalker.g:306:7: 'equals' VAR
            	        	{
            	        		Match(input,T__71,FOLLOW_71_in_assertionExpr583); if (state.failed) return ;
            	        		VAR13=(CommonTree)Match(input,VAR,FOLLOW_VAR_in_assertionExpr588); if (state.failed) return ;
            	        		if ( state.backtracking == 0 )
            	        		{
            	        		 
            	        		  // Equivalence variants differ only in the marker token: none
            	        		  // gives AssertionEquivalence, '<F>' gives AssertionEquivalenceF
            	        		  // and '<FD>' gives AssertionEquivalenceFD. VAR13 names the
            	        		  // process compared against.
            	        		  assertion = new AssertionEquivalence(new DefinitionRef(VAR12.Text, new Expression[0]), new DefinitionRef(VAR13.Text, new Expression[0]));
            	        		  
            	        		}
            	        		
            	        	}
            	        
            	        }
            	        break;
            	    case 6 :
            	        // D:\\OBLAVIK2.9.1\\OBLAVIK.Module.NESC\\LTS\\Parser\\NCConfTreeWalker.g:311:5: ( 'equals' '<F>' VAR )
            	        {
            	        	// D:\\OBLAVIK2.9.1\\OBLAVIK.Module.NESC\\LTS\\Parser\\NCConfTreeWalker.g:311:5: ( 'equals' '<F>' VAR )
            	        	// D:\\OBLAVIK2.9.1\\OBLAVIK.Module.NESC\\LTS\\Parser\\NCConfTreeWalker.g:312:7: 'equals' '<F>' VAR
            	        	{
            	        		Match(input,T__71,FOLLOW_71_in_assertionExpr609); if (state.failed) return ;
            	        		// The '<F>' marker has already been fixed by dfa14 from the second
            	        		// lookahead; this match only consumes it.
            	        		Match(input,T__69,FOLLOW_69_in_assertionExpr611); if (state.failed) return ;
            	        		VAR13=(CommonTree)Match(input,VAR,FOLLOW_VAR_in_assertionExpr616); if (state.failed) return ;
            	        		if ( state.backtracking == 0 )
            	        		{
            	        		
            	        		  assertion = new AssertionEquivalenceF(new DefinitionRef(VAR12.Text, new Expression[0]), new DefinitionRef(VAR13.Text, new Expression[0]));
            	        		  
            	        		}
            	        		
            	        	}
            	        
            	        }
            	        break;
            	    case 7 :
            	        // D:\\OBLAVIK2.9.1\\OBLAVIK.Module.NESC\\LTS\\Parser\\NCConfTreeWalker.g:317:5: ( 'equals' '<FD>' VAR )
            	        {
            	        	// D:\\OBLAVIK2.9.1\\OBLAVIK.Module.NESC\\LTS\\Parser\\NCConfTreeWalker.g:317:5: ( 'equals' '<FD>' VAR )
            	        	// D:\\OBLAVIK2.9.1\\OBLAVIK.Module.NESC\\LTS\\Parser\\NCConfTreeWalker.g:318:7: 'equals' '<FD>' VAR
            	        	{
            	        		Match(input,T__71,FOLLOW_71_in_assertionExpr638); if (state.failed) return ;
            	        		// The '<FD>' marker is consumed in the same way before the target
            	        		// process name.
            	        		Match(input,T__70,FOLLOW_70_in_assertionExpr640); if (state.failed) return ;
            	        		VAR13=(CommonTree)Match(input,VAR,FOLLOW_VAR_in_assertionExpr645); if (state.failed) return ;
            	        		if ( state.backtracking == 0 )
            	        		{
            	        		
            	        		  assertion = new AssertionEquivalenceFD(new DefinitionRef(VAR12.Text, new Expression[0]), new DefinitionRef(VAR13.Text, new Expression[0]));
            	        		  
            	        		}
            	        		
            	        	}
            	        
            	        }
            	        break;
            	    case 8 :
            	        // D:\\OBLAVIK2.9.1\\OBLAVIK.Module.NESC\\LTS\\Parser\\NCConfTreeWalker.g:324:5: ( 'refines' VAR )
            	        {
            	        	// D:\\OBLAVIK2.9.1\\OBLAVIK.Module.NESC\\LTS\\Parser\\NCConfTreeWalker.g:324:5: ( 'refines' VAR )
            	        	// D:\\OBLAVIK2.9.1\\OBLAVIK.Module.NESC\\LTS\\Parser\\NCConfTreeWalker.g:325:7: 'refines' VAR
            	        	{
            	        		Match(input,T__68,FOLLOW_68_in_assertionExpr667); if (state.failed) return ;
            	        		VAR14=(CommonTree)Match(input,VAR,FOLLOW_VAR_in_assertionExpr672); if (state.failed) return ;
            	        		if ( state.backtracking == 0 )
            	        		{
            	        		 
            	        		  // Refinement variants mirror equivalence: no marker, '<T>',
            	        		  // '<F>' and '<FD>' select AssertionRefinement,
            	        		  // RTSAssertionRefinementTime, AssertionRefinementF and
            	        		  // AssertionRefinementFD. VAR14 names the specification process.
            	        		  assertion = new AssertionRefinement(new DefinitionRef(VAR12.Text, new Expression[0]), new DefinitionRef(VAR14.Text, new Expression[0]));
            	        		  
            	        		}
            	        		
            	        	}
            	        
            	        }
            	        break;
            	    case 9 :
            	        // D:\\OBLAVIK2.9.1\\OBLAVIK.Module.NESC\\LTS\\Parser\\NCConfTreeWalker.g:330:5: ( 'refines' '<T>' VAR )
            	        {
            	        	// D:\\OBLAVIK2.9.1\\OBLAVIK.Module.NESC\\LTS\\Parser\\NCConfTreeWalker.g:330:5: ( 'refines' '<T>' VAR )
            	        	// D:\\OBLAVIK2.9.1\\OBLAVIK.Module.NESC\\LTS\\Parser\\NCConfTreeWalker.g:331:7: 'refines' '<T>' VAR
            	        	{
            	        		Match(input,T__68,FOLLOW_68_in_assertionExpr695); if (state.failed) return ;
            	        		Match(input,T__73,FOLLOW_73_in_assertionExpr697); if (state.failed) return ;
            	        		VAR14=(CommonTree)Match(input,VAR,FOLLOW_VAR_in_assertionExpr702); if (state.failed) return ;
            	        		if ( state.backtracking == 0 )
            	        		{
            	        		 
            	        		  // The timed refinement is the only refinement built from an RTS
            	        		  // assertion class.
            	        		  assertion = new RTSAssertionRefinementTime(new DefinitionRef(VAR12.Text, new Expression[0]), new DefinitionRef(VAR14.Text, new Expression[0]));
            	        		  
            	        		}
            	        		
            	        	}
            	        
            	        }
            	        break;
            	    case 10 :
            	        // D:\\OBLAVIK2.9.1\\OBLAVIK.Module.NESC\\LTS\\Parser\\NCConfTreeWalker.g:336:5: ( 'refines' '<F>' VAR )
            	        {
            	        	// D:\\OBLAVIK2.9.1\\OBLAVIK.Module.NESC\\LTS\\Parser\\NCConfTreeWalker.g:336:5: ( 'refines' '<F>' VAR )
            	        	// D:\\OBLAVIK2.9.1\\OBLAVIK.Module.NESC\\LTS\\Parser\\NCConfTreeWalker.g:337:7: 'refines' '<F>' VAR
            	        	{
            	        		Match(input,T__68,FOLLOW_68_in_assertionExpr724); if (state.failed) return ;
            	        		Match(input,T__69,FOLLOW_69_in_assertionExpr726); if (state.failed) return ;
            	        		VAR14=(CommonTree)Match(input,VAR,FOLLOW_VAR_in_assertionExpr731); if (state.failed) return ;
            	        		if ( state.backtracking == 0 )
            	        		{
            	        		
            	        		  // Failures-based refinement, chosen when dfa14 saw '<F>' after
            	        		  // 'refines'.
            	        		  assertion = new AssertionRefinementF(new DefinitionRef(VAR12.Text, new Expression[0]), new DefinitionRef(VAR14.Text, new Expression[0]));
            	        		  
            	        		}
            	        		
            	        	}
            	        
            	        }
            	        break;
            	    case 11 :
            	        // D:\\OBLAVIK2.9.1\\OBLAVIK.Module.NESC\\LTS\\Parser\\NCConfTreeWalker.g:343:5: ( 'refines' '<FD>' VAR )
            	        {
            	        	// D:\\OBLAVIK2.9.1\\OBLAVIK.Module.NESC\\LTS\\Parser\\NCConfTreeWalker.g:343:5: ( 'refines' '<FD>' VAR )
            	        	// D:\\OBLAVIK2.9.1\\OBLAVIK.Module.NESC\\LTS\\Parser\\NCConfTreeWalker.g:344:7: 'refines' '<FD>' VAR
            	        	{
            	        		Match(input,T__68,FOLLOW_68_in_assertionExpr753); if (state.failed) return ;
            	        		Match(input,T__70,FOLLOW_70_in_assertionExpr755); if (state.failed) return ;
            	        		VAR14=(CommonTree)Match(input,VAR,FOLLOW_VAR_in_assertionExpr760); if (state.failed) return ;
            	        		if ( state.backtracking == 0 )
            	        		{
            	        		
            	        		  // Failures-divergence refinement, chosen when dfa14 saw '<FD>'
            	        		  // after 'refines'.
            	        		  assertion = new AssertionRefinementFD(new DefinitionRef(VAR12.Text, new Expression[0]), new DefinitionRef(VAR14.Text, new Expression[0]));
            	        		  
            	        		}
            	        		
            	        	}
            	        
            	        }
            	        break;

            	}

            	Match(input, TokenTypes.Up, null); if (state.failed) return ;
            	if ( state.backtracking == 0 )
            	{
            	   
            	   // The assertion's ToString text is its key, so two assertions that print the
            	   // same, for example one deadlockfree check written twice, throw on the second.
            	   String assertionName = assertion.ToString();
            	   if (Spec.AssertionDatabase.ContainsKey(assertionName))
            	   {
            	   	throw new ParsingException("Assertion " + assertionName + " is defined already!", n.Token);
            	   }
            	   Spec.AssertionDatabase.Add(assertionName, assertion); 
            	   // The phrase pushed on entry is popped only here, inside the non-backtracking
            	   // block and after a successful add.
            	   paraphrases.Pop(); 
            	}
            	
            
            }

        }
 
        	catch (RecognitionException re) 
    	{
    	    ReportError(re);
    	    Recover(input,re);
        }
        finally 
    	{
            if ( state.backtracking > 0 ) 
            {
            	Memoize(input, 6, assertionExpr_StartIndex); 
            }
        }
        return ;
    }

    // $ANTLR start "argumentListExpr"
    // D:\\OBLAVIK2.9.1\\OBLAVIK.Module.NESC\\LTS\\Parser\\NCConfTreeWalker.g:384:1: argumentListExpr returns [Dictionary<string,NCType> argDict=new Dictionary<string,NCType>()] : ^( ARGUMENT_LIST_NODE ( argumentExpr )+ ) ;
    public Dictionary<string,NCType> argumentListExpr() // throws RecognitionException [1]
    {   
        // Each ARG_NODE becomes one name-to-type entry, added in tree order.
        Dictionary<string,NCType> argDict=new Dictionary<string,NCType>();

        int argumentListExpr_StartIndex = input.Index;
        ArgumentModel argumentExpr13 = default(ArgumentModel);

        
        try 
    	{
    	    if ( (state.backtracking > 0) && AlreadyParsedRule(input, 7) ) 
    	    {
    	    	return argDict;
    	    }
            // D:\\OBLAVIK2.9.1\\OBLAVIK.Module.NESC\\LTS\\Parser\\NCConfTreeWalker.g:385:3: ( ^( ARGUMENT_LIST_NODE ( argumentExpr )+ ) )
            // D:\\OBLAVIK2.9.1\\OBLAVIK.Module.NESC\\LTS\\Parser\\NCConfTreeWalker.g:386:3: ^( ARGUMENT_LIST_NODE ( argumentExpr )+ )
            {
            	Match(input,ARGUMENT_LIST_NODE,FOLLOW_ARGUMENT_LIST_NODE_in_argumentListExpr806); if (state.failed) return argDict;

            	Match(input, TokenTypes.Down, null); if (state.failed) return argDict;
            	// D:\\OBLAVIK2.9.1\\OBLAVIK.Module.NESC\\LTS\\Parser\\NCConfTreeWalker.g:386:24: ( argumentExpr )+
            	int cnt17 = 0;
            	do 
            	{
            	    int alt17 = 2;
            	    int LA17_0 = input.LA(1);
            	    
            	    if ( (LA17_0 == ARG_NODE) )
            	    {
            	        alt17 = 1;
            	    }
            	    
            	
            	    switch (alt17) 
            		{
            			case 1 :
            			    // D:\\OBLAVIK2.9.1\\OBLAVIK.Module.NESC\\LTS\\Parser\\NCConfTreeWalker.g:387:5: argumentExpr
            			    {
            			    	PushFollow(FOLLOW_argumentExpr_in_argumentListExpr811);
            			    	argumentExpr13 = argumentExpr();
            			    	state._fsp--;
            			    	if (state.failed) return argDict;
            			    	if ( state.backtracking == 0 )
            			    	{
            			    	   // Duplicate argument names throw: two arguments both called a
            			    	   // fail on the second one. The Count > 0 test only skips the
            			    	   // lookup for the first entry.
            			    	   if (argDict.Count>0 && argDict.ContainsKey(argumentExpr13.Name))
            			    	   {
            			    	   	throw new ArgumentDuplicatedDeclaredException(argumentExpr13.Name, FileName);
            			    	   	}
            			    	   argDict.Add(argumentExpr13.Name, argumentExpr13.DataTypes);
            			    	 
            			    	}
            			    
            			    }
            			    break;
            	
            			default:
            			    // At least one argument is required once an ARGUMENT_LIST_NODE is
            			    // present.
            			    if ( cnt17 >= 1 ) goto loop17;
            			    if ( state.backtracking > 0 ) {state.failed = true; return argDict;}
            		                EarlyExitException eee =
            		                    new EarlyExitException(15, input);
            		                throw eee;
            	    }
            	    cnt17++;
            	} while (true);
            	
            	loop17:
            		;	// Stops C# compiler whinging that label 'loop17' has no statements

            	Match(input, TokenTypes.Up, null); if (state.failed) return argDict;

            }

            
            		
            
        }
 
        	catch (RecognitionException re) 
    	{
    	    ReportError(re);
    	    Recover(input,re);
        }
        finally 
    	{
            if ( state.backtracking > 0 ) 
            {
            	Memoize(input, 7, argumentListExpr_StartIndex); 
            }
        }
        return argDict;
    }

    // $ANTLR start "provideExpr"
    // D:\\OBLAVIK2.9.1\\OBLAVIK.Module.NESC\\LTS\\Parser\\NCConfTreeWalker.g:395:1: provideExpr returns [InterfaceModel intfDef=new InterfaceModel()] : ^( PROVIDE_NODE VAR ( interfaceArgExpr )* ( VAR )? ) ;
    public InterfaceModel provideExpr() // throws RecognitionException [1]
    {   
        // Same structure as interfaceDefExpr but rooted at PROVIDE_NODE. expr, the caller, adds
        // the result to Config.ProvIntfList.
        InterfaceModel intfDef=new InterfaceModel();

        int provideExpr_StartIndex = input.Index;
        CommonTree VAR15 = default(CommonTree);
        CommonTree VAR16 = default(CommonTree);
        NCType interfaceArgExpr17 = default(NCType);

        
        try 
    	{
    	    if ( (state.backtracking > 0) && AlreadyParsedRule(input, 8) ) 
    	    {
    	    	return intfDef;
    	    }
            // D:\\OBLAVIK2.9.1\\OBLAVIK.Module.NESC\\LTS\\Parser\\NCConfTreeWalker.g:396:3: ( ^( PROVIDE_NODE VAR ( interfaceArgExpr )* ( VAR )? ) )
            // D:\\OBLAVIK2.9.1\\OBLAVIK.Module.NESC\\LTS\\Parser\\NCConfTreeWalker.g:397:5: ^( PROVIDE_NODE VAR ( interfaceArgExpr )* ( VAR )? )
            {
            	Match(input,PROVIDE_NODE,FOLLOW_PROVIDE_NODE_in_provideExpr832); if (state.failed) return intfDef;

            	Match(input, TokenTypes.Down, null); if (state.failed) return intfDef;
            	// VAR15 is the definition name and VAR16 the optional alias, which must follow
            	// every INTERFACE_ARG_NODE.
            	VAR15=(CommonTree)Match(input,VAR,FOLLOW_VAR_in_provideExpr837); if (state.failed) return intfDef;
            	// D:\\OBLAVIK2.9.1\\OBLAVIK.Module.NESC\\LTS\\Parser\\NCConfTreeWalker.g:398:7: ( interfaceArgExpr )*
            	do 
            	{
            	    int alt18 = 2;
            	    int LA18_0 = input.LA(1);
            	    
            	    if ( (LA18_0 == INTERFACE_ARG_NODE) )
            	    {
            	        alt18 = 1;
            	    }
            	    
            	
            	    switch (alt18) 
            		{
            			case 1 :
            			    // D:\\OBLAVIK2.9.1\\OBLAVIK.Module.NESC\\LTS\\Parser\\NCConfTreeWalker.g:0:0: interfaceArgExpr
            			    {
            			    	PushFollow(FOLLOW_interfaceArgExpr_in_provideExpr844);
            			    	interfaceArgExpr17 = interfaceArgExpr();
            			    	state._fsp--;
            			    	if (state.failed) return intfDef;
            			    	if ( state.backtracking == 0 )
            			    	{
            			    	   intfDef.Args.Add(interfaceArgExpr17); 
            			    	}
            			    
            			    }
            			    break;
            	
            			default:
            			    goto loop18;
            	    }
            	} while (true);
            	
            	loop18:
            		;	// Stops C# compiler whinging that label 'loop18' has no statements

            	// D:\\OBLAVIK2.9.1\\OBLAVIK.Module.NESC\\LTS\\Parser\\NCConfTreeWalker.g:400:3: ( VAR )?
            	int alt19 = 2;
            	int LA19_0 = input.LA(1);
            	
            	if ( (LA19_0 == VAR) )
            	{
            	    alt19 = 1;
            	}
            	switch (alt19) 
            	{
            	    case 1 :
            	        // D:\\OBLAVIK2.9.1\\OBLAVIK.Module.NESC\\LTS\\Parser\\NCConfTreeWalker.g:0:0: VAR
            	        {
            	        	VAR16=(CommonTree)Match(input,VAR,FOLLOW_VAR_in_provideExpr852); if (state.failed) return intfDef;
            	        	if ( state.backtracking == 0 )
            	        	{
            	        	   intfDef.ReName = VAR16.Text; 
            	        	}
            	        
            	        }
            	        break;
            	
            	}

            	
            	// decls   
            	intfDef.DefName = VAR15.Text;
            		
            	Match(input, TokenTypes.Up, null); if (state.failed) return intfDef;
            		
            	
            	/** semantic checking.**/
            	if (intfDef.ReName==null)
            	{
            	   // Without an alias, the definition name becomes the key.
            	   intfDef.ReName = intfDef.DefName;
            	}
            	
            	// The check spans both provided and used aliases already in Config, and runs
            	// whatever the backtracking level.
            	if (Config.IsProvIntf(intfDef.ReName) || Config.IsUseIntf(intfDef.ReName))
            	{
            		throw new InterfaceDuplicatedDeclaredException(intfDef.ReName, FileName); 
            	}
            	
            	// Called with the definition name only after the duplicate check has passed.
            	ParseInterface(intfDef.DefName);
            
            }

        }
 
        	catch (RecognitionException re) 
    	{
    	    ReportError(re);
    	    Recover(input,re);
        }
        finally 
    	{
            if ( state.backtracking > 0 ) 
            {
            	Memoize(input, 8, provideExpr_StartIndex); 
            }
        }
        return intfDef;
    }

    // $ANTLR start "usesExpr"
    // D:\\OBLAVIK2.9.1\\OBLAVIK.Module.NESC\\LTS\\Parser\\NCConfTreeWalker.g:421:1: usesExpr returns [InterfaceModel intfDef=new InterfaceModel()] : ^( USES_NODE VAR ( interfaceArgExpr )* ( VAR )? ) ;
    public InterfaceModel usesExpr() // throws RecognitionException [1]
    {   
        // Same structure as provideExpr but rooted at USES_NODE. expr adds the result to
        // Config.UseIntfList.
        InterfaceModel intfDef=new InterfaceModel();

        int usesExpr_StartIndex = input.Index;
        CommonTree VAR18 = default(CommonTree);
        CommonTree VAR19 = default(CommonTree);
        NCType interfaceArgExpr20 = default(NCType);

        
        try 
    	{
    	    if ( (state.backtracking > 0) && AlreadyParsedRule(input, 9) ) 
    	    {
    	    	return intfDef;
    	    }
            // D:\\OBLAVIK2.9.1\\OBLAVIK.Module.NESC\\LTS\\Parser\\NCConfTreeWalker.g:422:3: ( ^( USES_NODE VAR ( interfaceArgExpr )* ( VAR )? ) )
            // D:\\OBLAVIK2.9.1\\OBLAVIK.Module.NESC\\LTS\\Parser\\NCConfTreeWalker.g:423:5: ^( USES_NODE VAR ( interfaceArgExpr )* ( VAR )? )
            {
            	Match(input,USES_NODE,FOLLOW_USES_NODE_in_usesExpr873); if (state.failed) return intfDef;

            	Match(input, TokenTypes.Down, null); if (state.failed) return intfDef;
            	// VAR18 is the definition name and VAR19 the optional alias.
            	VAR18=(CommonTree)Match(input,VAR,FOLLOW_VAR_in_usesExpr878); if (state.failed) return intfDef;
            	// D:\\OBLAVIK2.9.1\\OBLAVIK.Module.NESC\\LTS\\Parser\\NCConfTreeWalker.g:424:7: ( interfaceArgExpr )*
            	do 
            	{
            	    int alt20 = 2;
            	    int LA20_0 = input.LA(1);
            	    
            	    if ( (LA20_0 == INTERFACE_ARG_NODE) )
            	    {
            	        alt20 = 1;
            	    }
            	    
            	
            	    switch (alt20) 
            		{
            			case 1 :
            			    // D:\\OBLAVIK2.9.1\\OBLAVIK.Module.NESC\\LTS\\Parser\\NCConfTreeWalker.g:0:0: interfaceArgExpr
            			    {
            			    	PushFollow(FOLLOW_interfaceArgExpr_in_usesExpr885);
            			    	interfaceArgExpr20 = interfaceArgExpr();
            			    	state._fsp--;
            			    	if (state.failed) return intfDef;
            			    	if ( state.backtracking == 0 )
            			    	{
            			    	   intfDef.Args.Add(interfaceArgExpr20); 
            			    	}
            			    
            			    }
            			    break;
            	
            			default:
            			    goto loop20;
            	    }
            	} while (true);
            	
            	loop20:
            		;	// Stops C# compiler whinging that label 'loop20' has no statements

            	// D:\\OBLAVIK2.9.1\\OBLAVIK.Module.NESC\\LTS\\Parser\\NCConfTreeWalker.g:426:3: ( VAR )?
            	int alt21 = 2;
            	int LA21_0 = input.LA(1);
            	
            	if ( (LA21_0 == VAR) )
            	{
            	    alt21 = 1;
            	}
            	switch (alt21) 
            	{
            	    case 1 :
            	        // D:\\OBLAVIK2.9.1\\OBLAVIK.Module.NESC\\LTS\\Parser\\NCConfTreeWalker.g:0:0: VAR
            	        {
            	        	VAR19=(CommonTree)Match(input,VAR,FOLLOW_VAR_in_usesExpr893); if (state.failed) return intfDef;
            	        	if ( state.backtracking == 0 )
            	        	{
            	        	   intfDef.ReName = VAR19.Text; 
            	        	}
            	        
            	        }
            	        break;
            	
            	}

            	
            	// decls   
            	intfDef.DefName = VAR18.Text; 
            		
            	Match(input, TokenTypes.Up, null); if (state.failed) return intfDef;
            
            	/** semantic checking.**/
            	
            	if (intfDef.ReName==null)
            	{
            	   // An omitted alias falls back to the definition name, as on the provided side.
            	   intfDef.ReName = intfDef.DefName;
            	}
            	
            	if (intfDef.ReName==null)
            	{
            	   intfDef.ReName = intfDef.DefName;
            	}
            	// A used interface may not reuse an alias that is already provided or used.
            	if (Config.IsProvIntf(intfDef.ReName) || Config.IsUseIntf(intfDef.ReName))
            	{
            		throw new InterfaceDuplicatedDeclaredException(intfDef.ReName, FileName); 
            	}
            	
            	// ParseInterface is given the definition name, the same as for provided
            	// interfaces.
            	ParseInterface(intfDef.DefName);
            }

        }
 
        	catch (RecognitionException re) 
    	{
    	    ReportError(re);
    	    Recover(input,re);
        }
        finally 
    	{
            if ( state.backtracking > 0 ) 
            {
            	Memoize(input, 9, usesExpr_StartIndex); 
            }
        }
        return intfDef;
    }

    // $ANTLR start "interfaceArgExpr"
    // D:\\OBLAVIK2.9.1\\OBLAVIK.Module.NESC\\LTS\\Parser\\NCConfTreeWalker.g:450:1: interfaceArgExpr returns [NCType dataType=new NCType()] : ^( INTERFACE_ARG_NODE dataType ) ;
    public NCType interfaceArgExpr() // throws RecognitionException [1]
    {   
        // Returns a fresh NCType when the rule is skipped or fails. On success it is replaced by
        // dataType's result, so no fields are merged.
        NCType dataType=new NCType();

        int interfaceArgExpr_StartIndex = input.Index;
        NCType dataType21 = default(NCType);

        
        try 
    	{
    	    if ( (state.backtracking > 0) && AlreadyParsedRule(input, 10) ) 
    	    {
    	    	return dataType;
    	    }
            // D:\\OBLAVIK2.9.1\\OBLAVIK.Module.NESC\\LTS\\Parser\\NCConfTreeWalker.g:451:3: ( ^( INTERFACE_ARG_NODE dataType ) )
            // D:\\OBLAVIK2.9.1\\OBLAVIK.Module.NESC\\LTS\\Parser\\NCConfTreeWalker.g:452:5: ^( INTERFACE_ARG_NODE dataType )
            {
            	Match(input,INTERFACE_ARG_NODE,FOLLOW_INTERFACE_ARG_NODE_in_interfaceArgExpr912); if (state.failed) return dataType;

            	Match(input, TokenTypes.Down, null); if (state.failed) return dataType;
            	PushFollow(FOLLOW_dataType_in_interfaceArgExpr917);
            	// The this. qualifier is needed because the local variable dataType hides the
            	// method of the same name.
            	dataType21 = this.dataType();
            	state._fsp--;
            	if (state.failed) return dataType;
            	if ( state.backtracking == 0 )
            	{
            	   dataType=dataType21; 
            	}
            	
            	Match(input, TokenTypes.Up, null); if (state.failed) return dataType;

            }

        }
 
        	catch (RecognitionException re) 
    	{
    	    ReportError(re);
    	    Recover(input,re);
        }
        finally 
    	{
            if ( state.backtracking > 0 ) 
            {
            	Memoize(input, 10, interfaceArgExpr_StartIndex); 
            }
        }
        return dataType;
    }

    // $ANTLR start "confExpr"
    // D:\\OBLAVIK2.9.1\\OBLAVIK.Module.NESC\\LTS\\Parser\\NCConfTreeWalker.g:457:1: confExpr : ( ^( COMP_LIST_NODE ( componentExpr )+ ) | wiringExpr );
    public void confExpr() // throws RecognitionException [1]
    {   
        int confExpr_StartIndex = input.Index;
        WiringModel wiringExpr22 = default(WiringModel);

        
        try 
    	{
    	    if ( (state.backtracking > 0) && AlreadyParsedRule(input, 11) ) 
    	    {
    	    	return ;
    	    }
            // D:\\OBLAVIK2.9.1\\OBLAVIK.Module.NESC\\LTS\\Parser\\NCConfTreeWalker.g:458:3: ( ^( COMP_LIST_NODE ( componentExpr )+ ) | wiringExpr )
            int alt23 = 2;
            int LA23_0 = input.LA(1);
            
            // COMP_LIST_NODE holds one or more component declarations, while a WIRING_NODE is a
            // single wiring handled by wiringExpr. Any other lookahead throws
            // NoViableAltException.
            if ( (LA23_0 == COMP_LIST_NODE) )
            {
                alt23 = 1;
            }
            else if ( (LA23_0 == WIRING_NODE) )
            {
                alt23 = 2;
            }
            else 
            {
                if ( state.backtracking > 0 ) {state.failed = true; return ;}
                NoViableAltException nvae_d23s0 =
                    new NoViableAltException("", 21, 0, input);
            
                throw nvae_d23s0;
            }
            switch (alt23) 
            {
                case 1 :
                    // D:\\OBLAVIK2.9.1\\OBLAVIK.Module.NESC\\LTS\\Parser\\NCConfTreeWalker.g:459:5: ^( COMP_LIST_NODE ( componentExpr )+ )
                    {
                    	Match(input,COMP_LIST_NODE,FOLLOW_COMP_LIST_NODE_in_confExpr930); if (state.failed) return ;

                    	Match(input, TokenTypes.Down, null); if (state.failed) return ;
                    	// D:\\OBLAVIK2.9.1\\OBLAVIK.Module.NESC\\LTS\\Parser\\NCConfTreeWalker.g:459:22: ( componentExpr )+
                    	int cnt24 = 0;
                    	do 
                    	{
                    	    int alt24 = 2;
                    	    int LA24_0 = input.LA(1);
                    	    
                    	    // COMP_NODE (9) and NEW_COMP_NODE (10) are adjacent, so one range test
                    	    // covers both.
                    	    if ( ((LA24_0 >= COMP_NODE && LA24_0 <= NEW_COMP_NODE)) )
                    	    {
                    	        alt24 = 1;
                    	    }
                    	    
                    	
                    	    switch (alt24) 
                    		{
                    			case 1 :
                    			    // D:\\OBLAVIK2.9.1\\OBLAVIK.Module.NESC\\LTS\\Parser\\NCConfTreeWalker.g:460:7: componentExpr
                    			    {
                    			    	PushFollow(FOLLOW_componentExpr_in_confExpr932);
                    			    	componentExpr();
                    			    	state._fsp--;
                    			    	if (state.failed) return ;

                    			    }
                    			    break;
                    	
                    			default:
                    			    // A component list must contain at least one component.
                    			    if ( cnt24 >= 1 ) goto loop24;
                    			    if ( state.backtracking > 0 ) {state.failed = true; return ;}
                    		                EarlyExitException eee =
                    		                    new EarlyExitException(20, input);
                    		                throw eee;
                    	    }
                    	    cnt24++;
                    	} while (true);
                    	
                    	loop24:
                    		;	// Stops C# compiler whinging that label 'loop24' has no statements

                    	Match(input, TokenTypes.Up, null); if (state.failed) return ;

                    }
                    break;
                case 2 :
                    // D:\\OBLAVIK2.9.1\\OBLAVIK.Module.NESC\\LTS\\Parser\\NCConfTreeWalker.g:463:5: wiringExpr
                    {
                    	PushFollow(FOLLOW_wiringExpr_in_confExpr941);
                    	wiringExpr22 = wiringExpr();
                    	state._fsp--;
                    	if (state.failed) return ;
                    	if ( state.backtracking == 0 )
                    	{
                    	  // AddWiring receives the model after CheckInterfaceWiring has completed
                    	  // it inside wiringExpr.
                    	  Config.AddWiring(wiringExpr22); 
                    	}
                    
                    }
                    break;

            }
        }
 
        	catch (RecognitionException re) 
    	{
    	    ReportError(re);
    	    Recover(input,re);
        }
        finally 
    	{
            if ( state.backtracking > 0 ) 
            {
            	Memoize(input, 11, confExpr_StartIndex); 
            }
        }
        return ;
    }

    // $ANTLR start "componentExpr"
    // D:\\OBLAVIK2.9.1\\OBLAVIK.Module.NESC\\LTS\\Parser\\NCConfTreeWalker.g:468:1: componentExpr : ( ^( COMP_NODE VAR ( VAR )? ) | ^( NEW_COMP_NODE VAR ( componentArgExpr )* ( VAR )? ) );
    public void componentExpr() // throws RecognitionException [1]
    {   
        int componentExpr_StartIndex = input.Index;
        CommonTree VAR23 = default(CommonTree);
        CommonTree VAR24 = default(CommonTree);
        NCType componentArgExpr25 = default(NCType);

        
         // Created before the memo check, so comp exists for the semantic block after the switch.
         ComponentModel comp = new ComponentModel(); 
        try 
    	{
    	    if ( (state.backtracking > 0) && AlreadyParsedRule(input, 12) ) 
    	    {
    	    	return ;
    	    }
            // D:\\OBLAVIK2.9.1\\OBLAVIK.Module.NESC\\LTS\\Parser\\NCConfTreeWalker.g:470:3: ( ^( COMP_NODE VAR ( VAR )? ) | ^( NEW_COMP_NODE VAR ( componentArgExpr )* ( VAR )? ) )
            int alt28 = 2;
            int LA28_0 = input.LA(1);
            
            // COMP_NODE is a plain component reference; NEW_COMP_NODE creates an instance of a
            // generic component with optional arguments.
            if ( (LA28_0 == COMP_NODE) )
            {
                alt28 = 1;
            }
            else if ( (LA28_0 == NEW_COMP_NODE) )
            {
                alt28 = 2;
            }
            else 
            {
                if ( state.backtracking > 0 ) {state.failed = true; return ;}
                NoViableAltException nvae_d28s0 =
                    new NoViableAltException("", 25, 0, input);
            
                throw nvae_d28s0;
            }
            switch (alt28) 
            {
                case 1 :
                    // D:\\OBLAVIK2.9.1\\OBLAVIK.Module.NESC\\LTS\\Parser\\NCConfTreeWalker.g:471:5: ^( COMP_NODE VAR ( VAR )? )
                    {
                    	Match(input,COMP_NODE,FOLLOW_COMP_NODE_in_componentExpr961); if (state.failed) return ;

                    	Match(input, TokenTypes.Down, null); if (state.failed) return ;
                    	VAR23=(CommonTree)Match(input,VAR,FOLLOW_VAR_in_componentExpr966); if (state.failed) return ;
                    	// D:\\OBLAVIK2.9.1\\OBLAVIK.Module.NESC\\LTS\\Parser\\NCConfTreeWalker.g:472:7: ( VAR )?
                    	int alt26 = 2;
                    	int LA26_0 = input.LA(1);
                    	
                    	// An optional second VAR gives the instance an alias.
                    	if ( (LA26_0 == VAR) )
                    	{
                    	    alt26 = 1;
                    	}
                    	switch (alt26) 
                    	{
                    	    case 1 :
                    	        // D:\\OBLAVIK2.9.1\\OBLAVIK.Module.NESC\\LTS\\Parser\\NCConfTreeWalker.g:0:0: VAR
                    	        {
                    	        	VAR24=(CommonTree)Match(input,VAR,FOLLOW_VAR_in_componentExpr973); if (state.failed) return ;
                    	        	if ( state.backtracking == 0 )
                    	        	{
                    	        	   comp.ReName = VAR24.Text; 
                    	        	}
                    	        
                    	        }
                    	        break;
                    	
                    	}

                    	
                    	// decls
                    	   comp.DefName = VAR23.Text;
                    		
                    	Match(input, TokenTypes.Up, null); if (state.failed) return ;
                    	  // Marks a plain reference as not generic once its subtree has closed.
                    	  comp.IsGeneric = false; 
                    
                    }
                    break;
                case 2 :
                    // D:\\OBLAVIK2.9.1\\OBLAVIK.Module.NESC\\LTS\\Parser\\NCConfTreeWalker.g:477:5: ^( NEW_COMP_NODE VAR ( componentArgExpr )* ( VAR )? )
                    {
                    	Match(input,NEW_COMP_NODE,FOLLOW_NEW_COMP_NODE_in_componentExpr984); if (state.failed) return ;

                    	Match(input, TokenTypes.Down, null); if (state.failed) return ;
                    	VAR23=(CommonTree)Match(input,VAR,FOLLOW_VAR_in_componentExpr989); if (state.failed) return ;
                    	// D:\\OBLAVIK2.9.1\\OBLAVIK.Module.NESC\\LTS\\Parser\\NCConfTreeWalker.g:478:7: ( componentArgExpr )*
                    	do 
                    	{
                    	    int alt27 = 2;
                    	    int LA27_0 = input.LA(1);
                    	    
                    	    // Component arguments come before the optional alias VAR.
                    	    if ( (LA27_0 == COMPONENT_ARG_NODE) )
                    	    {
                    	        alt27 = 1;
                    	    }
                    	    
                    	
                    	    switch (alt27) 
                    		{
                    			case 1 :
                    			    // D:\\OBLAVIK2.9.1\\OBLAVIK.Module.NESC\\LTS\\Parser\\NCConfTreeWalker.g:478:8: componentArgExpr
                    			    {
                    			    	PushFollow(FOLLOW_componentArgExpr_in_componentExpr998);
                    			    	componentArgExpr25 = componentArgExpr();
                    			    	state._fsp--;
                    			    	if (state.failed) return ;
                    			    	if ( state.backtracking == 0 )
                    			    	{
                    			    	  // Arguments are added in tree order through AddArgument.
                    			    	  comp.AddArgument(componentArgExpr25); 
                    			    	}
                    			    
                    			    }
                    			    break;
                    	
                    			default:
                    			    goto loop27;
                    	    }
                    	} while (true);
                    	
                    	loop27:
                    		;	// Stops C# compiler whinging that label 'loop27' has no statements

                    	// D:\\OBLAVIK2.9.1\\OBLAVIK.Module.NESC\\LTS\\Parser\\NCConfTreeWalker.g:481:3: ( VAR )?
                    	int alt29 = 2;
                    	int LA29_0 = input.LA(1);
                    	
                    	if ( (LA29_0 == VAR) )
                    	{
                    	    alt29 = 1;
                    	}
                    	switch (alt29) 
                    	{
                    	    case 1 :
                    	        // D:\\OBLAVIK2.9.1\\OBLAVIK.Module.NESC\\LTS\\Parser\\NCConfTreeWalker.g:0:0: VAR
                    	        {
                    	        	VAR24=(CommonTree)Match(input,VAR,FOLLOW_VAR_in_componentExpr1009); if (state.failed) return ;
                    	        	if ( state.backtracking == 0 )
                    	        	{
                    	        	   comp.ReName = VAR24.Text; 
                    	        	}
                    	        
                    	        }
                    	        break;
                    	
                    	}

                    	
                    	// decls     
                    	   comp.DefName = VAR23.Text;
                    	   
                    	Match(input, TokenTypes.Up, null); if (state.failed) return ;
                    	   // Marks an instance made from a NEW_COMP_NODE as generic.
                    	   comp.IsGeneric = true; 
                    
                    }
                    break;

            }
            	
            
            /** semantic checking.**/
            	if (comp.ReName==null)
            	{
            	   // A component with definition Foo and no alias is keyed Foo; given alias F, it
            	   // is keyed F.
            	   comp.ReName = comp.DefName;
            	}
            	
            	// Aliases must be unique among the components already added to Config, so two
            	// instances of one definition need distinct aliases. This block has no
            	// backtracking guard.
            	if (Config.IsComponent(comp.ReName))
            	{
            		throw new ComponentDuplicatedDeclaredException(comp.ReName, FileName); 
            	}
            	// ParseComponent is given the definition name before the instance is added. Each
            	// declared instance triggers its own call, even when a definition repeats.
            	ParseComponent(comp.DefName);
            
            	Config.AddComponent(comp);
            
        }
 
        	catch (RecognitionException re) 
    	{
    	    ReportError(re);
    	    Recover(input,re);
        }
        finally 
    	{
            if ( state.backtracking > 0 ) 
            {
            	Memoize(input, 12, componentExpr_StartIndex); 
            }
        }
        return ;
    }

    // $ANTLR start "componentArgExpr"
    // D:\\OBLAVIK2.9.1\\OBLAVIK.Module.NESC\\LTS\\Parser\\NCConfTreeWalker.g:490:1: componentArgExpr returns [NCType dataType=new NCType()] : ^( COMPONENT_ARG_NODE dataType ) ;
    public NCType componentArgExpr() // throws RecognitionException [1]
    {   
        // Same pattern as interfaceArgExpr but for COMPONENT_ARG_NODE.
        NCType dataType=new NCType();

        int componentArgExpr_StartIndex = input.Index;
        NCType dataType26 = default(NCType);

        
        try 
    	{
    	    if ( (state.backtracking > 0) && AlreadyParsedRule(input, 13) ) 
    	    {
    	    	return dataType;
    	    }
            // D:\\OBLAVIK2.9.1\\OBLAVIK.Module.NESC\\LTS\\Parser\\NCConfTreeWalker.g:491:5: ( ^( COMPONENT_ARG_NODE dataType ) )
            // D:\\OBLAVIK2.9.1\\OBLAVIK.Module.NESC\\LTS\\Parser\\NCConfTreeWalker.g:492:5: ^( COMPONENT_ARG_NODE dataType )
            {
            	Match(input,COMPONENT_ARG_NODE,FOLLOW_COMPONENT_ARG_NODE_in_componentArgExpr1031); if (state.failed) return dataType;

            	Match(input, TokenTypes.Down, null); if (state.failed) return dataType;
            	PushFollow(FOLLOW_dataType_in_componentArgExpr1036);
            	// The this. qualifier is needed because the local dataType hides the method.
            	dataType26 = this.dataType();
            	state._fsp--;
            	if (state.failed) return dataType;
            	if ( state.backtracking == 0 )
            	{
            	   dataType=dataType26; 
            	}
            	
            	Match(input, TokenTypes.Up, null); if (state.failed) return dataType;

            }

        }
 
        	catch (RecognitionException re) 
    	{
    	    ReportError(re);
    	    Recover(input,re);
        }
        finally 
    	{
            if ( state.backtracking > 0 ) 
            {
            	Memoize(input, 13, componentArgExpr_StartIndex); 
            }
        }
        return dataType;
    }

    // $ANTLR start "argumentExpr"
    // D:\\OBLAVIK2.9.1\\OBLAVIK.Module.NESC\\LTS\\Parser\\NCConfTreeWalker.g:498:1: argumentExpr returns [ArgumentModel arg = new ArgumentModel()] : ^( ARG_NODE dataType VAR ) ;
    public ArgumentModel argumentExpr() // throws RecognitionException [1]
    {   
        // Built here and filled only when not backtracking, so a speculative walk returns an empty
        // ArgumentModel.
        ArgumentModel arg = new ArgumentModel();

        int argumentExpr_StartIndex = input.Index;
        CommonTree VAR27 = default(CommonTree);
        NCType dataType28 = default(NCType);

        
        try 
    	{
    	    if ( (state.backtracking > 0) && AlreadyParsedRule(input, 14) ) 
    	    {
    	    	return arg;
    	    }
            // D:\\OBLAVIK2.9.1\\OBLAVIK.Module.NESC\\LTS\\Parser\\NCConfTreeWalker.g:499:3: ( ^( ARG_NODE dataType VAR ) )
            // D:\\OBLAVIK2.9.1\\OBLAVIK.Module.NESC\\LTS\\Parser\\NCConfTreeWalker.g:500:5: ^( ARG_NODE dataType VAR )
            {
            	Match(input,ARG_NODE,FOLLOW_ARG_NODE_in_argumentExpr1053); if (state.failed) return arg;

            	Match(input, TokenTypes.Down, null); if (state.failed) return arg;
            	PushFollow(FOLLOW_dataType_in_argumentExpr1057);
            	// No local is named dataType in this method, so the plain call reaches the method.
            	dataType28 = dataType();
            	state._fsp--;
            	if (state.failed) return arg;
            	VAR27=(CommonTree)Match(input,VAR,FOLLOW_VAR_in_argumentExpr1061); if (state.failed) return arg;
            	
            	Match(input, TokenTypes.Up, null); if (state.failed) return arg;
            	if ( state.backtracking == 0 )
            	{
            	   
            	   // The type comes before the name in the tree, e.g. ARG_NODE, type, a gives Name
            	   // "a".
            	   arg.DataTypes = dataType28;
            	   arg.Name = VAR27.Text;
            	
            	}
            
            }

        }
 
        	catch (RecognitionException re) 
    	{
    	    ReportError(re);
    	    Recover(input,re);
        }
        finally 
    	{
            if ( state.backtracking > 0 ) 
            {
            	Memoize(input, 14, argumentExpr_StartIndex); 
            }
        }
        return arg;
    }

    // $ANTLR start "dataType"
    // D:\\OBLAVIK2.9.1\\OBLAVIK.Module.NESC\\LTS\\Parser\\NCConfTreeWalker.g:510:1: dataType returns [NCType nctype=new NCType()] : ( ^( DATA_TYPE_POINTER_NODE dataTypeNonPointer ) | dataTypeNonPointer );
    public NCType dataType() // throws RecognitionException [1]
    {   
        // Starts as a default NCType; Name and IsPointer are filled in by the alternative that
        // matches.
        NCType nctype=new NCType();

        int dataType_StartIndex = input.Index;
        string dataTypeNonPointer29 = default(string);

        string dataTypeNonPointer30 = default(string);

        
         string type=null;
        try 
    	{
    	    if ( (state.backtracking > 0) && AlreadyParsedRule(input, 15) ) 
    	    {
    	    	return nctype;
    	    }
            // D:\\OBLAVIK2.9.1\\OBLAVIK.Module.NESC\\LTS\\Parser\\NCConfTreeWalker.g:512:3: ( ^( DATA_TYPE_POINTER_NODE dataTypeNonPointer ) | dataTypeNonPointer )
            int alt30 = 2;
            int LA30_0 = input.LA(1);
            
            // A DATA_TYPE_POINTER_NODE wraps a non-pointer type, while a bare DATA_TYPE_NODE is
            // the non-pointer form.
            if ( (LA30_0 == DATA_TYPE_POINTER_NODE) )
            {
                alt30 = 1;
            }
            else if ( (LA30_0 == DATA_TYPE_NODE) )
            {
                alt30 = 2;
            }
            else 
            {
                if ( state.backtracking > 0 ) {state.failed = true; return nctype;}
                NoViableAltException nvae_d30s0 =
                    new NoViableAltException("", 26, 0, input);
            
                throw nvae_d30s0;
            }
            switch (alt30) 
            {
                case 1 :
                    // D:\\OBLAVIK2.9.1\\OBLAVIK.Module.NESC\\LTS\\Parser\\NCConfTreeWalker.g:513:5: ^( DATA_TYPE_POINTER_NODE dataTypeNonPointer )
                    {
                    	Match(input,DATA_TYPE_POINTER_NODE,FOLLOW_DATA_TYPE_POINTER_NODE_in_dataType1078); if (state.failed) return nctype;

                    	Match(input, TokenTypes.Down, null); if (state.failed) return nctype;
                    	PushFollow(FOLLOW_dataTypeNonPointer_in_dataType1083);
                    	dataTypeNonPointer29 = dataTypeNonPointer();
                    	state._fsp--;
                    	if (state.failed) return nctype;
                    	if ( state.backtracking == 0 )
                    	{
                    	  type= dataTypeNonPointer29; 
                    	}
                    	
                    	if ( state.backtracking == 0 )
                    	{
                    	   // A pointer node around a DATA_TYPE_NODE holding VAR Msg gives Name
                    	   // "Msg" and IsPointer true.
                    	   nctype.Name=type; nctype.IsPointer=true; 
                    	}
                    	
                    	Match(input, TokenTypes.Up, null); if (state.failed) return nctype;

                    }
                    break;
                case 2 :
                    // D:\\OBLAVIK2.9.1\\OBLAVIK.Module.NESC\\LTS\\Parser\\NCConfTreeWalker.g:514:5: dataTypeNonPointer
                    {
                    	PushFollow(FOLLOW_dataTypeNonPointer_in_dataType1092);
                    	dataTypeNonPointer30 = dataTypeNonPointer();
                    	state._fsp--;
                    	if (state.failed) return nctype;
                    	if ( state.backtracking == 0 )
                    	{
                    	  type= dataTypeNonPointer30; 
                    	}
                    	
                    	if ( state.backtracking == 0 )
                    	{
                    	   // IsPointer keeps NCType's default in the non-pointer case.
                    	   nctype.Name=type; 
                    	}
                    
                    }
                    break;

            }
        }
 
        	catch (RecognitionException re) 
    	{
    	    ReportError(re);
    	    Recover(input,re);
        }
        finally 
    	{
            if ( state.backtracking > 0 ) 
            {
            	Memoize(input, 15, dataType_StartIndex); 
            }
        }
        return nctype;
    }

    // $ANTLR start "dataTypeNonPointer"
    // D:\\OBLAVIK2.9.1\\OBLAVIK.Module.NESC\\LTS\\Parser\\NCConfTreeWalker.g:517:1: dataTypeNonPointer returns [string type] : ( ^( DATA_TYPE_NODE DEFAULTTYPE ) | ^( DATA_TYPE_NODE VAR ) );
    public string dataTypeNonPointer() // throws RecognitionException [1]
    {   
        // Starts as "", which is returned unchanged when the rule is skipped or fails.
        string type= "";

        int dataTypeNonPointer_StartIndex = input.Index;
        CommonTree DEFAULTTYPE31 = default(CommonTree);
        CommonTree VAR32 = default(CommonTree);

        
        try 
    	{
    	    if ( (state.backtracking > 0) && AlreadyParsedRule(input, 16) ) 
    	    {
    	    	return type;
    	    }
            // D:\\OBLAVIK2.9.1\\OBLAVIK.Module.NESC\\LTS\\Parser\\NCConfTreeWalker.g:518:3: ( ^( DATA_TYPE_NODE DEFAULTTYPE ) | ^( DATA_TYPE_NODE VAR ) )
            int alt31 = 2;
            int LA31_0 = input.LA(1);
            
            if ( (LA31_0 == DATA_TYPE_NODE) )
            {
                // Both alternatives begin DATA_TYPE_NODE Down, so the choice needs a third
                // lookahead: DEFAULTTYPE picks 1 and VAR picks 2. For example, DATA_TYPE_NODE,
                // Down, VAR gives alternative 2.
                int LA31_1 = input.LA(2);
                
                if ( (LA31_1 == TokenTypes.Down) )
                {
                    int LA31_2 = input.LA(3);
                    
                    if ( (LA31_2 == DEFAULTTYPE) )
                    {
                        alt31 = 1;
                    }
                    else if ( (LA31_2 == VAR) )
                    {
                        alt31 = 2;
                    }
                    else 
                    {
                        if ( state.backtracking > 0 ) {state.failed = true; return type;}
                        // Down was present but the child is neither DEFAULTTYPE nor VAR; this
                        // failure is reported as decision state 2.
                        NoViableAltException nvae_d31s2 =
                            new NoViableAltException("", 27, 2, input);
                    
                        throw nvae_d31s2;
                    }
                }
                else 
                {
                    if ( state.backtracking > 0 ) {state.failed = true; return type;}
                    // DATA_TYPE_NODE without children is reported as decision state 1.
                    NoViableAltException nvae_d31s1 =
                        new NoViableAltException("", 27, 1, input);
                
                    throw nvae_d31s1;
                }
            }
            else 
            {
                if ( state.backtracking > 0 ) {state.failed = true; return type;}
                NoViableAltException nvae_d31s0 =
                    new NoViableAltException("", 27, 0, input);
            
                throw nvae_d31s0;
            }
            switch (alt31) 
            {
                case 1 :
                    // D:\\OBLAVIK2.9.1\\OBLAVIK.Module.NESC\\LTS\\Parser\\NCConfTreeWalker.g:519:5: ^( DATA_TYPE_NODE DEFAULTTYPE )
                    {
                    	Match(input,DATA_TYPE_NODE,FOLLOW_DATA_TYPE_NODE_in_dataTypeNonPointer1108); if (state.failed) return type;

                    	Match(input, TokenTypes.Down, null); if (state.failed) return type;
                    	DEFAULTTYPE31=(CommonTree)Match(input,DEFAULTTYPE,FOLLOW_DEFAULTTYPE_in_dataTypeNonPointer1113); if (state.failed) return type;
                    	if ( state.backtracking == 0 )
                    	{
                    	   // The token text is returned as the type name.
                    	   type = DEFAULTTYPE31.Text; 
                    	}
                    	
                    	Match(input, TokenTypes.Up, null); if (state.failed) return type;

                    }
                    break;
                case 2 :
                    // D:\\OBLAVIK2.9.1\\OBLAVIK.Module.NESC\\LTS\\Parser\\NCConfTreeWalker.g:520:5: ^( DATA_TYPE_NODE VAR )
                    {
                    	Match(input,DATA_TYPE_NODE,FOLLOW_DATA_TYPE_NODE_in_dataTypeNonPointer1120); if (state.failed) return type;

                    	Match(input, TokenTypes.Down, null); if (state.failed) return type;
                    	VAR32=(CommonTree)Match(input,VAR,FOLLOW_VAR_in_dataTypeNonPointer1125); if (state.failed) return type;
                    	if ( state.backtracking == 0 )
                    	{
                    	   // A VAR child yields its own text as the type name.
                    	   type = VAR32.Text; 
                    	}
                    	
                    	Match(input, TokenTypes.Up, null); if (state.failed) return type;

                    }
                    break;

            }
        }
 
        	catch (RecognitionException re) 
    	{
    	    ReportError(re);
    	    Recover(input,re);
        }
        finally 
    	{
            if ( state.backtracking > 0 ) 
            {
            	Memoize(input, 16, dataTypeNonPointer_StartIndex); 
            }
        }
        return type;
    }

    // $ANTLR start "wiringExpr"
    // D:\\OBLAVIK2.9.1\\OBLAVIK.Module.NESC\\LTS\\Parser\\NCConfTreeWalker.g:522:1: wiringExpr returns [WiringModel wireModel = new WiringModel()] : ^( WIRING_NODE VAR ( VAR )? tk= ( '=' | '<-' | '->' ) VAR ( VAR )? ) ;
    public WiringModel wiringExpr() // throws RecognitionException [1]
    {   
        // Returned as-is when the rule is skipped. Otherwise it is oriented, checked for
        // duplicates and completed before it is returned.
        WiringModel wireModel = new WiringModel();

        int wiringExpr_StartIndex = input.Index;
        CommonTree VAR33 = default(CommonTree);
        CommonTree VAR34 = default(CommonTree);
        CommonTree tk = default(CommonTree);
        CommonTree VAR35 = default(CommonTree);
        CommonTree VAR36 = default(CommonTree);

        
        // The left endpoint goes into provider and provInterface, the right into user and
        // userInterface, purely by position; the real roles are assigned once the operator is
        // known. Omitted interfaces stay "", which CheckInterfaceWiring relies on.
        string provider="", user="", provInterface="", userInterface="";
        
        try 
    	{
    	    if ( (state.backtracking > 0) && AlreadyParsedRule(input, 17) ) 
    	    {
    	    	return wireModel;
    	    }
            // D:\\OBLAVIK2.9.1\\OBLAVIK.Module.NESC\\LTS\\Parser\\NCConfTreeWalker.g:528:3: ( ^( WIRING_NODE VAR ( VAR )? tk= ( '=' | '<-' | '->' ) VAR ( VAR )? ) )
            // D:\\OBLAVIK2.9.1\\OBLAVIK.Module.NESC\\LTS\\Parser\\NCConfTreeWalker.g:529:3: ^( WIRING_NODE VAR ( VAR )? tk= ( '=' | '<-' | '->' ) VAR ( VAR )? )
            {
            	Match(input,WIRING_NODE,FOLLOW_WIRING_NODE_in_wiringExpr1149); if (state.failed) return wireModel;

            	Match(input, TokenTypes.Down, null); if (state.failed) return wireModel;
            	VAR33=(CommonTree)Match(input,VAR,FOLLOW_VAR_in_wiringExpr1154); if (state.failed) return wireModel;
            	if ( state.backtracking == 0 )
            	{
            	  provider= VAR33.Text; 
            	}
            	// D:\\OBLAVIK2.9.1\\OBLAVIK.Module.NESC\\LTS\\Parser\\NCConfTreeWalker.g:530:3: ( VAR )?
            	int alt32 = 2;
            	int LA32_0 = input.LA(1);
            	
            	// The optional interface name on the left is a VAR, while the operator that
            	// follows never is, so a single lookahead separates the two.
            	if ( (LA32_0 == VAR) )
            	{
            	    alt32 = 1;
            	}
            	switch (alt32) 
            	{
            	    case 1 :
            	        // D:\\OBLAVIK2.9.1\\OBLAVIK.Module.NESC\\LTS\\Parser\\NCConfTreeWalker.g:0:0: VAR
            	        {
            	        	VAR34=(CommonTree)Match(input,VAR,FOLLOW_VAR_in_wiringExpr1161); if (state.failed) return wireModel;
            	        	if ( state.backtracking == 0 )
            	        	{
            	        	  provInterface= VAR34.Text; 
            	        	}
            	        
            	        }
            	        break;
            	
            	}

            	
            	// tk is captured before the token is consumed, so its text can pick the direction
            	// afterwards.
            	tk=(CommonTree)input.LT(1);
            	// T__49 to T__51 are the three wiring operators, listed in tokenNames as '->',
            	// '<-' and '='. Any other token here throws MismatchedSetException.
            	if ( (input.LA(1) >= T__49 && input.LA(1) <= T__51) ) 
            	{
            	    input.Consume();
            	    state.errorRecovery = false;state.failed = false;
            	}
            	else 
            	{
            	    if ( state.backtracking > 0 ) {state.failed = true; return wireModel;}
            	    MismatchedSetException mse = new MismatchedSetException(null,input);
            	    throw mse;
            	}
            	
            	VAR35=(CommonTree)Match(input,VAR,FOLLOW_VAR_in_wiringExpr1179); if (state.failed) return wireModel;
            	if ( state.backtracking == 0 )
            	{
            	  user= VAR35.Text; 
            	}
            	// D:\\OBLAVIK2.9.1\\OBLAVIK.Module.NESC\\LTS\\Parser\\NCConfTreeWalker.g:534:3: ( VAR )?
            	int alt33 = 2;
            	int LA33_0 = input.LA(1);
            	
            	// An optional interface name on the right, closed by Up.
            	if ( (LA33_0 == VAR) )
            	{
            	    alt33 = 1;
            	}
            	switch (alt33) 
            	{
            	    case 1 :
            	        // D:\\OBLAVIK2.9.1\\OBLAVIK.Module.NESC\\LTS\\Parser\\NCConfTreeWalker.g:0:0: VAR
            	        {
            	        	VAR36=(CommonTree)Match(input,VAR,FOLLOW_VAR_in_wiringExpr1186); if (state.failed) return wireModel;
            	        	if ( state.backtracking == 0 )
            	        	{
            	        	  userInterface= VAR36.Text; 
            	        	}
            	        
            	        }
            	        break;
            	
            	}

            	
            	Match(input, TokenTypes.Up, null); if (state.failed) return wireModel;
            }
            	
            /** generate wirin definition.**/	
            	
            	if (tk.Text == "->")
            	{
            		// '->' means the left endpoint uses and the right provides: "A.Send -> B.Send"
            		// gives User A with UserIntf Send, and Provider B with ProviderIntf Send.
            		wireModel.Opt = DataEnum.Operator.Arrow;
            		wireModel.User = provider;
            		wireModel.UserIntf = provInterface;
            		wireModel.Provider = user;
            		wireModel.ProviderIntf = userInterface;
            	}else if (tk.Text == "<-")
            	{
            		// '<-' keeps positions as written: the left side is the provider.
            		wireModel.Opt = DataEnum.Operator.Arrow;
            		wireModel.User = user;
            		wireModel.UserIntf = userInterface;
            		wireModel.Provider = provider;
            		wireModel.ProviderIntf = provInterface;
            	}
            	else//this is equality sign.
            	{
            		// '=' is oriented like '->' but marked Equality.
            		wireModel.Opt = DataEnum.Operator.Equality;
            		wireModel.User = provider;
            		wireModel.UserIntf = provInterface;
            		wireModel.Provider = user;
            		wireModel.ProviderIntf = userInterface;
            	}
            	
            	// Duplicates are rejected before any interfaces are inferred, so the comparison
            	// sees the names as written, with "" for any omitted interface.
            	if (Config.IsDuplicatedWire(wireModel))
            	{
            		throw new WiringDuplicatedException(wireModel.Provider, wireModel.ProviderIntf, wireModel.User, wireModel.UserIntf, FileName);
            	}
            	
            	// CheckInterfaceWiring fills in the missing interface names and returns the same
            	// object.
            	wireModel = CheckInterfaceWiring(wireModel);
            	
            
        }
 
        	catch (RecognitionException re) 
    	{
    	    ReportError(re);
    	    Recover(input,re);
        }
        finally 
    	{
            if ( state.backtracking > 0 ) 
            {
            	Memoize(input, 17, wiringExpr_StartIndex); 
            }
        }
        return wireModel;
    }

    /// <summary>
    /// Called once from the constructor. dfa14 is the only prediction object this walker uses.
    /// </summary>
    private void InitializeCyclicDFAs()
    {
        this.dfa14 = new DFA14(this);
    }

    /// <summary>
    /// Follow sets used for error recovery. Each field is pushed by PushFollow, or passed to Match,
    /// for the element named in it, telling Recover which tokens may come next. The semantic checks
    /// never read them.
    /// </summary>
    public static readonly global::Antlr.Runtime.BitSet FOLLOW_MODEL_NODE_in_modelExpr76 = new global::Antlr.Runtime.BitSet(new ulong[]{0x0000000000000004UL});
    public static readonly global::Antlr.Runtime.BitSet FOLLOW_expr_in_modelExpr79 = new global::Antlr.Runtime.BitSet(new ulong[]{0x0040000000000008UL});
    public static readonly global::Antlr.Runtime.BitSet FOLLOW_assertionExpr_in_modelExpr83 = new global::Antlr.Runtime.BitSet(new ulong[]{0x0040000000000008UL});
    public static readonly global::Antlr.Runtime.BitSet FOLLOW_CONFIG_NODE_in_expr104 = new global::Antlr.Runtime.BitSet(new ulong[]{0x0000000000000004UL});
    public static readonly global::Antlr.Runtime.BitSet FOLLOW_VAR_in_expr109 = new global::Antlr.Runtime.BitSet(new ulong[]{0x00000000006040E8UL});
    public static readonly global::Antlr.Runtime.BitSet FOLLOW_provideExpr_in_expr123 = new global::Antlr.Runtime.BitSet(new ulong[]{0x00000000006040E8UL});
    public static readonly global::Antlr.Runtime.BitSet FOLLOW_usesExpr_in_expr133 = new global::Antlr.Runtime.BitSet(new ulong[]{0x00000000006040E8UL});
    public static readonly global::Antlr.Runtime.BitSet FOLLOW_provideListExpr_in_expr141 = new global::Antlr.Runtime.BitSet(new ulong[]{0x00000000006040E8UL});
    public static readonly global::Antlr.Runtime.BitSet FOLLOW_useListExpr_in_expr147 = new global::Antlr.Runtime.BitSet(new ulong[]{0x00000000006040E8UL});
    public static readonly global::Antlr.Runtime.BitSet FOLLOW_confExpr_in_expr157 = new global::Antlr.Runtime.BitSet(new ulong[]{0x0000000000004088UL});
    public static readonly global::Antlr.Runtime.BitSet FOLLOW_GENERIC_CONFIG_NODE_in_expr168 = new global::Antlr.Runtime.BitSet(new ulong[]{0x0000000000000004UL});
    public static readonly global::Antlr.Runtime.BitSet FOLLOW_VAR_in_expr173 = new global::Antlr.Runtime.BitSet(new ulong[]{0x00000000006140E8UL});
    public static readonly global::Antlr.Runtime.BitSet FOLLOW_argumentListExpr_in_expr180 = new global::Antlr.Runtime.BitSet(new ulong[]{0x00000000006040E8UL});
    public static readonly global::Antlr.Runtime.BitSet FOLLOW_provideExpr_in_expr195 = new global::Antlr.Runtime.BitSet(new ulong[]{0x00000000006040E8UL});
    public static readonly global::Antlr.Runtime.BitSet FOLLOW_usesExpr_in_expr205 = new global::Antlr.Runtime.BitSet(new ulong[]{0x00000000006040E8UL});
    public static readonly global::Antlr.Runtime.BitSet FOLLOW_provideListExpr_in_expr213 = new global::Antlr.Runtime.BitSet(new ulong[]{0x00000000006040E8UL});
    public static readonly global::Antlr.Runtime.BitSet FOLLOW_useListExpr_in_expr219 = new global::Antlr.Runtime.BitSet(new ulong[]{0x00000000006040E8UL});
    public static readonly global::Antlr.Runtime.BitSet FOLLOW_confExpr_in_expr227 = new global::Antlr.Runtime.BitSet(new ulong[]{0x0000000000004088UL});
    public static readonly global::Antlr.Runtime.BitSet FOLLOW_PROVIDE_LIST_NODE_in_provideListExpr256 = new global::Antlr.Runtime.BitSet(new ulong[]{0x0000000000000004UL});
    public static readonly global::Antlr.Runtime.BitSet FOLLOW_interfaceDefExpr_in_provideListExpr261 = new global::Antlr.Runtime.BitSet(new ulong[]{0x0000000000800008UL});
    public static readonly global::Antlr.Runtime.BitSet FOLLOW_USE_LIST_NODE_in_useListExpr288 = new global::Antlr.Runtime.BitSet(new ulong[]{0x0000000000000004UL});
    public static readonly global::Antlr.Runtime.BitSet FOLLOW_interfaceDefExpr_in_useListExpr293 = new global::Antlr.Runtime.BitSet(new ulong[]{0x0000000000800008UL});
    public static readonly global::Antlr.Runtime.BitSet FOLLOW_INTERFACE_NODE_in_interfaceDefExpr315 = new global::Antlr.Runtime.BitSet(new ulong[]{0x0000000000000004UL});
    public static readonly global::Antlr.Runtime.BitSet FOLLOW_VAR_in_interfaceDefExpr320 = new global::Antlr.Runtime.BitSet(new ulong[]{0x0000000001020008UL});
    public static readonly global::Antlr.Runtime.BitSet FOLLOW_interfaceArgExpr_in_interfaceDefExpr327 = new global::Antlr.Runtime.BitSet(new ulong[]{0x0000000001020008UL});
    public static readonly global::Antlr.Runtime.BitSet FOLLOW_VAR_in_interfaceDefExpr335 = new global::Antlr.Runtime.BitSet(new ulong[]{0x0000000000000008UL});
    public static readonly global::Antlr.Runtime.BitSet FOLLOW_54_in_assertionExpr363 = new global::Antlr.Runtime.BitSet(new ulong[]{0x0000000000000004UL});
    public static readonly global::Antlr.Runtime.BitSet FOLLOW_VAR_in_assertionExpr367 = new global::Antlr.Runtime.BitSet(new ulong[]{0x0080000000000000UL,0x000000000000009EUL});
    public static readonly global::Antlr.Runtime.BitSet FOLLOW_55_in_assertionExpr381 = new global::Antlr.Runtime.BitSet(new ulong[]{0x7F03000305000000UL,0x0000000000000101UL});
    public static readonly global::Antlr.Runtime.BitSet FOLLOW_set_in_assertionExpr389 = new global::Antlr.Runtime.BitSet(new ulong[]{0x7F03000305000008UL,0x0000000000000101UL});
    public static readonly global::Antlr.Runtime.BitSet FOLLOW_65_in_assertionExpr502 = new global::Antlr.Runtime.BitSet(new ulong[]{0x0000000000000008UL});
    public static readonly global::Antlr.Runtime.BitSet FOLLOW_66_in_assertionExpr522 = new global::Antlr.Runtime.BitSet(new ulong[]{0x0000000000000008UL,0x0000000000000200UL});
    public static readonly global::Antlr.Runtime.BitSet FOLLOW_73_in_assertionExpr527 = new global::Antlr.Runtime.BitSet(new ulong[]{0x0000000000000008UL});
    public static readonly global::Antlr.Runtime.BitSet FOLLOW_67_in_assertionExpr553 = new global::Antlr.Runtime.BitSet(new ulong[]{0x0000000001000000UL});
    public static readonly global::Antlr.Runtime.BitSet FOLLOW_VAR_in_assertionExpr558 = new global::Antlr.Runtime.BitSet(new ulong[]{0x0000000000000008UL});
    public static readonly global::Antlr.Runtime.BitSet FOLLOW_71_in_assertionExpr583 = new global::Antlr.Runtime.BitSet(new ulong[]{0x0000000001000000UL});
    public static readonly global::Antlr.Runtime.BitSet FOLLOW_VAR_in_assertionExpr588 = new global::Antlr.Runtime.BitSet(new ulong[]{0x0000000000000008UL});
    public static readonly global::Antlr.Runtime.BitSet FOLLOW_71_in_assertionExpr609 = new global::Antlr.Runtime.BitSet(new ulong[]{0x0000000000000000UL,0x0000000000000020UL});
    public static readonly global::Antlr.Runtime.BitSet FOLLOW_69_in_assertionExpr611 = new global::Antlr.Runtime.BitSet(new ulong[]{0x0000000001000000UL});
    public static readonly global::Antlr.Runtime.BitSet FOLLOW_VAR_in_assertionExpr616 = new global::Antlr.Runtime.BitSet(new ulong[]{0x0000000000000008UL});
    public static readonly global::Antlr.Runtime.BitSet FOLLOW_71_in_assertionExpr638 = new global::Antlr.Runtime.BitSet(new ulong[]{0x0000000000000000UL,0x0000000000000040UL});
    public static readonly global::Antlr.Runtime.BitSet FOLLOW_70_in_assertionExpr640 = new global::Antlr.Runtime.BitSet(new ulong[]{0x0000000001000000UL});
    public static readonly global::Antlr.Runtime.BitSet FOLLOW_VAR_in_assertionExpr645 = new global::Antlr.Runtime.BitSet(new ulong[]{0x0000000000000008UL});
    public static readonly global::Antlr.Runtime.BitSet FOLLOW_68_in_assertionExpr667 = new global::Antlr.Runtime.BitSet(new ulong[]{0x0000000001000000UL});
    public static readonly global::Antlr.Runtime.BitSet FOLLOW_VAR_in_assertionExpr672 = new global::Antlr.Runtime.BitSet(new ulong[]{0x0000000000000008UL});
    public static readonly global::Antlr.Runtime.BitSet FOLLOW_68_in_assertionExpr695 = new global::Antlr.Runtime.BitSet(new ulong[]{0x0000000000000000UL,0x0000000000000200UL});
    public static readonly global::Antlr.Runtime.BitSet FOLLOW_73_in_assertionExpr697 = new global::Antlr.Runtime.BitSet(new ulong[]{0x0000000001000000UL});
    public static readonly global::Antlr.Runtime.BitSet FOLLOW_VAR_in_assertionExpr702 = new global::Antlr.Runtime.BitSet(new ulong[]{0x0000000000000008UL});
    public static readonly global::Antlr.Runtime.BitSet FOLLOW_68_in_assertionExpr724 = new global::Antlr.Runtime.BitSet(new ulong[]{0x0000000000000000UL,0x0000000000000020UL});
    public static readonly global::Antlr.Runtime.BitSet FOLLOW_69_in_assertionExpr726 = new global::Antlr.Runtime.BitSet(new ulong[]{0x0000000001000000UL});
    public static readonly global::Antlr.Runtime.BitSet FOLLOW_VAR_in_assertionExpr731 = new global::Antlr.Runtime.BitSet(new ulong[]{0x0000000000000008UL});
    public static readonly global::Antlr.Runtime.BitSet FOLLOW_68_in_assertionExpr753 = new global::Antlr.Runtime.BitSet(new ulong[]{0x0000000000000000UL,0x0000000000000040UL});
    public static readonly global::Antlr.Runtime.BitSet FOLLOW_70_in_assertionExpr755 = new global::Antlr.Runtime.BitSet(new ulong[]{0x0000000001000000UL});
    public static readonly global::Antlr.Runtime.BitSet FOLLOW_VAR_in_assertionExpr760 = new global::Antlr.Runtime.BitSet(new ulong[]{0x0000000000000008UL});
    public static readonly global::Antlr.Runtime.BitSet FOLLOW_ARGUMENT_LIST_NODE_in_argumentListExpr806 = new global::Antlr.Runtime.BitSet(new ulong[]{0x0000000000000004UL});
    public static readonly global::Antlr.Runtime.BitSet FOLLOW_argumentExpr_in_argumentListExpr811 = new global::Antlr.Runtime.BitSet(new ulong[]{0x0000000000000808UL});
    public static readonly global::Antlr.Runtime.BitSet FOLLOW_PROVIDE_NODE_in_provideExpr832 = new global::Antlr.Runtime.BitSet(new ulong[]{0x0000000000000004UL});
    public static readonly global::Antlr.Runtime.BitSet FOLLOW_VAR_in_provideExpr837 = new global::Antlr.Runtime.BitSet(new ulong[]{0x0000000001020008UL});
    public static readonly global::Antlr.Runtime.BitSet FOLLOW_interfaceArgExpr_in_provideExpr844 = new global::Antlr.Runtime.BitSet(new ulong[]{0x0000000001020008UL});
    public static readonly global::Antlr.Runtime.BitSet FOLLOW_VAR_in_provideExpr852 = new global::Antlr.Runtime.BitSet(new ulong[]{0x0000000000000008UL});
    public static readonly global::Antlr.Runtime.BitSet FOLLOW_USES_NODE_in_usesExpr873 = new global::Antlr.Runtime.BitSet(new ulong[]{0x0000000000000004UL});
    public static readonly global::Antlr.Runtime.BitSet FOLLOW_VAR_in_usesExpr878 = new global::Antlr.Runtime.BitSet(new ulong[]{0x0000000001020008UL});
    public static readonly global::Antlr.Runtime.BitSet FOLLOW_interfaceArgExpr_in_usesExpr885 = new global::Antlr.Runtime.BitSet(new ulong[]{0x0000000001020008UL});
    public static readonly global::Antlr.Runtime.BitSet FOLLOW_VAR_in_usesExpr893 = new global::Antlr.Runtime.BitSet(new ulong[]{0x0000000000000008UL});
    public static readonly global::Antlr.Runtime.BitSet FOLLOW_INTERFACE_ARG_NODE_in_interfaceArgExpr912 = new global::Antlr.Runtime.BitSet(new ulong[]{0x0000000000000004UL});
    public static readonly global::Antlr.Runtime.BitSet FOLLOW_dataType_in_interfaceArgExpr917 = new global::Antlr.Runtime.BitSet(new ulong[]{0x0000000000000008UL});
    public static readonly global::Antlr.Runtime.BitSet FOLLOW_COMP_LIST_NODE_in_confExpr930 = new global::Antlr.Runtime.BitSet(new ulong[]{0x0000000000000004UL});
    public static readonly global::Antlr.Runtime.BitSet FOLLOW_componentExpr_in_confExpr932 = new global::Antlr.Runtime.BitSet(new ulong[]{0x0000000000000608UL});
    public static readonly global::Antlr.Runtime.BitSet FOLLOW_wiringExpr_in_confExpr941 = new global::Antlr.Runtime.BitSet(new ulong[]{0x0000000000000002UL});
    public static readonly global::Antlr.Runtime.BitSet FOLLOW_COMP_NODE_in_componentExpr961 = new global::Antlr.Runtime.BitSet(new ulong[]{0x0000000000000004UL});
    public static readonly global::Antlr.Runtime.BitSet FOLLOW_VAR_in_componentExpr966 = new global::Antlr.Runtime.BitSet(new ulong[]{0x0000000001000008UL});
    public static readonly global::Antlr.Runtime.BitSet FOLLOW_VAR_in_componentExpr973 = new global::Antlr.Runtime.BitSet(new ulong[]{0x0000000000000008UL});
    public static readonly global::Antlr.Runtime.BitSet FOLLOW_NEW_COMP_NODE_in_componentExpr984 = new global::Antlr.Runtime.BitSet(new ulong[]{0x0000000000000004UL});
    public static readonly global::Antlr.Runtime.BitSet FOLLOW_VAR_in_componentExpr989 = new global::Antlr.Runtime.BitSet(new ulong[]{0x0000000001040008UL});
    public static readonly global::Antlr.Runtime.BitSet FOLLOW_componentArgExpr_in_componentExpr998 = new global::Antlr.Runtime.BitSet(new ulong[]{0x0000000001040008UL});
    public static readonly global::Antlr.Runtime.BitSet FOLLOW_VAR_in_componentExpr1009 = new global::Antlr.Runtime.BitSet(new ulong[]{0x0000000000000008UL});
    public static readonly global::Antlr.Runtime.BitSet FOLLOW_COMPONENT_ARG_NODE_in_componentArgExpr1031 = new global::Antlr.Runtime.BitSet(new ulong[]{0x0000000000000004UL});
    public static readonly global::Antlr.Runtime.BitSet FOLLOW_dataType_in_componentArgExpr1036 = new global::Antlr.Runtime.BitSet(new ulong[]{0x0000000000000008UL});
    public static readonly global::Antlr.Runtime.BitSet FOLLOW_ARG_NODE_in_argumentExpr1053 = new global::Antlr.Runtime.BitSet(new ulong[]{0x0000000000000004UL});
    public static readonly global::Antlr.Runtime.BitSet FOLLOW_dataType_in_argumentExpr1057 = new global::Antlr.Runtime.BitSet(new ulong[]{0x0000000001000000UL});
    public static readonly global::Antlr.Runtime.BitSet FOLLOW_VAR_in_argumentExpr1061 = new global::Antlr.Runtime.BitSet(new ulong[]{0x0000000000000008UL});
    public static readonly global::Antlr.Runtime.BitSet FOLLOW_DATA_TYPE_POINTER_NODE_in_dataType1078 = new global::Antlr.Runtime.BitSet(new ulong[]{0x0000000000000004UL});
    public static readonly global::Antlr.Runtime.BitSet FOLLOW_dataTypeNonPointer_in_dataType1083 = new global::Antlr.Runtime.BitSet(new ulong[]{0x0000000000000008UL});
    public static readonly global::Antlr.Runtime.BitSet FOLLOW_dataTypeNonPointer_in_dataType1092 = new global::Antlr.Runtime.BitSet(new ulong[]{0x0000000000000002UL});
    public static readonly global::Antlr.Runtime.BitSet FOLLOW_DATA_TYPE_NODE_in_dataTypeNonPointer1108 = new global::Antlr.Runtime.BitSet(new ulong[]{0x0000000000000004UL});
    public static readonly global::Antlr.Runtime.BitSet FOLLOW_DEFAULTTYPE_in_dataTypeNonPointer1113 = new global::Antlr.Runtime.BitSet(new ulong[]{0x0000000000000008UL});
    public static readonly global::Antlr.Runtime.BitSet FOLLOW_DATA_TYPE_NODE_in_dataTypeNonPointer1120 = new global::Antlr.Runtime.BitSet(new ulong[]{0x0000000000000004UL});
    public static readonly global::Antlr.Runtime.BitSet FOLLOW_VAR_in_dataTypeNonPointer1125 = new global::Antlr.Runtime.BitSet(new ulong[]{0x0000000000000008UL});
    public static readonly global::Antlr.Runtime.BitSet FOLLOW_WIRING_NODE_in_wiringExpr1149 = new global::Antlr.Runtime.BitSet(new ulong[]{0x0000000000000004UL});
    public static readonly global::Antlr.Runtime.BitSet FOLLOW_VAR_in_wiringExpr1154 = new global::Antlr.Runtime.BitSet(new ulong[]{0x000E000001000000UL});
    public static readonly global::Antlr.Runtime.BitSet FOLLOW_VAR_in_wiringExpr1161 = new global::Antlr.Runtime.BitSet(new ulong[]{0x000E000000000000UL});
    public static readonly global::Antlr.Runtime.BitSet FOLLOW_set_in_wiringExpr1168 = new global::Antlr.Runtime.BitSet(new ulong[]{0x0000000001000000UL});
    public static readonly global::Antlr.Runtime.BitSet FOLLOW_VAR_in_wiringExpr1179 = new global::Antlr.Runtime.BitSet(new ulong[]{0x0000000001000008UL});
    public static readonly global::Antlr.Runtime.BitSet FOLLOW_VAR_in_wiringExpr1186 = new global::Antlr.Runtime.BitSet(new ulong[]{0x0000000000000008UL});

    /// <summary>
    /// Set by InitializeCyclicDFAs and read by assertionExpr.
    /// </summary>
    protected DFA14 dfa14;
	/// <summary>
	/// Chooses among the eleven assertion alternatives in assertionExpr with a direct switch on the
	/// two tokens after the asserted process name.
	/// </summary>
	protected class DFA14 : DFA
	{
		/// <summary>
		/// decisionNumber 14 identifies this decision in error reports.
		/// </summary>
		public DFA14(BaseRecognizer recognizer)
		{
			this.recognizer = recognizer;
			this.decisionNumber = 14;
		}

		// The decision between the assertion kinds, made on the kind's token and the one after it
		// (the first commit's transition tables are empty).
		public override int Predict(IIntStream input)
		{
			// la2 is read up front but matters only for equals and refines, whose variants differ
			// by their marker token.
			int la2 = input.LA(2);
			switch (input.LA(1))
			{
				// T__55 starts an LTL formula, and T__65 to T__67 map one-to-one onto alternatives
				// 2 to 4.
				case T__55: return 1;
				case T__65: return 2;
				case T__66: return 3;
				case T__67: return 4;
				// For equals: '<F>' gives 6, '<FD>' gives 7, and anything else, normally the
				// target VAR, gives 5.
				case T__71: return la2 == T__69 ? 6 : (la2 == T__70 ? 7 : 5);
				// For refines: '<T>' gives 9, '<F>' gives 10, '<FD>' gives 11, and otherwise 8.
				case T__68: return la2 == T__73 ? 9 : (la2 == T__69 ? 10 : (la2 == T__70 ? 11 : 8));
			}
			// Any other first token is passed to Error and then thrown. Predict does not check
			// state.backtracking, so this also happens while speculating.
			NoViableAltException nvae = new NoViableAltException(Description, 14, 0, input);
			Error(nvae);
			throw nvae;
		}

	    /// <summary>
	    /// This text of the decision goes into NoViableAltException, so messages show the
	    /// alternatives that were expected.
	    /// </summary>
	    public override string Description { get { return "319:2: ( ( '|=' (tk= ( '(' | ')' | '[]' | '<>' | '!' | '?' | '&&' | '||' | '->' | '<->' | '/\\\\' | '\\/' | '.' | INT | VAR ) )+ ) | ( 'deadlockfree' ) | ( 'divergencefree' (t= '<T>' )? ) | ( 'reaches' label= VAR ) | ( 'equals' targetProcess= VAR ) | ( 'equals' '<F>' targetProcess= VAR ) | ( 'equals' '<FD>' targetProcess= VAR ) | ( 'refines' targetProcess= VAR ) | ( 'refines' '<T>' targetProcess= VAR ) | ( 'refines' '<F>' targetProcess= VAR ) | ( 'refines' '<FD>' targetProcess= VAR ) )"; } }
	}
 

}
}
