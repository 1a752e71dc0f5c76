/*
 * Walks the ANTLR tree of a specification, registering constants, boolean defines and channels in
 * shared databases, and supplies the name and type checks these rule methods call. specification
 * hands each top-level node in turn to specBody, which picks define, channel, choreography,
 * orchstration or assertion from the node type alone. define and channel first enforce unique
 * names through CheckDuplicatedDeclaration, then write into ConstantDatabase,
 * Spec.DeclarationDatabase or Spec.ServiceChannelDatabase. Later steps read these entries:
 * EvaluateExpression and the define path rewrite names against ConstantDatabase, and
 * CheckVariableNotDeclared returns stored defines. The name lists DefinitionNames, GlobalVarNames
 * and GlobalRecordNames are keyed by CurrentRoleName, so it must be set before the role-scoped
 * checks run.
 */
#pragma warning disable 168, 219
#pragma warning disable 162

using System;
using System.Collections.Generic;
using Antlr.Runtime;

using Antlr.Runtime.Tree;

using OBLAVIK.Common;
using OBLAVIK.ModelChecking.Expressions;
using OBLAVIK.ModelChecking.Expressions.ExpressionClass;


namespace OBLAVIK.ModelChecking.CSP {

public partial class WSTreeWalker:TreeParser {

        /// <summary>
        /// Rejects an expression that cannot be boolean, judging only its top-level node. A
        /// PrimitiveApplication fails when its operator is one of the arithmetic-style operators
        /// listed below; any other operator, such as a comparison, passes. A node that is not an
        /// application passes only when it is a BoolConstant. So x + 1 throws, x &gt; 1 passes,
        /// true passes and an IntConstant 5 throws. Operands are never inspected. The expression
        /// argument is a context phrase placed in the message; define passes "in define
        /// declaration".
        /// </summary>
        private void TestIsBooleanExpression(Expression p, IToken ID1, string expression)
        {
            if (p is PrimitiveApplication)
            {
                string op = (p as PrimitiveApplication).Operator;

                if (op == "+" || op == "-" || op == "*" || op == "/" || op == "." || op == "~" || op == "mod")
                {
                    throw new ParsingException("The expression " + expression + " must be a boolean expression.", ID1);
                }
            }
            else
            {
                if (!(p is BoolConstant))
                {
                    throw new ParsingException("The expression " + expression + " must be a boolean expression.", ID1);
                }
            }
        }
    	
    	/// <summary>
    	/// Reduces an expression to an int while the tree is walked, as channel does for a queue
    	/// size. Evaluation runs in a fresh, empty Environment that holds no bindings. Named
    	/// constants therefore have to be rewritten from ConstantDatabase first; that step is
    	/// skipped when the database is empty. With constant N = 3, the expression N * 2 has N
    	/// rewritten to its value and evaluates to IntConstant 6, so 6 is returned. Any other
    	/// result kind, for example a BoolConstant, throws a ParsingException located at token.
    	/// </summary>
    	private int EvaluateExpression(Expression exp, IToken token)
        {
            if (ConstantDatabase.Count > 0)
            {
                exp = exp.ClearConstant(new List<string>(), ConstantDatabase, false);
            }
            
            Expressions.Environment env = new Expressions.Environment();

            Expression result = Expressions.EvaluatorDenotational.Evaluate(exp, env);

            if (result is IntConstant)
            {
                IntConstant ic = (result as IntConstant);
                return ic.Value;
            }
            else
            {
                throw new ParsingException("The expression should return an integer value!", token);
            }
        }
    	

    	/// <summary>
    	/// Throws if a name repeats a parameter in vars, or clashes with a process definition,
    	/// global variable or record of the current role, a constant, a channel or an LTL state
    	/// condition. The categories are tested in a fixed order, so only the first clash found is
    	/// reported. Unlike CheckDuplicatedDeclaration, token positions are never compared: any
    	/// existing entry with the same text is a clash, even the token itself. The role-keyed
    	/// lists are read without first testing CurrentRoleName.
    	/// </summary>
    	private void CheckIDNameDefined(List<string> vars, IToken idToken)
        {
            if (vars.Contains(idToken.Text))
            {
                throw new ParsingException("'" + idToken.Text + "' is already used as a parameter name in the containing definition. Please choose another name!", idToken);
            }
            
            //判断process、event、variable之间会不会出现同名问题，如果没有任何一个同名问题，才允许定义

            foreach (IToken token in DefinitionNames[CurrentRoleName])
            {
                //变量不允许重名
                if (token.Text == idToken.Text)
                {
                    throw new ParsingException("'" + idToken.Text + "' has been already defined as a process definition at line " + token.Line + " column " + token.CharPositionInLine + ". Please choose another name!", idToken);
                }
            }

            foreach (IToken token in GlobalVarNames[CurrentRoleName])
            {
                if (token.Text == idToken.Text)
                {
                    throw new ParsingException("'" + idToken.Text + "' has been already defined as a global variable at line " + token.Line + " column " + token.CharPositionInLine + ". Please choose another name!", idToken);
                }
            }

            // Constants are not keyed by role, so one constant name blocks the same name in every
            // role.
            foreach (IToken token in GlobalConstNames)
            {
                if (token.Text == idToken.Text)
                {
                    throw new ParsingException("'" + idToken.Text + "' has been already defined as a constant at line " + token.Line + " column " + token.CharPositionInLine + ". Please choose another name!", idToken);
                }
            }

            foreach (IToken token in GlobalRecordNames[CurrentRoleName])
            {
                if (token.Text == idToken.Text)
                {
                    throw new ParsingException("'" + idToken.Text + "' has been already defined as a global variable at line " + token.Line + " column " + token.CharPositionInLine + ". Please choose another name!", idToken);
                }
            }
							
            foreach (IToken token in ChannelNames)
            {
                if (token.Text == idToken.Text)
                {
                    throw new ParsingException("'" + idToken.Text + "' has been already defined as a channel name at line " + token.Line + " column " + token.CharPositionInLine + ". Please choose another name!", idToken);
                }
            }

            foreach (IToken token in LTLStatePropertyNames)
            {
                if (token.Text == idToken.Text)
                {
                    throw new ParsingException("'" + idToken.Text + "' has been already defined as an LTL state condition at line " + token.Line + " column " + token.CharPositionInLine + ". Please choose another name!", idToken);
                }
            }
        }
        
        /// <summary>
        /// Compares token text only, scanning ChannelNames from the start and stopping at the first
        /// match. It throws at the use site's token when no channel of that name is recorded.
        /// </summary>
        private void CheckChannelDeclared(IToken idToken)
        {
            bool foundVariable = false;

            foreach (IToken token in ChannelNames)
            {
                if (token.Text == idToken.Text)
                {
                    foundVariable = true;
                    break;
                }
            }

            if (!foundVariable)
            {
                throw new ParsingException("Channel name '" + idToken.Text + "' is used without declaration!", idToken);
            }
        }

    	private void CheckDuplicatedDeclaration(IToken idToken)
        {
            if (CurrentRoleName != null && CurrentRoleName != "") //如果有roleName
            {
                //不同的process之间的定义不能重名
                foreach (IToken token in DefinitionNames[CurrentRoleName])
                {
                    if (token.Text == idToken.Text)
                    {
                        if (token.Line != idToken.Line || token.CharPositionInLine != idToken.CharPositionInLine)
                        {
                            //只有在不同的位置才会出问题，否则不会，因为本身就是它
                            //因为初始阶段先分配process名字，导致同名在这里检查出错
                            throw new ParsingException("'" + idToken.Text + "' has been already defined as a process definition at line " + token.Line + " column " + token.CharPositionInLine + ". Please choose another name!", idToken);
                        }
                    }
                }

                foreach (IToken token in GlobalVarNames[CurrentRoleName])
                {
                    if (token.Text == idToken.Text)
                    {
                        if (token.Line != idToken.Line || token.CharPositionInLine != idToken.CharPositionInLine)
                        {
                            throw new ParsingException("'" + idToken.Text + "' has been already defined as a global variable at line " + token.Line + " column " + token.CharPositionInLine + ". Please choose another name!", idToken);
                        }
                    }
                }

                foreach (IToken token in GlobalRecordNames[CurrentRoleName])
                {
                    if (token.Text == idToken.Text)
                    {
                        if (token.Line != idToken.Line || token.CharPositionInLine != idToken.CharPositionInLine)
                        {
                            throw new ParsingException("'" + idToken.Text + "' has been already defined as a global variable at line " + token.Line + " column " + token.CharPositionInLine + ". Please choose another name!", idToken);
                        }
                    }
                }
            }

            // Constants, channels and LTL state conditions are global, so these checks run even
            // when no role is set. channel relies on this after it clears CurrentRoleName.
            foreach (IToken token in GlobalConstNames)
            {
                if (token.Text == idToken.Text)
                {
                    if (token.Line != idToken.Line || token.CharPositionInLine != idToken.CharPositionInLine)
                    {
                        throw new ParsingException("'" + idToken.Text + "' has been already defined as a constant at line " + token.Line + " column " + token.CharPositionInLine + ". Please choose another name!", idToken);
                    }
                }
            }

            foreach (IToken token in ChannelNames)
            {
                if (token.Text == idToken.Text)
                {
                    if (token.Line != idToken.Line || token.CharPositionInLine != idToken.CharPositionInLine)
                    {
                        throw new ParsingException("'" + idToken.Text + "' has been already defined as a channel name at line " + token.Line + " column " + token.CharPositionInLine + ". Please choose another name!", idToken);
                    }
                }
            }

            foreach (IToken token in LTLStatePropertyNames)
            {
                if (token.Text == idToken.Text)
                {
                    if (token.Line != idToken.Line || token.CharPositionInLine != idToken.CharPositionInLine)
                    {
                        throw new ParsingException("'" + idToken.Text + "' has been already defined as an LTL state condition at line " + token.Line + " column " + token.CharPositionInLine + ". Please choose another name!", idToken);
                    }
                }
            }
        }
    	
    	/// <summary>
    	/// Resolves an identifier used in an expression. A name stored by define in
    	/// Spec.DeclarationDatabase wins, and its stored expression is returned. Otherwise the name
    	/// is looked up among the current role's global variables, then its records, then the
    	/// constants, then the local names in vars, and null is returned when it is found. A name
    	/// found nowhere throws. A non-null result therefore marks a define reference, and null
    	/// marks an ordinary declared name.
    	/// </summary>
    	private Expression CheckVariableNotDeclared(List<string> vars, IToken idToken)
        {
            string varName = idToken.Text;
            
            if (Spec.DeclarationDatabase.ContainsKey(varName))
            {
                return Spec.DeclarationDatabase[varName];
            }

            bool foundVariable = false;

            foreach (IToken token in GlobalVarNames[CurrentRoleName])
            {
                if (token.Text == varName)
                {
                    foundVariable = true;
                    break;
                }
            }

            if (!foundVariable)
            {
                foreach (IToken token in GlobalRecordNames[CurrentRoleName])
                {
                    if (token.Text == varName)
                    {
                        foundVariable = true;
                        break;
                    }
                }
            }
						
            if (!foundVariable)
            {
                foreach (IToken token in GlobalConstNames)
                {
                    if (token.Text == varName)
                    {
                        foundVariable = true;
                        break;
                    }
                }
            }
            
            // Every branch only sets the same flag, so this order affects only how soon the search
            // stops, not the outcome.
            if (!foundVariable)
            {
                foreach (string localVar in vars)
                {
                    if (localVar == varName)
                    {
                        foundVariable = true;
                        break;
                    }
                }
            }

            if (!foundVariable)
            {
                throw new ParsingException("Variable is used without declaration!", idToken);
            }

            // Null here means the name is declared but is not a define; it does not signal an
            // error.
            return null;
        }
        
        /// <summary>
        /// Narrower than CheckVariableNotDeclared: only the current role's records and the local
        /// names in vars count. A global variable, constant or define with the same name still
        /// throws.
        /// </summary>
        private void CheckRecordNotDeclared(List<string> vars, IToken idToken)
        {
            bool foundVariable = false;

            foreach (IToken token in GlobalRecordNames[CurrentRoleName])
            {
                if (token.Text == idToken.Text)
                {
                    foundVariable = true;
                    break;
                }
            }

            if (!foundVariable)
            {
                foreach (string localVar in vars)
                {
                    if (localVar == idToken.Text)
                    {
                        foundVariable = true;
                        break;
                    }
                }
            }

            if (!foundVariable)
            {
                throw new ParsingException("Variable is used without declaration!", idToken);
            }
        }
        
        /// <summary>
        /// Finds the single role an expression's variables belong to. Each name in exp.Vars is
        /// mapped through Ultility.Ultility.GetRoleName; names that map to null are ignored and
        /// repeated roles are kept once. One role returns its name and none returns null. Two or
        /// more throw, with fixed arguments 1, 1 and an empty string instead of a token. For
        /// example, variables mapping to R, R and null return R, while R and S throw.
        /// </summary>
        private string GetRoleName(Expression exp)
        {
            List<string> UsedRoleList = new List<string>();

            foreach (string varName in exp.Vars)
            {
                string roleName = Ultility.Ultility.GetRoleName(varName);
                if (roleName != null)
                {
                    if (!UsedRoleList.Contains(roleName))
                    {
                        UsedRoleList.Add(roleName);
                    }
                }
            }

            if (UsedRoleList.Count == 1)
            {
                return UsedRoleList[0];
            }
            else if(UsedRoleList.Count == 0)
            {
                return null;
            }
            else
            {
                throw new ParsingException("More than one role is used in assignment exception" + exp.ToString(), 1, 1, "");
            }
        }


    	
    	
        // $ANTLR start "specification"
        // OBLAVIK_WS/Ast/WSTreeWalker.g:142:1: specification : ( specBody )* ;
    	public void specification() // throws RecognitionException [1]
    	{   
    		// The start position is kept so that, while backtracking, the finally block can
    		// memoize rule 1 at the place it began.
    		int specification_StartIndex = input.Index();

            try 
    	    {
            // During speculative parsing, a rule already tried at this position is skipped through
            // the memo table instead of being walked again.
            if ( (state.backtracking > 0) && AlreadyParsedRule(input, 1) ) 
    	    	{
    	    		return ;
    	    	}
            // OBLAVIK_WS/Ast/WSTreeWalker.g:143:2: ( ( specBody )* )
            // OBLAVIK_WS/Ast/WSTreeWalker.g:143:4: ( specBody )*
            {
            	do 
            	{
            	    // alt1 = 2 means stop. It becomes 1 only when the next node type lies in the
            	    // ranges or values tested here, which are the node kinds that can open a
            	    // specBody. Anything else ends the loop, so an empty tree simply yields no
            	    // declarations.
            	    int alt1 = 2;
            	    int LA1_0 = input.LA(1);
            	    
            	    if ( ((LA1_0 >= DEFINE_NODE && LA1_0 <= DEFINE_CONSTANT_NODE) || LA1_0 == T__42 || LA1_0 == 45 || (LA1_0 >= T__55 && LA1_0 <= T__56)) )
            	    {
            	        alt1 = 1;
            	    }
            	    

            	    switch (alt1) 
            		{
            			case 1 :
            			    // OBLAVIK_WS/Ast/WSTreeWalker.g:143:6: specBody
            			    {
            			    	// The follow set is pushed for error recovery and popped right
            			    	// after the call. During backtracking, a failed flag returns from
            			    	// the whole rule without throwing.
            			    	PushFollow(FOLLOW_specBody_in_specification93);
            			    	specBody();
            			    	state.followingStackPointer--;
            			    	if (state.failed) return ;

            			    }
            			    break;

            			default:
            			    goto loop1;
            	    }
            	} while (true);

            	loop1:
            		;	// Stops C# compiler whinging that label 'loop1' has no statements


            }

             }
             catch (RecognitionException ex)
             {
         		// Any walk error calls Spec.ClearDatabase before it is reported. The ANTLR
         		// exception is then rethrown as a ParsingException at the offending token, with
         		// the message from GetErrorMessage.
         		Spec.ClearDatabase();
         		string hdr = this.GetErrorMessage(ex, tokenNames);
         		throw new ParsingException(hdr, ex.Token);
             }
            finally 
    	    {
                // Memoization happens only while backtracking; a normal walk records nothing.
                if ( state.backtracking > 0 ) 
    	    	{
             		Memoize(input, 1, specification_StartIndex);
    	        }
            }
            return ;
        }

        // $ANTLR start "specBody"
        // OBLAVIK_WS/Ast/WSTreeWalker.g:145:1: specBody : ( define | channel | choreography | orchstration | assertion );
    	public void specBody() // throws RecognitionException [1]
    	{   
    		int specBody_StartIndex = input.Index();

            try 
    	    {
            if ( (state.backtracking > 0) && AlreadyParsedRule(input, 2) ) 
    	    	{
    	    		return ;
    	    	}
            // OBLAVIK_WS/Ast/WSTreeWalker.g:146:3: ( define | channel | choreography | orchstration | assertion )
            int alt2 = 5;
            // The root node type alone decides the branch. Both define node kinds go to define,
            // T__55 to channel, T__42 to choreography, 45 to orchstration and T__56 to assertion.
            switch ( input.LA(1) ) 
            {
            case DEFINE_NODE:
            case DEFINE_CONSTANT_NODE:
            	{
                alt2 = 1;
                }
                break;
            case T__55:
            	{
                alt2 = 2;
                }
                break;
            case T__42:
            	{
                alt2 = 3;
                }
                break;
            case 45:
            	{
                alt2 = 4;
                }
                break;
            case T__56:
            	{
                alt2 = 5;
                }
                break;
            	default:
            	    // While backtracking, an unknown node only marks failure so the caller can try
            	    // another path. Otherwise it raises NoViableAltException, which the catch
            	    // below turns into a ParsingException.
            	    if ( state.backtracking > 0 ) {state.failed = true; return ;}
            	    NoViableAltException nvae_d2s0 =
            	        new NoViableAltException("", 2, 0, input);

            	    throw nvae_d2s0;
            }

            switch (alt2) 
            {
                case 1 :
                    // OBLAVIK_WS/Ast/WSTreeWalker.g:146:6: define
                    {
                    	PushFollow(FOLLOW_define_in_specBody107);
                    	define();
                    	state.followingStackPointer--;
                    	if (state.failed) return ;

                    }
                    break;
                case 2 :
                    // OBLAVIK_WS/Ast/WSTreeWalker.g:147:6: channel
                    {
                    	PushFollow(FOLLOW_channel_in_specBody112);
                    	channel();
                    	state.followingStackPointer--;
                    	if (state.failed) return ;

                    }
                    break;
                case 3 :
                    // OBLAVIK_WS/Ast/WSTreeWalker.g:148:6: choreography
                    {
                    	PushFollow(FOLLOW_choreography_in_specBody117);
                    	choreography();
                    	state.followingStackPointer--;
                    	if (state.failed) return ;

                    }
                    break;
                case 4 :
                    // OBLAVIK_WS/Ast/WSTreeWalker.g:149:6: orchstration
                    {
                    	PushFollow(FOLLOW_orchstration_in_specBody123);
                    	orchstration();
                    	state.followingStackPointer--;
                    	if (state.failed) return ;

                    }
                    break;
                case 5 :
                    // OBLAVIK_WS/Ast/WSTreeWalker.g:150:6: assertion
                    {
                    	PushFollow(FOLLOW_assertion_in_specBody128);
                    	assertion();
                    	state.followingStackPointer--;
                    	if (state.failed) return ;

                    }
                    break;

            }
            }
             catch (RecognitionException ex)
             {
         		Spec.ClearDatabase();
         		string hdr = this.GetErrorMessage(ex, tokenNames);
         		throw new ParsingException(hdr, ex.Token);
             }
            finally 
    	    {
                if ( state.backtracking > 0 ) 
    	    	{
             		Memoize(input, 2, specBody_StartIndex);
    	        }
            }
            return ;
        }

        // $ANTLR start "define"
        // OBLAVIK_WS/Ast/WSTreeWalker.g:152:1: define : ( ^( DEFINE_CONSTANT_NODE ID INT ( T__51 )? ) | ^( DEFINE_CONSTANT_NODE ID (t= 'true' | t= 'false' ) ) | ^( DEFINE_NODE ID n= conditionalOrExpression[new List<string>(), true] ) );
    	public void define() // throws RecognitionException [1]
    	{   
    		int define_StartIndex = input.Index();
    		// Set only when the optional T__51 child is present; it flips the sign of the integer
    		// constant.
    		CommonTree minus = null;
    		CommonTree ID2 = null;
    		CommonTree INT3 = null;
    		CommonTree ID4 = null;
    		CommonTree t = null;
    		CommonTree ID5 = null;
    		OBLAVIK.ModelChecking.Expressions.ExpressionClass.Expression n = default(OBLAVIK.ModelChecking.Expressions.ExpressionClass.Expression);


            // The paraphrase names this construct for error messages. It is popped after a
            // successful walk when not backtracking.
            paraphrases.Push("in constant/(ltl state condition) declaration");
    	    try 
    	    {
            if ( (state.backtracking > 0) && AlreadyParsedRule(input, 3) ) 
    	    	{
    	    		return ;
    	    	}
            // OBLAVIK_WS/Ast/WSTreeWalker.g:156:3: ( ^( DEFINE_CONSTANT_NODE ID INT ( T__51 )? ) | ^( DEFINE_CONSTANT_NODE ID (t= 'true' | t= 'false' ) ) | ^( DEFINE_NODE ID n= conditionalOrExpression[new List<string>(), true] ) )
            int alt4 = 3;
            // Both constant forms share the DEFINE_CONSTANT_NODE root, so the choice looks at up
            // to four nodes: the root, DOWN, ID, then INT for a numeric constant (alt 1) or a
            // T__53..T__54 token for a boolean constant (alt 2). A DEFINE_NODE root alone selects
            // alt 3.
            int LA4_0 = input.LA(1);
            
            if ( (LA4_0 == DEFINE_CONSTANT_NODE) )
            {
                int LA4_1 = input.LA(2);
                
                if ( (LA4_1 == DOWN) )
                {
                    int LA4_2 = input.LA(3);
                    
                    if ( (LA4_2 == ID) )
                    {
                        int LA4_4 = input.LA(4);
                        
                        if ( (LA4_4 == INT) )
                        {
                            alt4 = 1;
                        }
                        else if ( ((LA4_4 >= T__53 && LA4_4 <= T__54)) )
                        {
                            alt4 = 2;
                        }
                        else 
                        {
                            if ( state.backtracking > 0 ) {state.failed = true; return ;}
                            NoViableAltException nvae_d4s4 =
                                new NoViableAltException("", 4, 4, input);

                            throw nvae_d4s4;
                        }
                    }
                    else 
                    {
                        if ( state.backtracking > 0 ) {state.failed = true; return ;}
                        NoViableAltException nvae_d4s3 =
                            new NoViableAltException("", 4, 3, input);

                        throw nvae_d4s3;
                    }
                }
                else 
                {
                    if ( state.backtracking > 0 ) {state.failed = true; return ;}
                    NoViableAltException nvae_d4s1 =
                        new NoViableAltException("", 4, 1, input);

                    throw nvae_d4s1;
                }
            }
            else if ( (LA4_0 == DEFINE_NODE) )
            {
                alt4 = 3;
            }
            else 
            {
                if ( state.backtracking > 0 ) {state.failed = true; return ;}
                NoViableAltException nvae_d4s0 =
                    new NoViableAltException("", 4, 0, input);

                throw nvae_d4s0;
            }
            switch (alt4) 
            {
                case 1 :
                    // OBLAVIK_WS/Ast/WSTreeWalker.g:156:6: ^( DEFINE_CONSTANT_NODE ID INT ( T__51 )? )
                    {
                    	Match(input,DEFINE_CONSTANT_NODE,FOLLOW_DEFINE_CONSTANT_NODE_in_define151); if (state.failed) return ;

                    	// DOWN and UP mark entering and leaving a node's children in the flattened
                    	// tree stream, so every child match sits between them.
                    	Match(input, Token.DOWN, null); if (state.failed) return ;
                    	ID2=(CommonTree)Match(input,ID,FOLLOW_ID_in_define153); if (state.failed) return ;
                    	INT3=(CommonTree)Match(input,INT,FOLLOW_INT_in_define155); if (state.failed) return ;
                    	// OBLAVIK_WS/Ast/WSTreeWalker.g:157:10: ( T__51 )?
                    	int alt3 = 2;
                    	// The sign child is optional, so its absence is not an error; alt3 stays 2
                    	// and nothing is matched.
                    	int LA3_0 = input.LA(1);
                    	
                    	if ( (LA3_0 == T__51) )
                    	{
                    	    alt3 = 1;
                    	}
                    	switch (alt3) 
                    	{
                    	    case 1 :
                    	        // OBLAVIK_WS/Ast/WSTreeWalker.g:157:11: T__51
                    	        {
                    	        	minus=(CommonTree)Match(input,T__51,FOLLOW_51_in_define160); if (state.failed) return ;

                    	        }
                    	        break;

                    	}


                    	Match(input, Token.UP, null); if (state.failed) return ;

                    	// Side effects run only when not backtracking, so a speculative pass never
                    	// registers the constant.
                    	if ( state.backtracking == 0 ) 
                    	{
                    	      CheckDuplicatedDeclaration(ID2.Token);
                    	      
                               // The INT text carries no sign; the optional T__51 child supplies
                               // it. For ID N, INT 5 and T__51 present, N is stored as IntConstant
                               // -5; without it, N is stored as 5. int.Parse throws for digit
                               // strings outside the int range.
                               if (minus == null)
                               {
                                   ConstantDatabase.Add(ID2.Text, new IntConstant(int.Parse(INT3.Text))); 	
                               }
                               else
                               {
                                   ConstantDatabase.Add(ID2.Text, new IntConstant(int.Parse(INT3.Text) * -1));
                               }              
                               
                    	}

                    }
                    break;
                case 2 :
                    // OBLAVIK_WS/Ast/WSTreeWalker.g:161:6: ^( DEFINE_CONSTANT_NODE ID (t= 'true' | t= 'false' ) )
                    {
                    	Match(input,DEFINE_CONSTANT_NODE,FOLLOW_DEFINE_CONSTANT_NODE_in_define172); if (state.failed) return ;

                    	Match(input, Token.DOWN, null); if (state.failed) return ;
                    	ID4=(CommonTree)Match(input,ID,FOLLOW_ID_in_define176); if (state.failed) return ;
                    	// t is captured before Consume so its text can still be read afterwards.
                    	// The set test accepts either T__53 or T__54, the 'true' and 'false'
                    	// tokens named in the rule.
                    	t = (CommonTree)input.LT(1);
                    	if ( (input.LA(1) >= T__53 && input.LA(1) <= T__54) ) 
                    	{
                    	    input.Consume();
                    	    state.errorRecovery = false;state.failed = false;
                    	}
                    	else 
                    	{
                    	    if ( state.backtracking > 0 ) {state.failed = true; return ;}
                    	    MismatchedSetException mse = new MismatchedSetException(null,input);
                    	    throw mse;
                    	}



                    	Match(input, Token.UP, null); if (state.failed) return ;

                    	if ( state.backtracking == 0 ) 
                    	{
                    	      CheckDuplicatedDeclaration(ID4.Token);
                    	      // bool.Parse turns the token text into the value, so 'true' stores
                    	      // BoolConstant true and 'false' stores false.
                    	      ConstantDatabase.Add(ID4.Text, new BoolConstant(bool.Parse(t.Text)));
                    	}

                    }
                    break;
                case 3 :
                    // OBLAVIK_WS/Ast/WSTreeWalker.g:165:6: ^( DEFINE_NODE ID n= conditionalOrExpression[new List<string>(), true] )
                    {
                    	Match(input,DEFINE_NODE,FOLLOW_DEFINE_NODE_in_define196); if (state.failed) return ;

                    	Match(input, Token.DOWN, null); if (state.failed) return ;
                    	ID5=(CommonTree)Match(input,ID,FOLLOW_ID_in_define198); if (state.failed) return ;
                    	PushFollow(FOLLOW_conditionalOrExpression_in_define202);
                    	// The body is walked with an empty list of local names, because a define
                    	// node carries only its name and one expression.
                    	n = conditionalOrExpression(new List<string>(), true);
                    	state.followingStackPointer--;
                    	if (state.failed) return ;

                    	Match(input, Token.UP, null); if (state.failed) return ;

                    	if ( state.backtracking == 0 ) 
                    	{
                    	      // The define body must be boolean at its top level. Its variable set
                    	      // is then built and its constants are rewritten from
                    	      // ConstantDatabase. The result is stored under the define's name,
                    	      // and CheckVariableNotDeclared returns it later. Only constants
                    	      // already in ConstantDatabase at this point can be rewritten.
                    	      CheckDuplicatedDeclaration(ID5.Token);
                    	      TestIsBooleanExpression(n, ID5.Token, "in define declaration");
                    	      n.BuildVars();
                    	      n = n.ClearConstant(new List<string>(), ConstantDatabase, false);
                    	      Spec.DeclarationDatabase.Add(ID5.Text, n);
                    	}

                    }
                    break;

            }
            if ( state.backtracking == 0 )
            {
               paraphrases.Pop();
            }
            }
             catch (RecognitionException ex)
             {
         		Spec.ClearDatabase();
         		string hdr = this.GetErrorMessage(ex, tokenNames);
         		throw new ParsingException(hdr, ex.Token);
             }
            finally 
    	    {
                if ( state.backtracking > 0 ) 
    	    	{
             		Memoize(input, 3, define_StartIndex);
    	        }
            }
            return ;
        }

        // $ANTLR start "channel"
        // OBLAVIK_WS/Ast/WSTreeWalker.g:194:1: channel : ^( 'channel' ID ( expression[new List<string>(), true] )? ) ;
    	public void channel() // throws RecognitionException [1]
    	{   
    		int channel_StartIndex = input.Index();
    		CommonTree ID6 = null;
    		OBLAVIK.ModelChecking.Expressions.ExpressionClass.Expression queueLength = default(OBLAVIK.ModelChecking.Expressions.ExpressionClass.Expression);


            paraphrases.Push("in channel declaration");        
    	    try 
    	    {
            if ( (state.backtracking > 0) && AlreadyParsedRule(input, 4) ) 
    	    	{
    	    		return ;
    	    	}
            // OBLAVIK_WS/Ast/WSTreeWalker.g:198:3: ( ^( 'channel' ID ( expression[new List<string>(), true] )? ) )
            // OBLAVIK_WS/Ast/WSTreeWalker.g:198:6: ^( 'channel' ID ( expression[new List<string>(), true] )? )
            {
            	// The channel node is T__55, with the channel name and an optional size expression
            	// as its children.
            	Match(input,T__55,FOLLOW_55_in_channel232); if (state.failed) return ;

            	Match(input, Token.DOWN, null); if (state.failed) return ;
            	ID6=(CommonTree)Match(input,ID,FOLLOW_ID_in_channel234); if (state.failed) return ;
            	// OBLAVIK_WS/Ast/WSTreeWalker.g:198:21: ( expression[new List<string>(), true] )?
            	int alt5 = 2;
            	int LA5_0 = input.LA(1);
            	
            	// A size is present only when the next node type can begin an expression.
            	// Otherwise the walk goes straight to UP and the default size applies.
            	if ( ((LA5_0 >= 8 && LA5_0 <= 9) || LA5_0 == 28 || LA5_0 == 33 || LA5_0 == INT || LA5_0 == T__51 || (LA5_0 >= T__53 && LA5_0 <= T__54) || (LA5_0 >= T__62 && LA5_0 <= T__64) || (LA5_0 >= T__75 && LA5_0 <= T__84) || LA5_0 == T__101) )
            	{
            	    alt5 = 1;
            	}
            	switch (alt5) 
            	{
            	    case 1 :
            	        // OBLAVIK_WS/Ast/WSTreeWalker.g:198:22: expression[new List<string>(), true]
            	        {
            	        	PushFollow(FOLLOW_expression_in_channel238);
            	        	queueLength = expression(new List<string>(), true);
            	        	state.followingStackPointer--;
            	        	if (state.failed) return ;

            	        }
            	        break;

            	}


            	Match(input, Token.UP, null); if (state.failed) return ;

            	if ( state.backtracking == 0 ) 
            	{
            	      // Channels are global. Clearing CurrentRoleName makes
            	      // CheckDuplicatedDeclaration skip the role-scoped lists and compare only
            	      // against constants, channels and LTL state conditions. The role stays
            	      // cleared after this rule returns.
            	      CurrentRoleName = null;    
            	      CheckDuplicatedDeclaration(ID6.Token);
            	      // The token used to report a non-integer size is the channel name.
            	      CommonTree ID9 = ID6;
            	      // A given size is evaluated to an int now and must be at least 1. For
            	      // example, channel c with size 3 gets ServiceQueue(3), while size 0 or -2
            	      // throws at the channel name.
            	      if (queueLength != null)
            	      {
                              int length = EvaluateExpression(queueLength, ID9.Token);
                              if (length <= 0)
                              {
                                  throw new ParsingException("channel " + ID6.Text + "'s size must bigger than 0!", ID6.Token);
                              }
                              ServiceQueue service = new ServiceQueue(length);
                              Spec.ServiceChannelDatabase.Add(ID6.Text, service);
                          }
                          else
                          {
                              // A channel with no size expression gets a queue of length 1.
                              ServiceQueue service = new ServiceQueue(1);
                              Spec.ServiceChannelDatabase.Add(ID6.Text, service);
                          }   
            	      
            	}
            	// The paraphrase is popped only on a normal walk, matching the push at the start
            	// of the rule.
            	if ( state.backtracking == 0 )
            	{
                   paraphrases.Pop();
                }

            }

             }
             catch (RecognitionException ex)
             {
         		Spec.ClearDatabase();
         		string hdr = this.GetErrorMessage(ex, tokenNames);
         		throw new ParsingException(hdr, ex.Token);
             }
            finally 
    	    {
                if ( state.backtracking > 0 ) 
    	    	{
             		Memoize(input, 4, channel_StartIndex);
    	        }
            }
            return ;
        }
    }
}
