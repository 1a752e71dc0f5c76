/*
 * Two linked parsing rules turn a token stream into CommonTree nodes for service-invocation and
 * case processes. serviceInvokingExpr looks at up to three tokens to pick one of two service
 * forms, and otherwise defers to caseExpr. caseExpr in turn picks a braced case block or defers to
 * ifExpr. Both rules share the parser's input stream, its state (backtracking depth, failure flag,
 * follow stack), the tree adaptor and the paraphrases stack, and memoize by rule index (36 and 37)
 * while backtracking. Tokens and subtrees are collected into rewrite streams only outside
 * backtracking, then assembled into SERVICE_INVOKING_NODE, SERVICE_INVOKED_NODE or
 * CASE_PROCESS_NODE trees.
 */
namespace OBLAVIK.ModelChecking.CSP {
using Antlr.Runtime;
using IList 		= System.Collections.IList;
using ArrayList 	= System.Collections.ArrayList;
using Stack 		= Antlr.Runtime.Collections.StackList;

using IDictionary	= System.Collections.IDictionary;
using Hashtable 	= System.Collections.Hashtable;

using Antlr.Runtime.Tree;

public partial class WSTreeParser : Parser {
    // $ANTLR start "serviceInvokingExpr"
    // ../../Source/OBLAVIK.Module.WS/OBLAVIK.ModelChecking.CSP/WSTreeParser.g:207:1: serviceInvokingExpr returns [bool isSinglePromiseService] : ( ID '<' '?' ID ( ',' ID )* '>' | ID '<' '!' ID ( ',' ID )* '>' | caseExpr );
    public WSTreeParser.serviceInvokingExpr_return serviceInvokingExpr() // throws RecognitionException [1]
    {   
        // retval carries Start/Stop tokens and the built Tree back to the caller; every early
        // return hands back this same object, possibly with no Tree when backtracking or failing.
        WSTreeParser.serviceInvokingExpr_return retval = new WSTreeParser.serviceInvokingExpr_return();
        retval.Start = input.LT(1);
        // The start index is the key that Memoize in the finally block records against rule 36, so
        // a later speculative visit at the same position can be skipped.
        int serviceInvokingExpr_StartIndex = input.Index();
        CommonTree root_0 = null;

        IToken ID82 = null;
        IToken char_literal83 = null;
        IToken char_literal84 = null;
        IToken ID85 = null;
        IToken char_literal86 = null;
        IToken ID87 = null;
        IToken char_literal88 = null;
        IToken char_literal89 = null;
        IToken ID90 = null;
        IToken char_literal91 = null;
        IToken char_literal92 = null;
        IToken ID93 = null;
        IToken char_literal94 = null;
        IToken ID95 = null;
        IToken char_literal96 = null;
        IToken char_literal97 = null;
        WSTreeParser.assignmentExpr_return assignmentExpr99 = default(WSTreeParser.assignmentExpr_return);

        WSTreeParser.assignmentExpr_return assignmentExpr100 = default(WSTreeParser.assignmentExpr_return);

        WSTreeParser.caseExpr_return caseExpr101 = default(WSTreeParser.caseExpr_return);


        // One rewrite stream per token type and subrule collects the matched pieces; the rewrite
        // section then pulls them back out in order to shape the output tree.
        RewriteRuleTokenStream stream_95 = new RewriteRuleTokenStream(adaptor,"token 95");
        RewriteRuleTokenStream stream_43 = new RewriteRuleTokenStream(adaptor,"token 43");
        RewriteRuleTokenStream stream_44 = new RewriteRuleTokenStream(adaptor,"token 44");
        // stream_ID receives every ID matched in the chosen alternative, in input order, so its
        // first node is the leading ID and the rest follow it.
        RewriteRuleTokenStream stream_ID = new RewriteRuleTokenStream(adaptor,"token ID");
        RewriteRuleTokenStream stream_65 = new RewriteRuleTokenStream(adaptor,"token 65");
        RewriteRuleTokenStream stream_62 = new RewriteRuleTokenStream(adaptor,"token 62");
        RewriteRuleTokenStream stream_86 = new RewriteRuleTokenStream(adaptor,"token 86");
        RewriteRuleSubtreeStream stream_assignmentExpr = new RewriteRuleSubtreeStream(adaptor,"rule assignmentExpr");

        // The pushed text describes the current context for error messages produced while this
        // rule is active.
        paraphrases.Push("in web service invoking/invoked process");
        try 
    	{
    	    // While backtracking, a position already tried by this rule is not re-parsed: the memo
    	    // either skips the input forward or marks the attempt as failed, and the empty retval
    	    // returns at once.
    	    if ( (state.backtracking > 0) && AlreadyParsedRule(input, 36) ) 
    	    {
    	    	return retval;
    	    }
            // ../../Source/OBLAVIK.Module.WS/OBLAVIK.ModelChecking.CSP/WSTreeParser.g:208:2: ( ID '<' '?' ID ( ',' ID )* '>' | ID '<' '!' ID ( ',' ID )* '>' | caseExpr )
            int alt47 = 3;
            // Prediction starts from the first token; only a leading ID needs deeper lookahead,
            // because all three alternatives can begin with an ID.
            int LA47_0 = input.LA(1);

            if ( (LA47_0 == ID) )
            {
                // The second token separates the forms: 62 needs a third-token check, 95 alone
                // selects alternative 2, and the listed follow-on tokens mean the ID begins a
                // caseExpr.
                switch ( input.LA(2) )
                {
                case 62:
            	    {
            	    int LA47_4 = input.LA(3);

            	    // Example: ID 62 43 picks alternative 1, while ID 62 ID picks alternative 3
            	    // because the third token falls in the ID..INT range.
            	    if ( (LA47_4 == 43) )
            	    {
            	        alt47 = 1;
            	    }
            	    else if ( ((LA47_4 >= ID && LA47_4 <= INT) || (LA47_4 >= 53 && LA47_4 <= 54) || LA47_4 == 58 || LA47_4 == 85) )
            	    {
            	        // Here the leading ID followed by 62 is read as the start of a case or if
            	        // expression, not as a service form.
            	        alt47 = 3;
            	    }
            	    else 
            	    {
            	        // Under backtracking a failed prediction only sets state.failed and
            	        // returns, so the enclosing speculative attempt can try something else
            	        // instead of seeing an exception.
            	        if ( state.backtracking > 0 ) {state.failed = true; return retval;}
            	        NoViableAltException nvae_d47s4 =
            	            new NoViableAltException("", 61, 3, input);

            	        throw nvae_d47s4;
            	    }
            	    }
            	    break;
                // A second token from this set (including EOF) cannot continue either service
                // form, so the input is handed to caseExpr.
                case EOF:
                case ID:
                case INT:
                case 44:
                case 51:
                case 52:
                case 53:
                case 54:
                case 58:
                case 59:
                case 60:
                case 81:
                case 85:
                case 91:
                case 97:
            	    {
            	    alt47 = 3;
            	    }
            	    break;
                // Only the second token is checked for alternative 2; if the third token is not
                // 43, the mismatch is reported later by Match rather than as a
                // no-viable-alternative error.
                case 95:
                    {
                    alt47 = 2;
                    }
            	    break;
                // Any other second token after a leading ID fits none of the alternatives.
                default:
                    if ( state.backtracking > 0 ) {state.failed = true; return retval;}
                    NoViableAltException nvae_d47s1 =
                        new NoViableAltException("", 61, 1, input);

                    throw nvae_d47s1;
                }

            }
            else if ( (LA47_0 == 58 || LA47_0 == 88 || LA47_0 == 96 || (LA47_0 >= 98 && LA47_0 <= 99)) )
            {
                // A first token that is not an ID but is in this set can only start a caseExpr.
                alt47 = 3;
            }
            else 
            {
                // A first token outside every prediction set ends the rule here, either silently
                // under backtracking or with a NoViableAltException that the catch turns into a
                // ParsingException.
                if ( state.backtracking > 0 ) {state.failed = true; return retval;}
                NoViableAltException nvae_d47s0 =
                    new NoViableAltException("", 61, 0, input);

                throw nvae_d47s0;
            }
            // Each case consumes exactly the tokens that the prediction above committed to.
            switch (alt47) 
            {
                case 1 :
                    // ../../Source/OBLAVIK.Module.WS/OBLAVIK.ModelChecking.CSP/WSTreeParser.g:208:4: ID '<' '?' ID ( ',' ID )* '>'
                    {
                    	// After every Match the state.failed check ends the rule early when a
                    	// speculative match failed, leaving the rest of the input untouched by
                    	// this rule.
                    	ID82=(IToken)Match(input,ID,FOLLOW_ID_in_serviceInvokingExpr2314); if (state.failed) return retval; 
                    	// Tokens are buffered for the rewrite only when not backtracking, so
                    	// speculative passes build no trees.
                    	if ( state.backtracking == 0 ) stream_ID.Add(ID82);

                    	char_literal83=(IToken)Match(input,62,FOLLOW_62_in_serviceInvokingExpr2316); if (state.failed) return retval; 
                    	if ( state.backtracking == 0 ) stream_62.Add(char_literal83);

                    	char_literal84=(IToken)Match(input,43,FOLLOW_43_in_serviceInvokingExpr2318); if (state.failed) return retval; 
                    	if ( state.backtracking == 0 ) stream_43.Add(char_literal84);

                    	// At this point two IDs have been matched, which is what the (ID)+ rewrite
                    	// later relies on.
                    	ID85=(IToken)Match(input,ID,FOLLOW_ID_in_serviceInvokingExpr2321); if (state.failed) return retval; 
                    	if ( state.backtracking == 0 ) stream_ID.Add(ID85);

                    	// ../../Source/OBLAVIK.Module.WS/OBLAVIK.ModelChecking.CSP/WSTreeParser.g:208:17: ( ',' ID )*
                    	while (true) 
                    	{
                    	    // The repetition continues while the next token is 86; each pass
                    	    // matches one 86 and one ID, so ID 62 43 ID 86 ID 86 ID leaves four
                    	    // IDs in stream_ID.
                    	    int alt45 = 2;
                    	    int LA45_0 = input.LA(1);

                    	    if ( (LA45_0 == 86) )
                    	    {
                    	        alt45 = 1;
                    	    }

                    	    // Any token other than 86 ends the repetition without consuming it,
                    	    // and it must then be 44.
                    	    if ( alt45 != 1 ) break;

                    	    // ../../Source/OBLAVIK.Module.WS/OBLAVIK.ModelChecking.CSP/WSTreeParser.g:208:18: ',' ID
                    	    char_literal86=(IToken)Match(input,86,FOLLOW_86_in_serviceInvokingExpr2324); if (state.failed) return retval; 
                    	    if ( state.backtracking == 0 ) stream_86.Add(char_literal86);

                    	    ID87=(IToken)Match(input,ID,FOLLOW_ID_in_serviceInvokingExpr2326); if (state.failed) return retval; 
                    	    if ( state.backtracking == 0 ) stream_ID.Add(ID87);
                    	}

                    	char_literal88=(IToken)Match(input,44,FOLLOW_44_in_serviceInvokingExpr2331); if (state.failed) return retval; 
                    	if ( state.backtracking == 0 ) stream_44.Add(char_literal88);

                    	char_literal89=(IToken)Match(input,65,FOLLOW_65_in_serviceInvokingExpr2333); if (state.failed) return retval; 
                    	if ( state.backtracking == 0 ) stream_65.Add(char_literal89);

                    	// PushFollow records the follow set for error recovery inside
                    	// assignmentExpr; the decrement after the call pops it again, so the two
                    	// must stay paired.
                    	PushFollow(FOLLOW_assignmentExpr_in_serviceInvokingExpr2335);
                    	assignmentExpr99 = assignmentExpr();
                    	state.followingStackPointer--;
                    	if (state.failed) return retval;
                    	// Only the assignmentExpr subtree is kept; the punctuation tokens
                    	// collected in their streams are not placed in the output tree.
                    	if ( (state.backtracking==0) ) stream_assignmentExpr.Add(assignmentExpr99.Tree);
                    	if ( state.backtracking == 0 )
                    	{
                    	 	// The rewrite replaces any tree built so far: root_0 is reset to a
                    	 	// fresh nil node and the new structure hangs from it.
                    	 	retval.Tree = root_0;
                    	RewriteRuleSubtreeStream stream_retval = new RewriteRuleSubtreeStream(adaptor, "rule retval", retval!=null ? retval.Tree : null);

                    	root_0 = (CommonTree)adaptor.GetNilNode();
                    	// 209:2: -> ^( SERVICE_INVOKING_NODE ID ( ID )+ assignmentExpr )
                    	{
                    	    // WSTreeParser.g:209:5: ^( SERVICE_INVOKING_NODE ID ( ID )+ assignmentExpr )
                    	    {
                    	    CommonTree root_1 = (CommonTree)adaptor.GetNilNode();
                    	    // BecomeRoot makes a new SERVICE_INVOKING_NODE the root; all children
                    	    // below attach to it.
                    	    root_1 = (CommonTree)adaptor.BecomeRoot((CommonTree)adaptor.Create(SERVICE_INVOKING_NODE, "SERVICE_INVOKING_NODE"), root_1);

                    	    // The first NextNode takes the leading ID; the loop below then adds
                    	    // every remaining ID in input order.
                    	    adaptor.AddChild(root_1, stream_ID.NextNode());
                    	    // WSTreeParser.g:209:31: ( ID )+
                    	    if ( !(stream_ID.HasNext()) ) {
                    	        // This cannot fire after a successful match, because the
                    	        // alternative always buffers at least two IDs.
                    	        throw new RewriteEarlyExitException();
                    	    }
                    	    // Example: with IDs a, b, c buffered, the node gets children a, b, c,
                    	    // then the assignmentExpr tree.
                    	    while ( stream_ID.HasNext() )
                    	    {
                    	        adaptor.AddChild(root_1, stream_ID.NextNode());

                    	    }
                    	    // Reset rewinds the stream's cursor so it can be read again; it does
                    	    // not add nodes.
                    	    stream_ID.Reset();
                    	    // The assignment subtree is added last, so consumers find it as the
                    	    // final child after all IDs.
                    	    adaptor.AddChild(root_1, stream_assignmentExpr.NextTree());

                    	    adaptor.AddChild(root_0, root_1);
                    	    }

                    	}

                    	// root_0 now holds the nil node wrapping the rewritten tree, and
                    	// RulePostProcessing below unwraps it.
                    	retval.Tree = root_0;retval.Tree = root_0;}
                    }
                    break;
                case 2 :
                    // ../../Source/OBLAVIK.Module.WS/OBLAVIK.ModelChecking.CSP/WSTreeParser.g:211:4: ID '<' '!' ID ( ',' ID )* '>'
                    {
                    	// Same token layout as alternative 1 except that token 95 replaces 62 in
                    	// second position; the tree differs only in its root node type.
                    	ID90=(IToken)Match(input,ID,FOLLOW_ID_in_serviceInvokingExpr2354); if (state.failed) return retval; 
                    	if ( state.backtracking == 0 ) stream_ID.Add(ID90);

                    	// Token 95 here is what prediction used to choose this alternative.
                    	char_literal91=(IToken)Match(input,95,FOLLOW_95_in_serviceInvokingExpr2356); if (state.failed) return retval; 
                    	if ( state.backtracking == 0 ) stream_95.Add(char_literal91);

                    	char_literal92=(IToken)Match(input,43,FOLLOW_43_in_serviceInvokingExpr2358); if (state.failed) return retval; 
                    	if ( state.backtracking == 0 ) stream_43.Add(char_literal92);

                    	ID93=(IToken)Match(input,ID,FOLLOW_ID_in_serviceInvokingExpr2361); if (state.failed) return retval; 
                    	if ( state.backtracking == 0 ) stream_ID.Add(ID93);

                    	// ../../Source/OBLAVIK.Module.WS/OBLAVIK.ModelChecking.CSP/WSTreeParser.g:211:17: ( ',' ID )*
                    	while (true) 
                    	{
                    	    // Same repetition as in alternative 1: each 86 must be followed by an
                    	    // ID, and any other token ends the list.
                    	    int alt46 = 2;
                    	    int LA46_0 = input.LA(1);

                    	    if ( (LA46_0 == 86) )
                    	    {
                    	        alt46 = 1;
                    	    }

                    	    if ( alt46 != 1 ) break;

                    	    // ../../Source/OBLAVIK.Module.WS/OBLAVIK.ModelChecking.CSP/WSTreeParser.g:211:18: ',' ID
                    	    char_literal94=(IToken)Match(input,86,FOLLOW_86_in_serviceInvokingExpr2364); if (state.failed) return retval; 
                    	    if ( state.backtracking == 0 ) stream_86.Add(char_literal94);

                    	    ID95=(IToken)Match(input,ID,FOLLOW_ID_in_serviceInvokingExpr2366); if (state.failed) return retval; 
                    	    if ( state.backtracking == 0 ) stream_ID.Add(ID95);
                    	}

                    	char_literal96=(IToken)Match(input,44,FOLLOW_44_in_serviceInvokingExpr2371); if (state.failed) return retval; 
                    	if ( state.backtracking == 0 ) stream_44.Add(char_literal96);

                    	char_literal97=(IToken)Match(input,65,FOLLOW_65_in_serviceInvokingExpr2373); if (state.failed) return retval; 
                    	if ( state.backtracking == 0 ) stream_65.Add(char_literal97);

                    	// As in alternative 1, PushFollow and the decrement after the call must
                    	// stay paired around assignmentExpr.
                    	PushFollow(FOLLOW_assignmentExpr_in_serviceInvokingExpr2375);
                    	assignmentExpr100 = assignmentExpr();
                    	state.followingStackPointer--;
                    	if (state.failed) return retval;
                    	if ( (state.backtracking==0) ) stream_assignmentExpr.Add(assignmentExpr100.Tree);
                    	// Outside backtracking the buffered pieces are rebuilt, here under
                    	// SERVICE_INVOKED_NODE rather than SERVICE_INVOKING_NODE.
                    	if ( state.backtracking == 0 )
                    	{
                    	 	retval.Tree = root_0;
                    	RewriteRuleSubtreeStream stream_retval = new RewriteRuleSubtreeStream(adaptor, "rule retval", retval!=null ? retval.Tree : null);

                    	root_0 = (CommonTree)adaptor.GetNilNode();
                    	// 212:2: -> ^( SERVICE_INVOKED_NODE ID ( ID )+ assignmentExpr )
                    	{
                    	    // WSTreeParser.g:212:5: ^( SERVICE_INVOKED_NODE ID ( ID )+ assignmentExpr )
                    	    {
                    	    CommonTree root_1 = (CommonTree)adaptor.GetNilNode();
                    	    // The root type is the only structural difference from alternative 1's
                    	    // tree.
                    	    root_1 = (CommonTree)adaptor.BecomeRoot((CommonTree)adaptor.Create(SERVICE_INVOKED_NODE, "SERVICE_INVOKED_NODE"), root_1);

                    	    // Leading ID first, then each later ID, then the assignmentExpr
                    	    // subtree, matching the child order of alternative 1.
                    	    adaptor.AddChild(root_1, stream_ID.NextNode());
                    	    // WSTreeParser.g:212:32: ( ID )+
                    	    if ( !(stream_ID.HasNext()) ) {
                    	        // Unreachable after a successful match, since this alternative
                    	        // also buffers at least two IDs.
                    	        throw new RewriteEarlyExitException();
                    	    }
                    	    while ( stream_ID.HasNext() )
                    	    {
                    	        adaptor.AddChild(root_1, stream_ID.NextNode());

                    	    }
                    	    // Reset rewinds the ID stream's read cursor after all IDs have been
                    	    // emitted.
                    	    stream_ID.Reset();
                    	    adaptor.AddChild(root_1, stream_assignmentExpr.NextTree());

                    	    adaptor.AddChild(root_0, root_1);
                    	    }

                    	}

                    	retval.Tree = root_0;retval.Tree = root_0;}
                    }
                    break;
                case 3 :
                    // ../../Source/OBLAVIK.Module.WS/OBLAVIK.ModelChecking.CSP/WSTreeParser.g:214:4: caseExpr
                    {
                    	// caseExpr's tree is attached to a plain nil root with no rewrite, so this
                    	// rule passes it through unchanged.
                    	root_0 = (CommonTree)adaptor.GetNilNode();

                    	PushFollow(FOLLOW_caseExpr_in_serviceInvokingExpr2394);
                    	caseExpr101 = caseExpr();
                    	state.followingStackPointer--;
                    	if (state.failed) return retval;
                    	// When backtracking, caseExpr has built no tree and nothing is added.
                    	if ( state.backtracking == 0 ) adaptor.AddChild(root_0, caseExpr101.Tree);

                    }
                    break;

            }
            // LT(-1) is the last token consumed, so Start..Stop spans exactly the input this rule
            // matched.
            retval.Stop = input.LT(-1);

            // RulePostProcessing turns a nil root with one child into that child;
            // SetTokenBoundaries then records the token range on the resulting tree.
            if ( (state.backtracking==0) )
            {	retval.Tree = (CommonTree)adaptor.RulePostProcessing(root_0);
            	adaptor.SetTokenBoundaries(retval.Tree, (IToken) retval.Start, (IToken) retval.Stop);}

            	// The context message pushed at entry is removed here, on the completed
            	// non-backtracking path.
            	if ( state.backtracking == 0 )
            	{
            	    	paraphrases.Pop();
            	}
        }
        	catch (RecognitionException re)
        	{
        		// GetErrorMessage builds text from the exception and the parser's tokenNames.
        		string errorMsg = GetErrorMessage(re, tokenNames);
                // Every RecognitionException becomes a OBLAVIK.Common.ParsingException carrying the
                // offending token. Callers therefore see only that exception type from this rule.
                throw new OBLAVIK.Common.ParsingException(errorMsg, re.Token);
            }
        finally 
    	{
            // Memoizing happens only during speculative passes, whether the rule succeeded or
            // failed, which is what AlreadyParsedRule at entry later reads.
            if ( state.backtracking > 0 ) 
            {
            	Memoize(input, 36, serviceInvokingExpr_StartIndex); 
            }
        }
        // Reached after normal completion; early returns above hand back the same retval.
        return retval;
    }

    // $ANTLR start "caseExpr"
    // ../../Source/OBLAVIK.Module.WS/OBLAVIK.ModelChecking.CSP/WSTreeParser.g:343:1: caseExpr : ( 'case' '{' ( caseCondition )+ ( 'else' ':' interleaveExpr )? '}' | ifExpr );
    public WSTreeParser.caseExpr_return caseExpr() // throws RecognitionException [1]
    {   
        // The same retval, memoization and rewrite-stream setup as serviceInvokingExpr, under rule
        // index 37.
        WSTreeParser.caseExpr_return retval = new WSTreeParser.caseExpr_return();
        retval.Start = input.LT(1);
        int caseExpr_StartIndex = input.Index();
        CommonTree root_0 = null;

        IToken string_literal133 = null;
        IToken char_literal134 = null;
        IToken string_literal136 = null;
        IToken char_literal137 = null;
        IToken char_literal140 = null;
        WSTreeParser.interleaveExpr_return interleaveExpr139 = default(WSTreeParser.interleaveExpr_return);

        WSTreeParser.caseCondition_return caseCondition135 = default(WSTreeParser.caseCondition_return);

        WSTreeParser.ifExpr_return ifExpr138 = default(WSTreeParser.ifExpr_return);


        // Streams for the case keyword, the braces, the else keyword and its separator, plus one
        // for all caseCondition trees and one for the else body.
        RewriteRuleTokenStream stream_97 = new RewriteRuleTokenStream(adaptor,"token 97");
        RewriteRuleTokenStream stream_96 = new RewriteRuleTokenStream(adaptor,"token 96");
        RewriteRuleTokenStream stream_43 = new RewriteRuleTokenStream(adaptor,"token 43");
        RewriteRuleTokenStream stream_93 = new RewriteRuleTokenStream(adaptor,"token 93");
        RewriteRuleTokenStream stream_44 = new RewriteRuleTokenStream(adaptor,"token 44");
        RewriteRuleSubtreeStream stream_caseCondition = new RewriteRuleSubtreeStream(adaptor,"rule caseCondition");
        RewriteRuleSubtreeStream stream_interleaveExpr = new RewriteRuleSubtreeStream(adaptor,"rule interleaveExpr");
        // The pushed text labels errors raised inside the case block or its if fallback.
        paraphrases.Push("in case process");
        try 
    	{
    	    // A speculative revisit at a memoized position skips re-parsing, exactly as rule 36
    	    // does.
    	    if ( (state.backtracking > 0) && AlreadyParsedRule(input, 37) ) 
    	    {
    	    	return retval;
    	    }
            // ../../Source/OBLAVIK.Module.WS/OBLAVIK.ModelChecking.CSP/WSTreeParser.g:344:2: ( 'case' '{' ( caseCondition )+ ( 'else' ':' interleaveExpr )? '}' | ifExpr )
            int alt50 = 2;
            // One token of lookahead decides: 96 starts a case block, and the listed tokens start
            // an ifExpr.
            int LA50_0 = input.LA(1);

            if ( (LA50_0 == 96) )
            {
                alt50 = 1;
            }
            else if ( (LA50_0 == 58 || LA50_0 == 88 || (LA50_0 >= 98 && LA50_0 <= 99)) || LA50_0 == 36 )
            {
                alt50 = 2;
            }
            else 
            {
                // Any other first token fails silently under backtracking, or else raises
                // NoViableAltException, which the catch converts.
                if ( state.backtracking > 0 ) {state.failed = true; return retval;}
                NoViableAltException nvae_d50s0 =
                    new NoViableAltException("", 64, 0, input);

                throw nvae_d50s0;
            }
            switch (alt50) 
            {
                case 1 :
                    // ../../Source/OBLAVIK.Module.WS/OBLAVIK.ModelChecking.CSP/WSTreeParser.g:345:2: 'case' '{' ( caseCondition )+ ( 'else' ':' interleaveExpr )? '}'
                    {
                    	// The keyword 96 must be followed by token 43 before any condition.
                    	string_literal133=(IToken)Match(input,96,FOLLOW_96_in_caseExpr2418); if (state.failed) return retval; 
                    	if ( state.backtracking == 0 ) stream_96.Add(string_literal133);

                    	char_literal134=(IToken)Match(input,43,FOLLOW_43_in_caseExpr2429); if (state.failed) return retval; 
                    	if ( state.backtracking == 0 ) stream_43.Add(char_literal134);

                    	// ../../Source/OBLAVIK.Module.WS/OBLAVIK.ModelChecking.CSP/WSTreeParser.g:345:13: ( caseCondition )+
                    	int cnt48 = 0;
                    	// cnt48 counts matched caseConditions; the loop stops at the first token
                    	// that cannot start one.
                    	while (true) 
                    	{
                    	    int alt48 = 2;
                    	    int LA48_0 = input.LA(1);

                    	    // This set decides whether another caseCondition follows; a token
                    	    // outside it, such as 97 or 44, ends the list.
                    	    if ( ((LA48_0 >= ID && LA48_0 <= INT) || LA48_0 == 51 || (LA48_0 >= 53 && LA48_0 <= 54) || LA48_0 == 58 || LA48_0 == 62 || LA48_0 == 81 || LA48_0 == 85) )
                    	    {
                    	        alt48 = 1;
                    	    }

                    	    if ( alt48 == 1 )
                    	    {
                    	    	PushFollow(FOLLOW_caseCondition_in_caseExpr2434);
                    	    	caseCondition135 = caseCondition();
                    	    	state.followingStackPointer--;
                    	    	if (state.failed) return retval;
                    	    	if ( state.backtracking == 0 ) stream_caseCondition.Add(caseCondition135.Tree);
                    	    }
                    	    else
                    	    {
                    	        // At least one condition is required: after one or more the loop
                    	        // just exits, but with zero it fails.
                    	        if ( cnt48 >= 1 ) break;
                    	        // With no condition, backtracking only marks failure; otherwise an
                    	        // EarlyExitException is thrown and becomes a ParsingException in
                    	        // the catch.
                    	        if (state.backtracking > 0) {state.failed = true; return retval;}
                    	        EarlyExitException eee =
                    	            new EarlyExitException(62, input);
                    	        throw eee;
                    	    }
                    	    cnt48++;
                    	}

                    	// ../../Source/OBLAVIK.Module.WS/OBLAVIK.ModelChecking.CSP/WSTreeParser.g:345:27: ( 'else' ':' interleaveExpr )?
                    	int alt49 = 2;
                    	// The else branch is optional and is taken only when the next token is 97.
                    	int LA49_0 = input.LA(1);

                    	if ( (LA49_0 == 97) )
                    	{
                    	    alt49 = 1;
                    	}
                    	switch (alt49) 
                    	{
                    	    case 1 :
                    	        // ../../Source/OBLAVIK.Module.WS/OBLAVIK.ModelChecking.CSP/WSTreeParser.g:345:28: 'else' ':' interleaveExpr
                    	        {
                    	        	// The else keyword must be followed by token 93, then an
                    	        	// interleaveExpr that becomes the else body.
                    	        	string_literal136=(IToken)Match(input,97,FOLLOW_97_in_caseExpr2440); if (state.failed) return retval; 
                    	        	if ( state.backtracking == 0 ) stream_97.Add(string_literal136);

                    	        	char_literal137=(IToken)Match(input,93,FOLLOW_93_in_caseExpr2442); if (state.failed) return retval; 
                    	        	if ( state.backtracking == 0 ) stream_93.Add(char_literal137);

                    	        	// PushFollow and the decrement after interleaveExpr must stay
                    	        	// paired, as for every subrule call.
                    	        	PushFollow(FOLLOW_interleaveExpr_in_caseExpr2446);
                    	        	interleaveExpr139 = interleaveExpr();
                    	        	state.followingStackPointer--;
                    	        	if (state.failed) return retval;
                    	        	if ( (state.backtracking==0) ) stream_interleaveExpr.Add(interleaveExpr139.Tree);

                    	        }
                    	        break;

                    	}

                    	// Token 44 closes the block whether or not an else branch was present.
                    	char_literal140=(IToken)Match(input,44,FOLLOW_44_in_caseExpr2454); if (state.failed) return retval; 
                    	if ( state.backtracking == 0 ) stream_44.Add(char_literal140);

                    	if ( state.backtracking == 0 )
                    	{
                    	 	retval.Tree = root_0;
                    	RewriteRuleSubtreeStream stream_retval = new RewriteRuleSubtreeStream(adaptor, "rule retval", retval!=null ? retval.Tree : null);
                    	// stream_elsec is seeded from the else body's tree; if no else was parsed,
                    	// interleaveExpr139 is still null and the stream holds no element.
                    	RewriteRuleSubtreeStream stream_elsec = new RewriteRuleSubtreeStream(adaptor, "rule elsec", interleaveExpr139!=null ? interleaveExpr139.Tree : null);

                    	// Example: case conditions c1 and c2 with else body p become
                    	// CASE_PROCESS_NODE(c1, c2, p); without else, just CASE_PROCESS_NODE(c1,
                    	// c2).
                    	root_0 = (CommonTree)adaptor.GetNilNode();
                    	// 346:2: -> ^( CASE_PROCESS_NODE ( caseCondition )+ ( $elsec)? )
                    	{
                    	    // WSTreeParser.g:346:5: ^( CASE_PROCESS_NODE ( caseCondition )+ ( $elsec)? )
                    	    {
                    	    CommonTree root_1 = (CommonTree)adaptor.GetNilNode();
                    	    // CASE_PROCESS_NODE becomes the root; the conditions and the optional
                    	    // else body attach beneath it.
                    	    root_1 = (CommonTree)adaptor.BecomeRoot((CommonTree)adaptor.Create(CASE_PROCESS_NODE, "CASE_PROCESS_NODE"), root_1);

                    	    // WSTreeParser.g:346:25: ( caseCondition )+
                    	    if ( !(stream_caseCondition.HasNext()) ) {
                    	        // Unreachable after a successful match, because the loop above
                    	        // requires at least one caseCondition.
                    	        throw new RewriteEarlyExitException();
                    	    }
                    	    // Conditions are added in input order, so their position among the
                    	    // children reflects their order in the source.
                    	    while ( stream_caseCondition.HasNext() )
                    	    {
                    	        adaptor.AddChild(root_1, stream_caseCondition.NextTree());

                    	    }
                    	    stream_caseCondition.Reset();
                    	    // WSTreeParser.g:346:43: ( $elsec)?
                    	    if ( stream_elsec.HasNext() )
                    	    {
                    	        // The else body, when present, is always the last child, after
                    	        // every condition.
                    	        adaptor.AddChild(root_1, stream_elsec.NextTree());

                    	    }
                    	    // Reset rewinds the else stream's read cursor; no node is added by it.
                    	    stream_elsec.Reset();

                    	    adaptor.AddChild(root_0, root_1);
                    	    }

                    	}

                    	retval.Tree = root_0;retval.Tree = root_0;}
                    }
                    break;
                case 2 :
                    // ../../Source/OBLAVIK.Module.WS/OBLAVIK.ModelChecking.CSP/WSTreeParser.g:348:4: ifExpr
                    {
                    	// ifExpr's tree is passed through under a nil root without rewriting.
                    	root_0 = (CommonTree)adaptor.GetNilNode();

                    	PushFollow(FOLLOW_ifExpr_in_caseExpr2484);
                    	ifExpr138 = ifExpr();
                    	state.followingStackPointer--;
                    	if (state.failed) return retval;
                    	// Under backtracking ifExpr returns no tree, so nothing is attached.
                    	if ( state.backtracking == 0 ) adaptor.AddChild(root_0, ifExpr138.Tree);

                    }
                    break;

            }
            // Stop is the last consumed token, giving the tree its exact token span below.
            retval.Stop = input.LT(-1);

            // RulePostProcessing unwraps the single-child nil root before the token boundaries are
            // set.
            if ( (state.backtracking==0) )
            {	retval.Tree = (CommonTree)adaptor.RulePostProcessing(root_0);
            	adaptor.SetTokenBoundaries(retval.Tree, (IToken) retval.Start, (IToken) retval.Stop);}

            	if ( state.backtracking == 0 )
            	{
            	    	// The case-process context message is removed on the completed
            	    	// non-backtracking path.
            	    	paraphrases.Pop();
            	}
        }
        	catch (RecognitionException re)
        	{
        		// As in serviceInvokingExpr, the message comes from GetErrorMessage and the
        		// offending token is kept on the ParsingException.
        		string errorMsg = GetErrorMessage(re, tokenNames);
                throw new OBLAVIK.Common.ParsingException(errorMsg, re.Token);
            }
        finally 
    	{
            // Only speculative passes record rule 37's outcome for this start index.
            if ( state.backtracking > 0 ) 
            {
            	Memoize(input, 37, caseExpr_StartIndex); 
            }
        }
        // Every path that reaches here returns the retval created at entry, with its Tree set only
        // outside backtracking.
        return retval;
    }
}

}
