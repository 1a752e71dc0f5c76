/*
 * Walks a parsed CSP specification tree with ANTLR and fills the shared Spec databases with
 * alphabets, channels and the other top-level items. program() is the entry point: it resets the
 * per-run collections, calls specification(), then runs cross-checks that need the whole tree.
 * specification() loops over top-level nodes, and specBody() sends each one to its own rule, such
 * as alphabet() or channel(). Those rules record source tokens in lists that program() checks and
 * clears after the walk. A RecognitionException in any rule makes the rule call
 * Spec.ClearDatabase() and rethrow it as a ParsingException worded by GetErrorMessage.
 */
namespace  OBLAVIK.ModelChecking.CSP 
{
using System;
using System.Collections;
using System.Collections.Generic;

using Antlr.Runtime;
using Hashtable = System.Collections.Hashtable;

		using OBLAVIK.ModelChecking.Expressions;
		using OBLAVIK.ModelChecking.Expressions.ExpressionClass;
		using Antlr.Runtime.Tree;



public partial class CSPTreeWalker : Antlr.Runtime.Tree.TreeParser 
{
	
	/// <summary>
	/// Reported to the ANTLR base recognizer as the grammar file name; nothing in this class reads
	/// it.
	/// </summary>
	public override string GrammarFileName
	{
		get { return "E:\\Study\\ToolDevelopment\\OBLAVIK1\\working\\OBLAVIK.ModelChecking\\CSP\\CSPTreeWalker.g"; }
	}

/// <summary>
/// The post-walk checks need the complete tree, so a process may be referenced before the
/// definition that provides it. Any failed check throws ParsingException and stops the remaining
/// checks.
/// </summary>
public void program(string opt){
	this.options = opt;

    		// dlist and dtokens are parallel lists: dtokens[i] is the source token of dlist[i],
    		// which is how the checks below find a position to report.
    		dlist = new List<DefinitionRef>();
    		channelList = new Dictionary<IToken, Channel>();
        	dtokens = new List<IToken>();
		eventsTokens = new List<IToken>();
        	alphaTokens = new List<IToken>();
        	declareTokens = new List<IToken>();
		ltlTokens = new List<IToken>();
		// Named constants collected during the walk; the 8 is only the starting capacity.
		ConstantDatabase = new Dictionary<string,Expression>(8);
		specification();

		// No token exists to point at here, so the error is reported at position 0, 0.
		if (this.Spec.DefinitionDatabase.Count == 0)
		{
			throw new ParsingException("Please enter at least one process definition.", 0, 0, "");
		}
		
  		
		//check if all definition calls are valid
        	foreach (DefinitionRef dref in dlist)
        	{
        		if (!Spec.DefinitionDatabase.ContainsKey(dref.Name))
			{
				// IndexOf maps the reference back to its token in the parallel dtokens list.
				IToken idToken = dtokens[dlist.IndexOf(dref)];
                		throw new ParsingException("Undefined process definition: " + idToken.Text, idToken);
			}

			//check if the definition calls have valid number of arguments
			Definition des = Spec.DefinitionDatabase[dref.Name];
        		// Example: a definition P(x, y) called as P(1) gives Args.Length 1 against 2 local
        		// variables, so this throws.
        		if (dref.Args.Length != des.LocalVariables.Length)
			{
				IToken idToken = dtokens[dlist.IndexOf(dref)];
                		throw new ParsingException("Definition reference " + idToken.Text + " has different number of arguments from the definition!", idToken);	
			}
			// The reference is linked to its definition only after both the name and the arity
			// checks have passed.
			dref.Def = des;
		}
		
		
		//check if any definition's alphabet is not valid
		foreach (IToken alpha in alphaTokens)
		{
			//the alphabet must correspond to a known process name
			if (!Spec.DefinitionDatabase.ContainsKey(alpha.Text))
				throw new ParsingException("Undefined process definition: "+alpha.Text, alpha);
			
			//all events' arguments/parameters must bind from the corresponding process definition's parameters
			Definition def = Spec.DefinitionDatabase[alpha.Text];
			
			//obtain the local variables of this definitions
			List<string> localVars = new List<string>(def.LocalVariables);
			
			// Alphabet entries are keyed by the same process name that alphabet() stored in
			// alphaTokens, so the lookup matches the token being checked. Example: for P(x), an
			// alphabet event a.y fails because y is not among P's parameters.
			EventCollection  evc = Spec.AlphaDatabase[alpha.Text];
			foreach (Event e in evc)
				foreach (Expression exp in e.ExpressionList)
					foreach (string v in exp.Vars)
						if (!localVars.Contains(v))
							throw new ParsingException("Alphabet definition for process " + alpha.Text + " has an event " + e.BaseName + " with invalid variable " + v + ", which is not declared as a parameter of its process definition!", alpha);
			
		}
		
		//check if all ltl properties are valid
		foreach (IToken ltlProp in ltlTokens)
		{
			//the proposition must correspond to a known declaration
        		if (!Spec.DeclarationDatabase.ContainsKey(ltlProp.Text))
			{
				//or a valid event
				bool found = false;
				// A name that is not a declaration may still be any event name seen during the
				// walk. The match is by text alone, with a linear scan of every event token.
				foreach (IToken eventName in eventsTokens)
				{
					if (eventName.Text == ltlProp.Text)
					{
						found = true;
						break;
					}
				}
				// The name init is accepted even when it is neither a declaration nor an event.
				if ((!found) && (ltlProp.Text != "init"))
					throw new ParsingException("LTL proposition: " + ltlProp.Text + " is not a valid event name or declaration.", ltlProp);
			}				
		}
		
		//check if all reachability assertions are valid
		foreach (IToken declare in declareTokens)
		{
			//the name must correspond to a known declaration
        	if (!Spec.DeclarationDatabase.ContainsKey(declare.Text))
			{
               	// Unlike LTL propositions, reachability names must be declarations; event names
               	// are not accepted.
               	throw new ParsingException("Reachable assertion: " + declare.Text + " is not a valid declaration.", declare);
			}				
		}
		
		//remove all constants from predicates, definition and declarations
		if (ConstantDatabase.Count > 0)
		{
			// Each definition gets a fresh list of its own parameters plus every key of
			// Spec.SpecEnvironment. That list is passed to ClearConstant with the constant table.
			foreach (Definition definition in Spec.DefinitionDatabase.Values)
			{
				// Built per definition so that one definition's parameters do not carry over into
				// the list for the next.
				List<String> localVars = new List<string>(definition.LocalVariables);
				foreach (string key in Spec.SpecEnvironment.Keys)
					localVars.Add(key);
				definition.ClearConstant(localVars, ConstantDatabase);
			}
		}

       	// The token lists are only needed for the checks above. dlist and ConstantDatabase keep
       	// their contents until the next call to program() replaces them.
       	eventsTokens.Clear();
    	this.channelList.Clear();

       	dtokens.Clear();
        alphaTokens.Clear();
        declareTokens.Clear();
        ltlTokens.Clear();
	}


/// <summary>
/// A NoViableAltException becomes "Invalid Symbol: '&lt;text&gt;'". The innermost paraphrase (top
/// of the stack) is then appended, giving for example "Invalid Symbol: 'x' in channel declaration".
/// </summary>
public override string GetErrorMessage(RecognitionException e, string[] tokenNames)
	{
		string msg = null;
		if ((e is NoViableAltException)) {
			 msg = "Invalid Symbol: '"+e.Token.Text+"'";
			
		}else{
			msg = base.GetErrorMessage(e, tokenNames);  
		}
        if(this.paraphrases.Count > 0) {
			string paraphrase = (string)this.paraphrases.Peek();
			msg = msg+' '+paraphrase;
		}	
		
		return msg;
	}

	/// <summary>
	/// Only the top node is inspected. A PrimitiveApplication passes unless its operator is
	/// arithmetic, '.', '~' or mod, so "x &gt; 1" passes and "x + 1" throws. Any other node must be
	/// a BoolConstant, so a bare variable or an integer constant also throws.
	/// </summary>
	private void TestIsBooleanExpression(Expression p, IToken ID1, string expression)
	{
		if (p is PrimitiveApplication) 
		{ 
			String op =  ((PrimitiveApplication) p).Operator;
			if (op == "+" || op == "-" || op == "*" || op == "/" || op == "." || op == "~" || op == "mod")
				throw new ParsingException("The expression " + expression + " must be a boolean expression.", ID1);
		}
		else if (!(p is BoolConstant))
			throw new ParsingException("The expression " + expression + " must be a boolean expression.", ID1);

	}

    /// <summary>
    /// Known constants are substituted first, and the result is evaluated in a new, empty
    /// Environment. Example: with constant N = 3, "N * 2" evaluates to IntConstant 6 and returns 6.
    /// A non-integer result throws at the given token.
    /// </summary>
    private int EvaluateExpression(Expression exp, IToken token)
    {
    	if (ConstantDatabase.Count > 0)
			exp = exp.ClearConstant(new List<string>(), ConstantDatabase, false);
        OBLAVIK.ModelChecking.Expressions.Environment environment = new OBLAVIK.ModelChecking.Expressions.Environment();
        Expression e = OBLAVIK.ModelChecking.Expressions.EvaluatorDenotational.Evaluate(exp, environment);
        if (e is IntConstant) 
        {
            IntConstant ic = e as IntConstant;
            return ic.Value;
        }
        else
            throw new ParsingException("The expression should return an integer value!", token);
    }
    
	/// <summary>
	/// Rejects a new name if it matches a parameter of the enclosing definition or any recorded
	/// global name. The first matching list decides the message; record names are reported as
	/// global variables.
	/// </summary>
	private void CheckIDNameDefined(List<string> vars, IToken idToken)
	{
		if (vars.Contains(idToken.Text))
			throw new ParsingException("'" + idToken.Text + "' is already used as a parameter name in the containing definition. Please choose another name!", idToken);
		
		foreach (IToken token in this.DefinitionNames)
			if (token.Text == idToken.Text)
				throw new ParsingException("'" + idToken.Text + "' has been already defined as a process definition at line " + token.Line + " column " + token.CharPositionInLine + ". Please choose another name!", idToken);
		
		foreach (IToken token in this.GlobalVarNames)	
			if (token.Text == idToken.Text)	
				throw new ParsingException("'" + idToken.Text + "' has been already defined as a global variable at line " + token.Line + " column " + token.CharPositionInLine + ". Please choose another name!", idToken);
		
		foreach (IToken token in this.GlobalConstNames)
			if (token.Text == idToken.Text)
				throw new ParsingException("'" + idToken.Text + "' has been already defined as a constant at line " + token.Line + " column " + token.CharPositionInLine + ". Please choose another name!", idToken);
		
		foreach (IToken token in this.GlobalRecordNames)
			if (token.Text == idToken.Text)
				throw new ParsingException("'" + idToken.Text + "' has been already defined as a global variable at line " + token.Line + " column " + token.CharPositionInLine + ". Please choose another name!", idToken);
		
		foreach (IToken token in this.ChannelNames)
			if (token.Text == idToken.Text)
				throw new ParsingException("'" + idToken.Text + "' has been already defined as a channel name at line " + token.Line + " column " + token.CharPositionInLine + ". Please choose another name!", idToken);
		
		foreach (IToken token in this.LTLStatePropertyNames)
			if (token.Text == idToken.Text)
				throw new ParsingException("'" + idToken.Text + "' has been already defined as an LTL state condition at line " + token.Line + " column " + token.CharPositionInLine + ". Please choose another name!", idToken);
	}
	/// <summary>
	/// Compares the token's text with every declared channel name and throws if none matches.
	/// </summary>
	private void CheckChannelDeclared(IToken idToken)
	{
		bool found = false;
		foreach (IToken token in this.ChannelNames)	
			if (token.Text == idToken.Text)
			{
				found = true;
				break;
			}
		if (!found)
			throw new ParsingException("Channel name '" + idToken.Text + "' is used without declaration!", idToken);
	}
	private void CheckDuplicatedDeclaration(IToken idToken)
	{
		foreach (IToken token in this.DefinitionNames)
			if (token.Text == idToken.Text)	
				if ((token.Line != idToken.Line) || (token.CharPositionInLine != idToken.CharPositionInLine))
					throw new ParsingException("'" + idToken.Text + "' has been already defined as a process definition at line " + token.Line + " column " + token.CharPositionInLine + ". Please choose another name!", idToken);
		
		foreach (IToken token in this.GlobalVarNames)	
			if (token.Text == idToken.Text)	
				if ((token.Line != idToken.Line) || (token.CharPositionInLine != idToken.CharPositionInLine))
					throw new ParsingException("'" + idToken.Text + "' has been already defined as a global variable at line " + token.Line + " column " + token.CharPositionInLine + ". Please choose another name!", idToken);
		
		foreach (IToken token in this.GlobalConstNames)
			if (token.Text == idToken.Text)	
				if ((token.Line != idToken.Line) || (token.CharPositionInLine != idToken.CharPositionInLine))
					throw new ParsingException("'" + idToken.Text + "' has been already defined as a constant at line " + token.Line + " column " + token.CharPositionInLine + ". Please choose another name!", idToken);
		
		foreach (IToken token in this.GlobalRecordNames)
			if (token.Text == idToken.Text)
				if ((token.Line != idToken.Line) || (token.CharPositionInLine != idToken.CharPositionInLine))
					throw new ParsingException("'" + idToken.Text + "' has been already defined as a global variable at line " + token.Line + " column " + token.CharPositionInLine + ". Please choose another name!", idToken);
		
		foreach (IToken token in this.ChannelNames)
			if (token.Text == idToken.Text)	
				if ((token.Line != idToken.Line) || (token.CharPositionInLine != idToken.CharPositionInLine))
					throw new ParsingException("'" + idToken.Text + "' has been already defined as a channel name at line " + token.Line + " column " + token.CharPositionInLine + ". Please choose another name!", idToken);
		
		foreach (IToken token in this.LTLStatePropertyNames)
			if (token.Text == idToken.Text)	
				if ((token.Line != idToken.Line) || (token.CharPositionInLine != idToken.CharPositionInLine))
					throw new ParsingException("'" + idToken.Text + "' has been already defined as an LTL state condition at line " + token.Line + " column " + token.CharPositionInLine + ". Please choose another name!", idToken);
		
	}
	
	//Returns the declared expression if the name is a declaration; otherwise null, after checking that the variable is declared
	private Expression CheckVariableNotDeclared(List<string> vars, IToken idToken)
	{
		// Declarations win: a name found there returns its expression and skips every variable
		// check. Otherwise the name must be a global variable, record, constant or one of vars,
		// and null is returned.
		string varName = idToken.Text;
		
		if (Spec.DeclarationDatabase.ContainsKey(varName))
			return (Expression)Spec.DeclarationDatabase[varName];		
		
		bool found = false;
		foreach (IToken token in this.GlobalVarNames)	
			if (token.Text == varName)	
			{
				found = true;
				break;
			}
		if (!found)
			foreach (IToken token in this.GlobalRecordNames)
				if (token.Text == varName)
				{
					found = true;
					break;
				}
		if (!found)
			foreach (IToken token in this.GlobalConstNames)
				if (token.Text == varName)
				{
					found = true;
					break;
				}
		if (!found)
			foreach (string var in vars)	
				if (var == varName)
				{
					found = true;
					break;
				}
		
		if (!found)
			throw new ParsingException("Variable is used without declaration!", idToken);
		
		return null;	
	}
	
	/// <summary>
	/// Narrower than CheckVariableNotDeclared: only global record names and the given local
	/// variables count, not plain globals or constants.
	/// </summary>
	private void CheckRecordNotDeclared(List<string> vars, IToken idToken)
	{
		bool found = false;
		foreach (IToken token in this.GlobalRecordNames)
			if (token.Text == idToken.Text)
			{
				found = true;
				break;
			}
		if (!found)
			foreach (string var in vars)	
				if (var == idToken.Text)
				{
					found = true;
					break;
				}
		
		if (!found)
			throw new ParsingException("Variable is used without declaration!", idToken);
	}

	// $ANTLR start "specification"
	public void specification() // throws RecognitionException [1]
	{   
		// The start index is kept so the finally block can memoize this rule's result while
		// backtracking.
		int specification_StartIndex = input.Index;
		try 
    	{
			// During backtracking, a rule already tried at this input position returns at once
			// instead of walking again.
			if ( (state.backtracking > 0) && AlreadyParsedRule(input, 1) ) 
			{
				return ; 
			}
			{
			do 
			{
				int alt1 = 2;
				try 
				{
					int LA1_0 = input.LA(1);
					
					// The loop continues only while the lookahead is a node type that specBody()
					// accepts. Any other node ends the loop without error, so an empty
					// specification reaches program()'s check for zero definitions.
					if ( (LA1_0 == 7 || LA1_0 == 10 || LA1_0 == DEFINITION_NODE || (LA1_0 >= DEFINE_NODE && LA1_0 <= DEFINE_CONSTANT_NODE) || LA1_0 == ALPHABET_NOTE || LA1_0 == 47 || LA1_0 == 50) )
					{
						alt1 = 1;
					}
					
				}
				catch (Exception exp) 
				{
					// Any failure while reading the lookahead is reported at the first token of
					// the underlying token stream.
					throw new ParsingException("Invalid Symbol: " + this.input.TokenStream.Get(0).Text, this.input.TokenStream.Get(0));
				}
				switch (alt1) 
				{
				case 1 :
					{
					PushFollow(FOLLOW_specBody_in_specification93);
					specBody();
					// Pops the follow set pushed before the call; every rule call in this class is
					// bracketed this way.
					state._fsp--;
					if (state.failed) return ;
					
					}
					break;
			
				default:
				    goto loop1;
				}
			} while (!state.failed);
			loop1:
				;	// Stops C# compiler whinging that label 'loop1' has no statements

			
			}

		}
		catch (RecognitionException re) 
		{
   		    // The databases are cleared before rethrowing, so partial results from the failed walk
   		    // are not kept.
   		    Spec.ClearDatabase();
		    string err = this.GetErrorMessage(re, tokenNames);
			throw new ParsingException(err, re.Token);
		}
		finally 
    	{
        	// Results are memoized only while backtracking, since only speculative parses re-enter
        	// a rule at the same index.
        	if ( state.backtracking > 0 ) 
      		{
        	    Memoize(input, 1, specification_StartIndex); 
      		}
        }
		return ;
	}
	// $ANTLR end "specification"
	
	
	// $ANTLR start "specBody"
	public void specBody() // throws RecognitionException [1]
	{   
		int specBody_StartIndex = input.Index;
		try 
    	{
			if ( (state.backtracking > 0) && AlreadyParsedRule(input, 2) ) 
			{
				return ; 
			}
			// The initial value is always overwritten by a matching case; the default branch
			// leaves the method instead.
			int alt2 = 6;
			switch ( input.LA(1) ) 
			{
			case 7:
			case 10:
				{
				alt2 = 1;
				}
				break;
			case DEFINITION_NODE:
				{
				alt2 = 2;
				}
				break;
			case 50:
				{
				alt2 = 3;
				}
				break;
			case ALPHABET_NOTE:
				{
				alt2 = 4;
				}
				break;
			case DEFINE_NODE:
			case DEFINE_CONSTANT_NODE:
				{
				alt2 = 5;
				}
				break;
			case 47:
				{
				alt2 = 6;
				}
				break;
			default:
			    // While backtracking, an unknown node only marks the attempt as failed; otherwise
			    // NoViableAltException is raised, which the catch below turns into a
			    // ParsingException.
			    if ( state.backtracking > 0 ) {state.failed = true; return ;}
			    NoViableAltException nvae_d2s0 =
			        new NoViableAltException("", 2, 0, input);
			
			    throw nvae_d2s0;
			}
			
			switch (alt2) 
			{
			case 1 :
				{
				PushFollow(FOLLOW_letDefintion_in_specBody107);
				letDefintion();
				state._fsp--;
				if (state.failed) return ;
				
				}
				break;
			case 2 :
				{
				PushFollow(FOLLOW_definition_in_specBody112);
				definition();
				state._fsp--;
				if (state.failed) return ;
				
				}
				break;
			case 3 :
				{
				PushFollow(FOLLOW_assertion_in_specBody118);
				assertion();
				state._fsp--;
				if (state.failed) return ;
				
				}
				break;
			case 4 :
				{
				PushFollow(FOLLOW_alphabet_in_specBody124);
				alphabet();
				state._fsp--;
				if (state.failed) return ;
				
				}
				break;
			case 5 :
				{
				PushFollow(FOLLOW_define_in_specBody129);
				define();
				state._fsp--;
				if (state.failed) return ;
				
				}
				break;
			case 6 :
				{
				PushFollow(FOLLOW_channel_in_specBody134);
				channel();
				state._fsp--;
				if (state.failed) return ;
				
				}
				break;
			
			}
		}
		catch (RecognitionException re) 
		{
		  	Spec.ClearDatabase();
		    string err = this.GetErrorMessage(re, tokenNames);
			throw new ParsingException(err, re.Token);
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
	// $ANTLR end "specBody"
	
	
	// $ANTLR start "alphabet"
	public void alphabet() // throws RecognitionException [1]
	{   
		int alphabet_StartIndex = input.Index;
		CommonTree ID2 = null;
		Event eventName3 = null;


		// The paraphrase gives GetErrorMessage context while this rule runs; it is popped only
		// when the rule finishes without backtracking.
		paraphrases.Push("in alphabet declaration");
		EventCollection alpha = new EventCollection();
		try 
    	{
			if ( (state.backtracking > 0) && AlreadyParsedRule(input, 3) ) 
			{
				return ; 
			}
			{
			// Expected tree shape: the alphabet node, then Down into its children, a process name
			// ID, one or more event nodes, and Up.
			Match(input,ALPHABET_NOTE,FOLLOW_ALPHABET_NOTE_in_alphabet158); if (state.failed) return ;
			
			Match(input, TokenTypes.Down, null); if (state.failed) return ;
			ID2=(CommonTree)Match(input,ID,FOLLOW_ID_in_alphabet160); if (state.failed) return ;
			int cnt3 = 0;
			do 
			{
				int alt3 = 2;
				int LA3_0 = input.LA(1);
				
				if ( (LA3_0 == EVENT_NAME_NODE) )
				{
					alt3 = 1;
				}
				
				switch (alt3) 
				{
				case 1 :
					{
					PushFollow(FOLLOW_eventName_in_alphabet165);
					// Events are read with an empty variable list; program() later checks their
					// variables against the named process's parameters.
					eventName3 = eventName(new List<string>(), false, null);
					state._fsp--;
					if (state.failed) return ;
					// Side effects are applied only when not backtracking, so a speculative pass
					// adds nothing to the collection.
					if ( state.backtracking == 0 ) 
					{
						alpha.Add(eventName3);
					}
					
					}
					break;
			
				default:
					// cnt3 enforces at least one event: an alphabet with none raises
					// EarlyExitException, or only a failed flag while backtracking.
					if ( cnt3 >= 1 ) goto loop3;
				
				    if ( state.backtracking > 0 ) {state.failed = true;return ;}
				    EarlyExitException eee3 = new EarlyExitException(3, input);
				    throw eee3;
				}
				cnt3++;
			} while (!state.failed);
			loop3:
				;	// Stops C# compiler whinging that label 'loop3' has no statements

			
			Match(input, TokenTypes.Up, null); if (state.failed) return ;
			
			}

			if ( state.backtracking == 0 )
			{
			// The token is kept so program() can check that the named process exists and report
			// errors at this position.
			Spec.AlphaDatabase.Add(ID2.Text, alpha);
			alphaTokens.Add(ID2.Token);
			}
			if ( state.backtracking == 0 ) 
			{
			paraphrases.Pop();
			}
		}
		catch (RecognitionException re) 
		{
	   	    Spec.ClearDatabase();
		    string err = this.GetErrorMessage(re, tokenNames);
			throw new ParsingException(err, re.Token);
		}
		finally 
    	{
        	if ( state.backtracking > 0 ) 
      		{
        	    Memoize(input, 3, alphabet_StartIndex); 
      		}
        }
		return ;
	}
	// $ANTLR end "alphabet"
	
	
	// $ANTLR start "channel"
	public void channel() // throws RecognitionException [1]
	{   
		int channel_StartIndex = input.Index;
		CommonTree channelNode = null;
		CommonTree ID4 = null;
		Expression expression5 = null;


		paraphrases.Push("in channel declaration");
		try 
    	{
			if ( (state.backtracking > 0) && AlreadyParsedRule(input, 4) ) 
			{
				return ; 
			}
			{
			// The channel node itself is kept, because its second child is the size expression's
			// tree, which is needed for error positions.
			channelNode = (CommonTree)Match(input,T__47,FOLLOW_47_in_channel201); if (state.failed) return ;
			
			Match(input, TokenTypes.Down, null); if (state.failed) return ;
			ID4=(CommonTree)Match(input,ID,FOLLOW_ID_in_channel203); if (state.failed) return ;
			PushFollow(FOLLOW_expression_in_channel207);
			// The size expression is read with no local variables in scope.
			expression5 = expression(new List<string>(), true);
			state._fsp--;
			if (state.failed) return ;
			
			Match(input, TokenTypes.Up, null); if (state.failed) return ;
			
			}

			if ( state.backtracking == 0 ) 
			{
			
				// Name clashes are checked before the size is evaluated, so a duplicate name is
				// reported even if the size is also bad.
				CheckDuplicatedDeclaration(ID4.Token);

				// evaluate the size of the declared expression
				CommonTree expressionToken = (CommonTree)channelNode.GetChild(1);
				// Example: a size of 2 creates an OBLAVIKQueue with capacity 2; a size of 0 or
				// below throws at the channel name, and a non-integer size throws at the
				// expression.
				int size =  EvaluateExpression(expression5, expressionToken.Token);
				if (size <= 0)
					throw new ParsingException("channel " + ID4.Text + "'s size must bigger than 0!", ID4.Token);
				
				OBLAVIKQueue channel = new OBLAVIKQueue(size);
				// Channels are stored by name in the Spec, which keeps them after program() clears
				// its own channelList.
				Spec.ChannelDatabase.Add(ID4.Text, channel);
				
			}
			if ( state.backtracking == 0 )
			{
			paraphrases.Pop();
			}
		}
		catch (RecognitionException re) 
		{
	   	    Spec.ClearDatabase();
		    string err = this.GetErrorMessage(re, tokenNames);
			throw new ParsingException(err, re.Token);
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
	// $ANTLR end "channel"

}
}
