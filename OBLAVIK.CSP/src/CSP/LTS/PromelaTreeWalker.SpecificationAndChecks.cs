/*
 * Walks a model's parsed tree and then checks what the walk collected against the specification's
 * databases. program resets the shared collections and calls specification, which reads modules
 * one after another. After the walk, program resolves process references, alphabet variables, LTL
 * propositions and reachability assertions, and throws a ParsingException at the first unresolved
 * token. The Check helpers are meant to be called by rule code during the walk to reject clashing
 * or undeclared names, and GetErrorMessage shapes the text of recognition errors. Finally program
 * registers an ActiveProcesses definition that interleaves the processes listed in ActiveProc,
 * ActiveProc2 and ActiveNo.
 */
using System.Collections;
using System.Collections.Generic;
using System;


using Antlr.Runtime;
using Antlr.Runtime.Tree;
using Antlr.Runtime.Collections;
using Antlr.Runtime.Misc;
using Hashtable = System.Collections.Hashtable;

using IList 		= System.Collections.IList;
using ArrayList 	= System.Collections.ArrayList;


using OBLAVIK.Common.Classes.Expressions.ExpressionClass;

using OBLAVIK.Common.Classes.DataStructure;

using OBLAVIK.Common.Classes.LTS;

using OBLAVIK.CSP.ModelChecking;
using OBLAVIK.Common;



namespace OBLAVIK.CSP.LTS
{

public partial class PromelaTreeWalker : TreeParser 
{
    public List<string> GlobalConst=new List<string>();
    /// <summary>
    /// Stack of context phrases. When it is not empty, GetErrorMessage appends the top entry to the
    /// recognition error text.
    /// </summary>
    private StackList paraphrases=new StackList();
    private StackList currentDo=new StackList();
    public Hashtable FollowDo=new Hashtable();
    public StackList Cur_Seq_P2=new StackList();
    public Hashtable ProcessID = new Hashtable();
    public Hashtable ChannelSize=new Hashtable();
    public Hashtable ChannelArray=new Hashtable();
    public Hashtable ProcPara=new Hashtable();
    /// <summary>
    /// Names of processes started once each. program adds one reference with no arguments for each
    /// name to the ActiveProcesses definition.
    /// </summary>
    public List<string> ActiveProc = new List<string>();
    /// <summary>
    /// Names of processes started several times. ActiveNo holds each name's instance count, and
    /// program adds one reference per instance, with the index 0, 1, ... as its only argument.
    /// </summary>
    public List<string> ActiveProc2 = new List<string>();
    /// <summary>
    /// Maps each name in ActiveProc2 to its instance count. program reads the value through
    /// ToString and int.Parse, so it must print as a whole number.
    /// </summary>
    public Hashtable ActiveNo=new Hashtable();

    public override string[] TokenNames
    {
        get { return tokenNames; }
    }

    public override string GrammarFileName
    {
        get { return "C:\\Users\\Alex Doe\\Desktop\\backup\\Jan21\\OBLAVIK.Module.CSP\\PromelaTranformation\\PromelaTreeWalker.g"; }
    }

    /// <summary>
    /// Entry point. opt is kept in options and the collections the rules fill are recreated, so
    /// nothing from an earlier run remains. The tree is walked once, and references are resolved
    /// only after the whole tree has been read, so a process can be referenced before its
    /// definition appears.
    /// </summary>
    public void program(string opt)
    {
        this.options=opt;
        dlist = new List<DefinitionRef>();
        dtokens = new List<IToken>();
        eventsTokens=new List<IToken>();
        alphaTokens = new List<IToken>();
        declareTokens = new List<IToken>();
        ltlTokens = new List<IToken>();
        ConstantDatabase = new Dictionary<string, Expression>(8);
        ArrayID2DimentionMapping=new Dictionary<string, List<int>>();
        LocalVariables = new List<string>();
        // Walks every module. The lists recreated above are read by the checks below once this
        // returns.
        specification();
        // do the checking after parsing
        int definitionCount = Spec.DefinitionDatabase.Count;

        // dlist and dtokens are parallel, so the token at a reference's index in dlist is the one
        // reported in its error. Each reference must name a known definition and pass exactly as
        // many arguments as that definition has parameters. It is then linked to the definition
        // through Def.
        foreach (DefinitionRef dRef in dlist)
        {
            if (!Spec.DefinitionDatabase.ContainsKey(dRef.Name))
            {
                IToken token4Error = dtokens[dlist.IndexOf(dRef)];
                throw new ParsingException("Undefined process definition: " + token4Error.Text, token4Error);
            }
            else
            {
                Definition def = Spec.DefinitionDatabase[dRef.Name];
                if (dRef.Args.Length != def.LocalVariables.Length)
                {
                    // turns out this is the problem of definition
                    IToken token4Error = dtokens[dlist.IndexOf(dRef)];
                    throw new ParsingException("Definition reference " + token4Error.Text + " has different number of arguments from the definition!", token4Error);
                }
                dRef.Def = def;
            }
        }

        // check the correctness of the alphabet definition
        foreach (IToken aToken in alphaTokens)
        {
            if (!Spec.DefinitionDatabase.ContainsKey(aToken.Text))
                throw new ParsingException("Undefined process definition: " + aToken.Text, aToken);
            Definition def = Spec.DefinitionDatabase[aToken.Text];
            List<string> varInDef = new List<string>(def.LocalVariables);
            EventCollection events = Specification.AlphaDatabase[aToken.Text];
            foreach (Event evt in events)
            {
                if (evt.ExpressionList != null)
                {
                    foreach (Expression expr in evt.ExpressionList)
                    {
                        List<string> varsInExpr = expr.GetVars();
                        foreach (string varInExpr in varsInExpr)
                        {
                            if (!varInDef.Contains(varInExpr))
                                throw new ParsingException("Alphabet definition for process " + aToken.Text + " has an event " + evt.BaseName + " with invalid variable " + varInExpr + ", which is not declared as a parameter of its process definition!", aToken);
                        }
                    }
                }
            }
        }
            
        // check the correctness of LTL action propositions
        foreach (IToken ltlToken in ltlTokens)
        {
            // check declarations
            if (!Spec.DeclarationDatabase.ContainsKey(ltlToken.Text))
            {
                bool found4Event = false;
                // Types other than -1 are searched among event tokens only, and type -1 among
                // channel names only, so a name is never looked up in both lists.
                if (ltlToken.Type != -1)
                {
                    foreach (IToken eToken in eventsTokens)
                    {
                        if (eToken.Text == ltlToken.Text)
                        {
                            found4Event = true;
                            break;
                        }
                    }
                }

                if (ltlToken.Type == -1)
                {
                    foreach (IToken eToken in ChannelNames)
                    {
                        if (eToken.Text == ltlToken.Text)
                        {
                            found4Event = true;
                            break;
                        }
                    }
                }

                if (!found4Event && ltlToken.Text != "init")
                {
                    throw new ParsingException("LTL proposition: " + ltlToken.Text + " is NOT declared as a valid event, channel name or declaration.", ltlToken);
                }
            }
            else
            {
                if (ltlToken.Type == -1 || ltlToken.Type == -2)
                {
                    throw new ParsingException("LTL proposition: declaration " + ltlToken.Text + " is mis-used as an event or channel.", ltlToken);
                }
            }
        }

        // Every reachability assertion must name an entry in the declaration database. Unlike LTL
        // propositions, there is no event or channel fallback here.
        foreach (IToken declareToken in declareTokens)
        {
            // check state properties
            if (!Spec.DeclarationDatabase.ContainsKey(declareToken.Text))
            {
                throw new ParsingException("Reachable assertion: " + declareToken.Text + " is not a valid declaration.", declareToken);
            }
        }
        // The token lists are emptied once they have been checked. dlist is left as it is.
        eventsTokens.Clear();
        dtokens.Clear();
        alphaTokens.Clear();
        declareTokens.Clear();
        ltlTokens.Clear();

        //add n number of actives commonly with a simple "ActiveProcesses=P(p[0])||..."
        List<ProcessBase> procList2 = new List<ProcessBase>(16);
        if (ActiveProc.Count!=0)
        {
            foreach (String proName in ActiveProc)
            {
                List<Expression> expList = new List<Expression>();
                ProcessBase proBase = new DefinitionRef(proName, expList.ToArray());
                procList2.Add(proBase);
            }
        }
        if (ActiveProc2.Count != 0)
        {
            foreach (String name in ActiveProc2)
            {
                // If ActiveNo has no entry for the name, ToString throws NullReferenceException.
                // Text that is not an integer makes int.Parse throw FormatException. A count of
                // zero or less adds no instance.
                int num = int.Parse(ActiveNo[name].ToString());
                for (int i = 0; i < num; i++)
                {
                    Expression exp = new IntConstant(i);
                    List<Expression> expList = new List<Expression>();
                    expList.Add(exp);
                    ProcessBase proBase = new DefinitionRef(name, expList.ToArray());
                    procList2.Add(proBase);
                }
            }
        }
        ProcessBase procBase = new IndexInterleave(procList2);

        List<String> list = new List<string>();
        // The definition takes no parameters. It is added only after the reference checks above,
        // so those checks never see it.
        Definition defi = new Definition("ActiveProcesses", list.ToArray(), procBase);
        Spec.DefinitionDatabase.Add("ActiveProcesses", defi);

    }
    /// <summary>
    /// NoViableAltException, raised when no alternative matches the next node, is reported with
    /// that node's text, and other errors use the base recognizer's wording. Example: "Invalid
    /// Symbol: 'x'", followed by a space and the top paraphrase if there is one.
    /// </summary>
    public override string GetErrorMessage(RecognitionException e, string[] tokenNames)
    {
        string msg = null;
        if (e is NoViableAltException)
            msg = "Invalid Symbol: '" + e.Token.Text + "'";
        else
        {
            msg = base.GetErrorMessage(e, tokenNames);
        }

        if (paraphrases.Count > 0)
        {
            string paraphrase =(string)paraphrases.Peek();
            msg = msg + " " + paraphrase;
        }
        return msg;
    }

    /// <summary>
    /// Rejects a new identifier whose text is already taken. It searches, in order, the
    /// definition's parameters, the local variables, process definitions, global variables,
    /// constants, records, channels and LTL state conditions, and the first match throws. For the
    /// global lists the message gives the earlier token's line and column, and records are reported
    /// as global variables. Unlike CheckDuplicatedDeclaration, it does not skip the token's own
    /// position.
    /// </summary>
    private void CheckIDNameDefined(List<string> vars, IToken idToken)
    {
        if (vars.Contains(idToken.Text))
        {
            throw new ParsingException("'" + idToken.Text + "' is already used as a parameter name in the containing definition. Please choose another name!", idToken);
        }
        else if (LocalVariables.Contains(idToken.Text))
        {
            throw new ParsingException("'" + idToken.Text + "' is already used as a local variable in the event prefix program. Please choose another name!", idToken);
        }
        else
        {
            foreach (IToken token in DefinitionNames)
            {
                if (token.Text == idToken.Text)
                {
                    throw new ParsingException("'" + idToken.Text + "' has been already defined as a process definition at line " + token.Line + " column " + token.CharPositionInLine + ". Please choose another name!", idToken);
                }
            }

            foreach (IToken token in GlobalVarNames)
            {
                if (token.Text == idToken.Text)
                {
                    throw new ParsingException("'" + idToken.Text + "' has been already defined as a global variable at line " + token.Line + " column " + token.CharPositionInLine + ". Please choose another name!", idToken);
                }
            }

            foreach (IToken token in GlobalConstNames)
            {
                if (token.Text == idToken.Text)
                {
                    throw new ParsingException("'" + idToken.Text + "' has been already defined as a constant at line " + token.Line + " column " + token.CharPositionInLine + ". Please choose another name!", idToken);
                }
            }

            foreach (IToken token in GlobalRecordNames)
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
    }

    /// <summary>
    /// Linear scan of ChannelNames by text. An undeclared channel throws with the token at the
    /// place of use.
    /// </summary>
    private void CheckChannelDeclared(IToken idToken)
    {
        bool found = false;
        foreach (IToken token in ChannelNames)
        {
            if (token.Text == idToken.Text)
            {
                found = true;
                break;
            }
        }

        if (!found)
        {
            throw new ParsingException("Channel name '" + idToken.Text + "' is used without declaration!", idToken);
        }
    }

    /// <summary>
    /// One-shot guard kept in initDeclared: the first call sets it and any later call throws. The
    /// exception carries no token, so the error has no position.
    /// </summary>
    private void CheckInitDeclared()
    {
        if (initDeclared)
        {
            throw new ParsingException("There can only be one init process", null);
        }
        else
        {
            initDeclared = true;
        }
    }

    /// <summary>
    /// Each list may already hold idToken itself, so a match counts as a duplicate only when its
    /// line or column differs. A global variable of the same name is tolerated when GlobalDecVar
    /// holds the scoped form name_defID; for example, x with defID P is looked up as x_P.
    /// </summary>
    private void CheckDuplicatedDeclaration(IToken idToken,string defID)
    {
        foreach (IToken token in DefinitionNames)
        {
            if (token.Text == idToken.Text)
            {
                if (token.Line != idToken.Line || token.CharPositionInLine != idToken.CharPositionInLine)
                {
                    throw new ParsingException("'" + idToken.Text + "' has been already defined as a process definition at line " + token.Line + " column " + token.CharPositionInLine + ". Please choose another name!", idToken);
                }
            }
        }

        foreach (IToken token in GlobalVarNames)
        {
            if (token.Text == idToken.Text)
            {
                if (token.Line != idToken.Line || token.CharPositionInLine != idToken.CharPositionInLine)
                {
                    // Scoped key: the name, an underscore, then defID.
                    if (!GlobalDecVar.Contains(idToken.Text + "_"+defID))
                    {
                        throw new ParsingException("'" + idToken.Text + "' has been already defined as a global variable at line " + token.Line + " column " + token.CharPositionInLine + ". Please choose another name!", idToken);
                    }
                }
            }
        }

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
    /// Resolves a variable use to one name: the scoped form (x with defID P becomes x_P) if
    /// GlobalDecVar holds it, otherwise the plain name. A name in the declaration database returns
    /// its stored expression. Otherwise the resolved name is searched among global variables,
    /// records, constants, the given parameters and the local variables. A hit anywhere returns
    /// null, and no hit throws.
    /// </summary>
    private Expression CheckVariableNotDeclared(List<string> vars, IToken idToken, string defID)
    {
        string curIdToken = "";
        bool found = false;
        if (GlobalDecVar.Contains(idToken.Text + "_"+defID))
        {
            curIdToken = idToken.Text + "_"+defID;
            found = true;
        }
        else
        {
            curIdToken = idToken.Text;
            // A plain name in GlobalDecVar counts as declared even if none of the lists below
            // holds it.
            if (GlobalDecVar.Contains(idToken.Text))
            {
                found = true;
            }
        }

        if (Spec.DeclarationDatabase.ContainsKey(curIdToken))
        {
            return Spec.DeclarationDatabase[curIdToken];
        }

        foreach (IToken token in GlobalVarNames)
        {
            if (token.Text == curIdToken)
            {
                found = true;
                break;
            }
        }

        if (!found)
        {
            foreach (IToken token in GlobalRecordNames)
            {
                if (token.Text == curIdToken)
                {
                    found = true;
                    break;
                }
            }
        }
        if (!found)
        {
            foreach (IToken token in GlobalConstNames)
            {
                if (token.Text == curIdToken)
                {
                    found = true;
                    break;
                }
            }
        }
        if (!found)
        {
            foreach (string var in vars)
            {
                if (var == curIdToken)
                {
                    found = true;
                    break;
                }
            }
        }

        if (!found)
        {
            foreach (string var in LocalVariables)
            {
                if (var == curIdToken)
                {
                    found = true;
                    break;
                }
            }
        }

        if (!found)
        {
            if (!found)
            {
                throw new ParsingException("Variable is used without declaration!", idToken);
            }
        }
        
        return null;
    }

    /// <summary>
    /// Accepts an array name only if it is a global record or one of the given names. Unlike
    /// CheckVariableNotDeclared, no scoped name is formed and local variables are not searched.
    /// </summary>
    private void CheckRecordNotDeclared(List<string> vars,IToken idToken)
    {
        bool found = false;
        foreach(IToken token in GlobalRecordNames)
        {
            if(token.Text==idToken.Text)
            {
                found=true;
                break;
            }
        }

        if (!found)
        {
            foreach (string var in vars)
            {
                if (var == idToken.Text)
                {
                    found = true;
                    break;
                }
            }
        }

        if (!found)
        {
            throw new ParsingException("Array is used without declaration!",
                                       idToken);
        }
    }

    /// <summary>
    /// Descends through nested indexed parallel, interleave, external choice, internal choice and
    /// abstract interleave compositions. It throws if any member is a direct reference to the
    /// definition named name. References to other definitions are not expanded, so a self reference
    /// through another definition is not seen here, and any other process kind ends the descent.
    /// </summary>
    private void CheckForSelfComposition(CommonTree name, ProcessBase p)
    {
        if (p is IndexParallel)
        {
            IndexParallel indexPara = p as IndexParallel;
            if (indexPara.Processes != null)
            {
                foreach (ProcessBase process in indexPara.Processes)
                {
                    if (process is DefinitionRef && (process as DefinitionRef).Name == name.Text)
                    {
                        throw new ParsingException("Self parallel composition will generate infinite behavior, hence it is not allowed.", name.Token);
                    }
                    else
                    {
                        // A member that is not a composition matches none of the branches, so the
                        // recursive call returns at once.
                        CheckForSelfComposition(name, process);
                    }
                }
            }
        }
        else if (p is IndexInterleave)
        {
            IndexInterleave indexInterleave = p as IndexInterleave;
            if (indexInterleave.Processes != null)
            {
                foreach (ProcessBase process in indexInterleave.Processes)
                {
                    if (process is DefinitionRef && (process as DefinitionRef).Name == name.Text)
                    {
                        throw new ParsingException("Self interleave composition will generate infinite behavior, hence it is not allowed!", name.Token);
                    }
                    else
                    {
                        CheckForSelfComposition(name, process);
                    }
                }
            }
        }
        else if (p is IndexExternalChoice)
        {
            IndexExternalChoice indexInterleave = p as IndexExternalChoice;
            if (indexInterleave.Processes != null)
            {
                foreach (ProcessBase process in indexInterleave.Processes)
                {
                    if (process is DefinitionRef && (process as DefinitionRef).Name == name.Text)
                    {
                        throw new ParsingException("Self external choice composition will generate infinite behavior, hence it is not allowed!", name.Token);
                    }
                    else
                    {
                        CheckForSelfComposition(name, process);
                    }
                }
            }
        }
        else if (p is IndexInternalChoice)
        {
            IndexInternalChoice indexInterleave = p as IndexInternalChoice;
            if (indexInterleave.Processes != null)
            {
                foreach (ProcessBase process in indexInterleave.Processes)
                {
                    if (process is DefinitionRef && (process as DefinitionRef).Name == name.Text)
                    {
                        throw new ParsingException("Self internal choice composition will generate infinite behavior, hence it is not allowed!", name.Token);
                    }
                    else
                    {
                        CheckForSelfComposition(name, process);
                    }
                }
            }
        }
        else if (p is IndexInterleaveAbstract)
        {
            IndexInterleaveAbstract indexInterleave = p as IndexInterleaveAbstract;
            foreach (ProcessBase process in indexInterleave.Processes)
            {
                if (process is DefinitionRef && (process as DefinitionRef).Name == name.Text)
                {
                    throw new ParsingException("Self internal choice composition will generate infinite behavior, hence it is not allowed!", name.Token);
                }
                else
                {
                    CheckForSelfComposition(name, process);
                }
            }
        }
    }

    /// <summary>
    /// Starts with a fresh shared recognizer state.
    /// </summary>
    public PromelaTreeWalker(ITreeNodeStream input)
    	: this(input, new RecognizerSharedState()) {
    }

    public PromelaTreeWalker(ITreeNodeStream input, RecognizerSharedState state)
    	: base(input, state)
    {
		// The memo table is indexed by rule number as passed to AlreadyParsedRule and Memoize (1
		// for specification, 2 for module), so the array has one extra slot for the highest
		// number.
		InitializeCyclicDFAs();
        this.state.ruleMemo = new Hashtable[153+1];
    }
    
    
    
    // $ANTLR start "specification"
    // PromelaTransformation\\PromelaTreeWalker.g:270:1: specification : ( module )+ ;
    public void specification() // throws RecognitionException [1]
    {   
        // Start position, kept so the finally block can memoize where this rule began while
        // backtracking.
        int specification_StartIndex = input.Index();
        try 
    	{
            // While backtracking, a rule already tried at this position is skipped by using the
            // memo.
            if ( (state.backtracking > 0) && AlreadyParsedRule(input, 1) ) 
            {
                return ;}
            // PromelaTransformation\\PromelaTreeWalker.g:271:2: ( ( module )+ )
            // PromelaTransformation\\PromelaTreeWalker.g:272:2: ( module )+
            {
            	// PromelaTransformation\\PromelaTreeWalker.g:272:2: ( module )+
            	do 
            	{
            	    int alt4 = 2;
            	    int LA4_0 = input.LA(1);

            	    // The loop continues while the next node's type is one that can start a
            	    // module. Any other type, including end of input, leaves the loop.
            	    if ( ((LA4_0 >= 4 && LA4_0 <= 5) || (LA4_0 >= 9 && LA4_0 <= INIT_PROC) || LA4_0 == CHANNEL_NODE || LA4_0 == ACTIVE_DEFINITION_NODE) )
            	    {
            	        alt4 = 1;
            	    }


            	    switch (alt4) 
            		{
            			case 1 :
            			    // PromelaTransformation\\PromelaTreeWalker.g:0:0: module
            			    {
            			    	PushFollow(FOLLOW_module_in_specification93);
            			    	module();
            			    	// Pops the follow set pushed for module. A failed speculative
            			    	// attempt returns at once.
            			    	state.followingStackPointer--;
            			    	if (state.failed) return ;

            			    }
            			    break;

            			default:
            			    goto loop4;
            	    }
            	} while (true);

            	loop4:
            		;	// Stops C# compiler whinging that label 'loop4' has no statements


            }
            	

        	
        }
        catch (RecognitionException re) 
        {
            // Recognition errors clear the specification's databases, so no partly built model
            // remains. They are then rethrown as a ParsingException with the text from
            // GetErrorMessage.
            this.Spec.ClearDatabase();
            string errorMessage = GetErrorMessage(re, tokenNames);
            throw new ParsingException(errorMessage, re.Token);
        }
        catch (ParsingException pe)
        {
            throw pe;
        }catch(Exception)
        {
            // Any other exception is reported against the first token of the stream, with a hint
            // that the model's first line may start with an invalid symbol.
            throw new ParsingException("If this error message is not accurate, please check your first line of your model (not comments), ususally it starts with invalid symbols.", input.TokenStream.Get(0));
        }
        finally 
    	{
            // Records this attempt's start while backtracking, so a retry at the same position
            // finds the memo.
            if ( state.backtracking > 0 ) { Memoize(input, 1, specification_StartIndex); }
        }
        return ;
    }
    // $ANTLR end "specification"

    // $ANTLR start "module"
    // PromelaTransformation\\PromelaTreeWalker.g:287:1: module : ( define | mtype | decl_lst[new System.Collections.Generic.List<string>(), \"\"] | proctype | init );
    public void module() // throws RecognitionException [1]
    {   
        int module_StartIndex = input.Index();
        try 
    	{
            if ( (state.backtracking > 0) && AlreadyParsedRule(input, 2) ) 
            {
                return ;}
            // PromelaTransformation\\PromelaTreeWalker.g:288:2: ( define | mtype | decl_lst[new System.Collections.Generic.List<string>(), \"\"] | proctype | init )
            int alt5 = 5;
            // Picks the alternative from the type of the next node. 4 goes to define, 9 to mtype,
            // 5 or CHANNEL_NODE to decl_lst, 10 or ACTIVE_DEFINITION_NODE to proctype, and
            // INIT_PROC to init.
            switch ( input.LA(1) ) 
            {
            case 4:
            	{
                alt5 = 1;
                }
                break;
            case 9:
            	{
                alt5 = 2;
                }
                break;
            case 5:
            case CHANNEL_NODE:
            	{
                alt5 = 3;
                }
                break;
            case 10:
            case ACTIVE_DEFINITION_NODE:
            	{
                alt5 = 4;
                }
                break;
            case INIT_PROC:
            	{
                alt5 = 5;
                }
                break;
            	default:
            	    // While backtracking, a miss only sets failed for the caller to see. Otherwise
            	    // NoViableAltException is thrown, and the catch below turns it into an Invalid
            	    // Symbol ParsingException.
            	    if ( state.backtracking > 0 ) {state.failed = true; return ;}
            	    NoViableAltException nvae_d5s0 =
            	        new NoViableAltException("", 2, 0, input);

            	    throw nvae_d5s0;
            }

            switch (alt5) 
            {
                case 1 :
                    // PromelaTransformation\\PromelaTreeWalker.g:0:0: define
                    {
                    	PushFollow(FOLLOW_define_in_module128);
                    	define();
                    	state.followingStackPointer--;
                    	if (state.failed) return ;

                    }
                    break;
                case 2 :
                    // PromelaTransformation\\PromelaTreeWalker.g:289:3: mtype
                    {
                    	PushFollow(FOLLOW_mtype_in_module133);
                    	mtype();
                    	state.followingStackPointer--;
                    	if (state.failed) return ;

                    }
                    break;
                case 3 :
                    // PromelaTransformation\\PromelaTreeWalker.g:290:3: decl_lst[new System.Collections.Generic.List<string>(), \"\"]
                    {
                    	PushFollow(FOLLOW_decl_lst_in_module138);
                    	// Declarations at module level belong to no definition, so they get an
                    	// empty parameter list and an empty definition id.
                    	decl_lst(new System.Collections.Generic.List<string>(), "");
                    	state.followingStackPointer--;
                    	if (state.failed) return ;

                    }
                    break;
                case 4 :
                    // PromelaTransformation\\PromelaTreeWalker.g:291:4: proctype
                    {
                    	PushFollow(FOLLOW_proctype_in_module144);
                    	proctype();
                    	state.followingStackPointer--;
                    	if (state.failed) return ;

                    }
                    break;
                case 5 :
                    // PromelaTransformation\\PromelaTreeWalker.g:292:3: init
                    {
                    	PushFollow(FOLLOW_init_in_module149);
                    	init();
                    	state.followingStackPointer--;
                    	if (state.failed) return ;

                    }
                    break;

            }
        }
        catch (RecognitionException re) 
        {
            // As in specification, the databases are cleared before the error is rethrown with its
            // message.
            this.Spec.ClearDatabase();
            string errorMessage = GetErrorMessage(re, tokenNames);
            throw new ParsingException(errorMessage, re.Token);
        }
        finally 
    	{
            if ( state.backtracking > 0 ) { Memoize(input, 2, module_StartIndex); }
        }
        return ;
    }
    // $ANTLR end "module"
   
}
}
