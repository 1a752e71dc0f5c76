/*
 * Parses a module definition from a token stream and builds an AST for it using the ANTLR runtime;
 * these members are one part of a partial parser class. expr decides from one token of lookahead
 * between two layouts, a plain component and a generic component. It calls compNameExpr and the
 * interface, argument and block rules, collects their subtrees, and rewrites them under a
 * COMPONENT_NODE or GENERIC_COMPONENT_NODE root. compNameExpr also overwrites the shared FileName
 * field, so errors raised later in the same parse name the module file. Every RecognitionException
 * is reported through GetErrorMessage and rethrown as an NCParsingException carrying FileName.
 * While backtracking, each rule memoizes its outcome and builds no tree.
 */
#pragma warning disable 168, 219
#pragma warning disable 162

using System;
using Antlr.Runtime;using IList 		= System.Collections.IList;
using ArrayList 	= System.Collections.ArrayList;
using Stack 		= Antlr.Runtime.Collections.StackList;

using IDictionary	= System.Collections.IDictionary;
using Hashtable 	= System.Collections.Hashtable;

using Antlr.Runtime.Tree;

public partial class NCCompTreeParser : Parser
{
    /// <summary>
    /// Convenience constructor that starts the parser with a fresh RecognizerSharedState, so no
    /// backtracking or memo state is shared with another recognizer.
    /// </summary>
    public NCCompTreeParser(ITokenStream input)
    		: this(input, new RecognizerSharedState()) {
    }


    /// <summary>
    /// Tree factory used by every rewrite stream and node creation in the rules; replacing it
    /// through TreeAdaptor changes the node type of all trees built afterwards.
    /// </summary>
    protected ITreeAdaptor adaptor = new CommonTreeAdaptor();
    /// <summary>
    /// Name used in thrown NCParsingException messages; it keeps this placeholder until
    /// compNameExpr matches a name, then becomes that name plus ".nc".
    /// </summary>
    public string FileName = "module file";

    /// <summary>
    /// Main constructor; the DFA tables must be initialised here before any rule runs, because
    /// rules may consult them during prediction.
    /// </summary>
    public NCCompTreeParser(ITokenStream input, RecognizerSharedState state)
    	: base(input, state) {
        InitializeCyclicDFAs();

                // One memo table slot per rule index up to 53; expr memoizes under index 1 and
                // compNameExpr under index 2, so both fall within this array.
                this.state.ruleMemo = new System.Collections.Hashtable[53+1];
         

    }
    
    /// <summary>
    /// Exposes the adaptor so callers can swap in another ITreeAdaptor before parsing; the rules
    /// read the field on every call, so a swap made mid-parse affects only later nodes.
    /// </summary>
    public ITreeAdaptor TreeAdaptor {
    	get { return this.adaptor; }
    	set {
    	    this.adaptor = value;
    	}
    }

    /// <summary>
    /// Returns the shared token name table; the catch blocks pass the same table to GetErrorMessage
    /// when they build messages.
    /// </summary>
    public override string[] TokenNames {
		get { return NCCompTreeParser.tokenNames; }
    }

    /// <summary>
    /// Fixed grammar file name reported by the ANTLR runtime; parsing behaviour does not depend on
    /// it.
    /// </summary>
    public override string GrammarFileName {
		get { return "D:\\OBLAVIK2.9.1\\OBLAVIK.Module.NESC\\LTS\\Parser\\NCCompTree.g"; }
    }


    /// <summary>
    /// Builds the text for a recognition error; expr and compNameExpr call it before wrapping the
    /// text in NCParsingException.
    /// </summary>
    public override string GetErrorMessage(RecognitionException e, string[] tokenNames)
    {
    	string msg = null;
    	// A no-viable-alternative error is reduced to the offending token text, e.g. an unexpected
    	// token "x" gives "Invalid Symbol: 'x'"; every other exception keeps the base runtime
    	// message.
    	if (e is NoViableAltException)
    	{
    		msg = "Invalid Symbol: " + "'" + e.Token.Text + "'";
    	}
    	else
    	{
    		msg = base.GetErrorMessage(e, tokenNames);
    	}
    	// Appends the innermost active paraphrase, so a failure inside expr reads for example
    	// "Invalid Symbol: 'x' in module definition"; with an empty stack the message is left as
    	// is.
    	if (paraphrases.Count > 0)
    	{
    		string paraphrase = paraphrases.Peek();
    		msg = msg + " " + paraphrase;
    	}
    	return msg;
    }



    // $ANTLR start "expr"
    public NCCompTreeParser.expr_return expr()
    {   
        // Entry rule for a module definition; it returns a result holding the start and stop
        // tokens and, when not backtracking, the rewritten tree whose root is COMPONENT_NODE or
        // GENERIC_COMPONENT_NODE.
        NCCompTreeParser.expr_return retval = new NCCompTreeParser.expr_return();
        retval.Start = input.LT(1);
        int expr_StartIndex = input.Index();

        CommonTree root_0 = default(CommonTree);

        IToken string_literal71 = default(IToken);
        IToken char_literal73 = default(IToken);
        IToken char_literal74 = default(IToken);
        IToken string_literal75 = default(IToken);
        IToken char_literal77 = default(IToken);
        IToken string_literal78 = default(IToken);
        IToken char_literal79 = default(IToken);
        IToken string_literal80 = default(IToken);
        IToken char_literal81 = default(IToken);
        IToken char_literal83 = default(IToken);
        IToken char_literal85 = default(IToken);
        IToken char_literal86 = default(IToken);
        IToken string_literal87 = default(IToken);
        IToken char_literal88 = default(IToken);
        IToken string_literal89 = default(IToken);
        IToken string_literal90 = default(IToken);
        IToken char_literal100 = default(IToken);
        IList list_i1=null;
        IList list_c2=null;
        NCCompTreeParser.compNameExpr_return compNameExpr72 = default(NCCompTreeParser.compNameExpr_return);

        NCCompTreeParser.argumentListExpr_return argumentListExpr76 = default(NCCompTreeParser.argumentListExpr_return);

        NCCompTreeParser.interfaceExpr_return interfaceExpr82 = default(NCCompTreeParser.interfaceExpr_return);

        NCCompTreeParser.compBlockExpr_return compBlockExpr84 = default(NCCompTreeParser.compBlockExpr_return);

        NCCompTreeParser.interfaceExpr_return interfaceExpr97 = default(NCCompTreeParser.interfaceExpr_return);

        NCCompTreeParser.compBlockExpr_return compBlockExpr99 = default(NCCompTreeParser.compBlockExpr_return);


        // Rewrite streams collect matched tokens and subtrees so the AST rewrite later in the rule
        // can re-emit them; they are filled only when not backtracking.
        RewriteRuleTokenStream stream_66 = new RewriteRuleTokenStream(adaptor,"token 66");
        RewriteRuleTokenStream stream_67 = new RewriteRuleTokenStream(adaptor,"token 67");
        RewriteRuleTokenStream stream_64 = new RewriteRuleTokenStream(adaptor,"token 64");
        RewriteRuleTokenStream stream_65 = new RewriteRuleTokenStream(adaptor,"token 65");
        RewriteRuleTokenStream stream_62 = new RewriteRuleTokenStream(adaptor,"token 62");
        RewriteRuleTokenStream stream_63 = new RewriteRuleTokenStream(adaptor,"token 63");
        RewriteRuleTokenStream stream_61 = new RewriteRuleTokenStream(adaptor,"token 61");
        RewriteRuleSubtreeStream stream_interfaceExpr = new RewriteRuleSubtreeStream(adaptor,"rule interfaceExpr");
        RewriteRuleSubtreeStream stream_compNameExpr = new RewriteRuleSubtreeStream(adaptor,"rule compNameExpr");
        RewriteRuleSubtreeStream stream_argumentListExpr = new RewriteRuleSubtreeStream(adaptor,"rule argumentListExpr");
        RewriteRuleSubtreeStream stream_compBlockExpr = new RewriteRuleSubtreeStream(adaptor,"rule compBlockExpr");
        // Pushed before the try block so that GetErrorMessage, called from the catch, can still
        // see this context when any error in the rule is reported.
        paraphrases.Push(" in module definition" );

        try 
    	{
    	    // When speculating, a position already memoized for rule 1 is skipped instead of
    	    // re-parsed; AlreadyParsedRule also advances the input past an earlier success or
    	    // flags an earlier failure.
    	    if ( (state.backtracking > 0) && AlreadyParsedRule(input, 1) ) 
    	    {
    	    	return retval; 
    	    }
            // One token decides the layout: token type 61 selects the plain component branch and
            // token type 67 selects the generic branch.
            int alt1 = 2;
            int LA1_0 = input.LA(1);

            if ( (LA1_0 == 61) )
            {
                alt1 = 1;
            }
            else if ( (LA1_0 == 67) )
            {
                alt1 = 2;
            }
            else 
            {
                // During backtracking a mismatch is signalled through state.failed so the caller
                // can try another path; outside backtracking it becomes a NoViableAltException,
                // which the catch below converts.
                if ( state.backtracking > 0 ) {state.failed = true; return retval;}
                NoViableAltException nvae_d1s0 =
                    new NoViableAltException("", 7, 0, input);

                throw nvae_d1s0;
            }
            switch (alt1) 
            {
                case 1 :
                    {
                    	// Each Match is followed by a state.failed check because Match reports
                    	// mismatches that way during backtracking instead of throwing.
                    	string_literal71=(IToken)Match(input,61,FOLLOW_61_in_expr279); if (state.failed) return retval; 
                    	if ( (state.backtracking == 0) ) stream_61.Add(string_literal71);

                    	// PushFollow records the tokens that may follow the sub-rule for error
                    	// recovery; the decrement after the call pops that entry again, so the two
                    	// must stay paired.
                    	PushFollow(FOLLOW_compNameExpr_in_expr283);
                    	compNameExpr72 = compNameExpr();
                    	state.followingStackPointer--;
                    	if (state.failed) return retval;
                    	if ( state.backtracking == 0 ) stream_compNameExpr.Add(compNameExpr72.Tree);
                    	// The pair of tokens 62 and 63 is optional here: it is taken only when the
                    	// next token is 62, and then 63 must follow at once, with nothing between
                    	// them.
                    	int alt2 = 2;
                    	int LA2_0 = input.LA(1);

                    	if ( (LA2_0 == 62) )
                    	{
                    	    alt2 = 1;
                    	}
                    	switch (alt2) 
                    	{
                    	    case 1 :
                    	        {
                    	        	char_literal73=(IToken)Match(input,62,FOLLOW_62_in_expr286); if (state.failed) return retval; 
                    	        	if ( (state.backtracking == 0) ) stream_62.Add(char_literal73);

                    	        	char_literal74=(IToken)Match(input,63,FOLLOW_63_in_expr287); if (state.failed) return retval; 
                    	        	if ( (state.backtracking == 0) ) stream_63.Add(char_literal74);


                    	        }
                    	        break;

                    	}

                    	string_literal75=(IToken)Match(input,64,FOLLOW_64_in_expr291); if (state.failed) return retval; 
                    	if ( (state.backtracking == 0) ) stream_64.Add(string_literal75);

                    	// Zero or more interface entries are read while the lookahead is token
                    	// type 68 or 69; any other token ends the loop and must then be the
                    	// closing token 65.
                    	for ( ; ; )
                    	{
                    	    int alt3 = 2;
                    	    int LA3_0 = input.LA(1);

                    	    if ( ((LA3_0 >= 68 && LA3_0 <= 69)) )
                    	    {
                    	        alt3 = 1;
                    	    }

                    	    if ( alt3 != 1 ) break;

                    	    PushFollow(FOLLOW_interfaceExpr_in_expr297);
                    	    interfaceExpr82 = interfaceExpr();
                    	    state.followingStackPointer--;
                    	    if (state.failed) return retval;
                    	    if ( state.backtracking == 0 ) stream_interfaceExpr.Add(interfaceExpr82.Tree);
                    	    // Subtrees are also gathered in list_i1 because the rewrite reads the
                    	    // interface list through this label rather than through
                    	    // stream_interfaceExpr.
                    	    if (list_i1 == null) list_i1 = new ArrayList();
                    	    list_i1.Add(interfaceExpr82.Tree);
                    	}



                    	// The interface section must be closed by token 65, followed by tokens 66
                    	// and 64, which open the block section.
                    	char_literal77=(IToken)Match(input,65,FOLLOW_65_in_expr301); if (state.failed) return retval; 
                    	if ( (state.backtracking == 0) ) stream_65.Add(char_literal77);

                    	string_literal78=(IToken)Match(input,66,FOLLOW_66_in_expr303); if (state.failed) return retval; 
                    	if ( (state.backtracking == 0) ) stream_66.Add(string_literal78);

                    	char_literal79=(IToken)Match(input,64,FOLLOW_64_in_expr305); if (state.failed) return retval; 
                    	if ( (state.backtracking == 0) ) stream_64.Add(char_literal79);

                    	// Zero or more block entries are parsed while the lookahead is in this
                    	// token set; the first token outside it ends the list.
                    	for ( ; ; )
                    	{
                    	    int alt4 = 2;
                    	    switch ( input.LA(1) ) 
                    	    {
                    	    case VAR:
                    	    case 77:
                    	    case T__79:
                    	    case 80:
                    	    case 81:
                    	    case T__82:
                    	    case T__100:
                    	    case 101:
                    	    case 102:
                    	    case 103:
                    	    case 104:
                    	    case 105:
                    	    case T__106:
                    	    	{
                    	        alt4 = 1;
                    	        }
                    	        break;

                    	    }

                    	    if ( alt4 != 1 ) break;

                    	    PushFollow(FOLLOW_compBlockExpr_in_expr311);
                    	    compBlockExpr84 = compBlockExpr();
                    	    state.followingStackPointer--;
                    	    if (state.failed) return retval;
                    	    if ( state.backtracking == 0 ) stream_compBlockExpr.Add(compBlockExpr84.Tree);
                    	    if (list_c2 == null) list_c2 = new ArrayList();
                    	    list_c2.Add(compBlockExpr84.Tree);
                    	}



                    	// Token 65 closes the block section and ends the plain component form.
                    	char_literal85=(IToken)Match(input,65,FOLLOW_65_in_expr315); if (state.failed) return retval; 
                    	if ( (state.backtracking == 0) ) stream_65.Add(char_literal85);



                    	// AST REWRITE
                    	// elements:          compNameExpr, interfaceExpr, compBlockExpr
                    	// token labels:      
                    	// rule labels:       retval
                    	// token list labels: 
                    	// rule list labels:  i1, c2
                    	// wildcard labels: 
                    	if ( (state.backtracking==0) ) {
                    	// The rewrite streams are rebuilt from the labelled results; a null
                    	// list_i1 or list_c2, meaning no entries were parsed, gives a stream with
                    	// no elements, so those loops add no children.
                    	retval.Tree = root_0;
                    	RewriteRuleSubtreeStream stream_retval = new RewriteRuleSubtreeStream(adaptor, "rule retval", retval!=null ? retval.Tree : null);
                    	RewriteRuleSubtreeStream stream_c1 = new RewriteRuleSubtreeStream(adaptor, "rule c1", compNameExpr72!=null ? compNameExpr72.Tree : null);
                    	RewriteRuleSubtreeStream stream_c2 = new RewriteRuleSubtreeStream(adaptor, "token c2", list_c2);
                    	RewriteRuleSubtreeStream stream_i1 = new RewriteRuleSubtreeStream(adaptor, "token i1", list_i1);

                    	// A fresh nil root lets the rewrite attach the built subtree as a child;
                    	// RulePostProcessing later collapses this single-child nil root into the
                    	// subtree itself.
                    	root_0 = (CommonTree)adaptor.GetNilNode();
                    	{
                    	    {
                    	    CommonTree root_1 = (CommonTree)adaptor.GetNilNode();
                    	    // The new COMPONENT_NODE becomes the parent, and its children are
                    	    // added in fixed order: the name, then every interface, then every
                    	    // block.
                    	    root_1 = (CommonTree)adaptor.BecomeRoot((CommonTree)adaptor.Create(COMPONENT_NODE, "COMPONENT_NODE"), root_1);

                    	    adaptor.AddChild(root_1, stream_c1.NextTree());
                    	    while ( stream_i1.HasNext() )
                    	    {
                    	        adaptor.AddChild(root_1, stream_i1.NextTree());

                    	    }
                    	    // Resetting a rewrite stream after it has been drained lets it be read
                    	    // again; the other rewrite streams follow the same pattern.
                    	    stream_i1.Reset();
                    	    while ( stream_c2.HasNext() )
                    	    {
                    	        adaptor.AddChild(root_1, stream_c2.NextTree());

                    	    }
                    	    stream_c2.Reset();

                    	    adaptor.AddChild(root_0, root_1);
                    	    }

                    	}

                    	retval.Tree = root_0;retval.Tree = root_0;}



                    }
                    break;
                // Generic form: token 67, then 61, the name, then a parameter list between tokens
                // 62 and 63 that may be empty.
                case 2 :
                    {
                    	string_literal80=(IToken)Match(input,67,FOLLOW_67_in_expr336); if (state.failed) return retval; 
                    	if ( (state.backtracking == 0) ) stream_67.Add(string_literal80);

                    	char_literal81=(IToken)Match(input,61,FOLLOW_61_in_expr338); if (state.failed) return retval; 
                    	if ( (state.backtracking == 0) ) stream_61.Add(char_literal81);

                    	PushFollow(FOLLOW_compNameExpr_in_expr342);
                    	compNameExpr72 = compNameExpr();
                    	state.followingStackPointer--;
                    	if (state.failed) return retval;
                    	if ( state.backtracking == 0 ) stream_compNameExpr.Add(compNameExpr72.Tree);

                    	char_literal83=(IToken)Match(input,62,FOLLOW_62_in_expr345); if (state.failed) return retval; 
                    	if ( (state.backtracking == 0) ) stream_62.Add(char_literal83);

                    	// The argument list is parsed only when the lookahead is in this set; for
                    	// example, a 63 right after 62 skips it and leaves argumentListExpr76
                    	// null.
                    	int alt5 = 2;
                    	switch ( input.LA(1) ) 
                    	{
                    	case VAR:
                    	case T__82:
                    	case T__100:
                    	case 101:
                    	case 102:
                    	case 103:
                    	case 104:
                    	case 105:
                    	case T__106:
                    		{
                    	    alt5 = 1;
                    	    }
                    	    break;

                    	}
                    	switch (alt5) 
                    	{
                    	    case 1 :
                    	        {
                    	        	PushFollow(FOLLOW_argumentListExpr_in_expr348);
                    	        	argumentListExpr76 = argumentListExpr();
                    	        	state.followingStackPointer--;
                    	        	if (state.failed) return retval;
                    	        	if ( state.backtracking == 0 ) stream_argumentListExpr.Add(argumentListExpr76.Tree);

                    	        }
                    	        break;

                    	}

                    	char_literal86=(IToken)Match(input,63,FOLLOW_63_in_expr350); if (state.failed) return retval; 
                    	if ( (state.backtracking == 0) ) stream_63.Add(char_literal86);

                    	string_literal87=(IToken)Match(input,64,FOLLOW_64_in_expr353); if (state.failed) return retval; 
                    	if ( (state.backtracking == 0) ) stream_64.Add(string_literal87);

                    	// The interface and block sections below follow the same loop and
                    	// lookahead rules as in the plain component branch.
                    	for ( ; ; )
                    	{
                    	    int alt6 = 2;
                    	    int LA6_0 = input.LA(1);

                    	    if ( ((LA6_0 >= 68 && LA6_0 <= 69)) )
                    	    {
                    	        alt6 = 1;
                    	    }

                    	    if ( alt6 != 1 ) break;

                    	    PushFollow(FOLLOW_interfaceExpr_in_expr359);
                    	    interfaceExpr97 = interfaceExpr();
                    	    state.followingStackPointer--;
                    	    if (state.failed) return retval;
                    	    if ( state.backtracking == 0 ) stream_interfaceExpr.Add(interfaceExpr97.Tree);
                    	    if (list_i1 == null) list_i1 = new ArrayList();
                    	    list_i1.Add(interfaceExpr97.Tree);
                    	}



                    	char_literal88=(IToken)Match(input,65,FOLLOW_65_in_expr363); if (state.failed) return retval; 
                    	if ( (state.backtracking == 0) ) stream_65.Add(char_literal88);

                    	string_literal89=(IToken)Match(input,66,FOLLOW_66_in_expr365); if (state.failed) return retval; 
                    	if ( (state.backtracking == 0) ) stream_66.Add(string_literal89);

                    	string_literal90=(IToken)Match(input,64,FOLLOW_64_in_expr367); if (state.failed) return retval; 
                    	if ( (state.backtracking == 0) ) stream_64.Add(string_literal90);

                    	for ( ; ; )
                    	{
                    	    int alt7 = 2;
                    	    switch ( input.LA(1) ) 
                    	    {
                    	    case VAR:
                    	    case 77:
                    	    case T__79:
                    	    case 80:
                    	    case 81:
                    	    case T__82:
                    	    case T__100:
                    	    case 101:
                    	    case 102:
                    	    case 103:
                    	    case 104:
                    	    case 105:
                    	    case T__106:
                    	    	{
                    	        alt7 = 1;
                    	        }
                    	        break;

                    	    }

                    	    if ( alt7 != 1 ) break;

                    	    PushFollow(FOLLOW_compBlockExpr_in_expr373);
                    	    compBlockExpr99 = compBlockExpr();
                    	    state.followingStackPointer--;
                    	    if (state.failed) return retval;
                    	    if ( state.backtracking == 0 ) stream_compBlockExpr.Add(compBlockExpr99.Tree);
                    	    if (list_c2 == null) list_c2 = new ArrayList();
                    	    list_c2.Add(compBlockExpr99.Tree);
                    	}



                    	char_literal100=(IToken)Match(input,65,FOLLOW_65_in_expr377); if (state.failed) return retval; 
                    	if ( (state.backtracking == 0) ) stream_65.Add(char_literal100);



                    	// AST REWRITE
                    	// elements:          compBlockExpr, argumentListExpr, interfaceExpr, compNameExpr
                    	// token labels:      
                    	// rule labels:       retval
                    	// token list labels: 
                    	// rule list labels:  i1, c2
                    	// wildcard labels: 
                    	if ( (state.backtracking==0) ) {
                    	// Rebuilds the rewrite streams for the generic layout, adding stream_a1,
                    	// which is empty when no argument list was parsed.
                    	retval.Tree = root_0;
                    	RewriteRuleSubtreeStream stream_retval = new RewriteRuleSubtreeStream(adaptor, "rule retval", retval!=null ? retval.Tree : null);
                    	RewriteRuleSubtreeStream stream_c1 = new RewriteRuleSubtreeStream(adaptor, "rule c1", compNameExpr72!=null ? compNameExpr72.Tree : null);
                    	RewriteRuleSubtreeStream stream_a1 = new RewriteRuleSubtreeStream(adaptor, "rule a1", argumentListExpr76!=null ? argumentListExpr76.Tree : null);
                    	RewriteRuleSubtreeStream stream_c2 = new RewriteRuleSubtreeStream(adaptor, "token c2", list_c2);
                    	RewriteRuleSubtreeStream stream_i1 = new RewriteRuleSubtreeStream(adaptor, "token i1", list_i1);

                    	root_0 = (CommonTree)adaptor.GetNilNode();
                    	{
                    	    {
                    	    CommonTree root_1 = (CommonTree)adaptor.GetNilNode();
                    	    // Children of GENERIC_COMPONENT_NODE are added as name, optional
                    	    // argument list, interfaces, then blocks; because the argument child
                    	    // may be absent, consumers cannot assume interfaces always start at
                    	    // the same child index.
                    	    root_1 = (CommonTree)adaptor.BecomeRoot((CommonTree)adaptor.Create(GENERIC_COMPONENT_NODE, "GENERIC_COMPONENT_NODE"), root_1);

                    	    adaptor.AddChild(root_1, stream_c1.NextTree());
                    	    if ( stream_a1.HasNext() )
                    	    {
                    	        adaptor.AddChild(root_1, stream_a1.NextTree());

                    	    }
                    	    stream_a1.Reset();
                    	    while ( stream_i1.HasNext() )
                    	    {
                    	        adaptor.AddChild(root_1, stream_i1.NextTree());

                    	    }
                    	    stream_i1.Reset();
                    	    while ( stream_c2.HasNext() )
                    	    {
                    	        adaptor.AddChild(root_1, stream_c2.NextTree());

                    	    }
                    	    stream_c2.Reset();

                    	    adaptor.AddChild(root_0, root_1);
                    	    }

                    	}

                    	retval.Tree = root_0;retval.Tree = root_0;}



                    }
                    break;

            }
            // LT(-1) is the last token consumed, so Start and Stop bracket every token matched by
            // this rule.
            retval.Stop = input.LT(-1);

            // Tree post-processing and token-boundary recording happen only outside backtracking,
            // because no tree is built while speculating.
            if ( (state.backtracking == 0) )
            {	retval.Tree = (CommonTree)adaptor.RulePostProcessing(root_0);
            	adaptor.SetTokenBoundaries(retval.Tree, (IToken)retval.Start, (IToken)retval.Stop);}


              
                // The paraphrase is popped only on this success path when not backtracking.
                if (( state.backtracking == 0 ) )
                {
                	paraphrases.Pop();
                }
            
        }
        
        catch (RecognitionException re) 
        {
        	// The message is built while the paraphrase is still pushed, and it is rethrown with
        	// the current FileName, so errors after the name has been read cite that name with
        	// ".nc".
        	String msg = GetErrorMessage(re, tokenNames);
        	throw new OBLAVIK.NC.LTS.NCException.NCParsingException("\n"+msg, FileName);
        }
        
        
        
        finally 
    	{
            // Every speculative run, whether it succeeds or fails, records its outcome for rule 1
            // at the start index, so a later attempt at the same position returns at once.
            if ( state.backtracking > 0 ) 
            {
            	Memoize(input, 1, expr_StartIndex); 
            }
        }
        return retval;
    }


    // $ANTLR start "compNameExpr"
    public NCCompTreeParser.compNameExpr_return compNameExpr()
    {   
        // Reads a single VAR token as the component name and wraps it in a COMPONENT_NAME_NODE
        // subtree; expr calls it in both branches.
        NCCompTreeParser.compNameExpr_return retval = new NCCompTreeParser.compNameExpr_return();
        retval.Start = input.LT(1);
        int compNameExpr_StartIndex = input.Index();

        CommonTree root_0 = default(CommonTree);

        IToken VAR101 = default(IToken);

        RewriteRuleTokenStream stream_VAR = new RewriteRuleTokenStream(adaptor,"token VAR");
        try 
    	{
    	    // Memo check for rule index 2, with the same skip behaviour as in expr.
    	    if ( (state.backtracking > 0) && AlreadyParsedRule(input, 2) ) 
    	    {
    	    	return retval; 
    	    }
            {
            	VAR101=(IToken)Match(input,VAR,FOLLOW_VAR_in_compNameExpr411); if (state.failed) return retval; 
            	if ( (state.backtracking == 0) ) stream_VAR.Add(VAR101);


            	/* Very hacky approach to retrieve component name/file : we hope everything is going smoothly */
                  if ( (state.backtracking == 0) )
                  {
                  	// A name token "Foo" sets FileName to "Foo.nc". It is set only outside
                  	// backtracking, so a speculative parse does not rename the file used in later
                  	// error messages.
                  	FileName = VAR101.Text + ".nc";
                  }
                  


            	// AST REWRITE
            	// elements:          VAR
            	// token labels:      
            	// rule labels:       retval
            	// token list labels: 
            	// rule list labels:  
            	// wildcard labels: 
            	if ( (state.backtracking==0) ) {
            	retval.Tree = root_0;
            	// The matched VAR token is placed in its own stream; NextNode then builds a fresh
            	// tree node from that token for the rewrite.
            	RewriteRuleTokenStream stream_v = new RewriteRuleTokenStream(adaptor, "token v", VAR101);
            	RewriteRuleSubtreeStream stream_retval = new RewriteRuleSubtreeStream(adaptor, "rule retval", retval!=null ? retval.Tree : null);

            	root_0 = (CommonTree)adaptor.GetNilNode();
            	{
            	    {
            	    CommonTree root_1 = (CommonTree)adaptor.GetNilNode();
            	    // The result has one COMPONENT_NAME_NODE root with the name token as its only
            	    // child.
            	    root_1 = (CommonTree)adaptor.BecomeRoot((CommonTree)adaptor.Create(COMPONENT_NAME_NODE, "COMPONENT_NAME_NODE"), root_1);

            	    adaptor.AddChild(root_1, stream_v.NextNode());

            	    adaptor.AddChild(root_0, root_1);
            	    }

            	}

            	retval.Tree = root_0;retval.Tree = root_0;}



                  
                
            }

            retval.Stop = input.LT(-1);

            // As in expr, the tree is finalised and given token boundaries only when not
            // backtracking.
            if ( (state.backtracking == 0) )
            {	retval.Tree = (CommonTree)adaptor.RulePostProcessing(root_0);
            	adaptor.SetTokenBoundaries(retval.Tree, (IToken)retval.Start, (IToken)retval.Stop);}
        }
        
        catch (RecognitionException re) 
        {
        	// Errors here are wrapped the same way as in expr; the paraphrase still pushed by the
        	// calling expr is appended to the message.
        	String msg = GetErrorMessage(re, tokenNames);
        	throw new OBLAVIK.NC.LTS.NCException.NCParsingException("\n"+msg, FileName);
        }
        
        
        
        finally 
    	{
            // Records the outcome of rule 2 at this start position for later speculative attempts.
            if ( state.backtracking > 0 ) 
            {
            	Memoize(input, 2, compNameExpr_StartIndex); 
            }
        }
        return retval;
    }
}
