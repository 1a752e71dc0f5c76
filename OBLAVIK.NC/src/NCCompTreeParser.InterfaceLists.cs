// $ANTLR 3.3 Nov 30, 2010 12:50:56 NCCompTree.g 2015-04-26 23:11:38

// The variable 'variable' is assigned but its value is never used.
#pragma warning disable 219
// Unreachable code detected.
#pragma warning disable 162


using System;
using Antlr.Runtime;
using IList 		= System.Collections.IList;
using ArrayList 	= System.Collections.ArrayList;
using Stack 		= Antlr.Runtime.Collections.StackList;

using IDictionary	= System.Collections.IDictionary;
using Hashtable 	= System.Collections.Hashtable;

using Antlr.Runtime.Tree;

using OBLAVIKTree	= OBLAVIK.Common.Classes.Expressions.ExpressionClass.Node;
using System.Collections.Generic;




public partial class NCCompTreeParser : Parser
{
#region Rules

    // $ANTLR start "interfaceExpr"
    // NCCompTree.g:100:1: interfaceExpr : ( provideExpr | usesExpr | provideListExpr | useListExpr );
    public NCCompTreeParser.interfaceExpr_return interfaceExpr() // throws RecognitionException [1]
    {   
        NCCompTreeParser.interfaceExpr_return retval = new NCCompTreeParser.interfaceExpr_return();
        retval.Start = input.LT(1);
        int interfaceExpr_StartIndex = input.Index();
        CommonTree root_0 = null;

        NCCompTreeParser.provideExpr_return provideExpr1 = default(NCCompTreeParser.provideExpr_return);

        NCCompTreeParser.usesExpr_return usesExpr2 = default(NCCompTreeParser.usesExpr_return);

        NCCompTreeParser.provideListExpr_return provideListExpr3 = default(NCCompTreeParser.provideListExpr_return);

        NCCompTreeParser.useListExpr_return useListExpr4 = default(NCCompTreeParser.useListExpr_return);



        try 
    	{
    	    // While a speculative parse is running, a rule already tried at this token position
    	    // under memo index 3 is not parsed again. The runtime's memo lookup either moves the
    	    // input past the earlier match or marks the attempt failed, and the method returns the
    	    // empty result.
    	    if ( (state.backtracking > 0) && AlreadyParsedRule(input, 3) ) 
    	    {
    	    	return retval; 
    	    }
            // NCCompTree.g:101:2: ( provideExpr | usesExpr | provideListExpr | useListExpr )
            int alt8 = 4;
            // The choice between the four forms is made by peeking, with nothing consumed: LA(1)
            // is the next token type and LA(2) the one after it.
            int LA8_0 = input.LA(1);

            // Token 68 is the keyword that provideListExpr matches first, and it also starts
            // provideExpr, so one token cannot decide between them and the second token is read.
            if ( (LA8_0 == 68) )
            {
                int LA8_1 = input.LA(2);

                // A following 70 (the keyword interfaceDefExpr matches first) selects provideExpr,
                // and a following 64 (the '{' of provideListExpr) selects the list form. Example:
                // 68,70 gives alt8 = 1; 68,64 gives alt8 = 3.
                if ( (LA8_1 == 70) )
                {
                    alt8 = 1;
                }
                else if ( (LA8_1 == 64) )
                {
                    alt8 = 3;
                }
                else 
                {
                    // Inside a speculative parse a mismatch is not an error. The failed flag is
                    // set and the partial result is returned so the enclosing attempt can try
                    // another path; only a real parse throws.
                    if ( state.backtracking > 0 ) {state.failed = true; return retval;}
                    NoViableAltException nvae_d8s1 =
                        new NoViableAltException("", 8, 1, input);

                    throw nvae_d8s1;
                }
            }
            else if ( (LA8_0 == 69) )
            {
                // Token 69 is the keyword useListExpr matches first. The same second-token test
                // splits usesExpr (alt 2, followed by 70) from useListExpr (alt 4, followed by
                // 64).
                int LA8_2 = input.LA(2);

                if ( (LA8_2 == 70) )
                {
                    alt8 = 2;
                }
                else if ( (LA8_2 == 64) )
                {
                    alt8 = 4;
                }
                else 
                {
                    if ( state.backtracking > 0 ) {state.failed = true; return retval;}
                    NoViableAltException nvae_d8s2 =
                        new NoViableAltException("", 8, 2, input);

                    throw nvae_d8s2;
                }
            }
            else 
            {
                // A first token other than 68 or 69 fits none of the four forms, so the rule fails
                // before any sub-rule is called.
                if ( state.backtracking > 0 ) {state.failed = true; return retval;}
                NoViableAltException nvae_d8s0 =
                    new NoViableAltException("", 8, 0, input);

                throw nvae_d8s0;
            }
            // Every branch has the same shape: start an empty nil root, call the chosen sub-rule,
            // and hang its tree under that root.
            switch (alt8) 
            {
                case 1 :
                    // NCCompTree.g:101:4: provideExpr
                    {
                    	// A nil node is a childless placeholder. With exactly one child added, the
                    	// post-processing at the end returns that child instead, so interfaceExpr
                    	// yields the sub-rule's tree with no extra level.
                    	root_0 = (CommonTree)adaptor.GetNilNode();

                    	// Pushes the follow set for this call site for the runtime's error
                    	// handling. The decrement right after the call pops it, and the push and
                    	// pop must stay paired or the follow stack drifts.
                    	PushFollow(FOLLOW_provideExpr_in_interfaceExpr431);
                    	provideExpr1 = provideExpr();
                    	state.followingStackPointer--;
                    	// A sub-rule that failed during backtracking returns with the flag set.
                    	// The failure is passed straight up without building anything.
                    	if (state.failed) return retval;
                    	// Trees are built only in the real parse, at backtracking level 0;
                    	// speculative passes only check that the tokens fit.
                    	if ( state.backtracking == 0 ) adaptor.AddChild(root_0, provideExpr1.Tree);

                    }
                    break;
                case 2 :
                    // NCCompTree.g:102:4: usesExpr
                    {
                    	root_0 = (CommonTree)adaptor.GetNilNode();

                    	PushFollow(FOLLOW_usesExpr_in_interfaceExpr433);
                    	usesExpr2 = usesExpr();
                    	state.followingStackPointer--;
                    	if (state.failed) return retval;
                    	if ( state.backtracking == 0 ) adaptor.AddChild(root_0, usesExpr2.Tree);

                    }
                    break;
                case 3 :
                    // NCCompTree.g:103:4: provideListExpr
                    {
                    	root_0 = (CommonTree)adaptor.GetNilNode();

                    	PushFollow(FOLLOW_provideListExpr_in_interfaceExpr435);
                    	provideListExpr3 = provideListExpr();
                    	state.followingStackPointer--;
                    	if (state.failed) return retval;
                    	if ( state.backtracking == 0 ) adaptor.AddChild(root_0, provideListExpr3.Tree);

                    }
                    break;
                case 4 :
                    // NCCompTree.g:104:4: useListExpr
                    {
                    	root_0 = (CommonTree)adaptor.GetNilNode();

                    	PushFollow(FOLLOW_useListExpr_in_interfaceExpr437);
                    	useListExpr4 = useListExpr();
                    	state.followingStackPointer--;
                    	if (state.failed) return retval;
                    	if ( state.backtracking == 0 ) adaptor.AddChild(root_0, useListExpr4.Tree);

                    }
                    break;

            }
            // LT(-1) is the last token consumed, so Start through Stop spans exactly the tokens
            // this rule matched.
            retval.Stop = input.LT(-1);

            if ( state.backtracking == 0 )
            {
    			retval.Tree = (CommonTree)adaptor.RulePostProcessing(root_0);
    			// Stores the covered token range on the returned node so later stages can map the
    			// node back to its source tokens.
    			adaptor.SetTokenBoundaries(retval.Tree, (IToken) retval.Start, (IToken) retval.Stop);
    		}
        }

              

            catch (RecognitionException re) 
    	{
    	    // A recognition error raised here is not recovered from. The message is formatted with
    	    // the token names and rethrown as NCParsingException, prefixed by a newline and
    	    // carrying FileName, so the parse stops at the first such error.
    	    string errorMessage = GetErrorMessage(re, tokenNames);
    	    throw new OBLAVIK.NC.LTS.NCException.NCParsingException("\n" + errorMessage, FileName);
        }

            finally 
    	{
            // Only speculative runs store a memo entry, keyed by rule index 3 and the start index
            // taken on entry. This index must stay equal to the one passed to AlreadyParsedRule
            // above, or the stored result is never found.
            if ( state.backtracking > 0 ) 
            {
            	Memoize(input, 3, interfaceExpr_StartIndex); 
            }
        }
        return retval;
    }
    // $ANTLR end "interfaceExpr"


    // $ANTLR start "provideListExpr"
    // NCCompTree.g:109:1: provideListExpr : 'provide' '{' ( interfaceDefExpr )+ '}' -> ^( PROVIDE_LIST_NODE ( interfaceDefExpr )+ ) ;
    public NCCompTreeParser.provideListExpr_return provideListExpr() // throws RecognitionException [1]
    {   
        // Parses a brace-enclosed list of one or more interfaceDefExpr entries after keyword 68
        // and wraps them in a single PROVIDE_LIST_NODE. It uses the same result, memo and error
        // pattern as interfaceExpr, with memo index 4.
        NCCompTreeParser.provideListExpr_return retval = new NCCompTreeParser.provideListExpr_return();
        retval.Start = input.LT(1);
        int provideListExpr_StartIndex = input.Index();
        CommonTree root_0 = null;

        IToken string_literal5 = null;
        IToken char_literal6 = null;
        IToken char_literal8 = null;
        NCCompTreeParser.interfaceDefExpr_return interfaceDefExpr7 = default(NCCompTreeParser.interfaceDefExpr_return);


        CommonTree string_literal5_tree=null;
        CommonTree char_literal6_tree=null;
        CommonTree char_literal8_tree=null;
        // These token streams collect the matched keyword and braces, but the rewrite below reads
        // only the subtree stream. As a result, the keyword and braces do not appear in the
        // resulting tree.
        RewriteRuleTokenStream stream_68 = new RewriteRuleTokenStream(adaptor,"token 68");
        RewriteRuleTokenStream stream_64 = new RewriteRuleTokenStream(adaptor,"token 64");
        RewriteRuleTokenStream stream_65 = new RewriteRuleTokenStream(adaptor,"token 65");
        // Collects each entry's tree in parse order; these trees become the children of
        // PROVIDE_LIST_NODE.
        RewriteRuleSubtreeStream stream_interfaceDefExpr = new RewriteRuleSubtreeStream(adaptor,"rule interfaceDefExpr");
        try 
    	{
    	    if ( (state.backtracking > 0) && AlreadyParsedRule(input, 4) ) 
    	    {
    	    	return retval; 
    	    }
            // NCCompTree.g:110:2: ( 'provide' '{' ( interfaceDefExpr )+ '}' -> ^( PROVIDE_LIST_NODE ( interfaceDefExpr )+ ) )
            // NCCompTree.g:110:4: 'provide' '{' ( interfaceDefExpr )+ '}'
            {
            	// Match consumes the expected token or, during backtracking, sets the failed flag.
            	// The tokens must come in this order: 68, then 64 ('{').
            	string_literal5=(IToken)Match(input,68,FOLLOW_68_in_provideListExpr449); if (state.failed) return retval; 
            	if ( state.backtracking == 0 ) stream_68.Add(string_literal5);

            	char_literal6=(IToken)Match(input,64,FOLLOW_64_in_provideListExpr451); if (state.failed) return retval; 
            	if ( state.backtracking == 0 ) stream_64.Add(char_literal6);

            	// NCCompTree.g:110:18: ( interfaceDefExpr )+
            	int cnt9 = 0;
            	// A one-or-more loop. Each pass peeks at one token: 70 means another entry
            	// follows, and anything else ends the loop, but only once at least one entry has
            	// been parsed.
            	do 
            	{
            	    int alt9 = 2;
            	    int LA9_0 = input.LA(1);

            	    if ( (LA9_0 == 70) )
            	    {
            	        alt9 = 1;
            	    }


            	    switch (alt9) 
            		{
            			case 1 :
            			    // NCCompTree.g:110:19: interfaceDefExpr
            			    {
            			    	PushFollow(FOLLOW_interfaceDefExpr_in_provideListExpr457);
            			    	interfaceDefExpr7 = interfaceDefExpr();
            			    	state.followingStackPointer--;
            			    	if (state.failed) return retval;
            			    	if ( state.backtracking == 0 ) stream_interfaceDefExpr.Add(interfaceDefExpr7.Tree);

            			    }
            			    break;

            			default:
            			    // Example: for entries A and B, two passes leave cnt9 = 2, and the
            			    // third peek sees 65 ('}') and exits. An empty body gives cnt9 = 0 at
            			    // the first peek, which raises EarlyExitException, or only sets the
            			    // failed flag when backtracking.
            			    if ( cnt9 >= 1 ) goto loop9;
            		    	if ( state.backtracking > 0 ) {state.failed = true; return retval;}
            	            EarlyExitException eee =
            	                new EarlyExitException(9, input);
            	            throw eee;
            	    }
            	    cnt9++;
            	} while (true);

            	loop9:
            		;	// Stops C# compiler whinging that label 'loop9' has no statements

            	// The closing brace (65) must follow the last entry; any other token here is a
            	// mismatch.
            	char_literal8=(IToken)Match(input,65,FOLLOW_65_in_provideListExpr461); if (state.failed) return retval; 
            	if ( state.backtracking == 0 ) stream_65.Add(char_literal8);



            	// AST REWRITE
            	// elements:          interfaceDefExpr
            	// token labels:      
            	// rule labels:       retval
            	// token list labels: 
            	// rule list labels:  
            	// wildcard labels: 
            	if ( state.backtracking == 0 )
            	{
            	// Outside backtracking, the tree is rebuilt from the collected streams rather than
            	// from the tokens as they were matched.
            	retval.Tree = root_0;
            	RewriteRuleSubtreeStream stream_retval = new RewriteRuleSubtreeStream(adaptor, "rule retval", retval!=null ? (CommonTree)retval.Tree : null);

            	root_0 = (CommonTree)adaptor.GetNilNode();
            	// 111:2: -> ^( PROVIDE_LIST_NODE ( interfaceDefExpr )+ )
            	{
            	    // NCCompTree.g:111:5: ^( PROVIDE_LIST_NODE ( interfaceDefExpr )+ )
            	    {
            	    CommonTree root_1 = (CommonTree)adaptor.GetNilNode();
            	    // BecomeRoot makes the new PROVIDE_LIST_NODE the root in place of the empty
            	    // nil node, giving one real node to attach the entries to.
            	    root_1 = (CommonTree)adaptor.BecomeRoot((CommonTree)adaptor.Create(PROVIDE_LIST_NODE, "PROVIDE_LIST_NODE"), root_1);

            	    // The one-or-more rewrite needs at least one collected entry. The parse loop
            	    // above already requires one, so this throws only if the stream holds nothing.
            	    if ( !(stream_interfaceDefExpr.HasNext()) ) {
            	        throw new RewriteEarlyExitException();
            	    }
            	    // Adds every collected entry in parse order. Example: entries A and B give
            	    // PROVIDE_LIST_NODE with children A-tree, B-tree.
            	    while ( stream_interfaceDefExpr.HasNext() )
            	    {
            	        adaptor.AddChild(root_1, stream_interfaceDefExpr.NextTree());

            	    }
            	    // Rewinds the stream's cursor after it has been drained.
            	    stream_interfaceDefExpr.Reset();

            	    // root_0 stays a nil node with one child, so RulePostProcessing below returns
            	    // PROVIDE_LIST_NODE itself.
            	    adaptor.AddChild(root_0, root_1);
            	    }

            	}

            	retval.Tree = root_0;retval.Tree = root_0;}
            }

            retval.Stop = input.LT(-1);

            if ( state.backtracking == 0 )
            {
    			retval.Tree = (CommonTree)adaptor.RulePostProcessing(root_0);
    			adaptor.SetTokenBoundaries(retval.Tree, (IToken) retval.Start, (IToken) retval.Stop);
    		}
        }

              

            catch (RecognitionException re) 
    	{
    	    string errorMessage = GetErrorMessage(re, tokenNames);
    	    throw new OBLAVIK.NC.LTS.NCException.NCParsingException("\n" + errorMessage, FileName);
        }

            finally 
    	{
            if ( state.backtracking > 0 ) 
            {
            	// The memo entry uses index 4, which must match the index passed to
            	// AlreadyParsedRule at the top of this method.
            	Memoize(input, 4, provideListExpr_StartIndex); 
            }
        }
        return retval;
    }
    // $ANTLR end "provideListExpr"


    // $ANTLR start "useListExpr"
    // NCCompTree.g:114:1: useListExpr : 'use' '{' ( interfaceDefExpr )+ '}' -> ^( USE_LIST_NODE ( interfaceDefExpr )+ ) ;
    public NCCompTreeParser.useListExpr_return useListExpr() // throws RecognitionException [1]
    {   
        // Mirrors provideListExpr but starts with keyword 69 and wraps the entries in
        // USE_LIST_NODE. It uses memo index 5.
        NCCompTreeParser.useListExpr_return retval = new NCCompTreeParser.useListExpr_return();
        retval.Start = input.LT(1);
        int useListExpr_StartIndex = input.Index();
        CommonTree root_0 = null;

        IToken string_literal9 = null;
        IToken char_literal10 = null;
        IToken char_literal12 = null;
        NCCompTreeParser.interfaceDefExpr_return interfaceDefExpr11 = default(NCCompTreeParser.interfaceDefExpr_return);


        CommonTree string_literal9_tree=null;
        CommonTree char_literal10_tree=null;
        CommonTree char_literal12_tree=null;
        RewriteRuleTokenStream stream_69 = new RewriteRuleTokenStream(adaptor,"token 69");
        RewriteRuleTokenStream stream_64 = new RewriteRuleTokenStream(adaptor,"token 64");
        RewriteRuleTokenStream stream_65 = new RewriteRuleTokenStream(adaptor,"token 65");
        RewriteRuleSubtreeStream stream_interfaceDefExpr = new RewriteRuleSubtreeStream(adaptor,"rule interfaceDefExpr");
        try 
    	{
    	    if ( (state.backtracking > 0) && AlreadyParsedRule(input, 5) ) 
    	    {
    	    	return retval; 
    	    }
            // NCCompTree.g:115:2: ( 'use' '{' ( interfaceDefExpr )+ '}' -> ^( USE_LIST_NODE ( interfaceDefExpr )+ ) )
            // NCCompTree.g:115:4: 'use' '{' ( interfaceDefExpr )+ '}'
            {
            	string_literal9=(IToken)Match(input,69,FOLLOW_69_in_useListExpr482); if (state.failed) return retval; 
            	if ( state.backtracking == 0 ) stream_69.Add(string_literal9);

            	char_literal10=(IToken)Match(input,64,FOLLOW_64_in_useListExpr484); if (state.failed) return retval; 
            	if ( state.backtracking == 0 ) stream_64.Add(char_literal10);

            	// NCCompTree.g:115:14: ( interfaceDefExpr )+
            	int cnt10 = 0;
            	// The same one-or-more loop as in provideListExpr: 70 continues, and anything else
            	// exits only after at least one entry; an empty body fails.
            	do 
            	{
            	    int alt10 = 2;
            	    int LA10_0 = input.LA(1);

            	    if ( (LA10_0 == 70) )
            	    {
            	        alt10 = 1;
            	    }


            	    switch (alt10) 
            		{
            			case 1 :
            			    // NCCompTree.g:115:15: interfaceDefExpr
            			    {
            			    	PushFollow(FOLLOW_interfaceDefExpr_in_useListExpr490);
            			    	interfaceDefExpr11 = interfaceDefExpr();
            			    	state.followingStackPointer--;
            			    	if (state.failed) return retval;
            			    	if ( state.backtracking == 0 ) stream_interfaceDefExpr.Add(interfaceDefExpr11.Tree);

            			    }
            			    break;

            			default:
            			    if ( cnt10 >= 1 ) goto loop10;
            		    	if ( state.backtracking > 0 ) {state.failed = true; return retval;}
            	            EarlyExitException eee =
            	                new EarlyExitException(10, input);
            	            throw eee;
            	    }
            	    cnt10++;
            	} while (true);

            	loop10:
            		;	// Stops C# compiler whinging that label 'loop10' has no statements

            	char_literal12=(IToken)Match(input,65,FOLLOW_65_in_useListExpr494); if (state.failed) return retval; 
            	if ( state.backtracking == 0 ) stream_65.Add(char_literal12);



            	// AST REWRITE
            	// elements:          interfaceDefExpr
            	// token labels:      
            	// rule labels:       retval
            	// token list labels: 
            	// rule list labels:  
            	// wildcard labels: 
            	if ( state.backtracking == 0 )
            	{
            	retval.Tree = root_0;
            	RewriteRuleSubtreeStream stream_retval = new RewriteRuleSubtreeStream(adaptor, "rule retval", retval!=null ? (CommonTree)retval.Tree : null);

            	root_0 = (CommonTree)adaptor.GetNilNode();
            	// 116:2: -> ^( USE_LIST_NODE ( interfaceDefExpr )+ )
            	{
            	    // NCCompTree.g:116:5: ^( USE_LIST_NODE ( interfaceDefExpr )+ )
            	    {
            	    CommonTree root_1 = (CommonTree)adaptor.GetNilNode();
            	    // Builds USE_LIST_NODE with every interfaceDefExpr tree as a child in order;
            	    // the keyword and braces are left out of the tree.
            	    root_1 = (CommonTree)adaptor.BecomeRoot((CommonTree)adaptor.Create(USE_LIST_NODE, "USE_LIST_NODE"), root_1);

            	    if ( !(stream_interfaceDefExpr.HasNext()) ) {
            	        throw new RewriteEarlyExitException();
            	    }
            	    while ( stream_interfaceDefExpr.HasNext() )
            	    {
            	        adaptor.AddChild(root_1, stream_interfaceDefExpr.NextTree());

            	    }
            	    stream_interfaceDefExpr.Reset();

            	    adaptor.AddChild(root_0, root_1);
            	    }

            	}

            	retval.Tree = root_0;retval.Tree = root_0;}
            }

            retval.Stop = input.LT(-1);

            if ( state.backtracking == 0 )
            {
    			retval.Tree = (CommonTree)adaptor.RulePostProcessing(root_0);
    			adaptor.SetTokenBoundaries(retval.Tree, (IToken) retval.Start, (IToken) retval.Stop);
    		}
        }

              

            catch (RecognitionException re) 
    	{
    	    string errorMessage = GetErrorMessage(re, tokenNames);
    	    throw new OBLAVIK.NC.LTS.NCException.NCParsingException("\n" + errorMessage, FileName);
        }

            finally 
    	{
            if ( state.backtracking > 0 ) 
            {
            	// The memo entry uses index 5, paired with AlreadyParsedRule at the top of this
            	// method.
            	Memoize(input, 5, useListExpr_StartIndex); 
            }
        }
        return retval;
    }
    // $ANTLR end "useListExpr"


    // $ANTLR start "interfaceDefExpr"
    // NCCompTree.g:119:1: interfaceDefExpr : 'interface' v1= VAR ( '<' i1= interfaceArgExpr ( ',' i2+= interfaceArgExpr )* '>' )? ( '=' v2= VAR )? '.' -> ^( INTERFACE_NODE $v1 ( $i1)? ( $i2)* ( $v2)? ) ;
    public NCCompTreeParser.interfaceDefExpr_return interfaceDefExpr() // throws RecognitionException [1]
    {   
        // Parses one entry: keyword 70, a VAR name, an optional clause of '<' (71) and arguments
        // separated by ',' (72) closed by '>' (73), an optional '=' (74) VAR, and a closing '.'
        // (75). The entry becomes one INTERFACE_NODE. It uses memo index 6.
        NCCompTreeParser.interfaceDefExpr_return retval = new NCCompTreeParser.interfaceDefExpr_return();
        retval.Start = input.LT(1);
        int interfaceDefExpr_StartIndex = input.Index();
        CommonTree root_0 = null;

        IToken string_literal13 = null;
        IToken VAR14 = null;
        IToken char_literal15 = null;
        IToken char_literal17 = null;
        IToken char_literal19 = null;
        IToken char_literal20 = null;
        IToken VAR21 = null;
        IToken char_literal21 = null;
        // Holds only the arguments after the first one. It stays null when there is no comma, and
        // the rewrite then adds no $i2 children.
        IList list_i2 = null;
        NCCompTreeParser.interfaceArgExpr_return interfaceArgExpr16 = default(NCCompTreeParser.interfaceArgExpr_return);

        NCCompTreeParser.interfaceArgExpr_return interfaceArgExpr18 = default(NCCompTreeParser.interfaceArgExpr_return);


        CommonTree string_literal13_tree=null;
        CommonTree VAR14_tree=null;
        CommonTree char_literal15_tree=null;
        CommonTree char_literal17_tree=null;
        CommonTree char_literal19_tree=null;
        CommonTree char_literal20_tree=null;
        CommonTree char_literal21_tree=null;
        // stream_VAR receives both names, but the rewrite reads the labelled streams stream_v1 and
        // stream_v2 instead. Those keep the required name and the optional second name apart.
        RewriteRuleTokenStream stream_VAR = new RewriteRuleTokenStream(adaptor,"token VAR");
        RewriteRuleTokenStream stream_70 = new RewriteRuleTokenStream(adaptor,"token 70");
        RewriteRuleTokenStream stream_71 = new RewriteRuleTokenStream(adaptor,"token 71");
        RewriteRuleTokenStream stream_72 = new RewriteRuleTokenStream(adaptor,"token 72");
        RewriteRuleTokenStream stream_73 = new RewriteRuleTokenStream(adaptor,"token 73");
        RewriteRuleTokenStream stream_74 = new RewriteRuleTokenStream(adaptor,"token 74");
        RewriteRuleTokenStream stream_75 = new RewriteRuleTokenStream(adaptor,"token 75");
        RewriteRuleSubtreeStream stream_interfaceArgExpr = new RewriteRuleSubtreeStream(adaptor,"rule interfaceArgExpr");
        try 
    	{
    	    if ( (state.backtracking > 0) && AlreadyParsedRule(input, 6) ) 
    	    {
    	    	return retval; 
    	    }
            // NCCompTree.g:120:2: ( 'interface' v1= VAR ( '<' i1= interfaceArgExpr ( ',' i2+= interfaceArgExpr )* '>' )? ( '=' v2= VAR )? '.' -> ^( INTERFACE_NODE $v1 ( $i1)? ( $i2)* ( $v2)? ) )
            // NCCompTree.g:120:4: 'interface' v1= VAR ( '<' i1= interfaceArgExpr ( ',' i2+= interfaceArgExpr )* '>' )? ( '=' v2= VAR )? '.'
            {
            	string_literal13=(IToken)Match(input,70,FOLLOW_70_in_interfaceDefExpr515); if (state.failed) return retval; 
            	if ( state.backtracking == 0 ) stream_70.Add(string_literal13);

            	// The name after the keyword is required; it always becomes the first child of
            	// INTERFACE_NODE.
            	VAR14=(IToken)Match(input,VAR,FOLLOW_VAR_in_interfaceDefExpr519); if (state.failed) return retval; 
            	if ( state.backtracking == 0 ) stream_VAR.Add(VAR14);

            	// NCCompTree.g:120:20: ( '<' i1= interfaceArgExpr ( ',' i2+= interfaceArgExpr )* '>' )?
            	int alt12 = 2;
            	int LA12_0 = input.LA(1);

            	// The argument clause is taken only when the next token is '<' (71); otherwise the
            	// whole clause is skipped.
            	if ( (LA12_0 == 71) )
            	{
            	    alt12 = 1;
            	}
            	switch (alt12) 
            	{
            	    case 1 :
            	        // NCCompTree.g:120:21: '<' i1= interfaceArgExpr ( ',' i2+= interfaceArgExpr )* '>'
            	        {
            	        	char_literal15=(IToken)Match(input,71,FOLLOW_71_in_interfaceDefExpr522); if (state.failed) return retval; 
            	        	if ( state.backtracking == 0 ) stream_71.Add(char_literal15);

            	        	PushFollow(FOLLOW_interfaceArgExpr_in_interfaceDefExpr525);
            	        	// Once '<' is present, the first argument is required, and it reaches
            	        	// the rewrite as $i1 through interfaceArgExpr16.
            	        	interfaceArgExpr16 = interfaceArgExpr();
            	        	state.followingStackPointer--;
            	        	if (state.failed) return retval;
            	        	if ( state.backtracking == 0 ) stream_interfaceArgExpr.Add(interfaceArgExpr16.Tree);
            	        	// NCCompTree.g:120:42: ( ',' i2+= interfaceArgExpr )*
            	        	do 
            	        	{
            	        	    int alt11 = 2;
            	        	    int LA11_0 = input.LA(1);

            	        	    // Each ',' (72) brings one more argument. The loop has no count
            	        	    // check, so zero extra arguments are allowed and any other token
            	        	    // ends it.
            	        	    if ( (LA11_0 == 72) )
            	        	    {
            	        	        alt11 = 1;
            	        	    }


            	        	    switch (alt11) 
            	        		{
            	        			case 1 :
            	        			    // NCCompTree.g:120:43: ',' i2+= interfaceArgExpr
            	        			    {
            	        			    	char_literal17=(IToken)Match(input,72,FOLLOW_72_in_interfaceDefExpr528); if (state.failed) return retval; 
            	        			    	if ( state.backtracking == 0 ) stream_72.Add(char_literal17);

            	        			    	PushFollow(FOLLOW_interfaceArgExpr_in_interfaceDefExpr532);
            	        			    	interfaceArgExpr18 = interfaceArgExpr();
            	        			    	state.followingStackPointer--;
            	        			    	if (state.failed) return retval;
            	        			    	if ( state.backtracking == 0 ) stream_interfaceArgExpr.Add(interfaceArgExpr18.Tree);
            	        			    	// The list is created lazily on the first extra
            	        			    	// argument.
            	        			    	if (list_i2 == null) list_i2 = new ArrayList();
            	        			    	// Besides going into stream_interfaceArgExpr, each
            	        			    	// extra argument tree is kept in list_i2, which is the
            	        			    	// source the rewrite uses for $i2.
            	        			    	list_i2.Add(interfaceArgExpr18.Tree);

            	        			    }
            	        			    break;

            	        			default:
            	        			    goto loop11;
            	        	    }
            	        	} while (true);

            	        	loop11:
            	        		;	// Stops C# compiler whinging that label 'loop11' has no statements

            	        	// The closing '>' (73) is required after the last argument.
            	        	char_literal19=(IToken)Match(input,73,FOLLOW_73_in_interfaceDefExpr536); if (state.failed) return retval; 
            	        	if ( state.backtracking == 0 ) stream_73.Add(char_literal19);


            	        }
            	        break;

            	}

            	// NCCompTree.g:120:70: ( '=' v2= VAR )?
            	int alt13 = 2;
            	int LA13_0 = input.LA(1);

            	// The second name is taken only when '=' (74) comes next, and a VAR must then
            	// follow it.
            	if ( (LA13_0 == 74) )
            	{
            	    alt13 = 1;
            	}
            	switch (alt13) 
            	{
            	    case 1 :
            	        // NCCompTree.g:120:71: '=' v2= VAR
            	        {
            	        	char_literal20=(IToken)Match(input,74,FOLLOW_74_in_interfaceDefExpr541); if (state.failed) return retval; 
            	        	if ( state.backtracking == 0 ) stream_74.Add(char_literal20);

            	        	VAR21=(IToken)Match(input,VAR,FOLLOW_VAR_in_interfaceDefExpr545); if (state.failed) return retval; 
            	        	if ( state.backtracking == 0 ) stream_VAR.Add(VAR21);


            	        }
            	        break;

            	}

            	// Every entry must end with '.' (75). The list loops in provideListExpr and
            	// useListExpr then peek for 70 to start the next entry.
            	char_literal21=(IToken)Match(input,75,FOLLOW_75_in_interfaceDefExpr549); if (state.failed) return retval; 
            	if ( state.backtracking == 0 ) stream_75.Add(char_literal21);



            	// AST REWRITE
            	// elements:          v1, i1, i2, v2
            	// token labels:      v1, v2
            	// rule labels:       retval, i1
            	// token list labels: 
            	// rule list labels:  i2
            	// wildcard labels: 
            	if ( state.backtracking == 0 )
            	{
            	retval.Tree = root_0;
            	// stream_v1 wraps the first name. stream_v2 wraps VAR21, which is still null when
            	// no '=' clause was parsed, so it then has no element.
            	RewriteRuleTokenStream stream_v1 = new RewriteRuleTokenStream(adaptor, "token v1", VAR14);
            	RewriteRuleTokenStream stream_v2 = new RewriteRuleTokenStream(adaptor, "token v2", VAR21);
            	RewriteRuleSubtreeStream stream_retval = new RewriteRuleSubtreeStream(adaptor, "rule retval", retval!=null ? (CommonTree)retval.Tree : null);
            	// stream_i1 gets the first argument's tree only when the '<' clause was parsed;
            	// otherwise interfaceArgExpr16 keeps its default.
            	RewriteRuleSubtreeStream stream_i1 = new RewriteRuleSubtreeStream(adaptor, "rule i1", interfaceArgExpr16 != null ? (CommonTree)interfaceArgExpr16.Tree : null);
            	RewriteRuleSubtreeStream stream_i2 = new RewriteRuleSubtreeStream(adaptor, "token i2", list_i2);
            	root_0 = (CommonTree)adaptor.GetNilNode();
            	// 121:3: -> ^( INTERFACE_NODE $v1 ( $i1)? ( $i2)* ( $v2)? )
            	{
            	    // NCCompTree.g:121:6: ^( INTERFACE_NODE $v1 ( $i1)? ( $i2)* ( $v2)? )
            	    {
            	    CommonTree root_1 = (CommonTree)adaptor.GetNilNode();
            	    root_1 = (CommonTree)adaptor.BecomeRoot((CommonTree)adaptor.Create(INTERFACE_NODE, "INTERFACE_NODE"), root_1);

            	    // Children are added in fixed order: name, first argument, remaining
            	    // arguments, second name. Their positions shift with the optional parts, so
            	    // only the first child has a fixed meaning.
            	    adaptor.AddChild(root_1, stream_v1.NextNode());
            	    // NCCompTree.g:121:23: ( $i1)?
            	    if ( stream_i1.HasNext() )
            	    {
            	        // Example: interface Foo<a, b> = Bar. gives INTERFACE_NODE(Foo, a-tree,
            	        // b-tree, Bar), while interface Foo. gives INTERFACE_NODE(Foo) alone.
            	        adaptor.AddChild(root_1, stream_i1.NextTree());

            	    }
            	    stream_i1.Reset();
            	    // NCCompTree.g:121:27: ( $i2)*
            	    while ( stream_i2.HasNext() )
            	    {
            	        adaptor.AddChild(root_1, stream_i2.NextTree());

            	    }
            	    stream_i2.Reset();
            	    // NCCompTree.g:121:31: ( $v2)?
            	    if ( stream_v2.HasNext() )
            	    {
            	        // The second name, when present, is always the last child.
            	        adaptor.AddChild(root_1, stream_v2.NextNode());

            	    }
            	    stream_v2.Reset();

            	    // root_0 holds only INTERFACE_NODE, so post-processing returns that node
            	    // directly to the list rule that called this method.
            	    adaptor.AddChild(root_0, root_1);
            	    }

            	}

            	retval.Tree = root_0;retval.Tree = root_0;}
            }

            retval.Stop = input.LT(-1);

            if ( state.backtracking == 0 )
            {
    			retval.Tree = (CommonTree)adaptor.RulePostProcessing(root_0);
    			adaptor.SetTokenBoundaries(retval.Tree, (IToken) retval.Start, (IToken) retval.Stop);
    		}
        }

              

            catch (RecognitionException re) 
    	{
    	    string errorMessage = GetErrorMessage(re, tokenNames);
    	    throw new OBLAVIK.NC.LTS.NCException.NCParsingException("\n" + errorMessage, FileName);
        }

            finally 
    	{
            if ( state.backtracking > 0 ) 
            {
            	// The memo entry uses index 6, paired with AlreadyParsedRule at the top of this
            	// method. It lets a speculative re-entry at the same position skip reparsing the
            	// entry.
            	Memoize(input, 6, interfaceDefExpr_StartIndex); 
            }
        }
        return retval;
    }
    // $ANTLR end "interfaceDefExpr"

#endregion Rules
}
