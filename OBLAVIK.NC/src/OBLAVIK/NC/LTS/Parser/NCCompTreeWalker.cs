/*
 * Walks the subtrees for a for-loop post clause, formal argument lists, value lists and the
 * binary-operator layers of an expression tree, and turns the matched nodes into Statement,
 * NCType, ArgumentModel and NCExpression objects. Each method peeks at upcoming node types with LA
 * to pick an alternative, steps into a node's children with a Down match, calls the rule for each
 * child, and climbs back out with an Up match. The expression methods form a precedence chain:
 * mathExpr, conditionalAndExpr, equalityExpr, relationalExpr, additiveExpr and then multiveExpr.
 * Each level builds its own operator nodes and hands every other accepted node to the level below.
 * Every method rethrows a RecognitionException as an NCParsingException that carries FileName.
 * forPostExpr brackets its work with a push and a pop on the shared statementPhrases stack.
 */
namespace OBLAVIK.NC.LTS.Parser
{
    using System;
    using System.Collections.Generic;

    using Antlr.Runtime;
    using Antlr.Runtime.Tree;
    using OBLAVIK.NC.LTS.NCException;
    using OBLAVIK.NC.LTS.Parser.NCExpressions;
    
    
    public partial class NCCompTreeWalker : TreeParser {
        
        /// <summary>
        /// Matches one FOR_POST_NODE that has a single child, and picks the sub-rule for that
        /// child: a variable assignment, a command call, an event signal or a task post. The
        /// Statement the sub-rule builds is what this method hands back to its caller.
        /// </summary>
        public OBLAVIK.NC.LTS.Parser.Statement forPostExpr() {
            OBLAVIK.NC.LTS.Parser.Statement retval = null;
            int forPostExpr_StartIndex = input.Index;
            OBLAVIK.NC.LTS.Parser.CallStatement c = null;
            OBLAVIK.NC.LTS.Parser.SignalStatement e = null;
            OBLAVIK.NC.LTS.Parser.PostStatement i = null;
            
                // Records that a for-loop post clause is being walked; the matching Pop after the
                // alternative switch restores the stack to its earlier depth once the clause has
                // been walked.
                statementPhrases.Push("postfor");

            
            try {
                // While backtracking, a rule already tried at this input position is skipped, and
                // the default result is returned without consuming any nodes; here that result is
                // null.
                if ((state.backtracking > 0) && AlreadyParsedRule(input, MULTIVE_EXPR_NODE)) 
                {
                    return retval;
                }
                // ..\\..\\NCCompTreeWalker.g:99:2: ( ^( FOR_POST_NODE varAssignExpr ) | ^( FOR_POST_NODE commandCallExpr ) | ^( FOR_POST_NODE eventSignalExpr ) | ^( FOR_POST_NODE taskPostExpr ) )
                int alt4 = 4;
                // The decision needs three nodes of lookahead: the FOR_POST_NODE itself, the Down
                // marker showing that it has children, and the type of its first child, which
                // alone tells the four alternatives apart.
                switch ( input.LA(1) ) 
                {
                		case FOR_POST_NODE:
                		{
                			// The second lookahead must be Down; without it the node is a leaf,
                			// and every alternative expects exactly one child subtree.
                			int LA4_2 = input.LA(2);
                			
                			if ( (LA4_2 == TokenTypes.Down) )
                			{
                				// The first child's token type maps to alternatives 1 to 4, in the
                				// same order as the four sub-rules called in the switch below; any
                				// other child type is rejected.
                				switch ( input.LA(3) )
                				{
                				case 14:
                					{
                					alt4 = 1;
                					}
                					break;
                				case 22:
                					{
                					alt4 = 2;
                					}
                					break;
                				case 23:
                					{
                					alt4 = 3;
                					}
                					break;
                				case 24:
                					{
                					alt4 = 4;
                					}
                					break;
                				default:
                					// A FOR_POST_NODE whose child fits none of the four sub-rules
                					// ends here; the catch at the end of the method rethrows the
                					// exception as NCParsingException.
                					NoViableAltException nvae_d4s2 =
                						new NoViableAltException("", FOR_POST_NODE, 2, input);

                					throw nvae_d4s2;
                				}
                			}
                			else 
                			{
                			    // A FOR_POST_NODE with no children cannot hold any of the four
                			    // forms, so it is rejected before any node is consumed.
                			    NoViableAltException nvae_d4s1 =
                			        new NoViableAltException("", FOR_POST_NODE, 1, input);

                			    throw nvae_d4s1;
                			}
                			}
                			break;
                		default:
                		    // Any node other than FOR_POST_NODE at this position is rejected at
                		    // once.
                		    NoViableAltException nvae_d4s0 =
                		        new NoViableAltException("", FOR_POST_NODE, 0, input);

                		    throw nvae_d4s0;
                }

                // Each alternative has the same shape. It matches the root, steps Down into the
                // children, and calls the sub-rule between PushFollow and the _fsp decrement,
                // which keep the follow stack balanced. It then matches Up to leave the subtree.
                switch (alt4) 
                {
                    case 1 :
                        // ..\\..\\NCCompTreeWalker.g:99:4: ^( FOR_POST_NODE varAssignExpr )
                        {
                            Match(input,FOR_POST_NODE,FOLLOW_FOR_POST_NODE_in_forPostExpr1528);
                            Match(input, TokenTypes.Down, null);
                            PushFollow(FOLLOW_varAssignExpr_in_forPostExpr1530);
                            varAssignExpr();
                            state._fsp--;
                            Match(input, TokenTypes.Up, null);

                        }
                        break;
                    case 2 :
                        // ..\\..\\NCCompTreeWalker.g:110:4: ^( FOR_POST_NODE commandCallExpr )
                        {
                            Match(input,FOR_POST_NODE,FOLLOW_FOR_POST_NODE_in_forPostExpr1537);
                            Match(input, TokenTypes.Down, null);
                            PushFollow(FOLLOW_commandCallExpr_in_forPostExpr1541);
                            c = commandCallExpr();
                            state._fsp--;
                            // The CallStatement from the child becomes the result; the
                            // SignalStatement and PostStatement in the next two alternatives are
                            // stored in the same Statement-typed variable.
                            retval = c;
                            Match(input, TokenTypes.Up, null);

                        }
                        break;
                    case 3 :
                        // ..\\..\\NCCompTreeWalker.g:119:4: ^( FOR_POST_NODE eventSignalExpr )
                        {
                            Match(input,FOR_POST_NODE,FOLLOW_FOR_POST_NODE_in_forPostExpr1549);
                            Match(input, TokenTypes.Down, null);
                            PushFollow(FOLLOW_eventSignalExpr_in_forPostExpr1553);
                            e = eventSignalExpr();
                            state._fsp--;
                            retval = e;
                            Match(input, TokenTypes.Up, null);

                        }
                        break;
                    case 4 :
                        // ..\\..\\NCCompTreeWalker.g:128:4: ^( FOR_POST_NODE taskPostExpr )
                        {
                            Match(input,FOR_POST_NODE,FOLLOW_FOR_POST_NODE_in_forPostExpr1561);
                            Match(input, TokenTypes.Down, null);
                            PushFollow(FOLLOW_taskPostExpr_in_forPostExpr1565);
                            i = taskPostExpr();
                            state._fsp--;
                            retval = i;
                            Match(input, TokenTypes.Up, null);

                        }
                        break;
                
                }

                // Removes the "postfor" entry pushed on entry, so the caller sees the stack as it
                // was before this rule ran.
                statementPhrases.Pop();
            }
                catch (RecognitionException re) {
                	// GetErrorMessage formats the recognizer error using the token names, and
                	// FileName is added so callers can report which source file failed to parse.
                	string errorMsg = GetErrorMessage(re, tokenNames);
                	throw new NCParsingException(errorMsg, FileName);
             
            }
            return retval;

        }

        // $ANTLR start argumentListExpr
        // ..\\..\\NCCompTreeWalker.g:200:1: argumentListExpr returns [Dictionary<string,NCType> args = new Dictionary<string,NCType>()] : ^( ARGUMENT_LIST_NODE (e= argumentExpr )+ ) ;
        public Dictionary<string,NCType> argumentListExpr() {
            // Builds a map from each argument name to its declared type by walking one or more
            // ARGUMENT_NODE children of an ARGUMENT_LIST_NODE.
            Dictionary<string,NCType> args = new Dictionary<string,NCType>();

            OBLAVIK.NC.LTS.Parser.ArgumentModel e = null;


            int argumentListExpr_StartIndex = input.Index;
            try {
                // While backtracking, if this rule was already tried at this position, the
                // still-empty dictionary is returned.
                if ((state.backtracking > 0) && AlreadyParsedRule(input, UNARY_EXPR_NODE)) 
                {
                    return args;
                }
                // ..\\..\\NCCompTreeWalker.g:200:111: ^( ARGUMENT_LIST_NODE (e= argumentExpr )+ )
                {
                    Match(input,ARGUMENT_LIST_NODE,FOLLOW_ARGUMENT_LIST_NODE_in_argumentListExpr1583);
                    Match(input,TokenTypes.Down,null);
                    // ..\\..\\NCCompTreeWalker.g:200:132: (e= argumentExpr )+
                    int cnt15 = 0;
                    // This loop handles the one-or-more repetition. It keeps going while the next
                    // node is ARGUMENT_NODE, and cnt15 counts the matches so that an empty list
                    // can be told apart from the normal end of the list.
                    do 
                    {
                        int alt15 = 2;
                        int LA15_0 = input.LA(1);
                        // Only ARGUMENT_NODE can start another argument; any other node, including
                        // the Up marker at the end of the list, leaves alt15 at 2.
                        if ( (LA15_0 == ARGUMENT_NODE) ) 
                        {
                            alt15 = 1;
                        }

                        if (alt15 == 1) 
                        {
                            PushFollow(FOLLOW_argumentExpr_in_argumentListExpr1588);
                            // argumentExpr reads one argument subtree, and its Name and DataTypes
                            // become one dictionary entry.
                            e = argumentExpr();
                            state._fsp--;
                            string name = e.Name;
                            // Names must be unique within one list. For arguments (a, b, a), the
                            // third entry finds a already present and the declaration is rejected.
                            // This test also runs ahead of Dictionary.Add, which would otherwise
                            // throw its own ArgumentException on the repeated key. Keys use the
                            // default ordinal, case-sensitive string comparison, so a and A count
                            // as different names.
                            if (args.Count>0&&args.ContainsKey(name))
                                throw new ArgumentDuplicatedDeclaredException(name, FileName);
                            args.Add(name, e.DataTypes);
                        }
                        else 
                        {
                            // Leaving the loop is allowed only after at least one argument. A list
                            // whose first child is not ARGUMENT_NODE raises EarlyExitException,
                            // which the catch below turns into NCParsingException. A list node
                            // with no children at all already fails at the Down match above.
                            if (cnt15 >= 1) break;
                            EarlyExitException eee =
                                new EarlyExitException(FOR_PRE_ASSIGN_LIST_NODE, input);
                            throw eee;
                        }
                        cnt15++;
                    } while (true);

                    // Up is matched only after the loop has met a node that is not ARGUMENT_NODE,
                    // so any other kind of child after the arguments makes this match fail.
                    Match(input, TokenTypes.Up, null);

                }

            }
            	catch (RecognitionException re) {
            	string errorMsg = GetErrorMessage(re, tokenNames);
            	throw new NCParsingException(errorMsg, FileName);
            }
            return args;
        }
        // $ANTLR end argumentListExpr


        // $ANTLR start argumentExpr
        // ..\\..\\NCCompTreeWalker.g:205:1: argumentExpr returns [OBLAVIK.NC.LTS.Parser.ArgumentModel arg = new OBLAVIK.NC.LTS.Parser.ArgumentModel()] : ^( ARGUMENT_NODE dataType VAR ) ;
        public OBLAVIK.NC.LTS.Parser.ArgumentModel argumentExpr() {
            // Reads one ARGUMENT_NODE subtree into a new ArgumentModel; the type child must come
            // first and the VAR name node second.
            OBLAVIK.NC.LTS.Parser.ArgumentModel arg = new OBLAVIK.NC.LTS.Parser.ArgumentModel();

            CommonTree VAR3 = null;
            OBLAVIK.NC.LTS.Parser.NCExpressions.NCType dataType2 = null;


            int argumentExpr_StartIndex = input.Index;
            try {
                // While backtracking, with this rule already tried, the new ArgumentModel is
                // returned with Name and DataTypes left unset.
                if ((state.backtracking > 0) && AlreadyParsedRule(input, DATATYPE_NODE)) 
                {
                    return arg;
                }
                // ..\\..\\NCCompTreeWalker.g:205:153: ^( ARGUMENT_NODE dataType VAR )
                {
                    Match(input,ARGUMENT_NODE,FOLLOW_ARGUMENT_NODE_in_argumentExpr1609);
                    Match(input, TokenTypes.Down, null);
                    PushFollow(FOLLOW_dataType_in_argumentExpr1613);
                    dataType2 = dataType();
                    state._fsp--;
                    // The VAR node is captured with LT(1) before Match consumes it, so its text
                    // can still be read after the match.
                    VAR3 = (CommonTree)input.LT(1);
                    Match(input,VAR,FOLLOW_VAR_in_argumentExpr1617);
                    Match(input, TokenTypes.Up, null);
                    {
                      	
                          // The fields are filled only after the whole subtree, including Up, has
                          // matched; a failing match throws before either assignment runs.
                          arg.DataTypes = dataType2;
                          arg.Name = VAR3.Text;
                      
                    }

                }

            }
            	catch (RecognitionException re) {
            	string errorMsg = GetErrorMessage(re, tokenNames);
            	throw new NCParsingException(errorMsg, FileName);
            }
            return arg;
        }
        // $ANTLR end argumentExpr


        // $ANTLR start valueListExpr
        // ..\\..\\NCCompTreeWalker.g:210:1: valueListExpr returns [List<NCExpression> parameters = new List<NCExpression>()] : ^( VALUE_LIST_NODE (e= mathExpr )+ ) ;
        public List<NCExpression> valueListExpr() {
            // Collects the expressions under a VALUE_LIST_NODE in child order, one mathExpr per
            // child, into a new list.
            List<NCExpression> parameters = new List<NCExpression>();

            OBLAVIK.NC.LTS.Parser.NCExpressions.NCExpression e = null;


            int valueListExpr_StartIndex = input.Index;
            try {
                // While backtracking, with this rule already tried, the empty list is returned.
                if ((state.backtracking > 0) && AlreadyParsedRule(input, DATATYPE_NONPOINTER_NODE)) 
                {
                    return parameters;
                }
                // ..\\..\\NCCompTreeWalker.g:210:147: ^( VALUE_LIST_NODE (e= mathExpr )+ )
                {
                    Match(input,VALUE_LIST_NODE,FOLLOW_VALUE_LIST_NODE_in_valueListExpr1643);
                    Match(input,TokenTypes.Down,null);
                    // ..\\..\\NCCompTreeWalker.g:211:2: (e= mathExpr )+
                    int cnt16 = 0;
                    do 
                    {
                        int alt16 = 2;
                        // These token types are exactly the ones mathExpr accepts as a first node.
                        // Any child that can start an expression keeps the loop going, and
                        // anything else ends it.
                        switch ( input.LA(1) ) 
                        {
                        case 28:
                        case 30:
                        case 57:
                        case T__71:
                        case T__73:
                        case T__90:
                        case T__91:
                        case T__92:
                        case T__93:
                        case T__94:
                        case T__95:
                        case T__96:
                        case T__97:
                        case T__98:
                        case T__99:
                            {
                            alt16 = 1;
                            }
                            break;
                        
                        }

                        // alt16 stays at 2 for Up or any unlisted token type. That either ends the
                        // list or, before any element has been read, triggers the early-exit
                        // error.
                        if (alt16 == 1) 
                        {
                            PushFollow(FOLLOW_mathExpr_in_valueListExpr1648);
                            e = mathExpr();
                            state._fsp--;
                            // Order is kept: for a node with children x, y and z, the list holds
                            // x, y and z at indices 0, 1 and 2.
                            parameters.Add(e);
                        }
                        else 
                        {
                            // An empty value list is an error: with cnt16 still at 0, the loop
                            // raises EarlyExitException instead of returning an empty list.
                            if (cnt16 >= 1) break;
                            EarlyExitException eee =
                                new EarlyExitException(VAR, input);
                            throw eee;
                        }
                        cnt16++;
                    } while (true);

                    Match(input, TokenTypes.Up, null);

                }

            }
            	catch (RecognitionException re) {
            	string errorMsg = GetErrorMessage(re, tokenNames);
            	throw new NCParsingException(errorMsg, FileName);
            }
            return parameters;
        }
        // $ANTLR end valueListExpr


        // $ANTLR start mathExpr
        public OBLAVIK.NC.LTS.Parser.NCExpressions.NCExpression mathExpr() {
            // Top of the expression chain: a T__90 operator node becomes an OrExpression, and any
            // other accepted node is handed to conditionalAndExpr.
            OBLAVIK.NC.LTS.Parser.NCExpressions.NCExpression expr = null;

            OBLAVIK.NC.LTS.Parser.NCExpressions.NCExpression e1 = null;
            OBLAVIK.NC.LTS.Parser.NCExpressions.NCExpression e2 = null;
            OBLAVIK.NC.LTS.Parser.NCExpressions.NCExpression conditionalAndExpr4 = null;


            int mathExpr_StartIndex = input.Index;
            try {
                // While backtracking, with this rule already tried, null is returned.
                if ((state.backtracking > 0) && AlreadyParsedRule(input, VOID_NODE)) 
                {
                    return expr;
                }
                int alt17 = 2;
                // A T__90 root selects the operator form. Every other accepted token is one the
                // lower levels can start with, and any remaining token type is rejected here.
                switch ( input.LA(1) ) 
                {
                	case 28:
                	case 30:
                	case 57:
                	case T__71:
                	case T__73:
                	case T__91:
                	case T__92:
                	case T__93:
                	case T__94:
                	case T__95:
                	case T__96:
                	case T__97:
                	case T__98:
                	case T__99:
                		{
                		alt17 = 1;
                		}
                		break;
                	case T__90:
                		{
                		alt17 = 2;
                		}
                		break;
                	default:
                	    NoViableAltException nvae_d17s0 =
                	        new NoViableAltException("", INT, 0, input);

                	    throw nvae_d17s0;
                }

                switch (alt17) 
                {
                    case 1 :
                        {
                            // A node that is not an or operator passes straight through: the lower
                            // level's result is returned as is, without wrapping.
                            PushFollow(FOLLOW_conditionalAndExpr_in_mathExpr1685);
                            conditionalAndExpr4 = conditionalAndExpr();
                            state._fsp--;
                            {
                              	expr = conditionalAndExpr4;
                              
                            }

                        }
                        break;
                    case 2 :
                        {
                            // The operator node has two children. The left one is walked with
                            // mathExpr and may itself be an or node; the right one is walked with
                            // conditionalAndExpr, so nested or nodes must sit on the left. For a
                            // T__90 root whose first child is another T__90 node over a and b, and
                            // whose second child is c, the result is OrExpression(OrExpression(a,
                            // b), c).
                            Match(input,T__90,FOLLOW_90_in_mathExpr1696);
                            Match(input, TokenTypes.Down, null);
                            PushFollow(FOLLOW_mathExpr_in_mathExpr1700);
                            e1 = mathExpr();
                            state._fsp--;
                            PushFollow(FOLLOW_conditionalAndExpr_in_mathExpr1704);
                            e2 = conditionalAndExpr();
                            state._fsp--;
                            {
                            	expr = new OrExpression(e1, e2);
                            }
                            Match(input, TokenTypes.Up, null);

                        }
                        break;
                
                }
            }
            	catch (RecognitionException re) {
            	string errorMsg = GetErrorMessage(re, tokenNames);
            	throw new NCParsingException(errorMsg, FileName);
            }
            return expr;

        }

        // $ANTLR start conditionalAndExpr
        public OBLAVIK.NC.LTS.Parser.NCExpressions.NCExpression conditionalAndExpr() {
            // Second level: T__91 nodes become AndExpression, and everything else goes to
            // equalityExpr. Its first-token set is mathExpr's set without T__90, so neither child
            // of an and node may start with an or node.
            OBLAVIK.NC.LTS.Parser.NCExpressions.NCExpression expr = null;

            OBLAVIK.NC.LTS.Parser.NCExpressions.NCExpression e1 = null;
            OBLAVIK.NC.LTS.Parser.NCExpressions.NCExpression e2 = null;
            OBLAVIK.NC.LTS.Parser.NCExpressions.NCExpression equalityExpr6 = null;


            int conditionalAndExpr_StartIndex = input.Index;
            try {
                // While backtracking, with this rule already tried, null is returned.
                if ((state.backtracking > 0) && AlreadyParsedRule(input, U8_NODE)) 
                {
                    return expr;
                }
                int alt18 = 2;
                switch ( input.LA(1) ) 
                {
                	case 28:
                	case 30:
                	case 57:
                	case T__71:
                	case T__73:
                	case T__92:
                	case T__93:
                	case T__94:
                	case T__95:
                	case T__96:
                	case T__97:
                	case T__98:
                	case T__99:
                		{
                		alt18 = 1;
                		}
                		break;
                	case T__91:
                		{
                		alt18 = 2;
                		}
                		break;
                	default:
                	    NoViableAltException nvae_d18s0 =
                	        new NoViableAltException("", BOOL, 0, input);

                	    throw nvae_d18s0;
                }

                switch (alt18) 
                {
                    case 1 :
                        {
                            PushFollow(FOLLOW_equalityExpr_in_conditionalAndExpr1738);
                            equalityExpr6 = equalityExpr();
                            state._fsp--;
                            {
                              	expr = equalityExpr6;
                              
                            }

                        }
                        break;
                    case 2 :
                        {
                            // The left child recurses into conditionalAndExpr and the right child
                            // goes to equalityExpr, which gives left-nested AndExpression trees.
                            Match(input,T__91,FOLLOW_91_in_conditionalAndExpr1749);
                            Match(input, TokenTypes.Down, null);
                            PushFollow(FOLLOW_conditionalAndExpr_in_conditionalAndExpr1753);
                            e1 = conditionalAndExpr();
                            state._fsp--;
                            PushFollow(FOLLOW_equalityExpr_in_conditionalAndExpr1757);
                            e2 = equalityExpr();
                            state._fsp--;
                            {
                            	expr = new AndExpression(e1, e2);
                            }
                            Match(input, TokenTypes.Up, null);

                        }
                        break;
                
                }
            }
            	catch (RecognitionException re) {
            	string errorMsg = GetErrorMessage(re, tokenNames);
            	throw new NCParsingException(errorMsg, FileName);
            }
            return expr;

        }

        // $ANTLR start equalityExpr
        public OBLAVIK.NC.LTS.Parser.NCExpressions.NCExpression equalityExpr() {
            // Third level: T__92 and T__93 nodes become EqualityExpression with the operator text
            // "==" or "!=", and other accepted nodes go to relationalExpr.
            OBLAVIK.NC.LTS.Parser.NCExpressions.NCExpression expr = null;

            OBLAVIK.NC.LTS.Parser.NCExpressions.NCExpression e1 = null;
            OBLAVIK.NC.LTS.Parser.NCExpressions.NCExpression e2 = null;
            OBLAVIK.NC.LTS.Parser.NCExpressions.NCExpression relationalExpr8 = null;


            int equalityExpr_StartIndex = input.Index;
            try {
                // While backtracking, with this rule already tried, null is returned.
                if ((state.backtracking > 0) && AlreadyParsedRule(input, U16_NODE)) 
                {
                    return expr;
                }
                int alt19 = 3;
                // Each operator token has its own alternative, so the operator string is fixed by
                // which case matched rather than read from the node's text.
                switch ( input.LA(1) ) 
                {
                	case 28:
                	case 30:
                	case 57:
                	case T__71:
                	case T__73:
                	case T__94:
                	case T__95:
                	case T__96:
                	case T__97:
                	case T__98:
                	case T__99:
                		{
                		alt19 = 1;
                		}
                		break;
                	case T__92:
                		{
                		alt19 = 2;
                		}
                		break;
                	case T__93:
                		{
                		alt19 = 3;
                		}
                		break;
                	default:
                	    NoViableAltException nvae_d19s0 =
                	        new NoViableAltException("", POINTER, 0, input);

                	    throw nvae_d19s0;
                }

                switch (alt19) 
                {
                    case 1 :
                        {
                            PushFollow(FOLLOW_relationalExpr_in_equalityExpr1790);
                            relationalExpr8 = relationalExpr();
                            state._fsp--;
                            {
                              	expr = relationalExpr8;
                              
                            }

                        }
                        break;
                    case 2 :
                        {
                            Match(input,T__92,FOLLOW_92_in_equalityExpr1801);
                            Match(input, TokenTypes.Down, null);
                            PushFollow(FOLLOW_equalityExpr_in_equalityExpr1805);
                            // Recursing on equalityExpr for the left child lets an operand be
                            // another equality node. For a T__93 root over a T__92 node on a and
                            // b, with c as the second child, the result is
                            // EqualityExpression("!=", EqualityExpression("==", a, b), c).
                            e1 = equalityExpr();
                            state._fsp--;
                            PushFollow(FOLLOW_relationalExpr_in_equalityExpr1809);
                            e2 = relationalExpr();
                            state._fsp--;
                            {
                            	expr = new EqualityExpression("==", e1, e2);
                            }
                            Match(input, TokenTypes.Up, null);

                        }
                        break;
                    case 3 :
                        {
                            Match(input,T__93,FOLLOW_93_in_equalityExpr1820);
                            Match(input, TokenTypes.Down, null);
                            PushFollow(FOLLOW_equalityExpr_in_equalityExpr1824);
                            e1 = equalityExpr();
                            state._fsp--;
                            PushFollow(FOLLOW_relationalExpr_in_equalityExpr1828);
                            e2 = relationalExpr();
                            state._fsp--;
                            {
                            	expr = new EqualityExpression("!=", e1, e2);
                            }
                            Match(input, TokenTypes.Up, null);

                        }
                        break;
                
                }
            }
            	catch (RecognitionException re) {
            	string errorMsg = GetErrorMessage(re, tokenNames);
            	throw new NCParsingException(errorMsg, FileName);
            }
            return expr;

        }

        // $ANTLR start relationalExpr
        public OBLAVIK.NC.LTS.Parser.NCExpressions.NCExpression relationalExpr() {
            // Fourth level: four operator node types become RelationalExpression, and every other
            // accepted starting token goes on to additiveExpr.
            OBLAVIK.NC.LTS.Parser.NCExpressions.NCExpression expr = null;

            OBLAVIK.NC.LTS.Parser.NCExpressions.NCExpression e1 = null;
            OBLAVIK.NC.LTS.Parser.NCExpressions.NCExpression e2 = null;
            OBLAVIK.NC.LTS.Parser.NCExpressions.NCExpression additiveExpr11 = null;


            int relationalExpr_StartIndex = input.Index;
            try {
                // While backtracking, with this rule already tried, null is returned.
                if ((state.backtracking > 0) && AlreadyParsedRule(input, U32_NODE)) 
                {
                    return expr;
                }
                int alt20 = 5;
                // T__71 builds "<", T__73 builds ">", T__94 builds "<=" and T__95 builds ">=",
                // with one alternative each.
                switch ( input.LA(1) ) 
                {
                	case 28:
                	case 30:
                	case 57:
                	case T__96:
                	case T__97:
                	case T__98:
                	case T__99:
                		{
                		alt20 = 1;
                		}
                		break;
                	case T__71:
                		{
                		alt20 = 2;
                		}
                		break;
                	case T__73:
                		{
                		alt20 = 3;
                		}
                		break;
                	case T__94:
                		{
                		alt20 = 4;
                		}
                		break;
                	case T__95:
                		{
                		alt20 = 5;
                		}
                		break;
                	default:
                	    NoViableAltException nvae_d20s0 =
                	        new NoViableAltException("", WS, 0, input);

                	    throw nvae_d20s0;
                }

                switch (alt20) 
                {
                    case 1 :
                        {
                            PushFollow(FOLLOW_additiveExpr_in_relationalExpr1863);
                            additiveExpr11 = additiveExpr();
                            state._fsp--;
                            {
                              	expr = additiveExpr11;
                              
                            }

                        }
                        break;
                    case 2 :
                        {
                            // Each comparison alternative walks its left child with relationalExpr
                            // and its right child with additiveExpr. Comparisons therefore nest on
                            // the left, and arithmetic sits below them.
                            Match(input,T__71,FOLLOW_71_in_relationalExpr1874);
                            Match(input, TokenTypes.Down, null);
                            PushFollow(FOLLOW_relationalExpr_in_relationalExpr1879);
                            e1 = relationalExpr();
                            state._fsp--;
                            PushFollow(FOLLOW_additiveExpr_in_relationalExpr1883);
                            e2 = additiveExpr();
                            state._fsp--;
                            {
                            	expr = new RelationalExpression("<", e1, e2);
                            }
                            Match(input, TokenTypes.Up, null);

                        }
                        break;
                    case 3 :
                        {
                            Match(input,T__73,FOLLOW_73_in_relationalExpr1894);
                            Match(input, TokenTypes.Down, null);
                            PushFollow(FOLLOW_relationalExpr_in_relationalExpr1899);
                            e1 = relationalExpr();
                            state._fsp--;
                            PushFollow(FOLLOW_additiveExpr_in_relationalExpr1903);
                            e2 = additiveExpr();
                            state._fsp--;
                            {
                            	expr = new RelationalExpression(">", e1, e2);
                            }
                            Match(input, TokenTypes.Up, null);

                        }
                        break;
                    case 4 :
                        {
                            Match(input,T__94,FOLLOW_94_in_relationalExpr1914);
                            Match(input, TokenTypes.Down, null);
                            PushFollow(FOLLOW_relationalExpr_in_relationalExpr1918);
                            e1 = relationalExpr();
                            state._fsp--;
                            PushFollow(FOLLOW_additiveExpr_in_relationalExpr1922);
                            e2 = additiveExpr();
                            state._fsp--;
                            {
                            	expr = new RelationalExpression("<=", e1, e2);
                            }
                            Match(input, TokenTypes.Up, null);

                        }
                        break;
                    case 5 :
                        {
                            Match(input,T__95,FOLLOW_95_in_relationalExpr1933);
                            Match(input, TokenTypes.Down, null);
                            PushFollow(FOLLOW_relationalExpr_in_relationalExpr1937);
                            e1 = relationalExpr();
                            state._fsp--;
                            PushFollow(FOLLOW_additiveExpr_in_relationalExpr1941);
                            e2 = additiveExpr();
                            state._fsp--;
                            {
                            	expr = new RelationalExpression(">=", e1, e2);
                            }
                            Match(input, TokenTypes.Up, null);

                        }
                        break;
                
                }
            }
            	catch (RecognitionException re) {
            	string errorMsg = GetErrorMessage(re, tokenNames);
            	throw new NCParsingException(errorMsg, FileName);
            }
            return expr;

        }

        // $ANTLR start additiveExpr
        public OBLAVIK.NC.LTS.Parser.NCExpressions.NCExpression additiveExpr() {
            // Fifth level: T__96 and T__97 nodes become Addition with '+' or '-', and the
            // remaining accepted tokens go on to multiveExpr.
            OBLAVIK.NC.LTS.Parser.NCExpressions.NCExpression expr = null;

            OBLAVIK.NC.LTS.Parser.NCExpressions.NCExpression e1 = null;
            OBLAVIK.NC.LTS.Parser.NCExpressions.NCExpression e2 = null;
            OBLAVIK.NC.LTS.Parser.NCExpressions.NCExpression e1_1 = null;
            OBLAVIK.NC.LTS.Parser.NCExpressions.NCExpression e2_1 = null;
            OBLAVIK.NC.LTS.Parser.NCExpressions.NCExpression multiveExpr16 = null;


            int additiveExpr_StartIndex = input.Index;
            try {
                // While backtracking, with this rule already tried, null is returned.
                if ((state.backtracking > 0) && AlreadyParsedRule(input, ERRORT_NODE)) 
                {
                    return expr;
                }
                int alt21 = 3;
                switch ( input.LA(1) ) 
                {
                	case 28:
                	case 30:
                	case 57:
                	case T__98:
                	case T__99:
                		{
                		alt21 = 1;
                		}
                		break;
                	case T__96:
                		{
                		alt21 = 2;
                		}
                		break;
                	case T__97:
                		{
                		alt21 = 3;
                		}
                		break;
                	default:
                	    NoViableAltException nvae_d21s0 =
                	        new NoViableAltException("", COMMENT, 0, input);

                	    throw nvae_d21s0;
                }

                // Take a T__97 root whose first child is a T__96 node over a and b, and whose
                // second child is c. The left side recurses to give Addition('+', a, b), and the
                // result is Addition('-', Addition('+', a, b), c).
                switch (alt21) 
                {
                    case 1 :
                        {
                            PushFollow(FOLLOW_multiveExpr_in_additiveExpr1968);
                            multiveExpr16 = multiveExpr();
                            state._fsp--;
                            {
                              	expr = multiveExpr16;
                              
                            }

                        }
                        break;
                    case 2 :
                        {
                            // The right child is walked with multiveExpr, so an addition or
                            // subtraction node can appear only as the left operand.
                            Match(input,T__96,FOLLOW_96_in_additiveExpr1975);
                            Match(input, TokenTypes.Down, null);
                            PushFollow(FOLLOW_additiveExpr_in_additiveExpr1979);
                            e1 = additiveExpr();
                            state._fsp--;
                            PushFollow(FOLLOW_multiveExpr_in_additiveExpr1983);
                            e2 = multiveExpr();
                            state._fsp--;
                            {
                            	expr = new Addition('+', e1, e2);
                            }
                            Match(input, TokenTypes.Up, null);

                        }
                        break;
                    case 3 :
                        {
                            // Subtraction stores its operands in e1_1 and e2_1 but has the same
                            // left-recursive shape as the '+' case; only the operator character
                            // passed to Addition differs.
                            Match(input,T__97,FOLLOW_97_in_additiveExpr1990);
                            Match(input, TokenTypes.Down, null);
                            PushFollow(FOLLOW_additiveExpr_in_additiveExpr1994);
                            e1_1 = additiveExpr();
                            state._fsp--;
                            PushFollow(FOLLOW_multiveExpr_in_additiveExpr1998);
                            e2_1 = multiveExpr();
                            state._fsp--;
                            {
                            	expr = new Addition('-', e1_1, e2_1);
                            }
                            Match(input, TokenTypes.Up, null);

                        }
                        break;
                
                }
            }
            	catch (RecognitionException re) {
            	// A RecognitionException raised by a match in this method reaches the caller as an
            	// NCParsingException carrying FileName.
            	string errorMsg = GetErrorMessage(re, tokenNames);
            	throw new NCParsingException(errorMsg, FileName);
            }
            return expr;

        }
    }
}
