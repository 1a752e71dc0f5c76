/*
 * Walks the expression and type subtrees of an already-built tree and turns them into NCExpression
 * and NCType objects. multiveExpr handles multiply, divide and modulo subtrees: it recurses on the
 * left child and calls unaryExpr on the right. unaryExpr yields integer and boolean literals,
 * variables resolved against the current component, command, event or task, or a nested mathExpr.
 * dataType reads a base type through dataTypeNonPointer, which uses defaultTypeExpr for built-in
 * type keywords or a VAR for a named type, and then marks the result as a pointer. Each rule
 * matches Down and Up markers around a node's children and reports a RecognitionException as an
 * NCParsingException carrying FileName.
 */
using System;
using Antlr.Runtime;
using Antlr.Runtime.Tree;
using OBLAVIK.NC.LTS.Parser.NCExpressions;
namespace OBLAVIK.NC.LTS.Parser
{
	public partial class NCCompTreeWalker : Antlr.Runtime.Tree.TreeParser
	{
        /// <summary>
        /// Builds the DFA30 predictor stored in dfa30 and passes it this walker.
        /// </summary>
        private void InitializeCyclicDFAs()
        {
            this.dfa30 = new DFA30(this);
        }

        #region Grammar Rules

        // $ANTLR start "multiveExpr"
        // NCCompTreeWalker.g:266:1: multiveExpr returns [NCExpression e] : ( unaryExpr | ^( POINTER multiveExpr unaryExpr ) | ^( '/' multiveExpr unaryExpr ) | ^( '%' multiveExpr unaryExpr ) );
        public NCExpression multiveExpr() // throws RecognitionException [1]
        {   
            // Returns a Multiplication node for '*', '/' and '%' subtrees, or the unaryExpr result
            // for a plain operand. The left child recurses into multiveExpr and the right child is
            // a single unaryExpr, so chains nest to the left: the tree ^('/' ^(POINTER a b) c)
            // gives Multiplication('/', Multiplication('*', a, b), c).
            NCExpression e = null;
            int multiveExpr_StartIndex = input.Index;

            // Holds the result of the single-operand alternative; each pair below holds the left
            // and right operands of one operator alternative.
            NCExpression single = null;

            NCExpression mulLeft = null;

            NCExpression mulRight = null;

            NCExpression divLeft = null;

            NCExpression divRight = null;

            NCExpression modLeft = null;

            NCExpression modRight = null;


            try 
            {
            	// While backtracking, a rule already tried at this input position is skipped
            	// through the memo table and returns the still-null e; outside backtracking this
            	// branch is not taken.
            	if ( ( state.backtracking > 0 ) && AlreadyParsedRule(input, 38) )
            	{
            		return e;
            	}
            	// NCCompTreeWalker.g:267:3: ( unaryExpr | ^( POINTER multiveExpr unaryExpr ) | ^( '/' multiveExpr unaryExpr ) | ^( '%' multiveExpr unaryExpr ) )
            	int alt8 = 4;
            	// Prediction looks at one node. A UNARY_EXPR_NODE or MATH_EXPR_NODE root means a
            	// bare operand, POINTER means multiply, and the two remaining token types mean
            	// divide and modulo, as the alternatives below show.
            	int LA8_0 = input.LA(1);
            	
            	if ( ( LA8_0 == MATH_EXPR_NODE || LA8_0 == UNARY_EXPR_NODE ) )
            	{
            		alt8 = 1;
            	}
            	else if ( ( LA8_0 == POINTER ) )
            	{
            		alt8 = 2;
            	}
            	else if ( ( LA8_0 == 98 ) )
            	{
            		alt8 = 3;
            	}
            	else if ( ( LA8_0 == 99 ) )
            	{
            		alt8 = 4;
            	}
            	else 
            	{
            	    // No other root node can start this rule; the exception is caught below and
            	    // rethrown as an NCParsingException.
            	    NoViableAltException nvae_d8s0 =
            	        new NoViableAltException("", 60, 0, input);
            	
            	    throw nvae_d8s0;
            	}
            	switch (alt8) 
            	{
            	    case 1 :
            	        // NCCompTreeWalker.g:267:3: unaryExpr
            	        {
            	        	// PushFollow before each sub-rule call and state._fsp-- after it keep
            	        	// the follow-set stack balanced for error recovery; dropping either
            	        	// side leaves a stale or missing entry.
            	        	PushFollow(FOLLOW_unaryExpr_in_multiveExpr2020);
            	        	single = unaryExpr();
            	        	state._fsp--;
            	        	// A lone operand passes through unchanged and is not wrapped in a
            	        	// Multiplication.
            	        	e = single; 
            	        
            	        }
            	        break;
            	    case 2 :
            	        // NCCompTreeWalker.g:268:5: ^( POINTER multiveExpr unaryExpr )
            	        {
            	        	// Multiplication arrives as a POINTER node, the same token type
            	        	// dataType reads as a pointer star; which rule is running decides the
            	        	// meaning.
            	        	Match(input,POINTER,FOLLOW_POINTER_in_multiveExpr2028);
            	
            	        	// Down enters the operator's children, left then right. The Up matched
            	        	// after the node is built leaves the subtree, so the caller resumes on
            	        	// the next sibling.
            	        	Match(input, TokenTypes.Down, null);
            	        	PushFollow(FOLLOW_multiveExpr_in_multiveExpr2032);
            	        	mulLeft = multiveExpr();
            	        	state._fsp--;
            	        	PushFollow(FOLLOW_unaryExpr_in_multiveExpr2036);
            	        	mulRight = unaryExpr();
            	        	state._fsp--;
            	
            	        	// All three operator alternatives build the same Multiplication class,
            	        	// so the operator character passed in is the only thing that tells
            	        	// multiply, divide and modulo apart.
            	        	Multiplication temp = new Multiplication('*', mulLeft, mulRight);
            	        	e = temp;
            	
            	        	Match(input, TokenTypes.Up, null);
            	        
            	        }
            	        break;
            	    case 3 :
            	        // NCCompTreeWalker.g:273:5: ^( '/' multiveExpr unaryExpr )
            	        {
            	        	// Same shape as the multiply case, but the root is the token type for
            	        	// '/', as the grammar line above records.
            	        	Match(input,98,FOLLOW_98_in_multiveExpr2043);
            	
            	        	Match(input, TokenTypes.Down, null);
            	        	PushFollow(FOLLOW_multiveExpr_in_multiveExpr2047);
            	        	divLeft = multiveExpr();
            	        	state._fsp--;
            	        	PushFollow(FOLLOW_unaryExpr_in_multiveExpr2051);
            	        	divRight = unaryExpr();
            	        	state._fsp--;
            	
            	        	Multiplication temp = new Multiplication('/', divLeft, divRight);
            	        	e = temp;
            	
            	        	Match(input, TokenTypes.Up, null);
            	        
            	        }
            	        break;
            	    case 4 :
            	        // NCCompTreeWalker.g:278:5: ^( '%' multiveExpr unaryExpr )
            	        {
            	        	// Modulo follows the same pattern; only the root token and the
            	        	// operator character change.
            	        	Match(input,99,FOLLOW_99_in_multiveExpr2058);
            	
            	        	Match(input, TokenTypes.Down, null);
            	        	PushFollow(FOLLOW_multiveExpr_in_multiveExpr2062);
            	        	modLeft = multiveExpr();
            	        	state._fsp--;
            	        	PushFollow(FOLLOW_unaryExpr_in_multiveExpr2066);
            	        	modRight = unaryExpr();
            	        	state._fsp--;
            	
            	        	Multiplication temp = new Multiplication('%', modLeft, modRight);
            	        	e = temp;
            	
            	        	Match(input, TokenTypes.Up, null);
            	        
            	        }
            	        break;
            	
            	}

            }
            catch (RecognitionException re) 
            {
            	
            	// A RecognitionException raised while this rule runs is reported as an
            	// NCParsingException tagged with FileName, with the message built by
            	// GetErrorMessage from the token names.
            	String msg = this.GetErrorMessage(re, tokenNames);
            	
            	throw new OBLAVIK.NC.LTS.NCException.NCParsingException(msg, FileName);				
            }
            finally 
            {
            }
            // Reached after any alternative completes; e then holds the node that alternative
            // built.
            return e;
        }
        // $ANTLR end "multiveExpr"


        // $ANTLR start "unaryExpr"
        // NCCompTreeWalker.g:286:1: unaryExpr returns [NCExpression e] : ( ^( UNARY_EXPR_NODE INT ) | ^( UNARY_EXPR_NODE BOOL ) | ^( UNARY_EXPR_NODE VAR ) | ^( MATH_EXPR_NODE mathExpr ) );
        public NCExpression unaryExpr() // throws RecognitionException [1]
        {   
            // Returns the leaf value of an expression: an NCInteger or NCBoolean built from token
            // text, a variable object looked up by name, or the result of a mathExpr nested under
            // a MATH_EXPR_NODE.
            NCExpression e = null;
            int unaryExpr_StartIndex = input.Index;

            // Child nodes returned by Match, kept so their Text can be read after matching.
            CommonTree INT2 = null;
            CommonTree BOOL3 = null;
            CommonTree VAR4 = null;

            NCExpression inner = null;


            try 
            {
            	if ( ( state.backtracking > 0 ) && AlreadyParsedRule(input, 39) )
            	{
            		return e;
            	}
            	// NCCompTreeWalker.g:287:3: ( ^( UNARY_EXPR_NODE INT ) | ^( UNARY_EXPR_NODE BOOL ) | ^( UNARY_EXPR_NODE VAR ) | ^( MATH_EXPR_NODE mathExpr ) )
            	int alt9 = 4;
            	// A UNARY_EXPR_NODE root needs three nodes of lookahead (the root, the Down marker
            	// and the child's token type) because all three leaf forms share that root.
            	int LA9_0 = input.LA(1);
            	
            	if ( ( LA9_0 == UNARY_EXPR_NODE ) )
            	{
            	    int LA9_1 = input.LA(2);
            	    
            	    // A UNARY_EXPR_NODE with no children, so no Down next, fits none of the leaf
            	    // forms and fails here.
            	    if ( ( LA9_1 == TokenTypes.Down ) )
            	    {
            	        switch ( input.LA(3) ) 
            	        {
            	        case INT:
            	        	{
            	            alt9 = 1;
            	            }
            	            break;
            	        case BOOL:
            	        	{
            	            alt9 = 2;
            	            }
            	            break;
            	        case VAR:
            	        	{
            	            alt9 = 3;
            	            }
            	            break;
            	        default:
            	            // After Down only INT, BOOL or VAR may follow; any other child fails.
            	            NoViableAltException nvae_d9s3 =
            	                new NoViableAltException("", 61, 3, input);
            	        
            	            throw nvae_d9s3;
            	        }
            	    
            	    }
            	    else 
            	    {
            	        NoViableAltException nvae_d9s1 =
            	            new NoViableAltException("", 61, 1, input);
            	    
            	        throw nvae_d9s1;
            	    }
            	}
            	else if ( ( LA9_0 == MATH_EXPR_NODE ) )
            	{
            		alt9 = 4;
            	}
            	else 
            	{
            	    NoViableAltException nvae_d9s0 =
            	        new NoViableAltException("", 61, 0, input);
            	
            	    throw nvae_d9s0;
            	}
            	switch (alt9) 
            	{
            	    case 1 :
            	        // NCCompTreeWalker.g:287:3: ^( UNARY_EXPR_NODE INT )
            	        {
            	        	Match(input,UNARY_EXPR_NODE,FOLLOW_UNARY_EXPR_NODE_in_unaryExpr2085);
            	
            	        	Match(input, TokenTypes.Down, null);
            	        	// Match returns the matched node, cast to CommonTree to read its Text.
            	        	// NCInteger gets the raw digits as a string, so a child "42" gives
            	        	// NCInteger("42").
            	        	INT2 = (CommonTree)Match(input,INT,FOLLOW_INT_in_unaryExpr2089);
            	
            	        	NCInteger MyExp = new NCInteger(INT2.Text);
            	        	e = MyExp;
            	
            	        	Match(input, TokenTypes.Up, null);
            	        
            	        }
            	        break;
            	    case 2 :
            	        // NCCompTreeWalker.g:292:5: ^( UNARY_EXPR_NODE BOOL )
            	        {
            	        	Match(input,UNARY_EXPR_NODE,FOLLOW_UNARY_EXPR_NODE_in_unaryExpr2096);
            	
            	        	Match(input, TokenTypes.Down, null);
            	        	BOOL3 = (CommonTree)Match(input,BOOL,FOLLOW_BOOL_in_unaryExpr2100);
            	
            	        	// NCBoolean likewise gets the token text unchanged.
            	        	NCBoolean MyExp = new NCBoolean(BOOL3.Text);
            	        	e = MyExp; 
            	
            	        	Match(input, TokenTypes.Up, null);
            	        
            	        }
            	        break;
            	    case 3 :
            	        // NCCompTreeWalker.g:297:5: ^( UNARY_EXPR_NODE VAR )
            	        {
            	        	Match(input,UNARY_EXPR_NODE,FOLLOW_UNARY_EXPR_NODE_in_unaryExpr2107);
            	
            	        	Match(input, TokenTypes.Down, null);
            	        	VAR4 = (CommonTree)Match(input,VAR,FOLLOW_VAR_in_unaryExpr2111);
            	
            	        	string name = VAR4.Text;
            	        	// paraphrases is read with Peek and not popped, so the context pushed
            	        	// by an enclosing rule decides where the name is looked up. If the top
            	        	// is none of "expr", "command", "event" or "task", no branch runs and
            	        	// e stays null.
            	        	string paraphrase = paraphrases.Peek();
            	        	
            	        	if (paraphrase == "expr")
            	        	{
            	        		// In a plain expression context only component-level variables are
            	        		// visible, and an unknown name raises VarNotDeclaredException
            	        		// rather than a parsing error.
            	        		if (!Comp.HasVar(name))
            	        			throw new OBLAVIK.NC.LTS.NCException.VarNotDeclaredException(name, FileName);
            	        		// The component's own variable object is returned as the
            	        		// expression node.
            	        		e = Comp.GetVar(name);
            	        	}
            	        	else if (paraphrase == "command")
            	        	{
            	        		// Inside a command the lookup order is local variable, then
            	        		// argument, then component variable. A local hides an argument of
            	        		// the same name, and both hide a component variable: with a local
            	        		// x and a component x, x resolves to the command's local.
            	        		if (!CurrentC.HasVar(name))
            	        		{
            	        			if (!CurrentC.HasArg(name))
            	        			{
            	        				// Component fallback; a name found in none of the three
            	        				// places is reported as not declared.
            	        				if (!Comp.HasVar(name))
            	        					throw new OBLAVIK.NC.LTS.NCException.VarNotDeclaredException(name, FileName);
            	        				e = Comp.GetVar(name);
            	        			}
            	        			else
            	        			{
            	        				// An argument resolves through GetVarOfArg, not GetVar,
            	        				// because arguments are kept apart from locals. Its scope
            	        				// is the walker's, as the command's names are set only
            	        				// after its body is walked.
            	        				e = CurrentC.GetVarOfArg(name);
            	        				((NCVariable)e).Scope = Scope;
            	        			}
            	        		}
            	        		else
            	        		    e = CurrentC.GetVar(name);
            	        	}
            	        	else if (paraphrase == "event")
            	        	{
            	        		// Events resolve names in the same order as commands: event local,
            	        		// then event argument, then component variable.
            	        		if (!CurrentE.HasVar(name))
            	        		{
            	        			if (!CurrentE.HasArg(name))
            	        			{
            	        				if (!Comp.HasVar(name))
            	        					throw new OBLAVIK.NC.LTS.NCException.VarNotDeclaredException(name, FileName);
            	        				e = Comp.GetVar(name);
            	        			}
            	        			else
            	        			{
            	        				// As in the command branch, the argument's variable takes
            	        				// the walker's Scope.
            	        				e = CurrentE.GetVarOfArg(name);
            	        				((NCVariable)e).Scope = Scope;
            	        			}
            	        		}
            	        		else
            	        		    e = CurrentE.GetVar(name);
            	        	}
            	        	else if (paraphrase == "task")
            	        	{
            	        		// The task branch checks no arguments, so lookup goes from the
            	        		// task's local variables straight to the component.
            	        		if (!CurrentT.HasVar(name))
            	        		{
            	        			if (!Comp.HasVar(name))
            	        				throw new OBLAVIK.NC.LTS.NCException.VarNotDeclaredException(name, FileName);
            	        			e = Comp.GetVar(name);
            	        		}
            	        		else
            	        		    e = CurrentT.GetVar(name);
            	        	}
            	
            	        	// Up is matched only after the lookup, so a VarNotDeclaredException is
            	        	// thrown while the input is still inside the UNARY_EXPR_NODE subtree.
            	        	Match(input, TokenTypes.Up, null);
            	        
            	        }
            	        break;
            	    case 4 :
            	        // NCCompTreeWalker.g:348:5: ^( MATH_EXPR_NODE mathExpr )
            	        {
            	        	// A MATH_EXPR_NODE wraps a full mathExpr, so a nested expression can
            	        	// stand as one operand of multiveExpr; its result is passed through
            	        	// unchanged.
            	        	Match(input,MATH_EXPR_NODE,FOLLOW_MATH_EXPR_NODE_in_unaryExpr2118);
            	
            	        	Match(input, TokenTypes.Down, null);
            	        	PushFollow(FOLLOW_mathExpr_in_unaryExpr2122);
            	        	inner = mathExpr();
            	        	state._fsp--;
            	        	e = inner; 
            	
            	        	Match(input, TokenTypes.Up, null);
            	        
            	        }
            	        break;
            	
            	}

            }
            catch (RecognitionException re) 
            {
            	
            	String msg = this.GetErrorMessage(re, tokenNames);
            	
            	throw new OBLAVIK.NC.LTS.NCException.NCParsingException(msg, FileName);				
            }
            finally 
            {
            }
            return e;
        }
        // $ANTLR end "unaryExpr"


        // $ANTLR start "dataType"
        // NCCompTreeWalker.g:357:1: dataType returns [NCType e] : ^( DATATYPE_NODE d= dataTypeNonPointer (ptr= POINTER )* ) ;
        public NCType dataType() // throws RecognitionException [1]
        {   
            // Returns the type under a DATATYPE_NODE, with IsPointer set when one or more POINTER
            // children follow. e starts as a fresh NCType, so the memoized early return yields a
            // non-null value; the walked path replaces it with dataTypeNonPointer's result.
            NCType e = new NCType();
            int dataType_StartIndex = input.Index;

            NCType nonPointer = null;


            try 
            {
            	if ( ( state.backtracking > 0 ) && AlreadyParsedRule(input, 40) )
            	{
            		return e;
            	}
            	// NCCompTreeWalker.g:358:3: ( ^( DATATYPE_NODE d= dataTypeNonPointer (ptr= POINTER )* ) )
            	// NCCompTreeWalker.g:359:5: ^( DATATYPE_NODE d= dataTypeNonPointer (ptr= POINTER )* )
            	{
            		Match(input,DATATYPE_NODE,FOLLOW_DATATYPE_NODE_in_dataType2138);
            
            		Match(input, TokenTypes.Down, null);
            		PushFollow(FOLLOW_dataTypeNonPointer_in_dataType2143);
            		nonPointer = dataTypeNonPointer();
            		state._fsp--;
            		// e now refers to the object dataTypeNonPointer returned, so the IsPointer
            		// change below is made on that object.
            		e = nonPointer; 
            		// NCCompTreeWalker.g:359:52: (ptr= POINTER )*
            		while (true) 
            		{
            		    // Loops over trailing POINTER nodes and stops at the first node of any
            		    // other type, normally the Up marker.
            		    int alt10 = 2;
            		    int LA10_0 = input.LA(1);
            		    
            		    if ( ( LA10_0 == POINTER ) )
            		    {
            		        alt10 = 1;
            		    }
            		    
            		    if (alt10 != 1)
            		    {
            		        break;
            		    }
            		
            		    // NCCompTreeWalker.g:359:53: ptr= POINTER
            		    Match(input,POINTER,FOLLOW_POINTER_in_dataType2148);
            		    // Pointer depth is not counted: two stars end with IsPointer true, the
            		    // same as one.
            		    if (!e.IsPointer) e.IsPointer = true; 
            		}
            
            		Match(input, TokenTypes.Up, null);
            
            	}

            }
            catch (RecognitionException re) 
            {
            	
            	String msg = this.GetErrorMessage(re, tokenNames);
            	
            	throw new OBLAVIK.NC.LTS.NCException.NCParsingException(msg, FileName);				
            }
            finally 
            {
            }
            return e;
        }
        // $ANTLR end "dataType"


        // $ANTLR start "dataTypeNonPointer"
        // NCCompTreeWalker.g:368:1: dataTypeNonPointer returns [NCType e] : ^( DATATYPE_NONPOINTER_NODE ( ( defaultTypeExpr )? (var= VAR )? )? ) ;
        public NCType dataTypeNonPointer() // throws RecognitionException [1]
        {   
            // Returns the base type under a DATATYPE_NONPOINTER_NODE: a built-in type from
            // defaultTypeExpr, a named type from a VAR child, or a fresh empty NCType when the
            // node has no children.
            NCType e = new NCType();
            int dataTypeNonPointer_StartIndex = input.Index;

            CommonTree var = null;
            NCType defaultTypeExpr6 = null;


            try 
            {
            	if ( ( state.backtracking > 0 ) && AlreadyParsedRule(input, 41) )
            	{
            		return e;
            	}
            	// NCCompTreeWalker.g:369:3: ( ^( DATATYPE_NONPOINTER_NODE ( ( defaultTypeExpr )? (var= VAR )? )? ) )
            	// NCCompTreeWalker.g:370:5: ^( DATATYPE_NONPOINTER_NODE ( ( defaultTypeExpr )? (var= VAR )? )? )
            	{
            		Match(input,DATATYPE_NONPOINTER_NODE,FOLLOW_DATATYPE_NONPOINTER_NODE_in_dataTypeNonPointer2166);
            
            		// The node may be a leaf. Down and Up are matched only when children exist;
            		// otherwise the empty NCType is returned.
            		if ( input.LA(1) == TokenTypes.Down )
            		{
            		    Match(input, TokenTypes.Down, null);
            		    // NCCompTreeWalker.g:370:32: ( ( defaultTypeExpr )? (var= VAR )? )?
            		    int alt13 = 2;
            		    int LA13_0 = input.LA(1);
            		    
            		    // Any token type from VOID_NODE through VAR enters the optional group.
            		    // This range test relies on the numeric order of those token constants.
            		    if ( ( ( LA13_0 >= VOID_NODE && LA13_0 <= VAR ) ) )
            		    {
            		        alt13 = 1;
            		    }
            		    switch (alt13) 
            		    {
            		        case 1 :
            		            // NCCompTreeWalker.g:370:34: ( defaultTypeExpr )? (var= VAR )?
            		            {
            		            	// NCCompTreeWalker.g:370:34: ( defaultTypeExpr )?
            		            	int alt11 = 2;
            		            	int LA11_0 = input.LA(1);
            		            	
            		            	// The narrower range from VOID_NODE through BOOL_NODE selects
            		            	// the built-in type nodes that defaultTypeExpr handles.
            		            	if ( ( (LA11_0 >= VOID_NODE && LA11_0 <= BOOL_NODE) ) )
            		            	{
            		            	    alt11 = 1;
            		            	}
            		            	switch (alt11) 
            		            	{
            		            	    case 1 :
            		            	        // NCCompTreeWalker.g:370:35: defaultTypeExpr
            		            	        {
            		            	        	PushFollow(FOLLOW_defaultTypeExpr_in_dataTypeNonPointer2171);
            		            	        	defaultTypeExpr6 = defaultTypeExpr();
            		            	        	state._fsp--;
            		            	        	e = defaultTypeExpr6; 
            		            	        
            		            	        }
            		            	        break;
            		            	
            		            	}

            		            	// NCCompTreeWalker.g:371:11: (var= VAR )?
            		            	int alt12 = 2;
            		            	int LA12_0 = input.LA(1);
            		            	
            		            	// A VAR child names a type by its text; it may follow a
            		            	// built-in type node or stand alone.
            		            	if ( ( LA12_0 == VAR ) )
            		            	{
            		            	    alt12 = 1;
            		            	}
            		            	switch (alt12) 
            		            	{
            		            	    case 1 :
            		            	        // NCCompTreeWalker.g:371:12: var= VAR
            		            	        {
            		            	        	var = (CommonTree)Match(input,VAR,FOLLOW_VAR_in_dataTypeNonPointer2179);
            		            	        	// When both children are present the VAR result
            		            	        	// replaces the built-in one: a built-in node
            		            	        	// followed by VAR "foo" yields NCType("foo").
            		            	        	e = new NCType(var.Text); 
            		            	        
            		            	        }
            		            	        break;
            		            	
            		            	}

            		            
            		            }
            		            break;
            		    
            		    }

            		    // Up is matched even when the optional group was skipped. If children
            		    // exist but the first is outside the range checked above, this Match fails
            		    // and becomes an NCParsingException.
            		    Match(input, TokenTypes.Up, null);
            		}

            	}

            }
            catch (RecognitionException re) 
            {
            	
            	String msg = this.GetErrorMessage(re, tokenNames);
            	
            	throw new OBLAVIK.NC.LTS.NCException.NCParsingException(msg, FileName);				
            }
            finally 
            {
            }
            return e;
        }
        // $ANTLR end "dataTypeNonPointer"


        // $ANTLR start "defaultTypeExpr"
        // NCCompTreeWalker.g:376:1: defaultTypeExpr returns [NCType e] : ( ^( VOID_NODE 'void' ) | ^( U8_NODE 'uint8_t' ) | ^( U16_NODE 'uint16_t' ) | ^( U32_NODE 'uint32_t' ) | ^( ERRORT_NODE 'error_t' ) | ^( TYPEDEF_NODE 'typedef' ) | ^( MSG_NODE 'message_t' ) | ^( BOOL_NODE 'bool' ) );
        public NCType defaultTypeExpr() // throws RecognitionException [1]
        {   
            // Maps one of the eight built-in type nodes to an NCType whose Name is the keyword and
            // whose Type is the matching DataEnum.DataType value.
            NCType e = new NCType();
            int defaultTypeExpr_StartIndex = input.Index;


            try 
            {
            	if ( ( state.backtracking > 0 ) && AlreadyParsedRule(input, 42) )
            	{
            		return e;
            	}
            	// NCCompTreeWalker.g:377:3: ( ^( VOID_NODE 'void' ) | ^( U8_NODE 'uint8_t' ) | ^( U16_NODE 'uint16_t' ) | ^( U32_NODE 'uint32_t' ) | ^( ERRORT_NODE 'error_t' ) | ^( TYPEDEF_NODE 'typedef' ) | ^( MSG_NODE 'message_t' ) | ^( BOOL_NODE 'bool' ) )
            	int alt14 = 8;
            	// One node of lookahead is enough because each built-in type has its own root node
            	// type.
            	switch ( input.LA(1) ) 
            	{
            	case VOID_NODE:
            		{
            	    alt14 = 1;
            	    }
            	    break;
            	case U8_NODE:
            		{
            	    alt14 = 2;
            	    }
            	    break;
            	case U16_NODE:
            		{
            	    alt14 = 3;
            	    }
            	    break;
            	case U32_NODE:
            		{
            	    alt14 = 4;
            	    }
            	    break;
            	case ERRORT_NODE:
            		{
            	    alt14 = 5;
            	    }
            	    break;
            	case TYPEDEF_NODE:
            		{
            	    alt14 = 6;
            	    }
            	    break;
            	case MSG_NODE:
            		{
            	    alt14 = 7;
            	    }
            	    break;
            	case BOOL_NODE:
            		{
            	    alt14 = 8;
            	    }
            	    break;
            		default:
            		    // Any other root fails here; dataTypeNonPointer calls this rule only after
            		    // checking the VOID_NODE to BOOL_NODE range.
            		    NoViableAltException nvae_d14s0 =
            		        new NoViableAltException("", 65, 0, input);
            	
            		    throw nvae_d14s0;
            	}
            	
            	switch (alt14) 
            	{
            	    case 1 :
            	        // NCCompTreeWalker.g:377:3: ^( VOID_NODE 'void' )
            	        {
            	        	// Each alternative matches the root, steps Down, matches the single
            	        	// keyword token and steps Up before filling in e, so a malformed
            	        	// subtree throws and returns no partly filled type.
            	        	Match(input,VOID_NODE,FOLLOW_VOID_NODE_in_defaultTypeExpr2197);
            	
            	        	Match(input, TokenTypes.Down, null);
            	        	Match(input,82,FOLLOW_82_in_defaultTypeExpr2201);
            	
            	        	Match(input, TokenTypes.Up, null);
            	        	// Name is set from a literal, not from the token text, and equals the
            	        	// keyword in the grammar line above.
            	        	e.Name = "void"; e.Type = DataEnum.DataType.Void; 
            	        
            	        }
            	        break;
            	    case 2 :
            	        // NCCompTreeWalker.g:378:5: ^( U8_NODE 'uint8_t' )
            	        {
            	        	Match(input,U8_NODE,FOLLOW_U8_NODE_in_defaultTypeExpr2207);
            	
            	        	Match(input, TokenTypes.Down, null);
            	        	Match(input,100,FOLLOW_100_in_defaultTypeExpr2211);
            	
            	        	Match(input, TokenTypes.Up, null);
            	        	e.Name = "uint8_t"; e.Type = DataEnum.DataType.Uint8_t; 
            	        
            	        }
            	        break;
            	    case 3 :
            	        // NCCompTreeWalker.g:379:5: ^( U16_NODE 'uint16_t' )
            	        {
            	        	Match(input,U16_NODE,FOLLOW_U16_NODE_in_defaultTypeExpr2217);
            	
            	        	Match(input, TokenTypes.Down, null);
            	        	Match(input,101,FOLLOW_101_in_defaultTypeExpr2221);
            	
            	        	Match(input, TokenTypes.Up, null);
            	        	e.Name = "uint16_t"; e.Type = DataEnum.DataType.Uint16_t; 
            	        
            	        }
            	        break;
            	    case 4 :
            	        // NCCompTreeWalker.g:380:5: ^( U32_NODE 'uint32_t' )
            	        {
            	        	Match(input,U32_NODE,FOLLOW_U32_NODE_in_defaultTypeExpr2227);
            	
            	        	Match(input, TokenTypes.Down, null);
            	        	Match(input,102,FOLLOW_102_in_defaultTypeExpr2231);
            	
            	        	Match(input, TokenTypes.Up, null);
            	        	e.Name = "uint32_t"; e.Type = DataEnum.DataType.Uint32_t; 
            	        
            	        }
            	        break;
            	    case 5 :
            	        // NCCompTreeWalker.g:381:5: ^( ERRORT_NODE 'error_t' )
            	        {
            	        	Match(input,ERRORT_NODE,FOLLOW_ERRORT_NODE_in_defaultTypeExpr2237);
            	
            	        	Match(input, TokenTypes.Down, null);
            	        	Match(input,103,FOLLOW_103_in_defaultTypeExpr2241);
            	
            	        	Match(input, TokenTypes.Up, null);
            	        	e.Name = "error_t"; e.Type = DataEnum.DataType.Error_t; 
            	        
            	        }
            	        break;
            	    case 6 :
            	        // NCCompTreeWalker.g:382:5: ^( TYPEDEF_NODE 'typedef' )
            	        {
            	        	Match(input,TYPEDEF_NODE,FOLLOW_TYPEDEF_NODE_in_defaultTypeExpr2247);
            	
            	        	Match(input, TokenTypes.Down, null);
            	        	Match(input,104,FOLLOW_104_in_defaultTypeExpr2251);
            	
            	        	Match(input, TokenTypes.Up, null);
            	        	// The typedef keyword is mapped to a DataType value of its own,
            	        	// DataEnum.DataType.Typedef.
            	        	e.Name = "typedef"; e.Type = DataEnum.DataType.Typedef; 
            	        
            	        }
            	        break;
            	    case 7 :
            	        // NCCompTreeWalker.g:383:5: ^( MSG_NODE 'message_t' )
            	        {
            	        	Match(input,MSG_NODE,FOLLOW_MSG_NODE_in_defaultTypeExpr2257);
            	
            	        	Match(input, TokenTypes.Down, null);
            	        	Match(input,105,FOLLOW_105_in_defaultTypeExpr2261);
            	
            	        	Match(input, TokenTypes.Up, null);
            	        	e.Name = "message_t";e.Type = DataEnum.DataType.Message_t; 
            	        
            	        }
            	        break;
            	    case 8 :
            	        // NCCompTreeWalker.g:384:5: ^( BOOL_NODE 'bool' )
            	        {
            	        	Match(input,BOOL_NODE,FOLLOW_BOOL_NODE_in_defaultTypeExpr2267);
            	
            	        	Match(input, TokenTypes.Down, null);
            	        	Match(input,106,FOLLOW_106_in_defaultTypeExpr2271);
            	
            	        	Match(input, TokenTypes.Up, null);
            	        	e.Name = "bool"; e.Type = DataEnum.DataType.Bool; 
            	        
            	        }
            	        break;
            	
            	}

            }
            catch (RecognitionException re) 
            {
            	
            	// Failures are reported as in the other rules, as an NCParsingException tagged
            	// with FileName.
            	String msg = this.GetErrorMessage(re, tokenNames);
            	
            	throw new OBLAVIK.NC.LTS.NCException.NCParsingException(msg, FileName);				
            }
            finally 
            {
            }
            return e;
        }
        // $ANTLR end "defaultTypeExpr"

        #endregion

	}
}
