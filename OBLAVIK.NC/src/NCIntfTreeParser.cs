/*
 * Turns a token stream describing one interface into an ANTLR CommonTree whose root is
 * INTERFACE_DEF_NODE. expr is the entry rule. It reads any number of include lines, the
 * 'interface' keyword, a name, an optional angle-bracketed argument list and a braced body of
 * command and event declarations, calling a smaller rule for each part. Every rule chooses its
 * branch from one or two tokens of lookahead and collects sub-results in rewrite streams. It then
 * builds an imaginary root node over them. Phrases pushed on the static paraphrases stack and the
 * FileName set by interfaceNameExpr both go into the NCParsingException that a rule throws when it
 * meets a RecognitionException.
 */
using System;
using System.Collections.Generic;
using Antlr.Runtime;
using Hashtable = System.Collections.Hashtable;
using OBLAVIK.NC.LTS.NCException;
using Antlr.Runtime.Tree;
using ITree  = Antlr.Runtime.Tree.ITree;

/// <summary>
/// Recursive-descent parser over an ITokenStream. Each public rule method consumes tokens through
/// input and returns a *_return scope whose Tree is the rewritten subtree. Rules call one another
/// in grammar order: expr at the top, down to dataTypeNonPointer at the leaves.
/// </summary>
public class NCIntfTreeParser : Parser
{
    /// <summary>
    /// Indexed by token type, so tokenNames[19] is "VAR" and tokenNames[25] is "'interface'". The
    /// base class uses this table to name tokens in its error messages, so entries must stay
    /// aligned with the constants below.
    /// </summary>
    public static readonly string[] tokenNames = new string[] {
        "<invalid>", "<EOR>", "<DOWN>", "<UP>", "ARG_NODE", "DATA_TYPE_NODE", "INCLUDE_NODE", "INTERFACE_DEF_NODE", "INTERFACE_NAME_NODE", "INTERFACE_ARG_NODE", "COMMAND_OR_EVENT_NODE", "COMMAND_DEF_NODE", "ASYNC_COMMAND_DEF_NODE", "COMMAND_NAME_NODE", "EVENT_NAME_NODE", "EVENT_DEF_NODE", "ASYNC_EVENT_DEF_NODE", "DATA_TYPE_POINTER_NODE", "INCLUDEFILE", "VAR", "DEFAULTTYPE", "WS", "BOOL", "COMMENT", "LINE_COMMENT", "'interface'", "'<'", "'>'", "'{'", "'}'", "','", "'#'", "'include'", "'command'", "'('", "')'", "';'", "'async'", "'event'", "'*'"
    };
    /// <summary>
    /// End of input. None of the rules below checks for it, so expr stops after '}' without
    /// requiring that the stream is exhausted.
    /// </summary>
    public const int EOF=-1;
    /// <summary>
    /// Types 25 to 39 are the quoted literals in tokenNames at the same index. For example, 25 is
    /// 'interface', 31 is '#', 33 is 'command', 37 is 'async', 38 is 'event' and 39 is '*'. The
    /// rules compare lookahead against these raw numbers instead of the T__ names, so renumbering a
    /// constant does not update those tests.
    /// </summary>
    public const int T__29=29;
    public const int T__28=28;
    public const int T__27=27;
    public const int T__26=26;
    public const int T__25=25;
    public const int T__39=39;
    /// <summary>
    /// Types 4 to 17, the *_NODE names, are created here only as roots of rewritten subtrees via
    /// adaptor.Create. Each of them appears in exactly one kind of rewrite below.
    /// </summary>
    public const int EVENT_NAME_NODE=14;
    public const int T__38=38;
    public const int T__37=37;
    public const int T__36=36;
    public const int T__35=35;
    public const int INCLUDEFILE=18;
    public const int T__34=34;
    public const int COMMAND_OR_EVENT_NODE=10;
    public const int INTERFACE_DEF_NODE=7;
    public const int T__33=33;
    public const int ASYNC_COMMAND_DEF_NODE=12;
    public const int T__32=32;
    public const int T__31=31;
    public const int T__30=30;
    /// <summary>
    /// COMMENT, LINE_COMMENT, WS and BOOL (21 to 24) are never tested by any rule in this class.
    /// </summary>
    public const int COMMENT=23;
    public const int LINE_COMMENT=24;
    public const int INTERFACE_ARG_NODE=9;
    public const int BOOL=22;
    public const int EVENT_DEF_NODE=15;
    public const int DATA_TYPE_NODE=5;
    public const int COMMAND_DEF_NODE=11;
    public const int WS=21;
    public const int ARG_NODE=4;
    public const int ASYNC_EVENT_DEF_NODE=16;
    public const int INCLUDE_NODE=6;
    public const int COMMAND_NAME_NODE=13;
    public const int INTERFACE_NAME_NODE=8;
    /// <summary>
    /// VAR (19) and DEFAULTTYPE (20) are adjacent on purpose for the rules. The test LA &gt;= VAR
    /// &amp;&amp; LA &lt;= DEFAULTTYPE used before optional argument lists accepts exactly these
    /// two types, which are the only tokens that can start a data type. Giving either one another
    /// number would silently change that test.
    /// </summary>
    public const int DEFAULTTYPE=20;
    public const int VAR=19;
    public const int DATA_TYPE_POINTER_NODE=17;


        /// <summary>
        /// Starts with a fresh RecognizerSharedState, so backtracking depth, the follow stack and
        /// memo tables begin empty.
        /// </summary>
        public NCIntfTreeParser(ITokenStream input)
    		: this(input, new RecognizerSharedState()) {
        }

        /// <summary>
        /// Lets several recognizers share one RecognizerSharedState. The rules read
        /// state.backtracking and adjust state.followingStackPointer on it.
        /// </summary>
        public NCIntfTreeParser(ITokenStream input, RecognizerSharedState state)
    		: base(input, state) {
            // Has nothing to build; see InitializeCyclicDFAs below.
            InitializeCyclicDFAs();

             
        }
        

    /// <summary>
    /// Creates every node the rules return. Each rule casts the adaptor's results to CommonTree, so
    /// the adaptor must produce CommonTree nodes.
    /// </summary>
    protected ITreeAdaptor adaptor = new CommonTreeAdaptor();

    /// <summary>
    /// Replacing the adaptor affects only rule calls made afterwards. An adaptor whose nodes are
    /// not CommonTree makes the casts in every rule throw InvalidCastException.
    /// </summary>
    public ITreeAdaptor TreeAdaptor
    {
        get { return this.adaptor; }
        set {
    	this.adaptor = value;
    	}
    }
    /// <summary>
    /// Returns the shared static table, so every instance reports token names the same way.
    /// </summary>
    public override string[] TokenNames {
		get { return NCIntfTreeParser.tokenNames; }
    }

    /// <summary>
    /// Reported to the runtime as the grammar's source name; no rule in this class reads it.
    /// </summary>
    public override string GrammarFileName {
		get { return "D:\\OBLAVIK2.8\\OBLAVIK.Module.NESC\\LTS\\Parser\\NCIntfTree.g";
 }
    }

    /// <summary>
    /// Second argument of every NCParsingException thrown here. It stays "Interface file" until
    /// interfaceNameExpr matches a name, so an error in an include line or in the 'interface'
    /// keyword is reported against this default.
    /// </summary>
    public string FileName = "Interface file";

    /// <summary>
    /// Static, so one stack is shared by every parser instance and thread. Rules push a phrase on
    /// entry and pop it only after a successful finish. The top entry describes the innermost
    /// phrase-pushing rule that is active when an error is formatted.
    /// </summary>
    public static Stack<string> paraphrases = new Stack<string>();
    /// <summary>
    /// Builds the text that every rule's catch block wraps in an NCParsingException. For example,
    /// "async foo" in an interface body makes commandOrEventExpr throw NoViableAltException.
    /// commandOrEventExpr pushes no phrase, so the top is expr's phrase and the message reads
    /// "Invalid Symbol: 'async' in interface definition".
    /// </summary>
    public override string GetErrorMessage( RecognitionException e, string[] tokenNames ) {
    	string msg = null;
        // The exception records the token at LT(1) when it was created. When a decision looked two
        // tokens ahead, the message therefore names the first token, not the second one that
        // failed to match.
        if ( e is NoViableAltException ) {
           msg = "Invalid Symbol: '"+e.Token.Text +"'";
        } else {
        	// Every other RecognitionException, such as a mismatched token from Match, gets the
        	// base message, which uses tokenNames to name expected tokens.
        	msg = base.GetErrorMessage(e, tokenNames);
        }

        // With an empty stack, the message has no context suffix.
        if ( paraphrases.Count > 0 )
        {
	        // Peek, not Pop: formatting a message must not disturb the stack that the
	        // still-running rules pop on success.
	        string paraphrase = paraphrases.Peek();
	        msg = msg + " " + paraphrase;
        }
        return msg;
    }


    /// <summary>
    /// Result of expr. Start and Stop bracket the consumed tokens, and Tree holds the
    /// INTERFACE_DEF_NODE subtree.
    /// </summary>
    public class expr_return : ParserRuleReturnScope {
        CommonTree tree;
        public override object Tree
        {
            get { return tree; }
            // The cast makes assigning any node that is not a CommonTree throw
            // InvalidCastException.
            set { tree = (CommonTree) value; }
        }
    };

	// $ANTLR start "expr"
	// C:\\OBLAVIK.Module.NESC\\LTS\\Parser\\NCIntfTree.g:134:1: expr : ( includeExpr )* 'interface' interfaceNameExpr ( '<' interfaceArgExpr '>' )? '{' ( commandOrEventExpr )* '}' -> ^( INTERFACE_DEF_NODE ( includeExpr )* interfaceNameExpr ( interfaceArgExpr )? ( commandOrEventExpr )* ) ;
	public NCIntfTreeParser.expr_return expr() // throws RecognitionException [1]
	{   
	    // Records the first token before anything is consumed; together with Stop it later fixes
	    // the token range of the returned tree.
	    NCIntfTreeParser.expr_return retval = new NCIntfTreeParser.expr_return();
	    retval.Start = input.LT(1);
	    int expr_StartIndex = input.Index();
	    CommonTree root_0 = null;

	    IToken string_literal48 = null;
	    IToken char_literal50 = null;
	    IToken char_literal52 = null;
	    IToken char_literal54 = null;
	    IToken char_literal56 = null;
	    NCIntfTreeParser.interfaceNameExpr_return interfaceNameExpr49 = default(NCIntfTreeParser.interfaceNameExpr_return);

	    NCIntfTreeParser.interfaceArgExpr_return interfaceArgExpr51 = default(NCIntfTreeParser.interfaceArgExpr_return);

	    NCIntfTreeParser.includeExpr_return includeExpr47 = default(NCIntfTreeParser.includeExpr_return);

	    NCIntfTreeParser.commandOrEventExpr_return commandOrEventExpr55 = default(NCIntfTreeParser.commandOrEventExpr_return);


	    // One rewrite stream per literal and per sub-rule. Sub-results are queued here while
	    // matching and are consumed in the rewrite below. The literal streams are filled but never
	    // read, so braces, angle brackets and keywords do not appear in the output tree.
	    RewriteRuleTokenStream stream_25 = new RewriteRuleTokenStream(adaptor,"token 25");
	    RewriteRuleTokenStream stream_26 = new RewriteRuleTokenStream(adaptor,"token 26");
	    RewriteRuleTokenStream stream_27 = new RewriteRuleTokenStream(adaptor,"token 27");
	    RewriteRuleTokenStream stream_28 = new RewriteRuleTokenStream(adaptor,"token 28");
	    RewriteRuleTokenStream stream_29 = new RewriteRuleTokenStream(adaptor,"token 29");
	    RewriteRuleSubtreeStream stream_commandOrEventExpr = new RewriteRuleSubtreeStream(adaptor,"rule commandOrEventExpr");
	    RewriteRuleSubtreeStream stream_interfaceNameExpr = new RewriteRuleSubtreeStream(adaptor,"rule interfaceNameExpr");
	    RewriteRuleSubtreeStream stream_includeExpr = new RewriteRuleSubtreeStream(adaptor,"rule includeExpr");
	    RewriteRuleSubtreeStream stream_interfaceArgExpr = new RewriteRuleSubtreeStream(adaptor,"rule interfaceArgExpr");	
	    // Gives any error raised inside this rule, or inside a child that pushes no phrase of its
	    // own (such as interfaceNameExpr), the suffix "in interface definition".
	    paraphrases.Push("in interface definition"); 
	    try 
	    {
	    // While the runtime is speculating (backtracking > 0), a rule already memoized at this
	    // position returns at once. The returned scope then has no Tree. The number 1 identifies
	    // expr in the memo table; each rule passes its own number, 1 through 12.
	    if ( (state.backtracking > 0) && AlreadyParsedRule(input, 1) ) 
	    {
	    	return retval; 
	    }
	    // C:\\OBLAVIK.Module.NESC\\LTS\\Parser\\NCIntfTree.g:136:2: ( ( includeExpr )* 'interface' interfaceNameExpr ( '<' interfaceArgExpr '>' )? '{' ( commandOrEventExpr )* '}' -> ^( INTERFACE_DEF_NODE ( includeExpr )* interfaceNameExpr ( interfaceArgExpr )? ( commandOrEventExpr )* ) )
	    // C:\\OBLAVIK.Module.NESC\\LTS\\Parser\\NCIntfTree.g:136:4: ( includeExpr )* 'interface' interfaceNameExpr ( '<' interfaceArgExpr '>' )? '{' ( commandOrEventExpr )* '}'
	    {
	    	// C:\\OBLAVIK.Module.NESC\\LTS\\Parser\\NCIntfTree.g:136:4: ( includeExpr )*
	    	do 
	    	{
	    	    // Include lines may only come before 'interface'. The loop runs while the next
	    	    // token is '#' (31), and anything else ends it so that 'interface' is matched
	    	    // next.
	    	    int alt2 = 2;
	    	    int LA2_0 = input.LA(1);

	    	    if ( (LA2_0 == 31) )
	    	    {
	    	        alt2 = 1;
	    	    }

	    	    if ( alt2 != 1 ) break;

	    	    // C:\\OBLAVIK.Module.NESC\\LTS\\Parser\\NCIntfTree.g:136:6: includeExpr
	    	    PushFollow(FOLLOW_includeExpr_in_expr152);
	    	    // Each include becomes one INCLUDE_NODE subtree. They are queued in source order
	    	    // and later reattached in that order.
	    	    includeExpr47 = includeExpr();
	    	    // Undoes PushFollow. The follow stack must be balanced around every sub-rule call,
	    	    // or recovery inside Match would consult the wrong follow set.
	    	    state.followingStackPointer--;
	    	    stream_includeExpr.Add(includeExpr47.Tree);
	    	} while (true);

	    	// Match consumes the token if it has type 25 ('interface'). Otherwise the base class
	    	// tries its single-token recovery using the follow set passed here, and throws a
	    	// MismatchedTokenException if that fails.
	    	string_literal48=(IToken)Match(input,25,FOLLOW_25_in_expr156); 
	    	stream_25.Add(string_literal48);

	    	PushFollow(FOLLOW_interfaceNameExpr_in_expr160);
	    	// Sets FileName as a side effect, so errors from here on name the interface's file.
	    	interfaceNameExpr49 = interfaceNameExpr();
	    	state.followingStackPointer--;
	    	stream_interfaceNameExpr.Add(interfaceNameExpr49.Tree);
	    	// C:\\OBLAVIK.Module.NESC\\LTS\\Parser\\NCIntfTree.g:137:20: ( '<' interfaceArgExpr '>' )?
	    	int alt3 = 2;
	    	int LA3_0 = input.LA(1);

	    	// The optional argument list is entered only when '<' (26) follows the name. Any other
	    	// token skips straight to the '{' match.
	    	if ( (LA3_0 == 26) )
	    	{
	    	    alt3 = 1;
	    	}
	    	switch (alt3) 
	    	{
	    	    case 1 :
	    	        // C:\\OBLAVIK.Module.NESC\\LTS\\Parser\\NCIntfTree.g:137:21: '<' interfaceArgExpr '>'
	    	        {
	    	        	char_literal50=(IToken)Match(input,26,FOLLOW_26_in_expr163); 
	    	        	stream_26.Add(char_literal50);

	    	        	PushFollow(FOLLOW_interfaceArgExpr_in_expr167);
	    	        	// Yields one INTERFACE_ARG_NODE holding all arguments. Because this branch
	    	        	// runs at most once, the stream holds zero or one entry.
	    	        	interfaceArgExpr51 = interfaceArgExpr();
	    	        	state.followingStackPointer--;
	    	        	stream_interfaceArgExpr.Add(interfaceArgExpr51.Tree);
	    	        	char_literal52=(IToken)Match(input,27,FOLLOW_27_in_expr169); 
	    	        	stream_27.Add(char_literal52);


	    	        }
	    	        break;

	    	}

	    	// The body must open with '{' (28). For example, "interface Foo ;" fails here with a
	    	// mismatched-token error.
	    	char_literal54=(IToken)Match(input,28,FOLLOW_28_in_expr173); 
	    	stream_28.Add(char_literal54);

	    	// C:\\OBLAVIK.Module.NESC\\LTS\\Parser\\NCIntfTree.g:138:6: ( commandOrEventExpr )*
	    	do 
	    	{
	    	    int alt4 = 2;
	    	    int LA4_0 = input.LA(1);

	    	    // The body loop continues on 'command' (33), 'async' (37) or 'event' (38). Any
	    	    // other token ends the loop, and that token must then be '}'. A stray keyword
	    	    // inside the body therefore surfaces as a mismatch on the closing brace.
	    	    if ( (LA4_0 == 33 || (LA4_0 >= 37 && LA4_0 <= 38)) )
	    	    {
	    	        alt4 = 1;
	    	    }

	    	    if ( alt4 != 1 ) break;

	    	    // C:\\OBLAVIK.Module.NESC\\LTS\\Parser\\NCIntfTree.g:0:0: commandOrEventExpr
	    	    PushFollow(FOLLOW_commandOrEventExpr_in_expr178);
	    	    commandOrEventExpr55 = commandOrEventExpr();
	    	    state.followingStackPointer--;
	    	    stream_commandOrEventExpr.Add(commandOrEventExpr55.Tree);
	    	} while (true);

	    	// Closing brace (29). Nothing after it is checked, so trailing tokens are left in the
	    	// stream.
	    	char_literal56=(IToken)Match(input,29,FOLLOW_29_in_expr182); 
	    	stream_29.Add(char_literal56);



	    	// AST REWRITE
	    	// elements:          includeExpr, commandOrEventExpr, interfaceArgExpr, interfaceNameExpr
	    	// rule labels:       retval
	    	retval.Tree = root_0;
	    	RewriteRuleSubtreeStream stream_retval = new RewriteRuleSubtreeStream(adaptor, "rule retval", retval!=null ? retval.Tree : null);

	    	// A nil root collects the rewritten tree. Because exactly one child is added to it,
	    	// RulePostProcessing later returns that child instead of the nil wrapper.
	    	root_0 = (CommonTree)adaptor.GetNilNode();
	    	// 140:3: -> ^( INTERFACE_DEF_NODE ( includeExpr )* interfaceNameExpr ( interfaceArgExpr )? ( commandOrEventExpr )* )
	    	{
	    	    // C:\\OBLAVIK.Module.NESC\\LTS\\Parser\\NCIntfTree.g:141:4: ^( INTERFACE_DEF_NODE ( includeExpr )* interfaceNameExpr ( interfaceArgExpr )? ( commandOrEventExpr )* )
	    	    {
	    	    CommonTree root_1 = (CommonTree)adaptor.GetNilNode();
	    	    // Makes a fresh INTERFACE_DEF_NODE the root. Children are then added in a fixed
	    	    // order: includes, name, optional argument node, then commands and events. Tree
	    	    // walkers that read children by position depend on that order.
	    	    root_1 = (CommonTree)adaptor.BecomeRoot((CommonTree)adaptor.Create(INTERFACE_DEF_NODE, "INTERFACE_DEF_NODE"), root_1);

	    	    // C:\\OBLAVIK.Module.NESC\\LTS\\Parser\\NCIntfTree.g:141:25: ( includeExpr )*
	    	    while ( stream_includeExpr.HasNext() )
	    	    {
	    	        // Drains every queued include subtree. For a file with two include lines,
	    	        // INTERFACE_DEF_NODE gets two INCLUDE_NODE children before the name.
	    	        adaptor.AddChild(root_1, stream_includeExpr.NextTree());

	    	    }
	    	    // Reset rewinds the stream's cursor so the same elements could be emitted again.
	    	    // The rewrite does not read this stream a second time.
	    	    stream_includeExpr.Reset();
	    	    // NextTree is called exactly once because interfaceNameExpr ran exactly once. An
	    	    // empty stream here would make the runtime throw.
	    	    adaptor.AddChild(root_1, stream_interfaceNameExpr.NextTree());
	    	    // C:\\OBLAVIK.Module.NESC\\LTS\\Parser\\NCIntfTree.g:142:5: ( interfaceArgExpr )?
	    	    if ( stream_interfaceArgExpr.HasNext() )
	    	    {
	    	        adaptor.AddChild(root_1, stream_interfaceArgExpr.NextTree());

	    	    }
	    	    stream_interfaceArgExpr.Reset();
	    	    // C:\\OBLAVIK.Module.NESC\\LTS\\Parser\\NCIntfTree.g:143:5: ( commandOrEventExpr )*
	    	    while ( stream_commandOrEventExpr.HasNext() )
	    	    {
	    	        // One COMMAND_OR_EVENT_NODE child per declaration, in source order. An empty
	    	        // body adds none.
	    	        adaptor.AddChild(root_1, stream_commandOrEventExpr.NextTree());

	    	    }
	    	    stream_commandOrEventExpr.Reset();

	    	    // Attaches the finished subtree under the nil root.
	    	    adaptor.AddChild(root_0, root_1);
	    	    }

	    	}

	    	retval.Tree = root_0;retval.Tree = root_0;
	    }

	    // LT(-1) is the last consumed token, here the closing '}', so Stop marks the end of the
	    // rule's text.
	    retval.Stop = input.LT(-1);

	    // Collapses the nil root to its single INTERFACE_DEF_NODE child.
	    retval.Tree = (CommonTree)adaptor.RulePostProcessing(root_0);
	    // Copies the token indices of Start and Stop onto the tree so later stages can map nodes
	    // back to source positions.
	    adaptor.SetTokenBoundaries(retval.Tree, (IToken) retval.Start, (IToken) retval.Stop);
	    // Runs only on success. The throw path in the catch block below leaves this rule's phrase
	    // on the stack.
	    paraphrases.Pop();

	    }

	    catch (RecognitionException re) 
	    {
	         // Formats the failure with the phrase stack still holding the phrases pushed so far,
	         // which is what gives the message its context.
	         string msg = GetErrorMessage(re, tokenNames);

	         // The leading newline separates the parser text from whatever NCParsingException
	         // prefixes. FileName is the default or the "<name>.nc" form depending on how far
	         // parsing got.
	         throw new NCParsingException("\n" + msg, FileName);
	    
	    }
	    return retval;
	}

    /// <summary>
    /// Result of commandOrEventExpr; Tree is a COMMAND_OR_EVENT_NODE wrapping one command or event
    /// definition.
    /// </summary>
    public class commandOrEventExpr_return : ParserRuleReturnScope {
        CommonTree tree;
        public override object Tree
        {
            get { return tree; }
            set { tree = (CommonTree) value; }
        }
    };

	// $ANTLR start "commandOrEventExpr"
	// C:\\OBLAVIK.Module.NESC\\LTS\\Parser\\NCIntfTree.g:144:1: commandOrEventExpr : ( commandExpr -> ^( COMMAND_OR_EVENT_NODE commandExpr ) | eventExpr -> ^( COMMAND_OR_EVENT_NODE eventExpr ) );
	public NCIntfTreeParser.commandOrEventExpr_return commandOrEventExpr() // throws RecognitionException [1]
	{   
	    NCIntfTreeParser.commandOrEventExpr_return retval = new NCIntfTreeParser.commandOrEventExpr_return();
	    retval.Start = input.LT(1);
	    int commandOrEventExpr_StartIndex = input.Index();
	    CommonTree root_0 = null;

	    NCIntfTreeParser.commandExpr_return commandExpr57 = default(NCIntfTreeParser.commandExpr_return);

	    NCIntfTreeParser.eventExpr_return eventExpr58 = default(NCIntfTreeParser.eventExpr_return);


	    RewriteRuleSubtreeStream stream_eventExpr = new RewriteRuleSubtreeStream(adaptor,"rule eventExpr");
	    RewriteRuleSubtreeStream stream_commandExpr = new RewriteRuleSubtreeStream(adaptor,"rule commandExpr");
	    try 
	    {
	    if ( (state.backtracking > 0) && AlreadyParsedRule(input, 2) ) 
	    {
	    	return retval; 
	    }
	    // C:\\OBLAVIK.Module.NESC\\LTS\\Parser\\NCIntfTree.g:145:2: ( commandExpr -> ^( COMMAND_OR_EVENT_NODE commandExpr ) | eventExpr -> ^( COMMAND_OR_EVENT_NODE eventExpr ) )
	    int alt5 = 2;
	    // Picks command or event with up to two tokens of lookahead. 'command' means command,
	    // 'event' means event, and 'async' needs the next token to decide.
	    switch ( input.LA(1) ) 
	    {
	    case 33:
	    	{
	        alt5 = 1;
	        }
	        break;
	    case 37:
	    	{
	        // After 'async', 'command' (33) selects commandExpr and 'event' (38) selects
	        // eventExpr. The 'async' token is not consumed here: the chosen rule matches it again
	        // itself.
	        int LA5_2 = input.LA(2);

	        if ( (LA5_2 == 33) )
	        {
	            alt5 = 1;
	        }
	        else if ( (LA5_2 == 38) )
	        {
	            alt5 = 2;
	        }
	        else 
	        {
	            // "async" followed by anything other than 'command' or 'event' lands here. The
	            // exception reports the 'async' token, and because this rule pushes no phrase, the
	            // suffix comes from the caller.
	            NoViableAltException nvae_d5s2 =
	                new NoViableAltException("", 4, 2, input);

	            throw nvae_d5s2;
	        }
	        }
	        break;
	    case 38:
	    	{
	        alt5 = 2;
	        }
	        break;
	    default:
	        // Only reachable when this rule is called directly, because expr's loop calls it only
	        // on 33, 37 or 38.
	        NoViableAltException nvae_d5s0 =
	            new NoViableAltException("", 4, 0, input);

	        throw nvae_d5s0;
	    }

	    switch (alt5) 
	    {
	        case 1 :
	            // C:\\OBLAVIK.Module.NESC\\LTS\\Parser\\NCIntfTree.g:145:6: commandExpr
	            {
	            	PushFollow(FOLLOW_commandExpr_in_commandOrEventExpr215);
	            	// For both 'command' and 'async command' the same commandExpr handles the
	            	// input; it distinguishes the two forms itself.
	            	commandExpr57 = commandExpr();
	            	state.followingStackPointer--;
	            	stream_commandExpr.Add(commandExpr57.Tree);


	            	// AST REWRITE
	            	// elements:          commandExpr
	            	// rule labels:       retval
	            	retval.Tree = root_0;
	            	RewriteRuleSubtreeStream stream_retval = new RewriteRuleSubtreeStream(adaptor, "rule retval", retval!=null ? retval.Tree : null);

	            	root_0 = (CommonTree)adaptor.GetNilNode();
	            	// 145:30: -> ^( COMMAND_OR_EVENT_NODE commandExpr )
	            	{
	            	    // C:\\OBLAVIK.Module.NESC\\LTS\\Parser\\NCIntfTree.g:145:33: ^( COMMAND_OR_EVENT_NODE commandExpr )
	            	    {
	            	    CommonTree root_1 = (CommonTree)adaptor.GetNilNode();
	            	    // Wraps the command definition in COMMAND_OR_EVENT_NODE, so the interface
	            	    // body's children all share one node type regardless of kind.
	            	    root_1 = (CommonTree)adaptor.BecomeRoot((CommonTree)adaptor.Create(COMMAND_OR_EVENT_NODE, "COMMAND_OR_EVENT_NODE"), root_1);

	            	    adaptor.AddChild(root_1, stream_commandExpr.NextTree());

	            	    adaptor.AddChild(root_0, root_1);
	            	    }

	            	}

	            	retval.Tree = root_0;retval.Tree = root_0;
	            }
	            break;
	        case 2 :
	            // C:\\OBLAVIK.Module.NESC\\LTS\\Parser\\NCIntfTree.g:146:6: eventExpr
	            {
	            	PushFollow(FOLLOW_eventExpr_in_commandOrEventExpr231);
	            	// Same wrapping for events; the inner node (EVENT_DEF_NODE or
	            	// ASYNC_EVENT_DEF_NODE) still tells the two apart.
	            	eventExpr58 = eventExpr();
	            	state.followingStackPointer--;
	            	stream_eventExpr.Add(eventExpr58.Tree);


	            	// AST REWRITE
	            	// elements:          eventExpr
	            	// rule labels:       retval
	            	retval.Tree = root_0;
	            	RewriteRuleSubtreeStream stream_retval = new RewriteRuleSubtreeStream(adaptor, "rule retval", retval!=null ? retval.Tree : null);

	            	root_0 = (CommonTree)adaptor.GetNilNode();
	            	// 146:28: -> ^( COMMAND_OR_EVENT_NODE eventExpr )
	            	{
	            	    // C:\\OBLAVIK.Module.NESC\\LTS\\Parser\\NCIntfTree.g:146:31: ^( COMMAND_OR_EVENT_NODE eventExpr )
	            	    {
	            	    CommonTree root_1 = (CommonTree)adaptor.GetNilNode();
	            	    root_1 = (CommonTree)adaptor.BecomeRoot((CommonTree)adaptor.Create(COMMAND_OR_EVENT_NODE, "COMMAND_OR_EVENT_NODE"), root_1);

	            	    adaptor.AddChild(root_1, stream_eventExpr.NextTree());

	            	    adaptor.AddChild(root_0, root_1);
	            	    }

	            	}

	            	retval.Tree = root_0;retval.Tree = root_0;
	            }
	            break;

	    }
	    retval.Stop = input.LT(-1);

	    // Collapses the nil root to the single COMMAND_OR_EVENT_NODE.
	    retval.Tree = (CommonTree)adaptor.RulePostProcessing(root_0);
	    adaptor.SetTokenBoundaries(retval.Tree, (IToken) retval.Start, (IToken) retval.Stop);
	    }

	    catch (RecognitionException re) 
	    {
	         string msg = GetErrorMessage(re, tokenNames);

	         throw new NCParsingException("\n" + msg, FileName);
	    
	    }
	    return retval;
	}

    /// <summary>
    /// Result of interfaceArgExpr; Tree is an INTERFACE_ARG_NODE with one ARG_NODE child per
    /// comma-separated argument.
    /// </summary>
    public class interfaceArgExpr_return : ParserRuleReturnScope {
        CommonTree tree;
        public override object Tree
        {
            get { return tree; }
            set { tree = (CommonTree) value; }
        }
    };

	// $ANTLR start "interfaceArgExpr"
	// C:\\OBLAVIK.Module.NESC\\LTS\\Parser\\NCIntfTree.g:148:1: interfaceArgExpr : argumentExpr ( ',' argumentExpr )* -> ^( INTERFACE_ARG_NODE argumentExpr ( argumentExpr )* ) ;
	public NCIntfTreeParser.interfaceArgExpr_return interfaceArgExpr() // throws RecognitionException [1]
	{   
	    NCIntfTreeParser.interfaceArgExpr_return retval = new NCIntfTreeParser.interfaceArgExpr_return();
	    retval.Start = input.LT(1);
	    int interfaceArgExpr_StartIndex = input.Index();
	    CommonTree root_0 = null;

	    IToken char_literal60 = null;
	    NCIntfTreeParser.argumentExpr_return argumentExpr59 = default(NCIntfTreeParser.argumentExpr_return);

	    NCIntfTreeParser.argumentExpr_return argumentExpr61 = default(NCIntfTreeParser.argumentExpr_return);


	    RewriteRuleTokenStream stream_30 = new RewriteRuleTokenStream(adaptor,"token 30");
	    RewriteRuleSubtreeStream stream_argumentExpr = new RewriteRuleSubtreeStream(adaptor,"rule argumentExpr");	
	    // Errors in the angle-bracket list get "in interface argument", unless argumentExpr, which
	    // pushes its own phrase, is active.
	    paraphrases.Push("in interface argument"); 
	    try 
	    {
	    if ( (state.backtracking > 0) && AlreadyParsedRule(input, 3) ) 
	    {
	    	return retval; 
	    }
	    // C:\\OBLAVIK.Module.NESC\\LTS\\Parser\\NCIntfTree.g:150:2: ( argumentExpr ( ',' argumentExpr )* -> ^( INTERFACE_ARG_NODE argumentExpr ( argumentExpr )* ) )
	    // C:\\OBLAVIK.Module.NESC\\LTS\\Parser\\NCIntfTree.g:150:4: argumentExpr ( ',' argumentExpr )*
	    {
	    	PushFollow(FOLLOW_argumentExpr_in_interfaceArgExpr262);
	    	// At least one argument is required. "<>" fails inside dataType on the '>' token
	    	// rather than producing an empty INTERFACE_ARG_NODE.
	    	argumentExpr59 = argumentExpr();
	    	state.followingStackPointer--;
	    	stream_argumentExpr.Add(argumentExpr59.Tree);
	    	// C:\\OBLAVIK.Module.NESC\\LTS\\Parser\\NCIntfTree.g:150:17: ( ',' argumentExpr )*
	    	do 
	    	{
	    	    int alt6 = 2;
	    	    int LA6_0 = input.LA(1);

	    	    // Each ',' (30) commits to another argument. A trailing comma as in "<int a,>"
	    	    // therefore fails in the next argumentExpr instead of ending the list.
	    	    if ( (LA6_0 == 30) )
	    	    {
	    	        alt6 = 1;
	    	    }

	    	    if ( alt6 != 1 ) break;

	    	    // C:\\OBLAVIK.Module.NESC\\LTS\\Parser\\NCIntfTree.g:150:18: ',' argumentExpr
	    	    char_literal60=(IToken)Match(input,30,FOLLOW_30_in_interfaceArgExpr265); 
	    	    stream_30.Add(char_literal60);

	    	    PushFollow(FOLLOW_argumentExpr_in_interfaceArgExpr269);
	    	    argumentExpr61 = argumentExpr();
	    	    state.followingStackPointer--;
	    	    stream_argumentExpr.Add(argumentExpr61.Tree);
	    	} while (true);



	    	// AST REWRITE
	    	// elements:          argumentExpr, argumentExpr
	    	// rule labels:       retval
	    	retval.Tree = root_0;
	    	RewriteRuleSubtreeStream stream_retval = new RewriteRuleSubtreeStream(adaptor, "rule retval", retval!=null ? retval.Tree : null);

	    	root_0 = (CommonTree)adaptor.GetNilNode();
	    	// 152:4: -> ^( INTERFACE_ARG_NODE argumentExpr ( argumentExpr )* )
	    	{
	    	    // C:\\OBLAVIK.Module.NESC\\LTS\\Parser\\NCIntfTree.g:153:5: ^( INTERFACE_ARG_NODE argumentExpr ( argumentExpr )* )
	    	    {
	    	    CommonTree root_1 = (CommonTree)adaptor.GetNilNode();
	    	    root_1 = (CommonTree)adaptor.BecomeRoot((CommonTree)adaptor.Create(INTERFACE_ARG_NODE, "INTERFACE_ARG_NODE"), root_1);

	    	    // Emits the first argument unconditionally, then the loop drains the rest. For
	    	    // "<int a, bool b>" the node gets two ARG_NODE children in that order.
	    	    adaptor.AddChild(root_1, stream_argumentExpr.NextTree());
	    	    // C:\\OBLAVIK.Module.NESC\\LTS\\Parser\\NCIntfTree.g:154:5: ( argumentExpr )*
	    	    while ( stream_argumentExpr.HasNext() )
	    	    {
	    	        adaptor.AddChild(root_1, stream_argumentExpr.NextTree());

	    	    }
	    	    stream_argumentExpr.Reset();

	    	    adaptor.AddChild(root_0, root_1);
	    	    }

	    	}

	    	retval.Tree = root_0;retval.Tree = root_0;
	    }

	    retval.Stop = input.LT(-1);

	    retval.Tree = (CommonTree)adaptor.RulePostProcessing(root_0);
	    adaptor.SetTokenBoundaries(retval.Tree, (IToken) retval.Start, (IToken) retval.Stop);
	    // Popped only after the whole list and its rewrite succeed.
	    paraphrases.Pop();

	    }

	    catch (RecognitionException re) 
	    {
	         string msg = GetErrorMessage(re, tokenNames);

	         throw new NCParsingException("\n" + msg, FileName);
	    
	    }
	    return retval;
	}

    /// <summary>
    /// Result of includeExpr; Tree is an INCLUDE_NODE holding the file token.
    /// </summary>
    public class includeExpr_return : ParserRuleReturnScope {
        CommonTree tree;
        public override object Tree
        {
            get { return tree; }
            set { tree = (CommonTree) value; }
        }
    };

	// $ANTLR start "includeExpr"
	// C:\\OBLAVIK.Module.NESC\\LTS\\Parser\\NCIntfTree.g:156:1: includeExpr : '#include' '<' INCLUDEFILE '>' -> ^( INCLUDE_NODE INCLUDEFILE ) ;
	public NCIntfTreeParser.includeExpr_return includeExpr() // throws RecognitionException [1]
	{   
	    NCIntfTreeParser.includeExpr_return retval = new NCIntfTreeParser.includeExpr_return();
	    retval.Start = input.LT(1);
	    int includeExpr_StartIndex = input.Index();
	    CommonTree root_0 = null;

	    IToken INCLUDEFILE62 = null;
	    IToken string_literal63 = null;
	    IToken char_literal64 = null;
	    IToken char_literal65 = null;

	    RewriteRuleTokenStream stream_INCLUDEFILE = new RewriteRuleTokenStream(adaptor,"token INCLUDEFILE");
	    RewriteRuleTokenStream stream_32 = new RewriteRuleTokenStream(adaptor,"token 32");
	    RewriteRuleTokenStream stream_31 = new RewriteRuleTokenStream(adaptor,"token 31");
	    RewriteRuleTokenStream stream_26 = new RewriteRuleTokenStream(adaptor,"token 26");
	    RewriteRuleTokenStream stream_27 = new RewriteRuleTokenStream(adaptor,"token 27");	
	    // Errors anywhere in an include line get the suffix "in include expression".
	    paraphrases.Push("in include expression"); 
	    try 
	    {
	    if ( (state.backtracking > 0) && AlreadyParsedRule(input, 4) ) 
	    {
	    	return retval; 
	    }
	    // C:\\OBLAVIK.Module.NESC\\LTS\\Parser\\NCIntfTree.g:158:2: ( '#include' '<' INCLUDEFILE '>' -> ^( INCLUDE_NODE INCLUDEFILE ) )
	    // C:\\OBLAVIK.Module.NESC\\LTS\\Parser\\NCIntfTree.g:158:5: '#include' '<' INCLUDEFILE '>'
	    {
	    	// The directive is two tokens, '#' (31) then 'include' (32), so the lexer may allow
	    	// whitespace between them. expr's loop only checks the '#'.
	    	string_literal63=(IToken)Match(input,31,FOLLOW_31_in_includeExpr302); 
	    	stream_31.Add(string_literal63);

	    	char_literal64=(IToken)Match(input,32,FOLLOW_32_in_includeExpr304); 
	    	stream_32.Add(char_literal64);

	    	// The file name must be enclosed in '<' and '>'.
	    	char_literal65=(IToken)Match(input,26,FOLLOW_26_in_includeExpr306); 
	    	stream_26.Add(char_literal65);

	    	// INCLUDEFILE is the only token kept from the line. The '#', 'include' and angle
	    	// brackets are matched but dropped from the tree.
	    	INCLUDEFILE62=(IToken)Match(input,INCLUDEFILE,FOLLOW_INCLUDEFILE_in_includeExpr310); 
	    	stream_INCLUDEFILE.Add(INCLUDEFILE62);

	    	char_literal64=(IToken)Match(input,27,FOLLOW_27_in_includeExpr312); 
	    	stream_27.Add(char_literal64);



	    	// AST REWRITE
	    	// elements:          INCLUDEFILE
	    	// rule labels:       retval
	    	retval.Tree = root_0;
	    	// A stream built from the single matched INCLUDEFILE token; NextNode below turns it
	    	// into a leaf node.
	    	RewriteRuleTokenStream stream_i1 = new RewriteRuleTokenStream(adaptor, "token i1", INCLUDEFILE62);
	    	RewriteRuleSubtreeStream stream_retval = new RewriteRuleSubtreeStream(adaptor, "rule retval", retval!=null ? retval.Tree : null);

	    	root_0 = (CommonTree)adaptor.GetNilNode();
	    	// 159:6: -> ^( INCLUDE_NODE INCLUDEFILE )
	    	{
	    	    // C:\\OBLAVIK.Module.NESC\\LTS\\Parser\\NCIntfTree.g:160:7: ^( INCLUDE_NODE INCLUDEFILE )
	    	    {
	    	    CommonTree root_1 = (CommonTree)adaptor.GetNilNode();
	    	    root_1 = (CommonTree)adaptor.BecomeRoot((CommonTree)adaptor.Create(INCLUDE_NODE, "INCLUDE_NODE"), root_1);

	    	    // INCLUDE_NODE gets exactly one child, the include file token. For example,
	    	    // "#include <a.h>" becomes ^(INCLUDE_NODE a.h), assuming the lexer delivers "a.h"
	    	    // as one INCLUDEFILE token.
	    	    adaptor.AddChild(root_1, stream_i1.NextNode());

	    	    adaptor.AddChild(root_0, root_1);
	    	    }

	    	}

	    	retval.Tree = root_0;retval.Tree = root_0;
	    }

	    retval.Stop = input.LT(-1);

	    retval.Tree = (CommonTree)adaptor.RulePostProcessing(root_0);
	    adaptor.SetTokenBoundaries(retval.Tree, (IToken) retval.Start, (IToken) retval.Stop);
	    // Removes "in include expression" once the line is complete, so the next include or the
	    // 'interface' keyword is reported under expr's phrase.
	    paraphrases.Pop();

	    }

	    catch (RecognitionException re) 
	    {
	         string msg = GetErrorMessage(re, tokenNames);

	         throw new NCParsingException("\n" + msg, FileName);
	    
	    }
	    return retval;
	}

    /// <summary>
    /// Result of interfaceNameExpr; Tree is INTERFACE_NAME_NODE over the name token.
    /// </summary>
    public class interfaceNameExpr_return : ParserRuleReturnScope {
        CommonTree tree;
        public override object Tree
        {
            get { return tree; }
            set { tree = (CommonTree) value; }
        }
    };

	// $ANTLR start "interfaceNameExpr"
	// C:\\OBLAVIK.Module.NESC\\LTS\\Parser\\NCIntfTree.g:163:1: interfaceNameExpr : VAR -> ^( INTERFACE_NAME_NODE VAR ) ;
	public NCIntfTreeParser.interfaceNameExpr_return interfaceNameExpr() // throws RecognitionException [1]
	{   
	    NCIntfTreeParser.interfaceNameExpr_return retval = new NCIntfTreeParser.interfaceNameExpr_return();
	    retval.Start = input.LT(1);
	    int interfaceNameExpr_StartIndex = input.Index();
	    CommonTree root_0 = null;

	    IToken VAR66 = null;

	    RewriteRuleTokenStream stream_VAR = new RewriteRuleTokenStream(adaptor,"token VAR");
	    try 
	    {
	    // Pushes no phrase, so a bad name is reported with expr's "in interface definition".
	    if ( (state.backtracking > 0) && AlreadyParsedRule(input, 5) ) 
	    {
	    	return retval; 
	    }
	    // C:\\OBLAVIK.Module.NESC\\LTS\\Parser\\NCIntfTree.g:165:2: ( VAR -> ^( INTERFACE_NAME_NODE VAR ) )
	    // C:\\OBLAVIK.Module.NESC\\LTS\\Parser\\NCIntfTree.g:165:4: VAR
	    {
	    	// The interface name must be a VAR token; a keyword or literal here is a mismatch.
	    	VAR66=(IToken)Match(input,VAR,FOLLOW_VAR_in_interfaceNameExpr360); 
	    	stream_VAR.Add(VAR66);

	    	
	    	      // Derives the file name reported in later errors from the matched name. For
	    	      // example, "interface Foo" sets FileName to "Foo.nc". The null check cannot
	    	      // trigger after a successful Match, since Match either returns the token or
	    	      // throws.
	    	      FileName = (VAR66!=null?VAR66.Text:null) + ".nc";
	    	    


	    	// AST REWRITE
	    	// elements:          VAR
	    	// rule labels:       retval
	    	retval.Tree = root_0;
	    	// The single VAR token becomes the only child of INTERFACE_NAME_NODE.
	    	RewriteRuleTokenStream stream_v1 = new RewriteRuleTokenStream(adaptor, "token v1", VAR66);
	    	RewriteRuleSubtreeStream stream_retval = new RewriteRuleSubtreeStream(adaptor, "rule retval", retval!=null ? retval.Tree : null);

	    	root_0 = (CommonTree)adaptor.GetNilNode();
	    	// 168:5: -> ^( INTERFACE_NAME_NODE VAR )
	    	{
	    	    // C:\\OBLAVIK.Module.NESC\\LTS\\Parser\\NCIntfTree.g:169:6: ^( INTERFACE_NAME_NODE VAR )
	    	    {
	    	    CommonTree root_1 = (CommonTree)adaptor.GetNilNode();
	    	    root_1 = (CommonTree)adaptor.BecomeRoot((CommonTree)adaptor.Create(INTERFACE_NAME_NODE, "INTERFACE_NAME_NODE"), root_1);

	    	    adaptor.AddChild(root_1, stream_v1.NextNode());

	    	    adaptor.AddChild(root_0, root_1);
	    	    }

	    	}

	    	retval.Tree = root_0;retval.Tree = root_0;
	    }

	    retval.Stop = input.LT(-1);

	    retval.Tree = (CommonTree)adaptor.RulePostProcessing(root_0);
	    adaptor.SetTokenBoundaries(retval.Tree, (IToken) retval.Start, (IToken) retval.Stop);
	    }

	    catch (RecognitionException re) 
	    {
	         // A failure here happens before FileName is updated, so the error still names the
	         // default "Interface file".
	         string msg = GetErrorMessage(re, tokenNames);

	         throw new NCParsingException("\n" + msg, FileName);
	    
	    }
	    return retval;
	}

    /// <summary>
    /// Result of commandExpr; Tree is COMMAND_DEF_NODE or ASYNC_COMMAND_DEF_NODE.
    /// </summary>
    public class commandExpr_return : ParserRuleReturnScope {
        CommonTree tree;
        public override object Tree
        {
            get { return tree; }
            set { tree = (CommonTree) value; }
        }
    };

	// $ANTLR start "commandExpr"
	// C:\\OBLAVIK.Module.NESC\\LTS\\Parser\\NCIntfTree.g:171:1: commandExpr : ( 'command' dataType commandNameExpr '(' ( argumentExpr ( ',' argumentExpr )* )? ')' ';' -> ^( COMMAND_DEF_NODE dataType commandNameExpr ( argumentExpr )* ) | 'async' 'command' dataType commandNameExpr '(' ( argumentExpr ( ',' argumentExpr )* )? ')' ';' -> ^( ASYNC_COMMAND_DEF_NODE dataType commandNameExpr ( argumentExpr )* ) );
	public NCIntfTreeParser.commandExpr_return commandExpr() // throws RecognitionException [1]
	{   
	    NCIntfTreeParser.commandExpr_return retval = new NCIntfTreeParser.commandExpr_return();
	    retval.Start = input.LT(1);
	    int commandExpr_StartIndex = input.Index();
	    CommonTree root_0 = null;

	    IToken string_literal67 = null;
	    IToken char_literal70 = null;
	    IToken char_literal72 = null;
	    IToken char_literal74 = null;
	    IToken char_literal75 = null;
	    IToken string_literal76 = null;
	    IToken string_literal77 = null;
	    IToken char_literal79 = null;
	    IToken char_literal81 = null;
	    IToken char_literal83 = null;
	    IToken char_literal84 = null;
	    IToken char_literal85 = null;
	    IToken char_literal86 = null;
	    NCIntfTreeParser.dataType_return dataType68 = default(NCIntfTreeParser.dataType_return);

	    NCIntfTreeParser.commandNameExpr_return commandNameExpr69 = default(NCIntfTreeParser.commandNameExpr_return);

	    NCIntfTreeParser.argumentExpr_return argumentExpr71 = default(NCIntfTreeParser.argumentExpr_return);

	    NCIntfTreeParser.argumentExpr_return argumentExpr73 = default(NCIntfTreeParser.argumentExpr_return);

	    NCIntfTreeParser.dataType_return dataType78 = default(NCIntfTreeParser.dataType_return);

	    NCIntfTreeParser.commandNameExpr_return commandNameExpr80 = default(NCIntfTreeParser.commandNameExpr_return);

	    NCIntfTreeParser.argumentExpr_return argumentExpr82 = default(NCIntfTreeParser.argumentExpr_return);

	    NCIntfTreeParser.argumentExpr_return argumentExpr85 = default(NCIntfTreeParser.argumentExpr_return);


	    RewriteRuleTokenStream stream_30 = new RewriteRuleTokenStream(adaptor,"token 30");
	    RewriteRuleTokenStream stream_35 = new RewriteRuleTokenStream(adaptor,"token 35");
	    RewriteRuleTokenStream stream_36 = new RewriteRuleTokenStream(adaptor,"token 36");
	    RewriteRuleTokenStream stream_33 = new RewriteRuleTokenStream(adaptor,"token 33");
	    RewriteRuleTokenStream stream_34 = new RewriteRuleTokenStream(adaptor,"token 34");
	    RewriteRuleTokenStream stream_37 = new RewriteRuleTokenStream(adaptor,"token 37");
	    RewriteRuleSubtreeStream stream_commandNameExpr = new RewriteRuleSubtreeStream(adaptor,"rule commandNameExpr");
	    RewriteRuleSubtreeStream stream_dataType = new RewriteRuleSubtreeStream(adaptor,"rule dataType");
	    RewriteRuleSubtreeStream stream_argumentExpr = new RewriteRuleSubtreeStream(adaptor,"rule argumentExpr");
	    // Errors anywhere in a command declaration get "in command definition", unless a child
	    // with its own phrase is active.
	    paraphrases.Push("in command definition"); 
	    try 
	    {
	    if ( (state.backtracking > 0) && AlreadyParsedRule(input, 6) ) 
	    {
	    	return retval; 
	    }
	    // C:\\OBLAVIK.Module.NESC\\LTS\\Parser\\NCIntfTree.g:173:2: ( 'command' dataType commandNameExpr '(' ( argumentExpr ( ',' argumentExpr )* )? ')' ';' -> ^( COMMAND_DEF_NODE dataType commandNameExpr ( argumentExpr )* ) | 'async' 'command' dataType commandNameExpr '(' ( argumentExpr ( ',' argumentExpr )* )? ')' ';' -> ^( ASYNC_COMMAND_DEF_NODE dataType commandNameExpr ( argumentExpr )* ) )
	    int alt11 = 2;
	    int LA11_0 = input.LA(1);

	    // One token decides the branch. 'command' (33) is the plain form and 'async' (37) the
	    // async form. Anything else cannot come from commandOrEventExpr, which only calls this on
	    // those tokens.
	    if ( (LA11_0 == 33) )
	    {
	        alt11 = 1;
	    }
	    else if ( (LA11_0 == 37) )
	    {
	        alt11 = 2;
	    }
	    else 
	    {
	        NoViableAltException nvae_d11s0 =
	            new NoViableAltException("", 10, 0, input);

	        throw nvae_d11s0;
	    }
	    switch (alt11) 
	    {
	        case 1 :
	            // C:\\OBLAVIK.Module.NESC\\LTS\\Parser\\NCIntfTree.g:174:2: 'command' dataType commandNameExpr '(' ( argumentExpr ( ',' argumentExpr )* )? ')' ';'
	            {
	            	// Plain form: 'command', return type, name, '(', optional arguments, ')', ';'.
	            	string_literal67=(IToken)Match(input,33,FOLLOW_33_in_commandExpr389); 
	            	stream_33.Add(string_literal67);

	            	PushFollow(FOLLOW_dataType_in_commandExpr393);
	            	// The return type may be a pointer. dataType decides that from the token after
	            	// the type name, so "command int * get(...)" yields DATA_TYPE_POINTER_NODE.
	            	dataType68 = dataType();
	            	state.followingStackPointer--;
	            	stream_dataType.Add(dataType68.Tree);
	            	PushFollow(FOLLOW_commandNameExpr_in_commandExpr397);
	            	commandNameExpr69 = commandNameExpr();
	            	state.followingStackPointer--;
	            	stream_commandNameExpr.Add(commandNameExpr69.Tree);
	            	char_literal70=(IToken)Match(input,34,FOLLOW_34_in_commandExpr399); 
	            	stream_34.Add(char_literal70);

	            	// C:\\OBLAVIK.Module.NESC\\LTS\\Parser\\NCIntfTree.g:174:40: ( argumentExpr ( ',' argumentExpr )* )?
	            	int alt8 = 2;
	            	int LA8_0 = input.LA(1);

	            	// The argument list is entered only if the next token can start a data type,
	            	// VAR or DEFAULTTYPE. For "()" the next token is ')' (35), so no ARG_NODE
	            	// children are produced.
	            	if ( ((LA8_0 >= VAR && LA8_0 <= DEFAULTTYPE)) )
	            	{
	            	    alt8 = 1;
	            	}
	            	switch (alt8) 
	            	{
	            	    case 1 :
	            	        // C:\\OBLAVIK.Module.NESC\\LTS\\Parser\\NCIntfTree.g:174:41: argumentExpr ( ',' argumentExpr )*
	            	        {
	            	        	PushFollow(FOLLOW_argumentExpr_in_commandExpr403);
	            	        	argumentExpr71 = argumentExpr();
	            	        	state.followingStackPointer--;
	            	        	stream_argumentExpr.Add(argumentExpr71.Tree);
	            	        	// C:\\OBLAVIK.Module.NESC\\LTS\\Parser\\NCIntfTree.g:174:54: ( ',' argumentExpr )*
	            	        	do 
	            	        	{
	            	        	    int alt7 = 2;
	            	        	    int LA7_0 = input.LA(1);

	            	        	    // Each ',' requires another full "type name" pair; "(int a,)"
	            	        	    // fails in argumentExpr on ')'.
	            	        	    if ( (LA7_0 == 30) )
	            	        	    {
	            	        	        alt7 = 1;
	            	        	    }

	            	        	    if ( alt7 != 1 ) break;

	            	        	    // C:\\OBLAVIK.Module.NESC\\LTS\\Parser\\NCIntfTree.g:174:55: ',' argumentExpr
	            	        	    char_literal72=(IToken)Match(input,30,FOLLOW_30_in_commandExpr406); 
	            	        	    stream_30.Add(char_literal72);

	            	        	    PushFollow(FOLLOW_argumentExpr_in_commandExpr410);
	            	        	    argumentExpr73 = argumentExpr();
	            	        	    state.followingStackPointer--;
	            	        	    stream_argumentExpr.Add(argumentExpr73.Tree);
	            	        	} while (true);


	            	        }
	            	        break;

	            	}

	            	// ')' then ';' must close the declaration; a missing semicolon is a mismatch
	            	// on ';' (36).
	            	char_literal74=(IToken)Match(input,35,FOLLOW_35_in_commandExpr416); 
	            	stream_35.Add(char_literal74);

	            	char_literal75=(IToken)Match(input,36,FOLLOW_36_in_commandExpr417); 
	            	stream_36.Add(char_literal75);



	            	// AST REWRITE
	            	// elements:          commandNameExpr, dataType, argumentExpr
	            	// rule labels:       retval
	            	retval.Tree = root_0;
	            	RewriteRuleSubtreeStream stream_retval = new RewriteRuleSubtreeStream(adaptor, "rule retval", retval!=null ? retval.Tree : null);

	            	root_0 = (CommonTree)adaptor.GetNilNode();
	            	// 176:2: -> ^( COMMAND_DEF_NODE dataType commandNameExpr ( argumentExpr )* )
	            	{
	            	    // C:\\OBLAVIK.Module.NESC\\LTS\\Parser\\NCIntfTree.g:177:3: ^( COMMAND_DEF_NODE dataType commandNameExpr ( argumentExpr )* )
	            	    {
	            	    CommonTree root_1 = (CommonTree)adaptor.GetNilNode();
	            	    // COMMAND_DEF_NODE children are ordered as return type, COMMAND_NAME_NODE,
	            	    // then zero or more ARG_NODEs, so consumers can read the first two by
	            	    // position.
	            	    root_1 = (CommonTree)adaptor.BecomeRoot((CommonTree)adaptor.Create(COMMAND_DEF_NODE, "COMMAND_DEF_NODE"), root_1);

	            	    adaptor.AddChild(root_1, stream_dataType.NextTree());
	            	    adaptor.AddChild(root_1, stream_commandNameExpr.NextTree());
	            	    // C:\\OBLAVIK.Module.NESC\\LTS\\Parser\\NCIntfTree.g:179:3: ( argumentExpr )*
	            	    while ( stream_argumentExpr.HasNext() )
	            	    {
	            	        // Drains all argument subtrees. For "(int a, int b)" two ARG_NODE
	            	        // children follow the name.
	            	        adaptor.AddChild(root_1, stream_argumentExpr.NextTree());

	            	    }
	            	    stream_argumentExpr.Reset();

	            	    adaptor.AddChild(root_0, root_1);
	            	    }

	            	}

	            	retval.Tree = root_0;retval.Tree = root_0;
	            }
	            break;
	        case 2 :
	            // C:\\OBLAVIK.Module.NESC\\LTS\\Parser\\NCIntfTree.g:181:3: 'async' 'command' dataType commandNameExpr '(' ( argumentExpr ( ',' argumentExpr )* )? ')' ';'
	            {
	            	// Async form: same shape as the plain one but with 'async' before 'command'.
	            	// It has its own variables and follow sets, so the two branches can be changed
	            	// independently.
	            	string_literal76=(IToken)Match(input,37,FOLLOW_37_in_commandExpr440); 
	            	stream_37.Add(string_literal76);

	            	string_literal77=(IToken)Match(input,33,FOLLOW_33_in_commandExpr442); 
	            	stream_33.Add(string_literal77);

	            	PushFollow(FOLLOW_dataType_in_commandExpr446);
	            	dataType78 = dataType();
	            	state.followingStackPointer--;
	            	stream_dataType.Add(dataType78.Tree);
	            	PushFollow(FOLLOW_commandNameExpr_in_commandExpr450);
	            	commandNameExpr80 = commandNameExpr();
	            	state.followingStackPointer--;
	            	stream_commandNameExpr.Add(commandNameExpr80.Tree);
	            	char_literal81=(IToken)Match(input,34,FOLLOW_34_in_commandExpr452); 
	            	stream_34.Add(char_literal81);

	            	// C:\\OBLAVIK.Module.NESC\\LTS\\Parser\\NCIntfTree.g:183:3: ( argumentExpr ( ',' argumentExpr )* )?
	            	int alt10 = 2;
	            	int LA10_0 = input.LA(1);

	            	// Same start test as the plain branch: the arguments are parsed only when a
	            	// data type can start.
	            	if ( ((LA10_0 >= VAR && LA10_0 <= DEFAULTTYPE)) )
	            	{
	            	    alt10 = 1;
	            	}
	            	switch (alt10) 
	            	{
	            	    case 1 :
	            	        // C:\\OBLAVIK.Module.NESC\\LTS\\Parser\\NCIntfTree.g:183:4: argumentExpr ( ',' argumentExpr )*
	            	        {
	            	        	PushFollow(FOLLOW_argumentExpr_in_commandExpr456);
	            	        	argumentExpr82 = argumentExpr();
	            	        	state.followingStackPointer--;
	            	        	stream_argumentExpr.Add(argumentExpr82.Tree);
	            	        	// C:\\OBLAVIK.Module.NESC\\LTS\\Parser\\NCIntfTree.g:183:17: ( ',' argumentExpr )*
	            	        	do 
	            	        	{
	            	        	    int alt9 = 2;
	            	        	    int LA9_0 = input.LA(1);

	            	        	    if ( (LA9_0 == 30) )
	            	        	    {
	            	        	        alt9 = 1;
	            	        	    }

	            	        	    if ( alt9 != 1 ) break;

	            	        	    // C:\\OBLAVIK.Module.NESC\\LTS\\Parser\\NCIntfTree.g:183:18: ',' argumentExpr
	            	        	    char_literal83=(IToken)Match(input,30,FOLLOW_30_in_commandExpr459); 
	            	        	    stream_30.Add(char_literal83);

	            	        	    PushFollow(FOLLOW_argumentExpr_in_commandExpr463);
	            	        	    argumentExpr85 = argumentExpr();
	            	        	    state.followingStackPointer--;
	            	        	    stream_argumentExpr.Add(argumentExpr85.Tree);
	            	        	} while (true);


	            	        }
	            	        break;

	            	}

	            	// Closing ')' then ';' for the async form.
	            	char_literal85=(IToken)Match(input,35,FOLLOW_35_in_commandExpr469); 
	            	stream_35.Add(char_literal85);

	            	char_literal86=(IToken)Match(input,36,FOLLOW_36_in_commandExpr470); 
	            	stream_36.Add(char_literal86);



	            	// AST REWRITE
	            	// elements:          argumentExpr, dataType, commandNameExpr
	            	// rule labels:       retval
	            	retval.Tree = root_0;
	            	RewriteRuleSubtreeStream stream_retval = new RewriteRuleSubtreeStream(adaptor, "rule retval", retval!=null ? retval.Tree : null);

	            	root_0 = (CommonTree)adaptor.GetNilNode();
	            	// 185:3: -> ^( ASYNC_COMMAND_DEF_NODE dataType commandNameExpr ( argumentExpr )* )
	            	{
	            	    // C:\\OBLAVIK.Module.NESC\\LTS\\Parser\\NCIntfTree.g:186:4: ^( ASYNC_COMMAND_DEF_NODE dataType commandNameExpr ( argumentExpr )* )
	            	    {
	            	    CommonTree root_1 = (CommonTree)adaptor.GetNilNode();
	            	    // Identical child order to COMMAND_DEF_NODE; only the root type records
	            	    // that the command was async.
	            	    root_1 = (CommonTree)adaptor.BecomeRoot((CommonTree)adaptor.Create(ASYNC_COMMAND_DEF_NODE, "ASYNC_COMMAND_DEF_NODE"), root_1);

	            	    adaptor.AddChild(root_1, stream_dataType.NextTree());
	            	    adaptor.AddChild(root_1, stream_commandNameExpr.NextTree());
	            	    // C:\\OBLAVIK.Module.NESC\\LTS\\Parser\\NCIntfTree.g:187:4: ( argumentExpr )*
	            	    while ( stream_argumentExpr.HasNext() )
	            	    {
	            	        adaptor.AddChild(root_1, stream_argumentExpr.NextTree());

	            	    }
	            	    stream_argumentExpr.Reset();

	            	    adaptor.AddChild(root_0, root_1);
	            	    }

	            	}

	            	retval.Tree = root_0;retval.Tree = root_0;
	            }
	            break;

	    }
	    retval.Stop = input.LT(-1);

	    retval.Tree = (CommonTree)adaptor.RulePostProcessing(root_0);
	    adaptor.SetTokenBoundaries(retval.Tree, (IToken) retval.Start, (IToken) retval.Stop);
	    // Popped only on success, mirroring the push on entry.
	    paraphrases.Pop();

	    }

	    catch (RecognitionException re) 
	    {
	         string msg = GetErrorMessage(re, tokenNames);

	         throw new NCParsingException("\n" + msg, FileName);
	    
	    }
	    return retval;
	}

    /// <summary>
    /// Result of commandNameExpr; Tree is COMMAND_NAME_NODE over the name.
    /// </summary>
    public class commandNameExpr_return : ParserRuleReturnScope {
        CommonTree tree;
        public override object Tree
        {
            get { return tree; }
            set { tree = (CommonTree) value; }
        }
    };

	// $ANTLR start "commandNameExpr"
	// C:\\OBLAVIK.Module.NESC\\LTS\\Parser\\NCIntfTree.g:189:1: commandNameExpr : VAR -> ^( COMMAND_NAME_NODE VAR ) ;
	public NCIntfTreeParser.commandNameExpr_return commandNameExpr() // throws RecognitionException [1]
	{   
	    NCIntfTreeParser.commandNameExpr_return retval = new NCIntfTreeParser.commandNameExpr_return();
	    retval.Start = input.LT(1);
	    int commandNameExpr_StartIndex = input.Index();
	    CommonTree root_0 = null;

	    IToken VAR87 = null;

	    RewriteRuleTokenStream stream_VAR = new RewriteRuleTokenStream(adaptor,"token VAR");	
	    // A missing or wrong command name is reported as "in command name".
	    paraphrases.Push("in command name"); 
	    try 
	    {
	    if ( (state.backtracking > 0) && AlreadyParsedRule(input, 7) ) 
	    {
	    	return retval; 
	    }
	    // C:\\OBLAVIK.Module.NESC\\LTS\\Parser\\NCIntfTree.g:191:2: ( VAR -> ^( COMMAND_NAME_NODE VAR ) )
	    // C:\\OBLAVIK.Module.NESC\\LTS\\Parser\\NCIntfTree.g:191:4: VAR
	    {
	    	// The name must be a VAR. Because dataType has already checked that the token after a
	    	// non-pointer type is a VAR, this Match mainly fails after a pointer type, as in "int
	    	// * (".
	    	VAR87=(IToken)Match(input,VAR,FOLLOW_VAR_in_commandNameExpr509); 
	    	stream_VAR.Add(VAR87);



	    	// AST REWRITE
	    	// elements:          VAR
	    	// rule labels:       retval
	    	retval.Tree = root_0;
	    	RewriteRuleTokenStream stream_v1 = new RewriteRuleTokenStream(adaptor, "token v1", VAR87);
	    	RewriteRuleSubtreeStream stream_retval = new RewriteRuleSubtreeStream(adaptor, "rule retval", retval!=null ? retval.Tree : null);

	    	root_0 = (CommonTree)adaptor.GetNilNode();
	    	// 192:4: -> ^( COMMAND_NAME_NODE VAR )
	    	{
	    	    // C:\\OBLAVIK.Module.NESC\\LTS\\Parser\\NCIntfTree.g:193:5: ^( COMMAND_NAME_NODE VAR )
	    	    {
	    	    CommonTree root_1 = (CommonTree)adaptor.GetNilNode();
	    	    root_1 = (CommonTree)adaptor.BecomeRoot((CommonTree)adaptor.Create(COMMAND_NAME_NODE, "COMMAND_NAME_NODE"), root_1);

	    	    // The VAR token becomes the only child of COMMAND_NAME_NODE.
	    	    adaptor.AddChild(root_1, stream_v1.NextNode());

	    	    adaptor.AddChild(root_0, root_1);
	    	    }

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
	         string msg = GetErrorMessage(re, tokenNames);

	         throw new NCParsingException("\n" + msg, FileName);
	    
	    }
	    return retval;
	}

    /// <summary>
    /// Result of eventExpr; Tree is EVENT_DEF_NODE or ASYNC_EVENT_DEF_NODE.
    /// </summary>
    public class eventExpr_return : ParserRuleReturnScope {
        CommonTree tree;
        public override object Tree
        {
            get { return tree; }
            set { tree = (CommonTree) value; }
        }
    };

	// $ANTLR start "eventExpr"
	// C:\\OBLAVIK.Module.NESC\\LTS\\Parser\\NCIntfTree.g:195:1: eventExpr : ( 'event' dataType eventNameExpr '(' ( argumentExpr ( ',' argumentExpr )* )? ')' ';' -> ^( EVENT_DEF_NODE dataType eventNameExpr ( argumentExpr )* ) | 'async' 'event' dataType eventNameExpr '(' ( argumentExpr ( ',' argumentExpr )* )? ')' ';' -> ^( ASYNC_EVENT_DEF_NODE dataType eventNameExpr ( argumentExpr )* ) );
	public NCIntfTreeParser.eventExpr_return eventExpr() // throws RecognitionException [1]
	{   
	    NCIntfTreeParser.eventExpr_return retval = new NCIntfTreeParser.eventExpr_return();
	    retval.Start = input.LT(1);
	    int eventExpr_StartIndex = input.Index();
	    CommonTree root_0 = null;

	    IToken string_literal88 = null;
	    IToken char_literal91 = null;
	    IToken char_literal93 = null;
	    IToken char_literal95 = null;
	    IToken char_literal96 = null;
	    IToken string_literal97 = null;
	    IToken string_literal98 = null;
	    IToken char_literal100 = null;
	    IToken char_literal102 = null;
	    IToken char_literal104 = null;
	    IToken char_literal105 = null;
	    IToken char_literal107 = null;
	    NCIntfTreeParser.dataType_return dataType89 = default(NCIntfTreeParser.dataType_return);

	    NCIntfTreeParser.eventNameExpr_return eventNameExpr90 = default(NCIntfTreeParser.eventNameExpr_return);

	    NCIntfTreeParser.argumentExpr_return argumentExpr92 = default(NCIntfTreeParser.argumentExpr_return);

	    NCIntfTreeParser.argumentExpr_return argumentExpr94 = default(NCIntfTreeParser.argumentExpr_return);

	    NCIntfTreeParser.dataType_return dataType99 = default(NCIntfTreeParser.dataType_return);

	    NCIntfTreeParser.eventNameExpr_return eventNameExpr101 = default(NCIntfTreeParser.eventNameExpr_return);

	    NCIntfTreeParser.argumentExpr_return argumentExpr103 = default(NCIntfTreeParser.argumentExpr_return);

	    NCIntfTreeParser.argumentExpr_return argumentExpr106 = default(NCIntfTreeParser.argumentExpr_return);


	    RewriteRuleTokenStream stream_30 = new RewriteRuleTokenStream(adaptor,"token 30");
	    RewriteRuleTokenStream stream_35 = new RewriteRuleTokenStream(adaptor,"token 35");
	    RewriteRuleTokenStream stream_36 = new RewriteRuleTokenStream(adaptor,"token 36");
	    RewriteRuleTokenStream stream_34 = new RewriteRuleTokenStream(adaptor,"token 34");
	    RewriteRuleTokenStream stream_37 = new RewriteRuleTokenStream(adaptor,"token 37");
	    RewriteRuleTokenStream stream_38 = new RewriteRuleTokenStream(adaptor,"token 38");
	    RewriteRuleSubtreeStream stream_dataType = new RewriteRuleSubtreeStream(adaptor,"rule dataType");
	    RewriteRuleSubtreeStream stream_eventNameExpr = new RewriteRuleSubtreeStream(adaptor,"rule eventNameExpr");
	    RewriteRuleSubtreeStream stream_argumentExpr = new RewriteRuleSubtreeStream(adaptor,"rule argumentExpr");
	    // Errors in an event declaration get "in event definition", unless a child with its own
	    // phrase is active.
	    paraphrases.Push("in event definition"); 
	    try 
	    {
	    if ( (state.backtracking > 0) && AlreadyParsedRule(input, 8) ) 
	    {
	    	return retval; 
	    }
	    // C:\\OBLAVIK.Module.NESC\\LTS\\Parser\\NCIntfTree.g:197:2: ( 'event' dataType eventNameExpr '(' ( argumentExpr ( ',' argumentExpr )* )? ')' ';' -> ^( EVENT_DEF_NODE dataType eventNameExpr ( argumentExpr )* ) | 'async' 'event' dataType eventNameExpr '(' ( argumentExpr ( ',' argumentExpr )* )? ')' ';' -> ^( ASYNC_EVENT_DEF_NODE dataType eventNameExpr ( argumentExpr )* ) )
	    int alt16 = 2;
	    int LA16_0 = input.LA(1);

	    // 'event' (38) selects the plain form and 'async' (37) the async form. commandOrEventExpr
	    // calls this only after 'event', or 'async' followed by 'event', so the else branch is
	    // reached only by a direct call.
	    if ( (LA16_0 == 38) )
	    {
	        alt16 = 1;
	    }
	    else if ( (LA16_0 == 37) )
	    {
	        alt16 = 2;
	    }
	    else 
	    {
	        NoViableAltException nvae_d16s0 =
	            new NoViableAltException("", 15, 0, input);

	        throw nvae_d16s0;
	    }
	    switch (alt16) 
	    {
	        case 1 :
	            // C:\\OBLAVIK.Module.NESC\\LTS\\Parser\\NCIntfTree.g:198:3: 'event' dataType eventNameExpr '(' ( argumentExpr ( ',' argumentExpr )* )? ')' ';'
	            {
	            	// Plain form: 'event', return type, name, '(', optional arguments, ')', ';';
	            	// the same layout as a command.
	            	string_literal88=(IToken)Match(input,38,FOLLOW_38_in_eventExpr537); 
	            	stream_38.Add(string_literal88);

	            	PushFollow(FOLLOW_dataType_in_eventExpr541);
	            	dataType89 = dataType();
	            	state.followingStackPointer--;
	            	stream_dataType.Add(dataType89.Tree);
	            	PushFollow(FOLLOW_eventNameExpr_in_eventExpr545);
	            	eventNameExpr90 = eventNameExpr();
	            	state.followingStackPointer--;
	            	stream_eventNameExpr.Add(eventNameExpr90.Tree);
	            	char_literal91=(IToken)Match(input,34,FOLLOW_34_in_eventExpr547); 
	            	stream_34.Add(char_literal91);

	            	// C:\\OBLAVIK.Module.NESC\\LTS\\Parser\\NCIntfTree.g:198:38: ( argumentExpr ( ',' argumentExpr )* )?
	            	int alt13 = 2;
	            	int LA13_0 = input.LA(1);

	            	// Arguments are parsed only when the token after '(' is VAR or DEFAULTTYPE;
	            	// "()" leaves the event with no ARG_NODE children.
	            	if ( ((LA13_0 >= VAR && LA13_0 <= DEFAULTTYPE)) )
	            	{
	            	    alt13 = 1;
	            	}
	            	switch (alt13) 
	            	{
	            	    case 1 :
	            	        // C:\\OBLAVIK.Module.NESC\\LTS\\Parser\\NCIntfTree.g:198:39: argumentExpr ( ',' argumentExpr )*
	            	        {
	            	        	PushFollow(FOLLOW_argumentExpr_in_eventExpr551);
	            	        	argumentExpr92 = argumentExpr();
	            	        	state.followingStackPointer--;
	            	        	stream_argumentExpr.Add(argumentExpr92.Tree);
	            	        	// C:\\OBLAVIK.Module.NESC\\LTS\\Parser\\NCIntfTree.g:198:52: ( ',' argumentExpr )*
	            	        	do 
	            	        	{
	            	        	    int alt12 = 2;
	            	        	    int LA12_0 = input.LA(1);

	            	        	    // A ',' always demands another argument; the list ends only
	            	        	    // when a non-comma token follows an argument.
	            	        	    if ( (LA12_0 == 30) )
	            	        	    {
	            	        	        alt12 = 1;
	            	        	    }

	            	        	    if ( alt12 != 1 ) break;

	            	        	    // C:\\OBLAVIK.Module.NESC\\LTS\\Parser\\NCIntfTree.g:198:53: ',' argumentExpr
	            	        	    char_literal93=(IToken)Match(input,30,FOLLOW_30_in_eventExpr554); 
	            	        	    stream_30.Add(char_literal93);

	            	        	    PushFollow(FOLLOW_argumentExpr_in_eventExpr558);
	            	        	    argumentExpr94 = argumentExpr();
	            	        	    state.followingStackPointer--;
	            	        	    stream_argumentExpr.Add(argumentExpr94.Tree);
	            	        	} while (true);


	            	        }
	            	        break;

	            	}

	            	char_literal95=(IToken)Match(input,35,FOLLOW_35_in_eventExpr565); 
	            	stream_35.Add(char_literal95);

	            	char_literal96=(IToken)Match(input,36,FOLLOW_36_in_eventExpr566); 
	            	stream_36.Add(char_literal96);



	            	// AST REWRITE
	            	// elements:          dataType, argumentExpr, eventNameExpr
	            	// rule labels:       retval
	            	retval.Tree = root_0;
	            	RewriteRuleSubtreeStream stream_retval = new RewriteRuleSubtreeStream(adaptor, "rule retval", retval!=null ? retval.Tree : null);

	            	root_0 = (CommonTree)adaptor.GetNilNode();
	            	// 200:5: -> ^( EVENT_DEF_NODE dataType eventNameExpr ( argumentExpr )* )
	            	{
	            	    // C:\\OBLAVIK.Module.NESC\\LTS\\Parser\\NCIntfTree.g:201:5: ^( EVENT_DEF_NODE dataType eventNameExpr ( argumentExpr )* )
	            	    {
	            	    CommonTree root_1 = (CommonTree)adaptor.GetNilNode();
	            	    // EVENT_DEF_NODE children are ordered as return type, EVENT_NAME_NODE,
	            	    // then ARG_NODEs, matching the command layout so one walker can handle
	            	    // both kinds.
	            	    root_1 = (CommonTree)adaptor.BecomeRoot((CommonTree)adaptor.Create(EVENT_DEF_NODE, "EVENT_DEF_NODE"), root_1);

	            	    adaptor.AddChild(root_1, stream_dataType.NextTree());
	            	    adaptor.AddChild(root_1, stream_eventNameExpr.NextTree());
	            	    // C:\\OBLAVIK.Module.NESC\\LTS\\Parser\\NCIntfTree.g:202:4: ( argumentExpr )*
	            	    while ( stream_argumentExpr.HasNext() )
	            	    {
	            	        adaptor.AddChild(root_1, stream_argumentExpr.NextTree());

	            	    }
	            	    stream_argumentExpr.Reset();

	            	    adaptor.AddChild(root_0, root_1);
	            	    }

	            	}

	            	retval.Tree = root_0;retval.Tree = root_0;
	            }
	            break;
	        case 2 :
	            // C:\\OBLAVIK.Module.NESC\\LTS\\Parser\\NCIntfTree.g:204:3: 'async' 'event' dataType eventNameExpr '(' ( argumentExpr ( ',' argumentExpr )* )? ')' ';'
	            {
	            	// Async form: 'async' must be followed by 'event'. That was already checked
	            	// two tokens ahead by commandOrEventExpr, but it is matched again here.
	            	string_literal97=(IToken)Match(input,37,FOLLOW_37_in_eventExpr592); 
	            	stream_37.Add(string_literal97);

	            	string_literal98=(IToken)Match(input,38,FOLLOW_38_in_eventExpr594); 
	            	stream_38.Add(string_literal98);

	            	PushFollow(FOLLOW_dataType_in_eventExpr598);
	            	dataType99 = dataType();
	            	state.followingStackPointer--;
	            	stream_dataType.Add(dataType99.Tree);
	            	PushFollow(FOLLOW_eventNameExpr_in_eventExpr602);
	            	eventNameExpr101 = eventNameExpr();
	            	state.followingStackPointer--;
	            	stream_eventNameExpr.Add(eventNameExpr101.Tree);
	            	char_literal102=(IToken)Match(input,34,FOLLOW_34_in_eventExpr604); 
	            	stream_34.Add(char_literal102);

	            	// C:\\OBLAVIK.Module.NESC\\LTS\\Parser\\NCIntfTree.g:206:3: ( argumentExpr ( ',' argumentExpr )* )?
	            	int alt15 = 2;
	            	int LA15_0 = input.LA(1);

	            	// Same test for the optional argument list as in the plain branch.
	            	if ( ((LA15_0 >= VAR && LA15_0 <= DEFAULTTYPE)) )
	            	{
	            	    alt15 = 1;
	            	}
	            	switch (alt15) 
	            	{
	            	    case 1 :
	            	        // C:\\OBLAVIK.Module.NESC\\LTS\\Parser\\NCIntfTree.g:206:4: argumentExpr ( ',' argumentExpr )*
	            	        {
	            	        	PushFollow(FOLLOW_argumentExpr_in_eventExpr608);
	            	        	argumentExpr103 = argumentExpr();
	            	        	state.followingStackPointer--;
	            	        	stream_argumentExpr.Add(argumentExpr103.Tree);
	            	        	// C:\\OBLAVIK.Module.NESC\\LTS\\Parser\\NCIntfTree.g:206:17: ( ',' argumentExpr )*
	            	        	do 
	            	        	{
	            	        	    int alt14 = 2;
	            	        	    int LA14_0 = input.LA(1);

	            	        	    if ( (LA14_0 == 30) )
	            	        	    {
	            	        	        alt14 = 1;
	            	        	    }

	            	        	    if ( alt14 != 1 ) break;

	            	        	    // C:\\OBLAVIK.Module.NESC\\LTS\\Parser\\NCIntfTree.g:206:18: ',' argumentExpr
	            	        	    char_literal104=(IToken)Match(input,30,FOLLOW_30_in_eventExpr611); 
	            	        	    stream_30.Add(char_literal104);

	            	        	    PushFollow(FOLLOW_argumentExpr_in_eventExpr615);
	            	        	    argumentExpr106 = argumentExpr();
	            	        	    state.followingStackPointer--;
	            	        	    stream_argumentExpr.Add(argumentExpr106.Tree);
	            	        	} while (true);


	            	        }
	            	        break;

	            	}

	            	char_literal105=(IToken)Match(input,35,FOLLOW_35_in_eventExpr622); 
	            	stream_35.Add(char_literal105);

	            	char_literal107=(IToken)Match(input,36,FOLLOW_36_in_eventExpr623); 
	            	stream_36.Add(char_literal107);



	            	// AST REWRITE
	            	// elements:          dataType, argumentExpr, eventNameExpr
	            	// rule labels:       retval
	            	retval.Tree = root_0;
	            	RewriteRuleSubtreeStream stream_retval = new RewriteRuleSubtreeStream(adaptor, "rule retval", retval!=null ? retval.Tree : null);

	            	root_0 = (CommonTree)adaptor.GetNilNode();
	            	// 208:4: -> ^( ASYNC_EVENT_DEF_NODE dataType eventNameExpr ( argumentExpr )* )
	            	{
	            	    // C:\\OBLAVIK.Module.NESC\\LTS\\Parser\\NCIntfTree.g:209:5: ^( ASYNC_EVENT_DEF_NODE dataType eventNameExpr ( argumentExpr )* )
	            	    {
	            	    CommonTree root_1 = (CommonTree)adaptor.GetNilNode();
	            	    // Same children as EVENT_DEF_NODE; only the root type marks the event as
	            	    // async.
	            	    root_1 = (CommonTree)adaptor.BecomeRoot((CommonTree)adaptor.Create(ASYNC_EVENT_DEF_NODE, "ASYNC_EVENT_DEF_NODE"), root_1);

	            	    adaptor.AddChild(root_1, stream_dataType.NextTree());
	            	    adaptor.AddChild(root_1, stream_eventNameExpr.NextTree());
	            	    // C:\\OBLAVIK.Module.NESC\\LTS\\Parser\\NCIntfTree.g:210:4: ( argumentExpr )*
	            	    while ( stream_argumentExpr.HasNext() )
	            	    {
	            	        adaptor.AddChild(root_1, stream_argumentExpr.NextTree());

	            	    }
	            	    stream_argumentExpr.Reset();

	            	    adaptor.AddChild(root_0, root_1);
	            	    }

	            	}

	            	retval.Tree = root_0;retval.Tree = root_0;
	            }
	            break;

	    }
	    retval.Stop = input.LT(-1);

	    retval.Tree = (CommonTree)adaptor.RulePostProcessing(root_0);
	    adaptor.SetTokenBoundaries(retval.Tree, (IToken) retval.Start, (IToken) retval.Stop);
	    // Popped only after the whole declaration and its rewrite succeed.
	    paraphrases.Pop();

	    }

	    catch (RecognitionException re) 
	    {
	         string msg = GetErrorMessage(re, tokenNames);

	         throw new NCParsingException("\n" + msg, FileName);
	    
	    }
	    return retval;
	}

    /// <summary>
    /// Result of eventNameExpr; Tree is EVENT_NAME_NODE over the name.
    /// </summary>
    public class eventNameExpr_return : ParserRuleReturnScope {
        CommonTree tree;
        public override object Tree
        {
            get { return tree; }
            set { tree = (CommonTree) value; }
        }
    };

	// $ANTLR start "eventNameExpr"
	// C:\\OBLAVIK.Module.NESC\\LTS\\Parser\\NCIntfTree.g:212:1: eventNameExpr : VAR -> ^( EVENT_NAME_NODE VAR ) ;
	public NCIntfTreeParser.eventNameExpr_return eventNameExpr() // throws RecognitionException [1]
	{   
	    NCIntfTreeParser.eventNameExpr_return retval = new NCIntfTreeParser.eventNameExpr_return();
	    retval.Start = input.LT(1);
	    int eventNameExpr_StartIndex = input.Index();
	    CommonTree root_0 = null;

	    IToken VAR108 = null;

	    RewriteRuleTokenStream stream_VAR = new RewriteRuleTokenStream(adaptor,"token VAR");	
	    // A bad event name is reported as "in event name".
	    paraphrases.Push("in event name"); 
	    try 
	    {
	    if ( (state.backtracking > 0) && AlreadyParsedRule(input, 9) ) 
	    {
	    	return retval; 
	    }
	    // C:\\OBLAVIK.Module.NESC\\LTS\\Parser\\NCIntfTree.g:214:2: ( VAR -> ^( EVENT_NAME_NODE VAR ) )
	    // C:\\OBLAVIK.Module.NESC\\LTS\\Parser\\NCIntfTree.g:214:4: VAR
	    {
	    	// The event name must be a VAR token.
	    	VAR108=(IToken)Match(input,VAR,FOLLOW_VAR_in_eventNameExpr663); 
	    	stream_VAR.Add(VAR108);



	    	// AST REWRITE
	    	// elements:          VAR
	    	// rule labels:       retval
	    	retval.Tree = root_0;
	    	RewriteRuleTokenStream stream_v1 = new RewriteRuleTokenStream(adaptor, "token v1", VAR108);
	    	RewriteRuleSubtreeStream stream_retval = new RewriteRuleSubtreeStream(adaptor, "rule retval", retval!=null ? retval.Tree : null);

	    	root_0 = (CommonTree)adaptor.GetNilNode();
	    	// 215:4: -> ^( EVENT_NAME_NODE VAR )
	    	{
	    	    // C:\\OBLAVIK.Module.NESC\\LTS\\Parser\\NCIntfTree.g:216:5: ^( EVENT_NAME_NODE VAR )
	    	    {
	    	    CommonTree root_1 = (CommonTree)adaptor.GetNilNode();
	    	    root_1 = (CommonTree)adaptor.BecomeRoot((CommonTree)adaptor.Create(EVENT_NAME_NODE, "EVENT_NAME_NODE"), root_1);

	    	    // The VAR token becomes the only child of EVENT_NAME_NODE.
	    	    adaptor.AddChild(root_1, stream_v1.NextNode());

	    	    adaptor.AddChild(root_0, root_1);
	    	    }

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
	         string msg = GetErrorMessage(re, tokenNames);

	         throw new NCParsingException("\n" + msg, FileName);
	    
	    }
	    return retval;
	}

    /// <summary>
    /// Result of argumentExpr; Tree is ARG_NODE with a type subtree and a name token.
    /// </summary>
    public class argumentExpr_return : ParserRuleReturnScope {
        CommonTree tree;
        public override object Tree
        {
            get { return tree; }
            set { tree = (CommonTree) value; }
        }
    };

	// $ANTLR start "argumentExpr"
	// C:\\OBLAVIK.Module.NESC\\LTS\\Parser\\NCIntfTree.g:218:1: argumentExpr : dataType VAR -> ^( ARG_NODE dataType VAR ) ;
	public NCIntfTreeParser.argumentExpr_return argumentExpr() // throws RecognitionException [1]
	{   
	    NCIntfTreeParser.argumentExpr_return retval = new NCIntfTreeParser.argumentExpr_return();
	    retval.Start = input.LT(1);
	    int argumentExpr_StartIndex = input.Index();
	    CommonTree root_0 = null;

	    IToken VAR110 = null;
	    NCIntfTreeParser.dataType_return dataType109 = default(NCIntfTreeParser.dataType_return);


	    RewriteRuleTokenStream stream_VAR = new RewriteRuleTokenStream(adaptor,"token VAR");
	    RewriteRuleSubtreeStream stream_dataType = new RewriteRuleSubtreeStream(adaptor,"rule dataType");	
	    // Errors in a "type name" pair get "in argument expression". dataType pushes nothing, so
	    // its errors also carry this suffix.
	    paraphrases.Push("in argument expression"); 
	    try 
	    {
	    if ( (state.backtracking > 0) && AlreadyParsedRule(input, 10) ) 
	    {
	    	return retval; 
	    }
	    // C:\\OBLAVIK.Module.NESC\\LTS\\Parser\\NCIntfTree.g:220:2: ( dataType VAR -> ^( ARG_NODE dataType VAR ) )
	    // C:\\OBLAVIK.Module.NESC\\LTS\\Parser\\NCIntfTree.g:220:4: dataType VAR
	    {
	    	PushFollow(FOLLOW_dataType_in_argumentExpr692);
	    	// The type comes first. For "int * p", dataType consumes "int *" and leaves "p" for
	    	// the VAR match below.
	    	dataType109 = dataType();
	    	state.followingStackPointer--;
	    	stream_dataType.Add(dataType109.Tree);
	    	// The argument name must be a VAR. If the type was not a pointer, dataType's two-token
	    	// lookahead has already required this token to be a VAR.
	    	VAR110=(IToken)Match(input,VAR,FOLLOW_VAR_in_argumentExpr696); 
	    	stream_VAR.Add(VAR110);



	    	// AST REWRITE
	    	// elements:          VAR, dataType
	    	// rule labels:       retval
	    	retval.Tree = root_0;
	    	RewriteRuleTokenStream stream_v1 = new RewriteRuleTokenStream(adaptor, "token v1", VAR110);
	    	// Uses the saved type result directly instead of the stream filled above; both hold
	    	// the same subtree.
	    	RewriteRuleSubtreeStream stream_d1 = new RewriteRuleSubtreeStream(adaptor, "rule d1", dataType109!=null ? dataType109.Tree : null);
	    	RewriteRuleSubtreeStream stream_retval = new RewriteRuleSubtreeStream(adaptor, "rule retval", retval!=null ? retval.Tree : null);

	    	root_0 = (CommonTree)adaptor.GetNilNode();
	    	// 221:4: -> ^( ARG_NODE dataType VAR )
	    	{
	    	    // C:\\OBLAVIK.Module.NESC\\LTS\\Parser\\NCIntfTree.g:222:5: ^( ARG_NODE dataType VAR )
	    	    {
	    	    CommonTree root_1 = (CommonTree)adaptor.GetNilNode();
	    	    root_1 = (CommonTree)adaptor.BecomeRoot((CommonTree)adaptor.Create(ARG_NODE, "ARG_NODE"), root_1);

	    	    // ARG_NODE always has two children, type then name. For example, "uint8_t len"
	    	    // gives ^(ARG_NODE ^(DATA_TYPE_NODE uint8_t) len) when the lexer reads uint8_t as
	    	    // a VAR.
	    	    adaptor.AddChild(root_1, stream_d1.NextTree());
	    	    adaptor.AddChild(root_1, stream_v1.NextNode());

	    	    adaptor.AddChild(root_0, root_1);
	    	    }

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
	         string msg = GetErrorMessage(re, tokenNames);

	         throw new NCParsingException("\n" + msg, FileName);
	    
	    }
	    return retval;
	}

    /// <summary>
    /// Result of dataType; Tree is either DATA_TYPE_POINTER_NODE over a plain type or the plain
    /// DATA_TYPE_NODE itself.
    /// </summary>
    public class dataType_return : ParserRuleReturnScope {
        CommonTree tree;
        public override object Tree
        {
            get { return tree; }
            set { tree = (CommonTree) value; }
        }
    };

	// $ANTLR start "dataType"
	// C:\\OBLAVIK.Module.NESC\\LTS\\Parser\\NCIntfTree.g:224:1: dataType : ( dataTypeNonPointer '*' -> ^( DATA_TYPE_POINTER_NODE dataTypeNonPointer ) | dataTypeNonPointer );
	public NCIntfTreeParser.dataType_return dataType() // throws RecognitionException [1]
	{   
	    NCIntfTreeParser.dataType_return retval = new NCIntfTreeParser.dataType_return();
	    retval.Start = input.LT(1);
	    int dataType_StartIndex = input.Index();
	    CommonTree root_0 = null;

	    IToken char_literal112 = null;
	    NCIntfTreeParser.dataTypeNonPointer_return dataTypeNonPointer111 = default(NCIntfTreeParser.dataTypeNonPointer_return);

	    NCIntfTreeParser.dataTypeNonPointer_return dataTypeNonPointer113 = default(NCIntfTreeParser.dataTypeNonPointer_return);


	    RewriteRuleTokenStream stream_39 = new RewriteRuleTokenStream(adaptor,"token 39");
	    RewriteRuleSubtreeStream stream_dataTypeNonPointer = new RewriteRuleSubtreeStream(adaptor,"rule dataTypeNonPointer");	
	    // Pushes no phrase, so type errors are reported with the caller's phrase, such as "in
	    // argument expression" or "in command definition".
	    try 
	    {
	    if ( (state.backtracking > 0) && AlreadyParsedRule(input, 11) ) 
	    {
	    	return retval; 
	    }
	    // C:\\OBLAVIK.Module.NESC\\LTS\\Parser\\NCIntfTree.g:226:2: ( dataTypeNonPointer '*' -> ^( DATA_TYPE_POINTER_NODE dataTypeNonPointer ) | dataTypeNonPointer )
	    int alt17 = 2;
	    // Needs two tokens of lookahead because both forms start with the same type name. A VAR
	    // after the name means a plain type, and '*' (39) means a pointer.
	    int LA17_0 = input.LA(1);

	    if ( (LA17_0 == DEFAULTTYPE) )
	    {
	        // DEFAULTTYPE followed by VAR selects the plain form, as in "int x". DEFAULTTYPE
	        // followed by '*' selects the pointer form, as in "int * x".
	        int LA17_1 = input.LA(2);

	        if ( (LA17_1 == VAR) )
	        {
	            alt17 = 2;
	        }
	        else if ( (LA17_1 == 39) )
	        {
	            alt17 = 1;
	        }
	        else 
	        {
	            // A DEFAULTTYPE followed by anything else, such as "int ," or "int )", cannot form
	            // a type here. The exception reports the DEFAULTTYPE token, not the token after
	            // it.
	            NoViableAltException nvae_d17s1 =
	                new NoViableAltException("", 16, 1, input);

	            throw nvae_d17s1;
	        }
	    }
	    else if ( (LA17_0 == VAR) )
	    {
	        // The same two-token test when the type is a VAR, for example a typedef name: "msg_t
	        // m" is plain and "msg_t * m" is a pointer.
	        int LA17_2 = input.LA(2);

	        if ( (LA17_2 == VAR) )
	        {
	            alt17 = 2;
	        }
	        else if ( (LA17_2 == 39) )
	        {
	            alt17 = 1;
	        }
	        else 
	        {
	            NoViableAltException nvae_d17s2 =
	                new NoViableAltException("", 16, 2, input);

	            throw nvae_d17s2;
	        }
	    }
	    else 
	    {
	        // The first token is neither VAR nor DEFAULTTYPE. For "interface Foo <>", argumentExpr
	        // calls this with '>' next, giving "Invalid Symbol: '>' in argument expression". The
	        // exception is thrown against FileName "Foo.nc".
	        NoViableAltException nvae_d17s0 =
	            new NoViableAltException("", 16, 0, input);

	        throw nvae_d17s0;
	    }
	    switch (alt17) 
	    {
	        case 1 :
	            // C:\\OBLAVIK.Module.NESC\\LTS\\Parser\\NCIntfTree.g:227:3: dataTypeNonPointer '*'
	            {
	            	PushFollow(FOLLOW_dataTypeNonPointer_in_dataType719);
	            	// Only one '*' is allowed. The lookahead just checked that '*' follows, so
	            	// this call consumes only the type name.
	            	dataTypeNonPointer111 = dataTypeNonPointer();
	            	state.followingStackPointer--;
	            	stream_dataTypeNonPointer.Add(dataTypeNonPointer111.Tree);
	            	char_literal112=(IToken)Match(input,39,FOLLOW_39_in_dataType721); 
	            	stream_39.Add(char_literal112);



	            	// AST REWRITE
	            	// elements:          dataTypeNonPointer
	            	// rule labels:       retval
	            	retval.Tree = root_0;
	            	// Takes the saved type result directly; its single subtree becomes the pointer
	            	// node's only child.
	            	RewriteRuleSubtreeStream stream_d1 = new RewriteRuleSubtreeStream(adaptor, "rule d1", dataTypeNonPointer111!=null ? dataTypeNonPointer111.Tree : null);
	            	RewriteRuleSubtreeStream stream_retval = new RewriteRuleSubtreeStream(adaptor, "rule retval", retval!=null ? retval.Tree : null);

	            	root_0 = (CommonTree)adaptor.GetNilNode();
	            	// 228:4: -> ^( DATA_TYPE_POINTER_NODE dataTypeNonPointer )
	            	{
	            	    // C:\\OBLAVIK.Module.NESC\\LTS\\Parser\\NCIntfTree.g:229:5: ^( DATA_TYPE_POINTER_NODE dataTypeNonPointer )
	            	    {
	            	    CommonTree root_1 = (CommonTree)adaptor.GetNilNode();
	            	    // Pointer types are wrapped in DATA_TYPE_POINTER_NODE. For example, "int
	            	    // *" becomes ^(DATA_TYPE_POINTER_NODE ^(DATA_TYPE_NODE int)).
	            	    root_1 = (CommonTree)adaptor.BecomeRoot((CommonTree)adaptor.Create(DATA_TYPE_POINTER_NODE, "DATA_TYPE_POINTER_NODE"), root_1);

	            	    adaptor.AddChild(root_1, stream_d1.NextTree());

	            	    adaptor.AddChild(root_0, root_1);
	            	    }

	            	}

	            	retval.Tree = root_0;retval.Tree = root_0;
	            }
	            break;
	        case 2 :
	            // C:\\OBLAVIK.Module.NESC\\LTS\\Parser\\NCIntfTree.g:231:5: dataTypeNonPointer
	            {
	            	// The plain form uses no rewrite; the child's DATA_TYPE_NODE is added to a nil
	            	// root and passed through unchanged.
	            	root_0 = (CommonTree)adaptor.GetNilNode();

	            	PushFollow(FOLLOW_dataTypeNonPointer_in_dataType733);
	            	dataTypeNonPointer113 = dataTypeNonPointer();
	            	state.followingStackPointer--;
	            	// After RulePostProcessing, a plain type comes back as the DATA_TYPE_NODE
	            	// itself, with no extra wrapper.
	            	adaptor.AddChild(root_0, dataTypeNonPointer113.Tree);

	            }
	            break;

	    }
	    retval.Stop = input.LT(-1);

	    retval.Tree = (CommonTree)adaptor.RulePostProcessing(root_0);
	    adaptor.SetTokenBoundaries(retval.Tree, (IToken) retval.Start, (IToken) retval.Stop);
	    }

	    catch (RecognitionException re) 
	    {
	         string msg = GetErrorMessage(re, tokenNames);

	         throw new NCParsingException("\n" + msg, FileName);
	    
	    }
	    return retval;
	}

    /// <summary>
    /// Result of dataTypeNonPointer; Tree is DATA_TYPE_NODE over one type token.
    /// </summary>
    public class dataTypeNonPointer_return : ParserRuleReturnScope {
        CommonTree tree;
        public override object Tree
        {
            get { return tree; }
            set { tree = (CommonTree) value; }
        }
    };

	// $ANTLR start "dataTypeNonPointer"
	// C:\\OBLAVIK.Module.NESC\\LTS\\Parser\\NCIntfTree.g:233:1: dataTypeNonPointer : ( DEFAULTTYPE -> ^( DATA_TYPE_NODE DEFAULTTYPE ) | VAR -> ^( DATA_TYPE_NODE VAR ) );
	public NCIntfTreeParser.dataTypeNonPointer_return dataTypeNonPointer() // throws RecognitionException [1]
	{   
	    NCIntfTreeParser.dataTypeNonPointer_return retval = new NCIntfTreeParser.dataTypeNonPointer_return();
	    retval.Start = input.LT(1);
	    int dataTypeNonPointer_StartIndex = input.Index();
	    CommonTree root_0 = null;

	    IToken DEFAULTTYPE114 = null;
	    IToken VAR115 = null;

	    RewriteRuleTokenStream stream_VAR = new RewriteRuleTokenStream(adaptor,"token VAR");
	    RewriteRuleTokenStream stream_DEFAULTTYPE = new RewriteRuleTokenStream(adaptor,"token DEFAULTTYPE");	
	    // Errors here get "in pure data type expression", but dataType has already checked this
	    // token, so a failure is only possible when this rule is called directly.
	    paraphrases.Push("in pure data type expression"); 
	    try 
	    {
	    if ( (state.backtracking > 0) && AlreadyParsedRule(input, 12) ) 
	    {
	    	return retval; 
	    }
	    // C:\\OBLAVIK.Module.NESC\\LTS\\Parser\\NCIntfTree.g:235:2: ( DEFAULTTYPE -> ^( DATA_TYPE_NODE DEFAULTTYPE ) | VAR -> ^( DATA_TYPE_NODE VAR ) )
	    int alt18 = 2;
	    // One token decides: DEFAULTTYPE or VAR; any other type throws NoViableAltException.
	    switch ( input.LA(1) ) 
	    {
	    case DEFAULTTYPE:
	    	{
	        alt18 = 1;
	        }
	        break;
	    case VAR:
	    	{
	        alt18 = 2;
	        }
	        break;
	    default:
	        NoViableAltException nvae_d18s0 =
	            new NoViableAltException("", 17, 0, input);

	        throw nvae_d18s0;
	    }

	    switch (alt18) 
	    {
	        case 1 :
	            // C:\\OBLAVIK.Module.NESC\\LTS\\Parser\\NCIntfTree.g:236:3: DEFAULTTYPE
	            {
	            	DEFAULTTYPE114=(IToken)Match(input,DEFAULTTYPE,FOLLOW_DEFAULTTYPE_in_dataTypeNonPointer755); 
	            	stream_DEFAULTTYPE.Add(DEFAULTTYPE114);



	            	// AST REWRITE
	            	// elements:          DEFAULTTYPE
	            	// rule labels:       retval
	            	retval.Tree = root_0;
	            	RewriteRuleTokenStream stream_l = new RewriteRuleTokenStream(adaptor, "token l", DEFAULTTYPE114);
	            	RewriteRuleSubtreeStream stream_retval = new RewriteRuleSubtreeStream(adaptor, "rule retval", retval!=null ? retval.Tree : null);

	            	root_0 = (CommonTree)adaptor.GetNilNode();
	            	// 237:4: -> ^( DATA_TYPE_NODE DEFAULTTYPE )
	            	{
	            	    // C:\\OBLAVIK.Module.NESC\\LTS\\Parser\\NCIntfTree.g:238:5: ^( DATA_TYPE_NODE DEFAULTTYPE )
	            	    {
	            	    CommonTree root_1 = (CommonTree)adaptor.GetNilNode();
	            	    root_1 = (CommonTree)adaptor.BecomeRoot((CommonTree)adaptor.Create(DATA_TYPE_NODE, "DATA_TYPE_NODE"), root_1);

	            	    // DATA_TYPE_NODE gets the built-in type token as its only child.
	            	    adaptor.AddChild(root_1, stream_l.NextNode());

	            	    adaptor.AddChild(root_0, root_1);
	            	    }

	            	}

	            	retval.Tree = root_0;retval.Tree = root_0;
	            }
	            break;
	        case 2 :
	            // C:\\OBLAVIK.Module.NESC\\LTS\\Parser\\NCIntfTree.g:240:5: VAR
	            {
	            	VAR115=(IToken)Match(input,VAR,FOLLOW_VAR_in_dataTypeNonPointer762); 
	            	stream_VAR.Add(VAR115);



	            	// AST REWRITE
	            	// elements:          VAR
	            	// rule labels:       retval
	            	retval.Tree = root_0;
	            	RewriteRuleTokenStream stream_l = new RewriteRuleTokenStream(adaptor, "token l", VAR115);
	            	RewriteRuleSubtreeStream stream_retval = new RewriteRuleSubtreeStream(adaptor, "rule retval", retval!=null ? retval.Tree : null);

	            	root_0 = (CommonTree)adaptor.GetNilNode();
	            	// 241:4: -> ^( DATA_TYPE_NODE VAR )
	            	{
	            	    // C:\\OBLAVIK.Module.NESC\\LTS\\Parser\\NCIntfTree.g:242:5: ^( DATA_TYPE_NODE VAR )
	            	    {
	            	    CommonTree root_1 = (CommonTree)adaptor.GetNilNode();
	            	    root_1 = (CommonTree)adaptor.BecomeRoot((CommonTree)adaptor.Create(DATA_TYPE_NODE, "DATA_TYPE_NODE"), root_1);

	            	    // The same node type holds a VAR type name. Consumers tell built-in from
	            	    // named types only by the child token's type, DEFAULTTYPE or VAR.
	            	    adaptor.AddChild(root_1, stream_l.NextNode());

	            	    adaptor.AddChild(root_0, root_1);
	            	    }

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
	         string msg = GetErrorMessage(re, tokenNames);

	         throw new NCParsingException("\n" + msg, FileName);
	    
	    }
	    return retval;
	}
	#region DFA

	/// <summary>
	/// Nothing to build: every decision in this class is made by the inline lookahead tests in each
	/// rule.
	/// </summary>
	private void InitializeCyclicDFAs()
	{
	}

	#endregion DFA


	#region Follow sets

	/// <summary>
	/// Follow sets, one per Match or sub-rule call, passed to PushFollow or Match. Each bit marks a
	/// token type that may come next at that point. The base class consults them when a token does
	/// not fit, so they must agree with the rule bodies.
	/// </summary>
	public static readonly BitSet FOLLOW_includeExpr_in_expr152 = new BitSet(new ulong []{2181038080ul});
	public static readonly BitSet FOLLOW_25_in_expr156 = new BitSet(new ulong []{524288ul});
	public static readonly BitSet FOLLOW_interfaceNameExpr_in_expr160 = new BitSet(new ulong []{335544320ul});
	public static readonly BitSet FOLLOW_26_in_expr163 = new BitSet(new ulong []{1572864ul});
	public static readonly BitSet FOLLOW_interfaceArgExpr_in_expr167 = new BitSet(new ulong []{134217728ul});
	public static readonly BitSet FOLLOW_27_in_expr169 = new BitSet(new ulong []{268435456ul});
	public static readonly BitSet FOLLOW_28_in_expr173 = new BitSet(new ulong []{421443665920ul});
	public static readonly BitSet FOLLOW_commandOrEventExpr_in_expr178 = new BitSet(new ulong []{421443665920ul});
	public static readonly BitSet FOLLOW_29_in_expr182 = new BitSet(new ulong []{2ul});
	public static readonly BitSet FOLLOW_commandExpr_in_commandOrEventExpr215 = new BitSet(new ulong []{2ul});
	public static readonly BitSet FOLLOW_eventExpr_in_commandOrEventExpr231 = new BitSet(new ulong []{2ul});
	public static readonly BitSet FOLLOW_argumentExpr_in_interfaceArgExpr262 = new BitSet(new ulong []{1073741826ul});
	public static readonly BitSet FOLLOW_30_in_interfaceArgExpr265 = new BitSet(new ulong []{1572864ul});
	public static readonly BitSet FOLLOW_argumentExpr_in_interfaceArgExpr269 = new BitSet(new ulong []{1073741826ul});
	public static readonly BitSet FOLLOW_31_in_includeExpr302 = new BitSet(new ulong []{4294967296ul});
	public static readonly BitSet FOLLOW_32_in_includeExpr304 = new BitSet(new ulong []{67108864ul});
	public static readonly BitSet FOLLOW_26_in_includeExpr306 = new BitSet(new ulong []{262144ul});
	public static readonly BitSet FOLLOW_INCLUDEFILE_in_includeExpr310 = new BitSet(new ulong []{134217728ul});
	public static readonly BitSet FOLLOW_27_in_includeExpr312 = new BitSet(new ulong []{2ul});
	public static readonly BitSet FOLLOW_VAR_in_interfaceNameExpr360 = new BitSet(new ulong []{2ul});
	public static readonly BitSet FOLLOW_33_in_commandExpr389 = new BitSet(new ulong []{1572864ul});
	public static readonly BitSet FOLLOW_dataType_in_commandExpr393 = new BitSet(new ulong []{524288ul});
	public static readonly BitSet FOLLOW_commandNameExpr_in_commandExpr397 = new BitSet(new ulong []{17179869184ul});
	public static readonly BitSet FOLLOW_34_in_commandExpr399 = new BitSet(new ulong []{34361311232ul});
	public static readonly BitSet FOLLOW_argumentExpr_in_commandExpr403 = new BitSet(new ulong []{35433480192ul});
	public static readonly BitSet FOLLOW_30_in_commandExpr406 = new BitSet(new ulong []{1572864ul});
	public static readonly BitSet FOLLOW_argumentExpr_in_commandExpr410 = new BitSet(new ulong []{35433480192ul});
	public static readonly BitSet FOLLOW_35_in_commandExpr416 = new BitSet(new ulong []{68719476736ul});
	public static readonly BitSet FOLLOW_36_in_commandExpr417 = new BitSet(new ulong []{2ul});
	public static readonly BitSet FOLLOW_37_in_commandExpr440 = new BitSet(new ulong []{8589934592ul});
	public static readonly BitSet FOLLOW_33_in_commandExpr442 = new BitSet(new ulong []{1572864ul});
	public static readonly BitSet FOLLOW_dataType_in_commandExpr446 = new BitSet(new ulong []{524288ul});
	public static readonly BitSet FOLLOW_commandNameExpr_in_commandExpr450 = new BitSet(new ulong []{17179869184ul});
	public static readonly BitSet FOLLOW_34_in_commandExpr452 = new BitSet(new ulong []{34361311232ul});
	public static readonly BitSet FOLLOW_argumentExpr_in_commandExpr456 = new BitSet(new ulong []{35433480192ul});
	public static readonly BitSet FOLLOW_30_in_commandExpr459 = new BitSet(new ulong []{1572864ul});
	public static readonly BitSet FOLLOW_argumentExpr_in_commandExpr463 = new BitSet(new ulong []{35433480192ul});
	public static readonly BitSet FOLLOW_35_in_commandExpr469 = new BitSet(new ulong []{68719476736ul});
	public static readonly BitSet FOLLOW_36_in_commandExpr470 = new BitSet(new ulong []{2ul});
	public static readonly BitSet FOLLOW_VAR_in_commandNameExpr509 = new BitSet(new ulong []{2ul});
	public static readonly BitSet FOLLOW_38_in_eventExpr537 = new BitSet(new ulong []{1572864ul});
	public static readonly BitSet FOLLOW_dataType_in_eventExpr541 = new BitSet(new ulong []{524288ul});
	public static readonly BitSet FOLLOW_eventNameExpr_in_eventExpr545 = new BitSet(new ulong []{17179869184ul});
	public static readonly BitSet FOLLOW_34_in_eventExpr547 = new BitSet(new ulong []{34361311232ul});
	public static readonly BitSet FOLLOW_argumentExpr_in_eventExpr551 = new BitSet(new ulong []{35433480192ul});
	public static readonly BitSet FOLLOW_30_in_eventExpr554 = new BitSet(new ulong []{1572864ul});
	public static readonly BitSet FOLLOW_argumentExpr_in_eventExpr558 = new BitSet(new ulong []{35433480192ul});
	public static readonly BitSet FOLLOW_35_in_eventExpr565 = new BitSet(new ulong []{68719476736ul});
	public static readonly BitSet FOLLOW_36_in_eventExpr566 = new BitSet(new ulong []{2ul});
	public static readonly BitSet FOLLOW_37_in_eventExpr592 = new BitSet(new ulong []{274877906944ul});
	public static readonly BitSet FOLLOW_38_in_eventExpr594 = new BitSet(new ulong []{1572864ul});
	public static readonly BitSet FOLLOW_dataType_in_eventExpr598 = new BitSet(new ulong []{524288ul});
	public static readonly BitSet FOLLOW_eventNameExpr_in_eventExpr602 = new BitSet(new ulong []{17179869184ul});
	public static readonly BitSet FOLLOW_34_in_eventExpr604 = new BitSet(new ulong []{34361311232ul});
	public static readonly BitSet FOLLOW_argumentExpr_in_eventExpr608 = new BitSet(new ulong []{35433480192ul});
	public static readonly BitSet FOLLOW_30_in_eventExpr611 = new BitSet(new ulong []{1572864ul});
	public static readonly BitSet FOLLOW_argumentExpr_in_eventExpr615 = new BitSet(new ulong []{35433480192ul});
	public static readonly BitSet FOLLOW_35_in_eventExpr622 = new BitSet(new ulong []{68719476736ul});
	public static readonly BitSet FOLLOW_36_in_eventExpr623 = new BitSet(new ulong []{2ul});
	public static readonly BitSet FOLLOW_VAR_in_eventNameExpr663 = new BitSet(new ulong []{2ul});
	public static readonly BitSet FOLLOW_dataType_in_argumentExpr692 = new BitSet(new ulong []{524288ul});
	public static readonly BitSet FOLLOW_VAR_in_argumentExpr696 = new BitSet(new ulong []{2ul});
	public static readonly BitSet FOLLOW_dataTypeNonPointer_in_dataType719 = new BitSet(new ulong []{549755813888ul});
	public static readonly BitSet FOLLOW_39_in_dataType721 = new BitSet(new ulong []{2ul});
	public static readonly BitSet FOLLOW_dataTypeNonPointer_in_dataType733 = new BitSet(new ulong []{2ul});
	public static readonly BitSet FOLLOW_DEFAULTTYPE_in_dataTypeNonPointer755 = new BitSet(new ulong []{2ul});
	public static readonly BitSet FOLLOW_VAR_in_dataTypeNonPointer762 = new BitSet(new ulong []{2ul});

	#endregion Follow sets
}
