/*
 * Parses two kinds of declaration into trees: an alphabet declaration that pairs an ID with a list
 * of event names, and a define statement that binds an ID either to a constant value or to a
 * condition expression. Both methods match tokens in order against the input and collect the
 * matched tokens and sub-rule trees into rewrite streams. Outside backtracking, they then build a
 * rewritten tree rooted at a node that has no source token. While speculating, each method
 * memoizes its outcome under its own rule index (6 and 7), so a repeated attempt at the same input
 * position can return early. Define also records each declared name in GlobalConstNames or
 * LTLStatePropertyNames, and both methods turn recognition errors into ParsingException.
 */
namespace OBLAVIK.ModelChecking.CSP {
  using System;
  using Antlr.Runtime;
  using IDictionary 	= System.Collections.IDictionary;
  using Hashtable 		= System.Collections.Hashtable;
  using ArrayList 		= System.Collections.ArrayList;
  using Stack 			= Antlr.Runtime.Collections.StackList;

  using IList 		= System.Collections.IList;
  using Antlr.Runtime.Tree;

  public partial class CSPTreeParser : Parser {

    // $ANTLR start "alphabet"
    public CSPTreeParser.alphabet_return alphabet() // throws RecognitionException [1]
    {   
        // Matches token 50, token 72, an ID, token 73 and one eventName, then any number of
        // further eventNames each preceded by token 71, and finally tokens 74 and 49. It returns a
        // tree rooted at ALPHABET_NOTE. For example, ID A with event names e1 and e2 yields
        // (ALPHABET_NOTE A e1 e2). The separator and bracket tokens are collected but left out of
        // the tree.
        CSPTreeParser.alphabet_return retval = new CSPTreeParser.alphabet_return();
        retval.Start = input.LT(1);
        // The start position is kept for Memoize in the finally block, which records the outcome
        // of rule 6 at this index.
        int alphabet_StartIndex = input.Index();
        CommonTree root_0 = null;

        IToken string_literal66 = null;
        IToken string_literal67 = null;
        IToken ID68 = null;
        IToken char_literal69 = null;
        IToken char_literal71 = null;
        IToken char_literal73 = null;
        IToken char_literal74 = null;
        CSPTreeParser.eventName_return eventName70 = default(CSPTreeParser.eventName_return);

        CSPTreeParser.eventName_return eventName72 = default(CSPTreeParser.eventName_return);


        // Each rewrite stream buffers one kind of matched element so that the rewrite below can
        // pull them in order; only the ID and eventName streams are read there.
        RewriteRuleTokenStream stream_49 = new RewriteRuleTokenStream(adaptor,"token 49");
        RewriteRuleTokenStream stream_ID = new RewriteRuleTokenStream(adaptor,"token ID");
        RewriteRuleTokenStream stream_71 = new RewriteRuleTokenStream(adaptor,"token 71");
        RewriteRuleTokenStream stream_72 = new RewriteRuleTokenStream(adaptor,"token 72");
        RewriteRuleTokenStream stream_73 = new RewriteRuleTokenStream(adaptor,"token 73");
        RewriteRuleTokenStream stream_74 = new RewriteRuleTokenStream(adaptor,"token 74");
        RewriteRuleTokenStream stream_50 = new RewriteRuleTokenStream(adaptor,"token 50");
        RewriteRuleSubtreeStream stream_eventName = new RewriteRuleSubtreeStream(adaptor,"rule eventName");
    // Pushed on entry and popped only on the completed path outside backtracking.
    paraphrases.Push("in alphabet declaration"); 
        try 
    	{
    	    // AlreadyParsedRule checks the memo for rule 6 at this position. On a hit it restores
    	    // the failed flag or moves past the earlier match, so the rule body is skipped
    	    // entirely.
    	    if ( (state.backtracking > 0) && AlreadyParsedRule(input, 6) ) 
    	    {
    	    	return retval; 
    	    }
            {
            	// The failed flag is checked after every Match. While backtracking, a mismatch
            	// sets the flag instead of throwing, and the rule returns at once with no tree.
            	// Tokens enter the streams only at backtracking level zero, so speculative passes
            	// build nothing.
            	string_literal66=(IToken)Match(input,50,FOLLOW_50_in_alphabet626); if (state.failed) return retval; if ( state.backtracking == 0 ) stream_50.Add(string_literal66);

            	string_literal67=(IToken)Match(input,72,FOLLOW_72_in_alphabet628); if (state.failed) return retval; if ( state.backtracking == 0 ) stream_72.Add(string_literal67);

            	ID68=(IToken)Match(input,ID,FOLLOW_ID_in_alphabet630); if (state.failed) return retval; if ( state.backtracking == 0 ) stream_ID.Add(ID68);

            	char_literal69=(IToken)Match(input,73,FOLLOW_73_in_alphabet633); if (state.failed) return retval; if ( state.backtracking == 0 ) stream_73.Add(char_literal69);

            	// The follow set pushed here serves error recovery inside eventName. It is dropped
            	// by decrementing the pointer once the call returns.
            	PushFollow(FOLLOW_eventName_in_alphabet635);
            	eventName70 = eventName();
            	state.followingStackPointer--;
            	if (state.failed) return retval;
            	if ( state.backtracking == 0 ) stream_eventName.Add(eventName70.Tree);
            	// Loops while the next token is 71, each pass consuming the separator and one more
            	// eventName. Any other token ends the list, so the list always holds at least the
            	// eventName matched above.
            	do 
            	{
            	    int alt12 = 2;
            	    int LA12_0 = input.LA(1);
            	    
            	    if ( (LA12_0 == 71) )
            	    {
            	        alt12 = 1;
            	    }
            	    
            	    if ( alt12 != 1 ) break;

            	    {
            	    	char_literal71=(IToken)Match(input,71,FOLLOW_71_in_alphabet639); if (state.failed) return retval; if ( state.backtracking == 0 ) stream_71.Add(char_literal71);

            	    	PushFollow(FOLLOW_eventName_in_alphabet641);
            	    	eventName72 = eventName();
            	    	state.followingStackPointer--;
            	    	if (state.failed) return retval;
            	    	if ( state.backtracking == 0 ) stream_eventName.Add(eventName72.Tree);

            	    }
            	} while (true);

            	// Tokens 74 and 49 must close the declaration. The loop exits on any token other
            	// than 71, so an unexpected token fails here with a recognition error.
            	char_literal73=(IToken)Match(input,74,FOLLOW_74_in_alphabet646); if (state.failed) return retval; if ( state.backtracking == 0 ) stream_74.Add(char_literal73);

            	char_literal74=(IToken)Match(input,49,FOLLOW_49_in_alphabet648); if (state.failed) return retval; if ( state.backtracking == 0 ) stream_49.Add(char_literal74);



            	// AST REWRITE
            	// elements:          ID, eventName
            	if ( state.backtracking == 0 ) {
            	retval.Tree = root_0;
            	RewriteRuleSubtreeStream stream_retval = new RewriteRuleSubtreeStream(adaptor, "rule retval", retval!=null ? retval.Tree : null);

            	// Builds a nil list holding one ALPHABET_NOTE subtree. BecomeRoot on the empty nil
            	// node makes ALPHABET_NOTE the root, the single ID becomes its first child, and
            	// every buffered eventName tree follows in input order.
            	root_0 = (CommonTree)adaptor.GetNilNode();
            	{
            	    {
            	    CommonTree root_1 = (CommonTree)adaptor.GetNilNode();
            	    root_1 = (CommonTree)adaptor.BecomeRoot((CommonTree)adaptor.Create(ALPHABET_NOTE, "ALPHABET_NOTE"), root_1);

            	    adaptor.AddChild(root_1, stream_ID.NextNode());
            	    // The rewrite requires at least one eventName tree in the stream.
            	    if ( !(stream_eventName.HasNext()) ) {
            	        throw new RewriteEarlyExitException();
            	    }
            	    while ( stream_eventName.HasNext() )
            	    {
            	        adaptor.AddChild(root_1, stream_eventName.NextTree());

            	    }
            	    stream_eventName.Reset();

            	    adaptor.AddChild(root_0, root_1);
            	    }

            	}

            	retval.Tree = root_0;retval.Tree = root_0;}
            }

            // Stop is the last token consumed, LT(-1); together with Start it bounds the tree's
            // span in the token stream.
            retval.Stop = input.LT(-1);

            if ( state.backtracking == 0 )
            {	retval.Tree = (CommonTree)adaptor.RulePostProcessing(root_0);
            	adaptor.SetTokenBoundaries(retval.Tree, (IToken) retval.Start, (IToken) retval.Stop);}
            if ( state.backtracking == 0 )
            {
            	paraphrases.Pop();
            }
        }
        
          catch(RecognitionException e)
          {
            // Any recognition error is rethrown as ParsingException, carrying the formatted
            // message and the offending token, so callers handle one exception type.
            string msg = GetErrorMessage(e, tokenNames);
            throw new OBLAVIK.Common.ParsingException(msg, e.Token);
          }
      finally 
    	{
            // Because this runs in finally, the outcome for rule 6 is recorded whether the rule
            // matched or failed, but only during speculation.
            if ( state.backtracking > 0 )
            {
            	Memoize(input, 6, alphabet_StartIndex); 
            }
        }
        return retval;
    }

    // $ANTLR start "define"
    public CSPTreeParser.define_return define() // throws RecognitionException [1]
    {   
        // Parses a define statement in one of three forms. All three begin with token 50, token 75
        // and an ID, and all end with token 49. After the ID they differ: an optional token 76
        // plus an INT, a token 77 or 78, or a conditionalOrExpression.
        CSPTreeParser.define_return retval = new CSPTreeParser.define_return();
        retval.Start = input.LT(1);
        int define_StartIndex = input.Index();
        CommonTree root_0 = null;

        IToken value = null;
        IToken string_literal73 = null;
        IToken string_literal74 = null;
        IToken ID75 = null;
        IToken char_literal76 = null;
        IToken INT77 = null;
        IToken char_literal78 = null;
        IToken string_literal79 = null;
        IToken string_literal80 = null;
        IToken ID81 = null;
        IToken string_literal82 = null;
        IToken string_literal83 = null;
        IToken char_literal84 = null;
        IToken string_literal85 = null;
        IToken string_literal86 = null;
        IToken ID87 = null;
        IToken char_literal89 = null;
        CSPTreeParser.conditionalOrExpression_return conditionalOrExpression88 = default(CSPTreeParser.conditionalOrExpression_return);


        RewriteRuleTokenStream stream_49 = new RewriteRuleTokenStream(adaptor,"token 49");
        RewriteRuleTokenStream stream_78 = new RewriteRuleTokenStream(adaptor,"token 78");
        RewriteRuleTokenStream stream_77 = new RewriteRuleTokenStream(adaptor,"token 77");
        RewriteRuleTokenStream stream_INT = new RewriteRuleTokenStream(adaptor,"token INT");
        RewriteRuleTokenStream stream_ID = new RewriteRuleTokenStream(adaptor,"token ID");
        RewriteRuleTokenStream stream_75 = new RewriteRuleTokenStream(adaptor,"token 75");
        RewriteRuleTokenStream stream_76 = new RewriteRuleTokenStream(adaptor,"token 76");
        RewriteRuleTokenStream stream_50 = new RewriteRuleTokenStream(adaptor,"token 50");
        RewriteRuleSubtreeStream stream_conditionalOrExpression = new RewriteRuleSubtreeStream(adaptor,"rule conditionalOrExpression");
    paraphrases.Push("in constant/(LTL state condition) definition"); 
        try 
    	{
    	    if ( (state.backtracking > 0) && AlreadyParsedRule(input, 7) ) 
    	    {
    	    	return retval; 
    	    }
            // The three alternatives share their first three tokens, so one token of lookahead
            // cannot tell them apart. dfa11 scans further ahead to predict an alternative from 1
            // to 3, and it raises a recognition error when none fits.
            int alt16 = 3;
            alt16 = dfa11.Predict(input);
            switch (alt16) 
            {
                case 1 :
                    {
                    	string_literal73=(IToken)Match(input,50,FOLLOW_50_in_define683); if (state.failed) return retval; if ( state.backtracking == 0 ) stream_50.Add(string_literal73);

                    	string_literal74=(IToken)Match(input,75,FOLLOW_75_in_define685); if (state.failed) return retval; if ( state.backtracking == 0 ) stream_75.Add(string_literal74);

                    	ID75=(IToken)Match(input,ID,FOLLOW_ID_in_define687); if (state.failed) return retval; if ( state.backtracking == 0 ) stream_ID.Add(ID75);

                    	// Names are recorded only outside backtracking, so a speculative pass that
                    	// later fails leaves GlobalConstNames unchanged.
                    	if ( state.backtracking == 0 ) 
                    	{
                    	  GlobalConstNames.Add(ID75); 
                    	}
                    	// Token 76 is optional: alt13 stays 2 and nothing is matched unless the
                    	// next token is 76.
                    	int alt13 = 2;
                    	int LA13_0 = input.LA(1);
                    	
                    	if ( (LA13_0 == 76) )
                    	{
                    	    alt13 = 1;
                    	}
                    	switch (alt13) 
                    	{
                    	    case 1 :
                    	        {
                    	        	char_literal76=(IToken)Match(input,76,FOLLOW_76_in_define691); if (state.failed) return retval; if ( state.backtracking == 0 ) stream_76.Add(char_literal76);


                    	        }
                    	        break;
                    	
                    	}

                    	INT77=(IToken)Match(input,INT,FOLLOW_INT_in_define694); if (state.failed) return retval; if ( state.backtracking == 0 ) stream_INT.Add(INT77);

                    	char_literal78=(IToken)Match(input,49,FOLLOW_49_in_define696); if (state.failed) return retval; if ( state.backtracking == 0 ) stream_49.Add(char_literal78);



                    	// AST REWRITE
                    	// elements:          ID, INT, 76
                    	if ( state.backtracking == 0 ) {
                    	retval.Tree = root_0;
                    	RewriteRuleSubtreeStream stream_retval = new RewriteRuleSubtreeStream(adaptor, "rule retval", retval!=null ? retval.Tree : null);

                    	root_0 = (CommonTree)adaptor.GetNilNode();
                    	{
                    	    {
                    	    CommonTree root_1 = (CommonTree)adaptor.GetNilNode();
                    	    // Produces (DEFINE_CONSTANT_NODE ID INT), or (DEFINE_CONSTANT_NODE ID
                    	    // INT 76) when token 76 was seen. The optional token therefore follows
                    	    // the INT in the tree even though it precedes it in the input. For
                    	    // example, ID N, token 76 and INT 5 give (DEFINE_CONSTANT_NODE N 5
                    	    // 76).
                    	    root_1 = (CommonTree)adaptor.BecomeRoot((CommonTree)adaptor.Create(DEFINE_CONSTANT_NODE, "DEFINE_CONSTANT_NODE"), root_1);

                    	    adaptor.AddChild(root_1, stream_ID.NextNode());
                    	    adaptor.AddChild(root_1, stream_INT.NextNode());
                    	    if ( stream_76.HasNext() )
                    	    {
                    	        adaptor.AddChild(root_1, stream_76.NextNode());

                    	    }
                    	    stream_76.Reset();

                    	    adaptor.AddChild(root_0, root_1);
                    	    }

                    	}

                    	retval.Tree = root_0;retval.Tree = root_0;}
                    }
                    break;
                case 2 :
                    {
                    	string_literal79=(IToken)Match(input,50,FOLLOW_50_in_define714); if (state.failed) return retval; if ( state.backtracking == 0 ) stream_50.Add(string_literal79);

                    	string_literal80=(IToken)Match(input,75,FOLLOW_75_in_define716); if (state.failed) return retval; if ( state.backtracking == 0 ) stream_75.Add(string_literal80);

                    	ID81=(IToken)Match(input,ID,FOLLOW_ID_in_define718); if (state.failed) return retval; if ( state.backtracking == 0 ) stream_ID.Add(ID81);

                    	if ( state.backtracking == 0 ) 
                    	{
                    	  GlobalConstNames.Add(ID81); 
                    	}
                    	// Exactly one of tokens 77 or 78 must follow the ID here. Any other token
                    	// fails the speculation, or at level zero raises NoViableAltException for
                    	// decision 10.
                    	int alt14 = 2;
                    	int LA14_0 = input.LA(1);
                    	
                    	if ( (LA14_0 == 77) )
                    	{
                    	    alt14 = 1;
                    	}
                    	else if ( (LA14_0 == 78) )
                    	{
                    	    alt14 = 2;
                    	}
                    	else 
                    	{
                    	    if ( state.backtracking > 0 ) {state.failed = true; return retval;}
                    	    NoViableAltException nvae_d10s0 =
                    	        new NoViableAltException("", 10, 0, input);
                    	
                    	    throw nvae_d10s0;
                    	}
                    	switch (alt14) 
                    	{
                    	    case 1 :
                    	        {
                    	        	string_literal82=(IToken)Match(input,77,FOLLOW_77_in_define725); if (state.failed) return retval; if ( state.backtracking == 0 ) stream_77.Add(string_literal82);
                    	        	// The value label holds whichever of the two tokens matched,
                    	        	// and the rewrite below wraps it in its own stream.
                    	        	value = string_literal82;


                    	        }
                    	        break;
                    	    case 2 :
                    	        {
                    	        	string_literal83=(IToken)Match(input,78,FOLLOW_78_in_define729); if (state.failed) return retval; if ( state.backtracking == 0 ) stream_78.Add(string_literal83);
                    	        	value = string_literal83;


                    	        }
                    	        break;
                    	
                    	}

                    	char_literal84=(IToken)Match(input,49,FOLLOW_49_in_define732); if (state.failed) return retval; if ( state.backtracking == 0 ) stream_49.Add(char_literal84);



                    	// AST REWRITE
                    	// elements:          ID, value
                    	if ( state.backtracking == 0 ) {
                    	retval.Tree = root_0;
                    	RewriteRuleTokenStream stream_value = new RewriteRuleTokenStream(adaptor, "token value", value);
                    	RewriteRuleSubtreeStream stream_retval = new RewriteRuleSubtreeStream(adaptor, "rule retval", retval!=null ? retval.Tree : null);

                    	root_0 = (CommonTree)adaptor.GetNilNode();
                    	{
                    	    {
                    	    CommonTree root_1 = (CommonTree)adaptor.GetNilNode();
                    	    // Uses the same root node type as the first alternative, with the
                    	    // matched 77 or 78 token as the second child in place of the INT.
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
                    	string_literal85=(IToken)Match(input,50,FOLLOW_50_in_define748); if (state.failed) return retval; if ( state.backtracking == 0 ) stream_50.Add(string_literal85);

                    	string_literal86=(IToken)Match(input,75,FOLLOW_75_in_define750); if (state.failed) return retval; if ( state.backtracking == 0 ) stream_75.Add(string_literal86);

                    	ID87=(IToken)Match(input,ID,FOLLOW_ID_in_define752); if (state.failed) return retval; if ( state.backtracking == 0 ) stream_ID.Add(ID87);

                    	// The name of this form goes into LTLStatePropertyNames rather than
                    	// GlobalConstNames, again only outside backtracking.
                    	if ( state.backtracking == 0 ) 
                    	{
                    	  LTLStatePropertyNames.Add(ID87); 
                    	}
                    	PushFollow(FOLLOW_conditionalOrExpression_in_define756);
                    	conditionalOrExpression88 = conditionalOrExpression();
                    	state.followingStackPointer--;
                    	if (state.failed) return retval;
                    	if ( state.backtracking == 0 ) stream_conditionalOrExpression.Add(conditionalOrExpression88.Tree);
                    	char_literal89=(IToken)Match(input,49,FOLLOW_49_in_define758); if (state.failed) return retval; if ( state.backtracking == 0 ) stream_49.Add(char_literal89);



                    	// AST REWRITE
                    	// elements:          ID, conditionalOrExpression
                    	if ( state.backtracking == 0 ) {
                    	retval.Tree = root_0;
                    	RewriteRuleSubtreeStream stream_retval = new RewriteRuleSubtreeStream(adaptor, "rule retval", retval!=null ? retval.Tree : null);

                    	root_0 = (CommonTree)adaptor.GetNilNode();
                    	{
                    	    {
                    	    CommonTree root_1 = (CommonTree)adaptor.GetNilNode();
                    	    // Produces (DEFINE_NODE ID expression), with the whole
                    	    // conditionalOrExpression subtree as the second child, which sets it
                    	    // apart from the two constant forms.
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
            retval.Stop = input.LT(-1);

            if ( state.backtracking == 0 )
            {	retval.Tree = (CommonTree)adaptor.RulePostProcessing(root_0);
            	adaptor.SetTokenBoundaries(retval.Tree, (IToken) retval.Start, (IToken) retval.Stop);}
            // As in alphabet, the paraphrase is popped only on this completed path.
            if ( state.backtracking == 0 )
            {
            	paraphrases.Pop();
            }
        }
        
          catch(RecognitionException e)
          {
            // Errors from any of the three alternatives, including a failed DFA prediction, are
            // rethrown as ParsingException.
            string msg = GetErrorMessage(e, tokenNames);
            throw new OBLAVIK.Common.ParsingException(msg, e.Token);
          }
      finally 
    	{
            if ( state.backtracking > 0 )
            {
            	// Records this attempt at define_StartIndex under rule 7, so a later speculative
            	// call at the same position is answered from the memo.
            	Memoize(input, 7, define_StartIndex); 
            }
        }
        return retval;
    }

    }
}
