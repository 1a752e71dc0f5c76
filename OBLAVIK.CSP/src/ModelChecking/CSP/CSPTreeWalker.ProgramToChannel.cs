/*
 * Walks an already-built CSP syntax tree, fills the shared specification databases with process
 * definitions, alphabets, channels and declarations, and then checks the names gathered during the
 * walk against what was actually defined. program is the entry point: it resets the working
 * collections and the constant table, descends through specification and specBody into rules such
 * as alphabet and channel, and then runs the cross-checks. Those rules record tokens in the shared
 * lists so that errors point back at source positions. When a rule hits a recognition error, it
 * clears the Spec database and throws a ParsingException whose message comes from GetErrorMessage.
 * That message ends with the innermost context phrase on the paraphrases stack.
 */
namespace OBLAVIK.ModelChecking.CSP {
using System;
using Antlr.Runtime;
using Antlr.Runtime.Tree;
using Antlr.Runtime.Collections;
using System.Collections.Generic;using ITree = Antlr.Runtime.Tree.ITree;

using OBLAVIK.Common;
using OBLAVIK.ModelChecking.Expressions.ExpressionClass;
using OBLAVIK.ModelChecking.Expressions;
using OBLAVIK.ModelChecking.ModelChecking;


public partial class CSPTreeWalker : Antlr.Runtime.Tree.TreeParser
{
    /// <summary>
    /// Builds the walker over a tree node stream and shares recognizer state with the caller.
    /// </summary>
    public CSPTreeWalker(ITreeNodeStream input, RecognizerSharedState state)
		: base(input, state)
    {
        // The cyclic lookahead tables have to be ready before any rule method runs, because
        // decisions in the rules may consult them.
        InitializeCyclicDFAs();
        // Allocates one memo table per rule number. The rules below pass numbers such as 1 to 4 to
        // AlreadyParsedRule and Memoize, and only use these tables while backtracking.
        this.state.ruleMemo = new System.Collections.Hashtable[137];
     	 
    }
    

    /// <summary>
    /// Reports the walker's static token name table, which GetErrorMessage uses to format messages.
    /// </summary>
    public override string[] TokenNames {
		get { return CSPTreeWalker.tokenNames; }
    }

    public override string GrammarFileName {
		get { return "D:\\study\\research\\Tool Development\\OBLAVIK 2.0\\OBLAVIK.Module.CSP\\CSP\\CSPTreeWalker.g"; }
    }


    /// <summary>
    /// Runs the whole walk and then validates it: every process reference must name a definition
    /// with the same number of arguments, alphabet events may use only their process's parameters,
    /// LTL propositions must be declarations, event names or "init", and reachability targets must
    /// be declarations. The first violation throws a ParsingException, using the token recorded for
    /// it when one exists.
    /// </summary>
    public void program(string opt)
    {
        // Every collection is rebuilt here so that tokens from a previous call cannot leak into
        // this walk. The rule methods append to these collections during specification().
        options = opt;
        dlist = new List<DefinitionRef>();
        channelList = new Dictionary<IToken, Channel>();
        dtokens = new List<IToken>();
        eventsTokens = new List<IToken>();
        alphaTokens = new List<IToken>();
        declareTokens = new List<IToken>();
        ltlTokens = new List<IToken>();
        ConstantDatabase = new Dictionary<string, Expression>(8);
        // After this call the Spec databases and the token lists hold everything the walk found.
        // The checks below depend on that, so they must come after it.
        specification();

        // An input with no process definition is rejected before any reference is checked, with a
        // zero position because there is no token to point at.
        if (Spec.DefinitionDatabase.Count == 0)
        {
            throw new ParsingException("Please enter at least one process definition.", 0, 0, "");
        }

        // dlist and dtokens are filled in step, so the token for a reference sits at the same
        // index as the reference itself.
        foreach (DefinitionRef d in dlist)
        {
            if (!Spec.DefinitionDatabase.ContainsKey(d.Name))
            {
                IToken token = dtokens[dlist.IndexOf(d)];
                throw new ParsingException("Undefined process definition: " + token.Text, token);
            }
            else
            {
                Definition def = Spec.DefinitionDatabase[d.Name];
                // For example, a reference P(1) against a definition P(x, y) has 1 argument but 2
                // local variables, so it is rejected here.
                if (d.Args.Length != def.LocalVariables.Length)
                {
                    IToken token = dtokens[dlist.IndexOf(d)];
                    throw new ParsingException("Definition reference " + token.Text + " has different number of arguments from the definition!", token);
                }

                // The reference is bound to its definition only after both the name check and the
                // argument-count check pass.
                d.Def = def;
            }
        }

        // Alphabet tokens are recorded by the alphabet rule. An alphabet may be declared for a
        // process whose definition appears later in the input, which is why it can only be checked
        // here, after the full walk.
        foreach (IToken token in alphaTokens)
        {
            if (!Spec.DefinitionDatabase.ContainsKey(token.Text))
            {
                throw new ParsingException("Undefined process definition: " + token.Text, token);
            }

            Definition def = Spec.DefinitionDatabase[token.Text];
            List<string> paramList = new List<string>(def.LocalVariables);
            // Each variable used by any expression of any event in the alphabet must appear in the
            // process's parameter list. For example, an event a.x in the alphabet of P(y) is
            // rejected.
            EventCollection evts = Specification.AlphaDatabase[token.Text];
            foreach (Event evt in evts)
            {
                foreach (Expression exp in evt.ExpressionList)
                {
                    foreach (string variable in exp.Vars)
                    {
                        if (!paramList.Contains(variable))
                        {
                            throw new ParsingException("Alphabet definition for process " + token.Text + " has an event " + evt.BaseName + " with invalid variable " + variable + ", which is not declared as a parameter of its process definition!", token);
                        }
                    }
                }
            }
        }

        // A proposition passes if it is a declaration. Otherwise it must match the text of some
        // event token, or be the literal name init.
        foreach (IToken token in ltlTokens)
        {
            if (!Spec.DeclarationDatabase.ContainsKey(token.Text))
            {
                bool isEvent = false;
                foreach (IToken evt in eventsTokens)
                {
                    if (evt.Text == token.Text)
                    {
                        isEvent = true;
                        break;
                    }
                }

                // The name "init" is accepted even though it is neither declared nor an event.
                if (!isEvent && token.Text != "init")
                {
                    throw new ParsingException("LTL proposition: " + token.Text + " is not a valid event name or declaration.", token);
                }
            }
        }

        // Reachability targets, unlike LTL propositions, must be declarations; an event name is
        // not enough.
        foreach (IToken token in declareTokens)
        {
            if (!Spec.DeclarationDatabase.ContainsKey(token.Text))
            {
                throw new ParsingException("Reachable assertion: " + token.Text + " is not a valid declaration.", token);
            }
        }

        // Constant substitution runs only if at least one constant was defined during the walk.
        if (ConstantDatabase.Count > 0)
        {
            foreach (Definition d in Spec.DefinitionDatabase.Values)
            {
                // The list passed to ClearConstant holds the definition's parameters followed by
                // every key of the specification environment.
                List<string> fList = new List<string>(d.LocalVariables);
                foreach (string variable in Spec.SpecEnvironment.Keys)
                {
                    fList.Add(variable);
                }

                d.ClearConstant(fList, ConstantDatabase);
            }
        }

        // The token lists and the channel map are emptied once the checks are done. dlist and
        // ConstantDatabase keep their contents until the next call.
        eventsTokens.Clear();
        channelList.Clear();
        dtokens.Clear();
        alphaTokens.Clear();
        declareTokens.Clear();
        ltlTokens.Clear();

    }


    /// <summary>
    /// Stack of context phrases such as "in channel declaration". A rule pushes its phrase on entry
    /// and pops it on successful completion.
    /// </summary>
    StackList paraphrases = new StackList();
    /// <summary>
    /// Builds the message for a recognition error. For example, a no-viable-alternative error on
    /// token x inside a channel declaration reads "Invalid Symbol: 'x' in channel declaration".
    /// </summary>
    public override string GetErrorMessage(RecognitionException e, string[] tokenNames)
    {
        string msg = null;

        if (e is NoViableAltException)
        {
            msg = "Invalid Symbol: '" + e.Token.Text + "'";
        }

        else
        {
            msg = base.GetErrorMessage(e, tokenNames);
        }

        // Only the innermost phrase, the top of the stack, is appended.
        if (paraphrases.Count > 0)
        {
            string paraphrase = (string)paraphrases.Peek();
            msg = msg + " " + paraphrase;
        }

        return msg;
    }

    /// <summary>
    /// Rejects an expression that cannot be boolean. A primitive application whose operator is one
    /// of the listed arithmetic ones throws; other operators, such as comparisons, pass; a boolean
    /// constant passes; and any other expression kind, including variables and integer constants,
    /// throws.
    /// </summary>
    private void TestIsBooleanExpression(Expression p, IToken ID1, string expression)
    {
        if (p is PrimitiveApplication)
        {
            string op = (p as PrimitiveApplication).Operator;
            if (op == "+" | op == "-" | op == "*" | op == "/" | op == "." | op == "~" | op == "mod")
            {
                throw new ParsingException("The expression " + expression + " must be a boolean expression.", ID1);
            }
        }
        else if (p is BoolConstant)
        {
            
        }
        else
        {
            // This branch covers every expression that is neither a primitive application nor a
            // boolean constant.
            throw new ParsingException("The expression " + expression + " must be a boolean expression.", ID1);
        }
    }

    /// <summary>
    /// Computes an integer from an expression at parse time. Known constants are substituted first,
    /// then the expression is evaluated in an empty environment. For example, with constant N bound
    /// to 4, the expression N+1 yields 5; an expression that evaluates to a boolean throws.
    /// </summary>
    private int EvaluateExpression(Expression exp, IToken token)
    {
        // The substitution is done with an empty list of names, so every constant in the table is
        // eligible to be replaced.
        if (ConstantDatabase.Count > 0)
        {
            exp = exp.ClearConstant(new List<string>(), ConstantDatabase, false);
        }
        // The environment is empty, so any variable left after constant substitution cannot be
        // resolved during evaluation.
        OBLAVIK.ModelChecking.Expressions.Environment env = new OBLAVIK.ModelChecking.Expressions.Environment(); //empty env
        Expression resultExp = EvaluatorDenotational.Evaluate(exp, env);

        // Only an IntConstant result is accepted. Any other result kind throws, reported at the
        // given token.
        if (resultExp is IntConstant)
        {
            IntConstant result = (resultExp as IntConstant);
            return result.Value;
        }
        else
        {
            throw new ParsingException("The expression should return an integer value!", token);
        }
    }

    /// <summary>
    /// Rejects a new identifier whose text matches a parameter in vars or any recorded definition,
    /// global variable, constant, record, channel or LTL state condition name. The checks run in
    /// that order, and the first match throws with the earlier token's line and column.
    /// </summary>
    private void CheckIDNameDefined(List<string> vars, IToken idToken)
    {
        //Variables
        if (vars.Contains(idToken.Text))
        {
            // A clash with a parameter of the enclosing definition is checked first and reports no
            // position for the earlier use.
            throw new ParsingException("'" + idToken.Text + "' is already used as a parameter name in the containing definition. Please choose another name!", idToken);
        }

        //Definitions
        foreach (IToken token in DefinitionNames)
        {
            if (token.Text == idToken.Text)
            {
                throw new ParsingException("'" + idToken.Text + "' has been already defined as a process definition at line " + token.Line + " column " + token.CharPositionInLine + ". Please choose another name!", idToken);
            }
        }

        //Global variables
        foreach (IToken token in GlobalVarNames)
        {
            if (token.Text == idToken.Text)
            {
                throw new ParsingException("'" + idToken.Text + "' has been already defined as a global variable at line " + token.Line + " column " + token.CharPositionInLine + ". Please choose another name!", idToken);
            }
        }

        //Global constants
        foreach (IToken token in GlobalConstNames)
        {
            if (token.Text == idToken.Text)
            {
                throw new ParsingException("'" + idToken.Text + "' has been already defined as a constant at line " + token.Line + " column " + token.CharPositionInLine + ". Please choose another name!", idToken);
            }
        }

        //Global Record
        foreach (IToken token in GlobalRecordNames)
        {
            if (token.Text == idToken.Text)
            {
                throw new ParsingException("'" + idToken.Text + "' has been already defined as a global variable at line " + token.Line + " column " + token.CharPositionInLine + ". Please choose another name!", idToken);
            }
        }

        //ChannelNames
        foreach (IToken token in ChannelNames)
        {
            if (token.Text == idToken.Text)
            {
                throw new ParsingException("'" + idToken.Text + "' has been already defined as a channel name at line " + token.Line + " column " + token.CharPositionInLine + ". Please choose another name!", idToken);
            }
        }

        //LTL State conditions
        foreach (IToken token in LTLStatePropertyNames)
        {
            if (token.Text == idToken.Text)
            {
                throw new ParsingException("'" + idToken.Text + "' has been already defined as an LTL state condition at line " + token.Line + " column " + token.CharPositionInLine + ". Please choose another name!", idToken);
            }
        }

    }

    /// <summary>
    /// Throws unless some recorded channel name token has the same text as idToken.
    /// </summary>
    private void CheckChannelDeclared(IToken idToken)
    {
        bool isChannelDeclared = false;
        foreach (IToken token in ChannelNames)
        {
            if (token.Text == idToken.Text)
            {
                isChannelDeclared = true;
                break;
            }
        }
        if (!isChannelDeclared)
        {
            throw new ParsingException("Channel name '" + idToken.Text + "' is used without declaration!", idToken);
        }
    }

    /// <summary>
    /// Like CheckIDNameDefined, but the identifier being declared is assumed to be already in the
    /// name lists. A token at the same line and column is treated as that identifier itself and
    /// skipped, so only a second occurrence elsewhere counts as a duplicate.
    /// </summary>
    private void CheckDuplicatedDeclaration(IToken idToken)
    {
        //Definitions
        foreach (IToken token in DefinitionNames)
        {
            if (token.Text == idToken.Text)
            {
                // Comparing positions rather than token identity means a match at any other line
                // or column counts as a duplicate.
                if (token.Line != idToken.Line || token.CharPositionInLine != idToken.CharPositionInLine)
                {
                    throw new ParsingException("'" + idToken.Text + "' has been already defined as a process definition at line " + token.Line + " column " + token.CharPositionInLine + ". Please choose another name!", idToken);
                }
            }
        }

        //Global variables
        foreach (IToken token in GlobalVarNames)
        {
            if (token.Text == idToken.Text)
            {
                if (token.Line != idToken.Line || token.CharPositionInLine != idToken.CharPositionInLine)
                {
                    throw new ParsingException("'" + idToken.Text + "' has been already defined as a global variable at line " + token.Line + " column " + token.CharPositionInLine + ". Please choose another name!", idToken);
                }
            }
        }

        //Global constants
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

        //Global Record
        foreach (IToken token in GlobalRecordNames)
        {
            if (token.Text == idToken.Text)
            {
                if (token.Line != idToken.Line || token.CharPositionInLine != idToken.CharPositionInLine)
                {
                    throw new ParsingException("'" + idToken.Text + "' has been already defined as a global variable at line " + token.Line + " column " + token.CharPositionInLine + ". Please choose another name!", idToken);
                }
            }
        }

        //ChannelNames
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

        //LTL State conditions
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
    /// Resolves an identifier used in an expression. A name in the declaration database returns
    /// that declaration's expression. A global variable, record, constant or a name in vars returns
    /// null. Any other name throws.
    /// </summary>
    private Expression CheckVariableNotDeclared(List<string> vars, IToken idToken)
    {

        string idTokenVal = idToken.Text;
        //global env variables
        if (Spec.DeclarationDatabase.ContainsKey(idTokenVal))
        {
            // Declarations take priority, so a declared name returns its expression even if it is
            // also a variable.
            return Spec.DeclarationDatabase[idTokenVal];
        }

        //const and variables
        bool isValidVariable = false;
        //Global variables
        foreach (IToken gv in GlobalVarNames)
        {
            if (gv.Text == idTokenVal)
            {
                isValidVariable = true;
                break;
            }
        }

        // Each later search runs only if no earlier one matched; the order affects nothing but the
        // amount of work done.
        if (!isValidVariable)
        {
            //search global records
            foreach (IToken var in GlobalRecordNames)
            {
                if (var.Text == idTokenVal)
                {
                    isValidVariable = true;
                    break;
                }
            }
        }

        //Global constants
        if (!isValidVariable)
        {
            foreach (IToken constant in GlobalConstNames)
            {
                if (constant.Text == idTokenVal)
                {
                    isValidVariable = true;
                    break;
                }
            }
        }

        //Local variables
        if (!isValidVariable)
        {
            foreach (string lv in vars)
            {
                if (lv == idTokenVal)
                {
                    isValidVariable = true;
                    break;
                }
            }
        }

        if (!isValidVariable)
        {
            throw new ParsingException("Variable is used without declaration!", idToken);
        }

        // Null tells the caller that the name is valid but has no declaration expression to
        // substitute.
        return null;
    }

    /// <summary>
    /// Accepts an identifier only if it is a global record name or a name in vars. Global variables
    /// and constants are not accepted here.
    /// </summary>
    private void CheckRecordNotDeclared(List<string> vars, IToken idToken)
    {
        bool isValidVariable = false;
        //Global variables
        foreach (IToken gv in GlobalRecordNames)
        {
            if (gv.Text == idToken.Text)
            {
                isValidVariable = true;
                break;
            }
        }

        //Local variables
        if (!isValidVariable)
        {
            foreach (string lv in vars)
            {
                if (lv == idToken.Text)
                {
                    isValidVariable = true;
                    break;
                }
            }
        }

        if (!isValidVariable)
        {
            throw new ParsingException("Variable is used without declaration!", idToken);
        }
    }
    

    // $ANTLR start "specification"
    public void specification()
    {

        // The start index is the key under which the outcome of this rule is memoized while
        // backtracking.
        int specification_StartIndex = input.Index();

        try 
    	{
    	    // While backtracking, a rule already tried at this input index is skipped instead of
    	    // being walked again.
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
        	        // One token of lookahead decides whether another specification body follows.
        	        // If the lookahead itself fails, the failure becomes an invalid-symbol error
        	        // at the first token of the stream.
        	        int LA1_0 = input.LA(1);

        	        // These are exactly the token types that specBody can start with; any other
        	        // token ends the loop.
        	        if ( (LA1_0 == 7 || LA1_0 == 10 || LA1_0 == DEFINITION_NODE || (LA1_0 >= DEFINE_NODE && LA1_0 <= DEFINE_CONSTANT_NODE) || LA1_0 == ALPHABET_NOTE || LA1_0 == T__48 || LA1_0 == T__51) ) 
        	        {
        	            alt1 = 1;
        	        }


        	        }
        	        catch(Exception ee)
        	        {
        	    	    throw new ParsingException("Invalid Symbol: " + input.TokenStream.Get(0).Text, input.TokenStream.Get(0));
        	        }

        	        if (alt1 != 1)
        	        {
        	            break;
        	        }

        	        // PushFollow and the decrement below bracket the nested rule call so that
        	        // follow sets stay balanced for error recovery.
        	        PushFollow(FOLLOW_specBody_in_specification93);
        	        specBody();
        	        // state.failed is set only while backtracking; returning at once passes the
        	        // failure up to the enclosing attempt.
        	        state.followingStackPointer--;
        	        if (state.failed) 
        	        {
        	            return ;
        	        }
        	    } while (true);


            }

        }
        catch (RecognitionException re)
        {
            // The Spec database is cleared before the error is rethrown, so a failed walk leaves
            // no partial definitions behind.
            Spec.ClearDatabase();
            string msg =  GetErrorMessage(re, CSPTreeWalker.tokenNames);
            throw new ParsingException(msg, re.Token);
        }
        finally 
    	{
            // Memoization records outcomes only while backtracking; a normal walk stores nothing.
            if ( state.backtracking > 0 ) 
            {
            	Memoize(input, 1, specification_StartIndex); 
            }
        }
        return ;
    }
    // $ANTLR end "specification"



    // $ANTLR start "specBody"
    public void specBody()
    {

        int specBody_StartIndex = input.Index();

        try 
    	{
    	    if ( (state.backtracking > 0) && AlreadyParsedRule(input, 2) ) 
    	    {
    	    	return ;
    	    }
            // Picks exactly one alternative from a single token of lookahead, in the same order as
            // the branches below.
            int alt2 = 6;
            int LA2_0 = input.LA(1);

            // Token types 7 and 10 lead to a let definition.
            if ( (LA2_0 == 7 || LA2_0 == 10) ) 
            {
                alt2 = 1;
            }
            else if ( (LA2_0 == DEFINITION_NODE) ) 
            {
                alt2 = 2;
            }
            else if ( (LA2_0 == T__51) ) 
            {
                alt2 = 3;
            }
            else if ( (LA2_0 == ALPHABET_NOTE) ) 
            {
                alt2 = 4;
            }
            else if ( (LA2_0 >= DEFINE_NODE && LA2_0 <= DEFINE_CONSTANT_NODE) ) 
            {
                alt2 = 5;
            }
            else if ( (LA2_0 == T__48) ) 
            {
                alt2 = 6;
            }
            else
            {
                // While backtracking, an unmatched token marks the attempt as failed instead of
                // throwing.
                if ( state.backtracking > 0 ) {state.failed = true; return ;}
                NoViableAltException nvae = new NoViableAltException("", 2, 0, input);

                throw nvae;
            }
            // Each case calls its rule, and the rule adds its own results to the shared databases.
            switch (alt2) 
            {
                case 1 :
                    {
                    	PushFollow(FOLLOW_letDefintion_in_specBody107);
                    	letDefintion();
                    	state.followingStackPointer--;
                    	if (state.failed) 
                    	{
                    	    return ;
                    	}

                    }
                    break;
                case 2 :
                    {
                    	PushFollow(FOLLOW_definition_in_specBody112);
                    	definition();
                    	state.followingStackPointer--;
                    	if (state.failed) 
                    	{
                    	    return ;
                    	}

                    }
                    break;
                case 3 :
                    {
                    	PushFollow(FOLLOW_assertion_in_specBody118);
                    	assertion();
                    	state.followingStackPointer--;
                    	if (state.failed) 
                    	{
                    	    return ;
                    	}

                    }
                    break;
                case 4 :
                    {
                    	PushFollow(FOLLOW_alphabet_in_specBody124);
                    	alphabet();
                    	state.followingStackPointer--;
                    	if (state.failed) 
                    	{
                    	    return ;
                    	}

                    }
                    break;
                case 5 :
                    {
                    	PushFollow(FOLLOW_define_in_specBody129);
                    	define();
                    	state.followingStackPointer--;
                    	if (state.failed) 
                    	{
                    	    return ;
                    	}

                    }
                    break;
                case 6 :
                    {
                    	PushFollow(FOLLOW_channel_in_specBody134);
                    	channel();
                    	state.followingStackPointer--;
                    	if (state.failed) 
                    	{
                    	    return ;
                    	}

                    }
                    break;

            }

        }
        catch (RecognitionException re)
        {
            Spec.ClearDatabase();
            string msg =  GetErrorMessage(re, CSPTreeWalker.tokenNames);
            throw new ParsingException(msg, re.Token);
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
    public void alphabet()
    {

        // The walk expects a tree of the form ALPHABET_NOTE(ID eventName+): a process name
        // followed by one or more event name nodes.
        int alphabet_StartIndex = input.Index();

        CommonTree ID2 = null;
        Event eventName3 = null;

        // The phrase pushed here is added to error messages raised anywhere inside this alphabet
        // rule.
        paraphrases.Push("in alphabet declaration");
        EventCollection evts = new EventCollection();
        	

        try 
    	{
    	    if ( (state.backtracking > 0) && AlreadyParsedRule(input, 3) ) 
    	    {
    	    	return ;
    	    }
            {
            	Match(input,ALPHABET_NOTE,FOLLOW_ALPHABET_NOTE_in_alphabet158); if (state.failed) 
            	{
            	    return ;
            	}

            	// DOWN and UP bracket the children of the alphabet node in the tree stream.
            	Match(input, Token.DOWN, null); if (state.failed) 
            	{
            	    return ;
            	}
            	ID2=(CommonTree)Match(input,ID,FOLLOW_ID_in_alphabet160); if (state.failed) 
            	{
            	    return ;
            	}

            	// cnt9 counts the events matched so far; it enforces that at least one event is
            	// present.
            	int cnt9 = 0;
            	while (true) 
        	    {
        	        int alt9 = 2;
        	        int LA9_0 = input.LA(1);

        	        if ( (LA9_0 == EVENT_NAME_NODE) ) 
        	        {
        	            alt9 = 1;
        	        }


        	        if (alt9 == 1) 
        		    {
        			    	PushFollow(FOLLOW_eventName_in_alphabet165);
        			    	// Events are parsed with an empty variable list. Variable checks are
        			    	// deferred to program, which tests them against the process's
        			    	// parameters.
        			    	eventName3 = eventName(new List<string>(), false, null);
        			    	state.followingStackPointer--;
        			    	if (state.failed) 
        			    	{
        			    	    return ;
        			    	}
        			    	// Events are collected only during a real walk, not while
        			    	// backtracking.
        			    	if ( (state.backtracking==0) ) 
        			    	{
        			    	  evts.Add(eventName3); 
        			    	}
        		    }
        		    else
        		    {
        			    // After at least one event, any other token ends the list; with none, the
        			    // rule fails or throws an early-exit error.
        			    if ( cnt9 >= 1 ) break;
        			    if ( state.backtracking > 0 ) {state.failed = true; return ;}
        		            EarlyExitException eee =
        		                new EarlyExitException(3, input);
        		            throw eee;
        	        }
        	        cnt9++;
        	    }


            	Match(input, Token.UP, null); if (state.failed) 
            	{
            	    return ;
            	}
            	if ( (state.backtracking==0) ) 
            	{
            	  // The alphabet is stored under the process name, and its token is kept so
            	  // program can later confirm that the process exists and check the event
            	  // variables.
            	  Specification.AlphaDatabase.Add(((ID2 != null) ? ID2.Text : default(String)), evts); alphaTokens.Add(ID2.Token); 
            	}
            	if ( (state.backtracking==0) ) 
            	{
            	  paraphrases.Pop();
            	}


            }

        }
        catch (RecognitionException re)
        {
            Spec.ClearDatabase();
            string msg =  GetErrorMessage(re, CSPTreeWalker.tokenNames);
            throw new ParsingException(msg, re.Token);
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
    public void channel()
    {

        // The walk expects a tree of the form T__48(ID expression): a channel name followed by an
        // expression that gives its capacity.
        int channel_StartIndex = input.Index();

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
            	Match(input,T__48,FOLLOW_48_in_channel201); if (state.failed) 
            	{
            	    return ;
            	}

            	Match(input, Token.DOWN, null); if (state.failed) 
            	{
            	    return ;
            	}
            	ID4=(CommonTree)Match(input,ID,FOLLOW_ID_in_channel203); if (state.failed) 
            	{
            	    return ;
            	}
            	PushFollow(FOLLOW_expression_in_channel207);
            	// The size expression is parsed with an empty variable list, so it may refer only
            	// to global names.
            	expression5 = expression(new List<String>(), true);
            	state.followingStackPointer--;
            	if (state.failed) 
            	{
            	    return ;
            	}

            	Match(input, Token.UP, null); if (state.failed) 
            	{
            	    return ;
            	}
            	if ( (state.backtracking==0) ) 
            	{
            	  
            	                    // The channel name is already in the name lists at its own
            	                    // position, so only an occurrence at another position counts
            	                    // as a duplicate.
            	                    CheckDuplicatedDeclaration(((CommonTree)ID4).Token);
            	                    // The token used to report an error in the size is the second
            	                    // child of the stream's tree source.
            	                    int size = EvaluateExpression(expression5, ((CommonTree)((BaseTree)input.TreeSource).GetChild(1)).Token);
            	                
            	                // Sizes of zero or below are rejected. For example, capacity 0
            	                // throws here, while a constant N bound to 3 gives a queue of size
            	                // 3.
            	                if (size <= 0)
            	                {
            	                    throw new ParsingException("channel " + ((ID4 != null) ? ID4.Text : default(String)) + "'s size must bigger than 0!", ((CommonTree)ID4).Token);
            	                };
            	                
            	                // A queue is created per channel with the evaluated capacity and
            	                // registered under the channel name.
            	                OBLAVIKQueue cb = new OBLAVIKQueue(size);
            	                Spec.ChannelDatabase.Add(((ID4 != null) ? ID4.Text : default(String)), cb);
            	    
            	}
            	if ( (state.backtracking==0) ) 
            	{
            	  // The pop balances the push at the start of this rule once the channel has been
            	  // registered.
            	  paraphrases.Pop();
            	}


            }

        }
        catch (RecognitionException re)
        {
            Spec.ClearDatabase();
            string msg =  GetErrorMessage(re, CSPTreeWalker.tokenNames);
            throw new ParsingException(msg, re.Token);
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
