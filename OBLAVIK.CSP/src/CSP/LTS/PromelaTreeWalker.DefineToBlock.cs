/*
 * Walks the Promela syntax tree for declarations and blocks, and fills the specification's shared
 * stores. define turns a named integer or boolean literal into an entry of ConstantDatabase, and
 * mtype numbers each listed name as an integer constant. decl_lst creates channel queues in
 * Spec.ChannelDatabase and initial variable values in Spec.SpecValuation, and block folds a list
 * of statements into one right-nested Sequence expression. Every rule follows the same ANTLR
 * pattern: while speculating (state.backtracking > 0) it reuses memoized results, reports
 * mismatches through state.failed instead of throwing, skips all side effects, and memoizes its
 * start index. Outside speculation, a RecognitionException clears the specification databases and
 * is rethrown as a ParsingException. A non-empty defID marks a declaration local to a process: the
 * created name gets that suffix and is recorded in ProcPara[defID].
 */
using System.Collections.Generic;
using System.Linq;
using Antlr.Runtime;
using Antlr.Runtime.Tree;
using OBLAVIK.CSP.ModelChecking;
using OBLAVIK.Common;
using OBLAVIK.Common.Classes.DataStructure;
using OBLAVIK.Common.Classes.Expressions;
using OBLAVIK.Common.Classes.Expressions.ExpressionClass;
using OBLAVIK.Common.Classes.Expressions.Generator;
using OBLAVIK.Common.Classes.LTS;
using OBLAVIK.Common.Ultility;
using System;

namespace OBLAVIK.CSP.LTS
{

	public partial class PromelaTreeWalker : TreeParser
	{
	    /// <summary>
	    /// Reads one constant definition and records it in ConstantDatabase as an IntConstant or a
	    /// BoolConstant. Both forms begin with the same define node and ID child, so the form is
	    /// only known from the fourth lookahead node.
	    /// </summary>
	    public void define()
	    {
		    // Start position of this rule, given to Memoize in finally under rule index 3, so a
		    // later speculative pass at the same position can skip the rule.
		    int define_StartIndex = input.Index();
		    CommonTree r = null;
		    CommonTree i = null;
		    CommonTree p = null;
		    CommonTree e = null;
		    CommonTree s = null;

		    // Context text used in error messages; it is popped at the end of the rule only when
		    // not speculating.
		    paraphrases.Push("in constant definition");

			try 
		    {
		        // While speculating, a position already tried for rule 3 returns at once and
		        // relies on the memoized outcome.
		        if ( state.backtracking > 0 && AlreadyParsedRule(input, 3) ) 
		        {
		            return ; 
		        }
		        
		        int alt4 = 2;
		        int LA4_0 = input.LA(1);
		        
		        // Prediction needs four nodes: node 4, then token 2, then an ID, then either INT
		        // (alternative 1, integer constant) or a token in 67..68 (alternative 2, boolean
		        // constant). Any other shape at any depth fails with a NoViableAltException whose
		        // last argument records the depth reached.
		        if ( ( LA4_0 == 4 ) )
		        {
		            int LA4_1 = input.LA(2);
		            
		            if ( ( LA4_1 == 2 ) )
		            {
		                int LA4_2 = input.LA(3);
		                
		                if ( ( LA4_2 == ID ) )
		                {
		                    int LA4_3 = input.LA(4);
		                    
		                    if ( ( LA4_3 == INT ) )
		                    {
		                        alt4 = 1;
		                    }
		                    else if ( ( ( LA4_3 >= 67 && LA4_3 <= 68 ) ) )
		                    {
		                        alt4 = 2;
		                    }
		                    else 
		                    {
		                        // While speculating, a mismatch only sets state.failed and
		                        // returns, so the caller can try another path; outside speculation
		                        // the exception is thrown and turned into a ParsingException by
		                        // the catch below.
		                        if ( state.backtracking > 0 ) {state.failed = true; return ;}
		                        NoViableAltException nvae_d4s3 =
		                            new NoViableAltException("", 4, 3, input);
		                        
		                        throw nvae_d4s3;
		                    }
		                }
		                else 
		                {
		                    if ( state.backtracking > 0 ) {state.failed = true; return ;}
		                    NoViableAltException nvae_d4s2 =
		                        new NoViableAltException("", 4, 2, input);
		                    
		                    throw nvae_d4s2;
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
		                {
		                {
		                // Integer form: node 4 with children ID, INT and an optional token 66,
		                // matched in that order before the closing UP.
		                Match(input,4,FOLLOW_DEFINE_CONSTANT_NODE_in_define175); if (state.failed) return ;
		                
		                Match(input, Token.DOWN, null); if (state.failed) return ;
		                r = (CommonTree)Match(input,ID,FOLLOW_ID_in_define177); if (state.failed) return ;
		                s = (CommonTree)Match(input,INT,FOLLOW_INT_in_define179); if (state.failed) return ;
		                      
		                int alt1 = 2;
		                int LA1_0 = input.LA(1);
		                
		                // Token 66 may follow the integer; when present, e is set and the stored
		                // value is negated.
		                if ( (LA1_0 == 66) )
		                {
		                    alt1 = 1;
		                }
		                switch (alt1) 
		                {
		                    case 1 :
		                        {
		                        e = (CommonTree)Match(input,66,FOLLOW_66_in_define184); if (state.failed) return ;
		                        
		                        }
		                        break;
		                
		                }

		                
		                Match(input, Token.UP, null); if (state.failed) return ;
		                
		                }
		                // Runs only outside speculation, so a backtracked trial never adds a
		                // constant. The name is checked for duplicates before insertion, and
		                // int.Parse converts the literal; for example, INT "3" followed by token
		                // 66 stores -3.
		                if ( state.backtracking==0 ) 
		                   {
		                      CheckDuplicatedDeclaration(r.Token,"");
		                      if(e==null)
		                      	ConstantDatabase.Add(r.Text, new IntConstant(int.Parse(s.Text)));
		                      else
		                      	ConstantDatabase.Add(r.Text, new IntConstant(int.Parse(s.Text)*-1));
		                   }
		                }
		                break;
		            case 2 :
		                {
		                {
		                Match(input,4,FOLLOW_DEFINE_CONSTANT_NODE_in_define196); if (state.failed) return ;
		                Match(input, Token.DOWN, null); if (state.failed) return ;
		                i = (CommonTree)Match(input,ID,FOLLOW_ID_in_define200); if (state.failed) return ;
		                // The node is captured before Consume, because afterward LT(1) would point
		                // at the next node. Its text later goes to bool.Parse, which accepts only
		                // "true" or "false" (any letter case) and throws otherwise.
		                p = (CommonTree)input.LT(1);
		                if ( (input.LA(1) >= 67 && input.LA(1) <= 68) ) 
		                {
		                    input.Consume();
		                    // A successful set match clears the recovery and failure flags, as the
		                    // generated Match would do.
		                    state.errorRecovery = false;state.failed = false;
		                }
		                else 
		                {
		                    if ( state.backtracking > 0 ) {state.failed = true; return ;}
		                    // Outside speculation, a node outside 67..68 in the value position
		                    // raises a MismatchedSetException.
		                    MismatchedSetException mse = new MismatchedSetException(null,input);
		                    throw mse;
		                }

		                Match(input, Token.UP, null); if (state.failed) return ;
		                
		                }
		                if ( state.backtracking==0 ) 
		                   {
		                      CheckDuplicatedDeclaration(i.Token,"");
		                      ConstantDatabase.Add(i.Text, new BoolConstant(bool.Parse(p.Text)));
		                   }
		                }
		                break;
		
		        }
		        
		        // Popped only on a normal, non-speculative finish.
		        if ( state.backtracking==0 )
		        {
		            paraphrases.Pop();
		        }
		    }
		    catch (RecognitionException e1) 
		    {
		    	// The databases are cleared first; the error is then rethrown as a
		    	// ParsingException built from GetErrorMessage and the offending token.
		    	Spec.ClearDatabase();
		        String errormsg2 = GetErrorMessage(e1, tokenNames);
		        throw new ParsingException(errormsg2, e1.Token);
		    }
		    finally 
		    {
		        // Results are memoized only during speculation, which is the only time
		        // AlreadyParsedRule consults them.
		        if ( state.backtracking > 0 ) 
		        {
		            Memoize(input, 3, define_StartIndex); 
		        }
		    }
		    return ;
		}
		
		/// <summary>
		/// Next integer to give an mtype name; it belongs to the walker instance and is shared by
		/// every mtype call.
		/// </summary>
		private int mtypeNextValue = 0;

		/// <summary>
		/// Assigns each mtype name a distinct integer constant in declaration order, starting at 0:
		/// for "mtype {a, b, c}" a=0, b=1, c=2. The counter carries over between mtype nodes, so
		/// names in different mtype blocks get distinct values.
		/// </summary>
		public void mtype() 
		{
		    int mtype_StartIndex = input.Index();
		    CommonTree n = null;

		    paraphrases.Push("in mtype definition");
		    // Local working copy of the shared counter; it is written back after each name, so the
		    // field always matches the last name actually added.
		    int mtypeCounter = mtypeNextValue;

			try 
			{
		        if ( state.backtracking > 0 && AlreadyParsedRule(input, 4) ) 
		        {
		            return ; 
		        }
		        
		        {
		        // Expects node 9 with a list of ID children.
		        Match(input,9,FOLLOW_MY_TYPE_NODE_in_mtype237); if (state.failed) return ;
		        
		        Match(input, Token.DOWN, null); if (state.failed) return ;
		        
		        // Counts matched IDs; the loop requires at least one, and an empty list raises an
		        // EarlyExitException outside speculation.
		        int cnt5 = 0;
		        do 
		        {
		            int alt5 = 2;
		            int LA5_0 = input.LA(1);
		            
		            if ( (LA5_0 == ID) )
		            {
		                alt5 = 1;
		            }
		
		
		            if (alt5 == 1)
		            {
		                n = (CommonTree)Match(input,ID,FOLLOW_ID_in_mtype244); if (state.failed) return ;
		                if ( state.backtracking==0 ) 
		                   {
		                      // Each name is checked for duplicates before it gets the next value;
		                      // for example, after {a, b, c} a later mtype {d} gives d = 3.
		                      CheckDuplicatedDeclaration(n.Token,"");
		                      ConstantDatabase.Add(n.Text, new IntConstant(mtypeCounter++));
		                      mtypeNextValue = mtypeCounter;
		                   }
		            }
		            else
		            {
		                // Reaching a non-ID node ends the loop once at least one name has been
		                // matched.
		                if ( cnt5 >= 1 ) break;
		                if ( state.backtracking > 0 ) {state.failed = true; return ;}
		                EarlyExitException eee =
		                    new EarlyExitException(5, input);
		                throw eee;
		            }
		            cnt5++;
		        } while (true);
		
		
		        Match(input, Token.UP, null); if (state.failed) return ;
		        
		        }
		        
		        if ( state.backtracking==0 )
		        {
		            paraphrases.Pop();
		        }
		    }
		    catch (RecognitionException e1) 
		    {
		    	Spec.ClearDatabase();
		        String errormsg2 = GetErrorMessage(e1, tokenNames);
		        throw new ParsingException(errormsg2, e1.Token);
		    }
		    finally 
		    {
		        if ( state.backtracking > 0 ) 
		        {
		            Memoize(input, 4, mtype_StartIndex); 
		        }
		    }
		    return ;
		}
		
		/// <summary>
		/// Handles one declaration node: a channel (CHANNEL_NODE) creates one or more ChannelQueue
		/// entries, and a variable (node 5) stores its evaluated initial value in
		/// Spec.SpecValuation. An empty defID means global; otherwise every created name gets the
		/// suffix "_" + defID and is appended to ProcPara[defID], which is cast to
		/// List&lt;string&gt;.
		/// </summary>
		public void decl_lst(List<string> proc_vars, string defID)
	    {
		    int decl_lst_StartIndex = input.Index();
		    CommonTree ch = null;
		    CommonTree sz1 = null;
		    CommonTree sz2 = null;
		    CommonTree var = null;
		    Expression defaultValue = null;
		    // Passed to expression below in place of a variable list; this method never reads its
		    // contents afterward.
		    List<string> dummy = new List<string>(); //this is a dummy variable

			try 
			{
		        if ( state.backtracking > 0 && AlreadyParsedRule(input, 5) ) 
		        {
		            return ; 
		        }
		        
		        int alt12 = 2;
		        int LA12_0 = input.LA(1);
		        
		        // The first node alone selects the alternative: CHANNEL_NODE for a channel, node 5
		        // for a variable.
		        if ( (LA12_0 == CHANNEL_NODE) )
		        {
		            alt12 = 1;
		        }
		        else if ( (LA12_0 == 5) )
		        {
		            alt12 = 2;
		        }
		        else 
		        {
		            if ( state.backtracking > 0 ) {state.failed = true; return ;}
		            NoViableAltException nvae_d12s0 =
		                new NoViableAltException("", 10, 0, input);
		            
		            throw nvae_d12s0;
		        }
		        switch (alt12) 
		        {
		            case 1 :
		                {
		                {
		                Match(input,CHANNEL_NODE,FOLLOW_CHANNEL_NODE_in_decl_lst282); if (state.failed) return ;
		                
		                Match(input, Token.DOWN, null); if (state.failed) return ;
		                // A channel node holds an ID, then an optional INT (sz2, the number of
		                // channels to create), then an optional SIZE_NODE wrapping an INT (sz1,
		                // the capacity of each queue).
		                ch = (CommonTree)Match(input,ID,FOLLOW_ID_in_decl_lst284); if (state.failed) return ;
		                
		                int alt7 = 2;
		                int LA7_0 = input.LA(1);
		                
		                if ( (LA7_0 == INT) )
		                {
		                    alt7 = 1;
		                }
		                switch (alt7) 
		                {
		                    case 1 :
		                        {
		                        sz2 = (CommonTree)Match(input,INT,FOLLOW_INT_in_decl_lst288); if (state.failed) return ;
		                        
		                        }
		                        break;
		                
		                }

		                
		                int alt8 = 2;
		                int LA8_0 = input.LA(1);
		                
		                if ( (LA8_0 == SIZE_NODE) )
		                {
		                    alt8 = 1;
		                }
		                switch (alt8) 
		                {
		                    case 1 :
		                        {
		                        Match(input,SIZE_NODE,FOLLOW_SIZE_NODE_in_decl_lst293); if (state.failed) return ;
		                        
		                        Match(input, Token.DOWN, null); if (state.failed) return ;
		                        sz1 = (CommonTree)Match(input,INT,FOLLOW_INT_in_decl_lst297); if (state.failed) return ;
		                        
		                        Match(input, Token.UP, null); if (state.failed) return ;
		                        
		                        }
		                        break;
		                
		                }

		                
		                Match(input, Token.UP, null); if (state.failed) return ;
		                
		                }
		                
		                if ( state.backtracking==0 )
		                {
		                	// Global channel: capacity defaults to 5 when there is no SIZE_NODE.
		                	// The duplicate check runs before a negative capacity is rejected.
		                	if(defID=="")
		                    {
		                        int size;
		                        if(sz1==null)
		                        {
		                            size = 5;
		                        }
		                        else
		                        {
		                            size = int.Parse(sz1.Text);
		                        }
		                        
		                        CheckDuplicatedDeclaration(ch.Token,"");
		                        
		                        if(size<0)
		                            throw new ParsingException("channel " +ch.Text +"'s size must greater than or equal to 0!", ch.Token);
		                            
								// Without sz2, one queue is stored under the bare name. With sz2 =
								// 3, channel c becomes c_0, c_1 and c_2, each with the same
								// capacity; sz2 = 0 creates none.
								if(sz2==null)
								{
									ChannelQueue q = new ChannelQueue(size);
						            Spec.ChannelDatabase.Add(ch.Text, q);
								}
								else
								{
									int channelSize = int.Parse(sz2.Text);
									
									for(int j = 0; j < channelSize; j++)
									{
										ChannelQueue q = new ChannelQueue(size);
							            Spec.ChannelDatabase.Add(ch.Text + "_" + j, q);
									}
								}
		                    }
		                    else
		                    {
		                    	// Local channel: same capacity rules, but names carry the process
		                    	// suffix. Channel c in process P with sz2 = 2 becomes c_P_0 and
		                    	// c_P_1, and each name is also appended to ProcPara["P"].
		                    	int size;
		                        if(sz1==null)
		                        {
		                            size = 5;
		                        }
		                        else
		                        {
		                            size = int.Parse(sz1.Text);
		                        }
		                        
		                        CheckDuplicatedDeclaration(ch.Token,"");
		                        
		                        if(size<0)
		                            throw new ParsingException("channel " +ch.Text +"'s size must greater than or equal to 0!", ch.Token);
	                            
								if(sz2==null)
								{
		                            ChannelQueue q = new ChannelQueue(size);
						            Spec.ChannelDatabase.Add(ch.Text + "_" + defID, q);
									((List<string>)ProcPara[defID]).Add(ch.Text + "_" + defID);
								}
								else
								{
									int channelSize = int.Parse(sz2.Text);
									
									for(int j = 0; j < channelSize; j++)
									{
										ChannelQueue q = new ChannelQueue(size);
						            
						                Spec.ChannelDatabase.Add(ch.Text +"_" +defID+"_"+j, q);
						                ((List<string>)ProcPara[defID]).Add(ch.Text +"_" +defID+"_"+j);
									}
								}
		                    }
		                }
		                }
		                break;
		            case 2 :
		                {
		                {
		                // Variable node: an ID, an optional initial-value expression, and an
		                // optional SIZE_NODE whose INT makes the variable an array of that length.
		                Match(input,5,FOLLOW_LET_NODE_in_decl_lst312); if (state.failed) return ;
		                
		                Match(input, Token.DOWN, null); if (state.failed) return ;
		                var = (CommonTree)Match(input,ID,FOLLOW_ID_in_decl_lst314); if (state.failed) return ;
		                
		                int alt9 = 2;
		                int LA9_0 = input.LA(1);
		                
		                // These tokens may begin an expression; any other node, such as SIZE_NODE
		                // or the closing UP, means no initial value was given.
		                if ( (LA9_0 == ASSIGNMENT_NODE || (LA9_0 >= UNARY_NODE && LA9_0 <= VAR_NODE) || LA9_0 == 45 || LA9_0 == INT || (LA9_0 >= 66 && LA9_0 <= 68) || (LA9_0 >= 85 && LA9_0 <= 97) || LA9_0 == 127) )
		                {
		                    alt9 = 1;
		                }
		                switch (alt9) 
		                {
		                    case 1 :
		                        {
		                        // PushFollow before a subrule call and the decrement of
		                        // followingStackPointer after it keep the follow-set stack
		                        // balanced for error recovery.
		                        PushFollow(FOLLOW_expression_in_decl_lst319);
		                        defaultValue = expression(dummy, true, null, "");
		                        
		                        state.followingStackPointer--;
		                        if (state.failed) return ;
		                        
		                        }
		                        break;
		                
		                }

		                
		                int alt10 = 2;
		                int LA10_0 = input.LA(1);
		                
		                if ( (LA10_0 == SIZE_NODE) )
		                {
		                    alt10 = 1;
		                }
		                switch (alt10) 
		                {
		                    case 1 :
		                        {
		                        Match(input,SIZE_NODE,FOLLOW_SIZE_NODE_in_decl_lst325); if (state.failed) return ;
		                        
		                        Match(input, Token.DOWN, null); if (state.failed) return ;
		                        sz1 = (CommonTree)Match(input,INT,FOLLOW_INT_in_decl_lst329); if (state.failed) return ;
		                        
		                        Match(input, Token.UP, null); if (state.failed) return ;
		                        
		                        }
		                        break;
		                
		                }

		                
		                Match(input, Token.UP, null); if (state.failed) return ;
		                
		                }
		                
		                if ( state.backtracking==0 )
		                {
		                	if(defID=="")
		                    {
		                        // Global variable: after the duplicate check, its value is stored
		                        // under the plain name.
		                        CheckDuplicatedDeclaration(var.Token,"");
		                        
		                        try
		                        {
		                        	// Scalar: a missing initializer becomes 0. ClearConstant
		                        	// substitutes defined constants, and is skipped when
		                        	// ConstantDatabase is empty. The result is evaluated with a
		                        	// null valuation.
		                        	if (sz1 == null) //local or global variable
		                        	{
		                        		if(defaultValue==null) defaultValue = new IntConstant(0);
		                        		
		                        		if(ConstantDatabase.Count > 0) defaultValue = defaultValue.ClearConstant(ConstantDatabase);
		                        		                            		
		                        		// The variable table is created on first use, before the
		                        		// first ExtendDestructive call.
		                        		if(Spec.SpecValuation.Variables == null) Spec.SpecValuation.Variables = new StringDictionaryWithKey<ExpressionValue>();
		                            	ExpressionValue par = EvaluatorDenotational.Evaluate(defaultValue, null);
		                            	Spec.SpecValuation.ExtendDestructive(var.Text, par);
		                        	}
		                        	else //array variable
		                        	{
		                        		ExpressionValue arrayValue = null;
		                        		
		                        		// Array: without an initializer, Record(size) is evaluated
		                        		// as it stands. With one, the initializer is evaluated
		                        		// once to an int and copied into every element; size 3
		                        		// with initializer 7 gives the record 7, 7, 7.
		                        		int size = int.Parse(sz1.Text);
		                        		
		                        		if(defaultValue == null)
		                        		{
		                        			arrayValue = EvaluatorDenotational.Evaluate(new Record(size), null);
		                        		}
		                        		else
		                        		{
		                        			int parsedValue = ParsingUltility.EvaluateExpression(defaultValue, null, ConstantDatabase);
		                        			
		                        			var exps = new List<Expression>();
		                        			for(int i = 0; i < size; i++)
		                        				exps.Add(new IntConstant(parsedValue));
		                        			
		                        			Expression temp = null;
		                        			temp = new Record(exps.ToArray());
											arrayValue = EvaluatorDenotational.Evaluate(temp as Record, null);
		                        		}
	                              		
		                        		if(Spec.SpecValuation.Variables == null) Spec.SpecValuation.Variables = new StringDictionaryWithKey<ExpressionValue>();
		                            	Spec.SpecValuation.ExtendDestructive(var.Text, arrayValue);
		                        	}
		                        }
		                        catch(Exception e)
		                        {
		                        	throw new ParsingException("Variable definition error:" + e.Message, var.Token);
		                        }
		                    }
		                    else
		                    {
		                    	// Local variable: the same scalar and array steps, but the value
		                    	// is stored as name_defID (x in process P becomes x_P), and that
		                    	// name is appended to ProcPara[defID].
		                    	CheckDuplicatedDeclaration(var.Token, "");
		                        
		                        try
		                        {
		                        	if (sz1 == null)
		                        	{
		                        		if(defaultValue==null) defaultValue = new IntConstant(0);
		                        		
		                        		if(ConstantDatabase.Count > 0) defaultValue = defaultValue.ClearConstant(ConstantDatabase);
		                        		
		                        		if(Spec.SpecValuation.Variables == null) Spec.SpecValuation.Variables = new StringDictionaryWithKey<ExpressionValue>();
		                            	ExpressionValue par = EvaluatorDenotational.Evaluate(defaultValue, null);
		                            	Spec.SpecValuation.ExtendDestructive(var.Text+"_" +defID, par);
		                            	((List<string>)ProcPara[defID]).Add(var.Text +"_" +defID);
		                        	}
		                        	else
		                        	{
		                        		ExpressionValue arrayValue = null;
		                        		
		                        		int size = int.Parse(sz1.Text);
		                        		
		                        		if(defaultValue == null)
		                        		{
		                        			arrayValue = EvaluatorDenotational.Evaluate(new Record(size), null);
		                        		}
		                        		else
		                        		{
		                        			int parsedValue = ParsingUltility.EvaluateExpression(defaultValue, null, ConstantDatabase);
		                        			var exps = new List<Expression>();
		                        			for(int i = 0; i < size; i++)
		                        			{
		                        				exps.Add(new IntConstant(parsedValue));
		                        			}
		                        			
		                        			Expression temp = null;
		                        			temp = new Record(exps.ToArray());
											arrayValue = EvaluatorDenotational.Evaluate(temp as Record, null);
		                        		}
	                              		
		                        		if(Spec.SpecValuation.Variables == null) Spec.SpecValuation.Variables = new StringDictionaryWithKey<ExpressionValue>();
		                            	Spec.SpecValuation.ExtendDestructive(var.Text+"_" +defID, arrayValue);
		                            	((List<string>)ProcPara[defID]).Add(var.Text +"_" +defID);
		                        	}
		                        }
		                        catch(Exception e)
		                        {
		                        	throw new ParsingException("Variable definition error:" + e.Message, var.Token);
		                        }
		                    }
		                }
		                }
		                break;
		
		        }
		    }
		    catch (RecognitionException e1) 
		    {
		    	Spec.ClearDatabase();
		        String errormsg2 = GetErrorMessage(e1, tokenNames);
		        throw new ParsingException(errormsg2, e1.Token);
		    }
		    finally 
		    {
		        if ( state.backtracking > 0 ) 
		        {
		            Memoize(input, 5, decl_lst_StartIndex); 
		        }
		    }
		    return ;
		}

		/// <summary>
		/// Walks a BLOCK_NODE, translating each child through statement with the same vars and
		/// sourceVars, and returns the results chained as one expression.
		/// </summary>
		public Expression block(List<string> vars, List<string> sourceVars) 
		{
		    Expression result = null;
		    
		    int block_StartIndex = input.Index();
		    Expression exp = null;
		    List<Expression> exps = new List<Expression>();

			try 
			{
		        if ( state.backtracking > 0 && AlreadyParsedRule(input, 6) ) 
		        {
		            return result; 
		        }
		        
		        Match(input,BLOCK_NODE,FOLLOW_BLOCK_NODE_in_block364); if (state.failed) return result;
		        
		        // Children are optional: a block node without children has no DOWN marker, so the
		        // child loop is skipped.
		        if ( input.LA(1)==Token.DOWN ) 
		        {
		            Match(input, Token.DOWN, null); if (state.failed) return result;
		            
		            do 
		            {
		                int alt13 = 2;
		                int LA13_0 = input.LA(1);
		                
		                // A statement may start with any expression token or a BLOCK_NODE, so
		                // blocks can nest. The loop stops at the first other node, and UP must
		                // follow.
		                if ( (LA13_0 == ASSIGNMENT_NODE || (LA13_0 >= UNARY_NODE && LA13_0 <= VAR_NODE) || LA13_0 == BLOCK_NODE || LA13_0 == 45 || LA13_0 == INT || (LA13_0 >= 66 && LA13_0 <= 68) || (LA13_0 >= 85 && LA13_0 <= 97) || LA13_0 == 127) )
		                {
		                    alt13 = 1;
		                }
		
		
		                if (alt13 == 1)
		                {
		                    PushFollow(FOLLOW_statement_in_block369);
		                    exp = statement(vars, sourceVars);
		                    
		                    state.followingStackPointer--;
		                    if (state.failed) return result;
		                    // Statement results are collected only outside speculation, so a
		                    // backtracked trial leaves the list empty.
		                    if ( state.backtracking==0 ) {
		                       exps.Add(exp);
		                    }
		                }
		                else
		                {
		                    break;
		                }
		            } while (true);
		
		
		            Match(input, Token.UP, null); if (state.failed) return result;
		            
		        }
		        if ( state.backtracking==0 )
		        {
		          {
		          // Folds right to left: statements a, b, c become Sequence(a, Sequence(b, c)),
		          // which keeps the source order, and a single statement is returned as it is.
		          result = exps[exps.Count-1];
		          if (exps.Count > 1) 
		          {
		              for (int i=exps.Count-2; i>=0; i--) {
		              	result = new Sequence(exps[i], result);
		              }
		          }
		        }
		        }
		    }
		    catch (RecognitionException e1) 
		    {
		    	// The databases are cleared first; the error is then rethrown as a
		    	// ParsingException built from GetErrorMessage and the offending token.
		    	Spec.ClearDatabase();
		        String errormsg2 = GetErrorMessage(e1, tokenNames);
		        throw new ParsingException(errormsg2, e1.Token);
		    }
		    finally 
		    {
		        if ( state.backtracking > 0 ) 
		        {
		            Memoize(input, 6, block_StartIndex); 
		        }
		    }
		    return result;
		}

	}


}
