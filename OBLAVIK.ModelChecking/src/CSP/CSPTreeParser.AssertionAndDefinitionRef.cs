/*
 * Recognises an assertion declaration and the definition references it names, producing a flat
 * list of tokens and subtrees for the assertion and one DEFINITION_REF_NODE subtree per reference.
 * `assertion` calls `definitionRef` for the leading reference and again for the second operand of
 * most alternatives. `definitionRef` calls `expression` for each argument. Both rules share the
 * parser's `input`, `state`, `adaptor` and `paraphrases`, and each subrule call is bracketed by
 * `PushFollow` and a decrement of `state.followingStackPointer`. While `state.backtracking` is
 * above zero, no tree is built, mismatches set `state.failed` instead of throwing, and each rule's
 * outcome is memoized by start index. Otherwise any `RecognitionException` is rethrown as a
 * `ParsingException`.
 */
using System;
using ali=Antlr.Runtime;
using ali1=Antlr.Runtime.Tree;
using ali2=Antlr.Runtime.Debug;
using IDictionary = System.Collections.IDictionary;
namespace  OBLAVIK.ModelChecking.CSP {
using System.Linq;


using System;

public partial class CSPTreeParser : Antlr.Runtime.Parser {

		// $ANTLR start "assertion"
		public CSPTreeParser.assertion_return assertion()
		{   
			CSPTreeParser.assertion_return retval = new CSPTreeParser.assertion_return();
			// The first lookahead token becomes the rule's start; together with `Stop` it sets the
			// token span of the finished tree.
			retval.Start = input.LT(1);
			// This input index is the key under which the `finally` block memoizes the outcome of
			// rule 4 while speculating.
			int assertion_StartIndex = input.Index();
			// Stays null until the nil root is created; any early return leaves `retval.Tree`
			// null.
			ali1.CommonTree root_0 = null;

			Antlr.Runtime.IToken string_literal58 = null;
			Antlr.Runtime.IToken string_literal60 = null;
			Antlr.Runtime.IToken string_literal61 = null;
			Antlr.Runtime.IToken set81 = null;
			Antlr.Runtime.IToken string_literal64 = null;
			Antlr.Runtime.IToken string_literal65 = null;
			Antlr.Runtime.IToken ID66 = null;
			Antlr.Runtime.IToken string_literal67 = null;
			Antlr.Runtime.IToken string_literal70 = null;
			Antlr.Runtime.IToken string_literal71 = null;
			Antlr.Runtime.IToken string_literal74 = null;
			Antlr.Runtime.IToken string_literal75 = null;
			Antlr.Runtime.IToken string_literal77 = null;
			Antlr.Runtime.IToken string_literal80 = null;
			Antlr.Runtime.IToken char_literal81 = null;
			Antlr.Runtime.IToken string_literal83 = null;
			Antlr.Runtime.IToken string_literal84 = null;
			Antlr.Runtime.IToken string_literal87 = null;
			Antlr.Runtime.IToken string_literal90 = null;
			Antlr.Runtime.IToken char_literal91 = null;
			Antlr.Runtime.IToken string_literal93 = null;
			Antlr.Runtime.IToken string_literal94 = null;
			Antlr.Runtime.IToken string_literal96 = null;
			Antlr.Runtime.IToken string_literal99 = null;
			Antlr.Runtime.IToken char_literal100 = null;
			Antlr.Runtime.IToken string_literal102 = null;
			Antlr.Runtime.IToken string_literal103 = null;
			CSPTreeParser.definitionRef_return definitionRef59 = default(CSPTreeParser.definitionRef_return);
			CSPTreeParser.definitionRef_return definitionRef69 = default(CSPTreeParser.definitionRef_return);
			CSPTreeParser.definitionRef_return definitionRef73 = default(CSPTreeParser.definitionRef_return);
			CSPTreeParser.definitionRef_return definitionRef76 = default(CSPTreeParser.definitionRef_return);
			CSPTreeParser.definitionRef_return definitionRef79 = default(CSPTreeParser.definitionRef_return);
			CSPTreeParser.definitionRef_return definitionRef82 = default(CSPTreeParser.definitionRef_return);
			CSPTreeParser.definitionRef_return definitionRef86 = default(CSPTreeParser.definitionRef_return);
			CSPTreeParser.definitionRef_return definitionRef89 = default(CSPTreeParser.definitionRef_return);
			CSPTreeParser.definitionRef_return definitionRef92 = default(CSPTreeParser.definitionRef_return);
			CSPTreeParser.definitionRef_return definitionRef95 = default(CSPTreeParser.definitionRef_return);
			CSPTreeParser.definitionRef_return definitionRef98 = default(CSPTreeParser.definitionRef_return);
			CSPTreeParser.definitionRef_return definitionRef101 = default(CSPTreeParser.definitionRef_return);
			CSPTreeParser.definitionRef_return definitionRef104 = default(CSPTreeParser.definitionRef_return);

			ali1.CommonTree string_literal60_tree=null;
			ali1.CommonTree string_literal61_tree=null;
			ali1.CommonTree string_literal64_tree=null;
			ali1.CommonTree string_literal65_tree=null;
			ali1.CommonTree ID66_tree=null;
			ali1.CommonTree string_literal67_tree=null;
			ali1.CommonTree string_literal70_tree=null;
			ali1.CommonTree string_literal71_tree=null;
			ali1.CommonTree string_literal74_tree=null;
			ali1.CommonTree string_literal75_tree=null;
			ali1.CommonTree string_literal77_tree=null;
			ali1.CommonTree string_literal80_tree=null;
			ali1.CommonTree char_literal81_tree=null;
			ali1.CommonTree string_literal83_tree=null;
			ali1.CommonTree string_literal84_tree=null;
			ali1.CommonTree string_literal87_tree=null;
			ali1.CommonTree string_literal90_tree=null;
			ali1.CommonTree char_literal91_tree=null;
			ali1.CommonTree string_literal93_tree=null;
			ali1.CommonTree string_literal94_tree=null;
			ali1.CommonTree string_literal96_tree=null;
			ali1.CommonTree string_literal99_tree=null;
			ali1.CommonTree char_literal100_tree=null;
			ali1.CommonTree string_literal102_tree=null;
			ali1.CommonTree string_literal103_tree=null;

			// Pushes a context phrase used in error messages; it is popped at the end only on the
			// non-speculative path.
			paraphrases.Push("in assertion declaration");
			try 
	    	{
			// During backtracking, a rule-4 attempt already recorded at this input index is not
			// parsed again; the memoized result decides the outcome.
			if ( (state.backtracking > 0) && AlreadyParsedRule(input, 4) ) 
			{
				return retval; 
			}
			{
			// The nil root gathers every kept token and subtree as siblings in input order.
			root_0 = (ali1.CommonTree)adaptor.GetNilNode();

			// This first token is matched but never made into a node, so it is absent from the
			// tree. Each `Match` is followed by a `state.failed` check because, while speculating,
			// a mismatch sets that flag instead of throwing.
			string_literal58=(Antlr.Runtime.IToken)Match(input,T__49,FOLLOW_49_in_assertion356); if (state.failed) return retval;
			string_literal60=(Antlr.Runtime.IToken)Match(input,T__50,FOLLOW_50_in_assertion359); if (state.failed) return retval;
			// Node creation is guarded by `backtracking == 0`, so speculative attempts consume
			// tokens without building any tree.
			if ( state.backtracking == 0 )
			{string_literal60_tree = (ali1.CommonTree)adaptor.Create(string_literal60);
				adaptor.AddChild(root_0, string_literal60_tree);
			}
			// The follow set pushed here lets the called rule recover or report errors in context.
			// The decrement just after the call pops it, and the two must stay paired.
			PushFollow(FOLLOW_definitionRef_in_assertion361);
			definitionRef59 = definitionRef();
			state.followingStackPointer--;
			if (state.failed) return retval;
			// Appends the reference's DEFINITION_REF_NODE subtree as the next sibling.
			if ( state.backtracking == 0 ) adaptor.AddChild(root_0, definitionRef59.Tree);
			int alt4 = CASE_PROCESS_NODE;
			// A DFA is needed here because alternatives 4–6, 7–9, 10–12 and 13–15 each begin with
			// the same token and differ only in what follows, so one token of lookahead cannot
			// pick the branch.
			alt4 = dfa4.Predict(input);
			switch ( alt4 ) 
			{
				case 1 :
					{
					string_literal61=(Antlr.Runtime.IToken)Match(input,T__51,FOLLOW_51_in_assertion371); if (state.failed) return retval;
					if ( state.backtracking == 0 )
					{string_literal61_tree = (ali1.CommonTree)adaptor.Create(string_literal61);
						adaptor.AddChild(root_0, string_literal61_tree);
					}
					// Counts consumed tokens so the loop can require at least one.
					int cnt2 = 0;
					do 
					{
						int alt2 = 2;
						int LA2_0 = input.LA(1);

						// Both ranges are inclusive and rely on contiguous token-type numbering;
						// any type from `ID` to `INT` or from `T__52` to `T__63` continues the
						// list.
						if ( ((LA2_0 >= ID && LA2_0 <= INT) || (LA2_0 >= T__52 && LA2_0 <= T__63)) )
						{
							alt2 = 1;
						}


						switch (alt2) 
						{
						case 1 :
							{
							set81=input.LT(1);
							// Each accepted token becomes a leaf child in input order. After a
							// successful consume, `errorRecovery` and `failed` are cleared.
							if ( (input.LA(1) >= ID && input.LA(1) <= INT) || (input.LA(1) >= T__52 && input.LA(1) <= T__63) )
							{
								input.Consume();
								if ( state.backtracking == 0 ) adaptor.AddChild(root_0, (ali1.CommonTree)adaptor.Create(set81));
								state.errorRecovery = false;state.failed = false;
							}
							else 
							{
							    if (state.backtracking > 0) {state.failed = true; return retval;}
							    Antlr.Runtime.MismatchedSetException mse = new Antlr.Runtime.MismatchedSetException(null,input);
							    throw mse;
							}


							}
							break;

						default:
							// Example: if the token after `T__51` falls outside both ranges,
							// `cnt2` is 0 and decision 3 raises `EarlyExitException`, or sets
							// `failed` while speculating. After three matching tokens `cnt2` is 3,
							// and the next non-matching token exits to `loop2` without error.
							if ( cnt2 >= 1 ) goto loop2;
							if (state.backtracking > 0) {state.failed = true; return retval;}
							    Antlr.Runtime.EarlyExitException eee2 =
							        new Antlr.Runtime.EarlyExitException(3, input);
							    throw eee2;
						}
						cnt2++;
					} while (true);

					loop2:
						;	// Stops C# compiler whinging that label 'loop2' has no statements

					}
					break;
				case 2 :
					{
					// Alternative 2 is a single keyword token with nothing after it.
					string_literal64=(Antlr.Runtime.IToken)Match(input,T__64,FOLLOW_64_in_assertion444); if (state.failed) return retval;
					if ( state.backtracking == 0 )
					{string_literal64_tree = (ali1.CommonTree)adaptor.Create(string_literal64);
						adaptor.AddChild(root_0, string_literal64_tree);
					}

					}
					break;
				case 3 :
					{
					// Alternative 3 is a keyword followed by exactly one `ID`; both are kept as
					// nodes.
					string_literal65=(Antlr.Runtime.IToken)Match(input,T__65,FOLLOW_65_in_assertion454); if (state.failed) return retval;
					if ( state.backtracking == 0 )
					{string_literal65_tree = (ali1.CommonTree)adaptor.Create(string_literal65);
						adaptor.AddChild(root_0, string_literal65_tree);
					}
					ID66=(Antlr.Runtime.IToken)Match(input,ID,FOLLOW_ID_in_assertion456); if (state.failed) return retval;
					if ( state.backtracking == 0 )
					{ID66_tree = (ali1.CommonTree)adaptor.Create(ID66);
						adaptor.AddChild(root_0, ID66_tree);
					}

					}
					break;
				case 4 :
					{
					// Alternatives 4–6 all start with `T__66`. Alternative 4 is followed directly
					// by a reference, 5 inserts `T__67`, and 6 inserts `T__68`. The inserted token
					// is kept as a node, so the tree still tells the three forms apart.
					string_literal67=(Antlr.Runtime.IToken)Match(input,T__66,FOLLOW_66_in_assertion465); if (state.failed) return retval;
					if ( state.backtracking == 0 )
					{string_literal67_tree = (ali1.CommonTree)adaptor.Create(string_literal67);
						adaptor.AddChild(root_0, string_literal67_tree);
					}
					PushFollow(FOLLOW_definitionRef_in_assertion467);
					definitionRef69 = definitionRef();
					state.followingStackPointer--;
					if (state.failed) return retval;
					if ( state.backtracking == 0 ) adaptor.AddChild(root_0, definitionRef69.Tree);

					}
					break;
				case 5 :
					{
					string_literal70=(Antlr.Runtime.IToken)Match(input,T__66,FOLLOW_66_in_assertion476); if (state.failed) return retval;
					if ( state.backtracking == 0 )
					{string_literal70_tree = (ali1.CommonTree)adaptor.Create(string_literal70);
						adaptor.AddChild(root_0, string_literal70_tree);
					}
					string_literal71=(Antlr.Runtime.IToken)Match(input,T__67,FOLLOW_67_in_assertion478); if (state.failed) return retval;
					if ( state.backtracking == 0 )
					{string_literal71_tree = (ali1.CommonTree)adaptor.Create(string_literal71);
						adaptor.AddChild(root_0, string_literal71_tree);
					}
					PushFollow(FOLLOW_definitionRef_in_assertion480);
					definitionRef73 = definitionRef();
					state.followingStackPointer--;
					if (state.failed) return retval;
					if ( state.backtracking == 0 ) adaptor.AddChild(root_0, definitionRef73.Tree);

					}
					break;
				case 6 :
					{
					string_literal74=(Antlr.Runtime.IToken)Match(input,T__66,FOLLOW_66_in_assertion489); if (state.failed) return retval;
					if ( state.backtracking == 0 )
					{string_literal74_tree = (ali1.CommonTree)adaptor.Create(string_literal74);
						adaptor.AddChild(root_0, string_literal74_tree);
					}
					string_literal75=(Antlr.Runtime.IToken)Match(input,T__68,FOLLOW_68_in_assertion491); if (state.failed) return retval;
					if ( state.backtracking == 0 )
					{string_literal75_tree = (ali1.CommonTree)adaptor.Create(string_literal75);
						adaptor.AddChild(root_0, string_literal75_tree);
					}
					PushFollow(FOLLOW_definitionRef_in_assertion493);
					definitionRef76 = definitionRef();
					state.followingStackPointer--;
					if (state.failed) return retval;
					if ( state.backtracking == 0 ) adaptor.AddChild(root_0, definitionRef76.Tree);

					}
					break;
				case 7 :
					{
					// Alternatives 7–9 repeat the same three shapes with `T__69` as the leading
					// token.
					string_literal77=(Antlr.Runtime.IToken)Match(input,T__69,FOLLOW_69_in_assertion502); if (state.failed) return retval;
					if ( state.backtracking == 0 )
					{string_literal77_tree = (ali1.CommonTree)adaptor.Create(string_literal77);
						adaptor.AddChild(root_0, string_literal77_tree);
					}
					PushFollow(FOLLOW_definitionRef_in_assertion504);
					definitionRef79 = definitionRef();
					state.followingStackPointer--;
					if (state.failed) return retval;
					if ( state.backtracking == 0 ) adaptor.AddChild(root_0, definitionRef79.Tree);

					}
					break;
				case 8 :
					{
					string_literal80=(Antlr.Runtime.IToken)Match(input,T__69,FOLLOW_69_in_assertion513); if (state.failed) return retval;
					if ( state.backtracking == 0 )
					{string_literal80_tree = (ali1.CommonTree)adaptor.Create(string_literal80);
						adaptor.AddChild(root_0, string_literal80_tree);
					}
					char_literal81=(Antlr.Runtime.IToken)Match(input,T__67,FOLLOW_67_in_assertion515); if (state.failed) return retval;
					if ( state.backtracking == 0 )
					{char_literal81_tree = (ali1.CommonTree)adaptor.Create(char_literal81);
						adaptor.AddChild(root_0, char_literal81_tree);
					}
					PushFollow(FOLLOW_definitionRef_in_assertion517);
					definitionRef82 = definitionRef();
					state.followingStackPointer--;
					if (state.failed) return retval;
					if ( state.backtracking == 0 ) adaptor.AddChild(root_0, definitionRef82.Tree);

					}
					break;
				case 9 :
					{
					string_literal83=(Antlr.Runtime.IToken)Match(input,T__69,FOLLOW_69_in_assertion526); if (state.failed) return retval;
					if ( state.backtracking == 0 )
					{string_literal83_tree = (ali1.CommonTree)adaptor.Create(string_literal83);
						adaptor.AddChild(root_0, string_literal83_tree);
					}
					string_literal84=(Antlr.Runtime.IToken)Match(input,T__68,FOLLOW_68_in_assertion528); if (state.failed) return retval;
					if ( state.backtracking == 0 )
					{string_literal84_tree = (ali1.CommonTree)adaptor.Create(string_literal84);
						adaptor.AddChild(root_0, string_literal84_tree);
					}
					PushFollow(FOLLOW_definitionRef_in_assertion530);
					definitionRef86 = definitionRef();
					state.followingStackPointer--;
					if (state.failed) return retval;
					if ( state.backtracking == 0 ) adaptor.AddChild(root_0, definitionRef86.Tree);

					}
					break;
				case 10 :
					{
					// Alternatives 10–12 repeat the three shapes with `T__70`.
					string_literal87=(Antlr.Runtime.IToken)Match(input,T__70,FOLLOW_70_in_assertion539); if (state.failed) return retval;
					if ( state.backtracking == 0 )
					{string_literal87_tree = (ali1.CommonTree)adaptor.Create(string_literal87);
						adaptor.AddChild(root_0, string_literal87_tree);
					}
					PushFollow(FOLLOW_definitionRef_in_assertion541);
					definitionRef89 = definitionRef();
					state.followingStackPointer--;
					if (state.failed) return retval;
					if ( state.backtracking == 0 ) adaptor.AddChild(root_0, definitionRef89.Tree);

					}
					break;
				case 11 :
					{
					string_literal90=(Antlr.Runtime.IToken)Match(input,T__70,FOLLOW_70_in_assertion556); if (state.failed) return retval;
					if ( state.backtracking == 0 )
					{string_literal90_tree = (ali1.CommonTree)adaptor.Create(string_literal90);
						adaptor.AddChild(root_0, string_literal90_tree);
					}
					char_literal91=(Antlr.Runtime.IToken)Match(input,T__67,FOLLOW_67_in_assertion558); if (state.failed) return retval;
					if ( state.backtracking == 0 )
					{char_literal91_tree = (ali1.CommonTree)adaptor.Create(char_literal91);
						adaptor.AddChild(root_0, char_literal91_tree);
					}
					PushFollow(FOLLOW_definitionRef_in_assertion560);
					definitionRef92 = definitionRef();
					state.followingStackPointer--;
					if (state.failed) return retval;
					if ( state.backtracking == 0 ) adaptor.AddChild(root_0, definitionRef92.Tree);

					}
					break;
				case 12 :
					{
					string_literal93=(Antlr.Runtime.IToken)Match(input,T__70,FOLLOW_70_in_assertion569); if (state.failed) return retval;
					if ( state.backtracking == 0 )
					{string_literal93_tree = (ali1.CommonTree)adaptor.Create(string_literal93);
						adaptor.AddChild(root_0, string_literal93_tree);
					}
					string_literal94=(Antlr.Runtime.IToken)Match(input,T__68,FOLLOW_68_in_assertion571); if (state.failed) return retval;
					if ( state.backtracking == 0 )
					{string_literal94_tree = (ali1.CommonTree)adaptor.Create(string_literal94);
						adaptor.AddChild(root_0, string_literal94_tree);
					}
					PushFollow(FOLLOW_definitionRef_in_assertion573);
					definitionRef95 = definitionRef();
					state.followingStackPointer--;
					if (state.failed) return retval;
					if ( state.backtracking == 0 ) adaptor.AddChild(root_0, definitionRef95.Tree);

					}
					break;
				case 13 :
					{
					// Alternatives 13–15 repeat the three shapes with `T__71`.
					string_literal96=(Antlr.Runtime.IToken)Match(input,T__71,FOLLOW_71_in_assertion582); if (state.failed) return retval;
					if ( state.backtracking == 0 )
					{string_literal96_tree = (ali1.CommonTree)adaptor.Create(string_literal96);
						adaptor.AddChild(root_0, string_literal96_tree);
					}
					PushFollow(FOLLOW_definitionRef_in_assertion584);
					definitionRef98 = definitionRef();
					state.followingStackPointer--;
					if (state.failed) return retval;
					if ( state.backtracking == 0 ) adaptor.AddChild(root_0, definitionRef98.Tree);

					}
					break;
				case 14 :
					{
					string_literal99=(Antlr.Runtime.IToken)Match(input,T__71,FOLLOW_71_in_assertion599); if (state.failed) return retval;
					if ( state.backtracking == 0 )
					{string_literal99_tree = (ali1.CommonTree)adaptor.Create(string_literal99);
						adaptor.AddChild(root_0, string_literal99_tree);
					}
					char_literal100=(Antlr.Runtime.IToken)Match(input,T__67,FOLLOW_67_in_assertion601); if (state.failed) return retval;
					if ( state.backtracking == 0 )
					{char_literal100_tree = (ali1.CommonTree)adaptor.Create(char_literal100);
						adaptor.AddChild(root_0, char_literal100_tree);
					}
					PushFollow(FOLLOW_definitionRef_in_assertion603);
					definitionRef101 = definitionRef();
					state.followingStackPointer--;
					if (state.failed) return retval;
					if ( state.backtracking == 0 ) adaptor.AddChild(root_0, definitionRef101.Tree);

					}
					break;
				case 15 :
					{
					string_literal102=(Antlr.Runtime.IToken)Match(input,T__71,FOLLOW_71_in_assertion612); if (state.failed) return retval;
					if ( state.backtracking == 0 )
					{string_literal102_tree = (ali1.CommonTree)adaptor.Create(string_literal102);
						adaptor.AddChild(root_0, string_literal102_tree);
					}
					string_literal103=(Antlr.Runtime.IToken)Match(input,T__68,FOLLOW_68_in_assertion614); if (state.failed) return retval;
					if ( state.backtracking == 0 )
					{string_literal103_tree = (ali1.CommonTree)adaptor.Create(string_literal103);
						adaptor.AddChild(root_0, string_literal103_tree);
					}
					PushFollow(FOLLOW_definitionRef_in_assertion616);
					definitionRef104 = definitionRef();
					state.followingStackPointer--;
					if (state.failed) return retval;
					if ( state.backtracking == 0 ) adaptor.AddChild(root_0, definitionRef104.Tree);

					}
					break;

			}

			// A closing `T__48` is required after whichever alternative was taken, and like the
			// opening token it adds no node.
			Match(input,T__48,FOLLOW_48_in_assertion623); if (state.failed) return retval;
			// `LT(-1)` is the last consumed token, here the closing `T__48`, which ends the token
			// span.
			retval.Stop = input.LT(-1);

			if ( state.backtracking == 0 )
			{
			// At least the `T__50` node and the first reference subtree are children, so the nil
			// root keeps several children and the rule returns a flat list rather than one rooted
			// node.
			retval.Tree = (ali1.CommonTree)adaptor.RulePostProcessing(root_0);
			adaptor.SetTokenBoundaries(retval.Tree, (Antlr.Runtime.IToken) retval.Start, (Antlr.Runtime.IToken) retval.Stop);
			}
			if ( state.backtracking == 0 ) {
			 paraphrases.Pop(); 
			}
			}

			}
			 
			catch (Antlr.Runtime.RecognitionException e)   
			{
				// The rule does no recovery of its own; every recognition error reaches the caller
				// as a `ParsingException` with the formatted message and the offending token.
				string msg = GetErrorMessage(e, tokenNames);
				throw new ParsingException(msg, e.Token);
			}
			finally 
			{
				// Memoizing only while speculating records success or failure of rule 4 at the
				// start index, so a later speculative pass at the same point skips the work.
				if ( state.backtracking > 0 ) 
				{
					Memoize(input, 4, assertion_StartIndex); 
				}
			}
			return retval;
		}


		// $ANTLR start "definitionRef"
		public CSPTreeParser.definitionRef_return definitionRef()
		{   
			// Same start, stop and tree bookkeeping as in `assertion`, but the tree here is built
			// by the rewrite below rather than token by token.
			CSPTreeParser.definitionRef_return retval = new CSPTreeParser.definitionRef_return();
			retval.Start = input.LT(1);
			int definitionRef_StartIndex = input.Index();
			ali1.CommonTree root_0 = null;

			Antlr.Runtime.IToken ID108 = null;
			Antlr.Runtime.IToken char_literal109 = null;
			Antlr.Runtime.IToken char_literal111 = null;
			Antlr.Runtime.IToken char_literal113 = null;
			CSPTreeParser.expression_return expression110 = default(CSPTreeParser.expression_return);
			CSPTreeParser.expression_return expression112 = default(CSPTreeParser.expression_return);


			// These streams collect matched tokens and subtrees for the rewrite. They are filled
			// only when not backtracking, and the rewrite reads them only in that case.
			ali1.RewriteRuleTokenStream stream_ID = new ali1.RewriteRuleTokenStream(adaptor,"token ID");
			ali1.RewriteRuleTokenStream stream_52 = new ali1.RewriteRuleTokenStream(adaptor,"token 52");
			ali1.RewriteRuleTokenStream stream_53 = new ali1.RewriteRuleTokenStream(adaptor,"token 53");
			ali1.RewriteRuleTokenStream stream_72 = new ali1.RewriteRuleTokenStream(adaptor,"token 72");
			ali1.RewriteRuleSubtreeStream stream_expression = new ali1.RewriteRuleSubtreeStream(adaptor,"rule expression");
			try 
	    	{
			// Rule 5 uses the same memoization scheme as `assertion`, keyed by
			// `definitionRef_StartIndex`.
			if ( (state.backtracking > 0) && AlreadyParsedRule(input, 5) ) 
			{
				return retval; 
			}
			{
			// Every reference starts with an identifier, which is the only mandatory part.
			ID108=(Antlr.Runtime.IToken)Match(input,ID,FOLLOW_ID_in_definitionRef635); if (state.failed) return retval; 
			if ( (state.backtracking==0) ) stream_ID.Add(ID108);

			int alt10 = 2;
			int LA10_0 = input.LA(1);

			// An argument list is parsed only when the next token is `T__52`; otherwise the
			// reference is the bare `ID` and the rewrite yields a node with a single child.
			if ( (LA10_0 == T__52) )
			{
				alt10 = 1;
			}
			switch (alt10) 
			{
				case 1 :
					{
					char_literal109=(Antlr.Runtime.IToken)Match(input,T__52,FOLLOW_52_in_definitionRef638); if (state.failed) return retval; 
					if ( (state.backtracking==0) ) stream_52.Add(char_literal109);

					int alt8 = 2;
					int LA8_0 = input.LA(1);

					// Lookahead is checked against the token types that can begin an expression.
					// If it is none of them, the list is empty and `53` must follow at once; for
					// example, `ID T__52 53` yields DEFINITION_REF_NODE with only the `ID` child.
					if ( (LA8_0 == 41 || LA8_0 == 43 || LA8_0 == 52 || LA8_0 == 56 || (LA8_0 >= 77 && LA8_0 <= 79) || LA8_0 == 87 || LA8_0 == 93) )
					{
						alt8 = 1;
					}
					switch (alt8) 
					{
						case 1 :
							{
							PushFollow(FOLLOW_expression_in_definitionRef641);
							expression110 = expression();
							state.followingStackPointer--;
							if (state.failed) return retval; 
							if ( (state.backtracking==0) ) stream_expression.Add(expression110.Tree);
							// Each `72` must be followed by another expression, so the arguments
							// form a separated list. The `72` tokens are collected but never used
							// by the rewrite.
							do 
							{
								int alt7 = 2;
								int LA7_0 = input.LA(1);

								if ( (LA7_0 == 72) )
								{
									alt7 = 1;
								}


								switch (alt7) 
								{
								case 1 :
									{
									char_literal111=(Antlr.Runtime.IToken)Match(input,72,FOLLOW_72_in_definitionRef644); if (state.failed) return retval; 
									if ( (state.backtracking==0) ) stream_72.Add(char_literal111);

									PushFollow(FOLLOW_expression_in_definitionRef646);
									expression112 = expression();
									state.followingStackPointer--;
									if (state.failed) return retval; 
									if ( (state.backtracking==0) ) stream_expression.Add(expression112.Tree);

									}
									break;

								default:
									goto loop7;
								}
							} while (true);

							loop7:
								;	// Stops C# compiler whinging that label 'loop7' has no statements


							}
							break;

					}

					// The closing `53` is required whether or not any expressions were parsed.
					char_literal113=(Antlr.Runtime.IToken)Match(input,53,FOLLOW_53_in_definitionRef654); if (state.failed) return retval; 
					if ( (state.backtracking==0) ) stream_53.Add(char_literal113);


					}
					break;

			}


			// AST REWRITE
			// elements:          expression, ID
			// token labels:      
			// rule labels:       retval
			// token list labels: 
			// rule list labels:  
			// wildcard labels: 
			if ( (state.backtracking==0) ) {
			retval.Tree = root_0;
			ali1.RewriteRuleSubtreeStream stream_retval = new ali1.RewriteRuleSubtreeStream(adaptor, "token retval", retval!=null ? retval.Tree : null);

			// A fresh nil root is used for the rewritten tree, so only what is taken from the
			// streams appears in the result.
			root_0 = (ali1.CommonTree)adaptor.GetNilNode();
			// -> ^( DEFINITION_REF_NODE ID ( expression )* )
			{
				{
				ali1.CommonTree root_1 = (ali1.CommonTree)adaptor.GetNilNode();
				// Creates the node with token type 5 and text DEFINITION_REF_NODE, and makes it
				// the root with the `ID` and expressions as children. Example: `P T__52 x 72 y 53`
				// yields DEFINITION_REF_NODE(P, x, y), with the brackets and separator dropped.
				root_1 = (ali1.CommonTree)adaptor.BecomeRoot((ali1.CommonTree)adaptor.Create(5, "DEFINITION_REF_NODE"), root_1);

				// Exactly one `ID` was added to `stream_ID`, so one `NextNode` call consumes it.
				adaptor.AddChild(root_1, stream_ID.NextNode());
				while ( stream_expression.HasNext() )
				{
					// Expressions are appended in the order parsed, zero or more times.
					adaptor.AddChild(root_1, stream_expression.NextTree());

				}
				// Rewinds the expression stream after it has been read.
				stream_expression.Reset();

				adaptor.AddChild(root_0, root_1);
				}

			}

			retval.Tree = root_0;retval.Tree = root_0;}

			retval.Stop = input.LT(-1);

			if ( state.backtracking == 0 )
			{
			// The nil root holds exactly one child, so post-processing returns the
			// DEFINITION_REF_NODE itself, and callers such as `assertion` receive a single rooted
			// subtree.
			retval.Tree = (ali1.CommonTree)adaptor.RulePostProcessing(root_0);
			adaptor.SetTokenBoundaries(retval.Tree, (Antlr.Runtime.IToken) retval.Start, (Antlr.Runtime.IToken) retval.Stop);
			}
			}

			}
			 
			catch (Antlr.Runtime.RecognitionException e)   
			{
				// Errors are converted to `ParsingException` exactly as in `assertion`.
				string msg = GetErrorMessage(e, tokenNames);
				throw new ParsingException(msg, e.Token);
			}
			finally 
			{
				// Records the outcome of rule 5 at this start index, but only while speculating.
				if ( state.backtracking > 0 ) 
				{
					Memoize(input, 5, definitionRef_StartIndex); 
				}
			}
			return retval;
		}

}
}
