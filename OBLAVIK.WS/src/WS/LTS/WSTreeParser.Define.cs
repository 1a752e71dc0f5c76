/*
 * Parses one definition statement and builds its syntax tree, as part of the partial WSTreeParser
 * class, which derives from Antlr's Parser. The rule uses the shared token stream, tree adaptor,
 * backtracking state and name lists. dfa13 picks one of four token patterns. Three patterns yield
 * a DEFINE_CONSTANT_NODE and add the defined names to GlobalConstNames; the fourth yields a
 * DEFINE_NODE holding a name and a conditionalOrExpression subtree, and adds the name to
 * LTLStatePropertyNames. Trees and name lists are changed only when not backtracking; while
 * backtracking, results are memoized under rule index 10. Recognition errors leave as
 * ParsingException.
 */
using System;
using Antlr.Runtime;
using IList 		= System.Collections.IList;
using ArrayList 	= System.Collections.ArrayList;
using Stack 		= Antlr.Runtime.Collections.StackList;

using IDictionary	= System.Collections.IDictionary;
using Hashtable 	= System.Collections.Hashtable;

using Antlr.Runtime.Tree;
using RewriteRuleITokenStream 		= Antlr.Runtime.Tree.RewriteRuleTokenStream;
using RewriteRuleSubtreeStream 		= Antlr.Runtime.Tree.RewriteRuleSubtreeStream;
using RewriteRuleNodeStream		 	= Antlr.Runtime.Tree.RewriteRuleNodeStream;
using OBLAVIK.Common;
using OBLAVIK.Common.Classes.DataStructure;
using Antlr.Runtime.Collections;
using OBLAVIK.Common.Classes.Expressions;
using OBLAVIK.Common.Classes.Expressions.ExpressionClass;
using OBLAVIK.Common.Classes.Expressions.LTLExpression;
using OBLAVIK.Common.Classes.SemanticModel;
using OBLAVIK.Common.Classes.SemanticModel.LTLProperty;
using OBLAVIK.Common.Classes.ModuleInterface;

namespace  OBLAVIK.WS.LTS 
{
public partial class WSTreeParser : Parser 
{
    #region Rules

    // $ANTLR start "define"
    public WSTreeParser.define_return define()
    {   
        // Start is the first lookahead token; together with Stop it gives the token span that
        // SetTokenBoundaries attaches to the finished tree.
        WSTreeParser.define_return retval = new WSTreeParser.define_return();
        retval.Start = input.LT(1);
        // Saved input position used by Memoize in the finally block, so a later speculative call
        // at the same position can reuse the outcome.
        int define_StartIndex = input.Index();
        CommonTree root_0 = null;

        // Holds whichever of token 64 or token 65 matched in the second alternative; the rewrite
        // for that alternative reads from this label, not from stream_64 or stream_65.
        IToken value = null;
        IToken string_literal17 = null;
        IToken char_literal18 = null;
        IToken ID19 = null;
        IToken char_literal20 = null;
        IToken INT21 = null;
        IToken char_literal22 = null;
        IToken string_literal23 = null;
        IToken char_literal24 = null;
        IToken ID25 = null;
        IToken char_literal26 = null;
        IToken char_literal27 = null;
        IToken char_literal28 = null;
        IToken string_literal29 = null;
        IToken char_literal30 = null;
        IToken ID31 = null;
        IToken char_literal32 = null;
        IToken ID33 = null;
        IToken char_literal34 = null;
        IToken char_literal35 = null;
        IToken string_literal36 = null;
        IToken char_literal37 = null;
        IToken ID38 = null;
        IToken char_literal40 = null;
        WSTreeParser.conditionalOrExpression_return conditionalOrExpression39 = default(WSTreeParser.conditionalOrExpression_return);

    	// Each stream collects matched tokens of one type so the rewrite blocks can pull them out
    	// as tree nodes; the string argument is only a label.
    	RewriteRuleITokenStream stream_INT = new RewriteRuleITokenStream(adaptor,"token INT");
    	RewriteRuleITokenStream stream_56 = new RewriteRuleITokenStream(adaptor,"token 56");
    	RewriteRuleITokenStream stream_55 = new RewriteRuleITokenStream(adaptor,"token 55");
    	RewriteRuleITokenStream stream_64 = new RewriteRuleITokenStream(adaptor,"token 64");
    	RewriteRuleITokenStream stream_ID = new RewriteRuleITokenStream(adaptor,"token ID");
    	RewriteRuleITokenStream stream_65 = new RewriteRuleITokenStream(adaptor,"token 65");
    	RewriteRuleITokenStream stream_52 = new RewriteRuleITokenStream(adaptor,"token 52");
    	RewriteRuleITokenStream stream_67 = new RewriteRuleITokenStream(adaptor,"token 67");
    	RewriteRuleITokenStream stream_66 = new RewriteRuleITokenStream(adaptor,"token 66");
    	RewriteRuleITokenStream stream_62 = new RewriteRuleITokenStream(adaptor,"token 62");
    	RewriteRuleITokenStream stream_63 = new RewriteRuleITokenStream(adaptor,"token 63");
    	RewriteRuleITokenStream stream_50 = new RewriteRuleITokenStream(adaptor,"token 50");
    	// Pushes a context phrase onto paraphrases; it is popped after the rule succeeds outside
    	// backtracking.
    	RewriteRuleSubtreeStream stream_conditionalOrExpression = new RewriteRuleSubtreeStream(adaptor,"rule conditionalOrExpression");paraphrases.Push("in constant/enum/(LTL state condition) definition"); 
    	try 
    	{
    	    // While backtracking, if memo data for rule 10 at this position exists,
    	    // AlreadyParsedRule handles it and the rule returns at once instead of parsing again.
    	    if (state.backtracking > 0 && AlreadyParsedRule(input, 10)) 
    	    	return retval; 
    		// The initial 4 is overwritten at once. Alternatives 1, 2 and 4 all begin with tokens
    		// 50, 62, ID, so dfa13 must look past the identifier to choose; alternative 3 begins
    		// with 66.
    		int alt7 = 4;
    		alt7 = dfa13.Predict(input);
    		switch (alt7) 
    		{
    		    case 1 :
    		        {
    		        	string_literal17=(IToken)Match(input,50,FOLLOW_50_in_define569); if (state.failed) return retval; 
    		        	// Tokens go into rewrite streams only when not backtracking, because
    		        	// speculative runs build no tree.
    		        	if ( (state.backtracking==0) ) stream_50.Add(string_literal17);

    		        	char_literal18=(IToken)Match(input,62,FOLLOW_62_in_define571); if (state.failed) return retval; 
    		        	if ( (state.backtracking==0) ) stream_62.Add(char_literal18);

    		        	ID19=(IToken)Match(input,ID,FOLLOW_ID_in_define573); if (state.failed) return retval; 
    		        	if ( (state.backtracking==0) ) stream_ID.Add(ID19);


    		        	if ( (state.backtracking==0) )
    		        	{
    		        	// Records the defined name as a global constant. The guard keeps
    		        	// speculative runs from adding the same name twice.
    		        	GlobalConstNames.Add(ID19);
    		        	}
    		        	int alt5 = 2;
    		        	int LA5_0 = input.LA(1);
    		        	
    		        	// Token 63 is optional before the INT; alt5 stays 2 when the next token is
    		        	// anything else, which skips the match.
    		        	if ( (LA5_0 == 63) )
    		        	{
    		        	    alt5 = 1;
    		        	}
    		        	switch (alt5) 
    		        	{
    		        	    case 1 :
    		        	        {
    		        	        	char_literal20=(IToken)Match(input,63,FOLLOW_63_in_define577); if (state.failed) return retval; 
    		        	        	if ( (state.backtracking==0) ) stream_63.Add(char_literal20);


    		        	        }
    		        	        break;
    		        	
    		        	}

    		        	INT21=(IToken)Match(input,INT,FOLLOW_INT_in_define580); if (state.failed) return retval; 
    		        	if ( (state.backtracking==0) ) stream_INT.Add(INT21);

    		        	char_literal22=(IToken)Match(input,52,FOLLOW_52_in_define582); if (state.failed) return retval; 
    		        	if ( (state.backtracking==0) ) stream_52.Add(char_literal22);



    		        	// AST REWRITE
    		        	if ( (state.backtracking==0) ) {
    		        	retval.Tree = root_0;
    		        	RewriteRuleSubtreeStream stream_retval = new RewriteRuleSubtreeStream(adaptor, "rule retval", retval!=null ? retval.Tree : null);
    		        	root_0 = (CommonTree)adaptor.GetNilNode();
    		        	{
    		        	    {
    		        	    CommonTree root_1 = (CommonTree)adaptor.GetNilNode();
    		        	    // BecomeRoot makes the new DEFINE_CONSTANT_NODE the parent of
    		        	    // everything added to root_1 below.
    		        	    root_1 = (CommonTree)adaptor.BecomeRoot((CommonTree)adaptor.Create(DEFINE_CONSTANT_NODE, "DEFINE_CONSTANT_NODE"), root_1);

    		        	    // Children come in this order: ID, INT, then the optional 63 token.
    		        	    // The 63 child is last even though it appears before INT in the input.
    		        	    // For input 50 62 X 63 5 52 the tree is DEFINE_CONSTANT_NODE(X, 5,
    		        	    // 63), so readers must check the child count to see whether 63 was
    		        	    // present.
    		        	    adaptor.AddChild(root_1, stream_ID.NextNode());
    		        	    adaptor.AddChild(root_1, stream_INT.NextNode());
    		        	    if ( stream_63.HasNext() )
    		        	    {
    		        	        adaptor.AddChild(root_1, stream_63.NextNode());

    		        	    }
    		        	    // Reset rewinds the stream so the optional element can be emitted
    		        	    // again if the rewrite is run once more.
    		        	    stream_63.Reset();

    		        	    adaptor.AddChild(root_0, root_1);
    		        	    }
    		        	
    		        	}
    		        	
    		        	retval.Tree = root_0;retval.Tree = root_0;
    		        	}
    		        }
    		        break;
    		    case 2 :
    		        {
    		        	string_literal23=(IToken)Match(input,50,FOLLOW_50_in_define600); if (state.failed) return retval; 
    		        	if ( (state.backtracking==0) ) stream_50.Add(string_literal23);

    		        	char_literal24=(IToken)Match(input,62,FOLLOW_62_in_define602); if (state.failed) return retval; 
    		        	if ( (state.backtracking==0) ) stream_62.Add(char_literal24);

    		        	ID25=(IToken)Match(input,ID,FOLLOW_ID_in_define604); if (state.failed) return retval; 
    		        	if ( (state.backtracking==0) ) stream_ID.Add(ID25);


    		        	if ( (state.backtracking==0) )
    		        	{
    		        	GlobalConstNames.Add(ID25);
    		        	}
    		        	int alt6 = 2;
    		        	int LA6_0 = input.LA(1);
    		        	
    		        	// After the identifier the second alternative needs exactly one of token
    		        	// 64 or token 65; any other token is a syntax error here.
    		        	if ( (LA6_0 == 64) )
    		        	{
    		        	    alt6 = 1;
    		        	}
    		        	else if ( (LA6_0 == 65) )
    		        	{
    		        	    alt6 = 2;
    		        	}
    		        	else 
    		        	{
    		        	    // While backtracking, failure is reported through state.failed so the
    		        	    // caller can try another path. Otherwise a NoViableAltException is
    		        	    // thrown and converted to ParsingException by the catch below.
    		        	    if ( state.backtracking > 0 ) {state.failed = true; return retval;}
    		        	    NoViableAltException nvae_d6s0 =
    		        	        new NoViableAltException("", 11, 0, input);

    		        	    throw nvae_d6s0;
    		        	}
    		        	switch (alt6) 
    		        	{
    		        	    case 1 :
    		        	        {
    		        	        	// The label value and the specific token variable refer to the
    		        	        	// same matched token.
    		        	        	value=char_literal26=(IToken)Match(input,64,FOLLOW_64_in_define611); if (state.failed) return retval; 
    		        	        	if ( (state.backtracking==0) ) stream_64.Add(char_literal26);


    		        	        }
    		        	        break;
    		        	    case 2 :
    		        	        {
    		        	        	value=char_literal27=(IToken)Match(input,65,FOLLOW_65_in_define615); if (state.failed) return retval; 
    		        	        	if ( (state.backtracking==0) ) stream_65.Add(char_literal27);


    		        	        }
    		        	        break;
    		        	
    		        	}

    		        	char_literal28=(IToken)Match(input,52,FOLLOW_52_in_define618); if (state.failed) return retval; 
    		        	if ( (state.backtracking==0) ) stream_52.Add(char_literal28);



    		        	// AST REWRITE
    		        	if ( (state.backtracking==0) ) {
    		        	retval.Tree = root_0;
    		        	// Wraps the single token in value so the rewrite can emit it as the second
    		        	// child, after the identifier.
    		        	RewriteRuleITokenStream stream_value = new RewriteRuleITokenStream(adaptor, "token value", value);
    		        	RewriteRuleSubtreeStream stream_retval = new RewriteRuleSubtreeStream(adaptor, "rule retval", retval!=null ? retval.Tree : null);
    		        	root_0 = (CommonTree)adaptor.GetNilNode();
    		        	{
    		        	    {
    		        	    CommonTree root_1 = (CommonTree)adaptor.GetNilNode();
    		        	    root_1 = (CommonTree)adaptor.BecomeRoot((CommonTree)adaptor.Create(DEFINE_CONSTANT_NODE, "DEFINE_CONSTANT_NODE"), root_1);

    		        	    adaptor.AddChild(root_1, stream_ID.NextNode());
    		        	    adaptor.AddChild(root_1, stream_value.NextNode());

    		        	    adaptor.AddChild(root_0, root_1);
    		        	    }
    		        	
    		        	}
    		        	
    		        	retval.Tree = root_0;retval.Tree = root_0;
    		        	}
    		        }
    		        break;
    		    case 3 :
    		        {
    		        	// The third alternative starts with tokens 66 and 55, followed by one or
    		        	// more identifiers separated by token 67 and closed by tokens 56 and 52.
    		        	string_literal29=(IToken)Match(input,66,FOLLOW_66_in_define634); if (state.failed) return retval; 
    		        	if ( (state.backtracking==0) ) stream_66.Add(string_literal29);

    		        	char_literal30=(IToken)Match(input,55,FOLLOW_55_in_define636); if (state.failed) return retval; 
    		        	if ( (state.backtracking==0) ) stream_55.Add(char_literal30);

    		        	ID31=(IToken)Match(input,ID,FOLLOW_ID_in_define640); if (state.failed) return retval; 
    		        	if ( (state.backtracking==0) ) stream_ID.Add(ID31);


    		        	if ( (state.backtracking==0) )
    		        	{
    		        	GlobalConstNames.Add(ID31);
    		        	}
    		        	// Each pass consumes one 67 separator and the ID after it; the loop ends
    		        	// at the first token that is not 67. For 66 55 A 67 B 67 C 56 52, the
    		        	// names A, B and C are added to GlobalConstNames in that order.
    		        	bool moreIds = true;
    		        	do 
    		        	{
    		        	    int alt9 = 2;
    		        	    int LA9_0 = input.LA(1);
    		        	    
    		        	    if ( (LA9_0 == 67) )
    		        	    {
    		        	        alt9 = 1;
    		        	    }
    		        	    
    		        	
    		        	    switch (alt9) 
    		        		{
    		        			case 1 :
    		        			    {
    		        			    	char_literal32=(IToken)Match(input,67,FOLLOW_67_in_define645); if (state.failed) return retval; 
    		        			    	if ( (state.backtracking==0) ) stream_67.Add(char_literal32);

    		        			    	ID33=(IToken)Match(input,ID,FOLLOW_ID_in_define649); if (state.failed) return retval; 
    		        			    	if ( (state.backtracking==0) ) stream_ID.Add(ID33);


    		        			    	if ( (state.backtracking==0) )
    		        			    	{
    		        			    	    GlobalConstNames.Add(ID33);
    		        			    	}

    		        			    }
    		        			    break;

    		        			default:
    		        			    moreIds = false;
    		        			    break;
    		        	    }
    		        	} while (moreIds);

    		        	char_literal34=(IToken)Match(input,56,FOLLOW_56_in_define655); if (state.failed) return retval; 
    		        	if ( (state.backtracking==0) ) stream_56.Add(char_literal34);

    		        	char_literal35=(IToken)Match(input,52,FOLLOW_52_in_define658); if (state.failed) return retval; 
    		        	if ( (state.backtracking==0) ) stream_52.Add(char_literal35);



    		        	// AST REWRITE
    		        	if ( (state.backtracking==0) ) {
    		        	retval.Tree = root_0;
    		        	RewriteRuleSubtreeStream stream_retval = new RewriteRuleSubtreeStream(adaptor, "rule retval", retval!=null ? retval.Tree : null);
    		        	root_0 = (CommonTree)adaptor.GetNilNode();
    		        	{
    		        	    {
    		        	    CommonTree root_1 = (CommonTree)adaptor.GetNilNode();
    		        	    root_1 = (CommonTree)adaptor.BecomeRoot((CommonTree)adaptor.Create(DEFINE_CONSTANT_NODE, "DEFINE_CONSTANT_NODE"), root_1);

    		        	    // At least one identifier is needed for the node. ID31 is always in
    		        	    // the stream when not backtracking, so this exception marks a stream
    		        	    // that was emptied beforehand.
    		        	    if ( !(stream_ID.HasNext()) ) {
    		        	        throw new RewriteEarlyExitException();
    		        	    }
    		        	    // All collected identifiers become sibling children of one
    		        	    // DEFINE_CONSTANT_NODE, in input order.
    		        	    while ( stream_ID.HasNext() )
    		        	    {
    		        	        adaptor.AddChild(root_1, stream_ID.NextNode());

    		        	    }
    		        	    stream_ID.Reset();

    		        	    adaptor.AddChild(root_0, root_1);
    		        	    }
    		        	
    		        	}
    		        	
    		        	retval.Tree = root_0;retval.Tree = root_0;
    		        	}
    		        }
    		        break;
    		    case 4 :
    		        {
    		        	string_literal36=(IToken)Match(input,50,FOLLOW_50_in_define672); if (state.failed) return retval; 
    		        	if ( (state.backtracking==0) ) stream_50.Add(string_literal36);

    		        	char_literal37=(IToken)Match(input,62,FOLLOW_62_in_define674); if (state.failed) return retval; 
    		        	if ( (state.backtracking==0) ) stream_62.Add(char_literal37);

    		        	ID38=(IToken)Match(input,ID,FOLLOW_ID_in_define676); if (state.failed) return retval; 
    		        	if ( (state.backtracking==0) ) stream_ID.Add(ID38);


    		        	if ( (state.backtracking==0) )
    		        	{
    		        	// The fourth alternative records its name in LTLStatePropertyNames instead
    		        	// of GlobalConstNames, so later rules can look up state-condition names
    		        	// separately from constants.
    		        	LTLStatePropertyNames.Add(ID38);
    		        	}
    		        	// PushFollow stores the tokens that may follow the subrule, for error
    		        	// reporting; decrementing followingStackPointer after the call removes
    		        	// that entry again.
    		        	PushFollow(FOLLOW_conditionalOrExpression_in_define680);
    		        	conditionalOrExpression39 = conditionalOrExpression();
    		        	state.followingStackPointer--;
    		        	if (state.failed) return retval;
    		        	// The expression's whole subtree is kept; the rewrite attaches it as the
    		        	// second child.
    		        	if ( (state.backtracking==0) ) stream_conditionalOrExpression.Add(conditionalOrExpression39.Tree);
    		        	char_literal40=(IToken)Match(input,52,FOLLOW_52_in_define682); if (state.failed) return retval; 
    		        	if ( (state.backtracking==0) ) stream_52.Add(char_literal40);



    		        	// AST REWRITE
    		        	if ( (state.backtracking==0) ) {
    		        	retval.Tree = root_0;
    		        	RewriteRuleSubtreeStream stream_retval = new RewriteRuleSubtreeStream(adaptor, "rule retval", retval!=null ? retval.Tree : null);
    		        	root_0 = (CommonTree)adaptor.GetNilNode();
    		        	{
    		        	    {
    		        	    CommonTree root_1 = (CommonTree)adaptor.GetNilNode();
    		        	    // A DEFINE_NODE with two children: the identifier, then the condition
    		        	    // expression tree.
    		        	    root_1 = (CommonTree)adaptor.BecomeRoot((CommonTree)adaptor.Create(DEFINE_NODE, "DEFINE_NODE"), root_1);

    		        	    adaptor.AddChild(root_1, stream_ID.NextNode());
    		        	    adaptor.AddChild(root_1, stream_conditionalOrExpression.NextTree());

    		        	    adaptor.AddChild(root_0, root_1);
    		        	    }
    		        	
    		        	}
    		        	
    		        	retval.Tree = root_0;retval.Tree = root_0;
    		        	}
    		        }
    		        break;
    		
    		}
            // LT(-1) is the last token consumed by the chosen alternative.
            retval.Stop = input.LT(-1);

    		if ( state.backtracking == 0 )
    		{	retval.Tree = (CommonTree)adaptor.RulePostProcessing(root_0);
    			adaptor.SetTokenBoundaries(retval.Tree, (IToken) retval.Start, (IToken) retval.Stop);}
    		if ( (state.backtracking==0) )
    		{
    		    paraphrases.Pop();
    		}
        }
        	catch (RecognitionException re) 
    	{
    		// No recovery is tried. Every recognition error becomes a ParsingException carrying
    		// the formatted message and the offending token.
    		String msg = GetErrorMessage(re, tokenNames); throw new ParsingException(msg, re.Token);
    	}
        finally 
    	{
        	// Memoization happens only during backtracking, and in the finally block, so failed
        	// attempts are recorded as well as successful ones. Rule index 10 must match the one
        	// used by AlreadyParsedRule above.
        	if ( state.backtracking > 0 ) 
        	{
            	Memoize(input, 10, define_StartIndex);

        	}
        }
        // Outside backtracking retval.Tree holds the built tree. During backtracking no tree is
        // built, and the caller checks state.failed.
        return retval;
    }
    // $ANTLR end "define"
    #endregion Rules
}
}
