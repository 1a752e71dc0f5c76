/*
 * Parses role blocks and single definitions out of the token stream, building an abstract syntax
 * tree for each and filling shared name tables as it goes. role reads token 46, a name, an
 * optional bracketed integer, and then a run of roleBody items between tokens 43 and 44. roleBody
 * looks at one token and hands off to letDefintion or definition. define uses a prediction
 * automaton to choose among three forms that all begin with tokens 49, 50 and ID. CurrentRoleName,
 * GlobalVarNames, GlobalRecordNames, DefinitionNames, GlobalConstNames and LTLStatePropertyNames
 * are written only when the parser is not backtracking. Each rule memoizes its result while
 * backtracking and rethrows recognition errors as ParsingException.
 */
#pragma warning disable 168, 219
#pragma warning disable 162


using System.Collections.Generic;
using Antlr.Runtime;
using IList 		= System.Collections.IList;
using ArrayList 	= System.Collections.ArrayList;
using Stack 		= Antlr.Runtime.Collections.StackList;

using IDictionary	= System.Collections.IDictionary;
using Hashtable 	= System.Collections.Hashtable;

using Antlr.Runtime.Tree;

using  ITree 	= Antlr.Runtime.Tree.ITree;


using System;
using OBLAVIK.Common;
namespace  OBLAVIK.ModelChecking.CSP 
{
public partial class WSTreeParser : Parser
{
    // $ANTLR start "role"
    public WSTreeParser.role_return role()
    {   
        // retval carries the start and stop tokens and the built tree back to the caller, and is
        // returned as-is on every early exit.
        WSTreeParser.role_return retval = new WSTreeParser.role_return();
        retval.Start = input.LT(1);
        // The start index is the key Memoize uses in the finally block, so it must be read before
        // any token is consumed.
        int role_StartIndex = input.Index();
        CommonTree root_0 = null;

        IToken string_literal5 = null;
        IToken ID6 = null;
        IToken char_literal7 = null;
        IToken INT8 = null;
        IToken char_literal9 = null;
        IToken char_literal10 = null;
        IToken char_literal12 = null;
        WSTreeParser.roleBody_return roleBody11 = default(WSTreeParser.roleBody_return);


        // Each rewrite stream collects the matched tokens or subtrees of one kind, and the AST
        // rewrite below draws them out in tree order.
        RewriteRuleTokenStream stream_43 = new RewriteRuleTokenStream(adaptor,"token 43");
        RewriteRuleTokenStream stream_48 = new RewriteRuleTokenStream(adaptor,"token 48");
        RewriteRuleTokenStream stream_47 = new RewriteRuleTokenStream(adaptor,"token 47");
        RewriteRuleTokenStream stream_46 = new RewriteRuleTokenStream(adaptor,"token 46");
        RewriteRuleTokenStream stream_INT = new RewriteRuleTokenStream(adaptor,"token INT");
        RewriteRuleTokenStream stream_44 = new RewriteRuleTokenStream(adaptor,"token 44");
        RewriteRuleTokenStream stream_ID = new RewriteRuleTokenStream(adaptor,"token ID");
        RewriteRuleSubtreeStream stream_roleBody = new RewriteRuleSubtreeStream(adaptor,"rule roleBody");
        try 
    	{
    	    // When a speculative parse has already tried rule 5 at this position, the memoized
    	    // result is reused instead of parsing again; if that earlier attempt failed, the
    	    // lookup also sets state.failed.
    	    if ( (state.backtracking > 0) && AlreadyParsedRule(input, 5) ) 
    	    {
    	    	return retval; 
    	    }
            {
            	// While backtracking, a mismatch sets state.failed instead of throwing, so every
            	// Match is followed by a failed check that unwinds without consuming more input.
            	string_literal5=(IToken)Match(input,46,FOLLOW_46_in_role346); 
            	if (state.failed) return retval;
            	// Tokens are only collected when not backtracking, because speculative parses
            	// build no tree.
            	if ( (state.backtracking==0) ) stream_46.Add(string_literal5);

            	ID6=(IToken)Match(input,ID,FOLLOW_ID_in_role348); 
            	if (state.failed) return retval;
            	if ( (state.backtracking==0) ) stream_ID.Add(ID6);


            	{
            	    // alt1 starts at 2, which has no case in the switch, so the bracketed integer
            	    // is skipped unless the next token is 47.
            	    int alt1 = 2;
            	    int LA1_0 = input.LA(1);

            	    if ( (LA1_0 == 47) )
            	    {
            	        alt1 = 1;
            	    }
            	    switch (alt1) 
            	    {
            	        case 1 :
            	            {
            	            	// The optional part is tokens 47, INT, 48 in that order; once 47
            	            	// has been seen, a missing INT or 48 is an error and is not
            	            	// treated as absent.
            	            	char_literal7=(IToken)Match(input,47,FOLLOW_47_in_role352); 
            	            	if (state.failed) return retval;
            	            	if ( (state.backtracking==0) ) stream_47.Add(char_literal7);

            	            	INT8=(IToken)Match(input,INT,FOLLOW_INT_in_role353); 
            	            	if (state.failed) return retval;
            	            	if ( (state.backtracking==0) ) stream_INT.Add(INT8);

            	            	char_literal9=(IToken)Match(input,48,FOLLOW_48_in_role355); 
            	            	if (state.failed) return retval;
            	            	if ( (state.backtracking==0) ) stream_48.Add(char_literal9);


            	            }
            	            break;

            	    }

            	    // The role is registered after the optional integer and before the body loop,
            	    // so CurrentRoleName already holds this role's name while any roleBody below
            	    // is parsed.
            	    if ( (state.backtracking == 0) )
            	    {
            	    	CurrentRoleName = ID6.Text;
            	    							
            	    								// Each of the three tables gets a fresh empty token
            	    								// list keyed by the role name, for later rules to
            	    								// fill under that key.
            	    								GlobalVarNames.Add(CurrentRoleName, new System.Collections.Generic.List<IToken>());
            	    								GlobalRecordNames.Add(CurrentRoleName, new System.Collections.Generic.List<IToken>());
            	    								DefinitionNames.Add(CurrentRoleName, new System.Collections.Generic.List<IToken>());
            	    }
            	    char_literal10=(IToken)Match(input,43,FOLLOW_43_in_role363); 
            	    if (state.failed) return retval;
            	    if ( (state.backtracking==0) ) stream_43.Add(char_literal10);

            	    // The loop runs zero or more times, so a role with nothing between 43 and 44
            	    // is accepted and produces a tree with no body children.
            	    do 
            	    {
            	        int alt2 = 2;
            	        int LA2_0 = input.LA(1);

            	        // Only ID or 87 can start a roleBody; any other token ends the loop, and
            	        // the code then expects the closing 44.
            	        if ( (LA2_0 == ID || LA2_0 == 87) )
            	        {
            	            alt2 = 1;
            	        }

            	        if ( alt2 != 1 ) break;

            	    	// PushFollow records the follow set for error reporting during the
            	    	// sub-rule, and the decrement after the call pops it again.
            	    	PushFollow(FOLLOW_roleBody_in_role365);
            	    	roleBody11 = roleBody();
            	    	state.followingStackPointer--;
            	    	if (state.failed) return retval;
            	    	if ( (state.backtracking==0) ) stream_roleBody.Add(roleBody11.Tree);
            	    } while (true);

            	    // If the token after the last body item is neither ID, 87 nor 44, this Match
            	    // fails, and outside backtracking the error surfaces as a ParsingException.
            	    char_literal12=(IToken)Match(input,44,FOLLOW_44_in_role368); 
            	    if (state.failed) return retval;
            	    if ( (state.backtracking==0) ) stream_44.Add(char_literal12);



            	    // AST REWRITE
            	    // elements:          roleBody, INT, ID
            	    // token labels:      
            	    // rule labels:       retval
            	    // token list labels: 
            	    // rule list labels:  
            	    // wildcard labels: 
            	    if ( (state.backtracking == 0) )
            	    {
            	    	retval.Tree = root_0;
            	    	RewriteRuleSubtreeStream stream_retval = new RewriteRuleSubtreeStream(adaptor, "rule retval", retval!=null ? retval.Tree : null);

            	    	// The rewrite starts from a nil root so that one or more subtrees can be
            	    	// added and then collapsed by RulePostProcessing.
            	    	root_0 = (CommonTree)adaptor.GetNilNode();
            	    	{
            	    	    {
            	    	    CommonTree root_1 = (CommonTree)adaptor.GetNilNode();
            	    	    // The matched token 46 becomes the root of the role subtree, with the
            	    	    // rest as children in order. For example, the input 46 ID 47 INT 48 43
            	    	    // b1 b2 44 yields (46 ID INT b1 b2), and the same input without 47 INT
            	    	    // 48 yields (46 ID b1 b2).
            	    	    root_1 = (CommonTree)adaptor.BecomeRoot(stream_46.NextNode(), root_1);

            	    	    adaptor.AddChild(root_1, stream_ID.NextNode());
            	    	    // The INT child appears only if the optional bracket was matched,
            	    	    // which keeps the child count variable: two children plus one per body
            	    	    // item, or three plus one per item.
            	    	    if ( stream_INT.HasNext() )
            	    	    {
            	    	        adaptor.AddChild(root_1, stream_INT.NextNode());

            	    	    }
            	    	    // The optional and repeated streams are rewound after use, as the
            	    	    // rewrite pattern does for every optional or repeated element.
            	    	    stream_INT.Reset();
            	    	    // Each roleBody subtree is added in source order.
            	    	    while ( stream_roleBody.HasNext() )
            	    	    {
            	    	        adaptor.AddChild(root_1, stream_roleBody.NextTree());

            	    	    }
            	    	    stream_roleBody.Reset();

            	    	    adaptor.AddChild(root_0, root_1);
            	    	    }

            	    	}

            	    	retval.Tree = root_0;retval.Tree = root_0;
            	    }
            	}

            	// LT(-1) is the last token consumed by this rule, so Start through Stop spans the
            	// whole role text.
            	retval.Stop = input.LT(-1);

            	if ( (state.backtracking == 0) )
            	{	retval.Tree = (CommonTree)adaptor.RulePostProcessing(root_0);
            		adaptor.SetTokenBoundaries(retval.Tree, (IToken) retval.Start, (IToken) retval.Stop);}
            }

        }
        catch( RecognitionException e )
        {
         
            // RecognitionException is not recovered here; the message is built from the token
            // names and rethrown with the offending token for the caller to report.
            String msg = GetErrorMessage( e , tokenNames);
            
            throw new ParsingException(msg, e.Token);
            
        }
        finally 
    	{
            // Memoizing happens in finally so that a speculative attempt records success or
            // failure at this start index, whichever way it left.
            if ( state.backtracking > 0 ) 
            {
            	Memoize(input, 5, role_StartIndex); 
            }
        }
        return retval;
    }

    // $ANTLR start "roleBody"
    public WSTreeParser.roleBody_return roleBody()
    {   
        // Yields a single child tree from whichever of letDefintion or definition is chosen, with
        // no rewrite of its own.
        WSTreeParser.roleBody_return retval = new WSTreeParser.roleBody_return();
        retval.Start = input.LT(1);
        int roleBody_StartIndex = input.Index();
        CommonTree root_0 = null;

        WSTreeParser.letDefintion_return letDefintion13 = default(WSTreeParser.letDefintion_return);

        WSTreeParser.definition_return definition14 = default(WSTreeParser.definition_return);



        try 
    	{
    	    // Rule 6 uses the same memo lookup as role, with its own rule index so the entries do
    	    // not collide.
    	    if ( (state.backtracking > 0) && AlreadyParsedRule(input, 6) ) 
    	    {
    	    	return retval; 
    	    }
            // One token of lookahead decides the branch: 87 selects letDefintion, ID selects
            // definition. These are the same two tokens that keep role's loop going.
            int alt3 = 2;
            int LA3_0 = input.LA(1);

            if ( (LA3_0 == 87) )
            {
                alt3 = 1;
            }
            else if ( (LA3_0 == ID) )
            {
                alt3 = 2;
            }
            else 
            {
                // While backtracking, an unexpected token marks failure so the caller can try
                // another alternative; otherwise NoViableAltException is thrown and converted to
                // ParsingException below.
                if ( state.backtracking > 0 ) {state.failed = true; return retval;}
                NoViableAltException nvae_d3s0 =
                    new NoViableAltException("", 7, 0, input);

                throw nvae_d3s0;
            }
            switch (alt3) 
            {
                case 1 :
                    {
                    	// The sub-rule's tree is added under a nil root, which RulePostProcessing
                    	// later collapses, so roleBody's tree is just that sub-rule's tree.
                    	root_0 = (CommonTree)adaptor.GetNilNode();

                    	PushFollow(FOLLOW_letDefintion_in_roleBody395);
                    	letDefintion13 = letDefintion();
                    	state.followingStackPointer--;
                    	if (state.failed) return retval;
                    	if ( state.backtracking == 0 ) adaptor.AddChild(root_0, letDefintion13.Tree);

                    }
                    break;
                case 2 :
                    {
                    	root_0 = (CommonTree)adaptor.GetNilNode();

                    	PushFollow(FOLLOW_definition_in_roleBody400);
                    	definition14 = definition();
                    	state.followingStackPointer--;
                    	if (state.failed) return retval;
                    	if ( state.backtracking == 0 ) adaptor.AddChild(root_0, definition14.Tree);

                    }
                    break;

            }
            // Stop is the last token consumed by the chosen sub-rule.
            retval.Stop = input.LT(-1);

            if ( (state.backtracking == 0) )
            {	retval.Tree = (CommonTree)adaptor.RulePostProcessing(root_0);
            	adaptor.SetTokenBoundaries(retval.Tree, (IToken) retval.Start, (IToken) retval.Stop);}

        }
        catch( RecognitionException e )
        {
         
            // Errors are handled exactly as in role: the message comes from GetErrorMessage and
            // the exception is rethrown as ParsingException with the failing token.
            String msg = GetErrorMessage( e , tokenNames);
            
            throw new ParsingException(msg, e.Token);
            
        }
        finally 
    	{
            if ( state.backtracking > 0 ) 
            {
            	// The result is memoized under rule index 6 at the index where this rule started.
            	Memoize(input, 6, roleBody_StartIndex); 
            }
        }
        return retval;
    }

    // $ANTLR start "define"
    public WSTreeParser.define_return define()
    {   
        // The paraphrase stays on the stack while this rule runs, so errors raised inside it can
        // be described as occurring within a constant or state-condition definition.
        paraphrases.Push("in constant/(LTL state condition) definition");
        WSTreeParser.define_return retval = new WSTreeParser.define_return();
        retval.Start = input.LT(1);
        int define_StartIndex = input.Index();
        CommonTree root_0 = null;

        IToken value = null;
        IToken string_literal15 = null;
        IToken string_literal16 = null;
        IToken ID17 = null;
        IToken char_literal18 = null;
        IToken INT19 = null;
        IToken char_literal20 = null;
        IToken string_literal21 = null;
        IToken string_literal22 = null;
        IToken ID23 = null;
        IToken char_literal24 = null;
        IToken string_literal25 = null;
        IToken char_literal26 = null;
        IToken string_literal27 = null;
        IToken string_literal28 = null;
        IToken ID29 = null;
        IToken char_literal30 = null;
        WSTreeParser.conditionalOrExpression_return conditionalOrExpression34 = default(WSTreeParser.conditionalOrExpression_return);


        RewriteRuleTokenStream stream_49 = new RewriteRuleTokenStream(adaptor,"token 49");
        RewriteRuleTokenStream stream_INT = new RewriteRuleTokenStream(adaptor,"token INT");
        RewriteRuleTokenStream stream_ID = new RewriteRuleTokenStream(adaptor,"token ID");
        RewriteRuleTokenStream stream_51 = new RewriteRuleTokenStream(adaptor,"token 51");
        RewriteRuleTokenStream stream_52 = new RewriteRuleTokenStream(adaptor,"token 52");
        RewriteRuleTokenStream stream_53 = new RewriteRuleTokenStream(adaptor,"token 53");
        RewriteRuleTokenStream stream_54 = new RewriteRuleTokenStream(adaptor,"token 54");
        RewriteRuleTokenStream stream_50 = new RewriteRuleTokenStream(adaptor,"token 50");
        RewriteRuleSubtreeStream stream_conditionalOrExpression = new RewriteRuleSubtreeStream(adaptor,"rule conditionalOrExpression");
        try 
    	{
    	    // Rule 7 reuses a memoized result during backtracking, as the other rules do.
    	    if ( (state.backtracking > 0) && AlreadyParsedRule(input, 7) ) 
    	    {
    	    	return retval; 
    	    }
            int alt9 = 3;
            // All three alternatives start with 49, 50, ID, so one token cannot separate them; the
            // automaton dfa10 looks further ahead and returns 1, 2 or 3.
            alt9 = dfa10.Predict(input);
            switch (alt9) 
            {
                case 1 :
                    {
                    	// Alternative 1 defines an integer constant: 49, 50, ID, an optional 51,
                    	// INT, then 52.
                    	string_literal15=(IToken)Match(input,49,FOLLOW_49_in_define424); 
                    	if (state.failed) return retval;
                    	if ( (state.backtracking==0) ) stream_49.Add(string_literal15);

                    	string_literal16=(IToken)Match(input,50,FOLLOW_50_in_define426); 
                    	if (state.failed) return retval;
                    	if ( (state.backtracking==0) ) stream_50.Add(string_literal16);

                    	ID17=(IToken)Match(input,ID,FOLLOW_ID_in_define428); 
                    	if (state.failed) return retval;
                    	if ( (state.backtracking==0) ) stream_ID.Add(ID17);

                    	if ( (state.backtracking == 0) )
                    	{
                    	  // The name token is recorded as a global constant as soon as it is
                    	  // matched, before the value is read.
                    	  GlobalConstNames.Add(ID17); 
                    	}
                    	// alt4 stays 2, which has no case, unless the next token is 51, so token
                    	// 51 is optional here.
                    	int alt4 = 2;
                    	int LA4_0 = input.LA(1);

                    	if ( (LA4_0 == 51) )
                    	{
                    	    alt4 = 1;
                    	}
                    	switch (alt4) 
                    	{
                    	    case 1 :
                    	        {
                    	        	char_literal18=(IToken)Match(input,51,FOLLOW_51_in_define432); 
                    	        	if (state.failed) return retval;
                    	        	if ( (state.backtracking==0) ) stream_51.Add(char_literal18);


                    	        }
                    	        break;

                    	}

                    	INT19=(IToken)Match(input,INT,FOLLOW_INT_in_define435); 
                    	if (state.failed) return retval;
                    	if ( (state.backtracking==0) ) stream_INT.Add(INT19);

                    	char_literal20=(IToken)Match(input,52,FOLLOW_52_in_define437); 
                    	if (state.failed) return retval;
                    	if ( (state.backtracking==0) ) stream_52.Add(char_literal20);



                    	// AST REWRITE
                    	// elements:          INT, ID, 51
                    	// token labels:      
                    	// rule labels:       retval
                    	// token list labels: 
                    	// rule list labels:  
                    	// wildcard labels: 
                    	if ( (state.backtracking == 0) )
                    	{
                    		retval.Tree = root_0;
                    		RewriteRuleSubtreeStream stream_retval = new RewriteRuleSubtreeStream(adaptor, "rule retval", retval!=null ? retval.Tree : null);

                    		root_0 = (CommonTree)adaptor.GetNilNode();
                    		{
                    		    {
                    		    CommonTree root_1 = (CommonTree)adaptor.GetNilNode();
                    		    // Builds (DEFINE_CONSTANT_NODE ID INT) and appends 51 as a third
                    		    // child if it was matched. For example, 49 50 ID 51 INT 52 gives
                    		    // (DEFINE_CONSTANT_NODE ID INT 51), with 51 placed after INT even
                    		    // though it came first in the input.
                    		    root_1 = (CommonTree)adaptor.BecomeRoot((CommonTree)adaptor.Create(DEFINE_CONSTANT_NODE, "DEFINE_CONSTANT_NODE"), root_1);

                    		    adaptor.AddChild(root_1, stream_ID.NextNode());
                    		    adaptor.AddChild(root_1, stream_INT.NextNode());
                    		    if ( stream_51.HasNext() )
                    		    {
                    		        adaptor.AddChild(root_1, stream_51.NextNode());

                    		    }
                    		    stream_51.Reset();

                    		    adaptor.AddChild(root_0, root_1);
                    		    }

                    		}

                    		retval.Tree = root_0;retval.Tree = root_0;}
                    }
                    break;
                case 2 :
                    {
                    	// Alternative 2 defines a constant whose value is a single token, either
                    	// 53 or 54, followed by 52.
                    	string_literal21=(IToken)Match(input,49,FOLLOW_49_in_define455); 
                    	if (state.failed) return retval;
                    	if ( (state.backtracking==0) ) stream_49.Add(string_literal21);

                    	string_literal22=(IToken)Match(input,50,FOLLOW_50_in_define457); 
                    	if (state.failed) return retval;
                    	if ( (state.backtracking==0) ) stream_50.Add(string_literal22);

                    	ID23=(IToken)Match(input,ID,FOLLOW_ID_in_define459); 
                    	if (state.failed) return retval;
                    	if ( (state.backtracking==0) ) stream_ID.Add(ID23);

                    	if ( (state.backtracking == 0) )
                    	{
                    	  // As in alternative 1, the name goes into GlobalConstNames before the
                    	  // value is checked.
                    	  GlobalConstNames.Add(ID23); 
                    	}
                    	int alt5 = 2;
                    	int LA5_0 = input.LA(1);

                    	// Exactly one of 53 or 54 must follow the name; any other token is a
                    	// failure while backtracking and NoViableAltException otherwise.
                    	if ( (LA5_0 == 53) )
                    	{
                    	    alt5 = 1;
                    	}
                    	else if ( (LA5_0 == 54) )
                    	{
                    	    alt5 = 2;
                    	}
                    	else 
                    	{
                    	    if ( state.backtracking > 0 ) {state.failed = true; return retval;}
                    	    NoViableAltException nvae_d5s0 =
                    	        new NoViableAltException("", 9, 0, input);

                    	    throw nvae_d5s0;
                    	}
                    	switch (alt5) 
                    	{
                    	    case 1 :
                    	        {
                    	        	char_literal24=(IToken)Match(input,53,FOLLOW_53_in_define466); 
                    	        	if (state.failed) return retval;
                    	        	if ( (state.backtracking==0) ) stream_53.Add(char_literal24);
                    	        	// The matched token is kept in value whichever branch is
                    	        	// taken, so the rewrite can treat 53 and 54 the same way.
                    	        	value = char_literal24;


                    	        }
                    	        break;
                    	    case 2 :
                    	        {
                    	        	string_literal25=(IToken)Match(input,54,FOLLOW_54_in_define470); 
                    	        	if (state.failed) return retval;
                    	        	if ( (state.backtracking==0) ) stream_54.Add(string_literal25);
                    	        	value = string_literal25;


                    	        }
                    	        break;

                    	}

                    	char_literal26=(IToken)Match(input,52,FOLLOW_52_in_define473); 
                    	if (state.failed) return retval;
                    	if ( (state.backtracking==0) ) stream_52.Add(char_literal26);



                    	// AST REWRITE
                    	// elements:          ID, value
                    	// token labels:      value
                    	// rule labels:       retval
                    	// token list labels: 
                    	// rule list labels:  
                    	// wildcard labels: 
                    	if ( (state.backtracking == 0) )
                    	{
                    		retval.Tree = root_0;
                    		// value holds the matched token 53 or 54, so this stream is built from
                    		// that token.
                    		RewriteRuleTokenStream stream_value = new RewriteRuleTokenStream(adaptor, "token value", value);
                    		RewriteRuleSubtreeStream stream_retval = new RewriteRuleSubtreeStream(adaptor, "rule retval", retval!=null ? retval.Tree : null);

                    		root_0 = (CommonTree)adaptor.GetNilNode();
                    		{
                    		    {
                    		    CommonTree root_1 = (CommonTree)adaptor.GetNilNode();
                    		    // Builds (DEFINE_CONSTANT_NODE ID value). The root type matches
                    		    // alternative 1, and the second child is 53 or 54 instead of an
                    		    // INT.
                    		    root_1 = (CommonTree)adaptor.BecomeRoot((CommonTree)adaptor.Create(DEFINE_CONSTANT_NODE, "DEFINE_CONSTANT_NODE"), root_1);

                    		    adaptor.AddChild(root_1, stream_ID.NextNode());
                    		    adaptor.AddChild(root_1, stream_value.NextNode());

                    		    adaptor.AddChild(root_0, root_1);
                    		    }

                    		}

                    		retval.Tree = root_0;retval.Tree = root_0;}
                    }
                    break;
                case 3 :
                    {
                    	// Alternative 3 names a state condition: 49, 50, ID, then an expression
                    	// parsed by conditionalOrExpression, ending with 52.
                    	string_literal27=(IToken)Match(input,49,FOLLOW_49_in_define489); 
                    	if (state.failed) return retval;
                    	if ( (state.backtracking==0) ) stream_49.Add(string_literal27);

                    	string_literal28=(IToken)Match(input,50,FOLLOW_50_in_define491); 
                    	if (state.failed) return retval;
                    	if ( (state.backtracking==0) ) stream_50.Add(string_literal28);

                    	ID29=(IToken)Match(input,ID,FOLLOW_ID_in_define493); 
                    	if (state.failed) return retval;
                    	if ( (state.backtracking==0) ) stream_ID.Add(ID29);

                    	if ( (state.backtracking == 0) )
                    	{
                    	  // The name goes into LTLStatePropertyNames instead of GlobalConstNames,
                    	  // which keeps state conditions apart from constants in the shared
                    	  // tables.
                    	  LTLStatePropertyNames.Add(ID29); 
                    	}
                    	// The expression is parsed by a full sub-rule, so its subtree is collected
                    	// as a tree and not as a single token.
                    	PushFollow(FOLLOW_conditionalOrExpression_in_define497);
                    	conditionalOrExpression34 = conditionalOrExpression();
                    	state.followingStackPointer--;
                    	if (state.failed) return retval;
                    	if ( (state.backtracking==0) ) stream_conditionalOrExpression.Add(conditionalOrExpression34.Tree);
                    	char_literal30=(IToken)Match(input,52,FOLLOW_52_in_define499); 
                    	if (state.failed) return retval;
                    	if ( (state.backtracking==0) ) stream_52.Add(char_literal30);



                    	// AST REWRITE
                    	// elements:          conditionalOrExpression, ID
                    	// token labels:      
                    	// rule labels:       retval
                    	// token list labels: 
                    	// rule list labels:  
                    	// wildcard labels: 
                    	if ( (state.backtracking == 0) )
                    	{
                    		retval.Tree = root_0;
                    		RewriteRuleSubtreeStream stream_retval = new RewriteRuleSubtreeStream(adaptor, "rule retval", retval!=null ? retval.Tree : null);

                    		root_0 = (CommonTree)adaptor.GetNilNode();
                    		{
                    		    {
                    		    CommonTree root_1 = (CommonTree)adaptor.GetNilNode();
                    		    // Builds (DEFINE_NODE ID expr), using a different root type from
                    		    // the two constant forms so later passes can tell a state
                    		    // condition from a constant.
                    		    root_1 = (CommonTree)adaptor.BecomeRoot((CommonTree)adaptor.Create(DEFINE_NODE, "DEFINE_NODE"), root_1);

                    		    adaptor.AddChild(root_1, stream_ID.NextNode());
                    		    adaptor.AddChild(root_1, stream_conditionalOrExpression.NextTree());

                    		    adaptor.AddChild(root_0, root_1);
                    		    }

                    		}

                    		retval.Tree = root_0;retval.Tree = root_0;}
                    }
                    break;

            }
            // Stop marks the closing 52 of whichever alternative ran.
            retval.Stop = input.LT(-1);

            if ( (state.backtracking == 0) )
            {	retval.Tree = (CommonTree)adaptor.RulePostProcessing(root_0);
            	adaptor.SetTokenBoundaries(retval.Tree, (IToken) retval.Start, (IToken) retval.Stop);}
            // The paraphrase pushed on entry is popped here, after a completed, non-speculative
            // parse of the definition.
            if (  (state.backtracking == 0) )
            {
               paraphrases.Pop(); 
            }

        }
        catch( RecognitionException e )
        {
         
            // Errors inside any alternative, including the expression, are rethrown as
            // ParsingException with the token at fault.
            String msg = GetErrorMessage( e , tokenNames);
            
            throw new ParsingException(msg, e.Token);
            
        }
        finally 
    	{
            if ( state.backtracking > 0 ) 
            {
            	// The outcome is memoized under rule index 7, so a repeated speculative try at the
            	// same start index skips both the prediction and the matching.
            	Memoize(input, 7, define_StartIndex); 
            }
        }
        return retval;
    }
}

}
