/*
 * Walks an ORC syntax tree from an ANTLR tree node stream and builds the process objects,
 * assertion objects and symbol tables that model checking uses. program starts at generalExpr,
 * which reads the global variable nodes, then one main expression, then define nodes, then
 * assertion nodes, always in that order. expr recurses through the tree, and each node kind
 * becomes one ORC process object. Most results are stored as side effects in Spec and in the
 * public collections at the end of the class, so Spec must be set before the walk and those
 * collections are read after it. Choices that one node cannot settle go to the DFA objects built
 * in the constructor, and every recognition error comes out as a ParsingException.
 */
#pragma warning disable 168, 219
#pragma warning disable 162

using System;
using Antlr.Runtime;
using IList 		= System.Collections.IList;
using ArrayList 	= System.Collections.ArrayList;
using Stack 		= Antlr.Runtime.Collections.StackList;

using IDictionary	= System.Collections.IDictionary;
using Hashtable 	= System.Collections.Hashtable;


using Antlr.Runtime.Tree;
using OBLAVIK.ORC.ModelChecking;
using OBLAVIK.ORC.LTS;

using OBLAVIK.Common;
using OBLAVIK.Common.Classes.Inference.Ontology;
using OBLAVIK.Common.Classes.Expressions.ExpressionClass;

using OBLAVIK.Common.Classes.CommandInterface;
using OBLAVIK.Common.Classes.LTS;
using System.Collections.Generic;
using OBLAVIK.Common.Classes.Assertion;
using OBLAVIK.ORC.Modelchecking.BA;

/// <summary>
/// Extends the ANTLR TreeParser. The inherited input is the node stream being walked, and state
/// holds the backtracking depth and the follow-set stack that every rule pushes to and pops from.
/// </summary>
public class ORCTreeWalker : TreeParser
{
	/// <summary>
	/// Indexed by token type, so the text at index N names type N. For example, index 45 is
	/// 'assert', 46 is '|=' and 73 is '&lt;', which is how the bare numbers that the rules match
	/// can be read. Types 4 to 31 are tree node kinds, 32 to 40 are lexer tokens and 41 onward are
	/// literal keywords and operators.
	/// </summary>
	public static readonly string[] tokenNames = new string[] {
		"<invalid>", "<EOR>", "<DOWN>", "<UP>", "GLOBALVAR_NODE", "DEFINE_NODE", "PATEVENT_NODE", "CURLY_NODE", "GLOBALVARASSGN_NODE", "SCOPED_NODE", "IF_NODE", "LIST_NODE", "TUPLE_NODE", "PATTERN_LIST_NODE", "PATTERN_TUPLE_NODE", "VAL_NODE", "DEF_NODE", "SITE_NODE", "SMALLER_NODE", "BIGGER_NODE", "UNARY_NODE", "SITE_CALL_NODE", "CALL_NODE", "ARG_NODE", "INT_NODE", "BOOL_NODE", "STRING_NODE", "SIGNAL_NODE", "NULL_NODE", "VAR_NODE", "DOT_NODE", "LIB_NODE", "NL", "VAR", "STRING", "INT", "IF", "BOOL", "WS", "COMMENT", "LINE_COMMENT", "'var'", "'='", "'#'", "'define'", "'assert'", "'|='", "'('", "')'", "'[]'", "'<>'", "'!'", "'?'", "'&&'", "'||'", "'->'", "'<->'", "'/\\'", "'\\/'", "'.'", "'deadlockfree'", "'divergencefree'", "'reaches'", "'refines'", "'<F>'", "'<FD>'", "'equals'", "';'", "'def'", "','", "'val'", "'then'", "'else'", "'<'", "'|'", "'>'", "'['", "']'", "'_'", "'/='", "'<='", "'>='", "'+'", "'-'", "'*'", "'/'", "'%'", "'**'", "'OBLAVIKEvent'", "'{'", "'}'", "':='", "'~'", "'stop'", "'signal'", "'null'", "'Rtimer'", "'Buffer'", "'each'", "'Ref'", "'SyncChannel'", "'0-'", "'/\\\\'"
	};
	/// <summary>
	/// Each type number must agree with the parser that built the tree and with its index in
	/// tokenNames: STRING_NODE is 26 and tokenNames[26] is "STRING_NODE". If either side is
	/// renumbered alone, the walker matches the wrong nodes.
	/// </summary>
	public const int STRING_NODE = 26;
	public const int PATTERN_LIST_NODE = 13;
	public const int CALL_NODE = 22;
	/// <summary>
	/// ANTLR's end-of-stream marker, which lies outside the range of real token types.
	/// </summary>
	public const int EOF=-1;
	/// <summary>
	/// The T__NN names stand for literal tokens by number only. The rule methods test the bare
	/// numbers, such as 45 or 73, rather than these names, so tokenNames is the place to see what
	/// each one is.
	/// </summary>
	public const int T__93 = 93;
	public const int INT_NODE = 24;
	public const int T__94 = 94;
	public const int T__91 = 91;
	public const int T__92 = 92;
	public const int T__90 = 90;
	public const int CURLY_NODE = 7;
	public const int PATTERN_TUPLE_NODE = 14;
	/// <summary>
	/// The identifier token. Several node kinds hold it as their only child, such as VAR_NODE in
	/// variableExpression, GLOBALVAR_NODE in varExpr and DEFINE_NODE in defineExpr.
	/// </summary>
	public const int VAR = 33;
	public const int LIB_NODE = 31;
	public const int NL = 32;
	public const int COMMENT = 39;
	public const int T__99 = 99;
	public const int T__98 = 98;
	public const int T__97 = 97;
	public const int T__96 = 96;
	public const int T__95 = 95;
	public const int T__80 = 80;
	public const int T__81 = 81;
	public const int T__82 = 82;
	public const int T__83 = 83;
	public const int LINE_COMMENT = 40;
	public const int BIGGER_NODE = 19;
	public const int SITE_NODE = 17;
	public const int SCOPED_NODE = 9;
	public const int TUPLE_NODE = 12;
	public const int BOOL = 37;
	public const int INT = 35;
	public const int DEF_NODE = 16;
	public const int T__85 = 85;
	public const int T__84 = 84;
	public const int T__87 = 87;
	public const int T__86 = 86;
	public const int T__89 = 89;
	public const int T__88 = 88;
	public const int T__71 = 71;
	public const int WS = 38;
	public const int GLOBALVAR_NODE = 4;
	public const int T__72 = 72;
	public const int T__70 = 70;
	public const int VAL_NODE = 15;
	public const int ARG_NODE = 23;
	public const int T__76 = 76;
	public const int T__75 = 75;
	public const int T__74 = 74;
	public const int T__73 = 73;
	public const int T__79 = 79;
	public const int T__78 = 78;
	public const int T__77 = 77;
	public const int T__68 = 68;
	public const int T__69 = 69;
	public const int DEFINE_NODE = 5;
	public const int T__66 = 66;
	public const int T__67 = 67;
	public const int T__64 = 64;
	public const int T__65 = 65;
	public const int T__62 = 62;
	public const int T__63 = 63;
	public const int GLOBALVARASSGN_NODE = 8;
	public const int T__61 = 61;
	public const int T__60 = 60;
	/// <summary>
	/// A token whose text serves as a site name in SITE_NODE and SITE_CALL_NODE. It is separate
	/// from IF_NODE, the conditional expression node.
	/// </summary>
	public const int IF = 36;
	public const int T__55 = 55;
	public const int DOT_NODE = 30;
	public const int T__56 = 56;
	public const int BOOL_NODE = 25;
	public const int T__57 = 57;
	public const int T__58 = 58;
	public const int T__51 = 51;
	public const int T__52 = 52;
	public const int T__53 = 53;
	public const int T__54 = 54;
	public const int SITE_CALL_NODE = 21;
	public const int NULL_NODE = 28;
	public const int UNARY_NODE = 20;
	public const int T__59 = 59;
	public const int PATEVENT_NODE = 6;
	public const int T__50 = 50;
	public const int T__42 = 42;
	public const int T__43 = 43;
	public const int T__41 = 41;
	public const int T__46 = 46;
	public const int T__47 = 47;
	public const int T__44 = 44;
	public const int T__45 = 45;
	public const int T__48 = 48;
	public const int T__49 = 49;
	public const int T__102 = 102;
	public const int T__101 = 101;
	public const int T__100 = 100;
	public const int LIST_NODE = 11;
	public const int IF_NODE = 10;
	public const int SMALLER_NODE = 18;
	public const int SIGNAL_NODE = 27;
	public const int VAR_NODE = 29;
	public const int STRING = 34;

        /// <summary>
        /// Starts the walker with a fresh shared state, so it has no backtracking depth and an
        /// empty follow stack.
        /// </summary>
        public ORCTreeWalker(ITreeNodeStream input)
    		: this(input, new RecognizerSharedState()) {
        }
        /// <summary>
        /// Lets a caller supply an existing RecognizerSharedState, for example to share it with
        /// another recognizer.
        /// </summary>
        public ORCTreeWalker(ITreeNodeStream input, RecognizerSharedState state)
    		: base(input, state) {
            // Must run before any rule is called, because expr, assertionExpr and declarationExpr
            // call Predict on the DFA fields, and those fields stay null until this runs.
            InitializeCyclicDFAs();
        }
        

    /// <summary>
    /// Hands the static token table to the base recognizer, which uses it to turn type numbers into
    /// readable names in error messages.
    /// </summary>
    public override string[] TokenNames {
		get { return ORCTreeWalker.tokenNames; }
    }

    /// <summary>
    /// Reports the location of the grammar file as a fixed string. It only serves the runtime's
    /// diagnostics and does not affect the walk.
    /// </summary>
    public override string GrammarFileName {
		get { return "E:\\Study\\ToolDevelopment\\OBLAVIK1\\OBLAVIK 2.8\\OBLAVIK.Module.ORC\\LTS\\ORCTreeWalker.g"; }
    }

    /// <summary>
    /// Entry point for a whole program tree. The walk's results are stored in Spec,
    /// definitionDatabase, globalVars and assertionDatabase rather than returned here.
    /// </summary>
    public void program(string opt) {
    	generalExpr();

    }

    // $ANTLR start "generalExpr"
    public OBLAVIK.ORC.LTS.ORCProcessBase  generalExpr()
    {   
        // Stays null until the main expression has been walked. It is also returned as null when
        // the memo check below skips the rule.
        OBLAVIK.ORC.LTS.ORCProcessBase proc = null;
        int generalExpr_StartIndex = input.Index();
        OBLAVIK.ORC.LTS.ORCProcessBase e = null;
    
        		try 
    	    	{
    	        // While backtracking, a rule that was already tried at this input position is
    	        // skipped through the runtime's memo, and its default result is returned. Each
    	        // rule passes its own memo index; this one is 1, and the later rules count up to
    	        // 15.
    	        if ( (state.backtracking > 0) && AlreadyParsedRule(input, 1) ) 
    	    	{
    	    		return proc; 
    	    	}
            {
            	// Takes zero or more leading GLOBALVAR_NODE subtrees. Each pass looks at one node,
            	// and the first node of any other type ends the loop, so a global that comes after
            	// the main expression is never taken here.
            	do 
            	{
            	    int alt1 = 2;
            	    int LA1_0 = input.LA(1);
            	    
            	    if ( (LA1_0 == GLOBALVAR_NODE) )
            	    {
            	        alt1 = 1;
            	    }
            	
            	    switch (alt1) 
            		{
            			case 1 :
            			    {
            			    	// PushFollow records the token types that may follow this
            			    	// sub-rule, for ANTLR error recovery, and the decrement after the
            			    	// call pops that record again. The push and the pop must stay
            			    	// paired, or the follow stack drifts for every later rule.
            			    	PushFollow(FOLLOW_varExpr_in_generalExpr82);
            			    	varExpr();
            			    	state.followingStackPointer--;
            			    
            			    }
            			    break;
            		
            			default:
            			    goto loop1;
            	    }
            	} while (true);
            	
            	loop1:
            		;	// Stops C# compiler whining that label 'loop1' has no statements

            	// Exactly one main expression must follow the globals. Its process object is what
            	// generalExpr returns.
            	PushFollow(FOLLOW_expr_in_generalExpr88);
            	e = expr();
            	state.followingStackPointer--;
            	// After the main expression, any number of DEFINE_NODE subtrees are walked, each
            	// one registering a named process in Spec.DeclarationDatabase.
            	do 
            	{
            	    int alt2 = 2;
            	    int LA2_0 = input.LA(1);
            	    
            	    if ( (LA2_0 == DEFINE_NODE) )
            	    {
            	        alt2 = 1;
            	    }
            	
            	    switch (alt2) 
            		{
            			case 1 :
            			    {
            			    	PushFollow(FOLLOW_defineExpr_in_generalExpr91);
            			    	defineExpr();
            			    	state.followingStackPointer--;
            			    
            			    }
            			    break;
            		
            			default:
            			    goto loop2;
            	    }
            	} while (true);
            	
            	loop2:
            		;	// Stops C# compiler whining that label 'loop2' has no statements

            	do 
            	{
            	    int alt3 = 2;
            	    int LA3_0 = input.LA(1);
            	    
            	    // Type 45 is 'assert' in tokenNames. Assertions come last, and each one walked
            	    // adds one entry to assertionDatabase in tree order.
            	    if ( (LA3_0 == 45) )
            	    {
            	        alt3 = 1;
            	    }
            	
            	    switch (alt3) 
            		{
            			case 1 :
            			    {
            			    	PushFollow(FOLLOW_assertionExpr_in_generalExpr96);
            			    	assertionExpr();
            			    	state.followingStackPointer--;
            			    
            			    }
            			    break;
            		
            			default:
            			    goto loop3;
            	    }
            	} while (true);
            	
            	loop3:
            		;	// Stops C# compiler whining that label 'loop3' has no statements

            	// Only the main expression becomes the result; the globals, defines and assertions
            	// have already been stored by their own rules.
            	proc = e;
            
            }

        }

              	catch (RecognitionException re)
              	{
              	    // Turns an ANTLR recognition failure into a ParsingException that carries the
              	    // offending token. The message combines the runtime's description with the
              	    // stack of rules being invoked, so callers only need to handle one exception
              	    // type.
              	    IList stack = GetRuleInvocationStack(re, this.GetType().ToString());
              	    string error = GetErrorMessage(re, tokenNames);
              	    error += stack.ToString();
              	    throw new ParsingException(error, re.Token);
              	}
        return proc;
    }
    // $ANTLR end "generalExpr"


    // $ANTLR start "varExpr"
    public void varExpr()  
    {
        		int varExpr_StartIndex = input.Index();
        		// Will hold the VAR node under GLOBALVAR_NODE. Its text is the global's name and
        		// is used as the key in both stores below.
        		CommonTree string_literal12 = null;
        
        		// Stays null when the declaration has no initializer, which the action below
        		// replaces with a default value.
        		OBLAVIK.ORC.LTS.ORCProcessBase e = null;
    
    
        		try 
    	    	{
    	        if ( (state.backtracking > 0) && AlreadyParsedRule(input, 2) ) 
    	    	{
    	    		return; 
    	    	}
            {
            	// Expects the subtree shape GLOBALVAR_NODE, then DOWN, then VAR and an optional
            	// constant, then UP. DOWN and UP move the walk into and out of a node's children.
            	Match(input,GLOBALVAR_NODE,FOLLOW_GLOBALVAR_NODE_in_varExpr111); 
            	Match(input, Token.DOWN, null); 
            	string_literal12=(CommonTree)Match(input,VAR,FOLLOW_VAR_in_varExpr115); 
            	int alt4 = 2;
            	int LA4_0 = input.LA(1);
            	
            	// Types 24 to 28 are INT_NODE through NULL_NODE, the five constant node kinds that
            	// constantExpression accepts, so any other child leaves the initializer out.
            	if ( ((LA4_0 >= INT_NODE && LA4_0 <= NULL_NODE)) )
            	{
            	    alt4 = 1;
            	}
            	switch (alt4) 
            	{
            	    case 1 :
            	        {
            	        	PushFollow(FOLLOW_constantExpression_in_varExpr119);
            	        	e = constantExpression();
            	        	state.followingStackPointer--;
            	        
            	        }
            	        break;
            	
            	}

            	Match(input, Token.UP, null); 
            	{
            	   // Records the name in globalVars and stores its initial value in
            	   // Spec.SpecValuation.Variables. A declaration with no initializer starts at
            	   // IntConstant(0), so "var x" gives x the value 0. The cast to object makes the
            	   // null test a plain reference comparison, whatever operators the process type
            	   // defines.
            	   globalVars.Add((string_literal12 != null ? string_literal12.Text : default(string))); if ((object) e == null) e = new OBLAVIK.ORC.LTS.IntConstant(0); Spec.SpecValuation.Variables.Add((string_literal12 != null ? string_literal12.Text : default(string)), e); 
            	}

            }

        }

              	catch (RecognitionException re)
              	{
              	    IList stack = GetRuleInvocationStack(re, this.GetType().ToString());
              	    string error = GetErrorMessage(re, tokenNames);
              	    error += stack.ToString();
              	    throw new ParsingException(error, re.Token);
              	}
    	return ;
    }
    // $ANTLR end "varExpr"


    // $ANTLR start "defineExpr"
    public void defineExpr()  
    {
        		int defineExpr_StartIndex = input.Index();
        		// Holds the VAR node naming the definition, whose text becomes the key in the
        		// declaration database.
        		CommonTree string_literal1 = null;
        
        		OBLAVIK.ORC.LTS.ORCProcessBase expr13 = null;
    
    
        		try 
    	    	{
    	        if ( (state.backtracking > 0) && AlreadyParsedRule(input, 3) ) 
    	    	{
    	    		return; 
    	    	}
            {
            	// Expects the subtree DEFINE_NODE with a VAR child followed by any expression. A
            	// define's body may be any expr, not just a constant.
            	Match(input,DEFINE_NODE,FOLLOW_DEFINE_NODE_in_defineExpr139); 
            	Match(input, Token.DOWN, null); 
            	string_literal1=(CommonTree)Match(input,VAR,FOLLOW_VAR_in_defineExpr143); 
            	PushFollow(FOLLOW_expr_in_defineExpr148);
            	expr13 = expr();
            	state.followingStackPointer--;
            	Match(input, Token.UP, null); 
            	{
            	   // Registers the walked process under its name in Spec.DeclarationDatabase. This
            	   // is a different store from the definitionDatabase field that declarationExpr
            	   // fills.
            	   Spec.DeclarationDatabase.Add((string_literal1 != null ? string_literal1.Text : default(string)), expr13); 
            	}

            }

        }

              	catch (RecognitionException re)
              	{
              	    IList stack = GetRuleInvocationStack(re, this.GetType().ToString());
              	    string error = GetErrorMessage(re, tokenNames);
              	    error += stack.ToString();
              	    throw new ParsingException(error, re.Token);
              	}
    	return ;
    }
    // $ANTLR end "defineExpr"


    // $ANTLR start "assertionExpr"
    public void assertionExpr()  
    {
        		int assertionExpr_StartIndex = input.Index();
        		// Holds the 'assert' root node. Its Token is passed to both FormulaToBA calls
        		// along with each formula.
        		CommonTree string_literal1 = null;
        		// Names the process the assertion is about. Every assertion kind below wraps this
        		// name as DefinitionRef(Variable(name)) rather than looking it up now.
        		CommonTree VAR2 = null;
        		// Reused for two purposes. In the LTL branch it ends up as the last formula token
        		// consumed; in the other branches it is the second process or the target named
        		// after the keyword.
        		CommonTree v2 = null;
        
        			// Builds up the LTL formula text one token at a time. The spacing rules in the
        			// loop below decide where a space is inserted.
        			string strLTL = "";
        			// Set when the formula uses the X operator, and copied onto the negated
        			// automaton at the end.
        			bool HasXOperator = false;
        		
    
        		try 
    	    	{
    	        if ( (state.backtracking > 0) && AlreadyParsedRule(input, 4) ) 
    	    	{
    	    		return; 
    	    	}
            {
            	// Type 45 is 'assert'. The assertion subtree is rooted at that keyword, with the
            	// process name as its first child.
            	string_literal1=(CommonTree)Match(input,45,FOLLOW_45_in_assertionExpr170); 
            	Match(input, Token.DOWN, null); 
            	VAR2=(CommonTree)Match(input,VAR,FOLLOW_VAR_in_assertionExpr174); 
            	int alt7 = 2;
            	int LA7_0 = input.LA(1);
            	
            	// Type 46 ('|=') chooses an LTL assertion. Types 60 to 63 and 66 (deadlockfree,
            	// divergencefree, reaches, refines, equals) choose the other kinds, and any other
            	// type raises NoViableAltException.
            	if ( (LA7_0 == 46) )
            	{
            	    alt7 = 1;
            	}
            	else if ( ((LA7_0 >= 60 && LA7_0 <= 63) || LA7_0 == 66) )
            	{
            	    alt7 = 2;
            	}
            	else 
            	{
            	    NoViableAltException nvae_d7s0 =
            	        new NoViableAltException("", 7, 0, input);
            	
            	    throw nvae_d7s0;
            	}
            	switch (alt7) 
            	{
            	    case 1 :
            	        {
            	        	{
            	        		Match(input,46,FOLLOW_46_in_assertionExpr182); 
            	        		// Counts the formula tokens consumed. The loop insists on at least
            	        		// one token, so an empty formula raises EarlyExitException.
            	        		int cnt5 = 0;
            	        		do 
            	        		{
            	        		    int alt5 = 2;
            	        		    int LA5_0 = input.LA(1);
            	        		    
            	        		    // The formula accepts VAR, STRING and INT tokens plus the
            	        		    // operator and punctuation literals 47 to 56, 58, 59 and 102
            	        		    // listed in tokenNames. The first token outside that set ends
            	        		    // the formula.
            	        		    if ( ((LA5_0 >= VAR && LA5_0 <= INT) || (LA5_0 >= 47 && LA5_0 <= 56) || (LA5_0 >= 58 && LA5_0 <= 59) || LA5_0 == 102) )
            	        		    {
            	        		        alt5 = 1;
            	        		    }
            	        		
            	        		    switch (alt5) 
            	        			{
            	        				case 1 :
            	        				    {
            	        				    	// Captured before the type check so that, once the
            	        				    	// token is consumed, v2 still refers to it. The
            	        				    	// end-of-formula check below uses it to report the
            	        				    	// last token.
            	        				    	v2 = (CommonTree)input.LT(1);
            	        				    	if ( (input.LA(1) >= VAR && input.LA(1) <= INT) || (input.LA(1) >= 47 && input.LA(1) <= 56) || (input.LA(1) >= 58 && input.LA(1) <= 59) || input.LA(1) == 102 ) 
            	        				    	{
            	        				    	    input.Consume();
            	        				    	    // Clears the recovery flag after a successful match,
            	        				    	    // so any later error is reported rather than
            	        				    	    // suppressed.
            	        				    	    state.errorRecovery = false;
            	        				    	}
            	        				    	else 
            	        				    	{
            	        				    	    MismatchedSetException mse = new MismatchedSetException(null,input);
            	        				    	    throw mse;
            	        				    	}
            	        				    	
            	        				    	
            	        				    	// Identifiers get a leading space; other tokens are
            	        				    	// glued on directly. Tracing G ( p -> F q ) gives "
            	        				    	// G", " G(", " G( p", " G( p->", " G( p-> F", " G(
            	        				    	// p-> F q" and finally " G( p-> F q)".
            	        				    	if ((v2 != null ? v2.Type : 0) == VAR) 
            	        				    	{
            	        				    		string varTxt = v2.Token.Text;
            	        				    		// The temporal operator names U, V, X, G, F and R
            	        				    		// and the words true and false go through as words.
            	        				    		// Only X changes state, by setting HasXOperator.
            	        				    		if(varTxt == "U" || varTxt == "V" || varTxt == "X" || varTxt == "G" || varTxt == "F" || varTxt == "R" || varTxt == "true" || varTxt == "false") 
            	        				    		{
            	        				    			strLTL += " " + varTxt;
            	        				    			if(varTxt == "X") HasXOperator = true;
            	        				    		}
            	        				    		else if(varTxt.Trim() != "")
            	        				    			strLTL += " " + (v2 != null ? v2.Text : default(string));
            	        				    	
            	        				    	}else
            	        				    		strLTL += (v2 != null ? v2.Text : default(string));
            	        				    
            	        				    
            	        				    }
            	        				    break;
            	        			
            	        				default:
            	        				    // Leaves the loop at the first token outside the
            	        				    // formula set once at least one token has been read;
            	        				    // with none read it raises EarlyExitException instead.
            	        				    if (cnt5 >= 1) goto loop5;
            	        			        EarlyExitException eee5 =
            	        			            new EarlyExitException(5, input);
            	        			        throw eee5;
            	        		    }
            	        		    cnt5++;
            	        		} while (true);
            	        		
            	        		loop5:
            	        			;	// Stops C# compiler whining that label 'loop5' has no statements



            				// A formula whose last token is ".", "?" or "!" is rejected with the
            				// offending token, so "G p." fails here. The test runs before
            				// trimming, and that is still correct because tokens never add
            				// trailing spaces.
            				if(strLTL.EndsWith(".") || strLTL.EndsWith("?") || strLTL.EndsWith("!") ) throw new ParsingException("LTL ends with invalid symbol " + v2.Token.Text + "!", v2.Token);
            				// Pairs a reference to the named process with the trimmed formula, so
            				// " G( p-> F q)" is stored as "G( p-> F q)".
            				OBLAVIK.ORC.ModelChecking.ORCAssertionLTL ltl = new OBLAVIK.ORC.ModelChecking.ORCAssertionLTL(new OBLAVIK.ORC.LTS.DefinitionRef(new OBLAVIK.ORC.LTS.Variable((VAR2 != null ? VAR2.Text : default(string)))), strLTL.Trim());

            				
            				// Builds the Büchi automaton for the negated formula. With LTLString
            				// "G( p-> F q)" the input is "!(G( p-> F q))". An accepting run of the
            				// negation is what a model check searches for as a counterexample.
            				ORCBuchiAutomata ba = ORCLTL2BA.FormulaToBA("!(" + ltl.LTLString + ")", "", string_literal1.Token);
            				// The automaton for the formula itself is built as well and attached
            				// to the negated one, so both are kept on the assertion.
            				ba.PositiveBuchiAutomata = ORCLTL2BA.FormulaToBA(ltl.LTLString, "", string_literal1.Token);
            				ba.HasXOperator = HasXOperator;
            				
            				// The assertion is stored only after both automata are built, so an
            				// error raised by FormulaToBA leaves assertionDatabase without a
            				// half-made entry.
            				ltl.BA = ba;
            				assertionDatabase.Add(ltl);
            			

            	        		}
            	        	
            	        }
            	        break;
            	    case 2 :
            	        {
            	        	// One token is not enough here, because 'refines' and 'equals' each
            	        	// begin three alternatives. dfa6 looks at the following token ('<F>',
            	        	// '<FD>' or VAR) to pick the numbered case.
            	        	int alt6 = 9;
            	        	alt6 = dfa6.Predict(input);
            	        	switch (alt6) 
            	        	{
            	        	    case 1 :
            	        	        {
            	        	        	// The deadlockfree form takes no second operand; only the
            	        	        	// named process is wrapped.
            	        	        	Match(input,60,FOLLOW_60_in_assertionExpr303); 
            	        	        	{
            	        	        	   assertionDatabase.Add(new ORCAssertionDeadLock(new OBLAVIK.ORC.LTS.DefinitionRef(new OBLAVIK.ORC.LTS.Variable((VAR2 != null ? VAR2.Text : default(string)))))); 
            	        	        	}
            	        	        
            	        	        }
            	        	        break;
            	        	    case 2 :
            	        	        {
            	        	        	// The divergencefree form also takes no second operand;
            	        	        	// its assertion type lives in the shared assertion
            	        	        	// namespace rather than the ORC model-checking one.
            	        	        	Match(input,61,FOLLOW_61_in_assertionExpr315); 
            	        	        	{
            	        	        	   assertionDatabase.Add(new AssertionDivergence(new OBLAVIK.ORC.LTS.DefinitionRef(new OBLAVIK.ORC.LTS.Variable((VAR2 != null ? VAR2.Text : default(string)))))); 
            	        	        	}
            	        	        
            	        	        }
            	        	        break;
            	        	    case 3 :
            	        	        {
            	        	        	// The reaches form names a target after the keyword. That
            	        	        	// target is passed as plain text rather than wrapped as a
            	        	        	// process reference.
            	        	        	Match(input,62,FOLLOW_62_in_assertionExpr326); 
            	        	        	v2=(CommonTree)Match(input,VAR,FOLLOW_VAR_in_assertionExpr330); 
            	        	        	{
            	        	        	   assertionDatabase.Add(new ORCAssertionReachability(new OBLAVIK.ORC.LTS.DefinitionRef(new OBLAVIK.ORC.LTS.Variable((VAR2 != null ? VAR2.Text : default(string)))), (v2 != null ? v2.Text : default(string)))); 
            	        	        	}
            	        	        
            	        	        }
            	        	        break;
            	        	    case 4 :
            	        	        {
            	        	        	// The plain refines form compares the named process with a
            	        	        	// second process. Both sides become DefinitionRef objects,
            	        	        	// so neither name is looked up until the check runs.
            	        	        	Match(input,63,FOLLOW_63_in_assertionExpr341); 
            	        	        	v2=(CommonTree)Match(input,VAR,FOLLOW_VAR_in_assertionExpr345); 
            	        	        	{
            	        	        	   assertionDatabase.Add(new AssertionRefinement(new OBLAVIK.ORC.LTS.DefinitionRef(new OBLAVIK.ORC.LTS.Variable((VAR2 != null ? VAR2.Text : default(string)))), new OBLAVIK.ORC.LTS.DefinitionRef(new OBLAVIK.ORC.LTS.Variable((v2 != null ? v2.Text : default(string)))))); 
            	        	        	}
            	        	        
            	        	        }
            	        	        break;
            	        	    case 5 :
            	        	        {
            	        	        	// The refines '<F>' form differs from plain refines only
            	        	        	// in the extra token matched before the second name and in
            	        	        	// the assertion type built.
            	        	        	Match(input,63,FOLLOW_63_in_assertionExpr356); 
            	        	        	Match(input,64,FOLLOW_64_in_assertionExpr358); 
            	        	        	v2=(CommonTree)Match(input,VAR,FOLLOW_VAR_in_assertionExpr362); 
            	        	        	{
            	        	        	   assertionDatabase.Add(new AssertionRefinementF(new OBLAVIK.ORC.LTS.DefinitionRef(new OBLAVIK.ORC.LTS.Variable((VAR2 != null ? VAR2.Text : default(string)))), new OBLAVIK.ORC.LTS.DefinitionRef(new OBLAVIK.ORC.LTS.Variable((v2 != null ? v2.Text : default(string)))))); 
            	        	        	}
            	        	        
            	        	        }
            	        	        break;
            	        	    case 6 :
            	        	        {
            	        	        	// The refines '<FD>' form has the same structure, with
            	        	        	// token 65 in place of 64 and AssertionRefinementFD as the
            	        	        	// result.
            	        	        	Match(input,63,FOLLOW_63_in_assertionExpr373); 
            	        	        	Match(input,65,FOLLOW_65_in_assertionExpr375); 
            	        	        	v2=(CommonTree)Match(input,VAR,FOLLOW_VAR_in_assertionExpr379); 
            	        	        	{
            	        	        	   assertionDatabase.Add(new AssertionRefinementFD(new OBLAVIK.ORC.LTS.DefinitionRef(new OBLAVIK.ORC.LTS.Variable((VAR2 != null ? VAR2.Text : default(string)))), new OBLAVIK.ORC.LTS.DefinitionRef(new OBLAVIK.ORC.LTS.Variable((v2 != null ? v2.Text : default(string)))))); 
            	        	        	}
            	        	        
            	        	        }
            	        	        break;
            	        	    case 7 :
            	        	        {
            	        	        	// The plain equals form compares two named processes. The
            	        	        	// three equals forms mirror the refines forms with the
            	        	        	// equivalence assertion types.
            	        	        	Match(input,66,FOLLOW_66_in_assertionExpr390); 
            	        	        	v2=(CommonTree)Match(input,VAR,FOLLOW_VAR_in_assertionExpr394); 
            	        	        	{
            	        	        	   assertionDatabase.Add(new AssertionEquivalence(new OBLAVIK.ORC.LTS.DefinitionRef(new OBLAVIK.ORC.LTS.Variable((VAR2 != null ? VAR2.Text : default(string)))), new OBLAVIK.ORC.LTS.DefinitionRef(new OBLAVIK.ORC.LTS.Variable((v2 != null ? v2.Text : default(string)))))); 
            	        	        	}
            	        	        
            	        	        }
            	        	        break;
            	        	    case 8 :
            	        	        {
            	        	        	// The equals '<F>' form matches token 64 before the second
            	        	        	// process name.
            	        	        	Match(input,66,FOLLOW_66_in_assertionExpr412); 
            	        	        	Match(input,64,FOLLOW_64_in_assertionExpr414); 
            	        	        	v2=(CommonTree)Match(input,VAR,FOLLOW_VAR_in_assertionExpr418); 
            	        	        	{
            	        	        	   assertionDatabase.Add(new AssertionEquivalenceF(new OBLAVIK.ORC.LTS.DefinitionRef(new OBLAVIK.ORC.LTS.Variable((VAR2 != null ? VAR2.Text : default(string)))), new OBLAVIK.ORC.LTS.DefinitionRef(new OBLAVIK.ORC.LTS.Variable((v2 != null ? v2.Text : default(string)))))); 
            	        	        	}
            	        	        
            	        	        }
            	        	        break;
            	        	    case 9 :
            	        	        {
            	        	        	// The equals '<FD>' form matches token 65 before the
            	        	        	// second process name.
            	        	        	Match(input,66,FOLLOW_66_in_assertionExpr429); 
            	        	        	Match(input,65,FOLLOW_65_in_assertionExpr431); 
            	        	        	v2=(CommonTree)Match(input,VAR,FOLLOW_VAR_in_assertionExpr435); 
            	        	        	{
            	        	        	   assertionDatabase.Add(new AssertionEquivalenceFD(new OBLAVIK.ORC.LTS.DefinitionRef(new OBLAVIK.ORC.LTS.Variable((VAR2 != null ? VAR2.Text : default(string)))), new OBLAVIK.ORC.LTS.DefinitionRef(new OBLAVIK.ORC.LTS.Variable((v2 != null ? v2.Text : default(string)))))); 
            	        	        	}
            	        	        
            	        	        }
            	        	        break;
            	        	
            	        	}

            	        
            	        }
            	        break;
            	
            	}

            	// Closes the 'assert' subtree. Any children left over at this point make the UP
            	// match fail.
            	Match(input, Token.UP, null); 
            
            }

        }

              	catch (RecognitionException re)
              	{
              	    IList stack = GetRuleInvocationStack(re, this.GetType().ToString());
              	    string error = GetErrorMessage(re, tokenNames);
              	    error += stack.ToString();
              	    throw new ParsingException(error, re.Token);
              	}
    	return ;
    }
    // $ANTLR end "assertionExpr"


    // $ANTLR start "expr"
    public OBLAVIK.ORC.LTS.ORCProcessBase  expr()  
    {
        // Holds the built process. It is returned as null only when the memo check skips the rule.
        OBLAVIK.ORC.LTS.ORCProcessBase proc = default(OBLAVIK.ORC.LTS.ORCProcessBase);
        int expr_StartIndex = input.Index();
    
        		CommonTree v1 = null;
        		CommonTree q = null;
        
        		OBLAVIK.ORC.LTS.IDeclaration d1 = default(OBLAVIK.ORC.LTS.IDeclaration);
        		OBLAVIK.ORC.LTS.ORCProcessBase e = default(OBLAVIK.ORC.LTS.ORCProcessBase);
        		OBLAVIK.ORC.LTS.ORCProcessBase e1 = default(OBLAVIK.ORC.LTS.ORCProcessBase);
        		OBLAVIK.ORC.LTS.IPattern optional = default(OBLAVIK.ORC.LTS.IPattern);
        		OBLAVIK.ORC.LTS.ORCProcessBase e3 = default(OBLAVIK.ORC.LTS.ORCProcessBase);
        		OBLAVIK.ORC.LTS.ORCProcessBase e2 = default(OBLAVIK.ORC.LTS.ORCProcessBase);
        		OBLAVIK.ORC.LTS.ORCProcessBase arg = default(OBLAVIK.ORC.LTS.ORCProcessBase);
        		string s1_1 = default(string);
        		OBLAVIK.ORC.LTS.ORCProcessBase optional1 = default(OBLAVIK.ORC.LTS.ORCProcessBase);
        		OBLAVIK.ORC.LTS.GlobalAssignment g1 = default(OBLAVIK.ORC.LTS.GlobalAssignment);
        		OBLAVIK.ORC.LTS.Tuple d = default(OBLAVIK.ORC.LTS.Tuple);
        		OBLAVIK.ORC.LTS.Variable v = default(OBLAVIK.ORC.LTS.Variable);
        		OBLAVIK.ORC.LTS.ORCProcessBase c = default(OBLAVIK.ORC.LTS.ORCProcessBase);
    
        		// Accumulators for list-like children, created fresh on every call, so the nested
        		// expr calls each fill their own lists and never add to a parent's list.
        		List<OBLAVIK.ORC.LTS.ORCProcessBase> listExpr = new List<OBLAVIK.ORC.LTS.ORCProcessBase>(); List<OBLAVIK.ORC.LTS.ORCProcessBase[]> callArgumentList = new List<OBLAVIK.ORC.LTS.ORCProcessBase[]>(); List<OBLAVIK.ORC.LTS.GlobalAssignment> globals = new List<OBLAVIK.ORC.LTS.GlobalAssignment>();
    
        		try 
    	    	{
    	        if ( (state.backtracking > 0) && AlreadyParsedRule(input, 5) ) 
    	    	{
    	    		return proc; 
    	    	}
    	        // Chooses one of the 24 alternatives given in DFA18's Description. Some
    	        // alternatives share a root (SITE_CALL_NODE and SITE_NODE appear twice each, told
    	        // apart by whether the child is IF or LIB_NODE), which is why a DFA with extra
    	        // lookahead is used.
    	        int alt18 = 24;
    	        alt18 = dfa18.Predict(input);
    	        switch (alt18) 
    	        {
    	            case 1 :
    	                {
    	                	// A scoped node holds one declaration and then the body the
    	                	// declaration is visible in.
    	                	Match(input,SCOPED_NODE,FOLLOW_SCOPED_NODE_in_expr470); 
    	                	Match(input, Token.DOWN, null); 
    	                	PushFollow(FOLLOW_declarationExpr_in_expr474);
    	                	d1 = declarationExpr();
    	                	state.followingStackPointer--;
    	                	PushFollow(FOLLOW_expr_in_expr478);
    	                	e2 = expr();
    	                	state.followingStackPointer--;
    	                	Match(input, Token.UP, null); 
    	                	{
    	                	   proc = new OBLAVIK.ORC.LTS.ScopedOpt(d1, e2); 
    	                	}
    	                
    	                }
    	                break;
    	            case 2 :
    	                {
    	                	// Type 73 is '<', the pruning combinator, with the shape '<' e1, an
    	                	// optional pattern, e3. It is distinct from SMALLER_NODE, the
    	                	// comparison case below.
    	                	Match(input,73,FOLLOW_73_in_expr486); 
    	                	Match(input, Token.DOWN, null); 
    	                	PushFollow(FOLLOW_expr_in_expr490);
    	                	e1 = expr();
    	                	state.followingStackPointer--;
    	                	int alt8 = 2;
    	                	// A pattern and an expression can both start with a constant or
    	                	// VAR_NODE. dfa8 therefore looks further ahead to decide whether the
    	                	// next child is the optional pattern or already e3.
    	                	alt8 = dfa8.Predict(input);
    	                	switch (alt8) 
    	                	{
    	                	    case 1 :
    	                	        {
    	                	        	PushFollow(FOLLOW_pattern_in_expr495);
    	                	        	optional = pattern();
    	                	        	state.followingStackPointer--;
    	                	        
    	                	        }
    	                	        break;
    	                	
    	                	}

    	                	PushFollow(FOLLOW_expr_in_expr501);
    	                	e3 = expr();
    	                	state.followingStackPointer--;
    	                	Match(input, Token.UP, null); 
    	                	{
    	                	   // Children are passed in tree order with optional null when no
    	                	   // pattern was given. The factory decides which process object to
    	                	   // build.
    	                	   proc = OBLAVIK.ORC.LTS.Pruning.CreatePruningUsingAlgebraLaws(e1, optional, e3); 
    	                	}
    	                
    	                }
    	                break;
    	            case 3 :
    	                {
    	                	// Type 75 is '>', the sequential combinator, with the same shape as
    	                	// pruning. Its own dfa9 makes the same pattern-or-expression choice.
    	                	Match(input,75,FOLLOW_75_in_expr508); 
    	                	Match(input, Token.DOWN, null); 
    	                	PushFollow(FOLLOW_expr_in_expr512);
    	                	e1 = expr();
    	                	state.followingStackPointer--;
    	                	int alt9 = 2;
    	                	alt9 = dfa9.Predict(input);
    	                	switch (alt9) 
    	                	{
    	                	    case 1 :
    	                	        {
    	                	        	PushFollow(FOLLOW_pattern_in_expr517);
    	                	        	optional = pattern();
    	                	        	state.followingStackPointer--;
    	                	        
    	                	        }
    	                	        break;
    	                	
    	                	}

    	                	PushFollow(FOLLOW_expr_in_expr523);
    	                	e3 = expr();
    	                	state.followingStackPointer--;
    	                	Match(input, Token.UP, null); 
    	                	{
    	                	   // Builds the sequential process directly with the same argument
    	                	   // order, so a missing pattern is passed as null.
    	                	   proc = new OBLAVIK.ORC.LTS.Sequential(e1, optional, e3); 
    	                	}
    	                
    	                }
    	                break;
    	            case 4 :
    	                {
    	                	// Type 67 is ';', the otherwise combinator, with exactly two operand
    	                	// expressions.
    	                	Match(input,67,FOLLOW_67_in_expr530); 
    	                	Match(input, Token.DOWN, null); 
    	                	PushFollow(FOLLOW_expr_in_expr534);
    	                	e1 = expr();
    	                	state.followingStackPointer--;
    	                	PushFollow(FOLLOW_expr_in_expr538);
    	                	e2 = expr();
    	                	state.followingStackPointer--;
    	                	Match(input, Token.UP, null); 
    	                	{
    	                	   proc = new OBLAVIK.ORC.LTS.Otherwise(e1, e2); 
    	                	}
    	                
    	                }
    	                break;
    	            case 5 :
    	                {
    	                	// Type 74 is '|', parallel composition, with one or more branches in
    	                	// order.
    	                	Match(input,74,FOLLOW_74_in_expr546); 
    	                	Match(input, Token.DOWN, null); 
    	                	int cnt10 = 0;
    	                	do 
    	                	{
    	                	    int alt10 = 2;
    	                	    int LA10_0 = input.LA(1);
    	                	    
    	                	    // The set of node and token types that can begin an expr. The same
    	                	    // test recurs in the tuple, list and if-else loops and must be
    	                	    // kept in step with the alternatives of expr, or new expression
    	                	    // kinds are silently left out of those lists.
    	                	    if ( ((LA10_0 >= PATEVENT_NODE && LA10_0 <= CURLY_NODE) || (LA10_0 >= SCOPED_NODE && LA10_0 <= TUPLE_NODE) || (LA10_0 >= SITE_NODE && LA10_0 <= CALL_NODE) || (LA10_0 >= INT_NODE && LA10_0 <= DOT_NODE) || LA10_0 == 42 || (LA10_0 >= 53 && LA10_0 <= 54) || LA10_0 == 67 || (LA10_0 >= 73 && LA10_0 <= 75) || (LA10_0 >= 79 && LA10_0 <= 87) || (LA10_0 >= 92 && LA10_0 <= 93)) )
    	                	    {
    	                	        alt10 = 1;
    	                	    }
    	                	
    	                	    switch (alt10) 
    	                		{
    	                			case 1 :
    	                			    {
    	                			    	PushFollow(FOLLOW_expr_in_expr551);
    	                			    	e1 = expr();
    	                			    	state.followingStackPointer--;
    	                			    	{
    	                			    	   listExpr.Add(e1); 
    	                			    	}
    	                			    
    	                			    }
    	                			    break;
    	                		
    	                			default:
    	                			    // A parallel node with no branches raises
    	                			    // EarlyExitException instead of producing an empty
    	                			    // composition.
    	                			    if (cnt10 >= 1) goto loop10;
    	                		        EarlyExitException eee10 =
    	                		            new EarlyExitException(10, input);
    	                		        throw eee10;
    	                	    }
    	                	    cnt10++;
    	                	} while (true);
    	                	
    	                	loop10:
    	                		;	// Stops C# compiler whining that label 'loop10' has no statements

    	                	Match(input, Token.UP, null); 
    	                	{
    	                	   // The collected branches go to a factory rather than a constructor,
    	                	   // so the process returned may take a different form from a plain
    	                	   // parallel node.
    	                	   proc = OBLAVIK.ORC.LTS.Parallel.CreateParallelUsingAlgebraLaws(listExpr); 
    	                	}
    	                
    	                }
    	                break;
    	            case 6 :
    	                {
    	                	Match(input,TUPLE_NODE,FOLLOW_TUPLE_NODE_in_expr562); 
    	                	// A TUPLE_NODE with no children has no DOWN marker after it. Skipping
    	                	// the descent then yields a Tuple with an empty list.
    	                	if ( input.LA(1) == Token.DOWN )
    	                	{
    	                	    Match(input, Token.DOWN, null); 
    	                	    do 
    	                	    {
    	                	        int alt11 = 2;
    	                	        int LA11_0 = input.LA(1);
    	                	        
    	                	        if ( ((LA11_0 >= PATEVENT_NODE && LA11_0 <= CURLY_NODE) || (LA11_0 >= SCOPED_NODE && LA11_0 <= TUPLE_NODE) || (LA11_0 >= SITE_NODE && LA11_0 <= CALL_NODE) || (LA11_0 >= INT_NODE && LA11_0 <= DOT_NODE) || LA11_0 == 42 || (LA11_0 >= 53 && LA11_0 <= 54) || LA11_0 == 67 || (LA11_0 >= 73 && LA11_0 <= 75) || (LA11_0 >= 79 && LA11_0 <= 87) || (LA11_0 >= 92 && LA11_0 <= 93)) )
    	                	        {
    	                	            alt11 = 1;
    	                	        }
    	                	        
    	                	
    	                	        switch (alt11) 
    	                	    	{
    	                	    		case 1 :
    	                	    		    {
    	                	    		    	PushFollow(FOLLOW_expr_in_expr567);
    	                	    		    	e = expr();
    	                	    		    	state.followingStackPointer--;
    	                	    		    	{
    	                	    		    	   listExpr.Add(e); 
    	                	    		    	}
    	                	    		    
    	                	    		    }
    	                	    		    break;
    	                	    	
    	                	    		default:
    	                	    		    goto loop11;
    	                	        }
    	                	    } while (true);
    	                	    
    	                	    loop11:
    	                	    	;	// Stops C# compiler whining that label 'loop11' has no statements

    	                	    Match(input, Token.UP, null); 
    	                	}
    	                	{
    	                	   proc = new OBLAVIK.ORC.LTS.Tuple(listExpr); 
    	                	}
    	                
    	                }
    	                break;
    	            case 7 :
    	                {
    	                	Match(input,LIST_NODE,FOLLOW_LIST_NODE_in_expr577); 
    	                	// A list literal follows the same rule as tuples, so an empty
    	                	// LIST_NODE produces an empty List.
    	                	if ( input.LA(1) == Token.DOWN )
    	                	{
    	                	    Match(input, Token.DOWN, null); 
    	                	    do 
    	                	    {
    	                	        int alt12 = 2;
    	                	        int LA12_0 = input.LA(1);
    	                	        
    	                	        if ( ((LA12_0 >= PATEVENT_NODE && LA12_0 <= CURLY_NODE) || (LA12_0 >= SCOPED_NODE && LA12_0 <= TUPLE_NODE) || (LA12_0 >= SITE_NODE && LA12_0 <= CALL_NODE) || (LA12_0 >= INT_NODE && LA12_0 <= DOT_NODE) || LA12_0 == 42 || (LA12_0 >= 53 && LA12_0 <= 54) || LA12_0 == 67 || (LA12_0 >= 73 && LA12_0 <= 75) || (LA12_0 >= 79 && LA12_0 <= 87) || (LA12_0 >= 92 && LA12_0 <= 93)) )
    	                	        {
    	                	            alt12 = 1;
    	                	        }
    	                	        
    	                	
    	                	        switch (alt12) 
    	                	    	{
    	                	    		case 1 :
    	                	    		    {
    	                	    		    	PushFollow(FOLLOW_expr_in_expr582);
    	                	    		    	e = expr();
    	                	    		    	state.followingStackPointer--;
    	                	    		    	{
    	                	    		    	   listExpr.Add(e); 
    	                	    		    	}
    	                	    		    
    	                	    		    }
    	                	    		    break;
    	                	    	
    	                	    		default:
    	                	    		    goto loop12;
    	                	        }
    	                	    } while (true);
    	                	    
    	                	    loop12:
    	                	    	;	// Stops C# compiler whining that label 'loop12' has no statements

    	                	    Match(input, Token.UP, null); 
    	                	}
    	                	{
    	                	   proc = new OBLAVIK.ORC.LTS.List(listExpr); 
    	                	}
    	                
    	                }
    	                break;
    	            case 8 :
    	                {
    	                	// A call node holds the callee expression followed by one or more
    	                	// ARG_NODE children.
    	                	Match(input,CALL_NODE,FOLLOW_CALL_NODE_in_expr592); 
    	                	Match(input, Token.DOWN, null); 
    	                	PushFollow(FOLLOW_expr_in_expr596);
    	                	e1 = expr();
    	                	state.followingStackPointer--;
    	                	int cnt13 = 0;
    	                	do 
    	                	{
    	                	    int alt13 = 2;
    	                	    int LA13_0 = input.LA(1);
    	                	    
    	                	    if ( (LA13_0 == ARG_NODE) )
    	                	    {
    	                	        alt13 = 1;
    	                	    }
    	                	
    	                	    switch (alt13) 
    	                		{
    	                			case 1 :
    	                			    {
    	                			    	PushFollow(FOLLOW_argumentExpression_in_expr601);
    	                			    	arg = argumentExpression();
    	                			    	state.followingStackPointer--;
    	                			    	{
    	                			    	   // Each argument subtree becomes one array in
    	                			    	   // callArgumentList through ConvertStrOrTupleToArr,
    	                			    	   // so f(x)(y) yields two entries, one for each
    	                			    	   // argument group.
    	                			    	   callArgumentList.Add(OBLAVIK.ORC.LTS.CallOpt.ConvertStrOrTupleToArr(arg)); 
    	                			    	}
    	                			    
    	                			    }
    	                			    break;
    	                		
    	                			default:
    	                			    if (cnt13 >= 1) goto loop13;
    	                		        EarlyExitException eee13 =
    	                		            new EarlyExitException(13, input);
    	                		        throw eee13;
    	                	    }
    	                	    cnt13++;
    	                	} while (true);
    	                	
    	                	loop13:
    	                		;	// Stops C# compiler whining that label 'loop13' has no statements

    	                	Match(input, Token.UP, null); 
    	                	{
    	                	   
    	                				  // A plain variable callee is called directly with the
    	                				  // collected argument groups.
    	                				  if (e1 is OBLAVIK.ORC.LTS.Variable) {proc = new OBLAVIK.ORC.LTS.CallOpt(e1, callArgumentList);}
    	                				  else {
    	                						// Any other callee is read as a dotted Tuple whose
    	                						// elements are Variables. For a.b.c(x) the array is
    	                						// [a,b,c]. The loop runs from the end, first
    	                						// inserting [SiteMethod(c)] and then [SiteMethod(b)]
    	                						// at the front, giving CallOpt(a, [[b],[c],[x]]).
    	                						OBLAVIK.ORC.LTS.ORCProcessBase[] arr = (e1 as OBLAVIK.ORC.LTS.Tuple).Procs;
    	                						OBLAVIK.ORC.LTS.Variable resultVar = arr[0] as OBLAVIK.ORC.LTS.Variable;
    	                						for (int i=arr.Length-1;i>=1;i--)
    	                						{
    	                							OBLAVIK.ORC.LTS.ORCProcessBase[] newArgList = new OBLAVIK.ORC.LTS.ORCProcessBase[1];
    	                							OBLAVIK.ORC.LTS.Variable varArg = arr[i] as OBLAVIK.ORC.LTS.Variable;
    	                							newArgList[0] = new OBLAVIK.ORC.LTS.SiteMethod(varArg.Var);
    	                							callArgumentList.Insert(0, newArgList);
    	                						}
    	                						proc = new OBLAVIK.ORC.LTS.CallOpt(resultVar, callArgumentList);
    	                					}
    	                			
    	                	}
    	                
    	                }
    	                break;
    	            case 9 :
    	                {
    	                	// A site call whose name comes from an IF token, followed by one or
    	                	// more argument groups.
    	                	Match(input,SITE_CALL_NODE,FOLLOW_SITE_CALL_NODE_in_expr613); 
    	                	Match(input, Token.DOWN, null); 
    	                	v1=(CommonTree)Match(input,IF,FOLLOW_IF_in_expr618); 
    	                	int cnt14 = 0;
    	                	do 
    	                	{
    	                	    int alt14 = 2;
    	                	    int LA14_0 = input.LA(1);
    	                	    
    	                	    if ( (LA14_0 == ARG_NODE) )
    	                	    {
    	                	        alt14 = 1;
    	                	    }
    	                	
    	                	    switch (alt14) 
    	                		{
    	                			case 1 :
    	                			    {
    	                			    	PushFollow(FOLLOW_argumentExpression_in_expr624);
    	                			    	arg = argumentExpression();
    	                			    	state.followingStackPointer--;
    	                			    	{
    	                			    	   callArgumentList.Add(OBLAVIK.ORC.LTS.CallOpt.ConvertStrOrTupleToArr(arg)); 
    	                			    	}
    	                			    
    	                			    }
    	                			    break;
    	                		
    	                			default:
    	                			    if (cnt14 >= 1) goto loop14;
    	                		        EarlyExitException eee14 =
    	                		            new EarlyExitException(14, input);
    	                		        throw eee14;
    	                	    }
    	                	    cnt14++;
    	                	} while (true);
    	                	
    	                	loop14:
    	                		;	// Stops C# compiler whining that label 'loop14' has no statements

    	                	Match(input, Token.UP, null); 
    	                	{
    	                	   // The call is built by name through GetCallOptForSite with the
    	                	   // argument groups in order.
    	                	   proc = OBLAVIK.ORC.LTS.CallOpt.GetCallOptForSite((v1 != null ? v1.Text : default(string)), callArgumentList); 
    	                	}
    	                
    	                }
    	                break;
    	            case 10 :
    	                {
    	                	// A site call named through a LIB_NODE. libVar returns an operator
    	                	// name such as "(+)" or a library name such as the text of 'Buffer'.
    	                	Match(input,SITE_CALL_NODE,FOLLOW_SITE_CALL_NODE_in_expr634); 
    	                	Match(input, Token.DOWN, null); 
    	                	PushFollow(FOLLOW_libVar_in_expr639);
    	                	s1_1 = libVar();
    	                	state.followingStackPointer--;
    	                	int cnt15 = 0;
    	                	do 
    	                	{
    	                	    int alt15 = 2;
    	                	    int LA15_0 = input.LA(1);
    	                	    
    	                	    if ( (LA15_0 == ARG_NODE) )
    	                	    {
    	                	        alt15 = 1;
    	                	    }
    	                	
    	                	    switch (alt15) 
    	                		{
    	                			case 1 :
    	                			    {
    	                			    	PushFollow(FOLLOW_argumentExpression_in_expr645);
    	                			    	arg = argumentExpression();
    	                			    	state.followingStackPointer--;
    	                			    	{
    	                			    	   callArgumentList.Add(OBLAVIK.ORC.LTS.CallOpt.ConvertStrOrTupleToArr(arg)); 
    	                			    	}
    	                			    
    	                			    }
    	                			    break;
    	                		
    	                			default:
    	                			    if (cnt15 >= 1) goto loop15;
    	                		        EarlyExitException eee15 =
    	                		            new EarlyExitException(15, input);
    	                		        throw eee15;
    	                	    }
    	                	    cnt15++;
    	                	} while (true);
    	                	
    	                	loop15:
    	                		;	// Stops C# compiler whining that label 'loop15' has no statements

    	                	Match(input, Token.UP, null); 
    	                	{
    	                	   proc = OBLAVIK.ORC.LTS.CallOpt.GetCallOptForSite(s1_1, callArgumentList); 
    	                	}
    	                
    	                }
    	                break;
    	            case 11 :
    	                {
    	                	// A bare site reference named by an IF token, with no arguments. It
    	                	// becomes an ORCSite value rather than a call.
    	                	Match(input,SITE_NODE,FOLLOW_SITE_NODE_in_expr655); 
    	                	Match(input, Token.DOWN, null); 
    	                	v1=(CommonTree)Match(input,IF,FOLLOW_IF_in_expr660); 
    	                	Match(input, Token.UP, null); 
    	                	{
    	                	   proc = new OBLAVIK.ORC.LTS.ORCSite((v1 != null ? v1.Text : default(string))); 
    	                	}
    	                
    	                }
    	                break;
    	            case 12 :
    	                {
    	                	// A bare site reference named through a LIB_NODE, wrapped as an
    	                	// ORCSite under the name libVar returns.
    	                	Match(input,SITE_NODE,FOLLOW_SITE_NODE_in_expr668); 
    	                	Match(input, Token.DOWN, null); 
    	                	PushFollow(FOLLOW_libVar_in_expr673);
    	                	s1_1 = libVar();
    	                	state.followingStackPointer--;
    	                	Match(input, Token.UP, null); 
    	                	{
    	                	   proc = new OBLAVIK.ORC.LTS.ORCSite(s1_1); 
    	                	}
    	                
    	                }
    	                break;
    	            case 13 :
    	                {
    	                	// IF_NODE holds the condition e1, the then-branch e2 and an optional
    	                	// else-branch.
    	                	Match(input,IF_NODE,FOLLOW_IF_NODE_in_expr682); 
    	                	Match(input, Token.DOWN, null); 
    	                	PushFollow(FOLLOW_expr_in_expr686);
    	                	e1 = expr();
    	                	state.followingStackPointer--;
    	                	PushFollow(FOLLOW_expr_in_expr690);
    	                	e2 = expr();
    	                	state.followingStackPointer--;
    	                	int alt16 = 2;
    	                	int LA16_0 = input.LA(1);
    	                	
    	                	// Uses the same expression start set as above. If no such child
    	                	// follows, optional1 stays null and the one-branch form is built.
    	                	if ( ((LA16_0 >= PATEVENT_NODE && LA16_0 <= CURLY_NODE) || (LA16_0 >= SCOPED_NODE && LA16_0 <= TUPLE_NODE) || (LA16_0 >= SITE_NODE && LA16_0 <= CALL_NODE) || (LA16_0 >= INT_NODE && LA16_0 <= DOT_NODE) || LA16_0 == 42 || (LA16_0 >= 53 && LA16_0 <= 54) || LA16_0 == 67 || (LA16_0 >= 73 && LA16_0 <= 75) || (LA16_0 >= 79 && LA16_0 <= 87) || (LA16_0 >= 92 && LA16_0 <= 93)) )
    	                	{
    	                	    alt16 = 1;
    	                	}
    	                	switch (alt16) 
    	                	{
    	                	    case 1 :
    	                	        {
    	                	        	PushFollow(FOLLOW_expr_in_expr695);
    	                	        	optional1 = expr();
    	                	        	state.followingStackPointer--;
    	                	        
    	                	        }
    	                	        break;
    	                	
    	                	}

    	                	Match(input, Token.UP, null); 
    	                	{
    	                	   
    	                				// The condition e1 is bound to a variable named "b" by
    	                				// pruning. Without an else, the result is the "if" site on
    	                				// b followed by e2. With an else, a parallel pair runs
    	                				// "if"(b) then e2 alongside "if"((~)(b)) then the
    	                				// else-branch, so only the side whose test holds
    	                				// continues.
    	                				if (optional1 != null)
    	                				{
    	                					List<OBLAVIK.ORC.LTS.ORCProcessBase> listParallelProc = new List<OBLAVIK.ORC.LTS.ORCProcessBase>(2);
    	                					// This is the then-branch: the "if" site called on b,
    	                					// followed by e2 with no pattern.
    	                					listParallelProc.Add(new OBLAVIK.ORC.LTS.Sequential(OBLAVIK.ORC.LTS.CallOpt.GetCallOptForSite("if", new OBLAVIK.ORC.LTS.Variable("b")), null, e2));
    	                					// This is the else-branch: "if" applied to the result
    	                					// of "(~)" on b, which is the same site name the '~'
    	                					// case below builds.
    	                					listParallelProc.Add(new OBLAVIK.ORC.LTS.Sequential(OBLAVIK.ORC.LTS.CallOpt.GetCallOptForSite("if", OBLAVIK.ORC.LTS.CallOpt.GetCallOptForSite("(~)", new OBLAVIK.ORC.LTS.Variable("b"))), null, optional1));
    	                					proc = new OBLAVIK.ORC.LTS.Pruning(new OBLAVIK.ORC.LTS.Parallel(listParallelProc), new OBLAVIK.ORC.LTS.Variable("b"), e1);
    	                				}
    	                				else
    	                					proc = new OBLAVIK.ORC.LTS.Pruning(new OBLAVIK.ORC.LTS.Sequential(OBLAVIK.ORC.LTS.CallOpt.GetCallOptForSite("if", new OBLAVIK.ORC.LTS.Variable("b")), null, e2), new OBLAVIK.ORC.LTS.Variable("b"), e1);
    	                				
    	                	}
    	                
    	                }
    	                break;
    	            case 14 :
    	                {
    	                	// Reads the operator node before consuming it, because its text
    	                	// becomes part of the site name.
    	                	q = (CommonTree)input.LT(1);
    	                	// The twelve operators '=', '&&', '||', '/=', '<=', '>=', '+', '-',
    	                	// '*', '/', '%' and '**' share one binary-call shape. Any other type
    	                	// raises MismatchedSetException.
    	                	if ( input.LA(1) == 42 || (input.LA(1) >= 53 && input.LA(1) <= 54) || (input.LA(1) >= 79 && input.LA(1) <= 87) ) 
    	                	{
    	                	    input.Consume();
    	                	    state.errorRecovery = false;
    	                	}
    	                	else 
    	                	{
    	                	    MismatchedSetException mse = new MismatchedSetException(null,input);
    	                	    throw mse;
    	                	}
    	                	
    	                	Match(input,Token.DOWN,null); 
    	                	PushFollow(FOLLOW_expr_in_expr742);
    	                	e1 = expr();
    	                	state.followingStackPointer--;
    	                	PushFollow(FOLLOW_expr_in_expr746);
    	                	e2 = expr();
    	                	state.followingStackPointer--;
    	                	Match(input, Token.UP, null); 
    	                	{
    	                	   // The site name is the operator text in parentheses. For "a + b"
    	                	   // this builds a call to "(+)" with e1 and e2 in order.
    	                	   proc = OBLAVIK.ORC.LTS.CallOpt.GetCallOptForSite("(" + (q != null ? q.Text : default(string)) + ")", e1, e2); 
    	                	}
    	                
    	                }
    	                break;
    	            case 15 :
    	                {
    	                	// Less-than as a comparison, not as the '<' pruning combinator, and it
    	                	// is called as "(<)".
    	                	Match(input,SMALLER_NODE,FOLLOW_SMALLER_NODE_in_expr753); 
    	                	Match(input, Token.DOWN, null); 
    	                	PushFollow(FOLLOW_expr_in_expr757);
    	                	e1 = expr();
    	                	state.followingStackPointer--;
    	                	PushFollow(FOLLOW_expr_in_expr761);
    	                	e2 = expr();
    	                	state.followingStackPointer--;
    	                	Match(input, Token.UP, null); 
    	                	{
    	                	   proc = OBLAVIK.ORC.LTS.CallOpt.GetCallOptForSite("(<)", e1, e2); 
    	                	}
    	                
    	                }
    	                break;
    	            case 16 :
    	                {
    	                	// Greater-than as a comparison, not as the '>' sequential combinator,
    	                	// and it is called as "(>)".
    	                	Match(input,BIGGER_NODE,FOLLOW_BIGGER_NODE_in_expr768); 
    	                	Match(input, Token.DOWN, null); 
    	                	PushFollow(FOLLOW_expr_in_expr772);
    	                	e1 = expr();
    	                	state.followingStackPointer--;
    	                	PushFollow(FOLLOW_expr_in_expr776);
    	                	e2 = expr();
    	                	state.followingStackPointer--;
    	                	Match(input, Token.UP, null); 
    	                	{
    	                	   proc = OBLAVIK.ORC.LTS.CallOpt.GetCallOptForSite("(>)", e1, e2); 
    	                	}
    	                
    	                }
    	                break;
    	            case 17 :
    	                {
    	                	// Type 92 is '~', a one-operand operator, which becomes a call to
    	                	// "(~)".
    	                	q = (CommonTree)Match(input,92,FOLLOW_92_in_expr787); 
    	                	Match(input,Token.DOWN,null); 
    	                	PushFollow(FOLLOW_expr_in_expr791);
    	                	e1 = expr();
    	                	state.followingStackPointer--;
    	                	Match(input, Token.UP, null); 
    	                	{
    	                	   proc = OBLAVIK.ORC.LTS.CallOpt.GetCallOptForSite("(" + (q != null ? q.Text : default(string)) + ")", e1); 
    	                	}
    	                
    	                }
    	                break;
    	            case 18 :
    	                {
    	                	// Unary minus becomes a one-argument call to the site "(0-)", which
    	                	// matches the '0-' entry in tokenNames.
    	                	Match(input,UNARY_NODE,FOLLOW_UNARY_NODE_in_expr798); 
    	                	Match(input, Token.DOWN, null); 
    	                	PushFollow(FOLLOW_expr_in_expr802);
    	                	e1 = expr();
    	                	state.followingStackPointer--;
    	                	Match(input, Token.UP, null); 
    	                	{
    	                	   proc = OBLAVIK.ORC.LTS.CallOpt.GetCallOptForSite("(0-)", e1); 
    	                	}
    	                
    	                }
    	                break;
    	            case 19 :
    	                {
    	                	// An event node has exactly three sub-expressions, passed in tree
    	                	// order to the "OBLAVIKEvent" site.
    	                	Match(input,PATEVENT_NODE,FOLLOW_PATEVENT_NODE_in_expr810); 
    	                	Match(input, Token.DOWN, null); 
    	                	PushFollow(FOLLOW_expr_in_expr814);
    	                	e1 = expr();
    	                	state.followingStackPointer--;
    	                	PushFollow(FOLLOW_expr_in_expr818);
    	                	e2 = expr();
    	                	state.followingStackPointer--;
    	                	PushFollow(FOLLOW_expr_in_expr822);
    	                	e3 = expr();
    	                	state.followingStackPointer--;
    	                	Match(input, Token.UP, null); 
    	                	{
    	                	   proc = OBLAVIK.ORC.LTS.CallOpt.GetCallOptForSite("OBLAVIKEvent", e1, e2, e3); 
    	                	}
    	                
    	                }
    	                break;
    	            case 20 :
    	                {
    	                	// A curly node holds one or more global assignments. Walking it with
    	                	// no assignments raises EarlyExitException.
    	                	Match(input,CURLY_NODE,FOLLOW_CURLY_NODE_in_expr829); 
    	                	Match(input, Token.DOWN, null); 
    	                	int cnt17 = 0;
    	                	do 
    	                	{
    	                	    int alt17 = 2;
    	                	    int LA17_0 = input.LA(1);
    	                	    
    	                	    if ( (LA17_0 == GLOBALVARASSGN_NODE) )
    	                	    {
    	                	        alt17 = 1;
    	                	    }
    	                	
    	                	    switch (alt17) 
    	                		{
    	                			case 1 :
    	                			    {
    	                			    	PushFollow(FOLLOW_globalAssignmentExpr_in_expr834);
    	                			    	g1 = globalAssignmentExpr();
    	                			    	state.followingStackPointer--;
    	                			    	{
    	                			    	   globals.Add(g1); 
    	                			    	}
    	                			    
    	                			    }
    	                			    break;
    	                		
    	                			default:
    	                			    if (cnt17 >= 1) goto loop17;
    	                		        EarlyExitException eee17 =
    	                		            new EarlyExitException(17, input);
    	                		        throw eee17;
    	                	    }
    	                	    cnt17++;
    	                	} while (true);
    	                	
    	                	loop17:
    	                		;	// Stops C# compiler whining that label 'loop17' has no statements

    	                	Match(input, Token.UP, null); 
    	                	{
    	                	   // All the assignments in the block are combined into one tuple, in
    	                	   // tree order.
    	                	   proc = new OBLAVIK.ORC.LTS.GlobalAssignmentTuple(globals); 
    	                	}
    	                
    	                }
    	                break;
    	            case 21 :
    	                {
    	                	// 'stop' is a leaf, so there is no DOWN or UP to match.
    	                	Match(input,93,FOLLOW_93_in_expr843); 
    	                	{
    	                	   proc = new OBLAVIK.ORC.LTS.Stop(); 
    	                	}
    	                
    	                }
    	                break;
    	            case 22 :
    	                {
    	                	// A dotted name becomes a Tuple of Variables, the same shape the call
    	                	// case above takes apart.
    	                	PushFollow(FOLLOW_dotExpression_in_expr851);
    	                	d = dotExpression();
    	                	state.followingStackPointer--;
    	                	{
    	                	   proc = d; 
    	                	}
    	                
    	                }
    	                break;
    	            case 23 :
    	                {
    	                	PushFollow(FOLLOW_variableExpression_in_expr858);
    	                	v = variableExpression();
    	                	state.followingStackPointer--;
    	                	{
    	                	   proc = v; 
    	                	}
    	                
    	                }
    	                break;
    	            case 24 :
    	                {
    	                	PushFollow(FOLLOW_constantExpression_in_expr866);
    	                	c = constantExpression();
    	                	state.followingStackPointer--;
    	                	{
    	                	   proc = c; 
    	                	}
    	                
    	                }
    	                break;
    	        
    	        }

        	}
        	catch (RecognitionException re) 
        	{
            	 // Unlike the other rules, this handler leaves out the rule invocation stack from
            	 // the message. The ParsingException still carries the offending token.
            	 string error = GetErrorMessage(re, tokenNames);
                 throw new ParsingException(error, re.Token);
        	}
            catch (ParsingException pe)
        	{
            	throw pe;
            }
        return proc;
    }
    // $ANTLR end "expr"


    // $ANTLR start "globalAssignmentExpr"
    public OBLAVIK.ORC.LTS.GlobalAssignment  globalAssignmentExpr()  
    {	        OBLAVIK.ORC.LTS.GlobalAssignment proc = default(OBLAVIK.ORC.LTS.GlobalAssignment);
        int globalAssignmentExpr_StartIndex = input.Index();
    
        		// The variable being assigned. It must be a VAR_NODE subtree, not just any
        		// expression.
        		OBLAVIK.ORC.LTS.Variable v = default(OBLAVIK.ORC.LTS.Variable);
        		OBLAVIK.ORC.LTS.ORCProcessBase e = default(OBLAVIK.ORC.LTS.ORCProcessBase);
    
        		try 
    	    	{
    	        if ( (state.backtracking > 0) && AlreadyParsedRule(input, 6) ) 
    	    	{
    	    		return proc; 
    	    	}
            {
            	// Expects the subtree GLOBALVARASSGN_NODE with the target variable followed by the
            	// value expression.
            	Match(input,GLOBALVARASSGN_NODE,FOLLOW_GLOBALVARASSGN_NODE_in_globalAssignmentExpr912); 
            	Match(input, Token.DOWN, null); 
            	PushFollow(FOLLOW_variableExpression_in_globalAssignmentExpr916);
            	v = variableExpression();
            	state.followingStackPointer--;
            	PushFollow(FOLLOW_expr_in_globalAssignmentExpr920);
            	e = expr();
            	state.followingStackPointer--;
            	Match(input, Token.UP, null); 
            	{
            	   // Pairs the target with its value. The curly-node case collects these into a
            	   // GlobalAssignmentTuple.
            	   proc = new OBLAVIK.ORC.LTS.GlobalAssignment(v, e); 
            	}
            
            }

        }

              	catch (RecognitionException re)
              	{
              	    IList stack = GetRuleInvocationStack(re, this.GetType().ToString());
              	    string error = GetErrorMessage(re, tokenNames);
              	    error += stack.ToString();
              	    throw new ParsingException(error, re.Token);
              	}
        return proc;
    }
    // $ANTLR end "globalAssignmentExpr"


    // $ANTLR start "pattern"
    public OBLAVIK.ORC.LTS.IPattern  pattern()  
    {
        OBLAVIK.ORC.LTS.IPattern proc = default(OBLAVIK.ORC.LTS.IPattern);
        int pattern_StartIndex = input.Index();
    
        		OBLAVIK.ORC.LTS.IPattern patt = default(OBLAVIK.ORC.LTS.IPattern);
        		OBLAVIK.ORC.LTS.ORCProcessBase constantExpression77 = default(OBLAVIK.ORC.LTS.ORCProcessBase);
        		OBLAVIK.ORC.LTS.Variable variableExpression78 = default(OBLAVIK.ORC.LTS.Variable);
    
        		// Holds the sub-patterns of a list or tuple pattern, in order.
        		List<OBLAVIK.ORC.LTS.IPattern> listPatts = new List<OBLAVIK.ORC.LTS.IPattern>();
    
        		try 
    	    	{
    	        if ( (state.backtracking > 0) && AlreadyParsedRule(input, 7) ) 
    	    	{
    	    		return proc; 
    	    	}
    	        int alt21 = 5;
    	        // Unlike expr, one node decides the pattern kind here. A type outside the listed
    	        // cases raises NoViableAltException.
    	        switch ( input.LA(1) ) 
    	        {
    	        case PATTERN_LIST_NODE:
    	        	{
    	            alt21 = 1;
    	            }
    	            break;
    	        case PATTERN_TUPLE_NODE:
    	        	{
    	            alt21 = 2;
    	            }
    	            break;
    	        // Type 78 is '_', the wildcard pattern.
    	        case 78:
    	        	{
    	            alt21 = 3;
    	            }
    	            break;
    	        // Any of the five constant node kinds starts a literal pattern.
    	        case INT_NODE:
    	        case BOOL_NODE:
    	        case STRING_NODE:
    	        case SIGNAL_NODE:
    	        case NULL_NODE:
    	        	{
    	            alt21 = 4;
    	            }
    	            break;
    	        case VAR_NODE:
    	        	{
    	            alt21 = 5;
    	            }
    	            break;
    	        	default:
    	        	    NoViableAltException nvae_d21s0 =
    	        	        new NoViableAltException("", 21, 0, input);
    	        
    	        	    throw nvae_d21s0;
    	        }
    	        
    	        switch (alt21) 
    	        {
    	            case 1 :
    	                {
    	                	Match(input,PATTERN_LIST_NODE,FOLLOW_PATTERN_LIST_NODE_in_pattern942); 
    	                	// A childless PATTERN_LIST_NODE has no DOWN marker after it and yields
    	                	// an empty ListPattern.
    	                	if ( input.LA(1) == Token.DOWN )
    	                	{
    	                	    Match(input, Token.DOWN, null); 
    	                	    do 
    	                	    {
    	                	        int alt19 = 2;
    	                	        int LA19_0 = input.LA(1);
    	                	        
    	                	        // Types 13 and 14 start nested list or tuple patterns, 24 to
    	                	        // 29 start constants and variables, and 78 is the wildcard,
    	                	        // which are all the starts the switch above accepts.
    	                	        if ( ((LA19_0 >= PATTERN_LIST_NODE && LA19_0 <= PATTERN_TUPLE_NODE) || (LA19_0 >= 24 && LA19_0 <= 29) || LA19_0 == 78) )
    	                	        {
    	                	            alt19 = 1;
    	                	        }
    	                	        
    	                	
    	                	        switch (alt19) 
    	                	    	{
    	                	    		case 1 :
    	                	    		    {
    	                	    		    	PushFollow(FOLLOW_pattern_in_pattern947);
    	                	    		    	patt = pattern();
    	                	    		    	state.followingStackPointer--;
    	                	    		    	{
    	                	    		    	   listPatts.Add(patt); 
    	                	    		    	}
    	                	    		    
    	                	    		    }
    	                	    		    break;
    	                	    	
    	                	    		default:
    	                	    		    goto loop19;
    	                	        }
    	                	    } while (true);
    	                	    
    	                	    loop19:
    	                	    	;	// Stops C# compiler whining that label 'loop19' has no statements

    	                	    Match(input, Token.UP, null); 
    	                	}
    	                	{
    	                	   // The sub-patterns are kept in tree order.
    	                	   proc = new OBLAVIK.ORC.LTS.ListPattern(listPatts); 
    	                	}
    	                
    	                }
    	                break;
    	            case 2 :
    	                {
    	                	Match(input,PATTERN_TUPLE_NODE,FOLLOW_PATTERN_TUPLE_NODE_in_pattern958); 
    	                	if ( input.LA(1) == Token.DOWN )
    	                	{
    	                	    Match(input, Token.DOWN, null); 
    	                	    do 
    	                	    {
    	                	        int alt20 = 2;
    	                	        int LA20_0 = input.LA(1);
    	                	        
    	                	        if ( ((LA20_0 >= PATTERN_LIST_NODE && LA20_0 <= PATTERN_TUPLE_NODE) || (LA20_0 >= 24 && LA20_0 <= 29) || LA20_0 == 78) )
    	                	        {
    	                	            alt20 = 1;
    	                	        }
    	                	        
    	                	
    	                	        switch (alt20) 
    	                	    	{
    	                	    		case 1 :
    	                	    		    {
    	                	    		    	PushFollow(FOLLOW_pattern_in_pattern963);
    	                	    		    	patt = pattern();
    	                	    		    	state.followingStackPointer--;
    	                	    		    	{
    	                	    		    	   listPatts.Add(patt); 
    	                	    		    	}
    	                	    		    
    	                	    		    }
    	                	    		    break;
    	                	    	
    	                	    		default:
    	                	    		    goto loop20;
    	                	        }
    	                	    } while (true);
    	                	    
    	                	    loop20:
    	                	    	;	// Stops C# compiler whining that label 'loop20' has no statements

    	                	    Match(input, Token.UP, null); 
    	                	}
    	                	{
    	                	   // A tuple pattern uses the same child handling as a list pattern,
    	                	   // with TuplePattern as the result.
    	                	   proc = new OBLAVIK.ORC.LTS.TuplePattern(listPatts); 
    	                	}
    	                
    	                }
    	                break;
    	            case 3 :
    	                {
    	                	Match(input,78,FOLLOW_78_in_pattern972); 
    	                	{
    	                	   // The wildcard pattern has no children and no data.
    	                	   proc = new OBLAVIK.ORC.LTS.WildcardPattern(); 
    	                	}
    	                
    	                }
    	                break;
    	            case 4 :
    	                {
    	                	PushFollow(FOLLOW_constantExpression_in_pattern980);
    	                	constantExpression77 = constantExpression();
    	                	state.followingStackPointer--;
    	                	{
    	                	   // The constant object itself serves as the pattern. Because this is
    	                	   // an explicit cast, a constant type that does not implement
    	                	   // IPattern would throw InvalidCastException here.
    	                	   proc = (OBLAVIK.ORC.LTS.IPattern)constantExpression77; 
    	                	}
    	                
    	                }
    	                break;
    	            case 5 :
    	                {
    	                	PushFollow(FOLLOW_variableExpression_in_pattern987);
    	                	variableExpression78 = variableExpression();
    	                	state.followingStackPointer--;
    	                	{
    	                	   // A variable is already an IPattern, so the variable binds whatever
    	                	   // value it is matched against.
    	                	   proc = variableExpression78; 
    	                	}
    	                
    	                }
    	                break;
    	        
    	        }

        	}
              	catch (RecognitionException re)
              	{
              	    IList stack = GetRuleInvocationStack(re, this.GetType().ToString());
              	    string error = GetErrorMessage(re, tokenNames);
              	    error += stack.ToString();
              	    throw new ParsingException(error, re.Token);
              	}
        return proc;
    }
    // $ANTLR end "pattern"


    // $ANTLR start "libVar"
    public string  libVar()  
    {
        string proc = default(string);
        int libVar_StartIndex = input.Index();
    
        		string proc1 = default(string);
        		string proc2 = default(string);
    
        		try 
    	    	{
    	        if ( (state.backtracking > 0) && AlreadyParsedRule(input, 8) ) 
    	    	{
    	    		return proc; 
    	    	}
            // Needs three nodes of lookahead: LIB_NODE, then DOWN, and then the child type decides
            // between the operator names of libVar1 and the library names of libVar2.
            int alt22 = 2;
            int LA22_0 = input.LA(1);
            
            if ( (LA22_0 == LIB_NODE) )
            {
                int LA22_1 = input.LA(2);
                
                if ( (LA22_1 == DOWN) )
                {
                    switch ( input.LA(3) ) 
                    {
                    // These are the operator tokens, such as '=', '&&', '<', '>', the arithmetic
                    // operators, '~' and '0-'. They are handed to libVar1 to be wrapped in
                    // parentheses.
                    case 42:
                    case 53:
                    case 54:
                    case 73:
                    case 75:
                    case 79:
                    case 80:
                    case 81:
                    case 82:
                    case 83:
                    case 84:
                    case 85:
                    case 86:
                    case 87:
                    case 92:
                    case 101:
                    	{
                        alt22 = 1;
                        }
                        break;
                    // Types 96 to 100 are 'Rtimer', 'Buffer', 'each', 'Ref' and 'SyncChannel',
                    // which are handed to libVar2 as plain names.
                    case 96:
                    case 97:
                    case 98:
                    case 99:
                    case 100:
                    	{
                        alt22 = 2;
                        }
                        break;
                    	default:
                    	    NoViableAltException nvae_d22s2 =
                    	        new NoViableAltException("", 22, 2, input);
                    
                    	    throw nvae_d22s2;
                    }
                
                }
                else 
                {
                    // A LIB_NODE without children cannot name anything, so it is rejected here.
                    NoViableAltException nvae_d22s1 =
                        new NoViableAltException("", 22, 1, input);
                
                    throw nvae_d22s1;
                }
            }
            else 
            {
                NoViableAltException nvae_d22s0 =
                    new NoViableAltException("", 22, 0, input);
            
                throw nvae_d22s0;
            }
            switch (alt22) 
            {
                case 1 :
                    {
                    	PushFollow(FOLLOW_libVar1_in_libVar1004);
                    	proc1 = libVar1();
                    	state.followingStackPointer--;
                    	{
                    	   proc = proc1; 
                    	}
                    
                    }
                    break;
                case 2 :
                    {
                    	PushFollow(FOLLOW_libVar2_in_libVar1008);
                    	proc2 = libVar2();
                    	state.followingStackPointer--;
                    	{
                    	   proc = proc2; 
                    	}
                    
                    }
                    break;
            
            }

        }

              	catch (RecognitionException re)
              	{
              	    IList stack = GetRuleInvocationStack(re, this.GetType().ToString());
              	    string error = GetErrorMessage(re, tokenNames);
              	    error += stack.ToString();
              	    throw new ParsingException(error, re.Token);
              	}
        return proc;
    }
    // $ANTLR end "libVar"


    // $ANTLR start "libVar1"
    public string  libVar1()  
    {
        string proc = default(string);
        int libVar1_StartIndex = input.Index();
    
        		// Will hold the operator node inside LIB_NODE; only its text is used.
        		CommonTree var = null;
    
        		try 
    	    	{
    	        if ( (state.backtracking > 0) && AlreadyParsedRule(input, 9) ) 
    	    	{
    	    		return proc; 
    	    	}
            {
            	Match(input,LIB_NODE,FOLLOW_LIB_NODE_in_libVar11022); 
            	Match(input, Token.DOWN, null); 
            	var=(CommonTree)input.LT(1);
            	// The same operator set that libVar chose this rule for, now checked and consumed
            	// as one token.
            	if ( input.LA(1) == 42 || (input.LA(1) >= 53 && input.LA(1) <= 54) || input.LA(1) == 73 || input.LA(1) == 75 || (input.LA(1) >= 79 && input.LA(1) <= 87) || input.LA(1) == 92 || input.LA(1) == 101 ) 
            	{
            	    input.Consume();
            	    state.errorRecovery = false;
            	}
            	else 
            	{
            	    MismatchedSetException mse = new MismatchedSetException(null,input);
            	    throw mse;
            	}
            	
            	Match(input, Token.UP, null); 
            	{
            	    // Builds a site name by putting the operator in parentheses, so '<' gives
            	    // "(<)". That is the same name the SMALLER_NODE case uses in expr.
            	    proc = "(" + (var != null ? var.Text : default(string)) + ")"; 
            	}
            
            }

        }

              	catch (RecognitionException re)
              	{
              	    IList stack = GetRuleInvocationStack(re, this.GetType().ToString());
              	    string error = GetErrorMessage(re, tokenNames);
              	    error += stack.ToString();
              	    throw new ParsingException(error, re.Token);
              	}
        return proc;
    }
    // $ANTLR end "libVar1"


    // $ANTLR start "libVar2"
    public string  libVar2()  
    {
        string proc = default(string);
        int libVar2_StartIndex = input.Index();
    
        		// Will hold the library keyword node; its text becomes the returned name.
        		CommonTree var = null;
    
        		try 
    	    	{
    	        if ( (state.backtracking > 0) && AlreadyParsedRule(input, 10) ) 
    	    	{
    	    		return proc; 
    	    	}
            {
            	Match(input,LIB_NODE,FOLLOW_LIB_NODE_in_libVar21073); 
            	Match(input, Token.DOWN, null); 
            	int alt23 = 5;
            	// One node decides the library name, and each branch matches exactly one keyword.
            	switch ( input.LA(1) ) 
            	{
            	case 98:
            		{
            	    alt23 = 1;
            	    }
            	    break;
            	case 96:
            		{
            	    alt23 = 2;
            	    }
            	    break;
            	case 97:
            		{
            	    alt23 = 3;
            	    }
            	    break;
            	case 99:
            		{
            	    alt23 = 4;
            	    }
            	    break;
            	case 100:
            		{
            	    alt23 = 5;
            	    }
            	    break;
            		default:
            		    NoViableAltException nvae_d23s0 =
            		        new NoViableAltException("", 23, 0, input);
            	
            		    throw nvae_d23s0;
            	}
            	
            	switch (alt23) 
            	{
            	    case 1 :
            	        {
            	        	var=(CommonTree)Match(input,98,FOLLOW_98_in_libVar21078); 
            	        
            	        }
            	        break;
            	    case 2 :
            	        {
            	        	var=(CommonTree)Match(input,96,FOLLOW_96_in_libVar21084); 
            	        
            	        }
            	        break;
            	    case 3 :
            	        {
            	        	var=(CommonTree)Match(input,97,FOLLOW_97_in_libVar21088); 
            	        
            	        }
            	        break;
            	    case 4 :
            	        {
            	        	var=(CommonTree)Match(input,99,FOLLOW_99_in_libVar21092); 
            	        
            	        }
            	        break;
            	    case 5 :
            	        {
            	        	var=(CommonTree)Match(input,100,FOLLOW_100_in_libVar21096); 
            	        	{
            	        	   // Using 'SyncChannel' sets a static flag on Specification. That
            	        	   // flag is shared by every walker in the process, and this rule only
            	        	   // ever sets it to true.
            	        	   OBLAVIK.ORC.ModelChecking.Specification.HasSyncrhonousChannel = true; 
            	        	}
            	        
            	        }
            	        break;
            	
            	}

            	Match(input, Token.UP, null); 
            	{
            	    // The name is returned as written, without parentheses, unlike the operator
            	    // names of libVar1.
            	    proc = (var != null ? var.Text : default(string)); 
            	}
            
            }

        }

              	catch (RecognitionException re)
              	{
              	    IList stack = GetRuleInvocationStack(re, this.GetType().ToString());
              	    string error = GetErrorMessage(re, tokenNames);
              	    error += stack.ToString();
              	    throw new ParsingException(error, re.Token);
              	}
        return proc;
    }
    // $ANTLR end "libVar2"


    // $ANTLR start "declarationExpr"
    public OBLAVIK.ORC.LTS.IDeclaration  declarationExpr()  
    {
        OBLAVIK.ORC.LTS.IDeclaration proc = default(OBLAVIK.ORC.LTS.IDeclaration);
        int declarationExpr_StartIndex = input.Index();
    
        		OBLAVIK.ORC.LTS.IPattern p = default(OBLAVIK.ORC.LTS.IPattern);
        		OBLAVIK.ORC.LTS.ORCProcessBase e = default(OBLAVIK.ORC.LTS.ORCProcessBase);
        		OBLAVIK.ORC.LTS.Variable v = default(OBLAVIK.ORC.LTS.Variable);
    
        		// Collects the parameter patterns of a def, in order.
        		List<OBLAVIK.ORC.LTS.IPattern> listPatts = new List<OBLAVIK.ORC.LTS.IPattern>();
    
        		try 
    	    	{
    	        if ( (state.backtracking > 0) && AlreadyParsedRule(input, 11) ) 
    	    	{
    	    		return proc; 
    	    	}
    	        int alt25 = 2;
    	        int LA25_0 = input.LA(1);
    	        
    	        // Only VAL_NODE and DEF_NODE start a declaration; any other node raises
    	        // NoViableAltException.
    	        if ( (LA25_0 == VAL_NODE) )
    	        {
    	            alt25 = 1;
    	        }
    	        else if ( (LA25_0 == DEF_NODE) )
    	        {
    	            alt25 = 2;
    	        }
    	        else 
    	        {
    	            NoViableAltException nvae_d25s0 =
    	                new NoViableAltException("", 25, 0, input);
    	        
    	            throw nvae_d25s0;
    	        }
    	        switch (alt25) 
    	        {
    	            case 1 :
    	                {
    	                	// A val declaration binds one pattern to one expression, as in val (x,
    	                	// y) = e.
    	                	Match(input,VAL_NODE,FOLLOW_VAL_NODE_in_declarationExpr1123); 
    	                	Match(input, Token.DOWN, null); 
    	                	PushFollow(FOLLOW_pattern_in_declarationExpr1127);
    	                	p = pattern();
    	                	state.followingStackPointer--;
    	                	PushFollow(FOLLOW_expr_in_declarationExpr1131);
    	                	e = expr();
    	                	state.followingStackPointer--;
    	                	Match(input, Token.UP, null); 
    	                	{
    	                	   proc = new OBLAVIK.ORC.LTS.ValDeclare(p, e); 
    	                	}
    	                
    	                }
    	                break;
    	            case 2 :
    	                {
    	                	// A def declaration holds the function name, zero or more parameter
    	                	// patterns, and then the body.
    	                	Match(input,DEF_NODE,FOLLOW_DEF_NODE_in_declarationExpr1139); 
    	                	Match(input, Token.DOWN, null); 
    	                	PushFollow(FOLLOW_variableExpression_in_declarationExpr1143);
    	                	v = variableExpression();
    	                	state.followingStackPointer--;
    	                	do 
    	                	{
    	                	    int alt24 = 2;
    	                	    // Parameters and the body can both begin with a constant or
    	                	    // VAR_NODE, so dfa24 decides whether the next child is one more
    	                	    // parameter or the body.
    	                	    alt24 = dfa24.Predict(input);
    	                	
    	                	    switch (alt24) 
    	                		{
    	                			case 1 :
    	                			    {
    	                			    	PushFollow(FOLLOW_pattern_in_declarationExpr1148);
    	                			    	p = pattern();
    	                			    	state.followingStackPointer--;
    	                			    	{
    	                			    	   listPatts.Add(p); 
    	                			    	}
    	                			    
    	                			    }
    	                			    break;
    	                		
    	                			default:
    	                			    goto loop24;
    	                	    }
    	                	} while (true);
    	                	
    	                	loop24:
    	                		;	// Stops C# compiler whining that label 'loop24' has no statements

    	                	PushFollow(FOLLOW_expr_in_declarationExpr1155);
    	                	e = expr();
    	                	state.followingStackPointer--;
    	                	Match(input, Token.UP, null); 
    	                	{
    	                	   
    	                					// CheckArgsValidity rejects repeated parameter names,
    	                					// so def f(x, x) = ... throws here. That exception
    	                					// carries no token position.
    	                					if(!OBLAVIK.ORC.LTS.FunDeclare.CheckArgsValidity(listPatts.ToArray()))
    	                						throw new ParsingException("Function contain repeated parameters", 0, 0, "");
    	                					proc = new OBLAVIK.ORC.LTS.FunDeclare(v, listPatts, e);
    	                					// Only a def with no parameters whose body reports no
    	                					// free variables goes into definitionDatabase, so def
    	                					// main() = 1 is stored and def f(x) = x is not. A name
    	                					// already stored makes Dictionary.Add throw
    	                					// ArgumentException, which is not caught here.
    	                					if(listPatts.Count == 0 && e.FreeVariables().Count == 0)
    	                						definitionDatabase.Add(v.Var, e);
    	                				
    	                	}
    	                
    	                }
    	                break;
    	        
    	        }
    	    }
    	    catch (RecognitionException re) {
    	
    	      	    IList stack = GetRuleInvocationStack(re, this.GetType().ToString());
    	      	    string error = GetErrorMessage(re, tokenNames);
    	      	    error += stack.ToString();
    	      	    throw new ParsingException(error, re.Token);
    	      	}
        return proc;
    }
    // $ANTLR end "declarationExpr"


    // $ANTLR start "argumentExpression"
    public OBLAVIK.ORC.LTS.ORCProcessBase  argumentExpression()  
    {
        OBLAVIK.ORC.LTS.ORCProcessBase proc = default(OBLAVIK.ORC.LTS.ORCProcessBase);
        int argumentExpression_StartIndex = input.Index();
    
        		OBLAVIK.ORC.LTS.ORCProcessBase e = default(OBLAVIK.ORC.LTS.ORCProcessBase);
    
        		try 
    	    	{
    	        if ( (state.backtracking > 0) && AlreadyParsedRule(input, 12) ) 
    	    	{
    	    		return proc; 
    	    	}
            {
            	// An argument node wraps exactly one expression.
            	Match(input,ARG_NODE,FOLLOW_ARG_NODE_in_argumentExpression1178); 
            	Match(input, Token.DOWN, null); 
            	PushFollow(FOLLOW_expr_in_argumentExpression1182);
            	e = expr();
            	state.followingStackPointer--;
            	Match(input, Token.UP, null); 
            	{
            	   // The wrapper is dropped and the inner process is returned as is.
            	   proc = e; 
            	}
            
            }

        }

              	catch (RecognitionException re)
              	{
              	    IList stack = GetRuleInvocationStack(re, this.GetType().ToString());
              	    string error = GetErrorMessage(re, tokenNames);
              	    error += stack.ToString();
              	    throw new ParsingException(error, re.Token);
              	}
        return proc;
    }
    // $ANTLR end "argumentExpression"


    // $ANTLR start "constantExpression"
    public OBLAVIK.ORC.LTS.ORCProcessBase  constantExpression()  
    {
        OBLAVIK.ORC.LTS.ORCProcessBase proc = default(OBLAVIK.ORC.LTS.ORCProcessBase);
        int constantExpression_StartIndex = input.Index();
    
        		CommonTree v = null;
    
        		try 
    	    	{
    	        if ( (state.backtracking > 0) && AlreadyParsedRule(input, 13) ) 
    	    	{
    	    		return proc; 
    	    	}
    	        int alt26 = 5;
    	        // The node type alone picks the constant kind, and anything else raises
    	        // NoViableAltException.
    	        switch ( input.LA(1) ) 
    	        {
    	        case BOOL_NODE:
    	        	{
    	            alt26 = 1;
    	            }
    	            break;
    	        case STRING_NODE:
    	        	{
    	            alt26 = 2;
    	            }
    	            break;
    	        case INT_NODE:
    	        	{
    	            alt26 = 3;
    	            }
    	            break;
    	        case SIGNAL_NODE:
    	        	{
    	            alt26 = 4;
    	            }
    	            break;
    	        case NULL_NODE:
    	        	{
    	            alt26 = 5;
    	            }
    	            break;
    	        	default:
    	        	    NoViableAltException nvae_d26s0 =
    	        	        new NoViableAltException("", 26, 0, input);
    	        
    	        	    throw nvae_d26s0;
    	        }
    	        
    	        switch (alt26) 
    	        {
    	            case 1 :
    	                {
    	                	Match(input,BOOL_NODE,FOLLOW_BOOL_NODE_in_constantExpression1207); 
    	                	Match(input, Token.DOWN, null); 
    	                	v=(CommonTree)Match(input,BOOL,FOLLOW_BOOL_in_constantExpression1209); 
    	                	Match(input, Token.UP, null); 
    	                	{
    	                	   // The constant keeps the token text, and the constructor interprets
    	                	   // it.
    	                	   proc = new OBLAVIK.ORC.LTS.BoolConstant((v != null ? v.Text : default(string))); 
    	                	}
    	                
    	                }
    	                break;
    	            case 2 :
    	                {
    	                	Match(input,STRING_NODE,FOLLOW_STRING_NODE_in_constantExpression1220); 
    	                	Match(input, Token.DOWN, null); 
    	                	v=(CommonTree)Match(input,STRING,FOLLOW_STRING_in_constantExpression1222); 
    	                	Match(input, Token.UP, null); 
    	                	{
    	                	   // The string token's text is passed on as it is, with no unquoting
    	                	   // done in this rule.
    	                	   proc = new OBLAVIK.ORC.LTS.StringConstant((v != null ? v.Text : default(string))); 
    	                	}
    	                
    	                }
    	                break;
    	            case 3 :
    	                {
    	                	Match(input,INT_NODE,FOLLOW_INT_NODE_in_constantExpression1233); 
    	                	Match(input, Token.DOWN, null); 
    	                	v=(CommonTree)Match(input,INT,FOLLOW_INT_in_constantExpression1235); 
    	                	Match(input, Token.UP, null); 
    	                	{
    	                	   // The digits are passed as text, and IntConstant converts them.
    	                	   proc = new OBLAVIK.ORC.LTS.IntConstant((v != null ? v.Text : default(string))); 
    	                	}
    	                
    	                }
    	                break;
    	            case 4 :
    	                {
    	                	// Type 94 is 'signal'. The node holds only that keyword, so the
    	                	// constant carries no data.
    	                	Match(input,SIGNAL_NODE,FOLLOW_SIGNAL_NODE_in_constantExpression1245); 
    	                	Match(input, Token.DOWN, null); 
    	                	Match(input,94,FOLLOW_94_in_constantExpression1247); 
    	                	Match(input, Token.UP, null); 
    	                	{
    	                	   proc = new OBLAVIK.ORC.LTS.SignalConstant(); 
    	                	}
    	                
    	                }
    	                break;
    	            case 5 :
    	                {
    	                	// Type 95 is 'null', which gives a NullConstant with no data.
    	                	Match(input,NULL_NODE,FOLLOW_NULL_NODE_in_constantExpression1258); 
    	                	Match(input, Token.DOWN, null); 
    	                	Match(input,95,FOLLOW_95_in_constantExpression1260); 
    	                	Match(input, Token.UP, null); 
    	                	{
    	                	   proc = new OBLAVIK.ORC.LTS.NullConstant(); 
    	                	}
    	                
    	                }
    	                break;
    	        
    	        }

        	}
              	catch (RecognitionException re)
              	{
              	    IList stack = GetRuleInvocationStack(re, this.GetType().ToString());
              	    string error = GetErrorMessage(re, tokenNames);
              	    error += stack.ToString();
              	    throw new ParsingException(error, re.Token);
              	}
        return proc;
    }
    // $ANTLR end "constantExpression"


    // $ANTLR start "variableExpression"
    public OBLAVIK.ORC.LTS.Variable  variableExpression()  
    {
        OBLAVIK.ORC.LTS.Variable proc = default(OBLAVIK.ORC.LTS.Variable);
        int variableExpression_StartIndex = input.Index();
    
        		CommonTree v = null;
    
        		try 
    	    	{
    	        if ( (state.backtracking > 0) && AlreadyParsedRule(input, 14) ) 
    	    	{
    	    		return proc; 
    	    	}
            {
            	// Expects VAR_NODE with one VAR child and nothing else.
            	Match(input,VAR_NODE,FOLLOW_VAR_NODE_in_variableExpression1289); 
            	Match(input, Token.DOWN, null); 
            	v=(CommonTree)Match(input,VAR,FOLLOW_VAR_in_variableExpression1291); 
            	Match(input, Token.UP, null); 
            	{
            	   // The variable is made from the identifier's text alone.
            	   proc = new OBLAVIK.ORC.LTS.Variable((v != null ? v.Text : default(string))); 
            	}
            
            }

        }

              	catch (RecognitionException re)
              	{
              	    IList stack = GetRuleInvocationStack(re, this.GetType().ToString());
              	    string error = GetErrorMessage(re, tokenNames);
              	    error += stack.ToString();
              	    throw new ParsingException(error, re.Token);
              	}
        return proc;
    }
    // $ANTLR end "variableExpression"


    // $ANTLR start "dotExpression"
    public OBLAVIK.ORC.LTS.Tuple  dotExpression()  
    {
        OBLAVIK.ORC.LTS.Tuple proc = default(OBLAVIK.ORC.LTS.Tuple);
        int dotExpression_StartIndex = input.Index();
    
        		CommonTree v = null;
    
        		// Collects one Variable for each part of the dotted name, in order.
        		List<OBLAVIK.ORC.LTS.ORCProcessBase> list = new List<OBLAVIK.ORC.LTS.ORCProcessBase>();
    
        		try 
    	    	{
    	        if ( (state.backtracking > 0) && AlreadyParsedRule(input, 15) ) 
    	    	{
    	    		return proc; 
    	    	}
            {
            	Match(input,DOT_NODE,FOLLOW_DOT_NODE_in_dotExpression1317); 
            	Match(input, Token.DOWN, null); 
            	// At least one VAR child is required. A DOT_NODE with no children raises
            	// EarlyExitException.
            	int cnt27 = 0;
            	do 
            	{
            	    int alt27 = 2;
            	    int LA27_0 = input.LA(1);
            	    
            	    if ( (LA27_0 == VAR) )
            	    {
            	        alt27 = 1;
            	    }
            	    
            	
            	    switch (alt27) 
            		{
            			case 1 :
            			    {
            			    	v=(CommonTree)Match(input,VAR,FOLLOW_VAR_in_dotExpression1320); 
            			    	{
            			    	   // a.b.c produces Variables a, b and c in that order, which is
            			    	   // the order the call case in expr depends on.
            			    	   OBLAVIK.ORC.LTS.Variable ch = new OBLAVIK.ORC.LTS.Variable((v != null ? v.Text : default(string)));  list.Add(ch); 
            			    	}
            			    
            			    }
            			    break;
            		
            			default:
            			    if (cnt27 >= 1) goto loop27;
            		        EarlyExitException eee27 =
            		            new EarlyExitException(27, input);
            		        throw eee27;
            	    }
            	    cnt27++;
            	} while (true);
            	
            	loop27:
            		;	// Stops C# compiler whining that label 'loop27' has no statements

            	Match(input, Token.UP, null); 
            	{
            	   // The result is a Tuple rather than a separate dotted type, so expr's call case
            	   // casts the callee back to Tuple.
            	   proc = new OBLAVIK.ORC.LTS.Tuple(list); 
            	}
            
            }

        }

              	catch (RecognitionException re)
              	{
              	    IList stack = GetRuleInvocationStack(re, this.GetType().ToString());
              	    string error = GetErrorMessage(re, tokenNames);
              	    error += stack.ToString();
              	    throw new ParsingException(error, re.Token);
              	}
        return proc;
    }
    // $ANTLR end "dotExpression"

	protected DFA6 dfa6;
	/// <summary>
	/// One prediction DFA for each decision that one node cannot settle, numbered by decision: 6
	/// for the assertion kind, 18 for the expr alternative, 8 and 9 for the optional pattern of
	/// '&lt;' and '&gt;', and 24 for the def parameter loop.
	/// </summary>
	protected DFA18 dfa18;
	protected DFA8 dfa8;
	protected DFA9 dfa9;
	protected DFA24 dfa24;

	/// <summary>
	/// Gives each DFA this walker as its recognizer so that Predict reads from this walker's input.
	/// The constructor calls it once.
	/// </summary>
	private void InitializeCyclicDFAs()
	{
    	this.dfa6 = new DFA6(this);
	    this.dfa18 = new DFA18(this);
	    this.dfa8 = new DFA8(this);
	    this.dfa9 = new DFA9(this);
	    this.dfa24 = new DFA24(this);
	}

	/// <summary>
	/// The encoded tables for decision 6. Each one is unpacked once into the static arrays below
	/// and shared by every walker instance.
	/// </summary>
	const string DFA6_eotS =
	    "\f\uffff";
	const string DFA6_eofS =
	    "\f\uffff";
	const string DFA6_minS =
	    "";
	const string DFA6_maxS =
	    "";
	const string DFA6_acceptS =
	    "";
	const string DFA6_specialS =
	    "\f\uffff}>";
	static readonly string[] DFA6_transitionS = {
			"",
			"",
			"",
			"",
			"",
			"",
			"",
			"",
			"",
			"",
			"",
			""
	};

	/// <summary>
	/// Static initializers unpack each encoded table once for the whole type, not once per walker.
	/// </summary>
	static readonly short[] DFA6_eot = DFA.UnpackEncodedString(DFA6_eotS);
	static readonly short[] DFA6_eof = DFA.UnpackEncodedString(DFA6_eofS);
	static readonly char[] DFA6_min = DFA.UnpackEncodedStringToUnsignedChars(DFA6_minS);
	static readonly char[] DFA6_max = DFA.UnpackEncodedStringToUnsignedChars(DFA6_maxS);
	static readonly short[] DFA6_accept = DFA.UnpackEncodedString(DFA6_acceptS);
	static readonly short[] DFA6_special = DFA.UnpackEncodedString(DFA6_specialS);
	static readonly short[][] DFA6_transition = DFA.UnpackEncodedStringArray(DFA6_transitionS);

	/// <summary>
	/// Binds the decision 6 tables to the recognizer. Its decision number must match the decision
	/// that assertionExpr resolves with dfa6.
	/// </summary>
	protected class DFA6 : DFA
	{
		public DFA6(BaseRecognizer recognizer)
		{
			this.recognizer = recognizer;
			this.decisionNumber = 6;
			this.eot = DFA6_eot;
			this.eof = DFA6_eof;
			this.min = DFA6_min;
			this.max = DFA6_max;
			this.accept = DFA6_accept;
			this.special = DFA6_special;
			this.transition = DFA6_transition;
		}

		/// <summary>
		/// The grammar text of this decision, which the ANTLR runtime reports when no alternative
		/// can be predicted.
		/// </summary>
		public override string Description
		{
			get { return "137:4: ( 'deadlockfree' | 'divergencefree' | 'reaches' v2= VAR | 'refines' v2= VAR | 'refines' '<F>' v2= VAR | 'refines' '<FD>' v2= VAR | 'equals' v2= VAR | 'equals' '<F>' v2= VAR | 'equals' '<FD>' v2= VAR )"; }
		}

	}


	/// <summary>
	/// The encoded tables for decision 18, the choice among expr's 24 alternatives.
	/// </summary>
	const string DFA18_eotS =
	    "\u001d\uffff";
	const string DFA18_eofS =
	    "\u001d\uffff";
	const string DFA18_minS =
	    "";
	const string DFA18_maxS =
	    "";
	const string DFA18_acceptS =
	    "";
	const string DFA18_specialS =
	    "\u001d\uffff}>";
	static readonly string[] DFA18_transitionS = {
			"",
			"",
			"",
			"",
			"",
			"",
			"",
			"",
			"",
			"\u0001\u0017",
			"\u0001\u0018",
			"",
			"",
			"",
			"",
			"",
			"",
			"",
			"",
			"",
			"",
			"",
			"",
			"",
			"",
			"",
			"",
			"",
			""
	};

	/// <summary>
	/// These are unpacked once and shared by the DFA18 instance of every walker.
	/// </summary>
	static readonly short[] DFA18_eot = DFA.UnpackEncodedString(DFA18_eotS);
	static readonly short[] DFA18_eof = DFA.UnpackEncodedString(DFA18_eofS);
	static readonly char[] DFA18_min = DFA.UnpackEncodedStringToUnsignedChars(DFA18_minS);
	static readonly char[] DFA18_max = DFA.UnpackEncodedStringToUnsignedChars(DFA18_maxS);
	static readonly short[] DFA18_accept = DFA.UnpackEncodedString(DFA18_acceptS);
	static readonly short[] DFA18_special = DFA.UnpackEncodedString(DFA18_specialS);
	static readonly short[][] DFA18_transition = DFA.UnpackEncodedStringArray(DFA18_transitionS);

	/// <summary>
	/// Serves expr's top-level choice, and its numbered results map onto the cases of expr's main
	/// switch.
	/// </summary>
	protected class DFA18 : DFA
	{
		public DFA18(BaseRecognizer recognizer)
		{
			this.recognizer = recognizer;
			this.decisionNumber = 18;
			this.eot = DFA18_eot;
			this.eof = DFA18_eof;
			this.min = DFA18_min;
			this.max = DFA18_max;
			this.accept = DFA18_accept;
			this.special = DFA18_special;
			this.transition = DFA18_transition;
		}

		/// <summary>
		/// Lists all 24 expr alternatives in the order of the case numbers that Predict returns.
		/// </summary>
		public override string Description
		{
			get { return "159:1: expr returns [ORCProcessBase proc=null] : ( ^( SCOPED_NODE d1= declarationExpr e2= expr ) | ^( '<' e1= expr (optional= pattern )? e3= expr ) | ^( '>' e1= expr (optional= pattern )? e3= expr ) | ^( ';' e1= expr e2= expr ) | ^( '|' (e1= expr )+ ) | ^( TUPLE_NODE (e= expr )* ) | ^( LIST_NODE (e= expr )* ) | ^( CALL_NODE e1= expr (arg= argumentExpression )+ ) | ^( SITE_CALL_NODE (v1= IF ) (arg= argumentExpression )+ ) | ^( SITE_CALL_NODE (s1= libVar ) (arg= argumentExpression )+ ) | ^( SITE_NODE (v1= IF ) ) | ^( SITE_NODE (s1= libVar ) ) | ^( IF_NODE e1= expr e2= expr (optional1= expr )? ) | ^(q= ( '||' | '&&' | '=' | '/=' | '>=' | '<=' | '+' | '-' | '*' | '/' | '%' | '**' ) e1= expr e2= expr ) | ^( SMALLER_NODE e1= expr e2= expr ) | ^( BIGGER_NODE e1= expr e2= expr ) | ^(q= '~' e1= expr ) | ^( UNARY_NODE e1= expr ) | ^( PATEVENT_NODE e1= expr e2= expr e3= expr ) | ^( CURLY_NODE (g1= globalAssignmentExpr )+ ) | 'stop' | d= dotExpression | v= variableExpression | c= constantExpression );"; }
		}

	}


	/// <summary>
	/// The encoded tables for decision 8, the optional pattern after the first operand of '&lt;'.
	/// </summary>
	const string DFA8_eotS =
	    "\u001b\uffff";
	const string DFA8_eofS =
	    "\u001b\uffff";
	const string DFA8_minS =
	    "";
	const string DFA8_maxS =
	    "";
	const string DFA8_acceptS =
	    "";
	const string DFA8_specialS =
	    "\u001b\uffff}>";
	static readonly string[] DFA8_transitionS = {
			"",
			"",
			"\u0001\u0009",
			"\u0001\u000a",
			"\u0001\u000b",
			"\u0001\u000c",
			"\u0001\u000d",
			"\u0001\u000e",
			"",
			"\u0001\u000f",
			"\u0001\u0010",
			"\u0001\u0011",
			"\u0001\u0012",
			"\u0001\u0013",
			"\u0001\u0014",
			"\u0001\u0015",
			"\u0001\u0016",
			"\u0001\u0017",
			"\u0001\u0018",
			"\u0001\u0019",
			"\u0001\u001a",
			"",
			"",
			"",
			"",
			"",
			""
	};

	static readonly short[] DFA8_eot = DFA.UnpackEncodedString(DFA8_eotS);
	static readonly short[] DFA8_eof = DFA.UnpackEncodedString(DFA8_eofS);
	static readonly char[] DFA8_min = DFA.UnpackEncodedStringToUnsignedChars(DFA8_minS);
	static readonly char[] DFA8_max = DFA.UnpackEncodedStringToUnsignedChars(DFA8_maxS);
	static readonly short[] DFA8_accept = DFA.UnpackEncodedString(DFA8_acceptS);
	static readonly short[] DFA8_special = DFA.UnpackEncodedString(DFA8_specialS);
	static readonly short[][] DFA8_transition = DFA.UnpackEncodedStringArray(DFA8_transitionS);

	/// <summary>
	/// Used only by the pruning case in expr, where it returns 1 if a pattern follows and 2 if e3
	/// starts at once.
	/// </summary>
	protected class DFA8 : DFA
	{
		public DFA8(BaseRecognizer recognizer)
		{
			this.recognizer = recognizer;
			this.decisionNumber = 8;
			this.eot = DFA8_eot;
			this.eof = DFA8_eof;
			this.min = DFA8_min;
			this.max = DFA8_max;
			this.accept = DFA8_accept;
			this.special = DFA8_special;
			this.transition = DFA8_transition;
		}

		public override string Description
		{
			get { return "169:17: (optional= pattern )?"; }
		}

	}


	/// <summary>
	/// The tables for decision 9. As shown they are the same as decision 8's, because the '&gt;'
	/// case has the same shape as the '&lt;' case.
	/// </summary>
	const string DFA9_eotS =
	    "\u001b\uffff";
	const string DFA9_eofS =
	    "\u001b\uffff";
	const string DFA9_minS =
	    "";
	const string DFA9_maxS =
	    "";
	const string DFA9_acceptS =
	    "";
	const string DFA9_specialS =
	    "\u001b\uffff}>";
	static readonly string[] DFA9_transitionS = {
			"",
			"",
			"\u0001\u0009",
			"\u0001\u000a",
			"\u0001\u000b",
			"\u0001\u000c",
			"\u0001\u000d",
			"\u0001\u000e",
			"",
			"\u0001\u000f",
			"\u0001\u0010",
			"\u0001\u0011",
			"\u0001\u0012",
			"\u0001\u0013",
			"\u0001\u0014",
			"\u0001\u0015",
			"\u0001\u0016",
			"\u0001\u0017",
			"\u0001\u0018",
			"\u0001\u0019",
			"\u0001\u001a",
			"",
			"",
			"",
			"",
			"",
			""
	};

	static readonly short[] DFA9_eot = DFA.UnpackEncodedString(DFA9_eotS);
	static readonly short[] DFA9_eof = DFA.UnpackEncodedString(DFA9_eofS);
	static readonly char[] DFA9_min = DFA.UnpackEncodedStringToUnsignedChars(DFA9_minS);
	static readonly char[] DFA9_max = DFA.UnpackEncodedStringToUnsignedChars(DFA9_maxS);
	static readonly short[] DFA9_accept = DFA.UnpackEncodedString(DFA9_acceptS);
	static readonly short[] DFA9_special = DFA.UnpackEncodedString(DFA9_specialS);
	static readonly short[][] DFA9_transition = DFA.UnpackEncodedStringArray(DFA9_transitionS);

	/// <summary>
	/// Used only by the sequential case in expr, for the same pattern-or-expression choice that
	/// DFA8 makes for pruning.
	/// </summary>
	protected class DFA9 : DFA
	{
		public DFA9(BaseRecognizer recognizer)
		{
			this.recognizer = recognizer;
			this.decisionNumber = 9;
			this.eot = DFA9_eot;
			this.eof = DFA9_eof;
			this.min = DFA9_min;
			this.max = DFA9_max;
			this.accept = DFA9_accept;
			this.special = DFA9_special;
			this.transition = DFA9_transition;
		}

		public override string Description
		{
			get { return "170:17: (optional= pattern )?"; }
		}

	}


	/// <summary>
	/// The encoded tables for decision 24, the loop over def parameter patterns.
	/// </summary>
	const string DFA24_eotS =
	    "\u001b\uffff";
	const string DFA24_eofS =
	    "\u001b\uffff";
	const string DFA24_minS =
	    "";
	const string DFA24_maxS =
	    "";
	const string DFA24_acceptS =
	    "";
	const string DFA24_specialS =
	    "\u001b\uffff}>";
	static readonly string[] DFA24_transitionS = {
			"",
			"",
			"\u0001\u0009",
			"\u0001\u000a",
			"\u0001\u000b",
			"\u0001\u000c",
			"\u0001\u000d",
			"\u0001\u000e",
			"",
			"\u0001\u000f",
			"\u0001\u0010",
			"\u0001\u0011",
			"\u0001\u0012",
			"\u0001\u0013",
			"\u0001\u0014",
			"\u0001\u0015",
			"\u0001\u0016",
			"\u0001\u0017",
			"\u0001\u0018",
			"\u0001\u0019",
			"\u0001\u001a",
			"",
			"",
			"",
			"",
			"",
			""
	};

	static readonly short[] DFA24_eot = DFA.UnpackEncodedString(DFA24_eotS);
	static readonly short[] DFA24_eof = DFA.UnpackEncodedString(DFA24_eofS);
	static readonly char[] DFA24_min = DFA.UnpackEncodedStringToUnsignedChars(DFA24_minS);
	static readonly char[] DFA24_max = DFA.UnpackEncodedStringToUnsignedChars(DFA24_maxS);
	static readonly short[] DFA24_accept = DFA.UnpackEncodedString(DFA24_acceptS);
	static readonly short[] DFA24_special = DFA.UnpackEncodedString(DFA24_specialS);
	static readonly short[][] DFA24_transition = DFA.UnpackEncodedStringArray(DFA24_transitionS);

	/// <summary>
	/// Predict returns 1 while another parameter pattern follows and any other value once the body
	/// starts, which ends the loop in declarationExpr.
	/// </summary>
	protected class DFA24 : DFA
	{
		public DFA24(BaseRecognizer recognizer)
		{
			this.recognizer = recognizer;
			this.decisionNumber = 24;
			this.eot = DFA24_eot;
			this.eof = DFA24_eof;
			this.min = DFA24_min;
			this.max = DFA24_max;
			this.accept = DFA24_accept;
			this.special = DFA24_special;
			this.transition = DFA24_transition;
		}

		/// <summary>
		/// The loopback text of the def parameter loop.
		/// </summary>
		public override string Description
		{
			get { return "()* loopback of 286:35: (patt= pattern )*"; }
		}

	}


	#region Follow sets
	/// <summary>
	/// Each BitSet lists the token types that may follow the named element in the named rule.
	/// PushFollow pushes it before that element is walked for ANTLR error recovery, and the names
	/// follow the pattern FOLLOW_element_in_rule plus a position.
	/// </summary>
	public static readonly BitSet FOLLOW_varExpr_in_generalExpr82 = new BitSet(new ulong[]{0x006004007F7E1ED0UL,0x30FF8E08UL});
	public static readonly BitSet FOLLOW_expr_in_generalExpr88 = new BitSet(new ulong[]{0x200000000022UL});
	public static readonly BitSet FOLLOW_defineExpr_in_generalExpr91 = new BitSet(new ulong[]{0x200000000022UL});
	public static readonly BitSet FOLLOW_assertionExpr_in_generalExpr96 = new BitSet(new ulong[]{0x200000000002UL});
	public static readonly BitSet FOLLOW_GLOBALVAR_NODE_in_varExpr111 = new BitSet(new ulong[]{0x4UL});
	public static readonly BitSet FOLLOW_VAR_in_varExpr115 = new BitSet(new ulong[]{0x006004007F7E1EC8UL,0x30FF8E08UL});
	public static readonly BitSet FOLLOW_constantExpression_in_varExpr119 = new BitSet(new ulong[]{0x8UL});
	public static readonly BitSet FOLLOW_DEFINE_NODE_in_defineExpr139 = new BitSet(new ulong[]{0x4UL});
	public static readonly BitSet FOLLOW_VAR_in_defineExpr143 = new BitSet(new ulong[]{0x006004007F7E1EC0UL,0x30FF8E08UL});
	public static readonly BitSet FOLLOW_expr_in_defineExpr148 = new BitSet(new ulong[]{0x8UL});
	public static readonly BitSet FOLLOW_45_in_assertionExpr170 = new BitSet(new ulong[]{0x4UL});
	public static readonly BitSet FOLLOW_VAR_in_assertionExpr174 = new BitSet(new ulong[]{0xF000400000000000UL,0x4UL});
	public static readonly BitSet FOLLOW_46_in_assertionExpr182 = new BitSet(new ulong[]{0x0DFF800E00000000UL,0x4000000000UL});
	public static readonly BitSet FOLLOW_set_in_assertionExpr190 = new BitSet(new ulong[]{0x0DFF800E00000008UL,0x4000000000UL});
	public static readonly BitSet FOLLOW_60_in_assertionExpr303 = new BitSet(new ulong[]{0x8UL});
	public static readonly BitSet FOLLOW_61_in_assertionExpr315 = new BitSet(new ulong[]{0x8UL});
	public static readonly BitSet FOLLOW_62_in_assertionExpr326 = new BitSet(new ulong[]{0x200000000UL});
	public static readonly BitSet FOLLOW_VAR_in_assertionExpr330 = new BitSet(new ulong[]{0x8UL});
	public static readonly BitSet FOLLOW_63_in_assertionExpr341 = new BitSet(new ulong[]{0x200000000UL});
	public static readonly BitSet FOLLOW_VAR_in_assertionExpr345 = new BitSet(new ulong[]{0x8UL});
	public static readonly BitSet FOLLOW_63_in_assertionExpr356 = new BitSet(new ulong[]{0x0UL,0x1UL});
	public static readonly BitSet FOLLOW_64_in_assertionExpr358 = new BitSet(new ulong[]{0x200000000UL});
	public static readonly BitSet FOLLOW_VAR_in_assertionExpr362 = new BitSet(new ulong[]{0x8UL});
	public static readonly BitSet FOLLOW_63_in_assertionExpr373 = new BitSet(new ulong[]{0x0UL,0x2UL});
	public static readonly BitSet FOLLOW_65_in_assertionExpr375 = new BitSet(new ulong[]{0x200000000UL});
	public static readonly BitSet FOLLOW_VAR_in_assertionExpr379 = new BitSet(new ulong[]{0x8UL});
	public static readonly BitSet FOLLOW_66_in_assertionExpr390 = new BitSet(new ulong[]{0x200000000UL});
	public static readonly BitSet FOLLOW_VAR_in_assertionExpr394 = new BitSet(new ulong[]{0x8UL});
	public static readonly BitSet FOLLOW_66_in_assertionExpr412 = new BitSet(new ulong[]{0x0UL,0x1UL});
	public static readonly BitSet FOLLOW_64_in_assertionExpr414 = new BitSet(new ulong[]{0x200000000UL});
	public static readonly BitSet FOLLOW_VAR_in_assertionExpr418 = new BitSet(new ulong[]{0x8UL});
	public static readonly BitSet FOLLOW_66_in_assertionExpr429 = new BitSet(new ulong[]{0x0UL,0x2UL});
	public static readonly BitSet FOLLOW_65_in_assertionExpr431 = new BitSet(new ulong[]{0x200000000UL});
	public static readonly BitSet FOLLOW_VAR_in_assertionExpr435 = new BitSet(new ulong[]{0x8UL});
	public static readonly BitSet FOLLOW_SCOPED_NODE_in_expr470 = new BitSet(new ulong[]{0x4UL});
	public static readonly BitSet FOLLOW_declarationExpr_in_expr474 = new BitSet(new ulong[]{0x006004007F7E1EC0UL,0x30FF8E08UL});
	public static readonly BitSet FOLLOW_expr_in_expr478 = new BitSet(new ulong[]{0x8UL});
	public static readonly BitSet FOLLOW_73_in_expr486 = new BitSet(new ulong[]{0x4UL});
	public static readonly BitSet FOLLOW_expr_in_expr490 = new BitSet(new ulong[]{0x006004007F7E7EC0UL,0x30FFCE08UL});
	public static readonly BitSet FOLLOW_pattern_in_expr495 = new BitSet(new ulong[]{0x006004007F7E1EC0UL,0x30FF8E08UL});
	public static readonly BitSet FOLLOW_expr_in_expr501 = new BitSet(new ulong[]{0x8UL});
	public static readonly BitSet FOLLOW_75_in_expr508 = new BitSet(new ulong[]{0x4UL});
	public static readonly BitSet FOLLOW_expr_in_expr512 = new BitSet(new ulong[]{0x006004007F7E7EC0UL,0x30FFCE08UL});
	public static readonly BitSet FOLLOW_pattern_in_expr517 = new BitSet(new ulong[]{0x006004007F7E1EC0UL,0x30FF8E08UL});
	public static readonly BitSet FOLLOW_expr_in_expr523 = new BitSet(new ulong[]{0x8UL});
	public static readonly BitSet FOLLOW_67_in_expr530 = new BitSet(new ulong[]{0x4UL});
	public static readonly BitSet FOLLOW_expr_in_expr534 = new BitSet(new ulong[]{0x006004007F7E1EC0UL,0x30FF8E08UL});
	public static readonly BitSet FOLLOW_expr_in_expr538 = new BitSet(new ulong[]{0x8UL});
	public static readonly BitSet FOLLOW_74_in_expr546 = new BitSet(new ulong[]{0x4UL});
	public static readonly BitSet FOLLOW_expr_in_expr551 = new BitSet(new ulong[]{0x006004007F7E1EC8UL,0x30FF8E08UL});
	public static readonly BitSet FOLLOW_TUPLE_NODE_in_expr562 = new BitSet(new ulong[]{0x4UL});
	public static readonly BitSet FOLLOW_expr_in_expr567 = new BitSet(new ulong[]{0x006004007F7E1EC8UL,0x30FF8E08UL});
	public static readonly BitSet FOLLOW_LIST_NODE_in_expr577 = new BitSet(new ulong[]{0x4UL});
	public static readonly BitSet FOLLOW_expr_in_expr582 = new BitSet(new ulong[]{0x006004007F7E1EC8UL,0x30FF8E08UL});
	public static readonly BitSet FOLLOW_CALL_NODE_in_expr592 = new BitSet(new ulong[]{0x4UL});
	public static readonly BitSet FOLLOW_expr_in_expr596 = new BitSet(new ulong[]{0x800000UL});
	public static readonly BitSet FOLLOW_argumentExpression_in_expr601 = new BitSet(new ulong[]{0x800008UL});
	public static readonly BitSet FOLLOW_SITE_CALL_NODE_in_expr613 = new BitSet(new ulong[]{0x4UL});
	public static readonly BitSet FOLLOW_IF_in_expr618 = new BitSet(new ulong[]{0x800000UL});
	public static readonly BitSet FOLLOW_argumentExpression_in_expr624 = new BitSet(new ulong[]{0x800008UL});
	public static readonly BitSet FOLLOW_SITE_CALL_NODE_in_expr634 = new BitSet(new ulong[]{0x4UL});
	public static readonly BitSet FOLLOW_libVar_in_expr639 = new BitSet(new ulong[]{0x800000UL});
	public static readonly BitSet FOLLOW_argumentExpression_in_expr645 = new BitSet(new ulong[]{0x800008UL});
	public static readonly BitSet FOLLOW_SITE_NODE_in_expr655 = new BitSet(new ulong[]{0x4UL});
	public static readonly BitSet FOLLOW_IF_in_expr660 = new BitSet(new ulong[]{0x8UL});
	public static readonly BitSet FOLLOW_SITE_NODE_in_expr668 = new BitSet(new ulong[]{0x4UL});
	public static readonly BitSet FOLLOW_libVar_in_expr673 = new BitSet(new ulong[]{0x8UL});
	public static readonly BitSet FOLLOW_IF_NODE_in_expr682 = new BitSet(new ulong[]{0x4UL});
	public static readonly BitSet FOLLOW_expr_in_expr686 = new BitSet(new ulong[]{0x006004007F7E1EC0UL,0x30FF8E08UL});
	public static readonly BitSet FOLLOW_expr_in_expr690 = new BitSet(new ulong[]{0x006004007F7E1EC8UL,0x30FF8E08UL});
	public static readonly BitSet FOLLOW_expr_in_expr695 = new BitSet(new ulong[]{0x8UL});
	public static readonly BitSet FOLLOW_set_in_expr714 = new BitSet(new ulong[]{0x4UL});
	public static readonly BitSet FOLLOW_expr_in_expr742 = new BitSet(new ulong[]{0x006004007F7E1EC0UL,0x30FF8E08UL});
	public static readonly BitSet FOLLOW_expr_in_expr746 = new BitSet(new ulong[]{0x8UL});
	public static readonly BitSet FOLLOW_SMALLER_NODE_in_expr753 = new BitSet(new ulong[]{0x4UL});
	public static readonly BitSet FOLLOW_expr_in_expr757 = new BitSet(new ulong[]{0x006004007F7E1EC0UL,0x30FF8E08UL});
	public static readonly BitSet FOLLOW_expr_in_expr761 = new BitSet(new ulong[]{0x8UL});
	public static readonly BitSet FOLLOW_BIGGER_NODE_in_expr768 = new BitSet(new ulong[]{0x4UL});
	public static readonly BitSet FOLLOW_expr_in_expr772 = new BitSet(new ulong[]{0x006004007F7E1EC0UL,0x30FF8E08UL});
	public static readonly BitSet FOLLOW_expr_in_expr776 = new BitSet(new ulong[]{0x8UL});
	public static readonly BitSet FOLLOW_92_in_expr787 = new BitSet(new ulong[]{0x4UL});
	public static readonly BitSet FOLLOW_expr_in_expr791 = new BitSet(new ulong[]{0x8UL});
	public static readonly BitSet FOLLOW_UNARY_NODE_in_expr798 = new BitSet(new ulong[]{0x4UL});
	public static readonly BitSet FOLLOW_expr_in_expr802 = new BitSet(new ulong[]{0x8UL});
	public static readonly BitSet FOLLOW_PATEVENT_NODE_in_expr810 = new BitSet(new ulong[]{0x4UL});
	public static readonly BitSet FOLLOW_expr_in_expr814 = new BitSet(new ulong[]{0x006004007F7E1EC0UL,0x30FF8E08UL});
	public static readonly BitSet FOLLOW_expr_in_expr818 = new BitSet(new ulong[]{0x006004007F7E1EC0UL,0x30FF8E08UL});
	public static readonly BitSet FOLLOW_expr_in_expr822 = new BitSet(new ulong[]{0x8UL});
	public static readonly BitSet FOLLOW_CURLY_NODE_in_expr829 = new BitSet(new ulong[]{0x4UL});
	public static readonly BitSet FOLLOW_globalAssignmentExpr_in_expr834 = new BitSet(new ulong[]{0x108UL});
	/// <summary>
	/// Elements that end a rule, such as 'stop' or a nested dotExpression, have follow sets that
	/// only hand off to whatever follows the enclosing rule.
	/// </summary>
	public static readonly BitSet FOLLOW_93_in_expr843 = new BitSet(new ulong[]{0x2UL});
	public static readonly BitSet FOLLOW_dotExpression_in_expr851 = new BitSet(new ulong[]{0x2UL});
	public static readonly BitSet FOLLOW_variableExpression_in_expr858 = new BitSet(new ulong[]{0x2UL});
	public static readonly BitSet FOLLOW_constantExpression_in_expr866 = new BitSet(new ulong[]{0x2UL});
	public static readonly BitSet FOLLOW_GLOBALVARASSGN_NODE_in_globalAssignmentExpr912 = new BitSet(new ulong[]{0x4UL});
	public static readonly BitSet FOLLOW_variableExpression_in_globalAssignmentExpr916 = new BitSet(new ulong[]{0x006004007F7E1EC0UL,0x30FF8E08UL});
	public static readonly BitSet FOLLOW_expr_in_globalAssignmentExpr920 = new BitSet(new ulong[]{0x8UL});
	public static readonly BitSet FOLLOW_PATTERN_LIST_NODE_in_pattern942 = new BitSet(new ulong[]{0x4UL});
	public static readonly BitSet FOLLOW_pattern_in_pattern947 = new BitSet(new ulong[]{0x006004007F7E7EC8UL,0x30FFCE08UL});
	public static readonly BitSet FOLLOW_PATTERN_TUPLE_NODE_in_pattern958 = new BitSet(new ulong[]{0x4UL});
	public static readonly BitSet FOLLOW_pattern_in_pattern963 = new BitSet(new ulong[]{0x006004007F7E7EC8UL,0x30FFCE08UL});
	public static readonly BitSet FOLLOW_78_in_pattern972 = new BitSet(new ulong[]{0x2UL});
	public static readonly BitSet FOLLOW_constantExpression_in_pattern980 = new BitSet(new ulong[]{0x2UL});
	public static readonly BitSet FOLLOW_variableExpression_in_pattern987 = new BitSet(new ulong[]{0x2UL});
	/// <summary>
	/// The follow sets of libVar's two sub-rules are pushed around the calls to libVar1 and
	/// libVar2.
	/// </summary>
	public static readonly BitSet FOLLOW_libVar1_in_libVar1004 = new BitSet(new ulong[]{0x2UL});
	public static readonly BitSet FOLLOW_libVar2_in_libVar1008 = new BitSet(new ulong[]{0x2UL});
	public static readonly BitSet FOLLOW_LIB_NODE_in_libVar11022 = new BitSet(new ulong[]{0x4UL});
	public static readonly BitSet FOLLOW_set_in_libVar11026 = new BitSet(new ulong[]{0x8UL});
	public static readonly BitSet FOLLOW_LIB_NODE_in_libVar21073 = new BitSet(new ulong[]{0x4UL});
	public static readonly BitSet FOLLOW_98_in_libVar21078 = new BitSet(new ulong[]{0x8UL});
	public static readonly BitSet FOLLOW_96_in_libVar21084 = new BitSet(new ulong[]{0x8UL});
	public static readonly BitSet FOLLOW_97_in_libVar21088 = new BitSet(new ulong[]{0x8UL});
	public static readonly BitSet FOLLOW_99_in_libVar21092 = new BitSet(new ulong[]{0x8UL});
	public static readonly BitSet FOLLOW_100_in_libVar21096 = new BitSet(new ulong[]{0x8UL});
	public static readonly BitSet FOLLOW_VAL_NODE_in_declarationExpr1123 = new BitSet(new ulong[]{0x4UL});
	public static readonly BitSet FOLLOW_pattern_in_declarationExpr1127 = new BitSet(new ulong[]{0x006004007F7E1EC0UL,0x30FF8E08UL});
	public static readonly BitSet FOLLOW_expr_in_declarationExpr1131 = new BitSet(new ulong[]{0x8UL});
	public static readonly BitSet FOLLOW_DEF_NODE_in_declarationExpr1139 = new BitSet(new ulong[]{0x4UL});
	public static readonly BitSet FOLLOW_variableExpression_in_declarationExpr1143 = new BitSet(new ulong[]{0x006004007F7E7EC0UL,0x30FFCE08UL});
	public static readonly BitSet FOLLOW_pattern_in_declarationExpr1148 = new BitSet(new ulong[]{0x006004007F7E7EC0UL,0x30FFCE08UL});
	public static readonly BitSet FOLLOW_expr_in_declarationExpr1155 = new BitSet(new ulong[]{0x8UL});
	/// <summary>
	/// The follow sets of argumentExpression's ARG_NODE and its inner expression are used only by
	/// that rule.
	/// </summary>
	public static readonly BitSet FOLLOW_ARG_NODE_in_argumentExpression1178 = new BitSet(new ulong[]{0x4UL});
	public static readonly BitSet FOLLOW_expr_in_argumentExpression1182 = new BitSet(new ulong[]{0x8UL});
	public static readonly BitSet FOLLOW_BOOL_NODE_in_constantExpression1207 = new BitSet(new ulong[]{0x4UL});
	public static readonly BitSet FOLLOW_BOOL_in_constantExpression1209 = new BitSet(new ulong[]{0x8UL});
	public static readonly BitSet FOLLOW_STRING_NODE_in_constantExpression1220 = new BitSet(new ulong[]{0x4UL});
	public static readonly BitSet FOLLOW_STRING_in_constantExpression1222 = new BitSet(new ulong[]{0x8UL});
	public static readonly BitSet FOLLOW_INT_NODE_in_constantExpression1233 = new BitSet(new ulong[]{0x4UL});
	public static readonly BitSet FOLLOW_INT_in_constantExpression1235 = new BitSet(new ulong[]{0x8UL});
	public static readonly BitSet FOLLOW_SIGNAL_NODE_in_constantExpression1245 = new BitSet(new ulong[]{0x4UL});
	public static readonly BitSet FOLLOW_94_in_constantExpression1247 = new BitSet(new ulong[]{0x8UL});
	public static readonly BitSet FOLLOW_NULL_NODE_in_constantExpression1258 = new BitSet(new ulong[]{0x4UL});
	public static readonly BitSet FOLLOW_95_in_constantExpression1260 = new BitSet(new ulong[]{0x8UL});
	/// <summary>
	/// The follow sets of variableExpression's VAR_NODE and VAR match are used by every rule that
	/// walks a variable through it.
	/// </summary>
	public static readonly BitSet FOLLOW_VAR_NODE_in_variableExpression1289 = new BitSet(new ulong[]{0x4UL});
	public static readonly BitSet FOLLOW_VAR_in_variableExpression1291 = new BitSet(new ulong[]{0x8UL});
	public static readonly BitSet FOLLOW_DOT_NODE_in_dotExpression1317 = new BitSet(new ulong[]{0x4UL});
	/// <summary>
	/// Used while walking each part of a dotted name, before the next VAR or the closing UP.
	/// </summary>
	public static readonly BitSet FOLLOW_VAR_in_dotExpression1320 = new BitSet(new ulong[]{0x200000008UL});
	#endregion
	 /// <summary>
	 /// Must be assigned before walking. varExpr writes to Spec.SpecValuation.Variables and
	 /// defineExpr writes to Spec.DeclarationDatabase, so a null Spec throws NullReferenceException
	 /// at the first global or define.
	 /// </summary>
	 public OBLAVIK.ORC.ModelChecking.Specification Spec;
	 /// <summary>
	 /// Results of the walk, read after program returns. definitionDatabase receives parameterless
	 /// defs whose body has no free variables (16 is only its starting capacity), globalVars lists
	 /// global names in declaration order, and assertionDatabase holds one entry per assertion in
	 /// tree order.
	 /// </summary>
	 public Dictionary<string, OBLAVIK.Common.Classes.LTS.ProcessBase> definitionDatabase = new Dictionary<string, OBLAVIK.Common.Classes.LTS.ProcessBase>(16); public List<string> globalVars = new List<string>(); public List<AssertionBase> assertionDatabase = new List<AssertionBase>(); public Dictionary<string, OBLAVIK.ORC.LTS.DefinitionRef> defRefDatabase = new Dictionary<string, OBLAVIK.ORC.LTS.DefinitionRef>(); 
}
