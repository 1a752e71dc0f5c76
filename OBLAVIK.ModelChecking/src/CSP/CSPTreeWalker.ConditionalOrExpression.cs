/*
 * Turns one expression subtree of the CSP syntax tree into an Expression object by recursive
 * descent over the ANTLR tree node stream. The method reads the next node type, matches that node,
 * steps into its children between the DOWN and UP markers and calls itself for each operand. It
 * then wraps the results in PrimitiveApplication, Variable, IntConstant or BoolConstant objects.
 * It shares the walker's `input` stream and `state` with the other rules: the backtracking depth,
 * the failure flag and the follow-set stack. While backtracking it only checks the shape of the
 * tree and records the result for memoization, building no objects; a recognition error clears
 * `Spec`'s database and is rethrown as a ParsingException.
 */
#pragma warning disable 168, 219
#pragma warning disable 162

using System;
using System.Collections.Generic;

using Antlr.Runtime;

using OBLAVIK.ModelChecking.Expressions.ExpressionClass;

using Antlr.Runtime.Tree;

namespace OBLAVIK.ModelChecking.CSP
{
    public partial class CSPTreeWalker : TreeParser
    {
        /// <summary>
        /// Despite its name, this rule handles every operator, literal, variable and call form,
        /// because the tree already fixes precedence and nesting. For example, a logical-or node
        /// whose children are an equality node over VAR_NODE x and INT 1, followed by the true
        /// literal, yields PrimitiveApplication("||", PrimitiveApplication("==", Variable x,
        /// IntConstant 1), BoolConstant true). `vars` and `check` are passed unchanged to every
        /// nested call and are read only in the VAR_NODE branch.
        /// </summary>
        public Expression conditionalOrExpression(List<string> vars, bool check)
        {
            // Stays null until a branch has matched its whole subtree outside backtracking, so
            // every early return in this method hands back null.
            Expression result = null;
            // Remembered so the finally block can memoize this attempt against the position where
            // it began, even after an early return or an exception.
            int conditionalOrExpression_StartIndex = input.Index;
            try
            {
                // During backtracking, a rule already tried at this position is not walked again;
                // the memo kept by AlreadyParsedRule decides, and `result` is still null here.
                if ((state.backtracking > 0) && AlreadyParsedRule(input, 11))
                {
                     return result; 
                }
                
                // The starting value is only a placeholder: each case below overwrites it, and the
                // default case returns or throws first.
                int alt18 = 21;
                // One node of lookahead is enough because each alternative begins with a different
                // node type; unlike the later branch switch, this switch only chooses and consumes
                // nothing.
                switch ( input.LA(1) ) 
                {
                case 58:
                	{
                    alt18 = 1;
                    }
                    break;
                case 57:
                	{
                    alt18 = 2;
                    }
                    break;
                case 81:
                	{
                    alt18 = 3;
                    }
                    break;
                case 82:
                	{
                    alt18 = 4;
                    }
                    break;
                case 83:
                	{
                    alt18 = 5;
                    }
                    break;
                case 84:
                	{
                    alt18 = 6;
                    }
                    break;
                case 85:
                	{
                    alt18 = 7;
                    }
                    break;
                case 86:
                	{
                    alt18 = 8;
                    }
                    break;
                case 87:
                	{
                    alt18 = 9;
                    }
                    break;
                case 77:
                	{
                    alt18 = 10;
                    }
                    break;
                case 88:
                	{
                    alt18 = 11;
                    }
                    break;
                case 89:
                	{
                    alt18 = 12;
                    }
                    break;
                case 90:
                	{
                    alt18 = 13;
                    }
                    break;
                case UNARY_NODE:
                	{
                    alt18 = 14;
                    }
                    break;
                case VAR_NODE:
                	{
                    alt18 = 15;
                    }
                    break;
                case INT:
                	{
                    alt18 = 16;
                    }
                    break;
                case 78:
                	{
                    alt18 = 17;
                    }
                    break;
                case 79:
                	{
                    alt18 = 18;
                    }
                    break;
                case 56:
                	{
                    alt18 = 19;
                    }
                    break;
                case 115:
                	{
                    alt18 = 20;
                    }
                    break;
                case CALL_NODE:
                	{
                    alt18 = 21;
                    }
                    break;
                default: 
                    // While backtracking, an unknown node type is reported through the failure
                    // flag so the enclosing speculative attempt can try something else instead of
                    // stopping the walk.
                    if ( state.backtracking > 0 ) {state.failed = true; return result;}
                    
                    // The exception is thrown inside the try block, so the catch below turns it
                    // into a ParsingException after clearing the database.
                    NoViableAltException nvae_d18s0 =
                         new NoViableAltException("", 14, 0, input);

                    throw nvae_d18s0;
                }

                // Each branch consumes its root node, then its children in tree order, and builds
                // a result only when no backtracking is in progress.
                switch (alt18) 
                {
                    case 1 :
                        {
                        	// Matching the operator node moves the stream onto it; a mismatch
                        	// while backtracking sets `state.failed`, which is checked straight
                        	// away.
                        	Match(input,58,FOLLOW_58_in_conditionalOrExpression1147); if (state.failed) return result;
                        	
                        	// DOWN marks the start of the child list; the two operands must follow
                        	// it, or the match fails.
                        	Match(input, TokenTypes.Down, null); if (state.failed) return result;
                        	// The follow set is pushed before each nested call and popped by the
                        	// `_fsp--` right after it, so the stack stays balanced on success; the
                        	// early returns for a failed call sit after the pop.
                        	PushFollow(FOLLOW_conditionalOrExpression_in_conditionalOrExpression1151);
                        	// The left operand is walked first because the stream is read in
                        	// order; swapping these calls would swap the operands of
                        	// non-commutative operators such as "-" or "<".
                        	Expression c1 = conditionalOrExpression(vars, check);
                        	state._fsp--;
                        	if (state.failed) return result;
                        	PushFollow(FOLLOW_conditionalOrExpression_in_conditionalOrExpression1156);
                        	Expression c2 = conditionalOrExpression(vars, check);
                        	state._fsp--;
                        	if (state.failed) return result;
                        	
                        	// UP closes the child list; a third child here would make this match
                        	// fail instead of being ignored.
                        	Match(input, TokenTypes.Up, null); if (state.failed) return result;
                        	// The Expression is built only outside backtracking, so speculative
                        	// attempts create no objects and run no declaration checks.
                        	if (state.backtracking == 0)
                        	{
                        	 // Each binary branch has this same shape and differs only in the node
                        	 // type it matches and the operator string it passes to
                        	 // PrimitiveApplication.
                        	 result = new PrimitiveApplication("||", c1, c2); 
                        	}
                        	
                        }
                        break;
                    case 2 :
                        {
                        	// Same shape as the branch above; the two operands become the
                        	// arguments of "&&".
                        	Match(input,57,FOLLOW_57_in_conditionalOrExpression1166); if (state.failed) return result;
                        	
                        	Match(input, TokenTypes.Down, null); if (state.failed) return result;
                        	PushFollow(FOLLOW_conditionalOrExpression_in_conditionalOrExpression1170);
                        	Expression c1 = conditionalOrExpression(vars, check);
                        	state._fsp--;
                        	if (state.failed) return result;
                        	PushFollow(FOLLOW_conditionalOrExpression_in_conditionalOrExpression1175);
                        	Expression c2 = conditionalOrExpression(vars, check);
                        	state._fsp--;
                        	if (state.failed) return result;
                        	
                        	Match(input, TokenTypes.Up, null); if (state.failed) return result;
                        	if (state.backtracking == 0)
                        	{
                        	 result = new PrimitiveApplication("&&", c1, c2); 
                        	}
                        	
                        }
                        break;
                    case 3 :
                        {
                        	// The comparison branches that follow ("==", "!=", "<", ">", "<=",
                        	// ">=") each take exactly two operand subtrees.
                        	Match(input,81,FOLLOW_81_in_conditionalOrExpression1185); if (state.failed) return result;
                        	
                        	Match(input, TokenTypes.Down, null); if (state.failed) return result;
                        	PushFollow(FOLLOW_conditionalOrExpression_in_conditionalOrExpression1189);
                        	Expression c1 = conditionalOrExpression(vars, check);
                        	state._fsp--;
                        	if (state.failed) return result;
                        	PushFollow(FOLLOW_conditionalOrExpression_in_conditionalOrExpression1194);
                        	Expression c2 = conditionalOrExpression(vars, check);
                        	state._fsp--;
                        	if (state.failed) return result;
                        	
                        	Match(input, TokenTypes.Up, null); if (state.failed) return result;
                        	if (state.backtracking == 0)
                        	{
                        	 result = new PrimitiveApplication("==", c1, c2); 
                        	}
                        	
                        }
                        break;
                    case 4 :
                        {
                        	Match(input,82,FOLLOW_82_in_conditionalOrExpression1205); if (state.failed) return result;
                        	
                        	Match(input, TokenTypes.Down, null); if (state.failed) return result;
                        	PushFollow(FOLLOW_conditionalOrExpression_in_conditionalOrExpression1209);
                        	Expression c1 = conditionalOrExpression(vars, check);
                        	state._fsp--;
                        	if (state.failed) return result;
                        	PushFollow(FOLLOW_conditionalOrExpression_in_conditionalOrExpression1214);
                        	Expression c2 = conditionalOrExpression(vars, check);
                        	state._fsp--;
                        	if (state.failed) return result;
                        	
                        	Match(input, TokenTypes.Up, null); if (state.failed) return result;
                        	if (state.backtracking == 0)
                        	{
                        	 result = new PrimitiveApplication("!=", c1, c2); 
                        	}
                        	
                        }
                        break;
                    case 5 :
                        {
                        	Match(input,83,FOLLOW_83_in_conditionalOrExpression1227); if (state.failed) return result;
                        	
                        	Match(input, TokenTypes.Down, null); if (state.failed) return result;
                        	PushFollow(FOLLOW_conditionalOrExpression_in_conditionalOrExpression1231);
                        	Expression c1 = conditionalOrExpression(vars, check);
                        	state._fsp--;
                        	if (state.failed) return result;
                        	PushFollow(FOLLOW_conditionalOrExpression_in_conditionalOrExpression1236);
                        	Expression c2 = conditionalOrExpression(vars, check);
                        	state._fsp--;
                        	if (state.failed) return result;
                        	
                        	Match(input, TokenTypes.Up, null); if (state.failed) return result;
                        	if (state.backtracking == 0)
                        	{
                        	 result = new PrimitiveApplication("<", c1, c2); 
                        	}
                        	
                        }
                        break;
                    case 6 :
                        {
                        	Match(input,84,FOLLOW_84_in_conditionalOrExpression1250); if (state.failed) return result;
                        	
                        	Match(input, TokenTypes.Down, null); if (state.failed) return result;
                        	PushFollow(FOLLOW_conditionalOrExpression_in_conditionalOrExpression1254);
                        	Expression c1 = conditionalOrExpression(vars, check);
                        	state._fsp--;
                        	if (state.failed) return result;
                        	PushFollow(FOLLOW_conditionalOrExpression_in_conditionalOrExpression1259);
                        	Expression c2 = conditionalOrExpression(vars, check);
                        	state._fsp--;
                        	if (state.failed) return result;
                        	
                        	Match(input, TokenTypes.Up, null); if (state.failed) return result;
                        	if (state.backtracking == 0)
                        	{
                        	 result = new PrimitiveApplication(">", c1, c2); 
                        	}
                        	
                        }
                        break;
                    case 7 :
                        {
                        	Match(input,85,FOLLOW_85_in_conditionalOrExpression1274); if (state.failed) return result;
                        	
                        	Match(input, TokenTypes.Down, null); if (state.failed) return result;
                        	PushFollow(FOLLOW_conditionalOrExpression_in_conditionalOrExpression1278);
                        	Expression c1 = conditionalOrExpression(vars, check);
                        	state._fsp--;
                        	if (state.failed) return result;
                        	PushFollow(FOLLOW_conditionalOrExpression_in_conditionalOrExpression1283);
                        	Expression c2 = conditionalOrExpression(vars, check);
                        	state._fsp--;
                        	if (state.failed) return result;
                        	
                        	Match(input, TokenTypes.Up, null); if (state.failed) return result;
                        	if (state.backtracking == 0)
                        	{
                        	 result = new PrimitiveApplication("<=", c1, c2); 
                        	}
                        	
                        }
                        break;
                    case 8 :
                        {
                        	Match(input,86,FOLLOW_86_in_conditionalOrExpression1297); if (state.failed) return result;
                        	
                        	Match(input, TokenTypes.Down, null); if (state.failed) return result;
                        	PushFollow(FOLLOW_conditionalOrExpression_in_conditionalOrExpression1301);
                        	Expression c1 = conditionalOrExpression(vars, check);
                        	state._fsp--;
                        	if (state.failed) return result;
                        	PushFollow(FOLLOW_conditionalOrExpression_in_conditionalOrExpression1306);
                        	Expression c2 = conditionalOrExpression(vars, check);
                        	state._fsp--;
                        	if (state.failed) return result;
                        	
                        	Match(input, TokenTypes.Up, null); if (state.failed) return result;
                        	if (state.backtracking == 0)
                        	{
                        	 result = new PrimitiveApplication(">=", c1, c2); 
                        	}
                        	
                        }
                        break;
                    case 9 :
                        {
                        	// The arithmetic branches that follow ("+", "-", "*", "/", "mod") walk
                        	// their operands exactly as the comparison branches do.
                        	Match(input,87,FOLLOW_87_in_conditionalOrExpression1322); if (state.failed) return result;
                        	
                        	Match(input, TokenTypes.Down, null); if (state.failed) return result;
                        	PushFollow(FOLLOW_conditionalOrExpression_in_conditionalOrExpression1326);
                        	Expression c1 = conditionalOrExpression(vars, check);
                        	state._fsp--;
                        	if (state.failed) return result;
                        	PushFollow(FOLLOW_conditionalOrExpression_in_conditionalOrExpression1331);
                        	Expression c2 = conditionalOrExpression(vars, check);
                        	state._fsp--;
                        	if (state.failed) return result;
                        	
                        	Match(input, TokenTypes.Up, null); if (state.failed) return result;
                        	if (state.backtracking == 0)
                        	{
                        	 result = new PrimitiveApplication("+", c1, c2); 
                        	}
                        	
                        }
                        break;
                    case 10 :
                        {
                        	Match(input,77,FOLLOW_77_in_conditionalOrExpression1345); if (state.failed) return result;
                        	
                        	Match(input, TokenTypes.Down, null); if (state.failed) return result;
                        	PushFollow(FOLLOW_conditionalOrExpression_in_conditionalOrExpression1349);
                        	Expression c1 = conditionalOrExpression(vars, check);
                        	state._fsp--;
                        	if (state.failed) return result;
                        	PushFollow(FOLLOW_conditionalOrExpression_in_conditionalOrExpression1354);
                        	Expression c2 = conditionalOrExpression(vars, check);
                        	state._fsp--;
                        	if (state.failed) return result;
                        	
                        	Match(input, TokenTypes.Up, null); if (state.failed) return result;
                        	if (state.backtracking == 0)
                        	{
                        	 result = new PrimitiveApplication("-", c1, c2); 
                        	}
                        	
                        }
                        break;
                    case 11 :
                        {
                        	Match(input,88,FOLLOW_88_in_conditionalOrExpression1370); if (state.failed) return result;
                        	
                        	Match(input, TokenTypes.Down, null); if (state.failed) return result;
                        	PushFollow(FOLLOW_conditionalOrExpression_in_conditionalOrExpression1374);
                        	Expression c1 = conditionalOrExpression(vars, check);
                        	state._fsp--;
                        	if (state.failed) return result;
                        	PushFollow(FOLLOW_conditionalOrExpression_in_conditionalOrExpression1379);
                        	Expression c2 = conditionalOrExpression(vars, check);
                        	state._fsp--;
                        	if (state.failed) return result;
                        	
                        	Match(input, TokenTypes.Up, null); if (state.failed) return result;
                        	if (state.backtracking == 0)
                        	{
                        	 result = new PrimitiveApplication("*", c1, c2); 
                        	}
                        	
                        }
                        break;
                    case 12 :
                        {
                        	Match(input,89,FOLLOW_89_in_conditionalOrExpression1393); if (state.failed) return result;
                        	
                        	Match(input, TokenTypes.Down, null); if (state.failed) return result;
                        	PushFollow(FOLLOW_conditionalOrExpression_in_conditionalOrExpression1397);
                        	Expression c1 = conditionalOrExpression(vars, check);
                        	state._fsp--;
                        	if (state.failed) return result;
                        	PushFollow(FOLLOW_conditionalOrExpression_in_conditionalOrExpression1402);
                        	Expression c2 = conditionalOrExpression(vars, check);
                        	state._fsp--;
                        	if (state.failed) return result;
                        	
                        	Match(input, TokenTypes.Up, null); if (state.failed) return result;
                        	if (state.backtracking == 0)
                        	{
                        	 result = new PrimitiveApplication("/", c1, c2); 
                        	}
                        	
                        }
                        break;
                    case 13 :
                        {
                        	Match(input,90,FOLLOW_90_in_conditionalOrExpression1419); if (state.failed) return result;
                        	
                        	Match(input, TokenTypes.Down, null); if (state.failed) return result;
                        	PushFollow(FOLLOW_conditionalOrExpression_in_conditionalOrExpression1423);
                        	Expression c1 = conditionalOrExpression(vars, check);
                        	state._fsp--;
                        	if (state.failed) return result;
                        	PushFollow(FOLLOW_conditionalOrExpression_in_conditionalOrExpression1428);
                        	Expression c2 = conditionalOrExpression(vars, check);
                        	state._fsp--;
                        	if (state.failed) return result;
                        	
                        	Match(input, TokenTypes.Up, null); if (state.failed) return result;
                        	if (state.backtracking == 0)
                        	{
                        	 // The operator is passed as the word "mod", not as a symbol.
                        	 result = new PrimitiveApplication("mod", c1, c2); 
                        	}
                        	
                        }
                        break;
                    case 14 :
                        {
                        	// UNARY_NODE has a single child, so only one nested call is made
                        	// before UP is expected.
                        	Match(input,UNARY_NODE,FOLLOW_UNARY_NODE_in_conditionalOrExpression1446); if (state.failed) return result;
                        	
                        	Match(input, TokenTypes.Down, null); if (state.failed) return result;
                        	PushFollow(FOLLOW_conditionalOrExpression_in_conditionalOrExpression1450);
                        	Expression c1 = conditionalOrExpression(vars, check);
                        	state._fsp--;
                        	if (state.failed) return result;
                        	
                        	Match(input, TokenTypes.Up, null); if (state.failed) return result;
                        	if (state.backtracking == 0)
                        	{
                        	 // The unary node always builds the "~" operator with one argument; no
                        	 // other unary operator is chosen here.
                        	 result = new PrimitiveApplication("~", c1); 
                        	}
                        	
                        }
                        break;
                    case 15 :
                        {
                        	Match(input,VAR_NODE,FOLLOW_VAR_NODE_in_conditionalOrExpression1460); if (state.failed) return result;
                        	
                        	Match(input, TokenTypes.Down, null); if (state.failed) return result;
                        	// The identifier is the first child of VAR_NODE; its token is kept for
                        	// the declaration checks and its text for the Variable name.
                        	CommonTree ID2 = (CommonTree)Match(input,ID,FOLLOW_ID_in_conditionalOrExpression1462); if (state.failed) return result;
                        	Expression c1 = null;
                        	// Starts as "no field expression" and changes only if the next node
                        	// could begin another expression.
                        	int alt1 = 2;
                        	int LA1_0 = input.LA(1);

                        	// This test covers every node type the top switch accepts, so a second
                        	// child is walked only when one is present; otherwise the stream must
                        	// be at UP.
                        	if ( ((LA1_0 >= VAR_NODE && LA1_0 <= CALL_NODE) || LA1_0 == UNARY_NODE || LA1_0 == INT || (LA1_0 >= 56 && LA1_0 <= 58) || (LA1_0 >= 77 && LA1_0 <= 79) || (LA1_0 >= 81 && LA1_0 <= 90) || LA1_0 == 115) )
                        	{
                        	    alt1 = 1;
                        	}
                        	switch (alt1) 
                        	{
                        	    case 1 :
                        	        {
                        	        	PushFollow(FOLLOW_conditionalOrExpression_in_conditionalOrExpression1466);
                        	        	// The optional child becomes the right-hand side of the
                        	        	// "." application built below.
                        	        	c1 = conditionalOrExpression(vars, check);
                        	        	state._fsp--;
                        	        	if (state.failed) return result;
                        	        }
                        	        break;

                        	}

                        	// UP is matched even when no child was walked, because the ID alone
                        	// still sits inside the VAR_NODE's child list.
                        	Match(input, TokenTypes.Up, null); if (state.failed) return result;
                        	if (state.backtracking == 0)
                        	{
                        	   	// No child means a plain variable; with a child the node is read
                        	   	// as a record access.
                        	   	if (c1 == null)
                        	   	{
                        	   		// With `check` false, no declaration check is run and `result`
                        	   		// is still null, so the plain Variable below is always built.
                        	   		if (check)
                        	   			result = CheckVariableNotDeclared(vars, ID2.Token);

                        	   		// A non-null value from CheckVariableNotDeclared becomes the
                        	   		// result and takes the place of a new Variable.
                        	   		if (result == null)
                        	   			result = new Variable(ID2.Text); 
                        	   	}
                        	   	else
                        	   	{
                        	   		// Runs before the "." application is built, so an exception
                        	   		// thrown by this check leaves `result` null.
                        	   		CheckRecordNotDeclared(vars, ID2.Token);
                        	   		// The identifier becomes the left operand and the walked child
                        	   		// the right operand; for example, an ID r with an INT 2 child
                        	   		// gives PrimitiveApplication(".", Variable r, IntConstant 2).
                        	   		result = new PrimitiveApplication(".", new Variable(ID2.Text), c1);
                        	   	}
                        	}
                        	
                        }
                        break;
                    case 16 :
                        {
                        	// INT is a leaf with no DOWN or UP, so matching the one node is
                        	// enough.
                        	CommonTree INT3 = (CommonTree)Match(input,INT,FOLLOW_INT_in_conditionalOrExpression1477); if (state.failed) return result;
                        	if (state.backtracking == 0)
                        	{
                        	 // Int32.Parse throws OverflowException for text beyond the Int32
                        	 // range, such as "2147483648"; that exception is not a
                        	 // RecognitionException, so it passes the catch below, though the
                        	 // finally block still runs.
                        	 result = new IntConstant(Int32.Parse(INT3.Text)); 
                        	}
                        	
                        }
                        break;
                    case 17 :
                        {
                        	// The two literal branches are leaves too, each matching a single node
                        	// and building a BoolConstant.
                        	Match(input,78,FOLLOW_78_in_conditionalOrExpression1485); if (state.failed) return result;
                        	if (state.backtracking == 0)
                        	{
                        	 result = new BoolConstant(true); 
                        	}
                        	
                        }
                        break;
                    case 18 :
                        {
                        	Match(input,79,FOLLOW_79_in_conditionalOrExpression1493); if (state.failed) return result;
                        	if (state.backtracking == 0)
                        	{
                        	 result = new BoolConstant(false); 
                        	}
                        	
                        }
                        break;
                    case 19 :
                        {
                        	// This branch has the unary shape, with one child walked and the "!"
                        	// operator built from it.
                        	Match(input,56,FOLLOW_56_in_conditionalOrExpression1502); if (state.failed) return result;
                        	
                        	Match(input, TokenTypes.Down, null); if (state.failed) return result;
                        	PushFollow(FOLLOW_conditionalOrExpression_in_conditionalOrExpression1506);
                        	Expression c1 = conditionalOrExpression(vars, check);
                        	state._fsp--;
                        	if (state.failed) return result;
                        	
                        	Match(input, TokenTypes.Up, null); if (state.failed) return result;
                        	if (state.backtracking == 0)
                        	{
                        	 result = new PrimitiveApplication("!", c1); 
                        	}
                        	
                        }
                        break;
                    case 20 :
                        {
                        	// This branch also takes one operand and wraps it in the "empty"
                        	// operator.
                        	Match(input,115,FOLLOW_115_in_conditionalOrExpression1516); if (state.failed) return result;
                        	
                        	Match(input, TokenTypes.Down, null); if (state.failed) return result;
                        	PushFollow(FOLLOW_conditionalOrExpression_in_conditionalOrExpression1520);
                        	Expression c1 = conditionalOrExpression(vars, check);
                        	state._fsp--;
                        	if (state.failed) return result;
                        	
                        	Match(input, TokenTypes.Up, null); if (state.failed) return result;
                        	if (state.backtracking == 0)
                        	{
                        	 result = new PrimitiveApplication("empty", c1); 
                        	}
                        	
                        }
                        break;
                    case 21 :
                        {
                        	// A call node's children are the function name, one required argument
                        	// and an optional second argument.
                        	Match(input,CALL_NODE,FOLLOW_CALL_NODE_in_conditionalOrExpression1530); if (state.failed) return result;
                        	
                        	Match(input, TokenTypes.Down, null); if (state.failed) return result;
                        	// The ID text becomes the operator name of the PrimitiveApplication,
                        	// so any function name is passed on without being checked here.
                        	CommonTree ID4 = (CommonTree)Match(input,ID,FOLLOW_ID_in_conditionalOrExpression1532); if (state.failed) return result;
                        	PushFollow(FOLLOW_conditionalOrExpression_in_conditionalOrExpression1536);
                        	// The first argument is required, so a call node with only an ID fails
                        	// this nested match.
                        	Expression c1 = conditionalOrExpression(vars, check);
                        	state._fsp--;
                        	if (state.failed) return result;
                        	// Stays null when the call has one argument, and that null is passed
                        	// as the second operand.
                        	Expression c2 = null;
                        	int alt3 = 2;
                        	int LA3_0 = input.LA(1);

                        	// This is the same lookahead test as in the VAR_NODE branch; it
                        	// decides whether a second argument is walked before UP is expected.
                        	if ( ((LA3_0 >= VAR_NODE && LA3_0 <= CALL_NODE) || LA3_0 == UNARY_NODE || LA3_0 == INT || (LA3_0 >= 56 && LA3_0 <= 58) || (LA3_0 >= 77 && LA3_0 <= 79) || (LA3_0 >= 81 && LA3_0 <= 90) || LA3_0 == 115) )
                        	{
                        	    alt3 = 1;
                        	}
                        	switch (alt3) 
                        	{
                        	    case 1 :
                        	        {
                        	        	PushFollow(FOLLOW_conditionalOrExpression_in_conditionalOrExpression1542);
                        	        	c2 = conditionalOrExpression(vars, check);
                        	        	state._fsp--;
                        	        	if (state.failed) return result;
                        	        }
                        	        break;

                        	}

                        	Match(input, TokenTypes.Up, null); if (state.failed) return result;
                        	if (state.backtracking == 0)
                        	{
                        	 // For a two-argument call f the result is PrimitiveApplication("f",
                        	 // c1, c2); with one argument it is PrimitiveApplication("f", c1,
                        	 // null).
                        	 result = new PrimitiveApplication((ID4!=null?ID4.Text:null), c1, c2); 
                        	}
                        	
                        }
                        break;

                }
            }
            catch (RecognitionException re)
            {
                // The database is cleared before the error is reported, so no state left by the
                // failed parse stays in `Spec`.
                Spec.ClearDatabase();
                // The message is built from the exception together with the walker's token names,
                // so the error names node types rather than raw numbers.
                string errorMessage = GetErrorMessage(re, tokenNames);
                // The token that caused the error is kept on the new exception, so callers can
                // point to where the input went wrong.
                throw new ParsingException(errorMessage, re.Token);
            }
            finally
            {
                // Memoizing only while backtracking lets a later speculative attempt at the same
                // position skip this rule through the check at the top.
                if (state.backtracking > 0)
                {
                    // Runs after every exit, including early returns and exceptions, and stores
                    // the start index together with this rule's index 11, the same number used in
                    // the AlreadyParsedRule call.
                    Memoize(input, 11, conditionalOrExpression_StartIndex);
                }
            }
            // Reached after a branch completes; outside backtracking this is the built expression,
            // and while backtracking it is still null.
            return result;
        }
    }
}
