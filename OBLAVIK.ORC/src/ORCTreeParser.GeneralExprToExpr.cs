/*
 * Parses a token stream of an ORC program into an abstract syntax tree. generalExpr reads zero or
 * more variable declarations, then one main expression, then zero or more define declarations,
 * then zero or more assertions, and places each resulting subtree side by side under one nil root.
 * varExpr and defineExpr rebuild their tokens into GLOBALVAR_NODE and DEFINE_NODE subtrees, and
 * expr drops the optional NL tokens around a scopedExpr. Every rule pushes a context phrase onto
 * paraphrases, which GetErrorMessage appends to its message. While backtracking, no trees are
 * built and results are memoized under rule indices 1 to 4.
 */
using System;
using System.Collections.Generic;
using Antlr.Runtime;
using IList 		= System.Collections.IList;
using ArrayList 	= System.Collections.ArrayList;

using IDictionary	= System.Collections.IDictionary;
using Hashtable 	= System.Collections.Hashtable;

using Antlr.Runtime.Tree;
public partial class ORCTreeParser : Parser {

        /// <summary>
        /// Chains to the two-argument constructor with a fresh RecognizerSharedState, so this
        /// parser shares no backtracking or memo state with any other recognizer.
        /// </summary>
        public ORCTreeParser(ITokenStream input)
    		: this(input, new RecognizerSharedState()) {
        }

        /// <summary>
        /// The cyclic DFAs are built before any rule can run, and ruleMemo gets one slot per rule
        /// index up to 56, so the indices 1 to 4 passed to AlreadyParsedRule and Memoize below fit
        /// in the array.
        /// </summary>
        public ORCTreeParser(ITokenStream input, RecognizerSharedState state)
            : base(input, state) {
            InitializeCyclicDFAs();
    
            this.state.ruleMemo = new Hashtable[56+1];
         }
        

    /// <summary>
    /// Creates every node in the output trees. Each rule casts what the adaptor returns to
    /// CommonTree, so a replacement adaptor set through TreeAdaptor must still produce CommonTree
    /// nodes, or those casts throw InvalidCastException.
    /// </summary>
    protected ITreeAdaptor adaptor = new CommonTreeAdaptor();
    public ITreeAdaptor TreeAdaptor
    {
        get { return this.adaptor; }
        set {
    	this.adaptor = value;
    	}
    }

    public override string[] TokenNames {
    		get { return ORCTreeParser.tokenNames; }
    }

    public override string GrammarFileName {
    		get { return "C:\\Documents and Settings\\user\\Desktop\\OBLAVIK 2.8\\OBLAVIK.Module.ORC\\LTS\\ORCTree.g";} 
    }


    	/// <summary>
    	/// A stack of flags that is changed only through the three helpers below: push a new level,
    	/// replace the top value, or drop the top level.
    	/// </summary>
    	private Stack<bool> existPruningSequential = new Stack<bool>();    
        private void PushPSStack(bool b)
        {
            existPruningSequential.Push(b);
        }

        /// <summary>
        /// Pops and then pushes, so the stack depth stays the same, but Stack.Pop throws
        /// InvalidOperationException if no level has been pushed yet.
        /// </summary>
        private void ChangePSTopValue(bool b) {
    		existPruningSequential.Pop();
            existPruningSequential.Push(b);
    	}
    	
        private void PopPSStack()
        {
            existPruningSequential.Pop();
        }

        /// <summary>
        /// A NoViableAltException is reported as an invalid symbol, using the text of the offending
        /// token. Other errors keep the runtime's default wording. Only the innermost context is
        /// added, so a bad token 'x' inside varExpr gives "Invalid Symbol: 'x' in general
        /// expression".
        /// </summary>
        public override string  GetErrorMessage(RecognitionException e, string[] tokenNames)
        {
            string msg = null;
            if (e is NoViableAltException)
            {
                msg = "Invalid Symbol: '" + e.Token.Text + "'";
            }
            else
            {
                msg = base.GetErrorMessage(e, tokenNames);
            }
            if (paraphrases.Count > 0)
            {
                string paraphrase = paraphrases.Peek();
                msg = msg + " " + paraphrase;
            }
            return msg;
        }



    /// <summary>
    /// Holds the tree built by generalExpr. The setter casts to CommonTree, so assigning any other
    /// node type throws.
    /// </summary>
    public class generalExpr_return : ParserRuleReturnScope
    {
        private CommonTree tree;
        override public object Tree
        {
            get { return tree; }
            set { tree = (CommonTree) value; }
        }
    };

    // $ANTLR start "generalExpr"
    public ORCTreeParser.generalExpr_return generalExpr() // throws RecognitionException [1]
    {   
        ORCTreeParser.generalExpr_return retval = new ORCTreeParser.generalExpr_return();
        // Start and the start index record where the rule began. Start is used later for token
        // boundaries, and the index is the memo key for this rule.
        retval.Start = input.LT(1);
        int generalExpr_StartIndex = input.Index();
        CommonTree root_0 = null;

        ORCTreeParser.varExpr_return varExpr1 = default(ORCTreeParser.varExpr_return);

        ORCTreeParser.expr_return expr2 = default(ORCTreeParser.expr_return);

        ORCTreeParser.defineExpr_return defineExpr3 = default(ORCTreeParser.defineExpr_return);

        ORCTreeParser.assertionExpr_return assertionExpr4 = default(ORCTreeParser.assertionExpr_return);



        // Sets the context phrase that GetErrorMessage appends while this rule or any rule it
        // calls is reporting an error.
        paraphrases.Push("in orc program");
        try 
    	{
    	    // During speculative parsing, if rule 1 has already been tried at this input index,
    	    // AlreadyParsedRule moves the input past the remembered result, so the work is not
    	    // repeated.
    	    if ( (state.backtracking > 0) && AlreadyParsedRule(input, 1) ) 
    	    {
    	    	return retval; 
    	    }
            {
            	// A nil root lets the subtrees of all the declarations and expressions sit side by
            	// side as siblings instead of being nested under one parent.
            	root_0 = (CommonTree)adaptor.GetNilNode();

            	do 
            	{
            	    // A variable declaration is chosen when the next token is 41, or when the next
            	    // token is NL and the token after it is 41. For NL followed by anything else,
            	    // alt1 stays 2 and the loop ends, which leaves that NL for expr to consume.
            	    int alt1 = 2;
            	    int LA1_0 = input.LA(1);

            	    if ( (LA1_0 == NL) )
            	    {
            	        int LA1_1 = input.LA(2);

            	        if ( (LA1_1 == 41) )
            	        {
            	            alt1 = 1;
            	        }


            	    }
            	    else if ( (LA1_0 == 41) )
            	    {
            	        alt1 = 1;
            	    }


            	    if (alt1 == 1)
            	    {
            	    	// PushFollow and the decrement after the call must stay paired. Together
            	    	// they keep the follow-set stack used for error recovery at the same depth
            	    	// as the rule calls.
            	    	PushFollow(FOLLOW_varExpr_in_generalExpr215);
            	    	varExpr1 = varExpr();
            	    	state.followingStackPointer--;
            	    	// The failed flag signals a mismatch while backtracking. The rule returns
            	    	// at once with no tree, so the caller can try another alternative.
            	    	if (state.failed) return retval;
            	    	// Subtrees are attached only when not backtracking, so speculative passes
            	    	// build no nodes.
            	    	if ( state.backtracking == 0 ) adaptor.AddChild(root_0, varExpr1.Tree);

            	    }
            	    else
            	    {
            	        break;
            	    }
            	} while (true);


            	// Exactly one main expression is required between the variable declarations and
            	// the defines. A failure here ends the rule.
            	PushFollow(FOLLOW_expr_in_generalExpr219);
            	expr2 = expr();
            	state.followingStackPointer--;
            	if (state.failed) return retval;
            	if ( state.backtracking == 0 ) adaptor.AddChild(root_0, expr2.Tree);

            	do 
            	{
            	    // A define needs up to three tokens of lookahead: token 43 immediately
            	    // followed by 44, with an optional NL before them. For example, NL 43 44
            	    // enters defineExpr, while NL 43 followed by any other token ends this loop
            	    // and leaves those tokens to the assertion loop.
            	    int alt2 = 2;
            	    int LA2_0 = input.LA(1);

            	    if ( (LA2_0 == NL) )
            	    {
            	        int LA2_1 = input.LA(2);

            	        if ( (LA2_1 == 43) )
            	        {
            	            int LA2_4 = input.LA(3);

            	            if ( (LA2_4 == 44) )
            	            {
            	                alt2 = 1;
            	            }


            	        }


            	    }
            	    else if ( (LA2_0 == 43) )
            	    {
            	        int LA2_3 = input.LA(2);

            	        if ( (LA2_3 == 44) )
            	        {
            	            alt2 = 1;
            	        }


            	    }


            	    if (alt2 == 1)
            	    {
            	    	PushFollow(FOLLOW_defineExpr_in_generalExpr222);
            	    	defineExpr3 = defineExpr();
            	    	state.followingStackPointer--;
            	    	if (state.failed) return retval;
            	    	if ( state.backtracking == 0 ) adaptor.AddChild(root_0, defineExpr3.Tree);

            	    }
            	    else
            	    {
            	        break;
            	    }
            	} while (true);


            	do 
            	{
            	    // Unlike the loops above, this one looks at a single token. Any NL or 43 still
            	    // present after the define loop is handed to assertionExpr.
            	    int alt3 = 2;
            	    int LA3_0 = input.LA(1);

            	    if ( (LA3_0 == NL || LA3_0 == 43) )
            	    {
            	        alt3 = 1;
            	    }


            	    if (alt3 == 1)
            	    {
            	    	PushFollow(FOLLOW_assertionExpr_in_generalExpr227);
            	    	assertionExpr4 = assertionExpr();
            	    	state.followingStackPointer--;
            	    	if (state.failed) return retval;
            	    	if ( state.backtracking == 0 ) adaptor.AddChild(root_0, assertionExpr4.Tree);

            	    }
            	    else
            	    {
            	        break;
            	    }
            	} while (true);


            	// Stop is the last token consumed, which is LT(-1). Together with Start, it marks
            	// the span of input the tree covers.
            	retval.Stop = input.LT(-1);

            	if ( (state.backtracking == 0) )
            	{
            		// RulePostProcessing turns a nil root with a single child into that child, so
            		// a program with one top-level part returns that subtree instead of a nil
            		// wrapper. SetTokenBoundaries then records the Start to Stop span on the tree.
            		retval.Tree = (CommonTree)adaptor.RulePostProcessing(root_0);
            		adaptor.SetTokenBoundaries(retval.Tree, (IToken) retval.Start, (IToken) retval.Stop);
            	}
            	if ( state.backtracking == 0 )
            	{
            	   paraphrases.Pop(); 
            	}
            }

        }
        
        catch (RecognitionException e) 
    	{
            GetErrorMessage(e, tokenNames);
            throw e;
        }
        finally 
    	{
            if ( state.backtracking > 0 ) 
            {
            	// Records the result of rule 1 at the index where it started, whether the rule
            	// succeeded or failed, so that later speculative attempts at the same index reuse
            	// it.
            	Memoize(input, 1, generalExpr_StartIndex); 
            }
        }
        return retval;
    }
    // $ANTLR end "generalExpr"

    public class varExpr_return : ParserRuleReturnScope
    {
        private CommonTree tree;
        override public object Tree
        {
            get { return tree; }
            set { tree = (CommonTree) value; }
        }
    };

    // $ANTLR start "varExpr"
    public ORCTreeParser.varExpr_return varExpr() // throws RecognitionException [1]
    {   
        // Accepts an optional NL, token 41, a VAR token, an optional initializer made of token 42
        // and a constantExpression, and an optional NL. It returns a GLOBALVAR_NODE holding the
        // variable and, if present, the initializer.
        ORCTreeParser.varExpr_return retval = new ORCTreeParser.varExpr_return();
        retval.Start = input.LT(1);
        int varExpr_StartIndex = input.Index();
        CommonTree root_0 = null;

        IToken v = null;
        IToken NL5 = null;
        IToken char_literal6 = null;
        IToken char_literal7 = null;
        IToken NL8 = null;
        ORCTreeParser.constantExpression_return constantExpression9 = default(ORCTreeParser.constantExpression_return);


        CommonTree v_tree=null;
        CommonTree NL5_tree=null;
        CommonTree char_literal6_tree=null;
        CommonTree char_literal7_tree=null;
        CommonTree NL8_tree=null;
        // These streams collect the matched tokens and subtrees. The rewrite below reads only the
        // VAR token and the constantExpression tree, so the NL, 41 and 42 tokens do not appear in
        // the output.
        RewriteRuleTokenStream stream_VAR = new RewriteRuleTokenStream(adaptor,"token VAR");
        RewriteRuleTokenStream stream_42 = new RewriteRuleTokenStream(adaptor,"token 42");
        RewriteRuleTokenStream stream_NL = new RewriteRuleTokenStream(adaptor,"token NL");
        RewriteRuleTokenStream stream_41 = new RewriteRuleTokenStream(adaptor,"token 41");
        RewriteRuleSubtreeStream stream_constantExpression = new RewriteRuleSubtreeStream(adaptor,"rule constantExpression");

        paraphrases.Push("in general expression");
        try 
    	{
    	    if ( (state.backtracking > 0) && AlreadyParsedRule(input, 2) ) 
    	    {
    	    	return retval; 
    	    }
            {
            	// An optional leading NL is consumed here.
            	int alt4 = 2;
            	int LA4_0 = input.LA(1);

            	if ( (LA4_0 == NL) )
            	{
            	    alt4 = 1;
            	}
            	switch (alt4) 
            	{
            	    case 1 :
            	        {
            	        	NL5=(IToken)Match(input,NL,FOLLOW_NL_in_varExpr247); if (state.failed) return retval; 
            	        	if ( state.backtracking == 0 ) stream_NL.Add(NL5);


            	        }
            	        break;

            	}

            	char_literal6=(IToken)Match(input,41,FOLLOW_41_in_varExpr251); if (state.failed) return retval; 
            	if ( state.backtracking == 0 ) stream_41.Add(char_literal6);

            	v=(IToken)Match(input,VAR,FOLLOW_VAR_in_varExpr255); if (state.failed) return retval; 
            	if ( state.backtracking == 0 ) stream_VAR.Add(v);

            	// The initializer is parsed only when the next token is 42. Otherwise
            	// constantExpression9 stays null.
            	int alt5 = 2;
            	int LA5_0 = input.LA(1);

            	if ( (LA5_0 == 42) )
            	{
            	    alt5 = 1;
            	}
            	switch (alt5) 
            	{
            	    case 1 :
            	        {
            	        	char_literal7=(IToken)Match(input,42,FOLLOW_42_in_varExpr258); if (state.failed) return retval; 
            	        	if ( state.backtracking == 0 ) stream_42.Add(char_literal7);

            	        	PushFollow(FOLLOW_constantExpression_in_varExpr262);
            	        	constantExpression9 = constantExpression();
            	        	state.followingStackPointer--;
            	        	if (state.failed) return retval;
            	        	if ( state.backtracking == 0 ) stream_constantExpression.Add(constantExpression9.Tree);

            	        }
            	        break;

            	}

            	// An optional trailing NL is consumed and then dropped from the tree.
            	int alt6 = 2;
            	int LA6_0 = input.LA(1);

            	if ( (LA6_0 == NL) )
            	{
            	    alt6 = 1;
            	}
            	switch (alt6) 
            	{
            	    case 1 :
            	        {
            	        	NL8=(IToken)Match(input,NL,FOLLOW_NL_in_varExpr268); if (state.failed) return retval; 
            	        	if ( state.backtracking == 0 ) stream_NL.Add(NL8);


            	        }
            	        break;

            	}



            	// AST REWRITE
            	if ( (state.backtracking == 0) )
            	{retval.Tree = root_0;
            	// stream_c wraps the initializer tree, or null when there is no initializer, and
            	// then HasNext is false. stream_v wraps the single VAR token that was matched.
            	RewriteRuleTokenStream stream_v = new RewriteRuleTokenStream(adaptor, "token v", v);
            	RewriteRuleSubtreeStream stream_retval = new RewriteRuleSubtreeStream(adaptor, "rule retval", retval!=null ? retval.Tree : null);
            	RewriteRuleSubtreeStream stream_c = new RewriteRuleSubtreeStream(adaptor, "rule c", constantExpression9!=null ? constantExpression9.Tree : null);

            	root_0 = (CommonTree)adaptor.GetNilNode();
            	{
            	    {
            	    CommonTree root_1 = (CommonTree)adaptor.GetNilNode();
            	    // BecomeRoot makes a new GLOBALVAR_NODE the parent. For the tokens 41 x 42 5,
            	    // the result is (GLOBALVAR_NODE x 5), and without "42 5" it is (GLOBALVAR_NODE
            	    // x).
            	    root_1 = (CommonTree)adaptor.BecomeRoot((CommonTree)adaptor.Create(GLOBALVAR_NODE, "GLOBALVAR_NODE"), root_1);

            	    adaptor.AddChild(root_1, stream_v.NextNode());
            	    if ( stream_c.HasNext() )
            	    {
            	        adaptor.AddChild(root_1, stream_c.NextTree());

            	    }
            	    stream_c.Reset();

            	    // The subtree is hung under the nil root, so RulePostProcessing later returns
            	    // the GLOBALVAR_NODE itself.
            	    adaptor.AddChild(root_0, root_1);
            	    }

            	}

            	retval.Tree = root_0;retval.Tree = root_0;}
            }

            retval.Stop = input.LT(-1);

            if ( (state.backtracking == 0) )
            {
            	retval.Tree = (CommonTree)adaptor.RulePostProcessing(root_0);
            	adaptor.SetTokenBoundaries(retval.Tree, (IToken) retval.Start, (IToken) retval.Stop);
            }
            if ( state.backtracking == 0 )
            {
               paraphrases.Pop(); 
            }
        }
        
        catch (RecognitionException e) 
    	{
            GetErrorMessage(e, tokenNames);
            throw e;
        }
        finally 
    	{
            if ( state.backtracking > 0 ) 
            {
            	// Rule index 2 keys the memo entry for varExpr at its start index.
            	Memoize(input, 2, varExpr_StartIndex); 
            }
        }
        return retval;
    }
    // $ANTLR end "varExpr"

    public class defineExpr_return : ParserRuleReturnScope
    {
        private CommonTree tree;
        override public object Tree
        {
            get { return tree; }
            set { tree = (CommonTree) value; }
        }
    };

    // $ANTLR start "defineExpr"
    public ORCTreeParser.defineExpr_return defineExpr() // throws RecognitionException [1]
    {   
        // Accepts an optional NL, token 43, token 44, a VAR token, a conditionalOrExpression and
        // an optional NL. It returns a DEFINE_NODE with the variable as the first child and the
        // expression as the second. Tokens 43 and 44 must appear in that order, which matches the
        // lookahead generalExpr uses before calling this rule.
        ORCTreeParser.defineExpr_return retval = new ORCTreeParser.defineExpr_return();
        retval.Start = input.LT(1);
        int defineExpr_StartIndex = input.Index();
        CommonTree root_0 = null;

        IToken v = null;
        IToken NL10 = null;
        IToken string_literal11 = null;
        IToken string_literal12 = null;
        IToken NL13 = null;
        ORCTreeParser.conditionalOrExpression_return ce = default(ORCTreeParser.conditionalOrExpression_return);


        CommonTree v_tree=null;
        CommonTree NL10_tree=null;
        CommonTree string_literal11_tree=null;
        CommonTree string_literal12_tree=null;
        CommonTree NL13_tree=null;
        RewriteRuleTokenStream stream_VAR = new RewriteRuleTokenStream(adaptor,"token VAR");
        RewriteRuleTokenStream stream_44 = new RewriteRuleTokenStream(adaptor,"token 44");
        RewriteRuleTokenStream stream_43 = new RewriteRuleTokenStream(adaptor,"token 43");
        RewriteRuleTokenStream stream_NL = new RewriteRuleTokenStream(adaptor,"token NL");
        RewriteRuleSubtreeStream stream_conditionalOrExpression = new RewriteRuleSubtreeStream(adaptor,"rule conditionalOrExpression");

        paraphrases.Push("in general expression");
        try 
    	{
    	    if ( (state.backtracking > 0) && AlreadyParsedRule(input, 3) ) 
    	    {
    	    	return retval; 
    	    }
            {
            	int alt7 = 2;
            	int LA7_0 = input.LA(1);

            	if ( (LA7_0 == NL) )
            	{
            	    alt7 = 1;
            	}
            	switch (alt7) 
            	{
            	    case 1 :
            	        {
            	        	NL10=(IToken)Match(input,NL,FOLLOW_NL_in_defineExpr301); if (state.failed) return retval; 
            	        	if ( state.backtracking == 0 ) stream_NL.Add(NL10);


            	        }
            	        break;

            	}

            	string_literal11=(IToken)Match(input,43,FOLLOW_43_in_defineExpr305); if (state.failed) return retval; 
            	if ( state.backtracking == 0 ) stream_43.Add(string_literal11);

            	string_literal12=(IToken)Match(input,44,FOLLOW_44_in_defineExpr307); if (state.failed) return retval; 
            	if ( state.backtracking == 0 ) stream_44.Add(string_literal12);

            	v=(IToken)Match(input,VAR,FOLLOW_VAR_in_defineExpr311); if (state.failed) return retval; 
            	if ( state.backtracking == 0 ) stream_VAR.Add(v);

            	PushFollow(FOLLOW_conditionalOrExpression_in_defineExpr315);
            	// The expression is required. Any failure returns before the rewrite, so stream_ce
            	// always holds exactly one tree when it is read below.
            	ce = conditionalOrExpression();
            	state.followingStackPointer--;
            	if (state.failed) return retval;
            	if ( state.backtracking == 0 ) stream_conditionalOrExpression.Add(ce.Tree);
            	int alt8 = 2;
            	int LA8_0 = input.LA(1);

            	if ( (LA8_0 == NL) )
            	{
            	    alt8 = 1;
            	}
            	switch (alt8) 
            	{
            	    case 1 :
            	        {
            	        	NL13=(IToken)Match(input,NL,FOLLOW_NL_in_defineExpr318); if (state.failed) return retval; 
            	        	if ( state.backtracking == 0 ) stream_NL.Add(NL13);


            	        }
            	        break;

            	}



            	// AST REWRITE
            	if ( (state.backtracking == 0) )
            	{retval.Tree = root_0;
            	RewriteRuleTokenStream stream_v = new RewriteRuleTokenStream(adaptor, "token v", v);
            	RewriteRuleSubtreeStream stream_retval = new RewriteRuleSubtreeStream(adaptor, "rule retval", retval!=null ? retval.Tree : null);
            	RewriteRuleSubtreeStream stream_ce = new RewriteRuleSubtreeStream(adaptor, "rule ce", ce!=null ? ce.Tree : null);

            	root_0 = (CommonTree)adaptor.GetNilNode();
            	{
            	    {
            	    CommonTree root_1 = (CommonTree)adaptor.GetNilNode();
            	    // For the tokens 43 44 v e, the result is (DEFINE_NODE v e), where e is the
            	    // conditionalOrExpression tree. Both NL tokens, 43 and 44 are left out.
            	    root_1 = (CommonTree)adaptor.BecomeRoot((CommonTree)adaptor.Create(DEFINE_NODE, "DEFINE_NODE"), root_1);

            	    adaptor.AddChild(root_1, stream_v.NextNode());
            	    adaptor.AddChild(root_1, stream_ce.NextTree());

            	    adaptor.AddChild(root_0, root_1);
            	    }

            	}

            	retval.Tree = root_0;retval.Tree = root_0;}
            }

            retval.Stop = input.LT(-1);

            if ( (state.backtracking == 0) )
            {
            	retval.Tree = (CommonTree)adaptor.RulePostProcessing(root_0);
            	adaptor.SetTokenBoundaries(retval.Tree, (IToken) retval.Start, (IToken) retval.Stop);
            }
            if ( state.backtracking == 0 )
            {
               paraphrases.Pop(); 
            }
        }
        
        catch (RecognitionException e) 
    	{
            GetErrorMessage(e, tokenNames);
            throw e;
        }
        finally 
    	{
            if ( state.backtracking > 0 ) 
            {
            	// Rule index 3 keys the memo entry for defineExpr.
            	Memoize(input, 3, defineExpr_StartIndex); 
            }
        }
        return retval;
    }
    // $ANTLR end "defineExpr"

    public class expr_return : ParserRuleReturnScope
    {
        private CommonTree tree;
        override public object Tree
        {
            get { return tree; }
            set { tree = (CommonTree) value; }
        }
    };

    // $ANTLR start "expr"
    public ORCTreeParser.expr_return expr() // throws RecognitionException [1]
    {   
        // Accepts an optional NL, a scopedExpr and an optional NL. It returns just the scopedExpr
        // tree, so the line breaks around the main expression never reach the AST.
        ORCTreeParser.expr_return retval = new ORCTreeParser.expr_return();
        retval.Start = input.LT(1);
        int expr_StartIndex = input.Index();
        CommonTree root_0 = null;

        IToken NL14 = null;
        IToken NL16 = null;
        ORCTreeParser.scopedExpr_return scopedExpr15 = default(ORCTreeParser.scopedExpr_return);


        CommonTree NL14_tree=null;
        CommonTree NL16_tree=null;
        RewriteRuleTokenStream stream_NL = new RewriteRuleTokenStream(adaptor,"token NL");
        RewriteRuleSubtreeStream stream_scopedExpr = new RewriteRuleSubtreeStream(adaptor,"rule scopedExpr");
        paraphrases.Push("in general expression");
        try 
    	{
    	    if ( (state.backtracking > 0) && AlreadyParsedRule(input, 4) ) 
    	    {
    	    	return retval; 
    	    }
            {
            	int alt9 = 2;
            	int LA9_0 = input.LA(1);

            	if ( (LA9_0 == NL) )
            	{
            	    alt9 = 1;
            	}
            	switch (alt9) 
            	{
            	    case 1 :
            	        {
            	        	// A leading NL is allowed here because the variable loop in
            	        	// generalExpr stops without consuming a lone NL that is not followed
            	        	// by 41.
            	        	NL14=(IToken)Match(input,NL,FOLLOW_NL_in_expr354); if (state.failed) return retval; 
            	        	if ( state.backtracking == 0 ) stream_NL.Add(NL14);


            	        }
            	        break;

            	}

            	PushFollow(FOLLOW_scopedExpr_in_expr358);
            	scopedExpr15 = scopedExpr();
            	state.followingStackPointer--;
            	if (state.failed) return retval;
            	if ( state.backtracking == 0 ) stream_scopedExpr.Add(scopedExpr15.Tree);
            	int alt10 = 2;
            	int LA10_0 = input.LA(1);

            	if ( (LA10_0 == NL) )
            	{
            	    alt10 = 1;
            	}
            	switch (alt10) 
            	{
            	    case 1 :
            	        {
            	        	// A trailing NL is consumed here. This means the define loop in
            	        	// generalExpr then sees 43 directly as the next token.
            	        	NL16=(IToken)Match(input,NL,FOLLOW_NL_in_expr361); if (state.failed) return retval; 
            	        	if ( state.backtracking == 0 ) stream_NL.Add(NL16);


            	        }
            	        break;

            	}



            	// AST REWRITE
            	if ( (state.backtracking == 0) )
            	{retval.Tree = root_0;
            	RewriteRuleSubtreeStream stream_retval = new RewriteRuleSubtreeStream(adaptor, "rule retval", retval!=null ? retval.Tree : null);

            	root_0 = (CommonTree)adaptor.GetNilNode();
            	{
            	    // Only the scopedExpr subtree is emitted. After RulePostProcessing, the nil
            	    // root collapses to that subtree.
            	    adaptor.AddChild(root_0, stream_scopedExpr.NextTree());

            	}

            	retval.Tree = root_0;retval.Tree = root_0;}
            }

            retval.Stop = input.LT(-1);

            if ( (state.backtracking == 0) )
            {
            	retval.Tree = (CommonTree)adaptor.RulePostProcessing(root_0);
            	adaptor.SetTokenBoundaries(retval.Tree, (IToken) retval.Start, (IToken) retval.Stop);
            }
            if ( state.backtracking == 0 )
            {
               paraphrases.Pop(); 
            }
        }
        
        catch (RecognitionException e) 
    	{
            GetErrorMessage(e, tokenNames);
            throw e;
        }
        finally 
    	{
            if ( state.backtracking > 0 ) 
            {
            	// Rule index 4 keys the memo entry for expr.
            	Memoize(input, 4, expr_StartIndex); 
            }
        }
        return retval;
    }
    // $ANTLR end "expr"

}
