namespace  OBLAVIK.ModelChecking.CSP 
{
	
	using System;

	using System.Collections.Generic;

	using Antlr.Runtime;

	using OBLAVIK;
	using OBLAVIK.ModelChecking;
	using OBLAVIK.ModelChecking.CSP;
    using OBLAVIK.ModelChecking.Expressions.ExpressionClass;

	public partial class CSPTreeWalker : Antlr.Runtime.Tree.TreeParser 
	{
    // $ANTLR start "processExpr"
	public OBLAVIK.ModelChecking.ProcessBase processExpr(System.Collections.Generic.List<string> varsInit, string defID) 
	{

	    // Result of the rule. It is assigned only inside the "backtracking == 0" blocks, so during
	    // backtracking, and on any early return after a failed match, the method returns null.
	    // Callers in backtracking mode must therefore check state.failed rather than the returned
	    // value.
	    OBLAVIK.ModelChecking.ProcessBase process = null;

	    // Index of the root node in the tree stream, taken before anything is consumed. The
	    // finally block uses it as the memoization key, and the indexed alternatives use it to
	    // locate the root node's token when they report an instantiation error.
	    int processExpr_StartIndex = input.Index;

	    // Set by Match in the channel and atom alternatives. Its Token is used for declaration
	    // checks and error positions, and its Text names the channel or the referenced definition.
	    Antlr.Runtime.Tree.CommonTree id = null;
	    // Optional trailing identifier of a channel alternative; when it is present, its text
	    // selects the fairness type of the channel event. It stays null when the node has no such
	    // child.
	    Antlr.Runtime.Tree.CommonTree s1 = null;
	    // Name of the variable bound by a channel input; it is added to vars only while the
	    // continuation process is being walked.
	    Antlr.Runtime.Tree.CommonTree v = null;
	    // The if and guard nodes are kept so that a non-boolean condition can be reported at the
	    // token of the construct itself rather than somewhere inside the condition.
	    Antlr.Runtime.Tree.CommonTree ifNode = null;
	    Antlr.Runtime.Tree.CommonTree guardNode = null;

	    // Child process results. In the list alternatives p is overwritten on each loop pass, so
	    // after the loop it holds only the last child; the lists, not p, carry the children into
	    // the result.
	    OBLAVIK.ModelChecking.ProcessBase p = null;
	    // Second child or the body of an indexed form. It remains null when an optional else
	    // branch is absent, which the if alternative checks.
	    OBLAVIK.ModelChecking.ProcessBase q = null;
	    // Most recent parameter definition returned by paralDef; each one is also appended to
	    // paraDefList.
	    ParallelDefinition paradef = default(ParallelDefinition);

	    // Condition, guard, channel output value or definition argument, depending on the
	    // alternative. In the atom alternative it is overwritten on every argument, and each value
	    // is first appended to expressionList.
	    OBLAVIK.ModelChecking.Expressions.ExpressionClass.Expression expre = null;
	    Event eventM3 = null;
	    // Optional assignment block of an event prefix. It stays null when the block child is
	    // absent, and EventPrefix accepts that null.
	    OBLAVIK.ModelChecking.Expressions.ExpressionClass.Expression block1 = null;

	    // Pre-define the list for case process
	    List<ProcessBase> conditionList = new List<ProcessBase>(CASE_PROCESS_CONDITION_NODE);
	    // Guards of a case process, or the arguments of a definition reference. For case processes
	    // it must stay index-aligned with conditionList, because CaseProcess receives the two
	    // lists as parallel arrays.
	    List<Expression> expressionList = new List<Expression>();
	    // Parameter definitions of an indexed interleave, parallel, internal choice or external
	    // choice. The order of this list fixes the order of values in each Cartesian product
	    // tuple.
	    List<ParallelDefinition> paraDefList = new List<ParallelDefinition>();
	    // Events to hide or select. It is filled only by the hiding and selecting alternatives.
	    EventCollection eventCollection = new EventCollection();
	    // Copy of the caller's variable scope. Parameters and channel variables added by this
	    // invocation go into the copy, so varsInit and the caller's list stay unchanged; varsInit
	    // itself is still passed to ClearConstant.
	    List<string> vars = new List<string>(varsInit);

		try 
    	{
    	    // On a backtracking pass, if this rule has already been tried at this tree position,
    	    // the stored outcome is reused and no work is repeated. The method returns null at
    	    // once, and the memo handling decides whether the caller sees a failure.
    	    if ( (state.backtracking > 0) && AlreadyParsedRule(input, 17) ) 
    	    {
    	    	return process;
    	    }
            // The initial value is a placeholder that every case of the switch below overwrites. A
            // node type that matches no case leaves the default branch to report the error, so the
            // choice rests entirely on one node of lookahead.
            int alt37 = 21;
            // LA(1) is the token type of the next node, here the root of the process subtree.
            // Alternatives 2, 4, 6 and 9 (token types 98, 58, 55 and 54) take a plain list of
            // child processes, while 3, 5, 7 and 10 (the named node types) take parameter
            // definitions followed by one body.
            switch ( input.LA(1) ) 
            {
                case CASE_PROCESS_NODE:
                    alt37 = 1;
                    break;
                case 98:
                    alt37 = 2;
                    break;
                case INTERLEAVE_NODE:
                    alt37 = 3;
                    break;
                case 58:
                    alt37 = 4;
                    break;
                case PARALLEL_NODE:
                    alt37 = 5;
                    break;
                case 55:
                    alt37 = 6;
                    break;
                case INTERNAL_CHOICE_NODE:
                    alt37 = 7;
                    break;
                case IF_PROCESS_NODE:
                    alt37 = 8;
                    break;
                case 54:
                    alt37 = 9;
                    break;
                case EXTERNAL_CHOICE_NODE:
                    alt37 = 10;
                    break;
                case 102:
                    alt37 = 11;
                    break;
                case HIDING_ALPHA_NODE:
                    alt37 = 12;
                    break;
                case SELECTING_NODE:
                    alt37 = 13;
                    break;
                case 48:
                    alt37 = 14;
                    break;
                case GUARD_NODE:
                    alt37 = 15;
                    break;
                case CHANNEL_OUT_NODE:
                    alt37 = 16;
                    break;
                case CHANNEL_IN_NODE:
                    alt37 = 17;
                    break;
                case EVENT_NODE:
                    alt37 = 18;
                    break;
                case ATOM_NODE:
                    alt37 = 19;
                    break;
                case 111:
                    alt37 = 20;
                    break;
                case 112:
                    alt37 = 21;
                    break;
                // Unknown root type. While backtracking, the failure is signalled through
                // state.failed so that an enclosing attempt can try another path. Otherwise
                // NoViableAltException is thrown, and the catch block at the end converts it into
                // a ParsingException.
                default:
                    if ( state.backtracking > 0 ) {state.failed = true; return process;}
                    NoViableAltException nvae_d37s0 =
                        new NoViableAltException("", 37, 0, input);
                    throw nvae_d37s0;
            }

            // Each case matches its root node, descends with Down, walks the children in a fixed
            // order and climbs back with Up. Every Match and every recursive call is followed by a
            // state.failed check, because in backtracking mode failures return normally instead of
            // throwing.
            switch (alt37) 
            {
                case 1 :
                    {
                    	// Case process: one or more condition children followed by an optional
                    	// default process. The condition children are walked by caseExprCondition,
                    	// which is handed conditionList and expressionList.
                    	Match(input,CASE_PROCESS_NODE,FOLLOW_CASE_PROCESS_NODE_in_processExpr1864); if (state.failed) return process;

                    	Match(input, TokenTypes.Down, null); if (state.failed) return process;
                    	// Counts the conditions matched so far. If the first child is not a
                    	// condition node, EarlyExitException is thrown, or state.failed is set
                    	// while backtracking, because at least one condition is required.
                    	int cnt20 = 0;
                    	while (true) 
                    	{
                    	    int alt20 = 2;
                    	    int LA20_0 = input.LA(1);
                    	    
                    	    if ( (LA20_0 == CASE_PROCESS_CONDITION_NODE) )
                    	    {
                    	        alt20 = 1;
                    	    }

                    	    if (alt20 == 1)
                    	    {
                    	    	PushFollow(FOLLOW_caseExprCondition_in_processExpr1867);
                    	    	// Its return value is not used. The two lists passed in are what
                    	    	// CaseProcess receives afterwards as arrays, so this call must
                    	    	// keep them aligned entry for entry.
                    	    	caseExprCondition(vars, conditionList, expressionList, defID);
                    	    	// Pops the follow set pushed just before the call. Every
                    	    	// PushFollow in this method is paired with such a decrement, and
                    	    	// that pairing must be kept when calls are added or removed.
                    	    	state._fsp--;
                    	    	if (state.failed) return process;
                    	    }
                    	    else
                    	    {
                    	        // A non-condition node ends the loop once at least one condition
                    	        // has been seen. That node may be the optional default process
                    	        // checked next.
                    	        if (cnt20 >= 1) break;
                    	        if ( state.backtracking > 0 ) {state.failed = true; return process;}
                    	        EarlyExitException eee20 =
                    	            new EarlyExitException(20, input);
                    	        throw eee20;
                    	    }
                    	    cnt20++;
                    	}

                    	int alt21 = 2;
                    	int LA21_0 = input.LA(1);
                    	
                    	// True when the next node can begin a nested process expression. The same
                    	// test of ranges and literal token types comes before every optional or
                    	// repeated child process in this method, and it must match the case list
                    	// of the top switch.
                    	if ( ((LA21_0 >= IF_PROCESS_NODE && LA21_0 <= CASE_PROCESS_NODE) || (LA21_0 >= INTERLEAVE_NODE && LA21_0 <= EXTERNAL_CHOICE_NODE) || (LA21_0 >= CHANNEL_IN_NODE && LA21_0 <= GUARD_NODE) || (LA21_0 >= EVENT_NODE && LA21_0 <= ATOM_NODE) || (LA21_0 >= HIDING_ALPHA_NODE && LA21_0 <= SELECTING_NODE) || LA21_0 == 48 || (LA21_0 >= 54 && LA21_0 <= 55) || LA21_0 == 58 || LA21_0 == 98 || LA21_0 == 102 || (LA21_0 >= 111 && LA21_0 <= 112)) )
                    	{
                    	    alt21 = 1;
                    	}
                    	switch (alt21) 
                    	{
                    	    case 1 :
                    	        {
                    	        	PushFollow(FOLLOW_processExpr_in_processExpr1874);
                    	        	// The default branch of the case process. This is the only
                    	        	// place in this alternative that assigns p, so p stays null
                    	        	// when no default is present.
                    	        	p = processExpr(vars, defID);
                    	        	state._fsp--;
                    	        	if (state.failed) return process;

                    	        }
                    	        break;

                    	}

                    	Match(input, TokenTypes.Up, null); if (state.failed) return process;
                    	if ( state.backtracking == 0 )
                    	{
                    	   // A default process is appended last, with the guard
                    	   // BoolConstant(true), so it comes after every explicit condition. For
                    	   // example, two conditions plus a default give arrays of length 3 whose
                    	   // last guard is true; without a default both arrays have length 2.
                    	   if (p != null) {expressionList.Add(new BoolConstant(true));conditionList.Add(p);} process = new CaseProcess(conditionList.ToArray(), expressionList.ToArray()); 
                    	}

                    }
                    break;
                case 2 :
                    {
                    	// Token type 98 with one or more child processes, each added to
                    	// conditionList. Here conditionList simply collects operands; it holds no
                    	// conditions.
                    	Match(input,98,FOLLOW_98_in_processExpr1886); if (state.failed) return process;

                    	Match(input, TokenTypes.Down, null); if (state.failed) return process;
                    	int cnt22 = 0;
                    	while (true) 
                    	{
                    	    int alt22 = 2;
                    	    int LA22_0 = input.LA(1);
                    	    
                    	    // The loop continues while the next node starts a process. After the
                    	    // first child, any other node ends the loop before Up is matched.
                    	    if ( ((LA22_0 >= IF_PROCESS_NODE && LA22_0 <= CASE_PROCESS_NODE) || (LA22_0 >= INTERLEAVE_NODE && LA22_0 <= EXTERNAL_CHOICE_NODE) || (LA22_0 >= CHANNEL_IN_NODE && LA22_0 <= GUARD_NODE) || (LA22_0 >= EVENT_NODE && LA22_0 <= ATOM_NODE) || (LA22_0 >= HIDING_ALPHA_NODE && LA22_0 <= SELECTING_NODE) || LA22_0 == 48 || (LA22_0 >= 54 && LA22_0 <= 55) || LA22_0 == 58 || LA22_0 == 98 || LA22_0 == 102 || (LA22_0 >= 111 && LA22_0 <= 112)) )
                    	    {
                    	        alt22 = 1;
                    	    }

                    	    if (alt22 == 1)
                    	    {
                    	    	PushFollow(FOLLOW_processExpr_in_processExpr1891);
                    	    	p = processExpr(vars, defID);
                    	    	state._fsp--;
                    	    	if (state.failed) return process;
                    	    	if ( state.backtracking == 0 )
                    	    	{
                    	    	   conditionList.Add(p); 
                    	    	}
                    	    }
                    	    else
                    	    {
                    	        // Zero operands is an error: EarlyExitException is thrown, or
                    	        // state.failed is set while backtracking. After the first operand,
                    	        // leaving the loop is normal.
                    	        if (cnt22 >= 1) break;
                    	        if ( state.backtracking > 0 ) {state.failed = true; return process;}
                    	        EarlyExitException eee22 =
                    	            new EarlyExitException(22, input);
                    	        throw eee22;
                    	    }
                    	    cnt22++;
                    	}

                    	Match(input, TokenTypes.Up, null); if (state.failed) return process;
                    	if ( state.backtracking == 0 )
                    	{
                    	   // Builds the IndexInterleave from the operands in source order. While
                    	   // backtracking nothing is added to the list and nothing is built.
                    	   process = new IndexInterleave(conditionList); 
                    	}

                    }
                    break;
                case 3 :
                    {
                    	// Indexed interleave: one or more parameter definitions, then a single
                    	// body process. The body is instantiated once for every combination of
                    	// parameter values, and the instances are interleaved.
                    	Match(input,INTERLEAVE_NODE,FOLLOW_INTERLEAVE_NODE_in_processExpr1908); if (state.failed) return process;

                    	Match(input, TokenTypes.Down, null); if (state.failed) return process;
                    	int cnt23 = 0;
                    	while (true) 
                    	{
                    	    int alt23 = 2;
                    	    int LA23_0 = input.LA(1);
                    	    
                    	    // Only PARADEF_NODE and PARADEF1_NODE children count as parameter
                    	    // definitions. The first node of any other type ends the loop and must
                    	    // be the body.
                    	    if ( ((LA23_0 >= PARADEF_NODE && LA23_0 <= PARADEF1_NODE)) )
                    	    {
                    	        alt23 = 1;
                    	    }

                    	    if (alt23 == 1)
                    	    {
                    	    	PushFollow(FOLLOW_paralDef_in_processExpr1913);
                    	    	// Each definition is walked with the scope as it stood before any
                    	    	// parameter of this construct was added. This happens because vars
                    	    	// is extended only after the loop.
                    	    	paradef = paralDef(vars);
                    	    	state._fsp--;
                    	    	if (state.failed) return process;
                    	    	if ( state.backtracking == 0 )
                    	    	{
                    	    	   paraDefList.Add(paradef); 
                    	    	}
                    	    }
                    	    else
                    	    {
                    	        if (cnt23 >= 1) break;
                    	        if ( state.backtracking > 0 ) {state.failed = true; return process;}
                    	        EarlyExitException eee23 =
                    	            new EarlyExitException(23, input);
                    	        throw eee23;
                    	    }
                    	    cnt23++;
                    	}

                    	if ( state.backtracking == 0 )
                    	{
                    	   // Adds every parameter name to the local scope before the body is
                    	   // walked, so references to them in the body resolve. While backtracking
                    	   // the names are not added, so the body is checked without them.
                    	   foreach (ParallelDefinition def in paraDefList) { vars.Add(def.Parameter); } 
                    	}
                    	PushFollow(FOLLOW_processExpr_in_processExpr1924);
                    	// The body still contains the parameters as variables. It is walked once
                    	// here and instantiated below for each tuple of values.
                    	q = processExpr(vars, defID);
                    	state._fsp--;
                    	if (state.failed) return process;

                    	Match(input, TokenTypes.Up, null); if (state.failed) return process;
                    	if ( state.backtracking == 0 )
                    	{
                    	   
                    	    		// Sorts each domain in place, so tuples are generated in
                    	    		// ascending order of the first parameter, then the second, and
                    	    		// so on. The ParallelDefinition objects themselves are changed
                    	    		// by this sort.
                    	    		foreach (ParallelDefinition def in paraDefList) { def.Domain.Sort(); }

                    	    		// Seeds the product with one single-value tuple per value of
                    	    		// the first domain. If that domain is empty, the product stays
                    	    		// empty and the result has no operands.
                    	    		List<List<Expression>> cartesianProduct = new List<List<Expression>>();
                    	    		foreach (int d in paraDefList[0].Domain)
                    	    		{
                    	    			List<Expression> newList = new List<Expression>(paraDefList.Count);
                    	    			newList.Add(new IntConstant(d));
                    	    			cartesianProduct.Add(newList);
                    	    		}

                    	    		// Extends every tuple built so far with every value of the
                    	    		// next domain, so the number of tuples is the product of all
                    	    		// domain sizes. For example, domains {2,1} and {5,4} sort to
                    	    		// [1,2] and [4,5] and give [1,4], [1,5], [2,4], [2,5].
                    	    		for (int i = 1; i < paraDefList.Count; i++)
                    	    		{
                    	    			List<List<Expression>> newProduct = new List<List<Expression>>();

                    	    			List<int> theSetValues = paraDefList[i].Domain;
                    	    			for (int j = 0; j < cartesianProduct.Count; j++)
                    	    				foreach (int d in theSetValues)
                    	    				{
                    	    					// Copies the prefix tuple before appending, so
                    	    					// tuples that share a prefix never share a list
                    	    					// object.
                    	    					List<Expression> newList = new List<Expression>(cartesianProduct[j]);
                    	    					newList.Add(new IntConstant(d));
                    	    					newProduct.Add(newList);
                    	    				}

                    	    			// The new product replaces the old one, so after the loop
                    	    			// every tuple has exactly one value per parameter
                    	    			// definition.
                    	    			cartesianProduct = newProduct;
                    	    		}

                    	    		//now for each pair, we generate clear the parameters
                    	    		foreach (List<Expression> one in cartesianProduct)
                    	    		{
                    	    			// Maps each parameter name to its constant for this tuple,
                    	    			// by position in paraDefList. If a parameter name repeats,
                    	    			// Dictionary.Add throws ArgumentException, and that
                    	    			// happens outside the try block below.
                    	    			Dictionary<string, Expression> dic = new Dictionary<string, Expression>();
                    	    			for (int i = 0; i < one.Count; i++)
                    	    			{
                    	    				Expression exp = one[i];
                    	    				// The constant's variables are built before it is
                    	    				// placed in the substitution map, in the same way
                    	    				// every other expression in this method is prepared
                    	    				// before use.
                    	    				exp.BuildVars();
                    	    				dic.Add(paraDefList[i].Parameter, exp);
                    	    			}

                    	    			try
                    	    			{
                    	    				// Instantiates the body with this tuple's values. The
                    	    				// outer scope varsInit is passed, which does not
                    	    				// contain the parameters that are being replaced. Each
                    	    				// call yields a separate process that is appended in
                    	    				// tuple order.
                    	    				ProcessBase transformClearConstant = q.ClearConstant(varsInit, dic, true);
                    	    				conditionList.Add(transformClearConstant);
                    	    			}
                    	    			catch (Exception e)
                    	    			{
                    	    				// input[processExpr_StartIndex] is the node this
                    	    				// rule started on, so the error points at the whole
                    	    				// indexed construct rather than at a nested node.
                    	    				throw new ParsingException(e.Message, (input[processExpr_StartIndex] as Antlr.Runtime.Tree.CommonTree).Token);
                    	    			}
                    	    		}


                    	    		// One operand per tuple, in the sorted order produced above. A
                    	    		// first domain with no values gives an IndexInterleave over an
                    	    		// empty list.
                    	    		process = new IndexInterleave(conditionList);
                    	    		
                    	}

                    }
                    break;
                case 4 :
                    {
                    	// Token type 58: the same operand-list walk as token type 98, but the
                    	// operands are combined into an IndexParallel.
                    	Match(input,58,FOLLOW_58_in_processExpr1935); if (state.failed) return process;

                    	Match(input, TokenTypes.Down, null); if (state.failed) return process;
                    	int cnt24 = 0;
                    	while (true) 
                    	{
                    	    int alt24 = 2;
                    	    int LA24_0 = input.LA(1);
                    	    
                    	    if ( ((LA24_0 >= IF_PROCESS_NODE && LA24_0 <= CASE_PROCESS_NODE) || (LA24_0 >= INTERLEAVE_NODE && LA24_0 <= EXTERNAL_CHOICE_NODE) || (LA24_0 >= CHANNEL_IN_NODE && LA24_0 <= GUARD_NODE) || (LA24_0 >= EVENT_NODE && LA24_0 <= ATOM_NODE) || (LA24_0 >= HIDING_ALPHA_NODE && LA24_0 <= SELECTING_NODE) || LA24_0 == 48 || (LA24_0 >= 54 && LA24_0 <= 55) || LA24_0 == 58 || LA24_0 == 98 || LA24_0 == 102 || (LA24_0 >= 111 && LA24_0 <= 112)) )
                    	    {
                    	        alt24 = 1;
                    	    }

                    	    if (alt24 == 1)
                    	    {
                    	    	PushFollow(FOLLOW_processExpr_in_processExpr1940);
                    	    	p = processExpr(vars, defID);
                    	    	state._fsp--;
                    	    	if (state.failed) return process;
                    	    	if ( state.backtracking == 0 )
                    	    	{
                    	    	   conditionList.Add(p); 
                    	    	}
                    	    }
                    	    else
                    	    {
                    	        // At least one operand is required here as well; leaving the loop
                    	        // is normal only after one has been matched.
                    	        if (cnt24 >= 1) break;
                    	        if ( state.backtracking > 0 ) {state.failed = true; return process;}
                    	        EarlyExitException eee24 =
                    	            new EarlyExitException(24, input);
                    	        throw eee24;
                    	    }
                    	    cnt24++;
                    	}

                    	Match(input, TokenTypes.Up, null); if (state.failed) return process;
                    	if ( state.backtracking == 0 )
                    	{
                    	   // Operands are kept in source order, as in the interleave list form.
                    	   process = new IndexParallel(conditionList); 
                    	}

                    }
                    break;
                case 5 :
                    {
                    	// Indexed parallel: the same definition loop, scope extension, Cartesian
                    	// expansion and ClearConstant instantiation as the indexed interleave
                    	// above, combined into an IndexParallel.
                    	Match(input,PARALLEL_NODE,FOLLOW_PARALLEL_NODE_in_processExpr1961); if (state.failed) return process;

                    	Match(input, TokenTypes.Down, null); if (state.failed) return process;
                    	int cnt25 = 0;
                    	while (true) 
                    	{
                    	    int alt25 = 2;
                    	    int LA25_0 = input.LA(1);
                    	    
                    	    if ( ((LA25_0 >= PARADEF_NODE && LA25_0 <= PARADEF1_NODE)) )
                    	    {
                    	        alt25 = 1;
                    	    }

                    	    if (alt25 == 1)
                    	    {
                    	    	PushFollow(FOLLOW_paralDef_in_processExpr1966);
                    	    	paradef = paralDef(vars);
                    	    	state._fsp--;
                    	    	if (state.failed) return process;
                    	    	if ( state.backtracking == 0 )
                    	    	{
                    	    	   paraDefList.Add(paradef); 
                    	    	}
                    	    }
                    	    else
                    	    {
                    	        if (cnt25 >= 1) break;
                    	        if ( state.backtracking > 0 ) {state.failed = true; return process;}
                    	        EarlyExitException eee25 =
                    	            new EarlyExitException(25, input);
                    	        throw eee25;
                    	    }
                    	    cnt25++;
                    	}

                    	if ( state.backtracking == 0 )
                    	{
                    	   // Makes the parameters visible to the body. vars is local, so they do
                    	   // not leak to siblings walked by the caller.
                    	   foreach (ParallelDefinition def in paraDefList) { vars.Add(def.Parameter); } 
                    	}
                    	PushFollow(FOLLOW_processExpr_in_processExpr1977);
                    	q = processExpr(vars, defID);
                    	state._fsp--;
                    	if (state.failed) return process;

                    	Match(input, TokenTypes.Up, null); if (state.failed) return process;
                    	if ( state.backtracking == 0 )
                    	{
                    	   
                    	    		// Sorting fixes the order of the instances in the resulting
                    	    		// IndexParallel, for example [1,4], [1,5], [2,4], [2,5] for
                    	    		// two parameters.
                    	    		foreach (ParallelDefinition def in paraDefList) { def.Domain.Sort(); }

                    	    		List<List<Expression>> cartesianProduct = new List<List<Expression>>();
                    	    		foreach (int d in paraDefList[0].Domain)
                    	    		{
                    	    			List<Expression> newList = new List<Expression>(paraDefList.Count);
                    	    			newList.Add(new IntConstant(d));
                    	    			cartesianProduct.Add(newList);
                    	    		}

                    	    		for (int i = 1; i < paraDefList.Count; i++)
                    	    		{
                    	    			List<List<Expression>> newProduct = new List<List<Expression>>();

                    	    			List<int> theSetValues = paraDefList[i].Domain;
                    	    			for (int j = 0; j < cartesianProduct.Count; j++)
                    	    				foreach (int d in theSetValues)
                    	    				{
                    	    					List<Expression> newList = new List<Expression>(cartesianProduct[j]);
                    	    					newList.Add(new IntConstant(d));
                    	    					newProduct.Add(newList);
                    	    				}

                    	    			cartesianProduct = newProduct;
                    	    		}

                    	    		//now for each pair, we generate clear the parameters
                    	    		foreach (List<Expression> one in cartesianProduct)
                    	    		{
                    	    			Dictionary<string, Expression> dic = new Dictionary<string, Expression>();
                    	    			for (int i = 0; i < one.Count; i++)
                    	    			{
                    	    				Expression exp = one[i];
                    	    				exp.BuildVars();
                    	    				dic.Add(paraDefList[i].Parameter, exp);
                    	    			}

                    	    			try
                    	    			{
                    	    				// A failure during instantiation is reported at the
                    	    				// token of the indexed construct's root node, found
                    	    				// through processExpr_StartIndex, rather than at a
                    	    				// node inside the body.
                    	    				ProcessBase transformClearConstant = q.ClearConstant(varsInit, dic, true);
                    	    				conditionList.Add(transformClearConstant);
                    	    			}
                    	    			catch (Exception e)
                    	    			{
                    	    				throw new ParsingException(e.Message, (input[processExpr_StartIndex] as Antlr.Runtime.Tree.CommonTree).Token);
                    	    			}
                    	    		}


                    	    		// Combines one instantiated body per value tuple.
                    	    		process = new IndexParallel(conditionList);
                    	    		
                    	}

                    }
                    break;
                case 6 :
                    {
                    	// Token type 55: an operand-list walk that builds an IndexInternalChoice
                    	// from one or more child processes.
                    	Match(input,55,FOLLOW_55_in_processExpr1990); if (state.failed) return process;

                    	Match(input, TokenTypes.Down, null); if (state.failed) return process;
                    	int cnt26 = 0;
                    	while (true) 
                    	{
                    	    int alt26 = 2;
                    	    int LA26_0 = input.LA(1);
                    	    
                    	    if ( ((LA26_0 >= IF_PROCESS_NODE && LA26_0 <= CASE_PROCESS_NODE) || (LA26_0 >= INTERLEAVE_NODE && LA26_0 <= EXTERNAL_CHOICE_NODE) || (LA26_0 >= CHANNEL_IN_NODE && LA26_0 <= GUARD_NODE) || (LA26_0 >= EVENT_NODE && LA26_0 <= ATOM_NODE) || (LA26_0 >= HIDING_ALPHA_NODE && LA26_0 <= SELECTING_NODE) || LA26_0 == 48 || (LA26_0 >= 54 && LA26_0 <= 55) || LA26_0 == 58 || LA26_0 == 98 || LA26_0 == 102 || (LA26_0 >= 111 && LA26_0 <= 112)) )
                    	    {
                    	        alt26 = 1;
                    	    }

                    	    if (alt26 == 1)
                    	    {
                    	    	PushFollow(FOLLOW_processExpr_in_processExpr1995);
                    	    	p = processExpr(vars, defID);
                    	    	state._fsp--;
                    	    	if (state.failed) return process;
                    	    	if ( state.backtracking == 0 )
                    	    	{
                    	    	   conditionList.Add(p); 
                    	    	}
                    	    }
                    	    else
                    	    {
                    	        if (cnt26 >= 1) break;
                    	        if ( state.backtracking > 0 ) {state.failed = true; return process;}
                    	        EarlyExitException eee26 =
                    	            new EarlyExitException(26, input);
                    	        throw eee26;
                    	    }
                    	    cnt26++;
                    	}

                    	Match(input, TokenTypes.Up, null); if (state.failed) return process;
                    	if ( state.backtracking == 0 )
                    	{
                    	   // Operands are kept in source order; no operand is built or added while
                    	   // backtracking.
                    	   process = new IndexInternalChoice(conditionList); 
                    	}

                    }
                    break;
                case 7 :
                    {
                    	// Indexed internal choice: definition loop, scope extension, Cartesian
                    	// expansion and instantiation, as in the indexed interleave, combined into
                    	// an IndexInternalChoice.
                    	Match(input,INTERNAL_CHOICE_NODE,FOLLOW_INTERNAL_CHOICE_NODE_in_processExpr2013); if (state.failed) return process;

                    	Match(input, TokenTypes.Down, null); if (state.failed) return process;
                    	int cnt27 = 0;
                    	while (true) 
                    	{
                    	    int alt27 = 2;
                    	    int LA27_0 = input.LA(1);
                    	    
                    	    if ( ((LA27_0 >= PARADEF_NODE && LA27_0 <= PARADEF1_NODE)) )
                    	    {
                    	        alt27 = 1;
                    	    }

                    	    if (alt27 == 1)
                    	    {
                    	    	PushFollow(FOLLOW_paralDef_in_processExpr2018);
                    	    	paradef = paralDef(vars);
                    	    	state._fsp--;
                    	    	if (state.failed) return process;
                    	    	if ( state.backtracking == 0 )
                    	    	{
                    	    	   paraDefList.Add(paradef); 
                    	    	}
                    	    }
                    	    else
                    	    {
                    	        if (cnt27 >= 1) break;
                    	        if ( state.backtracking > 0 ) {state.failed = true; return process;}
                    	        EarlyExitException eee27 =
                    	            new EarlyExitException(27, input);
                    	        throw eee27;
                    	    }
                    	    cnt27++;
                    	}

                    	if ( state.backtracking == 0 )
                    	{
                    	   // The parameters are added only when not backtracking, matching the
                    	   // other indexed alternatives.
                    	   foreach (ParallelDefinition def in paraDefList) { vars.Add(def.Parameter); } 
                    	}
                    	PushFollow(FOLLOW_processExpr_in_processExpr2029);
                    	q = processExpr(vars, defID);
                    	state._fsp--;
                    	if (state.failed) return process;

                    	Match(input, TokenTypes.Up, null); if (state.failed) return process;
                    	if ( state.backtracking == 0 )
                    	{
                    	   
                    	    		foreach (ParallelDefinition def in paraDefList) { def.Domain.Sort(); }

                    	    		List<List<Expression>> cartesianProduct = new List<List<Expression>>();
                    	    		foreach (int d in paraDefList[0].Domain)
                    	    		{
                    	    			List<Expression> newList = new List<Expression>(paraDefList.Count);
                    	    			newList.Add(new IntConstant(d));
                    	    			cartesianProduct.Add(newList);
                    	    		}

                    	    		for (int i = 1; i < paraDefList.Count; i++)
                    	    		{
                    	    			List<List<Expression>> newProduct = new List<List<Expression>>();

                    	    			List<int> theSetValues = paraDefList[i].Domain;
                    	    			for (int j = 0; j < cartesianProduct.Count; j++)
                    	    				foreach (int d in theSetValues)
                    	    				{
                    	    					List<Expression> newList = new List<Expression>(cartesianProduct[j]);
                    	    					newList.Add(new IntConstant(d));
                    	    					newProduct.Add(newList);
                    	    				}

                    	    			cartesianProduct = newProduct;
                    	    		}

                    	    		//now for each pair, we generate clear the parameters
                    	    		foreach (List<Expression> one in cartesianProduct)
                    	    		{
                    	    			Dictionary<string, Expression> dic = new Dictionary<string, Expression>();
                    	    			for (int i = 0; i < one.Count; i++)
                    	    			{
                    	    				Expression exp = one[i];
                    	    				exp.BuildVars();
                    	    				dic.Add(paraDefList[i].Parameter, exp);
                    	    			}

                    	    			try
                    	    			{
                    	    				// Each tuple's substitution map turns the shared body
                    	    				// into a separate instance, which is then added to the
                    	    				// choice.
                    	    				ProcessBase transformClearConstant = q.ClearConstant(varsInit, dic, true);
                    	    				conditionList.Add(transformClearConstant);
                    	    			}
                    	    			catch (Exception e)
                    	    			{
                    	    				throw new ParsingException(e.Message, (input[processExpr_StartIndex] as Antlr.Runtime.Tree.CommonTree).Token);
                    	    			}
                    	    		}


                    	    		// The choice ranges over every instantiated body, one per
                    	    		// value tuple.
                    	    		process = new IndexInternalChoice(conditionList);
                    	    		
                    	}

                    }
                    break;
                case 8 :
                    {
                    	// If-process: the condition comes first, then the then-branch, then an
                    	// optional else-branch. The node is kept so that a type error can point at
                    	// its token.
                    	ifNode=(Antlr.Runtime.Tree.CommonTree)Match(input,IF_PROCESS_NODE,FOLLOW_IF_PROCESS_NODE_in_processExpr2042); if (state.failed) return process;
                    	Match(input, TokenTypes.Down, null); if (state.failed) return process;
                    	PushFollow(FOLLOW_conditionalOrExpression_in_processExpr2046);
                    	// The condition is walked as a conditional-or expression against the
                    	// current scope; the true argument is passed to every expression rule in
                    	// this method.
                    	expre = conditionalOrExpression(vars, true);
                    	state._fsp--;
                    	if (state.failed) return process;
                    	PushFollow(FOLLOW_processExpr_in_processExpr2051);
                    	p = processExpr(vars, defID);
                    	state._fsp--;
                    	if (state.failed) return process;
                    	int alt28 = 2;
                    	int LA28_0 = input.LA(1);
                    	
                    	// An else-branch is present exactly when another process-start node
                    	// follows the then-branch. Otherwise Up comes next.
                    	if ( ((LA28_0 >= IF_PROCESS_NODE && LA28_0 <= CASE_PROCESS_NODE) || (LA28_0 >= INTERLEAVE_NODE && LA28_0 <= EXTERNAL_CHOICE_NODE) || (LA28_0 >= CHANNEL_IN_NODE && LA28_0 <= GUARD_NODE) || (LA28_0 >= EVENT_NODE && LA28_0 <= ATOM_NODE) || (LA28_0 >= HIDING_ALPHA_NODE && LA28_0 <= SELECTING_NODE) || LA28_0 == 48 || (LA28_0 >= 54 && LA28_0 <= 55) || LA28_0 == 58 || LA28_0 == 98 || LA28_0 == 102 || (LA28_0 >= 111 && LA28_0 <= 112)) )
                    	{
                    	    alt28 = 1;
                    	}
                    	switch (alt28) 
                    	{
                    	    case 1 :
                    	        {
                    	        	PushFollow(FOLLOW_processExpr_in_processExpr2058);
                    	        	q = processExpr(vars, defID);
                    	        	state._fsp--;
                    	        	if (state.failed) return process;

                    	        }
                    	        break;

                    	}

                    	Match(input, TokenTypes.Up, null); if (state.failed) return process;
                    	if ( state.backtracking == 0 )
                    	{
                    	   
                    	    		// Rejects a condition that is not boolean, reporting it at the
                    	    		// if token with the context "in if expression", before any
                    	    		// process is built.
                    	    		TestIsBooleanExpression(expre, ifNode.Token, "in if expression");
                    	    		expre.BuildVars();
                    	    		expressionList.Add(expre);
                    	    		conditionList.Add(p);
                    	    		if (q != null) 
                    	    		{
                    	    			process = new ConditionalChoice(p, q, expre);
                    	    		}
                    	    		else 
                    	    		{
                    	    			// With no else-branch, a new Skip fills the else position
                    	    			// of the ConditionalChoice.
                    	    			process = new ConditionalChoice(p, new Skip(), expre);
                    	    		}
                    	        	
                    	}

                    }
                    break;
                case 9 :
                    {
                    	// Token type 54: an operand-list walk that builds an IndexExternalChoice
                    	// from one or more child processes.
                    	Match(input,54,FOLLOW_54_in_processExpr2074); if (state.failed) return process;

                    	Match(input, TokenTypes.Down, null); if (state.failed) return process;
                    	int cnt29 = 0;
                    	while (true) 
                    	{
                    	    int alt29 = 2;
                    	    int LA29_0 = input.LA(1);
                    	    
                    	    if ( ((LA29_0 >= IF_PROCESS_NODE && LA29_0 <= CASE_PROCESS_NODE) || (LA29_0 >= INTERLEAVE_NODE && LA29_0 <= EXTERNAL_CHOICE_NODE) || (LA29_0 >= CHANNEL_IN_NODE && LA29_0 <= GUARD_NODE) || (LA29_0 >= EVENT_NODE && LA29_0 <= ATOM_NODE) || (LA29_0 >= HIDING_ALPHA_NODE && LA29_0 <= SELECTING_NODE) || LA29_0 == 48 || (LA29_0 >= 54 && LA29_0 <= 55) || LA29_0 == 58 || LA29_0 == 98 || LA29_0 == 102 || (LA29_0 >= 111 && LA29_0 <= 112)) )
                    	    {
                    	        alt29 = 1;
                    	    }

                    	    if (alt29 == 1)
                    	    {
                    	    	PushFollow(FOLLOW_processExpr_in_processExpr2079);
                    	    	p = processExpr(vars, defID);
                    	    	state._fsp--;
                    	    	if (state.failed) return process;
                    	    	if ( state.backtracking == 0 )
                    	    	{
                    	    	   conditionList.Add(p); 
                    	    	}
                    	    }
                    	    else
                    	    {
                    	        if (cnt29 >= 1) break;
                    	        if ( state.backtracking > 0 ) {state.failed = true; return process;}
                    	        EarlyExitException eee29 =
                    	            new EarlyExitException(29, input);
                    	        throw eee29;
                    	    }
                    	    cnt29++;
                    	}

                    	Match(input, TokenTypes.Up, null); if (state.failed) return process;
                    	if ( state.backtracking == 0 )
                    	{
                    	   // Operands are kept in source order.
                    	   process = new IndexExternalChoice(conditionList); 
                    	}

                    }
                    break;
                case 10 :
                    {
                    	// Indexed external choice: the same expansion as the other indexed forms,
                    	// combined into an IndexExternalChoice.
                    	Match(input,EXTERNAL_CHOICE_NODE,FOLLOW_EXTERNAL_CHOICE_NODE_in_processExpr2097); if (state.failed) return process;

                    	Match(input, TokenTypes.Down, null); if (state.failed) return process;
                    	int cnt30 = 0;
                    	while (true) 
                    	{
                    	    int alt30 = 2;
                    	    int LA30_0 = input.LA(1);
                    	    
                    	    if ( ((LA30_0 >= PARADEF_NODE && LA30_0 <= PARADEF1_NODE)) )
                    	    {
                    	        alt30 = 1;
                    	    }

                    	    if (alt30 == 1)
                    	    {
                    	    	PushFollow(FOLLOW_paralDef_in_processExpr2102);
                    	    	paradef = paralDef(vars);
                    	    	state._fsp--;
                    	    	if (state.failed) return process;
                    	    	if ( state.backtracking == 0 )
                    	    	{
                    	    	   paraDefList.Add(paradef); 
                    	    	}
                    	    }
                    	    else
                    	    {
                    	        if (cnt30 >= 1) break;
                    	        if ( state.backtracking > 0 ) {state.failed = true; return process;}
                    	        EarlyExitException eee30 =
                    	            new EarlyExitException(30, input);
                    	        throw eee30;
                    	    }
                    	    cnt30++;
                    	}

                    	if ( state.backtracking == 0 )
                    	{
                    	   // As in the other indexed forms, the parameters join the local scope
                    	   // only for walking the body.
                    	   foreach (ParallelDefinition def in paraDefList) { vars.Add(def.Parameter); } 
                    	}
                    	PushFollow(FOLLOW_processExpr_in_processExpr2113);
                    	q = processExpr(vars, defID);
                    	state._fsp--;
                    	if (state.failed) return process;

                    	Match(input, TokenTypes.Up, null); if (state.failed) return process;
                    	if ( state.backtracking == 0 )
                    	{
                    	   
                    	    		foreach (ParallelDefinition def in paraDefList) { def.Domain.Sort(); }

                    	    		List<List<Expression>> cartesianProduct = new List<List<Expression>>();
                    	    		foreach (int d in paraDefList[0].Domain)
                    	    		{
                    	    			List<Expression> newList = new List<Expression>(paraDefList.Count);
                    	    			newList.Add(new IntConstant(d));
                    	    			cartesianProduct.Add(newList);
                    	    		}

                    	    		for (int i = 1; i < paraDefList.Count; i++)
                    	    		{
                    	    			List<List<Expression>> newProduct = new List<List<Expression>>();

                    	    			List<int> theSetValues = paraDefList[i].Domain;
                    	    			for (int j = 0; j < cartesianProduct.Count; j++)
                    	    				foreach (int d in theSetValues)
                    	    				{
                    	    					List<Expression> newList = new List<Expression>(cartesianProduct[j]);
                    	    					newList.Add(new IntConstant(d));
                    	    					newProduct.Add(newList);
                    	    				}

                    	    			cartesianProduct = newProduct;
                    	    		}

                    	    		//now for each pair, we generate clear the parameters
                    	    		foreach (List<Expression> one in cartesianProduct)
                    	    		{
                    	    			Dictionary<string, Expression> dic = new Dictionary<string, Expression>();
                    	    			for (int i = 0; i < one.Count; i++)
                    	    			{
                    	    				Expression exp = one[i];
                    	    				exp.BuildVars();
                    	    				dic.Add(paraDefList[i].Parameter, exp);
                    	    			}

                    	    			try
                    	    			{
                    	    				// Instances are added in sorted tuple order; errors
                    	    				// are reported at the construct's root token.
                    	    				ProcessBase transformClearConstant = q.ClearConstant(varsInit, dic, true);
                    	    				conditionList.Add(transformClearConstant);
                    	    			}
                    	    			catch (Exception e)
                    	    			{
                    	    				throw new ParsingException(e.Message, (input[processExpr_StartIndex] as Antlr.Runtime.Tree.CommonTree).Token);
                    	    			}
                    	    		}


                    	    		// One instantiated body per combination of parameter values.
                    	    		process = new IndexExternalChoice(conditionList);
                    	    		
                    	}

                    }
                    break;
                case 11 :
                    {
                    	// Token type 102: exactly two child processes. The first becomes the first
                    	// argument of Interrupt and the second the second argument, so the order
                    	// of the children matters.
                    	Match(input,102,FOLLOW_102_in_processExpr2123); if (state.failed) return process;

                    	Match(input, TokenTypes.Down, null); if (state.failed) return process;
                    	PushFollow(FOLLOW_processExpr_in_processExpr2127);
                    	p = processExpr(vars, defID);
                    	state._fsp--;
                    	if (state.failed) return process;
                    	PushFollow(FOLLOW_processExpr_in_processExpr2133);
                    	q = processExpr(vars, defID);
                    	state._fsp--;
                    	if (state.failed) return process;

                    	Match(input, TokenTypes.Up, null); if (state.failed) return process;
                    	if ( state.backtracking == 0 )
                    	{
                    	   process = new Interrupt(p, q); 
                    	}

                    }
                    break;
                case 12 :
                    {
                    	// Hiding: one process followed by one or more event names, each added to
                    	// eventCollection.
                    	Match(input,HIDING_ALPHA_NODE,FOLLOW_HIDING_ALPHA_NODE_in_processExpr2143); if (state.failed) return process;

                    	Match(input, TokenTypes.Down, null); if (state.failed) return process;
                    	PushFollow(FOLLOW_processExpr_in_processExpr2147);
                    	p = processExpr(vars, defID);
                    	state._fsp--;
                    	if (state.failed) return process;
                    	int cnt31 = 0;
                    	while (true) 
                    	{
                    	    int alt31 = 2;
                    	    int LA31_0 = input.LA(1);
                    	    
                    	    if ( (LA31_0 == EVENT_NAME_NODE) )
                    	    {
                    	        alt31 = 1;
                    	    }

                    	    if (alt31 == 1)
                    	    {
                    	    	PushFollow(FOLLOW_eventName_in_processExpr2153);
                    	    	// Event names are resolved against the current scope and defID,
                    	    	// the definition being walked.
                    	    	eventM3 = eventName(vars, true, defID);
                    	    	state._fsp--;
                    	    	if (state.failed) return process;
                    	    	if ( state.backtracking == 0 )
                    	    	{
                    	    	   eventCollection.Add(eventM3); 
                    	    	}
                    	    }
                    	    else
                    	    {
                    	        // At least one event name is required. The first node that is not
                    	        // an event name ends the list, and Up must follow it.
                    	        if (cnt31 >= 1) break;
                    	        if ( state.backtracking > 0 ) {state.failed = true; return process;}
                    	        EarlyExitException eee31 =
                    	            new EarlyExitException(31, input);
                    	        throw eee31;
                    	    }
                    	    cnt31++;
                    	}

                    	Match(input, TokenTypes.Up, null); if (state.failed) return process;
                    	if ( state.backtracking == 0 )
                    	{
                    	   // The process and the collected events are combined; the collection
                    	   // belongs to this invocation only.
                    	   process = new Hiding(p, eventCollection); 
                    	}

                    }
                    break;
                case 13 :
                    {
                    	// Selecting: the same shape as hiding (a process, then one or more event
                    	// names), combined into a Selecting process.
                    	Match(input,SELECTING_NODE,FOLLOW_SELECTING_NODE_in_processExpr2167); if (state.failed) return process;

                    	Match(input, TokenTypes.Down, null); if (state.failed) return process;
                    	PushFollow(FOLLOW_processExpr_in_processExpr2171);
                    	p = processExpr(vars, defID);
                    	state._fsp--;
                    	if (state.failed) return process;
                    	int cnt32 = 0;
                    	while (true) 
                    	{
                    	    int alt32 = 2;
                    	    int LA32_0 = input.LA(1);
                    	    
                    	    if ( (LA32_0 == EVENT_NAME_NODE) )
                    	    {
                    	        alt32 = 1;
                    	    }

                    	    if (alt32 == 1)
                    	    {
                    	    	PushFollow(FOLLOW_eventName_in_processExpr2177);
                    	    	eventM3 = eventName(vars, true, defID);
                    	    	state._fsp--;
                    	    	if (state.failed) return process;
                    	    	if ( state.backtracking == 0 )
                    	    	{
                    	    	   eventCollection.Add(eventM3);	
                    	    	}
                    	    }
                    	    else
                    	    {
                    	        // Without at least one event name the walk fails, as in hiding.
                    	        if (cnt32 >= 1) break;
                    	        if ( state.backtracking > 0 ) {state.failed = true; return process;}
                    	        EarlyExitException eee32 =
                    	            new EarlyExitException(32, input);
                    	        throw eee32;
                    	    }
                    	    cnt32++;
                    	}

                    	Match(input, TokenTypes.Up, null); if (state.failed) return process;
                    	if ( state.backtracking == 0 )
                    	{
                    	   process = new Selecting(p, eventCollection); 
                    	}

                    }
                    break;
                case 14 :
                    {
                    	// Token type 48: exactly two child processes combined into a Sequence in
                    	// child order, the first child first.
                    	Match(input,48,FOLLOW_48_in_processExpr2191); if (state.failed) return process;

                    	Match(input, TokenTypes.Down, null); if (state.failed) return process;
                    	PushFollow(FOLLOW_processExpr_in_processExpr2195);
                    	p = processExpr(vars, defID);
                    	state._fsp--;
                    	if (state.failed) return process;
                    	PushFollow(FOLLOW_processExpr_in_processExpr2201);
                    	q = processExpr(vars, defID);
                    	state._fsp--;
                    	if (state.failed) return process;

                    	Match(input, TokenTypes.Up, null); if (state.failed) return process;
                    	if ( state.backtracking == 0 )
                    	{
                    	   process = new Sequence(p, q); 
                    	}

                    }
                    break;
                case 15 :
                    {
                    	// Guard: a boolean condition followed by one process. The node is kept so
                    	// that a type error can point at the guard token.
                    	guardNode=(Antlr.Runtime.Tree.CommonTree)Match(input,GUARD_NODE,FOLLOW_GUARD_NODE_in_processExpr2211); if (state.failed) return process;

                    	Match(input, TokenTypes.Down, null); if (state.failed) return process;
                    	PushFollow(FOLLOW_conditionalOrExpression_in_processExpr2215);
                    	expre = conditionalOrExpression(vars, true);
                    	state._fsp--;
                    	if (state.failed) return process;
                    	PushFollow(FOLLOW_processExpr_in_processExpr2220);
                    	p = processExpr(vars, defID);
                    	state._fsp--;
                    	if (state.failed) return process;

                    	Match(input, TokenTypes.Up, null); if (state.failed) return process;
                    	if ( state.backtracking == 0 )
                    	{
                    	   
                    	    		// Rejects a non-boolean guard with the context "in guard
                    	    		// expression", then builds the guard's variables before
                    	    		// wrapping the process.
                    	    		TestIsBooleanExpression(expre, guardNode.Token, "in guard expression");
                    	    		expre.BuildVars();
                    	    		process = new GuardProcess(p, expre); 
                    	    		
                    	}

                    }
                    break;
                case 16 :
                    {
                    	// Channel output: the channel name, the value expression, the continuation
                    	// process, and an optional trailing identifier that selects fairness.
                    	Match(input,CHANNEL_OUT_NODE,FOLLOW_CHANNEL_OUT_NODE_in_processExpr2232); if (state.failed) return process;

                    	Match(input, TokenTypes.Down, null); if (state.failed) return process;
                    	id=(Antlr.Runtime.Tree.CommonTree)Match(input,ID,FOLLOW_ID_in_processExpr2236); if (state.failed) return process;
                    	PushFollow(FOLLOW_expression_in_processExpr2240);
                    	expre = expression(vars, true);
                    	state._fsp--;
                    	if (state.failed) return process;
                    	PushFollow(FOLLOW_processExpr_in_processExpr2245);
                    	p = processExpr(vars, defID);
                    	state._fsp--;
                    	if (state.failed) return process;
                    	int alt33 = 2;
                    	int LA33_0 = input.LA(1);
                    	
                    	// A trailing ID child after the continuation is the fairness tag; its
                    	// absence means a normal event.
                    	if ( (LA33_0 == ID) )
                    	{
                    	    alt33 = 1;
                    	}
                    	switch (alt33) 
                    	{
                    	    case 1 :
                    	        {
                    	        	s1=(Antlr.Runtime.Tree.CommonTree)Match(input,ID,FOLLOW_ID_in_processExpr2250); if (state.failed) return process;

                    	        }
                    	        break;

                    	}

                    	Match(input, TokenTypes.Up, null); if (state.failed) return process;
                    	if ( state.backtracking == 0 )
                    	{
                    	   
                    	    		// The channel must have been declared. The check uses the name
                    	    		// token, so an error points at the channel name.
                    	    		CheckChannelDeclared(id.Token);
                    	    		if (s1 != null)
                    	    		{
                    	    			//with fairness
                    	    			Spec.HasFairEvent = true;
                    	    			expre.BuildVars();
                    	    			
                    	    			EventType type = EventType.WeakLive;
                    	    						
                    	    			// Maps the tag text to a fairness type: "sl" gives
                    	    			// StrongLive, "sf" StrongFair and "wf" WeakFair. Any other
                    	    			// text keeps the WeakLive default, so the tag "xx" also
                    	    			// yields WeakLive.
                    	    			if (s1.Text == "sl") {  type = EventType.StrongLive; } 
                    	    			else if (s1.Text == "sf") { type = EventType.StrongFair; } 
                    	    			else if (s1.Text == "wf") { type = EventType.WeakFair; }
                    	    						
                    	    			// The channel output carries the value expression and the
                    	    			// continuation. It is recorded in channelList under its
                    	    			// name token.
                    	    			process = new Channel(id.Text, type, expre, p);
                    	    			
                    	    			channelList.Add(id.Token, process as Channel);
                    	    		}
                    	    		else 
                    	    		{
                    	    			//without fairness
                    	    			expre.BuildVars();
                    	    			// Without a tag the event type is Normal and
                    	    			// Spec.HasFairEvent is left as it is.
                    	    			process = new Channel(id.Text, EventType.Normal, expre, p);
                    	    			channelList.Add(id.Token, process as Channel);
                    	    		}
                    	        	
                    	}

                    }
                    break;
                case 17 :
                    {
                    	// Channel input: the channel name, the receiving variable, the
                    	// continuation process, and an optional fairness tag.
                    	Match(input,CHANNEL_IN_NODE,FOLLOW_CHANNEL_IN_NODE_in_processExpr2261); if (state.failed) return process;

                    	Match(input, TokenTypes.Down, null); if (state.failed) return process;
                    	id=(Antlr.Runtime.Tree.CommonTree)Match(input,ID,FOLLOW_ID_in_processExpr2265); if (state.failed) return process;
                    	v=(Antlr.Runtime.Tree.CommonTree)Match(input,ID,FOLLOW_ID_in_processExpr2270); if (state.failed) return process;
                    	if ( state.backtracking == 0 )
                    	{

                    	    		// Rejects a receiving variable whose name is already in scope,
                    	    		// such as a process parameter, an index parameter or an
                    	    		// enclosing channel variable, and also one that matches any
                    	    		// global variable name. Both checks run before the
                    	    		// continuation is walked.
                    	    		if (vars.Contains(v.Text)) throw new ParsingException("Channel variable " + v.Text + " is used as a procasss parameter already. Please choose other names!", v.Token);
                    	    		foreach (Antlr.Runtime.IToken token in GlobalVarNames)
                    	    		{
                    	    			if (token.Text == v.Text) throw new ParsingException("Channel variable " + v.Text + " is used a global variable already. Please choose other names!", v.Token);
                    	    		}
                    	    		
                    	    		// Makes the received variable visible to the continuation.
                    	    		// While backtracking it is not added, so the continuation is
                    	    		// checked without it.
                    	    		vars.Add(v.Text);
                    	    	
                    	}
                    	PushFollow(FOLLOW_processExpr_in_processExpr2282);
                    	p = processExpr(vars, defID);
                    	state._fsp--;
                    	if (state.failed) return process;
                    	if ( state.backtracking == 0 )
                    	{
                    	    // Removes the variable right after the continuation, before the
                    	    // optional tag is matched. If an enclosing scope already held a
                    	    // variable of that name, the check above would have thrown first.
                    	    vars.Remove(v.Text); 
                    	}
                    	int alt34 = 2;
                    	int LA34_0 = input.LA(1);
                    	
                    	if ( (LA34_0 == ID) )
                    	{
                    	    alt34 = 1;
                    	}
                    	switch (alt34) 
                    	{
                    	    case 1 :
                    	        {
                    	        	s1=(Antlr.Runtime.Tree.CommonTree)Match(input,ID,FOLLOW_ID_in_processExpr2295); if (state.failed) return process;

                    	        }
                    	        break;

                    	}

                    	Match(input, TokenTypes.Up, null); if (state.failed) return process;
                    	if ( state.backtracking == 0 )
                    	{
                    	   
                    	    		// The declaration check runs only after the whole node has
                    	    		// been walked, so errors in the continuation are reported
                    	    		// before an undeclared channel.
                    	    		CheckChannelDeclared(id.Token);
                    	    		
                    	    		if (s1 != null)
                    	    		{
                    	    			//with fairness
                    	    			Spec.HasFairEvent = true;
                    	    			
                    	    			EventType type = EventType.WeakLive;
                    	    			// The tag maps to the same fairness types as for channel
                    	    			// output, with WeakLive for any other text.
                    	    			if (s1.Text == "sl") {  type = EventType.StrongLive; } 
                    	    			else if (s1.Text == "sf") { type = EventType.StrongFair; } 
                    	    			else if (s1.Text == "wf") { type = EventType.WeakFair; }
                    	    			
                    	    			
                    	    			// This Channel constructor receives the variable name
                    	    			// instead of an expression, so no BuildVars step is needed
                    	    			// for the input form.
                    	    			process = new Channel(id.Text, type, v.Text, p);
                    	    			channelList.Add(id.Token, process as Channel);
                    	    		}
                    	    		else
                    	    		{
                    	    			//without fairness
                    	    			process = new Channel(id.Text, EventType.Normal, v.Text, p);
                    	    			channelList.Add(id.Token, process as Channel);
                    	    		}
                    	        	
                    	}

                    }
                    break;
                case 18 :
                    {
                    	// Event prefix: the event, the continuation process, then an optional
                    	// assignment block.
                    	Match(input,EVENT_NODE,FOLLOW_EVENT_NODE_in_processExpr2312); if (state.failed) return process;

                    	Match(input, TokenTypes.Down, null); if (state.failed) return process;
                    	PushFollow(FOLLOW_eventM_in_processExpr2316);
                    	eventM3 = eventM(vars, defID);
                    	state._fsp--;
                    	if (state.failed) return process;
                    	PushFollow(FOLLOW_processExpr_in_processExpr2321);
                    	p = processExpr(vars, defID);
                    	state._fsp--;
                    	if (state.failed) return process;
                    	int alt35 = 2;
                    	int LA35_0 = input.LA(1);
                    	
                    	// The lookahead token type 6 is the one that selects the block rule; any
                    	// other node means no block is present.
                    	if ( (LA35_0 == 6) )
                    	{
                    	    alt35 = 1;
                    	}
                    	switch (alt35) 
                    	{
                    	    case 1 :
                    	        {
                    	        	PushFollow(FOLLOW_block_in_processExpr2326);
                    	        	block1 = block(vars);
                    	        	state._fsp--;
                    	        	if (state.failed) return process;

                    	        }
                    	        break;

                    	}

                    	Match(input, TokenTypes.Up, null); if (state.failed) return process;
                    	if ( state.backtracking == 0 )
                    	{
                    	   
                    	    		// An event that carries an assignment block may not share its
                    	    		// BaseName with any event in the alphabet recorded for defID
                    	    		// in Spec.AlphaDatabase. The error is reported at the last
                    	    		// entry of eventsTokens.
                    	    		if (block1 != null)
                    	    		{
                    	    			block1.BuildVars();
                    	    			if (Spec.AlphaDatabase.ContainsKey(defID))
                    	    			{
                    	    				EventCollection alphabet = Spec.AlphaDatabase[defID];
                    	    				foreach (Event entity in alphabet)
                    	    				{
                    	    					if (entity.BaseName == eventM3.BaseName) throw new ParsingException("Event " + eventM3.BaseName + " in process " + defID + " has assignment. It can not be used as an alphabet event for process " + defID + ".", eventsTokens[eventsTokens.Count-1]);
                    	    				}
                    	    			}
                    	    		}
                    	    		
                    	    		// block1 is null when no block was present, so the prefix then
                    	    		// has no assignment.
                    	    		process = new EventPrefix(eventM3, block1, p);
                    	    	
                    	}

                    }
                    break;
                case 19 :
                    {
                    	// Definition reference: the definition name followed by zero or more
                    	// argument expressions. There is no minimum count, so a reference without
                    	// arguments is valid.
                    	Match(input,ATOM_NODE,FOLLOW_ATOM_NODE_in_processExpr2340); if (state.failed) return process;

                    	Match(input, TokenTypes.Down, null); if (state.failed) return process;
                    	id=(Antlr.Runtime.Tree.CommonTree)Match(input,ID,FOLLOW_ID_in_processExpr2342); if (state.failed) return process;
                    	while (true) 
                    	{
                    	    int alt36 = 2;
                    	    int LA36_0 = input.LA(1);
                    	    
                    	    // Token types that can begin an argument expression. The first node
                    	    // outside this set ends the argument list, and Up must follow it.
                    	    if ( ((LA36_0 >= 8 && LA36_0 <= 9) || LA36_0 == 34 || LA36_0 == 39 || LA36_0 == 43 || (LA36_0 >= 56 && LA36_0 <= 58) || (LA36_0 >= 77 && LA36_0 <= 79) || (LA36_0 >= 81 && LA36_0 <= 90) || LA36_0 == 115) )
                    	    {
                    	        alt36 = 1;
                    	    }

                    	    if (alt36 != 1) break;

                    	    PushFollow(FOLLOW_expression_in_processExpr2357);
                    	    expre = expression(vars, true);
                    	    state._fsp--;
                    	    if (state.failed) return process;
                    	    if ( state.backtracking == 0 )
                    	    {
                    	       
                    	        		// Arguments are built and appended in order, so their
                    	        		// position in the array matches the parameter position of
                    	        		// the referenced definition.
                    	        		expre.BuildVars();
                    	        		expressionList.Add(expre); 
                    	        		//If a parameter of a process is a global constant, we do not build it for two reasons: 1) it does not support recursive constant definition; 2) it does not support overwritten the constant value, which is the same as the design of CSPDefinition variable 
                    	        		if (expre.Vars.Count > 0)
                    	        		{
                    	        			// Every variable that occurs in the argument is
                    	        			// compared with the names of all global constants. For
                    	        			// example, with N a global constant, the argument N+1
                    	        			// makes this walk throw, with the error placed at the
                    	        			// definition name.
                    	        			foreach (string var in expre.Vars)
                    	        			{
                    	        				foreach (Antlr.Runtime.IToken token in GlobalConstNames)
                    	        				{
                    	        					if (token.Text == var) throw new ParsingException("The constant '" + var + "' can not be used as parameter for process " + id.Text + ".", id.Token);
                    	        				}
                    	        			}
                    	        		}
                    	        	
                    	    }
                    	}

                    	Match(input, TokenTypes.Up, null); if (state.failed) return process;
                    	if ( state.backtracking == 0 )
                    	{
                    	     
                    	    		// The reference is stored only by name and arguments. dlist
                    	    		// and dtokens receive an entry at the same moment, so index i
                    	    		// of each list describes the same reference.
                    	    		process = new DefinitionRef(Spec, id.Text, expressionList.ToArray()); 
                    	    		dlist.Add(process as DefinitionRef);
                    	    		dtokens.Add(id.Token);
                    	    	
                    	}

                    }
                    break;
                case 20 :
                    {
                    	// Token type 111 is a leaf: there is no Down or Up to match, and the
                    	// result is a new Skip.
                    	Match(input,111,FOLLOW_111_in_processExpr2382); if (state.failed) return process;
                    	if ( state.backtracking == 0 )
                    	{
                    	   process = new Skip(); 
                    	}

                    }
                    break;
                case 21 :
                    {
                    	// Token type 112 is also a leaf and yields a new Stop.
                    	Match(input,112,FOLLOW_112_in_processExpr2391); if (state.failed) return process;
                    	if ( state.backtracking == 0 )
                    	{
                    	   process = new Stop(); 
                    	}

                    }
                    break;

            }
        }
        catch (RecognitionException re) 
    	{
    
    	    // Match failures, missing alternatives and early exits end up here. The Spec database
    	    // is cleared before the error leaves the walker as a ParsingException carrying the
    	    // formatted message and the offending token.
    	    Spec.ClearDatabase();
    	    String errorMsg = this.GetErrorMessage(re, tokenNames);
    	    throw new ParsingException(errorMsg, re.Token);
    	}
    	finally 
    	{
            // Runs on every exit, including the early returns. During backtracking it stores this
            // rule's outcome at the start index, and the AlreadyParsedRule check at the top reads
            // that stored outcome on the next attempt.
            if ( state.backtracking > 0 ) 
            {
            	Memoize(input, 17, processExpr_StartIndex); 
            }
        }
        // Null while backtracking or after a failed match; otherwise the process built by the
        // chosen alternative.
        return process;
	}
	
    }
}
