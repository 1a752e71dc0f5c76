/*
 * Parses a token stream holding one configuration and any assertions that follow it into a
 * CommonTree. modelExpr is the entry rule. It calls expr, which in turn calls the interface,
 * component, wiring and data-type rules. Each rule returns its subtree in a small *_return object,
 * and the caller splices that subtree into its own rewrite. Two pieces of state are shared: the
 * static paraphrases stack, which holds context phrases, and the FileName field. Every rule turns
 * a RecognitionException into an NCParsingException whose message ends with the top phrase and
 * which carries FileName. Either constructor also builds the prediction object that assertionExpr
 * needs.
 */
using System;
using System.Collections.Generic;
using Antlr.Runtime;
using IList 	= System.Collections.IList;
using ArrayList = System.Collections.ArrayList;

using Antlr.Runtime.Tree;

using OBLAVIK.NC.LTS.NCException;

/// <summary>
/// A recursive-descent parser over an ITokenStream. Each public rule method inspects tokens with LA
/// and LT, consumes them with Match, builds its subtree through the tree adaptor, and returns the
/// subtree in a nested result class. A caller normally calls modelExpr once per input and reads the
/// tree from the returned object.
/// </summary>
public class NCConfTreeParser : Parser
{
    /// <summary>
    /// Indexed by token type: entry n names type n, so tokenNames[24] is "VAR" and tokenNames[44]
    /// is "';'". GetErrorMessage passes the array to the base recognizer for every error except
    /// NoViableAltException. It is also the only place that says which keyword or symbol each bare
    /// number in the rule bodies stands for.
    /// </summary>
    public static readonly string[] tokenNames = new string[] {
        "<invalid>", "<EOR>", "<DOWN>", "<UP>", "CONFIG_NODE", "PROVIDE_NODE", 
        "USES_NODE", "COMP_LIST_NODE", "WIRING_LIST_NODE", "COMP_NODE", "NEW_COMP_NODE", 
        "ARG_NODE", "DATA_TYPE_NODE", "DATA_TYPE_POINTER_NODE", "WIRING_NODE", "GENERIC_CONFIG_NODE", 
        "ARGUMENT_LIST_NODE", "INTERFACE_ARG_NODE", "COMPONENT_ARG_NODE", "ASSERT_DEADLOCKFREE_NODE", "MODEL_NODE", 
        "PROVIDE_LIST_NODE", "USE_LIST_NODE", "INTERFACE_NODE", "VAR", "DEFAULTTYPE", 
        "INT", "WS", "BOOL", "COMMENT", "LINE_COMMENT", "'configuration'", 
        "'('", "')'", "'{'", "'}'", "'implementation'", "'generic'", "','", 
        "'provides'", "'interface'", "'<'", "'>'", "'as'", "';'", "'uses'", 
        "'components'", "'new'", "'.'", "'->'", "'<-'", "'='", "'*'", "'#'", 
        "'assert'", "'|='", "'[]'", "'<>'", "'!'", "'?'", "'&&'", "'||'", 
        "'<->'", "'/\\\\'", "'\\\\/'", "'deadlockfree'", "'divergencefree'", 
        "'reaches'", "'refines'", "'<F>'", "'<FD>'", "'equals'"
    };

    /// <summary>
    /// These are the numbers of the literal tokens. The rule bodies compare LA results against the
    /// literal numbers directly, for example 44 for ';', and do not use these names. Changing a
    /// value here therefore changes nothing in the rules, and the two would disagree.
    /// </summary>
    public const int T__68 = 68;
    public const int T__69 = 69;
    public const int T__66 = 66;
    public const int T__67 = 67;
    public const int T__64 = 64;
    public const int T__65 = 65;
    /// <summary>
    /// The rules never match types 4 through 23 from the input. They only create some of them with
    /// adaptor.Create as the roots of rewritten subtrees.
    /// </summary>
    public const int ARGUMENT_LIST_NODE = 16;
    public const int T__62 = 62;
    public const int T__63 = 63;
    public const int DATA_TYPE_NODE = 12;
    public const int T__61 = 61;
    /// <summary>
    /// LA returns this value past the last token. No rule here tests for it, so modelExpr stops at
    /// the first token after the configuration that is not '#' and leaves the rest of the stream
    /// unread.
    /// </summary>
    public const int EOF = -1;
    public const int T__60 = 60;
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
    /// <summary>
    /// VAR (24) and DEFAULTTYPE (25) are adjacent numbers. This lets expr and componentExpr test
    /// for the start of a data type with a single range check, LA &gt;= VAR &amp;&amp; LA &lt;=
    /// DEFAULTTYPE; renumbering either one would break those checks.
    /// </summary>
    public const int VAR = 24;
    public const int WIRING_LIST_NODE = 8;
    /// <summary>
    /// No rule accepts COMMENT, LINE_COMMENT or WS. If one of these tokens reaches the parser, the
    /// rule expecting something else reports it as an error.
    /// </summary>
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
    public const int PROVIDE_LIST_NODE = 21;
    public const int PROVIDE_NODE = 5;
    public const int T__44 = 44;
    public const int T__45 = 45;
    public const int LINE_COMMENT = 30;
    public const int T__48 = 48;
    public const int DEFAULTTYPE = 25;
    public const int T__49 = 49;
    public const int COMP_LIST_NODE = 7;
    public const int BOOL = 28;
    public const int USES_NODE = 6;
    public const int GENERIC_CONFIG_NODE = 15;
    /// <summary>
    /// INT is accepted only among the formula tokens after '|=' in assertionExpr. It appears
    /// nowhere else in the rules.
    /// </summary>
    public const int INT = 26;
    public const int NEW_COMP_NODE = 10;
    public const int COMPONENT_ARG_NODE = 18;
    public const int T__31 = 31;
    public const int T__32 = 32;
    public const int WS = 27;
    public const int T__71 = 71;
    public const int T__33 = 33;
    public const int T__34 = 34;
    public const int T__35 = 35;
    public const int T__36 = 36;
    public const int T__70 = 70;
    public const int T__37 = 37;
    public const int T__38 = 38;
    public const int T__39 = 39;
    public const int DATA_TYPE_POINTER_NODE = 13;
    public const int ARG_NODE = 11;
    public const int INTERFACE_ARG_NODE = 17;

        /// <summary>
        /// Creates a fresh RecognizerSharedState and then runs the two-argument constructor, so
        /// both ways of constructing the parser end up with dfa35 built.
        /// </summary>
        public NCConfTreeParser(ITokenStream input)
    		: this(input, new RecognizerSharedState()) {
        }


        /// <summary>
        /// The shared state holds the follow stack, the backtracking level and the error-recovery
        /// flag that every rule reads or changes. Passing one in lets several recognizers share it.
        /// </summary>
        public NCConfTreeParser(ITokenStream input, RecognizerSharedState state)
    		: base(input, state) {
            // This must run before assertionExpr, which calls dfa35.Predict. Without it dfa35
            // would be null and the first '#' assertion would fail with NullReferenceException.
            InitializeCyclicDFAs();

        }
        

    /// <summary>
    /// Creates every node, both leaves made from tokens and imaginary roots such as MODEL_NODE.
    /// Each rule casts what this adaptor returns to CommonTree.
    /// </summary>
    protected ITreeAdaptor adaptor = new CommonTreeAdaptor();

     /// <summary>
     /// The setter replaces the adaptor for all later rule calls. Because the rules cast results to
     /// CommonTree, an adaptor that creates other node types makes those casts throw
     /// InvalidCastException.
     /// </summary>
     public ITreeAdaptor TreeAdaptor
     {
    	get { return this.adaptor; }
    	set {
    		this.adaptor = value;
    	}
     }

    /// <summary>
    /// Returns the same static array that the rules pass to GetErrorMessage, so messages built by
    /// the base class use the same names.
    /// </summary>
    public override string[] TokenNames { 
    	get { return NCConfTreeParser.tokenNames; } 
    }

    public override string GrammarFileName
    {
    	get { return "D:\\OBLAVIK2.8\\OBLAVIK.Module.NESC\\LTS\\Parser\\NCConfTree.g";
 }
    }

    /// <summary>
    /// Builds the text that each rule wraps in an NCParsingException. A NoViableAltException is
    /// reported only by the offending token's text; any other exception uses the base class
    /// message. If the paraphrase stack is not empty, its top entry is appended after a space. Each
    /// entry already begins with a space, so 'components {' gives "Invalid Symbol: '{'  in
    /// component expression" with two spaces.
    /// </summary>
    public override string GetErrorMessage(RecognitionException e, String[] tokenNames)
    {
    string msg = null;
    	
    	if ( e is NoViableAltException ) {
            // e.Token is the lookahead token at which no alternative fitted. Only its text goes
            // into the message, with no line or column.
            msg = "Invalid Symbol: " + "'" + e.Token.Text + "'";
    	} else {
    		msg = base.GetErrorMessage( e, tokenNames );
    	}
        	
        // Peek leaves the stack as it is. The entry shown belongs to the innermost rule that
        // pushed one, which may be an ancestor: dataType pushes nothing, so a bad type inside
        // argumentExpr is labelled " in argument expression".
        if (paraphrases.Count > 0) {
        	string paraphrase = paraphrases.Peek();
		    msg += " " + paraphrase;
        }

        return msg;
    }

    /// <summary>
    /// Static, so every parser instance shares one stack. A rule that pushes a phrase on entry pops
    /// it only after its rewrite is complete, so a rule that finishes leaves the stack as it found
    /// it.
    /// </summary>
    public static Stack<string> paraphrases = new Stack<string>();

    /// <summary>
    /// Passed to every NCParsingException. It keeps this default until expr matches a configuration
    /// name and then becomes that name plus ".nc"; for example, Main gives "Main.nc". As an
    /// instance field, it keeps its last value across calls on the same parser.
    /// </summary>
    public string FileName = "configuration file";


    #region DFA
    /// <summary>
    /// Predicts which of the ten forms follows the asserted name in assertionExpr.
    /// InitializeCyclicDFAs creates it, and it is used only there.
    /// </summary>
    protected DFA35 dfa35;
  	/// <summary>
  	/// Encoded DFA tables. The static readonly fields below unpack them once, when the class is
  	/// initialized, not on each prediction.
  	/// </summary>
  	private const string DFA35_eotS =
        "\x0d\xffff";
    private const string DFA35_eofS =
        "\x0d\xffff";
    private const string DFA35_minS =
        "";
    private const string DFA35_maxS =
        "";
    private const string DFA35_acceptS =
        "";
    private const string DFA35_specialS =
        "\x0d\xffff}>";
    /// <summary>
    /// Holds one encoded row per DFA state. UnpackEncodedStringArray turns each row into its own
    /// short array of transitions.
    /// </summary>
    private static readonly string[] DFA35_transitionS = {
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
    /// These arrays are static readonly, so all parser instances share the same unpacked tables. A
    /// DFA35 object only stores references to them.
    /// </summary>
    private static readonly short[] DFA35_eot = DFA.UnpackEncodedString(DFA35_eotS);
    private static readonly short[] DFA35_eof = DFA.UnpackEncodedString(DFA35_eofS);
    private static readonly char[] DFA35_min = DFA.UnpackEncodedStringToUnsignedChars(DFA35_minS);
    private static readonly char[] DFA35_max = DFA.UnpackEncodedStringToUnsignedChars(DFA35_maxS);
    private static readonly short[] DFA35_accept = DFA.UnpackEncodedString(DFA35_acceptS);
    private static readonly short[] DFA35_special = DFA.UnpackEncodedString(DFA35_specialS);
    private static readonly short[][] DFA35_transition = DFA.UnpackEncodedStringArray(DFA35_transitionS);

    /// <summary>
    /// Binds the shared tables to one recognizer. Predict, inherited from the library DFA class,
    /// walks the tables over the lookahead tokens and returns the alternative number that
    /// assertionExpr switches on.
    /// </summary>
    protected class DFA35 : DFA
    {
        public DFA35(BaseRecognizer recognizer)
        {
            this.recognizer = recognizer;
            // The library DFA reports this decision number in the NoViableAltException it raises
            // when no alternative fits.
            this.decisionNumber = 35;
            this.eot = DFA35_eot;
            this.eof = DFA35_eof;
            this.min = DFA35_min;
            this.max = DFA35_max;
            this.accept = DFA35_accept;
            this.special = DFA35_special;
            this.transition = DFA35_transition;
        }

        /// <summary>
        /// Text of the grammar choice this object decides; the base DFA class puts it into the
        /// exception it raises. The ten alternatives listed appear in the same order as cases 1 to
        /// 10 of the switch in assertionExpr.
        /// </summary>
        public override string Description
        {
            get { return "247:9: ( ( '|=' ( '(' | ')' | '[]' | '<>' | VAR | '!' | '?' | '&&' | '||' | '->' | '<->' | '/\\\\' | '\\\\/' | '.' | INT )+ ) | 'deadlockfree' | 'divergencefree' | 'reaches' VAR | 'refines' VAR | 'refines' '<F>' VAR | 'refines' '<FD>' VAR | 'equals' VAR | 'equals' '<F>' VAR | 'equals' '<FD>' VAR )"; }
        }


    }

    /// <summary>
    /// This is the only prediction object the parser builds. Every other choice in the rules is
    /// made inline by comparing LA(1) or LA(2) with token numbers.
    /// </summary>
    private void InitializeCyclicDFAs()
    {
        this.dfa35 = new DFA35(this);
    }
    #endregion

    #region Rules

    /// <summary>
    /// Each rule returns an object like this one. Start and Stop, inherited from the base scope,
    /// mark the first and last token the rule consumed, and Tree holds the rule's subtree.
    /// </summary>
    public class modelExpr_return : ParserRuleReturnScope
    {
        /// <summary>
        /// The setter casts its value to CommonTree, so assigning a node of another type throws
        /// InvalidCastException. It holds the MODEL_NODE tree, or null if the memo check returned
        /// early.
        /// </summary>
        private CommonTree tree;
        override public object Tree
        {
        	get { return tree; }
        	set { tree = (CommonTree) value; }
        }
    };

    // $ANTLR start "modelExpr"
    public NCConfTreeParser.modelExpr_return modelExpr()
    {   
        // Entry rule. It parses one configuration with expr and then any number of assertions,
        // each beginning with '#' (token 53). It returns a single MODEL_NODE whose first child is
        // the configuration tree and whose remaining children are the assertion trees in source
        // order.
        NCConfTreeParser.modelExpr_return retval = new NCConfTreeParser.modelExpr_return();
        // LT(1) is the first token this rule will consume. SetTokenBoundaries later records it,
        // together with Stop, on the finished tree so that nodes can be mapped back to token
        // positions.
        retval.Start = input.LT(1);
        CommonTree root_0 = null;

        IList list_a1 = null;
        NCConfTreeParser.expr_return expr1 = default(NCConfTreeParser.expr_return);

        NCConfTreeParser.assertionExpr_return assertionExpr2 = default(NCConfTreeParser.assertionExpr_return);

        RewriteRuleSubtreeStream stream_expr = new RewriteRuleSubtreeStream(adaptor, "rule expr");
        RewriteRuleSubtreeStream stream_assertionExpr = new RewriteRuleSubtreeStream(adaptor, "rule assertionExpr");
        try 
    	{
    	    // This only matters while backtracking. If this rule (rule index 1) has already been
    	    // tried at the current position, it returns the empty retval instead of parsing again.
    	    // When the backtracking level is 0, the check is skipped.
    	    if ( (state.backtracking > 0) && AlreadyParsedRule(input, 1) ) 
    	    {
    	    	return retval; 
    	    }
            {
            	// PushFollow records which tokens may follow expr, so that error recovery in the
            	// base class knows where to resynchronize. The decrement after the call removes
            	// that entry again, and each push must stay paired with one decrement.
            	PushFollow(FOLLOW_expr_in_modelExpr179);
            	expr1 = expr();
            	state.followingStackPointer--;
            	stream_expr.Add(expr1.Tree);
            	while (true) 
            	{
            	    int alt1 = 2;
            	    int LA1_0 = input.LA(1);

            	    // 53 is the '#' that opens every assertion. Any other token ends the loop, so
            	    // a model with zero assertions is valid.
            	    if ( (LA1_0 == 53) )
            	    {
            	        alt1 = 1;
            	    }

            	    if ( alt1 != 1 ) break;

            	    PushFollow(FOLLOW_assertionExpr_in_modelExpr185);
            	    assertionExpr2 = assertionExpr();
            	    state.followingStackPointer--;
            	    stream_assertionExpr.Add(assertionExpr2.Tree);
            	    // list_a1 stays null when there are no assertions. A stream built from a null
            	    // list is empty, so the rewrite then adds no assertion children.
            	    if ( list_a1 == null ) list_a1 = new ArrayList();
            	    list_a1.Add(assertionExpr2.Tree);
            	}

            	retval.Tree = root_0;
            	RewriteRuleSubtreeStream stream_retval = new RewriteRuleSubtreeStream(adaptor, "rule retval", retval!=null ? retval.Tree : null);
            	RewriteRuleSubtreeStream stream_e1 = new RewriteRuleSubtreeStream(adaptor, "rule e1", expr1!=null ? expr1.Tree : null);
            	RewriteRuleSubtreeStream stream_a1 = new RewriteRuleSubtreeStream(adaptor, "token a1", list_a1);

            	// Rewrite step: the tree built while matching is set aside, and ^(MODEL_NODE expr
            	// assertion*) is built under a fresh nil root.
            	root_0 = (CommonTree)adaptor.GetNilNode();
            	{
            	    CommonTree root_1 = (CommonTree)adaptor.GetNilNode();
            	    root_1 = (CommonTree)adaptor.BecomeRoot((CommonTree)adaptor.Create(MODEL_NODE, "MODEL_NODE"), root_1);

            	    // expr1 is never null here, because expr either returned a result or threw.
            	    // Its tree always becomes the first child.
            	    adaptor.AddChild(root_1, stream_e1.NextTree());
            	    while ( stream_a1.HasNext() )
            	    {
            	        adaptor.AddChild(root_1, stream_a1.NextTree());

            	    }
            	    // Reset only rewinds the stream's cursor so it could be read again. It does
            	    // not empty the stream, and it has no effect on the tree already built.
            	    stream_a1.Reset();

            	    adaptor.AddChild(root_0, root_1);
            	}

            	retval.Tree = root_0;retval.Tree = root_0;
            }

            retval.Stop = input.LT(-1);

            	// RulePostProcessing reduces a nil root that holds a single child to that child.
            	// Callers therefore see the MODEL_NODE itself as retval.Tree, not a list.
            	retval.Tree = (CommonTree)adaptor.RulePostProcessing(root_0);
            	// Stores the token indexes of Start and Stop on the root, so later stages can
            	// relate the whole model tree to its source tokens.
            	adaptor.SetTokenBoundaries(retval.Tree, (IToken) retval.Start, (IToken) retval.Stop);

        }

        	catch (RecognitionException re) 
        	{
        		// A recognition error caught here becomes an NCParsingException. Its message is a
        		// newline followed by GetErrorMessage's text, and it carries FileName as it stands
        		// at the moment of the throw.
        		string errorMsg = GetErrorMessage(re, tokenNames);  		
                 throw new NCParsingException("\n" + errorMsg, FileName);
        	}
        	catch (Exception e) 
        	{
        	  // Exceptions that are not a RecognitionException go through this catch and are
        	  // thrown again, so callers can receive types other than NCParsingException.
        	  throw e;
        	}
        return retval;
    }
    // $ANTLR end "modelExpr"

    public class expr_return : ParserRuleReturnScope
    {
        /// <summary>
        /// Holds the CONFIG_NODE or GENERIC_CONFIG_NODE produced by expr, depending on which header
        /// form was parsed.
        /// </summary>
        private CommonTree tree;
        override public object Tree
        {
        	get { return tree; }
        	set { tree = (CommonTree) value; }
        }
    };

    // $ANTLR start "expr"
    public NCConfTreeParser.expr_return expr()
    {   
        // Parses a plain or generic configuration header, then its interface block, then its
        // implementation block. Alternative 1 builds ^(CONFIG_NODE name interface* conf*), and
        // alternative 2 builds ^(GENERIC_CONFIG_NODE name argumentList? interface* conf*).
        // Keywords, braces and parentheses are matched but left out of the tree, so consumers can
        // tell interface entries from implementation entries only by node type.
        NCConfTreeParser.expr_return retval = new NCConfTreeParser.expr_return();
        retval.Start = input.LT(1);
        CommonTree root_0 = null;

        IToken v1 = null;
        IToken string_literal3 = null;
        IToken char_literal4 = null;
        IToken char_literal5 = null;
        IToken char_literal6 = null;
        IToken char_literal7 = null;
        IToken string_literal8 = null;
        IToken char_literal9 = null;
        IToken char_literal10 = null;
        IToken string_literal11 = null;
        IToken string_literal12 = null;
        IToken char_literal13 = null;
        IToken char_literal14 = null;
        IToken char_literal15 = null;
        IToken char_literal16 = null;
        IToken string_literal17 = null;
        IToken char_literal18 = null;
        IToken char_literal19 = null;
        IList list_i1 = null;
        IList list_c1 = null;
        NCConfTreeParser.argumentListExpr_return a2 = default(NCConfTreeParser.argumentListExpr_return);

        NCConfTreeParser.interfaceExpr_return i1 = default(NCConfTreeParser.interfaceExpr_return);

        NCConfTreeParser.confExpr_return c1 = default(NCConfTreeParser.confExpr_return);

        RewriteRuleTokenStream stream_VAR = new RewriteRuleTokenStream(adaptor, "token VAR");
        RewriteRuleTokenStream stream_32 = new RewriteRuleTokenStream(adaptor, "token 32");
        RewriteRuleTokenStream stream_31 = new RewriteRuleTokenStream(adaptor, "token 31");
        RewriteRuleTokenStream stream_35 = new RewriteRuleTokenStream(adaptor, "token 35");
        RewriteRuleTokenStream stream_36 = new RewriteRuleTokenStream(adaptor, "token 36");
        RewriteRuleTokenStream stream_33 = new RewriteRuleTokenStream(adaptor, "token 33");
        RewriteRuleTokenStream stream_34 = new RewriteRuleTokenStream(adaptor, "token 34");
        RewriteRuleTokenStream stream_37 = new RewriteRuleTokenStream(adaptor, "token 37");
        RewriteRuleSubtreeStream stream_interfaceExpr = new RewriteRuleSubtreeStream(adaptor, "rule interfaceExpr");
        RewriteRuleSubtreeStream stream_confExpr = new RewriteRuleSubtreeStream(adaptor, "rule confExpr");
        RewriteRuleSubtreeStream stream_argumentListExpr = new RewriteRuleSubtreeStream(adaptor, "rule argumentListExpr");
        // Pushed before the try. Errors in useListExpr, provideListExpr and interfaceDefExpr,
        // which push no phrase of their own, are therefore labelled " in configuration
        // definition".
        paraphrases.Push(" in configuration definition");
        try 
    	{
    	    // Rule index 2. Each rule passes its own index, from 1 for modelExpr to 18 for
    	    // assertionExpr, so memo entries for different rules at the same position do not
    	    // collide.
    	    if ( (state.backtracking > 0) && AlreadyParsedRule(input, 2) ) 
    	    {
    	    	return retval; 
    	    }
            int alt8 = 2;
            int LA8_0 = input.LA(1);

            // 31 is 'configuration' and 37 is 'generic'. Any other first token raises
            // NoViableAltException, which GetErrorMessage reports as an invalid symbol.
            if ( (LA8_0 == 31) )
            {
                alt8 = 1;
            }
            else if ( (LA8_0 == 37) )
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
                case 1 :
                    {
                    	string_literal3 = (IToken)Match(input,31,FOLLOW_31_in_expr217); 
                    	stream_31.Add(string_literal3);

                    	v1 = (IToken)Match(input,VAR,FOLLOW_VAR_in_expr222); 
                    	stream_VAR.Add(v1);

                    	 // Set as soon as the name is matched, so every later error in this
                    	 // configuration carries "Name.nc". An error in the first token happens
                    	 // before this assignment and still reports the previous FileName.
                    	 FileName = v1.Text + ".nc"; 
                    	int alt2 = 2;
                    	int LA2_0 = input.LA(1);

                    	// The plain form allows only an empty pair of parentheses. 32 and 33 are
                    	// '(' and ')', and nothing between them is parsed; parameters belong to
                    	// the generic form.
                    	if ( (LA2_0 == 32) )
                    	{
                    	    alt2 = 1;
                    	}
                    	switch (alt2) 
                    	{
                    	    case 1 :
                    	        {
                    	        	char_literal4 = (IToken)Match(input,32,FOLLOW_32_in_expr227); 
                    	        	stream_32.Add(char_literal4);

                    	        	char_literal5 = (IToken)Match(input,33,FOLLOW_33_in_expr228); 
                    	        	stream_33.Add(char_literal5);


                    	        }
                    	        break;

                    	}

                    	char_literal6 = (IToken)Match(input,34,FOLLOW_34_in_expr231); 
                    	stream_34.Add(char_literal6);

                    	while (true) 
                    	{
                    	    int alt3 = 2;
                    	    int LA3_0 = input.LA(1);

                    	    // 39 'provides' or 45 'uses' starts another interface entry. Any other
                    	    // token ends the loop, and the next Match then expects '}' (35); for
                    	    // '{ uses interface I; }' the loop runs exactly once.
                    	    if ( (LA3_0 == 39 || LA3_0 == 45) )
                    	    {
                    	        alt3 = 1;
                    	    }

                    	    if ( alt3 != 1 ) break;

                    	    PushFollow(FOLLOW_interfaceExpr_in_expr236);
                    	    i1 = interfaceExpr();
                    	    state.followingStackPointer--;
                    	    stream_interfaceExpr.Add(i1.Tree);
                    	    if ( list_i1 == null ) list_i1 = new ArrayList();
                    	    list_i1.Add(i1.Tree);
                    	}

                    	char_literal7 = (IToken)Match(input,35,FOLLOW_35_in_expr240); 
                    	stream_35.Add(char_literal7);

                    	string_literal8 = (IToken)Match(input,36,FOLLOW_36_in_expr242); 
                    	stream_36.Add(string_literal8);

                    	char_literal9 = (IToken)Match(input,34,FOLLOW_34_in_expr244); 
                    	stream_34.Add(char_literal9);

                    	while (true) 
                    	{
                    	    int alt4 = 2;
                    	    int LA4_0 = input.LA(1);

                    	    // VAR starts a wiring line and 46 'components' starts a component
                    	    // list, and both are handed to confExpr. The loop ends at '}' or at
                    	    // any other token.
                    	    if ( (LA4_0 == VAR || LA4_0 == 46) )
                    	    {
                    	        alt4 = 1;
                    	    }

                    	    if ( alt4 != 1 ) break;

                    	    PushFollow(FOLLOW_confExpr_in_expr249);
                    	    c1 = confExpr();
                    	    state.followingStackPointer--;
                    	    stream_confExpr.Add(c1.Tree);
                    	    if ( list_c1 == null ) list_c1 = new ArrayList();
                    	    list_c1.Add(c1.Tree);
                    	}

                    	char_literal10 = (IToken)Match(input,35,FOLLOW_35_in_expr253); 
                    	stream_35.Add(char_literal10);

                    	retval.Tree = root_0;
                    	// Each rewrite stream is built just before the rewrite, from the labels
                    	// and lists collected while matching. The label streams v1, i1 and c1 feed
                    	// the tree; the per-rule streams filled during matching are not what the
                    	// rewrite reads.
                    	RewriteRuleTokenStream stream_v1 = new RewriteRuleTokenStream(adaptor, "token v1", v1);
                    	RewriteRuleSubtreeStream stream_retval = new RewriteRuleSubtreeStream(adaptor, "rule retval", retval!=null ? retval.Tree : null);
                    	RewriteRuleSubtreeStream stream_c1 = new RewriteRuleSubtreeStream(adaptor, "token c1", list_c1);
                    	RewriteRuleSubtreeStream stream_i1 = new RewriteRuleSubtreeStream(adaptor, "token i1", list_i1);

                    	// For 'configuration M { uses interface I; } implementation { components
                    	// A; A.x -> B.y; }', with every name a VAR token, the tree is
                    	// CONFIG_NODE(M, USES_NODE(I), COMP_LIST_NODE(COMP_NODE(A)),
                    	// WIRING_NODE(A, x, ->, B, y)).
                    	root_0 = (CommonTree)adaptor.GetNilNode();
                    	{
                    	    CommonTree root_1 = (CommonTree)adaptor.GetNilNode();
                    	    root_1 = (CommonTree)adaptor.BecomeRoot((CommonTree)adaptor.Create(CONFIG_NODE, "CONFIG_NODE"), root_1);

                    	    // stream_v1 holds exactly the one name token, so NextNode creates a
                    	    // single leaf node for it. The name is always the first child.
                    	    adaptor.AddChild(root_1, stream_v1.NextNode());
                    	    while ( stream_i1.HasNext() )
                    	    {
                    	        adaptor.AddChild(root_1, stream_i1.NextTree());

                    	    }
                    	    stream_i1.Reset();
                    	    while ( stream_c1.HasNext() )
                    	    {
                    	        adaptor.AddChild(root_1, stream_c1.NextTree());

                    	    }
                    	    stream_c1.Reset();

                    	    adaptor.AddChild(root_0, root_1);
                    	}

                    	retval.Tree = root_0;retval.Tree = root_0;
                    }
                    break;
                // Generic form: 'generic', then 'configuration', then the name. Unlike the plain
                // form, the parentheses are required here.
                case 2 :
                    {
                    	string_literal11 = (IToken)Match(input,37,FOLLOW_37_in_expr279); 
                    	stream_37.Add(string_literal11);

                    	string_literal12 = (IToken)Match(input,31,FOLLOW_31_in_expr281); 
                    	stream_31.Add(string_literal12);

                    	v1 = (IToken)Match(input,VAR,FOLLOW_VAR_in_expr286); 
                    	stream_VAR.Add(v1);

                    	 // Updated as in the plain form, right after the name, so errors in the
                    	 // parameter list already carry the new file name.
                    	 FileName = v1.Text + ".nc"; 
                    	char_literal13 = (IToken)Match(input,32,FOLLOW_32_in_expr290); 
                    	stream_32.Add(char_literal13);

                    	int alt5 = 2;
                    	int LA5_0 = input.LA(1);

                    	// The parameter list is optional. VAR or DEFAULTTYPE after '(' starts
                    	// argumentListExpr; anything else must be ')'. 'generic configuration G()
                    	// { ... }' therefore yields a GENERIC_CONFIG_NODE with no
                    	// ARGUMENT_LIST_NODE child.
                    	if ( ((LA5_0 >= VAR && LA5_0 <= DEFAULTTYPE)) )
                    	{
                    	    alt5 = 1;
                    	}
                    	switch (alt5) 
                    	{
                    	    case 1 :
                    	        {
                    	        	PushFollow(FOLLOW_argumentListExpr_in_expr293);
                    	        	a2 = argumentListExpr();
                    	        	state.followingStackPointer--;
                    	        	stream_argumentListExpr.Add(a2.Tree);

                    	        }
                    	        break;

                    	}

                    	char_literal14 = (IToken)Match(input,33,FOLLOW_33_in_expr295); 
                    	stream_33.Add(char_literal14);

                    	char_literal15 = (IToken)Match(input,34,FOLLOW_34_in_expr297); 
                    	stream_34.Add(char_literal15);

                    	while (true) 
                    	{
                    	    int alt6 = 2;
                    	    int LA6_0 = input.LA(1);

                    	    if ( (LA6_0 == 39 || LA6_0 == 45) )
                    	    {
                    	        alt6 = 1;
                    	    }

                    	    if ( alt6 != 1 ) break;

                    	    PushFollow(FOLLOW_interfaceExpr_in_expr302);
                    	    i1 = interfaceExpr();
                    	    state.followingStackPointer--;
                    	    stream_interfaceExpr.Add(i1.Tree);
                    	    if ( list_i1 == null ) list_i1 = new ArrayList();
                    	    list_i1.Add(i1.Tree);
                    	}

                    	char_literal16 = (IToken)Match(input,35,FOLLOW_35_in_expr306); 
                    	stream_35.Add(char_literal16);

                    	string_literal17 = (IToken)Match(input,36,FOLLOW_36_in_expr308); 
                    	stream_36.Add(string_literal17);

                    	char_literal18 = (IToken)Match(input,34,FOLLOW_34_in_expr310); 
                    	stream_34.Add(char_literal18);

                    	while (true) 
                    	{
                    	    int alt7 = 2;
                    	    int LA7_0 = input.LA(1);

                    	    if ( (LA7_0 == VAR || LA7_0 == 46) )
                    	    {
                    	        alt7 = 1;
                    	    }

                    	    if ( alt7 != 1 ) break;

                    	    PushFollow(FOLLOW_confExpr_in_expr315);
                    	    c1 = confExpr();
                    	    state.followingStackPointer--;
                    	    stream_confExpr.Add(c1.Tree);
                    	    if ( list_c1 == null ) list_c1 = new ArrayList();
                    	    list_c1.Add(c1.Tree);
                    	}

                    	char_literal19 = (IToken)Match(input,35,FOLLOW_35_in_expr319); 
                    	stream_35.Add(char_literal19);

                    	retval.Tree = root_0;
                    	RewriteRuleTokenStream stream_v1 = new RewriteRuleTokenStream(adaptor, "token v1", v1);
                    	RewriteRuleSubtreeStream stream_retval = new RewriteRuleSubtreeStream(adaptor, "rule retval", retval!=null ? retval.Tree : null);
                    	// a2 stays null when there are no parameters. The null leaves stream_a2
                    	// empty, so the HasNext test below skips the argument-list child.
                    	RewriteRuleSubtreeStream stream_a2 = new RewriteRuleSubtreeStream(adaptor, "rule a2", a2!=null ? a2.Tree : null);
                    	RewriteRuleSubtreeStream stream_c1 = new RewriteRuleSubtreeStream(adaptor, "token c1", list_c1);
                    	RewriteRuleSubtreeStream stream_i1 = new RewriteRuleSubtreeStream(adaptor, "token i1", list_i1);

                    	root_0 = (CommonTree)adaptor.GetNilNode();
                    	{
                    	    CommonTree root_1 = (CommonTree)adaptor.GetNilNode();
                    	    root_1 = (CommonTree)adaptor.BecomeRoot((CommonTree)adaptor.Create(GENERIC_CONFIG_NODE, "GENERIC_CONFIG_NODE"), root_1);

                    	    adaptor.AddChild(root_1, stream_v1.NextNode());
                    	    // With parameters, the children are name, ARGUMENT_LIST_NODE,
                    	    // interfaces, then implementation entries. Without parameters the list
                    	    // node is simply absent, so consumers must check the type of child 1
                    	    // instead of relying on fixed positions.
                    	    if ( stream_a2.HasNext() )
                    	    {
                    	        adaptor.AddChild(root_1, stream_a2.NextTree());

                    	    }
                    	    stream_a2.Reset();
                    	    while ( stream_i1.HasNext() )
                    	    {
                    	        adaptor.AddChild(root_1, stream_i1.NextTree());

                    	    }
                    	    stream_i1.Reset();
                    	    while ( stream_c1.HasNext() )
                    	    {
                    	        adaptor.AddChild(root_1, stream_c1.NextTree());

                    	    }
                    	    stream_c1.Reset();

                    	    adaptor.AddChild(root_0, root_1);
                    	}

                    	retval.Tree = root_0;retval.Tree = root_0;
                    }
                    break;

            }
            retval.Stop = input.LT(-1);

            	retval.Tree = (CommonTree)adaptor.RulePostProcessing(root_0);
            	adaptor.SetTokenBoundaries(retval.Tree, (IToken) retval.Start, (IToken) retval.Stop);
            	// Reached only after the tree and token boundaries are final, so the phrase stays
            	// on the stack for the whole of the rule's matching.
            	paraphrases.Pop();

        }

        	catch (RecognitionException re) 
        	{
        		// The same conversion happens in every rule. FileName is read at this moment, so
        		// it reflects the configuration name if expr has already matched it.
        		string errorMsg = GetErrorMessage(re, tokenNames);  		
                 throw new NCParsingException("\n" + errorMsg, FileName);
        	}
        	catch (Exception e) 
        	{
        	  throw e;
        	}
        return retval;
    }
    // $ANTLR end "expr"

    public class argumentListExpr_return : ParserRuleReturnScope
    {
        /// <summary>
        /// Holds the ARGUMENT_LIST_NODE, whose children are ARG_NODE subtrees in source order.
        /// </summary>
        private CommonTree tree;
        override public object Tree
        {
        	get { return tree; }
        	set { tree = (CommonTree) value; }
        }
    };

    // $ANTLR start "argumentListExpr"
    public NCConfTreeParser.argumentListExpr_return argumentListExpr()
    {   
        // Parses one or more comma-separated generic parameters into ^(ARGUMENT_LIST_NODE arg+).
        // For 'T a, U * b' it gives ARGUMENT_LIST_NODE(ARG_NODE(DATA_TYPE_NODE(T), a),
        // ARG_NODE(DATA_TYPE_POINTER_NODE(DATA_TYPE_NODE(U)), b)).
        NCConfTreeParser.argumentListExpr_return retval = new NCConfTreeParser.argumentListExpr_return();
        retval.Start = input.LT(1);
        CommonTree root_0 = null;

        IToken char_literal30 = null;
        IList list_a2 = null;
        NCConfTreeParser.argumentExpr_return argumentExpr29 = default(NCConfTreeParser.argumentExpr_return);

        NCConfTreeParser.argumentExpr_return argumentExpr31 = default(NCConfTreeParser.argumentExpr_return);

        RewriteRuleTokenStream stream_38 = new RewriteRuleTokenStream(adaptor, "token 38");
        RewriteRuleSubtreeStream stream_argumentExpr = new RewriteRuleSubtreeStream(adaptor, "rule argumentExpr");
        paraphrases.Push(" in argument list");
        try 
    	{
    	    if ( (state.backtracking > 0) && AlreadyParsedRule(input, 3) ) 
    	    {
    	    	return retval; 
    	    }
            {
            	PushFollow(FOLLOW_argumentExpr_in_argumentListExpr362);
            	argumentExpr29 = argumentExpr();
            	state.followingStackPointer--;
            	stream_argumentExpr.Add(argumentExpr29.Tree);
            	while (true) 
            	{
            	    int alt9 = 2;
            	    int LA9_0 = input.LA(1);

            	    // 38 is ','. After a comma another argumentExpr is called unconditionally, so
            	    // a trailing comma before ')' fails inside dataType.
            	    if ( (LA9_0 == 38) )
            	    {
            	        alt9 = 1;
            	    }

            	    if ( alt9 != 1 ) break;

            	    char_literal30 = (IToken)Match(input,38,FOLLOW_38_in_argumentListExpr365); 
            	    stream_38.Add(char_literal30);

            	    PushFollow(FOLLOW_argumentExpr_in_argumentListExpr369);
            	    argumentExpr31 = argumentExpr();
            	    state.followingStackPointer--;
            	    stream_argumentExpr.Add(argumentExpr31.Tree);
            	    if ( list_a2 == null ) list_a2 = new ArrayList();
            	    list_a2.Add(argumentExpr31.Tree);
            	}

            	retval.Tree = root_0;
            	RewriteRuleSubtreeStream stream_retval = new RewriteRuleSubtreeStream(adaptor, "rule retval", retval!=null ? retval.Tree : null);
            	// The first argument is kept apart in argumentExpr29, and the later ones go into
            	// list_a2. The rewrite emits the first and then the rest, which preserves source
            	// order.
            	RewriteRuleSubtreeStream stream_a1 = new RewriteRuleSubtreeStream(adaptor, "rule a1", argumentExpr29!=null ? argumentExpr29.Tree : null);
            	RewriteRuleSubtreeStream stream_a2 = new RewriteRuleSubtreeStream(adaptor, "token a2", list_a2);

            	root_0 = (CommonTree)adaptor.GetNilNode();
            	{
            	    CommonTree root_1 = (CommonTree)adaptor.GetNilNode();
            	    root_1 = (CommonTree)adaptor.BecomeRoot((CommonTree)adaptor.Create(ARGUMENT_LIST_NODE, "ARGUMENT_LIST_NODE"), root_1);

            	    // argumentExpr29 is never null at this point, because the first argument is
            	    // required; only the later ones are guarded by HasNext.
            	    adaptor.AddChild(root_1, stream_a1.NextTree());
            	    while ( stream_a2.HasNext() )
            	    {
            	        adaptor.AddChild(root_1, stream_a2.NextTree());

            	    }
            	    stream_a2.Reset();

            	    adaptor.AddChild(root_0, root_1);
            	}

            	retval.Tree = root_0;retval.Tree = root_0;
            }

            retval.Stop = input.LT(-1);

            	retval.Tree = (CommonTree)adaptor.RulePostProcessing(root_0);
            	adaptor.SetTokenBoundaries(retval.Tree, (IToken) retval.Start, (IToken) retval.Stop);
            	paraphrases.Pop();

        }

        	catch (RecognitionException re) 
        	{
        		string errorMsg = GetErrorMessage(re, tokenNames);  		
                 throw new NCParsingException("\n" + errorMsg, FileName);
        	}
        	catch (Exception e) 
        	{
        	  throw e;
        	}
        return retval;
    }
    // $ANTLR end "argumentListExpr"

    public class interfaceExpr_return : ParserRuleReturnScope
    {
        /// <summary>
        /// Holds whichever of PROVIDE_NODE, USES_NODE, PROVIDE_LIST_NODE or USE_LIST_NODE the
        /// chosen sub-rule produced. No extra wrapper node is added.
        /// </summary>
        private CommonTree tree;
        override public object Tree
        {
        	get { return tree; }
        	set { tree = (CommonTree) value; }
        }
    };

    // $ANTLR start "interfaceExpr"
    public NCConfTreeParser.interfaceExpr_return interfaceExpr()
    {   
        // Dispatches an interface entry to one of four rules using two tokens of lookahead. This
        // is needed because both provides forms begin with 'provides' and both uses forms begin
        // with 'uses'. The second token decides: 'interface' (40) selects the single-interface
        // form, and '{' (34) selects the braced list.
        NCConfTreeParser.interfaceExpr_return retval = new NCConfTreeParser.interfaceExpr_return();
        retval.Start = input.LT(1);
        CommonTree root_0 = null;

        NCConfTreeParser.provideExpr_return provideExpr32 = default(NCConfTreeParser.provideExpr_return);

        NCConfTreeParser.usesExpr_return usesExpr33 = default(NCConfTreeParser.usesExpr_return);

        NCConfTreeParser.provideListExpr_return provideListExpr34 = default(NCConfTreeParser.provideListExpr_return);

        NCConfTreeParser.useListExpr_return useListExpr35 = default(NCConfTreeParser.useListExpr_return);


        try 
    	{
    	    if ( (state.backtracking > 0) && AlreadyParsedRule(input, 4) ) 
    	    {
    	    	return retval; 
    	    }
            int alt10 = 4;
            int LA10_0 = input.LA(1);

            if ( (LA10_0 == 39) )
            {
                // 'provides interface' selects alternative 1 and 'provides {' selects alternative
                // 3. 'provides' followed by anything else raises NoViableAltException, reported as
                // an invalid symbol.
                int LA10_1 = input.LA(2);

                if ( (LA10_1 == 40) )
                {
                    alt10 = 1;
                }
                else if ( (LA10_1 == 34) )
                {
                    alt10 = 3;
                }
                else 
                {
                    NoViableAltException nvae_d10s1 =
                        new NoViableAltException("", 10, 1, input);

                    throw nvae_d10s1;
                }
            }
            else if ( (LA10_0 == 45) )
            {
                // Same test after 'uses': 'interface' selects usesExpr and '{' selects
                // useListExpr.
                int LA10_2 = input.LA(2);

                if ( (LA10_2 == 40) )
                {
                    alt10 = 2;
                }
                else if ( (LA10_2 == 34) )
                {
                    alt10 = 4;
                }
                else 
                {
                    NoViableAltException nvae_d10s2 =
                        new NoViableAltException("", 10, 2, input);

                    throw nvae_d10s2;
                }
            }
            else 
            {
                NoViableAltException nvae_d10s0 =
                    new NoViableAltException("", 10, 0, input);

                throw nvae_d10s0;
            }
            switch (alt10) 
            {
                case 1 :
                    {
                    	// There is no rewrite here. The nil root receives the child's tree, and
                    	// RulePostProcessing later unwraps it, so the caller gets the PROVIDE_NODE
                    	// itself.
                    	root_0 = (CommonTree)adaptor.GetNilNode();

                    	PushFollow(FOLLOW_provideExpr_in_interfaceExpr392);
                    	provideExpr32 = provideExpr();
                    	state.followingStackPointer--;
                    	adaptor.AddChild(root_0, provideExpr32.Tree);

                    }
                    break;
                case 2 :
                    {
                    	root_0 = (CommonTree)adaptor.GetNilNode();

                    	PushFollow(FOLLOW_usesExpr_in_interfaceExpr394);
                    	usesExpr33 = usesExpr();
                    	state.followingStackPointer--;
                    	adaptor.AddChild(root_0, usesExpr33.Tree);

                    }
                    break;
                case 3 :
                    {
                    	root_0 = (CommonTree)adaptor.GetNilNode();

                    	PushFollow(FOLLOW_provideListExpr_in_interfaceExpr396);
                    	provideListExpr34 = provideListExpr();
                    	state.followingStackPointer--;
                    	adaptor.AddChild(root_0, provideListExpr34.Tree);

                    }
                    break;
                case 4 :
                    {
                    	root_0 = (CommonTree)adaptor.GetNilNode();

                    	PushFollow(FOLLOW_useListExpr_in_interfaceExpr398);
                    	useListExpr35 = useListExpr();
                    	state.followingStackPointer--;
                    	adaptor.AddChild(root_0, useListExpr35.Tree);

                    }
                    break;

            }
            retval.Stop = input.LT(-1);

            	retval.Tree = (CommonTree)adaptor.RulePostProcessing(root_0);
            	adaptor.SetTokenBoundaries(retval.Tree, (IToken) retval.Start, (IToken) retval.Stop);

        }

        	catch (RecognitionException re) 
        	{
        		string errorMsg = GetErrorMessage(re, tokenNames);  		
                 throw new NCParsingException("\n" + errorMsg, FileName);
        	}
        	catch (Exception e) 
        	{
        	  throw e;
        	}
        return retval;
    }
    // $ANTLR end "interfaceExpr"

    public class provideExpr_return : ParserRuleReturnScope
    {
        /// <summary>
        /// Holds the PROVIDE_NODE built by the rewrite below.
        /// </summary>
        private CommonTree tree;
        override public object Tree
        {
        	get { return tree; }
        	set { tree = (CommonTree) value; }
        }
    };

    // $ANTLR start "provideExpr"
    public NCConfTreeParser.provideExpr_return provideExpr()
    {   
        // Parses 'provides interface Name <args>? (as Alias)? ;' into ^(PROVIDE_NODE Name typeArg*
        // Alias?). For 'provides interface Get<T, U> as G;' it gives PROVIDE_NODE(Get,
        // INTERFACE_ARG_NODE(DATA_TYPE_NODE(T)), INTERFACE_ARG_NODE(DATA_TYPE_NODE(U)), G).
        NCConfTreeParser.provideExpr_return retval = new NCConfTreeParser.provideExpr_return();
        retval.Start = input.LT(1);
        CommonTree root_0 = null;

        IToken v1 = null;
        IToken v2 = null;
        IToken string_literal36 = null;
        IToken string_literal37 = null;
        IToken char_literal38 = null;
        IToken char_literal39 = null;
        IToken char_literal40 = null;
        IToken string_literal41 = null;
        IToken char_literal42 = null;
        IList list_i2 = null;
        NCConfTreeParser.interfaceArgExpr_return i1 = default(NCConfTreeParser.interfaceArgExpr_return);

        NCConfTreeParser.interfaceArgExpr_return i2 = default(NCConfTreeParser.interfaceArgExpr_return);

        RewriteRuleTokenStream stream_43 = new RewriteRuleTokenStream(adaptor, "token 43");
        RewriteRuleTokenStream stream_VAR = new RewriteRuleTokenStream(adaptor, "token VAR");
        RewriteRuleTokenStream stream_42 = new RewriteRuleTokenStream(adaptor, "token 42");
        RewriteRuleTokenStream stream_44 = new RewriteRuleTokenStream(adaptor, "token 44");
        RewriteRuleTokenStream stream_41 = new RewriteRuleTokenStream(adaptor, "token 41");
        RewriteRuleTokenStream stream_40 = new RewriteRuleTokenStream(adaptor, "token 40");
        RewriteRuleTokenStream stream_39 = new RewriteRuleTokenStream(adaptor, "token 39");
        RewriteRuleTokenStream stream_38 = new RewriteRuleTokenStream(adaptor, "token 38");
        RewriteRuleSubtreeStream stream_interfaceArgExpr = new RewriteRuleSubtreeStream(adaptor, "rule interfaceArgExpr");
        // Errors in the type arguments are labelled with interfaceArgExpr's own phrase instead,
        // because that rule pushes one. This phrase covers errors in the keywords, name, alias and
        // closing ';'.
        paraphrases.Push(" in provided interface expression");
        try 
    	{
    	    if ( (state.backtracking > 0) && AlreadyParsedRule(input, 5) ) 
    	    {
    	    	return retval; 
    	    }
            {
            	string_literal36 = (IToken)Match(input,39,FOLLOW_39_in_provideExpr416); 
            	stream_39.Add(string_literal36);

            	string_literal37 = (IToken)Match(input,40,FOLLOW_40_in_provideExpr418); 
            	stream_40.Add(string_literal37);

            	v1 = (IToken)Match(input,VAR,FOLLOW_VAR_in_provideExpr422); 
            	stream_VAR.Add(v1);

            	int alt12 = 2;
            	int LA12_0 = input.LA(1);

            	// 41 is '<'. Once it is present, at least one type argument is required, and the
            	// list must close with '>' (42).
            	if ( (LA12_0 == 41) )
            	{
            	    alt12 = 1;
            	}
            	switch (alt12) 
            	{
            	    case 1 :
            	        {
            	        	char_literal38 = (IToken)Match(input,41,FOLLOW_41_in_provideExpr425); 
            	        	stream_41.Add(char_literal38);

            	        	PushFollow(FOLLOW_interfaceArgExpr_in_provideExpr428);
            	        	i1 = interfaceArgExpr();
            	        	state.followingStackPointer--;
            	        	stream_interfaceArgExpr.Add(i1.Tree);
            	        	while (true) 
            	        	{
            	        	    int alt11 = 2;
            	        	    int LA11_0 = input.LA(1);

            	        	    if ( (LA11_0 == 38) )
            	        	    {
            	        	        alt11 = 1;
            	        	    }

            	        	    if ( alt11 != 1 ) break;

            	        	    char_literal39 = (IToken)Match(input,38,FOLLOW_38_in_provideExpr431); 
            	        	    stream_38.Add(char_literal39);

            	        	    PushFollow(FOLLOW_interfaceArgExpr_in_provideExpr435);
            	        	    i2 = interfaceArgExpr();
            	        	    state.followingStackPointer--;
            	        	    stream_interfaceArgExpr.Add(i2.Tree);
            	        	    if ( list_i2 == null ) list_i2 = new ArrayList();
            	        	    list_i2.Add(i2.Tree);
            	        	}

            	        	char_literal40 = (IToken)Match(input,42,FOLLOW_42_in_provideExpr439); 
            	        	stream_42.Add(char_literal40);


            	        }
            	        break;

            	}

            	int alt13 = 2;
            	int LA13_0 = input.LA(1);

            	// 43 is 'as'. Because both the type arguments and the alias are optional, the
            	// child after the name may be an INTERFACE_ARG_NODE or the alias leaf; consumers
            	// must tell them apart by node type.
            	if ( (LA13_0 == 43) )
            	{
            	    alt13 = 1;
            	}
            	switch (alt13) 
            	{
            	    case 1 :
            	        {
            	        	string_literal41 = (IToken)Match(input,43,FOLLOW_43_in_provideExpr444); 
            	        	stream_43.Add(string_literal41);

            	        	v2 = (IToken)Match(input,VAR,FOLLOW_VAR_in_provideExpr448); 
            	        	stream_VAR.Add(v2);


            	        }
            	        break;

            	}

            	// 44 is ';', which ends every single-interface declaration.
            	char_literal42 = (IToken)Match(input,44,FOLLOW_44_in_provideExpr452); 
            	stream_44.Add(char_literal42);

            	retval.Tree = root_0;
            	RewriteRuleTokenStream stream_v1 = new RewriteRuleTokenStream(adaptor, "token v1", v1);
            	RewriteRuleTokenStream stream_v2 = new RewriteRuleTokenStream(adaptor, "token v2", v2);
            	RewriteRuleSubtreeStream stream_retval = new RewriteRuleSubtreeStream(adaptor, "rule retval", retval!=null ? retval.Tree : null);
            	// i1 is null when '<' was absent. The null leaves stream_i1 empty and HasNext
            	// false, so no type-argument child is added.
            	RewriteRuleSubtreeStream stream_i1 = new RewriteRuleSubtreeStream(adaptor, "rule i1", i1!=null ? i1.Tree : null);
            	RewriteRuleSubtreeStream stream_i2 = new RewriteRuleSubtreeStream(adaptor, "token i2", list_i2);

            	root_0 = (CommonTree)adaptor.GetNilNode();
            	{
            	    CommonTree root_1 = (CommonTree)adaptor.GetNilNode();
            	    root_1 = (CommonTree)adaptor.BecomeRoot((CommonTree)adaptor.Create(PROVIDE_NODE, "PROVIDE_NODE"), root_1);

            	    adaptor.AddChild(root_1, stream_v1.NextNode());
            	    if ( stream_i1.HasNext() )
            	    {
            	        adaptor.AddChild(root_1, stream_i1.NextTree());

            	    }
            	    stream_i1.Reset();
            	    while ( stream_i2.HasNext() )
            	    {
            	        adaptor.AddChild(root_1, stream_i2.NextTree());

            	    }
            	    stream_i2.Reset();
            	    // v2 is null unless 'as' was matched. The same empty-stream rule then drops
            	    // the alias child.
            	    if ( stream_v2.HasNext() )
            	    {
            	        adaptor.AddChild(root_1, stream_v2.NextNode());

            	    }
            	    stream_v2.Reset();

            	    adaptor.AddChild(root_0, root_1);
            	}

            	retval.Tree = root_0;retval.Tree = root_0;
            }

            retval.Stop = input.LT(-1);

            	retval.Tree = (CommonTree)adaptor.RulePostProcessing(root_0);
            	adaptor.SetTokenBoundaries(retval.Tree, (IToken) retval.Start, (IToken) retval.Stop);
            	paraphrases.Pop();

        }

        	catch (RecognitionException re) 
        	{
        		string errorMsg = GetErrorMessage(re, tokenNames);  		
                 throw new NCParsingException("\n" + errorMsg, FileName);
        	}
        	catch (Exception e) 
        	{
        	  throw e;
        	}
        return retval;
    }
    // $ANTLR end "provideExpr"

    public class usesExpr_return : ParserRuleReturnScope
    {
        /// <summary>
        /// Holds the USES_NODE built by the rewrite in usesExpr.
        /// </summary>
        private CommonTree tree;
        override public object Tree
        {
        	get { return tree; }
        	set { tree = (CommonTree) value; }
        }
    };

    // $ANTLR start "usesExpr"
    public NCConfTreeParser.usesExpr_return usesExpr()
    {   
        // Same grammar and tree layout as provideExpr, but it starts with 'uses' (45) and builds a
        // USES_NODE root. Its own paraphrase distinguishes it in error messages.
        NCConfTreeParser.usesExpr_return retval = new NCConfTreeParser.usesExpr_return();
        retval.Start = input.LT(1);
        CommonTree root_0 = null;

        IToken v1 = null;
        IToken v2 = null;
        IToken string_literal47 = null;
        IToken string_literal48 = null;
        IToken char_literal49 = null;
        IToken char_literal50 = null;
        IToken char_literal51 = null;
        IToken string_literal52 = null;
        IToken char_literal53 = null;
        IList list_i2 = null;
        NCConfTreeParser.interfaceArgExpr_return i1 = default(NCConfTreeParser.interfaceArgExpr_return);

        NCConfTreeParser.interfaceArgExpr_return i2 = default(NCConfTreeParser.interfaceArgExpr_return);

        RewriteRuleTokenStream stream_43 = new RewriteRuleTokenStream(adaptor, "token 43");
        RewriteRuleTokenStream stream_45 = new RewriteRuleTokenStream(adaptor, "token 45");
        RewriteRuleTokenStream stream_VAR = new RewriteRuleTokenStream(adaptor, "token VAR");
        RewriteRuleTokenStream stream_42 = new RewriteRuleTokenStream(adaptor, "token 42");
        RewriteRuleTokenStream stream_44 = new RewriteRuleTokenStream(adaptor, "token 44");
        RewriteRuleTokenStream stream_41 = new RewriteRuleTokenStream(adaptor, "token 41");
        RewriteRuleTokenStream stream_40 = new RewriteRuleTokenStream(adaptor, "token 40");
        RewriteRuleTokenStream stream_38 = new RewriteRuleTokenStream(adaptor, "token 38");
        RewriteRuleSubtreeStream stream_interfaceArgExpr = new RewriteRuleSubtreeStream(adaptor, "rule interfaceArgExpr");
        // As in provideExpr, errors inside the '<...>' list are labelled by interfaceArgExpr, not
        // by this phrase.
        paraphrases.Push(" in used interface expression");
        try 
    	{
    	    if ( (state.backtracking > 0) && AlreadyParsedRule(input, 6) ) 
    	    {
    	    	return retval; 
    	    }
            {
            	string_literal47 = (IToken)Match(input,45,FOLLOW_45_in_usesExpr489); 
            	stream_45.Add(string_literal47);

            	string_literal48 = (IToken)Match(input,40,FOLLOW_40_in_usesExpr491); 
            	stream_40.Add(string_literal48);

            	v1 = (IToken)Match(input,VAR,FOLLOW_VAR_in_usesExpr495); 
            	stream_VAR.Add(v1);

            	int alt15 = 2;
            	int LA15_0 = input.LA(1);

            	if ( (LA15_0 == 41) )
            	{
            	    alt15 = 1;
            	}
            	switch (alt15) 
            	{
            	    case 1 :
            	        {
            	        	char_literal49 = (IToken)Match(input,41,FOLLOW_41_in_usesExpr498); 
            	        	stream_41.Add(char_literal49);

            	        	PushFollow(FOLLOW_interfaceArgExpr_in_usesExpr501);
            	        	i1 = interfaceArgExpr();
            	        	state.followingStackPointer--;
            	        	stream_interfaceArgExpr.Add(i1.Tree);
            	        	while (true) 
            	        	{
            	        	    int alt14 = 2;
            	        	    int LA14_0 = input.LA(1);

            	        	    if ( (LA14_0 == 38) )
            	        	    {
            	        	        alt14 = 1;
            	        	    }

            	        	    if ( alt14 != 1 ) break;

            	        	    char_literal50 = (IToken)Match(input,38,FOLLOW_38_in_usesExpr504); 
            	        	    stream_38.Add(char_literal50);

            	        	    PushFollow(FOLLOW_interfaceArgExpr_in_usesExpr508);
            	        	    i2 = interfaceArgExpr();
            	        	    state.followingStackPointer--;
            	        	    stream_interfaceArgExpr.Add(i2.Tree);
            	        	    if ( list_i2 == null ) list_i2 = new ArrayList();
            	        	    list_i2.Add(i2.Tree);
            	        	}

            	        	char_literal51 = (IToken)Match(input,42,FOLLOW_42_in_usesExpr512); 
            	        	stream_42.Add(char_literal51);


            	        }
            	        break;

            	}

            	int alt16 = 2;
            	int LA16_0 = input.LA(1);

            	if ( (LA16_0 == 43) )
            	{
            	    alt16 = 1;
            	}
            	switch (alt16) 
            	{
            	    case 1 :
            	        {
            	        	string_literal52 = (IToken)Match(input,43,FOLLOW_43_in_usesExpr517); 
            	        	stream_43.Add(string_literal52);

            	        	v2 = (IToken)Match(input,VAR,FOLLOW_VAR_in_usesExpr521); 
            	        	stream_VAR.Add(v2);


            	        }
            	        break;

            	}

            	char_literal53 = (IToken)Match(input,44,FOLLOW_44_in_usesExpr525); 
            	stream_44.Add(char_literal53);

            	retval.Tree = root_0;
            	RewriteRuleTokenStream stream_v1 = new RewriteRuleTokenStream(adaptor, "token v1", v1);
            	RewriteRuleTokenStream stream_v2 = new RewriteRuleTokenStream(adaptor, "token v2", v2);
            	RewriteRuleSubtreeStream stream_retval = new RewriteRuleSubtreeStream(adaptor, "rule retval", retval!=null ? retval.Tree : null);
            	RewriteRuleSubtreeStream stream_i1 = new RewriteRuleSubtreeStream(adaptor, "rule i1", i1!=null ? i1.Tree : null);
            	RewriteRuleSubtreeStream stream_i2 = new RewriteRuleSubtreeStream(adaptor, "token i2", list_i2);

            	root_0 = (CommonTree)adaptor.GetNilNode();
            	{
            	    CommonTree root_1 = (CommonTree)adaptor.GetNilNode();
            	    root_1 = (CommonTree)adaptor.BecomeRoot((CommonTree)adaptor.Create(USES_NODE, "USES_NODE"), root_1);

            	    adaptor.AddChild(root_1, stream_v1.NextNode());
            	    if ( stream_i1.HasNext() )
            	    {
            	        adaptor.AddChild(root_1, stream_i1.NextTree());

            	    }
            	    stream_i1.Reset();
            	    while ( stream_i2.HasNext() )
            	    {
            	        adaptor.AddChild(root_1, stream_i2.NextTree());

            	    }
            	    stream_i2.Reset();
            	    if ( stream_v2.HasNext() )
            	    {
            	        adaptor.AddChild(root_1, stream_v2.NextNode());

            	    }
            	    stream_v2.Reset();

            	    adaptor.AddChild(root_0, root_1);
            	}

            	retval.Tree = root_0;retval.Tree = root_0;
            }

            retval.Stop = input.LT(-1);

            	retval.Tree = (CommonTree)adaptor.RulePostProcessing(root_0);
            	adaptor.SetTokenBoundaries(retval.Tree, (IToken) retval.Start, (IToken) retval.Stop);
            	paraphrases.Pop();

        }

        	catch (RecognitionException re) 
        	{
        		string errorMsg = GetErrorMessage(re, tokenNames);  		
                 throw new NCParsingException("\n" + errorMsg, FileName);
        	}
        	catch (Exception e) 
        	{
        	  throw e;
        	}
        return retval;
    }
    // $ANTLR end "usesExpr"

    public class useListExpr_return : ParserRuleReturnScope
    {
        /// <summary>
        /// Holds the USE_LIST_NODE. After a successful parse it has at least one INTERFACE_NODE
        /// child.
        /// </summary>
        private CommonTree tree;
        override public object Tree
        {
        	get { return tree; }
        	set { tree = (CommonTree) value; }
        }
    };

    // $ANTLR start "useListExpr"
    public NCConfTreeParser.useListExpr_return useListExpr()
    {   
        // Parses 'uses { interface ...; ... }' into ^(USE_LIST_NODE INTERFACE_NODE+). At least one
        // entry is required, and 'uses { }' raises EarlyExitException for decision 17. No
        // paraphrase is pushed, so its errors carry the enclosing expr phrase.
        NCConfTreeParser.useListExpr_return retval = new NCConfTreeParser.useListExpr_return();
        retval.Start = input.LT(1);
        CommonTree root_0 = null;

        IToken string_literal58 = null;
        IToken char_literal59 = null;
        IToken char_literal61 = null;
        IList list_i = null;
        NCConfTreeParser.interfaceDefExpr_return interfaceDefExpr60 = default(NCConfTreeParser.interfaceDefExpr_return);

        RewriteRuleTokenStream stream_45 = new RewriteRuleTokenStream(adaptor, "token 45");
        RewriteRuleTokenStream stream_35 = new RewriteRuleTokenStream(adaptor, "token 35");
        RewriteRuleTokenStream stream_34 = new RewriteRuleTokenStream(adaptor, "token 34");
        RewriteRuleSubtreeStream stream_interfaceDefExpr = new RewriteRuleSubtreeStream(adaptor, "rule interfaceDefExpr");
        try 
    	{
    	    if ( (state.backtracking > 0) && AlreadyParsedRule(input, 7) ) 
    	    {
    	    	return retval; 
    	    }
            {
            	string_literal58 = (IToken)Match(input,45,FOLLOW_45_in_useListExpr554); 
            	stream_45.Add(string_literal58);

            	char_literal59 = (IToken)Match(input,34,FOLLOW_34_in_useListExpr556); 
            	stream_34.Add(char_literal59);

            	// cnt17 counts the entries matched. When the next token is not 'interface' (40),
            	// the loop throws if nothing has been matched yet; otherwise it breaks, and '}'
            	// must follow.
            	int cnt17 = 0;
            	while (true) 
            	{
            	    int alt17 = 2;
            	    int LA17_0 = input.LA(1);

            	    if ( (LA17_0 == 40) )
            	    {
            	        alt17 = 1;
            	    }

            	    if ( alt17 == 1 ) 
            	    {
            	    	PushFollow(FOLLOW_interfaceDefExpr_in_useListExpr562);
            	    	interfaceDefExpr60 = interfaceDefExpr();
            	    	state.followingStackPointer--;
            	    	stream_interfaceDefExpr.Add(interfaceDefExpr60.Tree);
            	    	if ( list_i == null ) list_i = new ArrayList();
            	    	list_i.Add(interfaceDefExpr60.Tree);
            	    }
            	    else 
            	    {
            	        if ( cnt17 >= 1 ) break;
            	        EarlyExitException eee17 =
            	            new EarlyExitException(17, input);
            	        throw eee17;
            	    }
            	    cnt17++;
            	}

            	char_literal61 = (IToken)Match(input,35,FOLLOW_35_in_useListExpr566); 
            	stream_35.Add(char_literal61);

            	retval.Tree = root_0;
            	RewriteRuleSubtreeStream stream_retval = new RewriteRuleSubtreeStream(adaptor, "rule retval", retval!=null ? retval.Tree : null);
            	RewriteRuleSubtreeStream stream_i = new RewriteRuleSubtreeStream(adaptor, "token i", list_i);

            	root_0 = (CommonTree)adaptor.GetNilNode();
            	{
            	    CommonTree root_1 = (CommonTree)adaptor.GetNilNode();
            	    root_1 = (CommonTree)adaptor.BecomeRoot((CommonTree)adaptor.Create(USE_LIST_NODE, "USE_LIST_NODE"), root_1);

            	    // Guards the '+' of the rewrite. An empty stream throws
            	    // RewriteEarlyExitException instead of producing a USE_LIST_NODE with no
            	    // children.
            	    if ( !(stream_i.HasNext()) ) {
            	        throw new RewriteEarlyExitException();
            	    }
            	    while ( stream_i.HasNext() )
            	    {
            	        adaptor.AddChild(root_1, stream_i.NextTree());

            	    }
            	    stream_i.Reset();

            	    adaptor.AddChild(root_0, root_1);
            	}

            	retval.Tree = root_0;retval.Tree = root_0;
            }

            retval.Stop = input.LT(-1);

            	retval.Tree = (CommonTree)adaptor.RulePostProcessing(root_0);
            	adaptor.SetTokenBoundaries(retval.Tree, (IToken) retval.Start, (IToken) retval.Stop);

        }

        	catch (RecognitionException re) 
        	{
        		string errorMsg = GetErrorMessage(re, tokenNames);  		
                 throw new NCParsingException("\n" + errorMsg, FileName);
        	}
        	catch (Exception e) 
        	{
        	  throw e;
        	}
        return retval;
    }
    // $ANTLR end "useListExpr"

    public class provideListExpr_return : ParserRuleReturnScope
    {
        /// <summary>
        /// Holds the PROVIDE_LIST_NODE built from one or more INTERFACE_NODE entries.
        /// </summary>
        private CommonTree tree;
        override public object Tree
        {
        	get { return tree; }
        	set { tree = (CommonTree) value; }
        }
    };

    // $ANTLR start "provideListExpr"
    public NCConfTreeParser.provideListExpr_return provideListExpr()
    {   
        // Mirror of useListExpr for 'provides { ... }', building a PROVIDE_LIST_NODE. An empty
        // list is reported through decision 18, and no paraphrase is pushed.
        NCConfTreeParser.provideListExpr_return retval = new NCConfTreeParser.provideListExpr_return();
        retval.Start = input.LT(1);
        CommonTree root_0 = null;

        IToken string_literal62 = null;
        IToken char_literal63 = null;
        IToken char_literal65 = null;
        IList list_i = null;
        NCConfTreeParser.interfaceDefExpr_return interfaceDefExpr64 = default(NCConfTreeParser.interfaceDefExpr_return);

        RewriteRuleTokenStream stream_35 = new RewriteRuleTokenStream(adaptor, "token 35");
        RewriteRuleTokenStream stream_34 = new RewriteRuleTokenStream(adaptor, "token 34");
        RewriteRuleTokenStream stream_39 = new RewriteRuleTokenStream(adaptor, "token 39");
        RewriteRuleSubtreeStream stream_interfaceDefExpr = new RewriteRuleSubtreeStream(adaptor, "rule interfaceDefExpr");
        try 
    	{
    	    if ( (state.backtracking > 0) && AlreadyParsedRule(input, 8) ) 
    	    {
    	    	return retval; 
    	    }
            {
            	string_literal62 = (IToken)Match(input,39,FOLLOW_39_in_provideListExpr588); 
            	stream_39.Add(string_literal62);

            	char_literal63 = (IToken)Match(input,34,FOLLOW_34_in_provideListExpr590); 
            	stream_34.Add(char_literal63);

            	int cnt18 = 0;
            	while (true) 
            	{
            	    int alt18 = 2;
            	    int LA18_0 = input.LA(1);

            	    if ( (LA18_0 == 40) )
            	    {
            	        alt18 = 1;
            	    }

            	    if ( alt18 == 1 ) 
            	    {
            	    	PushFollow(FOLLOW_interfaceDefExpr_in_provideListExpr596);
            	    	interfaceDefExpr64 = interfaceDefExpr();
            	    	state.followingStackPointer--;
            	    	stream_interfaceDefExpr.Add(interfaceDefExpr64.Tree);
            	    	if ( list_i == null ) list_i = new ArrayList();
            	    	list_i.Add(interfaceDefExpr64.Tree);
            	    }
            	    else 
            	    {
            	        // As in useListExpr, the loop ends without error once one or more entries
            	        // have been matched.
            	        if ( cnt18 >= 1 ) break;
            	        EarlyExitException eee18 =
            	            new EarlyExitException(18, input);
            	        throw eee18;
            	    }
            	    cnt18++;
            	}

            	char_literal65 = (IToken)Match(input,35,FOLLOW_35_in_provideListExpr600); 
            	stream_35.Add(char_literal65);

            	retval.Tree = root_0;
            	RewriteRuleSubtreeStream stream_retval = new RewriteRuleSubtreeStream(adaptor, "rule retval", retval!=null ? retval.Tree : null);
            	RewriteRuleSubtreeStream stream_i = new RewriteRuleSubtreeStream(adaptor, "token i", list_i);

            	root_0 = (CommonTree)adaptor.GetNilNode();
            	{
            	    CommonTree root_1 = (CommonTree)adaptor.GetNilNode();
            	    root_1 = (CommonTree)adaptor.BecomeRoot((CommonTree)adaptor.Create(PROVIDE_LIST_NODE, "PROVIDE_LIST_NODE"), root_1);

            	    if ( !(stream_i.HasNext()) ) {
            	        throw new RewriteEarlyExitException();
            	    }
            	    while ( stream_i.HasNext() )
            	    {
            	        adaptor.AddChild(root_1, stream_i.NextTree());

            	    }
            	    stream_i.Reset();

            	    adaptor.AddChild(root_0, root_1);
            	}

            	retval.Tree = root_0;retval.Tree = root_0;
            }

            retval.Stop = input.LT(-1);

            	retval.Tree = (CommonTree)adaptor.RulePostProcessing(root_0);
            	adaptor.SetTokenBoundaries(retval.Tree, (IToken) retval.Start, (IToken) retval.Stop);

        }

        	catch (RecognitionException re) 
        	{
        		string errorMsg = GetErrorMessage(re, tokenNames);  		
                 throw new NCParsingException("\n" + errorMsg, FileName);
        	}
        	catch (Exception e) 
        	{
        	  throw e;
        	}
        return retval;
    }
    // $ANTLR end "provideListExpr"

    public class interfaceDefExpr_return : ParserRuleReturnScope
    {
        /// <summary>
        /// Holds the INTERFACE_NODE. The same tree shape is used in both braced list forms.
        /// </summary>
        private CommonTree tree;
        override public object Tree
        {
        	get { return tree; }
        	set { tree = (CommonTree) value; }
        }
    };

    // $ANTLR start "interfaceDefExpr"
    public NCConfTreeParser.interfaceDefExpr_return interfaceDefExpr()
    {   
        // Parses one entry inside a braced provides or uses list, 'interface Name <args>? (as
        // Alias)? ;', into ^(INTERFACE_NODE Name typeArg* Alias?). The children are laid out as in
        // PROVIDE_NODE and USES_NODE. Whether the entry is provided or used is known only from the
        // enclosing list node.
        NCConfTreeParser.interfaceDefExpr_return retval = new NCConfTreeParser.interfaceDefExpr_return();
        retval.Start = input.LT(1);
        CommonTree root_0 = null;

        IToken v1 = null;
        IToken v2 = null;
        IToken string_literal66 = null;
        IToken char_literal67 = null;
        IToken char_literal68 = null;
        IToken char_literal69 = null;
        IToken string_literal70 = null;
        IToken char_literal71 = null;
        IList list_i2 = null;
        NCConfTreeParser.interfaceArgExpr_return i1 = default(NCConfTreeParser.interfaceArgExpr_return);

        NCConfTreeParser.interfaceArgExpr_return i2 = default(NCConfTreeParser.interfaceArgExpr_return);

        RewriteRuleTokenStream stream_43 = new RewriteRuleTokenStream(adaptor, "token 43");
        RewriteRuleTokenStream stream_VAR = new RewriteRuleTokenStream(adaptor, "token VAR");
        RewriteRuleTokenStream stream_42 = new RewriteRuleTokenStream(adaptor, "token 42");
        RewriteRuleTokenStream stream_44 = new RewriteRuleTokenStream(adaptor, "token 44");
        RewriteRuleTokenStream stream_41 = new RewriteRuleTokenStream(adaptor, "token 41");
        RewriteRuleTokenStream stream_40 = new RewriteRuleTokenStream(adaptor, "token 40");
        RewriteRuleTokenStream stream_38 = new RewriteRuleTokenStream(adaptor, "token 38");
        RewriteRuleSubtreeStream stream_interfaceArgExpr = new RewriteRuleSubtreeStream(adaptor, "rule interfaceArgExpr");
        try 
    	{
    	    if ( (state.backtracking > 0) && AlreadyParsedRule(input, 9) ) 
    	    {
    	    	return retval; 
    	    }
            {
            	string_literal66 = (IToken)Match(input,40,FOLLOW_40_in_interfaceDefExpr622); 
            	stream_40.Add(string_literal66);

            	v1 = (IToken)Match(input,VAR,FOLLOW_VAR_in_interfaceDefExpr626); 
            	stream_VAR.Add(v1);

            	int alt20 = 2;
            	int LA20_0 = input.LA(1);

            	// The same optional '<' type-argument list as in provideExpr and usesExpr.
            	if ( (LA20_0 == 41) )
            	{
            	    alt20 = 1;
            	}
            	switch (alt20) 
            	{
            	    case 1 :
            	        {
            	        	char_literal67 = (IToken)Match(input,41,FOLLOW_41_in_interfaceDefExpr629); 
            	        	stream_41.Add(char_literal67);

            	        	PushFollow(FOLLOW_interfaceArgExpr_in_interfaceDefExpr632);
            	        	i1 = interfaceArgExpr();
            	        	state.followingStackPointer--;
            	        	stream_interfaceArgExpr.Add(i1.Tree);
            	        	while (true) 
            	        	{
            	        	    int alt19 = 2;
            	        	    int LA19_0 = input.LA(1);

            	        	    if ( (LA19_0 == 38) )
            	        	    {
            	        	        alt19 = 1;
            	        	    }

            	        	    if ( alt19 != 1 ) break;

            	        	    char_literal68 = (IToken)Match(input,38,FOLLOW_38_in_interfaceDefExpr635); 
            	        	    stream_38.Add(char_literal68);

            	        	    PushFollow(FOLLOW_interfaceArgExpr_in_interfaceDefExpr639);
            	        	    i2 = interfaceArgExpr();
            	        	    state.followingStackPointer--;
            	        	    stream_interfaceArgExpr.Add(i2.Tree);
            	        	    if ( list_i2 == null ) list_i2 = new ArrayList();
            	        	    list_i2.Add(i2.Tree);
            	        	}

            	        	char_literal69 = (IToken)Match(input,42,FOLLOW_42_in_interfaceDefExpr643); 
            	        	stream_42.Add(char_literal69);


            	        }
            	        break;

            	}

            	int alt21 = 2;
            	int LA21_0 = input.LA(1);

            	if ( (LA21_0 == 43) )
            	{
            	    alt21 = 1;
            	}
            	switch (alt21) 
            	{
            	    case 1 :
            	        {
            	        	string_literal70 = (IToken)Match(input,43,FOLLOW_43_in_interfaceDefExpr648); 
            	        	stream_43.Add(string_literal70);

            	        	v2 = (IToken)Match(input,VAR,FOLLOW_VAR_in_interfaceDefExpr652); 
            	        	stream_VAR.Add(v2);


            	        }
            	        break;

            	}

            	char_literal71 = (IToken)Match(input,44,FOLLOW_44_in_interfaceDefExpr656); 
            	stream_44.Add(char_literal71);

            	retval.Tree = root_0;
            	RewriteRuleTokenStream stream_v1 = new RewriteRuleTokenStream(adaptor, "token v1", v1);
            	RewriteRuleTokenStream stream_v2 = new RewriteRuleTokenStream(adaptor, "token v2", v2);
            	RewriteRuleSubtreeStream stream_retval = new RewriteRuleSubtreeStream(adaptor, "rule retval", retval!=null ? retval.Tree : null);
            	RewriteRuleSubtreeStream stream_i1 = new RewriteRuleSubtreeStream(adaptor, "rule i1", i1!=null ? i1.Tree : null);
            	RewriteRuleSubtreeStream stream_i2 = new RewriteRuleSubtreeStream(adaptor, "token i2", list_i2);

            	root_0 = (CommonTree)adaptor.GetNilNode();
            	{
            	    CommonTree root_1 = (CommonTree)adaptor.GetNilNode();
            	    root_1 = (CommonTree)adaptor.BecomeRoot((CommonTree)adaptor.Create(INTERFACE_NODE, "INTERFACE_NODE"), root_1);

            	    // Children in order: name, first type argument, further type arguments, alias.
            	    // Any of the last three may be absent.
            	    adaptor.AddChild(root_1, stream_v1.NextNode());
            	    if ( stream_i1.HasNext() )
            	    {
            	        adaptor.AddChild(root_1, stream_i1.NextTree());

            	    }
            	    stream_i1.Reset();
            	    while ( stream_i2.HasNext() )
            	    {
            	        adaptor.AddChild(root_1, stream_i2.NextTree());

            	    }
            	    stream_i2.Reset();
            	    if ( stream_v2.HasNext() )
            	    {
            	        adaptor.AddChild(root_1, stream_v2.NextNode());

            	    }
            	    stream_v2.Reset();

            	    adaptor.AddChild(root_0, root_1);
            	}

            	retval.Tree = root_0;retval.Tree = root_0;
            }

            retval.Stop = input.LT(-1);

            	retval.Tree = (CommonTree)adaptor.RulePostProcessing(root_0);
            	adaptor.SetTokenBoundaries(retval.Tree, (IToken) retval.Start, (IToken) retval.Stop);

        }

        	catch (RecognitionException re) 
        	{
        		string errorMsg = GetErrorMessage(re, tokenNames);  		
                 throw new NCParsingException("\n" + errorMsg, FileName);
        	}
        	catch (Exception e) 
        	{
        	  throw e;
        	}
        return retval;
    }
    // $ANTLR end "interfaceDefExpr"

    public class interfaceArgExpr_return : ParserRuleReturnScope
    {
        /// <summary>
        /// Holds the INTERFACE_ARG_NODE wrapping one data type.
        /// </summary>
        private CommonTree tree;
        override public object Tree
        {
        	get { return tree; }
        	set { tree = (CommonTree) value; }
        }
    };

    // $ANTLR start "interfaceArgExpr"
    public NCConfTreeParser.interfaceArgExpr_return interfaceArgExpr()
    {   
        // Wraps one data type as ^(INTERFACE_ARG_NODE dataType). For 'T*' it gives
        // INTERFACE_ARG_NODE(DATA_TYPE_POINTER_NODE(DATA_TYPE_NODE(T))).
        NCConfTreeParser.interfaceArgExpr_return retval = new NCConfTreeParser.interfaceArgExpr_return();
        retval.Start = input.LT(1);
        CommonTree root_0 = null;

        NCConfTreeParser.dataType_return dataType76 = default(NCConfTreeParser.dataType_return);

        RewriteRuleSubtreeStream stream_dataType = new RewriteRuleSubtreeStream(adaptor, "rule dataType");
        // Pushed here, so type errors inside a '<...>' list read " in interface argument" rather
        // than the phrase of the surrounding interface rule.
        paraphrases.Push(" in interface argument");
        try 
    	{
    	    if ( (state.backtracking > 0) && AlreadyParsedRule(input, 10) ) 
    	    {
    	    	return retval; 
    	    }
            {
            	PushFollow(FOLLOW_dataType_in_interfaceArgExpr695);
            	dataType76 = dataType();
            	state.followingStackPointer--;
            	stream_dataType.Add(dataType76.Tree);

            	retval.Tree = root_0;
            	RewriteRuleSubtreeStream stream_retval = new RewriteRuleSubtreeStream(adaptor, "rule retval", retval!=null ? retval.Tree : null);
            	RewriteRuleSubtreeStream stream_l = new RewriteRuleSubtreeStream(adaptor, "rule l", dataType76!=null ? dataType76.Tree : null);

            	root_0 = (CommonTree)adaptor.GetNilNode();
            	{
            	    CommonTree root_1 = (CommonTree)adaptor.GetNilNode();
            	    root_1 = (CommonTree)adaptor.BecomeRoot((CommonTree)adaptor.Create(INTERFACE_ARG_NODE, "INTERFACE_ARG_NODE"), root_1);

            	    adaptor.AddChild(root_1, stream_l.NextTree());

            	    adaptor.AddChild(root_0, root_1);
            	}

            	retval.Tree = root_0;retval.Tree = root_0;
            }

            retval.Stop = input.LT(-1);

            	retval.Tree = (CommonTree)adaptor.RulePostProcessing(root_0);
            	adaptor.SetTokenBoundaries(retval.Tree, (IToken) retval.Start, (IToken) retval.Stop);
            	paraphrases.Pop();

        }

        	catch (RecognitionException re) 
        	{
        		string errorMsg = GetErrorMessage(re, tokenNames);  		
                 throw new NCParsingException("\n" + errorMsg, FileName);
        	}
        	catch (Exception e) 
        	{
        	  throw e;
        	}
        return retval;
    }
    // $ANTLR end "interfaceArgExpr"

    public class confExpr_return : ParserRuleReturnScope
    {
        /// <summary>
        /// Holds either a COMP_LIST_NODE or a WIRING_NODE, depending on the first token of the
        /// entry.
        /// </summary>
        private CommonTree tree;
        override public object Tree
        {
        	get { return tree; }
        	set { tree = (CommonTree) value; }
        }
    };

    // $ANTLR start "confExpr"
    public NCConfTreeParser.confExpr_return confExpr()
    {   
        // Parses one implementation entry. A 'components' list (46) becomes ^(COMP_LIST_NODE
        // component+), and a line starting with VAR is handed to wiringExpr. For 'components A,
        // new B() as C;' it gives COMP_LIST_NODE(COMP_NODE(A), NEW_COMP_NODE(B, C)).
        NCConfTreeParser.confExpr_return retval = new NCConfTreeParser.confExpr_return();
        retval.Start = input.LT(1);
        CommonTree root_0 = null;

        IToken string_literal77 = null;
        IToken char_literal79 = null;
        IToken char_literal81 = null;
        IList list_c2 = null;
        NCConfTreeParser.componentExpr_return componentExpr78 = default(NCConfTreeParser.componentExpr_return);

        NCConfTreeParser.componentExpr_return componentExpr80 = default(NCConfTreeParser.componentExpr_return);

        NCConfTreeParser.wiringExpr_return wiringExpr82 = default(NCConfTreeParser.wiringExpr_return);


        RewriteRuleTokenStream stream_44 = new RewriteRuleTokenStream(adaptor, "token 44");
        RewriteRuleTokenStream stream_46 = new RewriteRuleTokenStream(adaptor, "token 46");
        RewriteRuleTokenStream stream_38 = new RewriteRuleTokenStream(adaptor, "token 38");
        RewriteRuleSubtreeStream stream_componentExpr = new RewriteRuleSubtreeStream(adaptor, "rule componentExpr");
        // A bad token where the list should continue or end with ';' is reported with this phrase.
        // Errors inside a single component use componentExpr's own phrase.
        paraphrases.Push(" in implementation block");
        try 
    	{
    	    if ( (state.backtracking > 0) && AlreadyParsedRule(input, 11) ) 
    	    {
    	    	return retval; 
    	    }
            int alt24 = 2;
            int LA24_0 = input.LA(1);

            // Any first token other than 'components' or VAR raises NoViableAltException. expr's
            // loop calls this rule only for those two tokens.
            if ( (LA24_0 == 46) )
            {
                alt24 = 1;
            }
            else if ( (LA24_0 == VAR) )
            {
                alt24 = 2;
            }
            else 
            {
                NoViableAltException nvae_d23s0 =
                    new NoViableAltException("", 23, 0, input);

                throw nvae_d23s0;
            }
            switch (alt24) 
            {
                case 1 :
                    {
                    	string_literal77 = (IToken)Match(input,46,FOLLOW_46_in_confExpr722); 
                    	stream_46.Add(string_literal77);

                    	PushFollow(FOLLOW_componentExpr_in_confExpr726);
                    	componentExpr78 = componentExpr();
                    	state.followingStackPointer--;
                    	stream_componentExpr.Add(componentExpr78.Tree);
                    	while (true) 
                    	{
                    	    int alt22 = 2;
                    	    int LA22_0 = input.LA(1);

                    	    if ( (LA22_0 == 38) )
                    	    {
                    	        alt22 = 1;
                    	    }

                    	    // ',' separates components, and the list must end with ';' (44).
                    	    if ( alt22 != 1 ) break;

                    	    char_literal79 = (IToken)Match(input,38,FOLLOW_38_in_confExpr730); 
                    	    stream_38.Add(char_literal79);

                    	    PushFollow(FOLLOW_componentExpr_in_confExpr734);
                    	    componentExpr80 = componentExpr();
                    	    state.followingStackPointer--;
                    	    stream_componentExpr.Add(componentExpr80.Tree);
                    	    if ( list_c2 == null ) list_c2 = new ArrayList();
                    	    list_c2.Add(componentExpr80.Tree);
                    	}

                    	char_literal81 = (IToken)Match(input,44,FOLLOW_44_in_confExpr739); 
                    	stream_44.Add(char_literal81);

                    	retval.Tree = root_0;
                    	RewriteRuleSubtreeStream stream_retval = new RewriteRuleSubtreeStream(adaptor, "rule retval", retval!=null ? retval.Tree : null);
                    	RewriteRuleSubtreeStream stream_c1 = new RewriteRuleSubtreeStream(adaptor, "rule c1", componentExpr78!=null ? componentExpr78.Tree : null);
                    	RewriteRuleSubtreeStream stream_c2 = new RewriteRuleSubtreeStream(adaptor, "token c2", list_c2);

                    	root_0 = (CommonTree)adaptor.GetNilNode();
                    	{
                    	    CommonTree root_1 = (CommonTree)adaptor.GetNilNode();
                    	    root_1 = (CommonTree)adaptor.BecomeRoot((CommonTree)adaptor.Create(COMP_LIST_NODE, "COMP_LIST_NODE"), root_1);

                    	    adaptor.AddChild(root_1, stream_c1.NextTree());
                    	    while ( stream_c2.HasNext() )
                    	    {
                    	        adaptor.AddChild(root_1, stream_c2.NextTree());

                    	    }
                    	    stream_c2.Reset();

                    	    adaptor.AddChild(root_0, root_1);
                    	}

                    	retval.Tree = root_0;retval.Tree = root_0;
                    }
                    break;
                case 2 :
                    {
                    	root_0 = (CommonTree)adaptor.GetNilNode();

                    	// Wiring entries are not collected in any list node. Each one becomes its
                    	// own WIRING_NODE child of the configuration, placed among the component
                    	// lists in source order.
                    	PushFollow(FOLLOW_wiringExpr_in_confExpr754);
                    	wiringExpr82 = wiringExpr();
                    	state.followingStackPointer--;
                    	adaptor.AddChild(root_0, wiringExpr82.Tree);

                    }
                    break;

            }
            retval.Stop = input.LT(-1);

            	retval.Tree = (CommonTree)adaptor.RulePostProcessing(root_0);
            	adaptor.SetTokenBoundaries(retval.Tree, (IToken) retval.Start, (IToken) retval.Stop);
            	paraphrases.Pop();

        }

        	catch (RecognitionException re) 
        	{
        		string errorMsg = GetErrorMessage(re, tokenNames);  		
                 throw new NCParsingException("\n" + errorMsg, FileName);
        	}
        	catch (Exception e) 
        	{
        	  throw e;
        	}
        return retval;
    }
    // $ANTLR end "confExpr"

    public class componentExpr_return : ParserRuleReturnScope
    {
        /// <summary>
        /// Holds a COMP_NODE or a NEW_COMP_NODE, depending on whether 'new' was present.
        /// </summary>
        private CommonTree tree;
        override public object Tree
        {
        	get { return tree; }
        	set { tree = (CommonTree) value; }
        }
    };

    // $ANTLR start "componentExpr"
    public NCConfTreeParser.componentExpr_return componentExpr()
    {   
        // Parses a component reference in two shapes, chosen by the first token: VAR or 'new'
        // (47). 'Name (as Alias)?' becomes ^(COMP_NODE Name Alias?). 'new Name ( args? ) (as
        // Alias)?' becomes ^(NEW_COMP_NODE Name componentArg* Alias?).
        NCConfTreeParser.componentExpr_return retval = new NCConfTreeParser.componentExpr_return();
        retval.Start = input.LT(1);
        CommonTree root_0 = null;

        IToken v1 = null;
        IToken v2 = null;
        IToken string_literal84 = null;
        IToken string_literal86 = null;
        IToken char_literal88 = null;
        IToken char_literal90 = null;
        IToken char_literal92 = null;
        IToken string_literal93 = null;
        IList list_a2 = null;
        NCConfTreeParser.componentArgExpr_return componentArgExpr89 = default(NCConfTreeParser.componentArgExpr_return);

        NCConfTreeParser.componentArgExpr_return componentArgExpr91 = default(NCConfTreeParser.componentArgExpr_return);

        RewriteRuleTokenStream stream_43 = new RewriteRuleTokenStream(adaptor, "token 43");
        RewriteRuleTokenStream stream_VAR = new RewriteRuleTokenStream(adaptor, "token VAR");
        RewriteRuleTokenStream stream_32 = new RewriteRuleTokenStream(adaptor, "token 32");
        RewriteRuleTokenStream stream_47 = new RewriteRuleTokenStream(adaptor, "token 47");
        RewriteRuleTokenStream stream_33 = new RewriteRuleTokenStream(adaptor, "token 33");
        RewriteRuleTokenStream stream_38 = new RewriteRuleTokenStream(adaptor, "token 38");
        RewriteRuleSubtreeStream stream_componentArgExpr = new RewriteRuleSubtreeStream(adaptor, "rule componentArgExpr");
        paraphrases.Push(" in component expression");
        try 
    	{
    	    if ( (state.backtracking > 0) && AlreadyParsedRule(input, 12) ) 
    	    {
    	    	return retval; 
    	    }
            int alt28 = 2;
            int LA28_0 = input.LA(1);

            if ( (LA28_0 == VAR) )
            {
                alt28 = 1;
            }
            else if ( (LA28_0 == 47) )
            {
                alt28 = 2;
            }
            else 
            {
                NoViableAltException nvae_d28s0 =
                    new NoViableAltException("", 28, 0, input);

                throw nvae_d28s0;
            }
            switch (alt28) 
            {
                case 1 :
                    {
                    	v1 = (IToken)Match(input,VAR,FOLLOW_VAR_in_componentExpr773); 
                    	stream_VAR.Add(v1);

                    	int alt23 = 2;
                    	int LA23_0 = input.LA(1);

                    	// Only 'as' (43) extends a plain reference. ',' or ';' end it and are left
                    	// for confExpr to match.
                    	if ( (LA23_0 == 43) )
                    	{
                    	    alt23 = 1;
                    	}
                    	switch (alt23) 
                    	{
                    	    case 1 :
                    	        {
                    	        	string_literal84 = (IToken)Match(input,43,FOLLOW_43_in_componentExpr776); 
                    	        	stream_43.Add(string_literal84);

                    	        	v2 = (IToken)Match(input,VAR,FOLLOW_VAR_in_componentExpr780); 
                    	        	stream_VAR.Add(v2);


                    	        }
                    	        break;

                    	}

                    	retval.Tree = root_0;
                    	RewriteRuleTokenStream stream_v1 = new RewriteRuleTokenStream(adaptor, "token v1", v1);
                    	RewriteRuleTokenStream stream_v2 = new RewriteRuleTokenStream(adaptor, "token v2", v2);
                    	RewriteRuleSubtreeStream stream_retval = new RewriteRuleSubtreeStream(adaptor, "rule retval", retval!=null ? retval.Tree : null);

                    	root_0 = (CommonTree)adaptor.GetNilNode();
                    	{
                    	    CommonTree root_1 = (CommonTree)adaptor.GetNilNode();
                    	    root_1 = (CommonTree)adaptor.BecomeRoot((CommonTree)adaptor.Create(COMP_NODE, "COMP_NODE"), root_1);

                    	    adaptor.AddChild(root_1, stream_v1.NextNode());
                    	    if ( stream_v2.HasNext() )
                    	    {
                    	        adaptor.AddChild(root_1, stream_v2.NextNode());

                    	    }
                    	    stream_v2.Reset();

                    	    adaptor.AddChild(root_0, root_1);
                    	}

                    	retval.Tree = root_0;retval.Tree = root_0;
                    }
                    break;
                case 2 :
                    {
                    	string_literal86 = (IToken)Match(input,47,FOLLOW_47_in_componentExpr797); 
                    	stream_47.Add(string_literal86);

                    	v1 = (IToken)Match(input,VAR,FOLLOW_VAR_in_componentExpr801); 
                    	stream_VAR.Add(v1);

                    	char_literal88 = (IToken)Match(input,32,FOLLOW_32_in_componentExpr803); 
                    	stream_32.Add(char_literal88);

                    	int alt25 = 2;
                    	int LA25_0 = input.LA(1);

                    	// Constructor arguments are optional and start with VAR or DEFAULTTYPE.
                    	// For 'new B()' the rule reaches ')' directly.
                    	if ( ((LA25_0 >= VAR && LA25_0 <= DEFAULTTYPE)) )
                    	{
                    	    alt25 = 1;
                    	}
                    	switch (alt25) 
                    	{
                    	    case 1 :
                    	        {
                    	        	PushFollow(FOLLOW_componentArgExpr_in_componentExpr808);
                    	        	componentArgExpr89 = componentArgExpr();
                    	        	state.followingStackPointer--;
                    	        	stream_componentArgExpr.Add(componentArgExpr89.Tree);
                    	        	// Unlike expr's parameters, each entry here is a bare data
                    	        	// type with no name after it.
                    	        	while (true) 
                    	        	{
                    	        	    int alt26 = 2;
                    	        	    int LA26_0 = input.LA(1);

                    	        	    if ( (LA26_0 == 38) )
                    	        	    {
                    	        	        alt26 = 1;
                    	        	    }

                    	        	    if ( alt26 != 1 ) break;

                    	        	    char_literal90 = (IToken)Match(input,38,FOLLOW_38_in_componentExpr811); 
                    	        	    stream_38.Add(char_literal90);

                    	        	    PushFollow(FOLLOW_componentArgExpr_in_componentExpr815);
                    	        	    componentArgExpr91 = componentArgExpr();
                    	        	    state.followingStackPointer--;
                    	        	    stream_componentArgExpr.Add(componentArgExpr91.Tree);
                    	        	    if ( list_a2 == null ) list_a2 = new ArrayList();
                    	        	    list_a2.Add(componentArgExpr91.Tree);
                    	        	}

                    	        }
                    	        break;

                    	}

                    	char_literal92 = (IToken)Match(input,33,FOLLOW_33_in_componentExpr822); 
                    	stream_33.Add(char_literal92);

                    	int alt27 = 2;
                    	int LA27_0 = input.LA(1);

                    	if ( (LA27_0 == 43) )
                    	{
                    	    alt27 = 1;
                    	}
                    	switch (alt27) 
                    	{
                    	    case 1 :
                    	        {
                    	        	string_literal93 = (IToken)Match(input,43,FOLLOW_43_in_componentExpr826); 
                    	        	stream_43.Add(string_literal93);

                    	        	v2 = (IToken)Match(input,VAR,FOLLOW_VAR_in_componentExpr830); 
                    	        	stream_VAR.Add(v2);


                    	        }
                    	        break;

                    	}

                    	retval.Tree = root_0;
                    	RewriteRuleTokenStream stream_v1 = new RewriteRuleTokenStream(adaptor, "token v1", v1);
                    	RewriteRuleTokenStream stream_v2 = new RewriteRuleTokenStream(adaptor, "token v2", v2);
                    	RewriteRuleSubtreeStream stream_retval = new RewriteRuleSubtreeStream(adaptor, "rule retval", retval!=null ? retval.Tree : null);
                    	// componentArgExpr89 is null for 'new B()', which leaves stream_a1 empty,
                    	// so no argument children are added.
                    	RewriteRuleSubtreeStream stream_a1 = new RewriteRuleSubtreeStream(adaptor, "rule a1", componentArgExpr89!=null ? componentArgExpr89.Tree : null);
                    	RewriteRuleSubtreeStream stream_a2 = new RewriteRuleSubtreeStream(adaptor, "token a2", list_a2);

                    	root_0 = (CommonTree)adaptor.GetNilNode();
                    	{
                    	    CommonTree root_1 = (CommonTree)adaptor.GetNilNode();
                    	    root_1 = (CommonTree)adaptor.BecomeRoot((CommonTree)adaptor.Create(NEW_COMP_NODE, "NEW_COMP_NODE"), root_1);

                    	    // For 'new Q(T, U*) as X' the children are Q,
                    	    // COMPONENT_ARG_NODE(DATA_TYPE_NODE(T)),
                    	    // COMPONENT_ARG_NODE(DATA_TYPE_POINTER_NODE(DATA_TYPE_NODE(U))), then
                    	    // X.
                    	    adaptor.AddChild(root_1, stream_v1.NextNode());
                    	    if ( stream_a1.HasNext() )
                    	    {
                    	        adaptor.AddChild(root_1, stream_a1.NextTree());

                    	    }
                    	    stream_a1.Reset();
                    	    while ( stream_a2.HasNext() )
                    	    {
                    	        adaptor.AddChild(root_1, stream_a2.NextTree());

                    	    }
                    	    stream_a2.Reset();
                    	    if ( stream_v2.HasNext() )
                    	    {
                    	        adaptor.AddChild(root_1, stream_v2.NextNode());

                    	    }
                    	    stream_v2.Reset();

                    	    adaptor.AddChild(root_0, root_1);
                    	}

                    	retval.Tree = root_0;retval.Tree = root_0;
                    }
                    break;

            }
            retval.Stop = input.LT(-1);

            	retval.Tree = (CommonTree)adaptor.RulePostProcessing(root_0);
            	adaptor.SetTokenBoundaries(retval.Tree, (IToken) retval.Start, (IToken) retval.Stop);
            	paraphrases.Pop();

        }

        	catch (RecognitionException re) 
        	{
        		string errorMsg = GetErrorMessage(re, tokenNames);  		
                 throw new NCParsingException("\n" + errorMsg, FileName);
        	}
        	catch (Exception e) 
        	{
        	  throw e;
        	}
        return retval;
    }
    // $ANTLR end "componentExpr"

    public class componentArgExpr_return : ParserRuleReturnScope
    {
        /// <summary>
        /// Holds the COMPONENT_ARG_NODE wrapping one data type.
        /// </summary>
        private CommonTree tree;
        override public object Tree
        {
        	get { return tree; }
        	set { tree = (CommonTree) value; }
        }
    };

    // $ANTLR start "componentArgExpr"
    public NCConfTreeParser.componentArgExpr_return componentArgExpr()
    {   
        // Wraps a data type as ^(COMPONENT_ARG_NODE dataType). The shape matches interfaceArgExpr;
        // only the root type and the error phrase differ.
        NCConfTreeParser.componentArgExpr_return retval = new NCConfTreeParser.componentArgExpr_return();
        retval.Start = input.LT(1);
        CommonTree root_0 = null;

        NCConfTreeParser.dataType_return dataType95 = default(NCConfTreeParser.dataType_return);

        RewriteRuleSubtreeStream stream_dataType = new RewriteRuleSubtreeStream(adaptor, "rule dataType");
        paraphrases.Push(" in component argument");
        try 
    	{
    	    if ( (state.backtracking > 0) && AlreadyParsedRule(input, 13) ) 
    	    {
    	    	return retval; 
    	    }
            {
            	PushFollow(FOLLOW_dataType_in_componentArgExpr872);
            	dataType95 = dataType();
            	state.followingStackPointer--;
            	stream_dataType.Add(dataType95.Tree);

            	retval.Tree = root_0;
            	RewriteRuleSubtreeStream stream_retval = new RewriteRuleSubtreeStream(adaptor, "rule retval", retval!=null ? retval.Tree : null);
            	RewriteRuleSubtreeStream stream_l = new RewriteRuleSubtreeStream(adaptor, "rule l", dataType95!=null ? dataType95.Tree : null);

            	root_0 = (CommonTree)adaptor.GetNilNode();
            	{
            	    CommonTree root_1 = (CommonTree)adaptor.GetNilNode();
            	    root_1 = (CommonTree)adaptor.BecomeRoot((CommonTree)adaptor.Create(COMPONENT_ARG_NODE, "COMPONENT_ARG_NODE"), root_1);

            	    adaptor.AddChild(root_1, stream_l.NextTree());

            	    adaptor.AddChild(root_0, root_1);
            	}

            	retval.Tree = root_0;retval.Tree = root_0;
            }

            retval.Stop = input.LT(-1);

            	retval.Tree = (CommonTree)adaptor.RulePostProcessing(root_0);
            	adaptor.SetTokenBoundaries(retval.Tree, (IToken) retval.Start, (IToken) retval.Stop);
            	paraphrases.Pop();

        }

        	catch (RecognitionException re) 
        	{
        		string errorMsg = GetErrorMessage(re, tokenNames);  		
                 throw new NCParsingException("\n" + errorMsg, FileName);
        	}
        	catch (Exception e) 
        	{
        	  throw e;
        	}
        return retval;
    }
    // $ANTLR end "componentArgExpr"

    public class argumentExpr_return : ParserRuleReturnScope
    {
        /// <summary>
        /// Holds the ARG_NODE, which has exactly two children: the type and the name.
        /// </summary>
        private CommonTree tree;
        override public object Tree
        {
        	get { return tree; }
        	set { tree = (CommonTree) value; }
        }
    };

    // $ANTLR start "argumentExpr"
    public NCConfTreeParser.argumentExpr_return argumentExpr()
    {   
        // Parses one generic parameter, a data type followed by its name, into ^(ARG_NODE dataType
        // Name). The name must be a VAR token. dataType treats VAR as a valid token after a type,
        // which is what lets 'T a' parse.
        NCConfTreeParser.argumentExpr_return retval = new NCConfTreeParser.argumentExpr_return();
        retval.Start = input.LT(1);
        CommonTree root_0 = null;

        IToken VAR97 = null;
        NCConfTreeParser.dataType_return dataType96 = default(NCConfTreeParser.dataType_return);

        RewriteRuleTokenStream stream_VAR = new RewriteRuleTokenStream(adaptor, "token VAR");
        RewriteRuleSubtreeStream stream_dataType = new RewriteRuleSubtreeStream(adaptor, "rule dataType");
        paraphrases.Push(" in argument expression");
        try 
    	{
    	    if ( (state.backtracking > 0) && AlreadyParsedRule(input, 14) ) 
    	    {
    	    	return retval; 
    	    }
            {
            	PushFollow(FOLLOW_dataType_in_argumentExpr901);
            	dataType96 = dataType();
            	state.followingStackPointer--;
            	stream_dataType.Add(dataType96.Tree);
            	VAR97 = (IToken)Match(input,VAR,FOLLOW_VAR_in_argumentExpr905); 
            	stream_VAR.Add(VAR97);

            	retval.Tree = root_0;
            	RewriteRuleTokenStream stream_v1 = new RewriteRuleTokenStream(adaptor, "token v1", VAR97);
            	RewriteRuleSubtreeStream stream_d1 = new RewriteRuleSubtreeStream(adaptor, "rule d1", dataType96!=null ? dataType96.Tree : null);
            	RewriteRuleSubtreeStream stream_retval = new RewriteRuleSubtreeStream(adaptor, "rule retval", retval!=null ? retval.Tree : null);

            	root_0 = (CommonTree)adaptor.GetNilNode();
            	{
            	    CommonTree root_1 = (CommonTree)adaptor.GetNilNode();
            	    root_1 = (CommonTree)adaptor.BecomeRoot((CommonTree)adaptor.Create(ARG_NODE, "ARG_NODE"), root_1);

            	    // The type comes first, then the name leaf. Consumers read child 0 as the type
            	    // and child 1 as the parameter name.
            	    adaptor.AddChild(root_1, stream_d1.NextTree());
            	    adaptor.AddChild(root_1, stream_v1.NextNode());

            	    adaptor.AddChild(root_0, root_1);
            	}

            	retval.Tree = root_0;retval.Tree = root_0;
            }

            retval.Stop = input.LT(-1);

            	retval.Tree = (CommonTree)adaptor.RulePostProcessing(root_0);
            	adaptor.SetTokenBoundaries(retval.Tree, (IToken) retval.Start, (IToken) retval.Stop);
            	paraphrases.Pop();

        }

        	catch (RecognitionException re) 
        	{
        		string errorMsg = GetErrorMessage(re, tokenNames);  		
                 throw new NCParsingException("\n" + errorMsg, FileName);
        	}
        	catch (Exception e) 
        	{
        	  throw e;
        	}
        return retval;
    }
    // $ANTLR end "argumentExpr"

    public class wiringExpr_return : ParserRuleReturnScope
    {
        /// <summary>
        /// Holds the WIRING_NODE, which has between three and five children.
        /// </summary>
        private CommonTree tree;
        override public object Tree
        {
        	get { return tree; }
        	set { tree = (CommonTree) value; }
        }
    };

    // $ANTLR start "wiringExpr"
    public NCConfTreeParser.wiringExpr_return wiringExpr()
    {   
        // Parses one wiring statement, 'End (. Member)? op End (. Member)? ;', into ^(WIRING_NODE
        // End1 Member1? op End2 Member2?). op is '->' (49), '<-' (50) or '=' (51). The operator
        // token is kept as a child, so consumers find the direction from its text.
        NCConfTreeParser.wiringExpr_return retval = new NCConfTreeParser.wiringExpr_return();
        retval.Start = input.LT(1);
        CommonTree root_0 = null;

        IToken v1 = null;
        IToken v2 = null;
        IToken l = null;
        IToken v3 = null;
        IToken v4 = null;
        IToken char_literal98 = null;
        IToken char_literal100 = null;
        IToken char_literal102 = null;

        RewriteRuleTokenStream stream_49 = new RewriteRuleTokenStream(adaptor, "token 49");
        RewriteRuleTokenStream stream_VAR = new RewriteRuleTokenStream(adaptor, "token VAR");
        RewriteRuleTokenStream stream_48 = new RewriteRuleTokenStream(adaptor, "token 48");
        RewriteRuleTokenStream stream_44 = new RewriteRuleTokenStream(adaptor, "token 44");
        RewriteRuleTokenStream stream_51 = new RewriteRuleTokenStream(adaptor, "token 51");
        RewriteRuleTokenStream stream_50 = new RewriteRuleTokenStream(adaptor, "token 50");
         // wiringExpr calls no sub-rule, so every error inside a wiring line, including a bad
         // operator, is labelled " in wiring expression".
         paraphrases.Push(" in wiring expression"); 
        try 
    	{
    	    if ( (state.backtracking > 0) && AlreadyParsedRule(input, 15) ) 
    	    {
    	    	return retval; 
    	    }
            {
            	{
            		v1 = (IToken)Match(input,VAR,FOLLOW_VAR_in_wiringExpr933); 
            		stream_VAR.Add(v1);

            		int alt29 = 2;
            		int LA29_0 = input.LA(1);

            		// 48 is '.'. Without it the first endpoint is a bare name, and the next token
            		// must be one of the three operators.
            		if ( (LA29_0 == 48) )
            		{
            		    alt29 = 1;
            		}
            		switch (alt29) 
            		{
            		    case 1 :
            		        {
            		        	char_literal98 = (IToken)Match(input,48,FOLLOW_48_in_wiringExpr935); 
            		        	stream_48.Add(char_literal98);

            		        	v2 = (IToken)Match(input,VAR,FOLLOW_VAR_in_wiringExpr939); 
            		        	stream_VAR.Add(v2);


            		        }
            		        break;

            		}

            		int alt30 = 3;
            		// Any token other than the three operators raises NoViableAltException for
            		// decision 30.
            		switch ( input.LA(1) ) 
            		{
            		case 49:
            			{
            		    alt30 = 1;
            		    }
            		    break;
            		case 50:
            			{
            		    alt30 = 2;
            		    }
            		    break;
            		case 51:
            			{
            		    alt30 = 3;
            		    }
            		    break;
            			default:
            		        NoViableAltException nvae_d30s0 =
            		            new NoViableAltException("", 30, 0, input);

            		        throw nvae_d30s0;
            		}

            		switch (alt30) 
            		{
            		    case 1 :
            		        {
            		        	l = (IToken)Match(input,49,FOLLOW_49_in_wiringExpr946); 
            		        	stream_49.Add(l);


            		        }
            		        break;
            		    case 2 :
            		        {
            		        	l = (IToken)Match(input,50,FOLLOW_50_in_wiringExpr950); 
            		        	stream_50.Add(l);


            		        }
            		        break;
            		    case 3 :
            		        {
            		        	l = (IToken)Match(input,51,FOLLOW_51_in_wiringExpr954); 
            		        	stream_51.Add(l);


            		        }
            		        break;

            		}

            		v3 = (IToken)Match(input,VAR,FOLLOW_VAR_in_wiringExpr959); 
            		stream_VAR.Add(v3);

            		int alt31 = 2;
            		int LA31_0 = input.LA(1);

            		if ( (LA31_0 == 48) )
            		{
            		    alt31 = 1;
            		}
            		switch (alt31) 
            		{
            		    case 1 :
            		        {
            		        	char_literal100 = (IToken)Match(input,48,FOLLOW_48_in_wiringExpr961); 
            		        	stream_48.Add(char_literal100);

            		        	v4 = (IToken)Match(input,VAR,FOLLOW_VAR_in_wiringExpr965); 
            		        	stream_VAR.Add(v4);


            		        }
            		        break;

            		}

            		char_literal102 = (IToken)Match(input,44,FOLLOW_44_in_wiringExpr969); 
            		stream_44.Add(char_literal102);

            		retval.Tree = root_0;
            		RewriteRuleTokenStream stream_v1 = new RewriteRuleTokenStream(adaptor, "token v1", v1);
            		RewriteRuleTokenStream stream_v4 = new RewriteRuleTokenStream(adaptor, "token v4", v4);
            		RewriteRuleTokenStream stream_v3 = new RewriteRuleTokenStream(adaptor, "token v3", v3);
            		RewriteRuleTokenStream stream_v2 = new RewriteRuleTokenStream(adaptor, "token v2", v2);
            		RewriteRuleTokenStream stream_l = new RewriteRuleTokenStream(adaptor, "token l", l);
            		RewriteRuleSubtreeStream stream_retval = new RewriteRuleSubtreeStream(adaptor, "rule retval", retval!=null ? retval.Tree : null);

            		root_0 = (CommonTree)adaptor.GetNilNode();
            		{
            		    CommonTree root_1 = (CommonTree)adaptor.GetNilNode();
            		    root_1 = (CommonTree)adaptor.BecomeRoot((CommonTree)adaptor.Create(WIRING_NODE, "WIRING_NODE"), root_1);

            		    // Both member names are optional, so the number of children varies. 'A ->
            		    // B;' gives (A, ->, B), and 'A.x = B.y;' gives (A, x, =, B, y). The
            		    // operator's position therefore depends on whether the first member is
            		    // present.
            		    adaptor.AddChild(root_1, stream_v1.NextNode());
            		    if ( stream_v2.HasNext() )
            		    {
            		        adaptor.AddChild(root_1, stream_v2.NextNode());

            		    }
            		    stream_v2.Reset();
            		    adaptor.AddChild(root_1, stream_l.NextNode());
            		    adaptor.AddChild(root_1, stream_v3.NextNode());
            		    if ( stream_v4.HasNext() )
            		    {
            		        adaptor.AddChild(root_1, stream_v4.NextNode());

            		    }
            		    stream_v4.Reset();

            		    adaptor.AddChild(root_0, root_1);
            		}

            		retval.Tree = root_0;retval.Tree = root_0;
            	}

            }

            retval.Stop = input.LT(-1);

            	retval.Tree = (CommonTree)adaptor.RulePostProcessing(root_0);
            	adaptor.SetTokenBoundaries(retval.Tree, (IToken) retval.Start, (IToken) retval.Stop);
            	paraphrases.Pop();

        }

        	catch (RecognitionException re) 
        	{
        		string errorMsg = GetErrorMessage(re, tokenNames);  		
                 throw new NCParsingException("\n" + errorMsg, FileName);
        	}
        	catch (Exception e) 
        	{
        	  throw e;
        	}
        return retval;
    }
    // $ANTLR end "wiringExpr"

    public class dataType_return : ParserRuleReturnScope
    {
        /// <summary>
        /// Holds a DATA_TYPE_POINTER_NODE for a pointer type, or the bare DATA_TYPE_NODE otherwise.
        /// </summary>
        private CommonTree tree;
        override public object Tree
        {
        	get { return tree; }
        	set { tree = (CommonTree) value; }
        }
    };

    // $ANTLR start "dataType"
    public NCConfTreeParser.dataType_return dataType()
    {   
        // Parses a type name with an optional single '*' after it. A pointer becomes
        // ^(DATA_TYPE_POINTER_NODE DATA_TYPE_NODE), and a plain type is just the DATA_TYPE_NODE.
        // No paraphrase is pushed, so errors carry the caller's phrase.
        NCConfTreeParser.dataType_return retval = new NCConfTreeParser.dataType_return();
        retval.Start = input.LT(1);
        CommonTree root_0 = null;

        IToken char_literal104 = null;
        NCConfTreeParser.dataTypeNonPointer_return dataTypeNonPointer103 = default(NCConfTreeParser.dataTypeNonPointer_return);

        NCConfTreeParser.dataTypeNonPointer_return dataTypeNonPointer105 = default(NCConfTreeParser.dataTypeNonPointer_return);

        RewriteRuleTokenStream stream_52 = new RewriteRuleTokenStream(adaptor, "token 52");
        RewriteRuleSubtreeStream stream_dataTypeNonPointer = new RewriteRuleSubtreeStream(adaptor, "rule dataTypeNonPointer");
        try 
    	{
    	    if ( (state.backtracking > 0) && AlreadyParsedRule(input, 16) ) 
    	    {
    	    	return retval; 
    	    }
            int alt32 = 2;
            int LA32_0 = input.LA(1);

            if ( (LA32_0 == DEFAULTTYPE) )
            {
                // The choice depends on the token after the name. '*' (52) means a pointer, and
                // VAR, ')', ',' or '>' mean a plain type. In 'T * p', LA(2) is '*', so alternative
                // 1 applies; in 'T p' it is VAR, so alternative 2 applies. Any other following
                // token, such as ';', is reported as an invalid symbol.
                int LA32_1 = input.LA(2);

                if ( (LA32_1 == VAR || LA32_1 == 33 || LA32_1 == 38 || LA32_1 == 42) )
                {
                    alt32 = 2;
                }
                else if ( (LA32_1 == 52) )
                {
                    alt32 = 1;
                }
                else 
                {
                    NoViableAltException nvae_d32s1 =
                        new NoViableAltException("", 32, 1, input);

                    throw nvae_d32s1;
                }
            }
            else if ( (LA32_0 == VAR) )
            {
                int LA32_2 = input.LA(2);

                if ( (LA32_2 == VAR || LA32_2 == 33 || LA32_2 == 38 || LA32_2 == 42) )
                {
                    alt32 = 2;
                }
                else if ( (LA32_2 == 52) )
                {
                    alt32 = 1;
                }
                else 
                {
                    NoViableAltException nvae_d32s2 =
                        new NoViableAltException("", 32, 2, input);

                    throw nvae_d32s2;
                }
            }
            else 
            {
                NoViableAltException nvae_d32s0 =
                    new NoViableAltException("", 32, 0, input);

                throw nvae_d32s0;
            }
            switch (alt32) 
            {
                case 1 :
                    {
                    	PushFollow(FOLLOW_dataTypeNonPointer_in_dataType1004);
                    	dataTypeNonPointer103 = dataTypeNonPointer();
                    	state.followingStackPointer--;
                    	stream_dataTypeNonPointer.Add(dataTypeNonPointer103.Tree);
                    	// Only one '*' is matched. In 'T * *' the second '*' is left to the
                    	// calling rule.
                    	char_literal104 = (IToken)Match(input,52,FOLLOW_52_in_dataType1006); 
                    	stream_52.Add(char_literal104);

                    	retval.Tree = root_0;
                    	RewriteRuleSubtreeStream stream_d1 = new RewriteRuleSubtreeStream(adaptor, "rule d1", dataTypeNonPointer103!=null ? dataTypeNonPointer103.Tree : null);
                    	RewriteRuleSubtreeStream stream_retval = new RewriteRuleSubtreeStream(adaptor, "rule retval", retval!=null ? retval.Tree : null);

                    	root_0 = (CommonTree)adaptor.GetNilNode();
                    	{
                    	    CommonTree root_1 = (CommonTree)adaptor.GetNilNode();
                    	    root_1 = (CommonTree)adaptor.BecomeRoot((CommonTree)adaptor.Create(DATA_TYPE_POINTER_NODE, "DATA_TYPE_POINTER_NODE"), root_1);

                    	    adaptor.AddChild(root_1, stream_d1.NextTree());

                    	    adaptor.AddChild(root_0, root_1);
                    	}

                    	retval.Tree = root_0;retval.Tree = root_0;
                    }
                    break;
                case 2 :
                    {
                    	// For a plain type, the nil root passes dataTypeNonPointer's
                    	// DATA_TYPE_NODE through unchanged.
                    	root_0 = (CommonTree)adaptor.GetNilNode();

                    	PushFollow(FOLLOW_dataTypeNonPointer_in_dataType1018);
                    	dataTypeNonPointer105 = dataTypeNonPointer();
                    	state.followingStackPointer--;
                    	adaptor.AddChild(root_0, dataTypeNonPointer105.Tree);

                    }
                    break;

            }
            retval.Stop = input.LT(-1);

            	retval.Tree = (CommonTree)adaptor.RulePostProcessing(root_0);
            	adaptor.SetTokenBoundaries(retval.Tree, (IToken) retval.Start, (IToken) retval.Stop);

        }

        	catch (RecognitionException re) 
        	{
        		string errorMsg = GetErrorMessage(re, tokenNames);  		
                 throw new NCParsingException("\n" + errorMsg, FileName);
        	}
        	catch (Exception e) 
        	{
        	  throw e;
        	}
        return retval;
    }
    // $ANTLR end "dataType"

    public class dataTypeNonPointer_return : ParserRuleReturnScope
    {
        /// <summary>
        /// Holds a DATA_TYPE_NODE with a single token leaf.
        /// </summary>
        private CommonTree tree;
        override public object Tree
        {
        	get { return tree; }
        	set { tree = (CommonTree) value; }
        }
    };

    // $ANTLR start "dataTypeNonPointer"
    public NCConfTreeParser.dataTypeNonPointer_return dataTypeNonPointer()
    {   
        // Turns a single DEFAULTTYPE or VAR token into ^(DATA_TYPE_NODE token). Both cases have
        // the same root, but the leaf keeps its own token type, so consumers can still tell a
        // DEFAULTTYPE name from a VAR name.
        NCConfTreeParser.dataTypeNonPointer_return retval = new NCConfTreeParser.dataTypeNonPointer_return();
        retval.Start = input.LT(1);
        CommonTree root_0 = null;

        IToken l = null;

        RewriteRuleTokenStream stream_DEFAULTTYPE = new RewriteRuleTokenStream(adaptor, "token DEFAULTTYPE");
        RewriteRuleTokenStream stream_VAR = new RewriteRuleTokenStream(adaptor, "token VAR");

        try 
    	{
    	    if ( (state.backtracking > 0) && AlreadyParsedRule(input, 17) ) 
    	    {
    	    	return retval; 
    	    }
            {
            	int alt33 = 2;
            	int LA33_0 = input.LA(1);

            	if ( (LA33_0 == DEFAULTTYPE) )
            	{
            	    alt33 = 1;
            	}
            	else if ( (LA33_0 == VAR) )
            	{
            	    alt33 = 2;
            	}
            	else 
            	{
            	    NoViableAltException nvae_d33s0 =
            	        new NoViableAltException("", 33, 0, input);

            	    throw nvae_d33s0;
            	}
            	switch (alt33) 
            	{
            	    case 1 :
            	        {
            	        	l = (IToken)Match(input,DEFAULTTYPE,FOLLOW_DEFAULTTYPE_in_dataTypeNonPointer1032); 
            	        	stream_DEFAULTTYPE.Add(l);


            	        }
            	        break;
            	    case 2 :
            	        {
            	        	l = (IToken)Match(input,VAR,FOLLOW_VAR_in_dataTypeNonPointer1039); 
            	        	stream_VAR.Add(l);


            	        }
            	        break;

            	}

            	retval.Tree = root_0;
            	// l is set by whichever branch ran, and the decision above ensures one did, so the
            	// stream holds exactly one token.
            	RewriteRuleTokenStream stream_l = new RewriteRuleTokenStream(adaptor, "token l", l);
            	RewriteRuleSubtreeStream stream_retval = new RewriteRuleSubtreeStream(adaptor, "rule retval", retval!=null ? retval.Tree : null);

            	root_0 = (CommonTree)adaptor.GetNilNode();
            	{
            	    CommonTree root_1 = (CommonTree)adaptor.GetNilNode();
            	    root_1 = (CommonTree)adaptor.BecomeRoot((CommonTree)adaptor.Create(DATA_TYPE_NODE, "DATA_TYPE_NODE"), root_1);

            	    // The type-name token becomes the only child of the DATA_TYPE_NODE.
            	    adaptor.AddChild(root_1, stream_l.NextNode());

            	    adaptor.AddChild(root_0, root_1);
            	}

            	retval.Tree = root_0;retval.Tree = root_0;
            }

            retval.Stop = input.LT(-1);

            	retval.Tree = (CommonTree)adaptor.RulePostProcessing(root_0);
            	adaptor.SetTokenBoundaries(retval.Tree, (IToken) retval.Start, (IToken) retval.Stop);

        }

        	catch (RecognitionException re) 
        	{
        		string errorMsg = GetErrorMessage(re, tokenNames);  		
                 throw new NCParsingException("\n" + errorMsg, FileName);
        	}
        	catch (Exception e) 
        	{
        	  throw e;
        	}
        return retval;
    }
    // $ANTLR end "dataTypeNonPointer"

    public class assertionExpr_return : ParserRuleReturnScope
    {
        /// <summary>
        /// Holds a tree rooted at the 'assert' token itself, not at an imaginary node type.
        /// </summary>
        private CommonTree tree;
        override public object Tree
        {
        	get { return tree; }
        	set { tree = (CommonTree) value; }
        }
    };

    // $ANTLR start "assertionExpr"
    public NCConfTreeParser.assertionExpr_return assertionExpr()
    {   
        // Parses '# assert Name ... ;' by building the tree directly instead of with a rewrite.
        // '#' and ';' are matched but dropped, 'assert' becomes the root, and every other token is
        // added as a flat leaf. For '# assert Sys refines <F> Spec ;' the result is ('assert' Sys
        // refines <F> Spec), with nothing nested.
        NCConfTreeParser.assertionExpr_return retval = new NCConfTreeParser.assertionExpr_return();
        retval.Start = input.LT(1);
        CommonTree root_0 = null;

        IToken string_literal107 = null;
        IToken VAR108 = null;
        IToken string_literal109 = null;
        IToken set110 = null;
        IToken string_literal111 = null;
        IToken string_literal112 = null;
        IToken string_literal113 = null;
        IToken VAR114 = null;
        IToken string_literal115 = null;
        IToken VAR116 = null;
        IToken string_literal117 = null;
        IToken string_literal118 = null;
        IToken VAR119 = null;
        IToken string_literal120 = null;
        IToken string_literal121 = null;
        IToken VAR122 = null;
        IToken string_literal123 = null;
        IToken VAR124 = null;
        IToken string_literal125 = null;
        IToken string_literal126 = null;
        IToken VAR127 = null;
        IToken string_literal128 = null;
        IToken string_literal129 = null;
        IToken VAR130 = null;

        CommonTree string_literal107_tree = null;
        CommonTree VAR108_tree = null;
        CommonTree string_literal109_tree = null;
        CommonTree string_literal111_tree = null;
        CommonTree string_literal112_tree = null;
        CommonTree string_literal113_tree = null;
        CommonTree VAR114_tree = null;
        CommonTree string_literal115_tree = null;
        CommonTree VAR116_tree = null;
        CommonTree string_literal117_tree = null;
        CommonTree string_literal118_tree = null;
        CommonTree VAR119_tree = null;
        CommonTree string_literal120_tree = null;
        CommonTree string_literal121_tree = null;
        CommonTree VAR122_tree = null;
        CommonTree string_literal123_tree = null;
        CommonTree VAR124_tree = null;
        CommonTree string_literal125_tree = null;
        CommonTree string_literal126_tree = null;
        CommonTree VAR127_tree = null;
        CommonTree string_literal128_tree = null;
        CommonTree string_literal129_tree = null;
        CommonTree VAR130_tree = null;

        try 
    	{
    	    if ( (state.backtracking > 0) && AlreadyParsedRule(input, 18) ) 
    	    {
    	    	return retval; 
    	    }
            {
            	root_0 = (CommonTree)adaptor.GetNilNode();

            	// Matched without adaptor.Create, so the '#' (53) is consumed but adds no node.
            	Match(input,53,FOLLOW_53_in_assertionExpr1065);
            	string_literal107 = (IToken)Match(input,54,FOLLOW_54_in_assertionExpr1068);
            	string_literal107_tree = (CommonTree)adaptor.Create(string_literal107);
            	// BecomeRoot makes the 'assert' node the root over the empty nil root, so every
            	// later AddChild attaches directly under 'assert'.
            	root_0 = (CommonTree)adaptor.BecomeRoot(string_literal107_tree, root_0);

            	VAR108 = (IToken)Match(input,VAR,FOLLOW_VAR_in_assertionExpr1071);
            	VAR108_tree = (CommonTree)adaptor.Create(VAR108);
            	adaptor.AddChild(root_0, VAR108_tree);

            	int alt36 = 10;
            	// Several of the ten forms share a first token: 'refines' and 'equals' each begin
            	// three of them. The choice is therefore left to dfa35 instead of a one-token
            	// test, and the number it returns selects the case below.
            	alt36 = dfa35.Predict(input);
            	switch (alt36) 
            	{
            	    case 1 :
            	        {
            	        	string_literal109 = (IToken)Match(input,55,FOLLOW_55_in_assertionExpr1087);
            	        	string_literal109_tree = (CommonTree)adaptor.Create(string_literal109);
            	        	adaptor.AddChild(root_0, string_literal109_tree);

            	        	int cnt34 = 0;
            	        	while (true) 
            	        	{
            	        	    int alt34 = 2;
            	        	    int LA34_0 = input.LA(1);

            	        	    // Accepts VAR, INT, '(' and ')', '.' and '->', and the operator
            	        	    // tokens 56 to 64, from '[]' through the last slash operator. ';'
            	        	    // is not in this set, so the loop stops there.
            	        	    if ( (LA34_0 == VAR || LA34_0 == INT || (LA34_0 >= 32 && LA34_0 <= 33) || (LA34_0 >= 48 && LA34_0 <= 49) || (LA34_0 >= 56 && LA34_0 <= 64)) )
            	        	    {
            	        	        alt34 = 1;
            	        	    }

            	        	    if ( alt34 == 1 ) 
            	        	    {
            	        	    	set110 = (IToken)input.LT(1);
            	        	    	// The lookahead test is repeated before consuming. Each
            	        	    	// accepted token becomes its own leaf, so '|= [] <> p' adds
            	        	    	// the children |=, [], <>, p after the name.
            	        	    	if ( input.LA(1) == VAR || input.LA(1) == INT || (input.LA(1) >= 32 && input.LA(1) <= 33) || (input.LA(1) >= 48 && input.LA(1) <= 49) || (input.LA(1) >= 56 && input.LA(1) <= 64) ) 
            	        	    	{
            	        	    	    input.Consume();
            	        	    	    adaptor.AddChild(root_0, (CommonTree)adaptor.Create(set110));
            	        	    	    // Clears the error-recovery flag after a successful
            	        	    	    // consume, which Match would otherwise do for a single
            	        	    	    // token.
            	        	    	    state.errorRecovery = false;
            	        	    	}
            	        	    	else 
            	        	    	{
            	        	    	    MismatchedSetException mse = new MismatchedSetException(null,input);
            	        	    	    throw mse;
            	        	    	}
            	        	    }
            	        	    else 
            	        	    {
            	        	        // At least one formula token is required. '# assert S |= ;'
            	        	        // throws EarlyExitException for decision 34.
            	        	        if ( cnt34 >= 1 ) break;
            	        	        EarlyExitException eee34 =
            	        	            new EarlyExitException(34, input);
            	        	        throw eee34;
            	        	    }
            	        	    cnt34++;
            	        	}


            	        }
            	        break;
            	    case 2 :
            	        {
            	        	// 'deadlockfree' and 'divergencefree' take no operand, and the closing
            	        	// ';' must follow directly.
            	        	string_literal111 = (IToken)Match(input,65,FOLLOW_65_in_assertionExpr1160);
            	        	string_literal111_tree = (CommonTree)adaptor.Create(string_literal111);
            	        	adaptor.AddChild(root_0, string_literal111_tree);


            	        }
            	        break;
            	    case 3 :
            	        {
            	        	string_literal112 = (IToken)Match(input,66,FOLLOW_66_in_assertionExpr1169);
            	        	string_literal112_tree = (CommonTree)adaptor.Create(string_literal112);
            	        	adaptor.AddChild(root_0, string_literal112_tree);


            	        }
            	        break;
            	    case 4 :
            	        {
            	        	// 'reaches' and the refines and equals forms each end with one target
            	        	// name, added as the last leaf.
            	        	string_literal113 = (IToken)Match(input,67,FOLLOW_67_in_assertionExpr1182);
            	        	string_literal113_tree = (CommonTree)adaptor.Create(string_literal113);
            	        	adaptor.AddChild(root_0, string_literal113_tree);

            	        	VAR114 = (IToken)Match(input,VAR,FOLLOW_VAR_in_assertionExpr1184);
            	        	VAR114_tree = (CommonTree)adaptor.Create(VAR114);
            	        	adaptor.AddChild(root_0, VAR114_tree);


            	        }
            	        break;
            	    case 5 :
            	        {
            	        	string_literal115 = (IToken)Match(input,68,FOLLOW_68_in_assertionExpr1192);
            	        	string_literal115_tree = (CommonTree)adaptor.Create(string_literal115);
            	        	adaptor.AddChild(root_0, string_literal115_tree);

            	        	VAR116 = (IToken)Match(input,VAR,FOLLOW_VAR_in_assertionExpr1194);
            	        	VAR116_tree = (CommonTree)adaptor.Create(VAR116);
            	        	adaptor.AddChild(root_0, VAR116_tree);


            	        }
            	        break;
            	    case 6 :
            	        {
            	        	// In the refines form with '<F>' (69), that token is a separate leaf
            	        	// between the keyword and the target name. The next case uses '<FD>'
            	        	// (70) in the same way.
            	        	string_literal117 = (IToken)Match(input,68,FOLLOW_68_in_assertionExpr1202);
            	        	string_literal117_tree = (CommonTree)adaptor.Create(string_literal117);
            	        	adaptor.AddChild(root_0, string_literal117_tree);

            	        	string_literal118 = (IToken)Match(input,69,FOLLOW_69_in_assertionExpr1204);
            	        	string_literal118_tree = (CommonTree)adaptor.Create(string_literal118);
            	        	adaptor.AddChild(root_0, string_literal118_tree);

            	        	VAR119 = (IToken)Match(input,VAR,FOLLOW_VAR_in_assertionExpr1206);
            	        	VAR119_tree = (CommonTree)adaptor.Create(VAR119);
            	        	adaptor.AddChild(root_0, VAR119_tree);


            	        }
            	        break;
            	    case 7 :
            	        {
            	        	string_literal120 = (IToken)Match(input,68,FOLLOW_68_in_assertionExpr1214);
            	        	string_literal120_tree = (CommonTree)adaptor.Create(string_literal120);
            	        	adaptor.AddChild(root_0, string_literal120_tree);

            	        	string_literal121 = (IToken)Match(input,70,FOLLOW_70_in_assertionExpr1216);
            	        	string_literal121_tree = (CommonTree)adaptor.Create(string_literal121);
            	        	adaptor.AddChild(root_0, string_literal121_tree);

            	        	VAR122 = (IToken)Match(input,VAR,FOLLOW_VAR_in_assertionExpr1218);
            	        	VAR122_tree = (CommonTree)adaptor.Create(VAR122);
            	        	adaptor.AddChild(root_0, VAR122_tree);


            	        }
            	        break;
            	    case 8 :
            	        {
            	        	// The equals forms (71) mirror the three refines forms exactly, with
            	        	// the same optional '<F>' or '<FD>' leaf.
            	        	string_literal123 = (IToken)Match(input,71,FOLLOW_71_in_assertionExpr1226);
            	        	string_literal123_tree = (CommonTree)adaptor.Create(string_literal123);
            	        	adaptor.AddChild(root_0, string_literal123_tree);

            	        	VAR124 = (IToken)Match(input,VAR,FOLLOW_VAR_in_assertionExpr1228);
            	        	VAR124_tree = (CommonTree)adaptor.Create(VAR124);
            	        	adaptor.AddChild(root_0, VAR124_tree);


            	        }
            	        break;
            	    case 9 :
            	        {
            	        	string_literal125 = (IToken)Match(input,71,FOLLOW_71_in_assertionExpr1241);
            	        	string_literal125_tree = (CommonTree)adaptor.Create(string_literal125);
            	        	adaptor.AddChild(root_0, string_literal125_tree);

            	        	string_literal126 = (IToken)Match(input,69,FOLLOW_69_in_assertionExpr1243);
            	        	string_literal126_tree = (CommonTree)adaptor.Create(string_literal126);
            	        	adaptor.AddChild(root_0, string_literal126_tree);

            	        	VAR127 = (IToken)Match(input,VAR,FOLLOW_VAR_in_assertionExpr1245);
            	        	VAR127_tree = (CommonTree)adaptor.Create(VAR127);
            	        	adaptor.AddChild(root_0, VAR127_tree);


            	        }
            	        break;
            	    case 10 :
            	        {
            	        	string_literal128 = (IToken)Match(input,71,FOLLOW_71_in_assertionExpr1253);
            	        	string_literal128_tree = (CommonTree)adaptor.Create(string_literal128);
            	        	adaptor.AddChild(root_0, string_literal128_tree);

            	        	string_literal129 = (IToken)Match(input,70,FOLLOW_70_in_assertionExpr1255);
            	        	string_literal129_tree = (CommonTree)adaptor.Create(string_literal129);
            	        	adaptor.AddChild(root_0, string_literal129_tree);

            	        	VAR130 = (IToken)Match(input,VAR,FOLLOW_VAR_in_assertionExpr1257);
            	        	VAR130_tree = (CommonTree)adaptor.Create(VAR130);
            	        	adaptor.AddChild(root_0, VAR130_tree);


            	        }
            	        break;

            	}

            	// Every form ends with ';' (44), which is matched without creating a node.
            	Match(input,44,FOLLOW_44_in_assertionExpr1266);

            }

            retval.Stop = input.LT(-1);

            	// The tree has a single 'assert' root, so RulePostProcessing returns that root as
            	// the rule's tree.
            	retval.Tree = (CommonTree)adaptor.RulePostProcessing(root_0);
            	adaptor.SetTokenBoundaries(retval.Tree, (IToken) retval.Start, (IToken) retval.Stop);

        }

        	catch (RecognitionException re) 
        	{
        		string errorMsg = GetErrorMessage(re, tokenNames);  		
                 throw new NCParsingException("\n" + errorMsg, FileName);
        	}
        	catch (Exception e) 
        	{
        	  throw e;
        	}
        return retval;
    }
    // $ANTLR end "assertionExpr"

    #endregion Rules


    #region Follow sets
    public static readonly BitSet FOLLOW_expr_in_modelExpr179 = new BitSet(new ulong[]{0x0020000000000002UL});
    /// <summary>
    /// Each FOLLOW set is a static bit set of the token types allowed after the element in its
    /// name. The rules pass these sets to PushFollow and Match so that the base recognizer can
    /// check and recover.
    /// </summary>
    public static readonly BitSet FOLLOW_assertionExpr_in_modelExpr185 = new BitSet(new ulong[]{0x0020000000000002UL});
    public static readonly BitSet FOLLOW_31_in_expr217 = new BitSet(new ulong[]{0x0000000001000000UL});
    public static readonly BitSet FOLLOW_VAR_in_expr222 = new BitSet(new ulong[]{0x0000000500000000UL});
    public static readonly BitSet FOLLOW_32_in_expr227 = new BitSet(new ulong[]{0x0000000200000000UL});
    public static readonly BitSet FOLLOW_33_in_expr228 = new BitSet(new ulong[]{0x0000000400000000UL});
    public static readonly BitSet FOLLOW_34_in_expr231 = new BitSet(new ulong[]{0x0000208800000000UL});
    public static readonly BitSet FOLLOW_interfaceExpr_in_expr236 = new BitSet(new ulong[]{0x0000208800000000UL});
    public static readonly BitSet FOLLOW_35_in_expr240 = new BitSet(new ulong[]{0x0000001000000000UL});
    public static readonly BitSet FOLLOW_36_in_expr242 = new BitSet(new ulong[]{0x0000000400000000UL});
    public static readonly BitSet FOLLOW_34_in_expr244 = new BitSet(new ulong[]{0x0000400801000000UL});
    public static readonly BitSet FOLLOW_confExpr_in_expr249 = new BitSet(new ulong[]{0x0000400801000000UL});
    public static readonly BitSet FOLLOW_35_in_expr253 = new BitSet(new ulong[]{0x0000000000000002UL});
    public static readonly BitSet FOLLOW_37_in_expr279 = new BitSet(new ulong[]{0x0000000080000000UL});
    public static readonly BitSet FOLLOW_31_in_expr281 = new BitSet(new ulong[]{0x0000000001000000UL});
    public static readonly BitSet FOLLOW_VAR_in_expr286 = new BitSet(new ulong[]{0x0000000100000000UL});
    public static readonly BitSet FOLLOW_32_in_expr290 = new BitSet(new ulong[]{0x0000000203000000UL});
    public static readonly BitSet FOLLOW_argumentListExpr_in_expr293 = new BitSet(new ulong[]{0x0000000200000000UL});
    public static readonly BitSet FOLLOW_33_in_expr295 = new BitSet(new ulong[]{0x0000000400000000UL});
    public static readonly BitSet FOLLOW_34_in_expr297 = new BitSet(new ulong[]{0x0000208800000000UL});
    public static readonly BitSet FOLLOW_interfaceExpr_in_expr302 = new BitSet(new ulong[]{0x0000208800000000UL});
    public static readonly BitSet FOLLOW_35_in_expr306 = new BitSet(new ulong[]{0x0000001000000000UL});
    public static readonly BitSet FOLLOW_36_in_expr308 = new BitSet(new ulong[]{0x0000000400000000UL});
    public static readonly BitSet FOLLOW_34_in_expr310 = new BitSet(new ulong[]{0x0000400801000000UL});
    public static readonly BitSet FOLLOW_confExpr_in_expr315 = new BitSet(new ulong[]{0x0000400801000000UL});
    public static readonly BitSet FOLLOW_35_in_expr319 = new BitSet(new ulong[]{0x0000000000000002UL});
    public static readonly BitSet FOLLOW_argumentExpr_in_argumentListExpr362 = new BitSet(new ulong[]{0x0000004000000002UL});
    public static readonly BitSet FOLLOW_38_in_argumentListExpr365 = new BitSet(new ulong[]{0x0000000003000000UL});
    public static readonly BitSet FOLLOW_argumentExpr_in_argumentListExpr369 = new BitSet(new ulong[]{0x0000004000000002UL});
    public static readonly BitSet FOLLOW_provideExpr_in_interfaceExpr392 = new BitSet(new ulong[]{0x0000000000000002UL});
    public static readonly BitSet FOLLOW_usesExpr_in_interfaceExpr394 = new BitSet(new ulong[]{0x0000000000000002UL});
    public static readonly BitSet FOLLOW_provideListExpr_in_interfaceExpr396 = new BitSet(new ulong[]{0x0000000000000002UL});
    public static readonly BitSet FOLLOW_useListExpr_in_interfaceExpr398 = new BitSet(new ulong[]{0x0000000000000002UL});
    public static readonly BitSet FOLLOW_39_in_provideExpr416 = new BitSet(new ulong[]{0x0000010000000000UL});
    public static readonly BitSet FOLLOW_40_in_provideExpr418 = new BitSet(new ulong[]{0x0000000001000000UL});
    public static readonly BitSet FOLLOW_VAR_in_provideExpr422 = new BitSet(new ulong[]{0x00001A0000000000UL});
    public static readonly BitSet FOLLOW_41_in_provideExpr425 = new BitSet(new ulong[]{0x0000000003000000UL});
    public static readonly BitSet FOLLOW_interfaceArgExpr_in_provideExpr428 = new BitSet(new ulong[]{0x0000044000000000UL});
    public static readonly BitSet FOLLOW_38_in_provideExpr431 = new BitSet(new ulong[]{0x0000000003000000UL});
    public static readonly BitSet FOLLOW_interfaceArgExpr_in_provideExpr435 = new BitSet(new ulong[]{0x0000044000000000UL});
    public static readonly BitSet FOLLOW_42_in_provideExpr439 = new BitSet(new ulong[]{0x0000180000000000UL});
    public static readonly BitSet FOLLOW_43_in_provideExpr444 = new BitSet(new ulong[]{0x0000000001000000UL});
    public static readonly BitSet FOLLOW_VAR_in_provideExpr448 = new BitSet(new ulong[]{0x0000100000000000UL});
    public static readonly BitSet FOLLOW_44_in_provideExpr452 = new BitSet(new ulong[]{0x0000000000000002UL});
    public static readonly BitSet FOLLOW_45_in_usesExpr489 = new BitSet(new ulong[]{0x0000010000000000UL});
    public static readonly BitSet FOLLOW_40_in_usesExpr491 = new BitSet(new ulong[]{0x0000000001000000UL});
    public static readonly BitSet FOLLOW_VAR_in_usesExpr495 = new BitSet(new ulong[]{0x00001A0000000000UL});
    public static readonly BitSet FOLLOW_41_in_usesExpr498 = new BitSet(new ulong[]{0x0000000003000000UL});
    public static readonly BitSet FOLLOW_interfaceArgExpr_in_usesExpr501 = new BitSet(new ulong[]{0x0000044000000000UL});
    public static readonly BitSet FOLLOW_38_in_usesExpr504 = new BitSet(new ulong[]{0x0000000003000000UL});
    public static readonly BitSet FOLLOW_interfaceArgExpr_in_usesExpr508 = new BitSet(new ulong[]{0x0000044000000000UL});
    public static readonly BitSet FOLLOW_42_in_usesExpr512 = new BitSet(new ulong[]{0x0000180000000000UL});
    public static readonly BitSet FOLLOW_43_in_usesExpr517 = new BitSet(new ulong[]{0x0000000001000000UL});
    public static readonly BitSet FOLLOW_VAR_in_usesExpr521 = new BitSet(new ulong[]{0x0000100000000000UL});
    public static readonly BitSet FOLLOW_44_in_usesExpr525 = new BitSet(new ulong[]{0x0000000000000002UL});
    public static readonly BitSet FOLLOW_45_in_useListExpr554 = new BitSet(new ulong[]{0x0000000400000000UL});
    public static readonly BitSet FOLLOW_34_in_useListExpr556 = new BitSet(new ulong[]{0x0000010000000000UL});
    public static readonly BitSet FOLLOW_interfaceDefExpr_in_useListExpr562 = new BitSet(new ulong[]{0x0000010800000000UL});
    public static readonly BitSet FOLLOW_35_in_useListExpr566 = new BitSet(new ulong[]{0x0000000000000002UL});
    public static readonly BitSet FOLLOW_39_in_provideListExpr588 = new BitSet(new ulong[]{0x0000000400000000UL});
    public static readonly BitSet FOLLOW_34_in_provideListExpr590 = new BitSet(new ulong[]{0x0000010000000000UL});
    public static readonly BitSet FOLLOW_interfaceDefExpr_in_provideListExpr596 = new BitSet(new ulong[]{0x0000010800000000UL});
    public static readonly BitSet FOLLOW_35_in_provideListExpr600 = new BitSet(new ulong[]{0x0000000000000002UL});
    public static readonly BitSet FOLLOW_40_in_interfaceDefExpr622 = new BitSet(new ulong[]{0x0000000001000000UL});
    public static readonly BitSet FOLLOW_VAR_in_interfaceDefExpr626 = new BitSet(new ulong[]{0x00001A0000000000UL});
    public static readonly BitSet FOLLOW_41_in_interfaceDefExpr629 = new BitSet(new ulong[]{0x0000000003000000UL});
    public static readonly BitSet FOLLOW_interfaceArgExpr_in_interfaceDefExpr632 = new BitSet(new ulong[]{0x0000044000000000UL});
    public static readonly BitSet FOLLOW_38_in_interfaceDefExpr635 = new BitSet(new ulong[]{0x0000000003000000UL});
    public static readonly BitSet FOLLOW_interfaceArgExpr_in_interfaceDefExpr639 = new BitSet(new ulong[]{0x0000044000000000UL});
    public static readonly BitSet FOLLOW_42_in_interfaceDefExpr643 = new BitSet(new ulong[]{0x0000180000000000UL});
    public static readonly BitSet FOLLOW_43_in_interfaceDefExpr648 = new BitSet(new ulong[]{0x0000000001000000UL});
    public static readonly BitSet FOLLOW_VAR_in_interfaceDefExpr652 = new BitSet(new ulong[]{0x0000100000000000UL});
    public static readonly BitSet FOLLOW_44_in_interfaceDefExpr656 = new BitSet(new ulong[]{0x0000000000000002UL});
    public static readonly BitSet FOLLOW_dataType_in_interfaceArgExpr695 = new BitSet(new ulong[]{0x0000000000000002UL});
    public static readonly BitSet FOLLOW_46_in_confExpr722 = new BitSet(new ulong[]{0x0000800001000000UL});
    public static readonly BitSet FOLLOW_componentExpr_in_confExpr726 = new BitSet(new ulong[]{0x0000104000000000UL});
    public static readonly BitSet FOLLOW_38_in_confExpr730 = new BitSet(new ulong[]{0x0000800001000000UL});
    public static readonly BitSet FOLLOW_componentExpr_in_confExpr734 = new BitSet(new ulong[]{0x0000104000000000UL});
    public static readonly BitSet FOLLOW_44_in_confExpr739 = new BitSet(new ulong[]{0x0000000000000002UL});
    public static readonly BitSet FOLLOW_wiringExpr_in_confExpr754 = new BitSet(new ulong[]{0x0000000000000002UL});
    public static readonly BitSet FOLLOW_VAR_in_componentExpr773 = new BitSet(new ulong[]{0x0000080000000002UL});
    public static readonly BitSet FOLLOW_43_in_componentExpr776 = new BitSet(new ulong[]{0x0000000001000000UL});
    public static readonly BitSet FOLLOW_VAR_in_componentExpr780 = new BitSet(new ulong[]{0x0000000000000002UL});
    public static readonly BitSet FOLLOW_47_in_componentExpr797 = new BitSet(new ulong[]{0x0000000001000000UL});
    public static readonly BitSet FOLLOW_VAR_in_componentExpr801 = new BitSet(new ulong[]{0x0000000100000000UL});
    public static readonly BitSet FOLLOW_32_in_componentExpr803 = new BitSet(new ulong[]{0x0000000203000000UL});
    public static readonly BitSet FOLLOW_componentArgExpr_in_componentExpr808 = new BitSet(new ulong[]{0x0000004200000000UL});
    public static readonly BitSet FOLLOW_38_in_componentExpr811 = new BitSet(new ulong[]{0x0000000003000000UL});
    public static readonly BitSet FOLLOW_componentArgExpr_in_componentExpr815 = new BitSet(new ulong[]{0x0000004200000000UL});
    public static readonly BitSet FOLLOW_33_in_componentExpr822 = new BitSet(new ulong[]{0x0000080000000002UL});
    public static readonly BitSet FOLLOW_43_in_componentExpr826 = new BitSet(new ulong[]{0x0000000001000000UL});
    public static readonly BitSet FOLLOW_VAR_in_componentExpr830 = new BitSet(new ulong[]{0x0000000000000002UL});
    public static readonly BitSet FOLLOW_dataType_in_componentArgExpr872 = new BitSet(new ulong[]{0x0000000000000002UL});
    public static readonly BitSet FOLLOW_dataType_in_argumentExpr901 = new BitSet(new ulong[]{0x0000000001000000UL});
    public static readonly BitSet FOLLOW_VAR_in_argumentExpr905 = new BitSet(new ulong[]{0x0000000000000002UL});
    /// <summary>
    /// The trailing number in each name tells apart two uses of the same element within one rule,
    /// such as the first and second VAR in wiringExpr.
    /// </summary>
    public static readonly BitSet FOLLOW_VAR_in_wiringExpr933 = new BitSet(new ulong[]{0x000F000000000000UL});
    public static readonly BitSet FOLLOW_48_in_wiringExpr935 = new BitSet(new ulong[]{0x0000000001000000UL});
    public static readonly BitSet FOLLOW_VAR_in_wiringExpr939 = new BitSet(new ulong[]{0x000E000000000000UL});
    public static readonly BitSet FOLLOW_49_in_wiringExpr946 = new BitSet(new ulong[]{0x0000000001000000UL});
    public static readonly BitSet FOLLOW_50_in_wiringExpr950 = new BitSet(new ulong[]{0x0000000001000000UL});
    public static readonly BitSet FOLLOW_51_in_wiringExpr954 = new BitSet(new ulong[]{0x0000000001000000UL});
    public static readonly BitSet FOLLOW_VAR_in_wiringExpr959 = new BitSet(new ulong[]{0x0001100000000000UL});
    public static readonly BitSet FOLLOW_48_in_wiringExpr961 = new BitSet(new ulong[]{0x0000000001000000UL});
    public static readonly BitSet FOLLOW_VAR_in_wiringExpr965 = new BitSet(new ulong[]{0x0000100000000000UL});
    public static readonly BitSet FOLLOW_44_in_wiringExpr969 = new BitSet(new ulong[]{0x0000000000000002UL});
    public static readonly BitSet FOLLOW_dataTypeNonPointer_in_dataType1004 = new BitSet(new ulong[]{0x0010000000000000UL});
    public static readonly BitSet FOLLOW_52_in_dataType1006 = new BitSet(new ulong[]{0x0000000000000002UL});
    public static readonly BitSet FOLLOW_dataTypeNonPointer_in_dataType1018 = new BitSet(new ulong[]{0x0000000000000002UL});
    public static readonly BitSet FOLLOW_DEFAULTTYPE_in_dataTypeNonPointer1032 = new BitSet(new ulong[]{0x0000000000000002UL});
    public static readonly BitSet FOLLOW_VAR_in_dataTypeNonPointer1039 = new BitSet(new ulong[]{0x0000000000000002UL});
    public static readonly BitSet FOLLOW_53_in_assertionExpr1065 = new BitSet(new ulong[]{0x0040000000000000UL});
    public static readonly BitSet FOLLOW_54_in_assertionExpr1068 = new BitSet(new ulong[]{0x0000000001000000UL});
    /// <summary>
    /// Token types above 63 need a second ulong word. Only the assertionExpr sets use one, because
    /// the assertion keywords come after 63.
    /// </summary>
    public static readonly BitSet FOLLOW_VAR_in_assertionExpr1071 = new BitSet(new ulong[]{0x0080000000000000UL,0x000000000000009EUL});
    public static readonly BitSet FOLLOW_55_in_assertionExpr1087 = new BitSet(new ulong[]{0xFF03000305000000UL,0x0000000000000001UL});
    public static readonly BitSet FOLLOW_set_in_assertionExpr1089 = new BitSet(new ulong[]{0xFF03100305000000UL,0x0000000000000001UL});
    public static readonly BitSet FOLLOW_65_in_assertionExpr1160 = new BitSet(new ulong[]{0x0000100000000000UL});
    public static readonly BitSet FOLLOW_66_in_assertionExpr1169 = new BitSet(new ulong[]{0x0000100000000000UL});
    public static readonly BitSet FOLLOW_67_in_assertionExpr1182 = new BitSet(new ulong[]{0x0000000001000000UL});
    public static readonly BitSet FOLLOW_VAR_in_assertionExpr1184 = new BitSet(new ulong[]{0x0000100000000000UL});
    public static readonly BitSet FOLLOW_68_in_assertionExpr1192 = new BitSet(new ulong[]{0x0000000001000000UL});
    public static readonly BitSet FOLLOW_VAR_in_assertionExpr1194 = new BitSet(new ulong[]{0x0000100000000000UL});
    public static readonly BitSet FOLLOW_68_in_assertionExpr1202 = new BitSet(new ulong[]{0x0000000000000000UL,0x0000000000000020UL});
    public static readonly BitSet FOLLOW_69_in_assertionExpr1204 = new BitSet(new ulong[]{0x0000000001000000UL});
    public static readonly BitSet FOLLOW_VAR_in_assertionExpr1206 = new BitSet(new ulong[]{0x0000100000000000UL});
    public static readonly BitSet FOLLOW_68_in_assertionExpr1214 = new BitSet(new ulong[]{0x0000000000000000UL,0x0000000000000040UL});
    public static readonly BitSet FOLLOW_70_in_assertionExpr1216 = new BitSet(new ulong[]{0x0000000001000000UL});
    public static readonly BitSet FOLLOW_VAR_in_assertionExpr1218 = new BitSet(new ulong[]{0x0000100000000000UL});
    public static readonly BitSet FOLLOW_71_in_assertionExpr1226 = new BitSet(new ulong[]{0x0000000001000000UL});
    public static readonly BitSet FOLLOW_VAR_in_assertionExpr1228 = new BitSet(new ulong[]{0x0000100000000000UL});
    public static readonly BitSet FOLLOW_71_in_assertionExpr1241 = new BitSet(new ulong[]{0x0000000000000000UL,0x0000000000000020UL});
    public static readonly BitSet FOLLOW_69_in_assertionExpr1243 = new BitSet(new ulong[]{0x0000000001000000UL});
    public static readonly BitSet FOLLOW_VAR_in_assertionExpr1245 = new BitSet(new ulong[]{0x0000100000000000UL});
    public static readonly BitSet FOLLOW_71_in_assertionExpr1253 = new BitSet(new ulong[]{0x0000000000000000UL,0x0000000000000040UL});
    public static readonly BitSet FOLLOW_70_in_assertionExpr1255 = new BitSet(new ulong[]{0x0000000001000000UL});
    public static readonly BitSet FOLLOW_VAR_in_assertionExpr1257 = new BitSet(new ulong[]{0x0000100000000000UL});
    public static readonly BitSet FOLLOW_44_in_assertionExpr1266 = new BitSet(new ulong[]{0x0000000000000002UL});

    #endregion Follow sets

}
