/*
 * Walks an already-built syntax tree and turns command, event and task definitions into
 * CommandImpl, EventImpl and TaskImpl objects, and reads task declarations as plain names.
 * commandBlockExpr, eventBlockExpr and taskBlockExpr follow the same pattern. Each pushes a phrase
 * onto paraphrases, starts a fresh CurrentC, CurrentE or CurrentT, and sets Scope from the names
 * it matches. It then calls funcBlockExpr once for each FUNC_BLOCK_NODE child, and funcBlockExpr
 * files each parsed statement or variable list into the innermost open if/else/while/for body or,
 * failing that, into the object named by the top of paraphrases. Only after the body is walked are
 * duplicates and interface rules checked against Comp, names filled in, Scope cleared and the
 * phrase popped; tree-matching errors become NCParsingException tagged with FileName.
 */
#pragma warning disable 168, 219
#pragma warning disable 162

using System.Collections.Generic;
using OBLAVIK.NC.LTS.NCException;
using OBLAVIK.NC.LTS.Parser;
using System.Windows.Forms;
using OBLAVIK.NC.LTS.Parser.NCExpressions;

using System;
using Antlr.Runtime;
using Hashtable = System.Collections.Hashtable;

using Antlr.Runtime.Tree;

namespace OBLAVIK.NC.LTS.Parser
{
public partial class NCCompTreeWalker : Antlr.Runtime.Tree.TreeParser
{
    // $ANTLR start "commandBlockExpr"
    public CommandImpl commandBlockExpr()
    {
      // cmd is what the caller receives; it stays this empty object on the early backtracking
      // return and is replaced by CurrentC once the whole node has been walked.
      CommandImpl cmd = new CommandImpl();
      IIntStream input = this.input;
      int commandBlockExpr_StartIndex = input.Index;
      CommonTree a = null;
      CommonTree i = null;
      CommonTree b = null;
      CommonTree j = null;
      NCType Type1 = null;
      Dictionary<string,NCType> Args2 = null;
      NCType Type3 = null;
      Dictionary<string,NCType> Args4 = null;

      // The "command" phrase on top of paraphrases is what makes funcBlockExpr send top-level
      // statements and variable lists into CurrentC; it is popped at the end of the rule after the
      // command is complete.
      paraphrases.Push("command");
      // CurrentC is shared state that funcBlockExpr writes into, so a new instance per command
      // keeps statements from a previous command from piling into this one.
      CurrentC = new CommandImpl();
      try 
      {
        // While the parser is backtracking and this rule has already been parsed at this position,
        // the rule stops here and hands back the empty cmd.
        if (state.backtracking > 0 && AlreadyParsedRule(input, VAR_ASSIGN_NODE))
        {
        	return cmd; // Don't go any further in the parsing process
        }
        int alt8 = 2;
        // The type of the current node is the only thing that decides between the plain and the
        // async form of a command.
        int LA8_0 = input.LA(1);

        if ( (LA8_0 == COMMAND_NODE) )
        {
            alt8 = 1;
        }
        else if ( (LA8_0 == COMMAND_ASYNC_NODE) )
        {
            alt8 = 2;
        }
        else 
        {
            // Any other node type cannot start a command; the exception raised here is caught
            // below and rethrown as an NCParsingException.
            NoViableAltException nvae_d8s0 =
                new NoViableAltException("", EVENT_SIGNAL_NODE, 0, input);

            throw nvae_d8s0;
        }
        switch (alt8) 
        {
        	case 1 :
        	    {
        	    	// Down steps into the node's children, which must come in this order: data
        	    	// type, interface name, command name, an optional argument list, then zero or
        	    	// more function blocks; Up at the end steps back out.
        	    	Match(input,COMMAND_NODE,FOLLOW_COMMAND_NODE_in_commandBlockExpr650);

        	    	Match(input, TokenTypes.Down, null);
        	    	// Each PushFollow is matched by the state._fsp decrement right after the
        	    	// sub-rule returns, keeping the follow stack balanced across nested rules.
        	    	PushFollow(FOLLOW_dataType_in_commandBlockExpr654);
        	    	Type1 = dataType();
        	    	state._fsp--;
        	    	a = (CommonTree)Match(input,VAR,FOLLOW_VAR_in_commandBlockExpr659);
        	    	// Scope is built from the two names joined by an underscore, for example
        	    	// interface Timer and command start give "Timer_start"; it stays set while the
        	    	// body blocks are walked and is cleared to "" at the end.
        	    	Scope = a.Text;
        	    	i = (CommonTree)Match(input,VAR,FOLLOW_VAR_in_commandBlockExpr666);
        	    	Scope = Scope + "_" + i.Text;
        	    	int alt6 = 2;
        	    	int LA6_0 = input.LA(1);

        	    	// The argument list is optional; when the next node is not ARGUMENT_LIST_NODE
        	    	// this method leaves CurrentC.Args unset.
        	    	if ( (LA6_0 == ARGUMENT_LIST_NODE) )
        	    	{
        	    	    alt6 = 1;
        	    	}
        	    	switch (alt6) 
        	    	{
        	    	    case 1 :
        	    	        {
        	    	        	PushFollow(FOLLOW_argumentListExpr_in_commandBlockExpr673);
        	    	        	Args2 = argumentListExpr();
        	    	        	state._fsp--;
        	    	        	CurrentC.Args = Args2;

        	    	        }
        	    	        break;

        	    	}

        	    	// Loops once per FUNC_BLOCK_NODE child and stops at the first node of any
        	    	// other type, so a command with an empty body is accepted and simply adds no
        	    	// statements.
        	    	do 
        	    	{
        	    	    int alt7 = 2;
        	    	    int LA7_0 = input.LA(1);

        	    	    if ( (LA7_0 == FUNC_BLOCK_NODE) )
        	    	    {
        	    	        alt7 = 1;
        	    	    }

        	    	    if (alt7 != 1)
        	    	    {
        	    	        break;
        	    	    }

        	    	    PushFollow(FOLLOW_funcBlockExpr_in_commandBlockExpr680);
        	    	    funcBlockExpr();
        	    	    state._fsp--;
        	    	} while (true);

        	    	// Checks run only after the closing Up, so a duplicate or misplaced command is
        	    	// reported after its whole body has already been parsed into CurrentC.
        	    	Match(input, TokenTypes.Up, null);

        	    	{
        	    	  
        	    	  // The pair of interface name and command name must not already be known to
        	    	  // Comp; the error message joins them with a dot, as in "Timer.start".
        	    	  if (Comp.HasCommand(a.Text, i.Text)) 
        	    	  {
        	    	    throw new CommandDuplicatedDeclaredException(a.Text + "." + i.Text, FileName);
        	    	  }
        	    	  // A command is accepted only for an interface that Comp reports through
        	    	  // IsProvIntf; otherwise InterfaceNotProvided is thrown with the interface
        	    	  // name.
        	    	  if (!Comp.IsProvIntf(a.Text)) 
        	    	  {
        	    	    throw new InterfaceNotProvided(a.Text, FileName);
        	    	  }
        	    	  
        	    	  // The return type and names are copied onto CurrentC only once both checks
        	    	  // have passed.
        	    	  CurrentC.ReturnType = Type1;
        	    	  CurrentC.InterfaceName = a.Text;
        	    	  CurrentC.CommandName = i.Text;
        	    	}

        	    }
        	    break;
        	case 2 :
        	    {
        	    	// The async branch matches the same child layout as the plain one, with its
        	    	// own locals; the only difference in the result is IsAsync being set to true.
        	    	Match(input,COMMAND_ASYNC_NODE,FOLLOW_COMMAND_ASYNC_NODE_in_commandBlockExpr692);

        	    	Match(input, TokenTypes.Down, null);
        	    	PushFollow(FOLLOW_dataType_in_commandBlockExpr696);
        	    	Type3 = dataType();
        	    	state._fsp--;
        	    	b = (CommonTree)Match(input,VAR,FOLLOW_VAR_in_commandBlockExpr701);
        	    	Scope = b.Text;
        	    	j = (CommonTree)Match(input,VAR,FOLLOW_VAR_in_commandBlockExpr708);
        	    	Scope = Scope + "_" + j.Text;
        	    	int alt3 = 2;
        	    	int LA3_0 = input.LA(1);

        	    	if ( (LA3_0 == ARGUMENT_LIST_NODE) )
        	    	{
        	    	    alt3 = 1;
        	    	}
        	    	switch (alt3) 
        	    	{
        	    	    case 1 :
        	    	        {
        	    	        	PushFollow(FOLLOW_argumentListExpr_in_commandBlockExpr715);
        	    	        	Args4 = argumentListExpr();
        	    	        	state._fsp--;
        	    	        	CurrentC.Args = Args4;

        	    	        }
        	    	        break;

        	    	}

        	    	do 
        	    	{
        	    	    int alt4 = 2;
        	    	    int LA4_0 = input.LA(1);

        	    	    if ( (LA4_0 == FUNC_BLOCK_NODE) )
        	    	    {
        	    	        alt4 = 1;
        	    	    }

        	    	    if (alt4 != 1)
        	    	    {
        	    	        break;
        	    	    }

        	    	    PushFollow(FOLLOW_funcBlockExpr_in_commandBlockExpr722);
        	    	    funcBlockExpr();
        	    	    state._fsp--;
        	    	} while (true);

        	    	Match(input, TokenTypes.Up, null);

        	    	{
        	    	  
        	    	  if (Comp.HasCommand(b.Text, j.Text)) 
        	    	  {
        	    	    throw new CommandDuplicatedDeclaredException(b.Text + "." + j.Text, FileName);
        	    	  }
        	    	  if (!Comp.IsProvIntf(b.Text)) 
        	    	  {
        	    	    throw new InterfaceNotProvided(b.Text, FileName);
        	    	  }
        	    	  
        	    	  CurrentC.ReturnType = Type3;
        	    	  CurrentC.InterfaceName = b.Text;
        	    	  CurrentC.CommandName = j.Text;
        	    	  // IsAsync is set only in this branch, so a command parsed from COMMAND_NODE
        	    	  // keeps whatever default CommandImpl gives it.
        	    	  CurrentC.IsAsync = true;
        	    	}

        	    }
        	    break;

        }
        {
         // FullName is built with a dot, not the underscore used for Scope: interface Timer and
         // command start give "Timer.start".
         Scope = "";CurrentC.FullName = CurrentC.InterfaceName + "." + CurrentC.CommandName;
                // CurrentC is handed over as the result before CommandImplIsOfCommandDef is
                // called, so that call sees the finished object with FullName already set.
                cmd = CurrentC;CommandImplIsOfCommandDef(cmd);paraphrases.Pop();
        }
      }
      catch (RecognitionException e)
      {
        // Tree-matching failures are formatted with tokenNames and rethrown as NCParsingException
        // carrying FileName.
        String msg = GetErrorMessage(e, tokenNames);
        throw new NCParsingException(msg, FileName);
      }
      // On success this is CurrentC; on the early backtracking exit it is the empty object created
      // at the start.
      return cmd;
    }
    // $ANTLR end "commandBlockExpr"

    // $ANTLR start "eventBlockExpr"
    public EventImpl eventBlockExpr()
    {
      // evt is replaced by CurrentE once the event node has been fully walked, and stays empty on
      // the early backtracking return.
      EventImpl evt = new EventImpl();
      IIntStream input = this.input;
      int eventBlockExpr_StartIndex = input.Index;
      CommonTree a = null;
      CommonTree i = null;
      CommonTree d = null;
      CommonTree e = null;
      NCType Type5 = null;
      Dictionary<string,NCType> Args6 = null;
      NCType Type7 = null;
      Dictionary<string,NCType> Args8 = null;

      // The "event" phrase on paraphrases routes top-level body statements into CurrentE while
      // this rule runs.
      paraphrases.Push("event");
      // A fresh CurrentE per event keeps body statements from a previous event out of this one.
      CurrentE = new EventImpl();
      try 
      {
        // During backtracking, an already-parsed position ends the rule at once with the empty
        // evt.
        if (state.backtracking > 0 && AlreadyParsedRule(input, COMMAND_NODE))
        {
        	return evt; // Don't go any further in the parsing process
        }
        int alt15 = 2;
        int LA15_0 = input.LA(1);

        // Only EVENT_NODE and EVENT_ASYNC_NODE can start an event; any other type throws
        // NoViableAltException, which the catch below converts.
        if ( (LA15_0 == EVENT_NODE) )
        {
            alt15 = 1;
        }
        else if ( (LA15_0 == EVENT_ASYNC_NODE) )
        {
            alt15 = 2;
        }
        else 
        {
            NoViableAltException nvae_d15s0 =
                new NoViableAltException("", MATH_EXPR_NODE, 0, input);

            throw nvae_d15s0;
        }
        switch (alt15) 
        {
        	case 1 :
        	    {
        	    	// The child layout matches that of commands: data type, interface name, event
        	    	// name, optional argument list, then zero or more function blocks.
        	    	Match(input,EVENT_NODE,FOLLOW_EVENT_NODE_in_eventBlockExpr753);

        	    	Match(input, TokenTypes.Down, null);
        	    	PushFollow(FOLLOW_dataType_in_eventBlockExpr757);
        	    	Type5 = dataType();
        	    	state._fsp--;
        	    	a = (CommonTree)Match(input,VAR,FOLLOW_VAR_in_eventBlockExpr762);
        	    	// Scope joins the two names with an underscore, so interface Timer and event
        	    	// fired give "Timer_fired" while the body is walked.
        	    	Scope = a.Text;
        	    	i = (CommonTree)Match(input,VAR,FOLLOW_VAR_in_eventBlockExpr769);
        	    	Scope = Scope + "_" + i.Text;
        	    	int alt11 = 2;
        	    	int LA11_0 = input.LA(1);

        	    	if ( (LA11_0 == ARGUMENT_LIST_NODE) )
        	    	{
        	    	    alt11 = 1;
        	    	}
        	    	switch (alt11) 
        	    	{
        	    	    case 1 :
        	    	        {
        	    	        	PushFollow(FOLLOW_argumentListExpr_in_eventBlockExpr776);
        	    	        	Args6 = argumentListExpr();
        	    	        	state._fsp--;
        	    	        	CurrentE.Args = Args6;

        	    	        }
        	    	        break;

        	    	}

        	    	// Each FUNC_BLOCK_NODE child is parsed in turn; the loop ends at the first
        	    	// node of another type, so an empty event body is allowed.
        	    	do 
        	    	{
        	    	    int alt12 = 2;
        	    	    int LA12_0 = input.LA(1);

        	    	    if ( (LA12_0 == FUNC_BLOCK_NODE) )
        	    	    {
        	    	        alt12 = 1;
        	    	    }

        	    	    if (alt12 != 1)
        	    	    {
        	    	        break;
        	    	    }

        	    	    PushFollow(FOLLOW_funcBlockExpr_in_eventBlockExpr781);
        	    	    funcBlockExpr();
        	    	    state._fsp--;
        	    	} while (true);

        	    	// As with commands, the checks below run only after the whole body has been
        	    	// walked.
        	    	Match(input, TokenTypes.Up, null);

        	    	{
        	    	  
        	    	  // An event with the same interface and event name already known to Comp is
        	    	  // rejected with a dotted name such as "Timer.fired".
        	    	  if (Comp.HasEvent(a.Text, i.Text))
        	    	  {
        	    	    throw new EventDuplicatedDeclaredException(a.Text + "." + i.Text, FileName);
        	    		}
        	    		// Events are checked against IsUseIntf, whereas commands are checked
        	    		// against IsProvIntf; an event on an interface that fails this test throws
        	    		// InterfaceNotUsed.
        	    		if (!Comp.IsUseIntf(a.Text))
        	    		{
        	    			throw new InterfaceNotUsed(a.Text, FileName);
        	    		}
        	    	  
        	    	  CurrentE.ReturnType = Type5;
        	    	  CurrentE.InterfaceName = a.Text;
        	    	  CurrentE.EventName = i.Text;
        	    	}

        	    }
        	    break;
        	case 2 :
        	    {
        	    	// Async events repeat the plain layout with separate locals; the only extra
        	    	// effect is IsAsync set to true at the end.
        	    	Match(input,EVENT_ASYNC_NODE,FOLLOW_EVENT_ASYNC_NODE_in_eventBlockExpr792);

        	    	Match(input, TokenTypes.Down, null);
        	    	PushFollow(FOLLOW_dataType_in_eventBlockExpr796);
        	    	Type7 = dataType();
        	    	state._fsp--;
        	    	d = (CommonTree)Match(input,VAR,FOLLOW_VAR_in_eventBlockExpr801);
        	    	Scope = d.Text;
        	    	e = (CommonTree)Match(input,VAR,FOLLOW_VAR_in_eventBlockExpr808);
        	    	Scope = Scope + "_" + e.Text;
        	    	int alt13 = 2;
        	    	int LA13_0 = input.LA(1);

        	    	if ( (LA13_0 == ARGUMENT_LIST_NODE) )
        	    	{
        	    	    alt13 = 1;
        	    	}
        	    	switch (alt13) 
        	    	{
        	    	    case 1 :
        	    	        {
        	    	        	PushFollow(FOLLOW_argumentListExpr_in_eventBlockExpr815);
        	    	        	Args8 = argumentListExpr();
        	    	        	state._fsp--;
        	    	        	CurrentE.Args = Args8;

        	    	        }
        	    	        break;

        	    	}

        	    	do 
        	    	{
        	    	    int alt14 = 2;
        	    	    int LA14_0 = input.LA(1);

        	    	    if ( (LA14_0 == FUNC_BLOCK_NODE) )
        	    	    {
        	    	        alt14 = 1;
        	    	    }

        	    	    if (alt14 != 1)
        	    	    {
        	    	        break;
        	    	    }

        	    	    PushFollow(FOLLOW_funcBlockExpr_in_eventBlockExpr820);
        	    	    funcBlockExpr();
        	    	    state._fsp--;
        	    	} while (true);

        	    	Match(input, TokenTypes.Up, null);

        	    	{
        	    	  
        	    	  if (Comp.HasEvent(d.Text, e.Text)) 
        	    	  {
        	    	    throw new EventDuplicatedDeclaredException(d.Text + "." + e.Text, FileName);
        	    	  }
        	    	  if (!Comp.IsUseIntf(d.Text)) 
        	    	  {
        	    	    throw new InterfaceNotUsed(d.Text, FileName);
        	    	  }
        	    	  CurrentE.ReturnType = Type7;
        	    	  CurrentE.InterfaceName = d.Text;
        	    	  CurrentE.EventName = e.Text;
        	    	  // IsAsync is set only here, so events read from EVENT_NODE keep EventImpl's
        	    	  // default.
        	    	  CurrentE.IsAsync = true;
        	    	}

        	    }
        	    break;

        }
        {
         // FullName joins interface and event name with a dot, while Scope, which used an
         // underscore, is cleared.
         Scope = "";CurrentE.FullName = CurrentE.InterfaceName + "." + CurrentE.EventName;
              // The finished CurrentE becomes the result before EventImplIsOfEventDef is called,
              // so that call sees FullName already set.
              evt = CurrentE;EventImplIsOfEventDef(evt);paraphrases.Pop();
        }
      }
      catch (RecognitionException e_)
      {
        // The exception is named e_ because e is already used for the event-name tree node in this
        // method.
        String msg = GetErrorMessage(e_, tokenNames);
        throw new NCParsingException(msg, FileName);

      }
      return evt;
    }
    // $ANTLR end "eventBlockExpr"

    // $ANTLR start "taskBlockExpr"
    public TaskImpl taskBlockExpr()
    {
      // tas is replaced by CurrentT once the task node is walked; on the early backtracking exit
      // this empty object is returned.
      TaskImpl tas = new TaskImpl();
      IIntStream input = this.input;
      int taskBlockExpr_StartIndex = input.Index;
      CommonTree a = null;

      // With "task" on top of paraphrases, funcBlockExpr sends top-level body statements into
      // CurrentT.
      paraphrases.Push("task");
      // CurrentT is reset per task, so statements from an earlier task are not carried over.
      CurrentT = new TaskImpl();
      try 
      {
        // During backtracking, an already-parsed position returns the empty tas without walking
        // the node.
        if (state.backtracking > 0 && AlreadyParsedRule(input, COMMAND_ASYNC_NODE))
        {
        	return tas; // Don't go any further in the parsing process
        }
        {
        	// A task node has a single name child followed by zero or more function blocks; unlike
        	// commands and events there is no data type, argument list or async form.
        	Match(input,TASK_NODE,FOLLOW_TASK_NODE_in_taskBlockExpr847);

        	Match(input, TokenTypes.Down, null);
        	a = (CommonTree)Match(input,VAR,FOLLOW_VAR_in_taskBlockExpr852);
        	// Scope here is just the task name, with no underscore part.
        	Scope = a.Text;
        	// Body blocks are parsed until a node other than FUNC_BLOCK_NODE appears, so an empty
        	// task body is accepted.
        	do 
        	{
        	    int alt16 = 2;
        	    int LA16_0 = input.LA(1);

        	    if ( (LA16_0 == FUNC_BLOCK_NODE) )
        	    {
        	        alt16 = 1;
        	    }

        	    if (alt16 != 1)
        	    {
        	        break;
        	    }

        	    PushFollow(FOLLOW_funcBlockExpr_in_taskBlockExpr858);
        	    funcBlockExpr();
        	    state._fsp--;
        	} while (true);

        	Match(input, TokenTypes.Up, null);

        	{
        	  
        	  // The duplicate check runs after the body is walked; a task name Comp already has
        	  // throws TaskDuplicatedDeclaredException.
        	  if (Comp.HasTask(a.Text)) 
        	  {
        	    throw new TaskDuplicatedDeclaredException(a.Text, FileName);
        	  }
        	  // Only the name is set on CurrentT; tasks get no FullName, and no definition check
        	  // runs on them in this rule.
        	  CurrentT.Name = a.Text;
        	  // Scope is cleared and the "task" phrase popped only on this successful path, after
        	  // CurrentT has become the result.
        	  Scope = "";tas = CurrentT;paraphrases.Pop();
        	}

        }
      }
      catch (RecognitionException e)
      {
        String msg = GetErrorMessage(e, tokenNames);
        throw new NCParsingException(msg, FileName);

      }
      return tas;
    }
    // $ANTLR end "taskBlockExpr"

    // $ANTLR start "taskDeclarationExpr"
    public string taskDeclarationExpr()
    {
      // The name starts as an empty string, which is also what is returned on the early
      // backtracking exit.
      string name = "";
      IIntStream input = this.input;
      int taskDeclarationExpr_StartIndex = input.Index;
      CommonTree a = null;

      try 
      {
        // During backtracking, an already-parsed position returns the empty name without matching
        // the node.
        if (state.backtracking > 0 && AlreadyParsedRule(input, EVENT_NODE))
        {
        	return name; // Don't go any further in the parsing process
        }
        {
        	// A task declaration node holds exactly one name child, matched between Down and Up.
        	Match(input,TASK_DECLAR_NODE,FOLLOW_TASK_DECLAR_NODE_in_taskDeclarationExpr878);

        	Match(input, TokenTypes.Down, null);
        	a = (CommonTree)Match(input,VAR,FOLLOW_VAR_in_taskDeclarationExpr883);
        	name = a.Text;
        	{
        	  // Unlike the definition rules, this check runs before the closing Up, so a duplicate
        	  // is reported while still inside the node; the name itself is only returned, not
        	  // recorded, by this method.
        	  if (Comp.HasTaskDef(name)) 
        	  {
        	    throw new TaskDefDuplicatedDeclaredException(name, FileName);
        	  }
        	}
        	Match(input, TokenTypes.Up, null);

        }
      }
      catch (RecognitionException e)
      {
        String msg = GetErrorMessage(e, tokenNames);
        throw new NCParsingException(msg, FileName);

      }
      // The caller receives the declared task name on success.
      return name;
    }
    // $ANTLR end "taskDeclarationExpr"

    // $ANTLR start "funcBlockExpr"
    public void funcBlockExpr()
    {
      IIntStream input = this.input;
      int funcBlockExpr_StartIndex = input.Index;
      // Only the local for the chosen alternative is assigned; the others stay null.
      Dictionary<string,NCVariable> vars = null;
      CallStatement call = null;
      SignalStatement sign = null;
      PostStatement post = null;
      IfStatement i = null;
      WhileStatement w = null;
      ForStatement f = null;

      try 
      {
        // During backtracking, an already-parsed position makes this rule return without consuming
        // the node.
        if (state.backtracking > 0 && AlreadyParsedRule(input, EVENT_ASYNC_NODE))
        {
        	return ; // Don't go any further in the parsing process
        }
        int alt17 = 8;
        // Every alternative begins with FUNC_BLOCK_NODE, so the prediction must look past it to
        // the child to pick one of the eight cases; the initial value 8 is always overwritten.
        alt17 = dfa30.Predict(input);
        switch (alt17) 
        {
        	case 1 :
        	    {
        	    	Match(input,FUNC_BLOCK_NODE,FOLLOW_FUNC_BLOCK_NODE_in_funcBlockExpr900);

        	    	Match(input, TokenTypes.Down, null);
        	    	// Case 1 is a variable declaration; the resulting dictionary of variables is
        	    	// attached to a body rather than stored as a statement.
        	    	PushFollow(FOLLOW_varDeclarationExpr_in_funcBlockExpr904);
        	    	vars = varDeclarationExpr();
        	    	state._fsp--;
        	    	Match(input, TokenTypes.Up, null);
        	    	{
        	    	  
        	    	  // Routing rule shared by all cases: when an if/else/while/for body is open,
        	    	  // the top of statementPhrases wins and paraphrases is not consulted.
        	    	  if (statementPhrases.Count > 0)
        	    	  {
        	    	    string currentPhrase = statementPhrases.Peek();
        	    	    // Phrases are compared as exact strings; a value other than the four
        	    	    // listed attaches the result nowhere.
        	    	    if (currentPhrase == "if")
        	    	    {
        	    	    	CurrentIf.AddVarList(vars);
        	    	    }
        	    	    else if (currentPhrase == "else")
        	    	    {
        	    	    	CurrentElse.AddVarList(vars);
        	    	    }
        	    	    else if (currentPhrase == "while")
        	    	    {
        	    	    	CurrentWhile.AddVarList(vars);
        	    	    }
        	    	    else if (currentPhrase == "for")
        	    	    {
        	    	    	CurrentFor.AddVarList(vars);
        	    	    }
        	    	  }
        	    	  else
        	    	  {
        	    	    // With no open statement body, the top of paraphrases ("command", "event"
        	    	    // or "task") selects which of CurrentC, CurrentE or CurrentT receives the
        	    	    // result.
        	    	    string currentPhrase = paraphrases.Peek();
        	    	    if (currentPhrase == "command")
        	    	    {
        	    	    	// Command, event and task bodies take variable lists through
        	    	    	// AddVarList, the same as the nested bodies.
        	    	    	CurrentC.AddVarList(vars);
        	    	    }
        	    	    else if (currentPhrase == "event")
        	    	    {
        	    	    	CurrentE.AddVarList(vars);
        	    	    }
        	    	    else if (currentPhrase == "task")
        	    	    {
        	    	    	CurrentT.AddVarList(vars);
        	    	    }
        	    	  }
        	    	}

        	    }
        	    break;
        	case 2 :
        	    {
        	    	Match(input,FUNC_BLOCK_NODE,FOLLOW_FUNC_BLOCK_NODE_in_funcBlockExpr911);

        	    	Match(input, TokenTypes.Down, null);
        	    	// Case 2 parses an assignment; this branch attaches nothing to any body.
        	    	PushFollow(FOLLOW_varAssignExpr_in_funcBlockExpr915);
        	    	varAssignExpr();
        	    	state._fsp--;
        	    	Match(input, TokenTypes.Up, null);

        	    }
        	    break;
        	case 3 :
        	    {
        	    	Match(input,FUNC_BLOCK_NODE,FOLLOW_FUNC_BLOCK_NODE_in_funcBlockExpr922);

        	    	Match(input, TokenTypes.Down, null);
        	    	PushFollow(FOLLOW_commandCallExpr_in_funcBlockExpr926);
        	    	// Case 3 is a command call, filed by the same routing rule as variable lists.
        	    	call = commandCallExpr();
        	    	state._fsp--;
        	    	Match(input, TokenTypes.Up, null);
        	    	{
        	    	  
        	    	  if (statementPhrases.Count > 0)
        	    	  {
        	    	    string currentPhrase = statementPhrases.Peek();
        	    	    if (currentPhrase == "if")
        	    	    {
        	    	      // Nested bodies receive statements through AddStatement, while commands,
        	    	      // events and tasks get them through their Statements list directly.
        	    	      CurrentIf.AddStatement(call);
        	    	    }
        	    	    else if (currentPhrase == "else")
        	    	    {
        	    	      CurrentElse.AddStatement(call);
        	    	    }
        	    	    else if (currentPhrase == "while")
        	    	    {
        	    	      CurrentWhile.AddStatement(call);
        	    	    }
        	    	    else if (currentPhrase == "for")
        	    	    {
        	    	      CurrentFor.AddStatement(call);
        	    	    }
        	    	  }
        	    	  else
        	    	  {
        	    	    string currentPhrase = paraphrases.Peek();
        	    	    if (currentPhrase == "command")
        	    	    {
        	    	      // Top-level statements are appended in tree order, so the Statements
        	    	      // list keeps the source order of the body.
        	    	      CurrentC.Statements.Add(call);
        	    	    }
        	    	    else if (currentPhrase == "event")
        	    	    {
        	    	      CurrentE.Statements.Add(call);
        	    	    }
        	    	    else if (currentPhrase == "task")
        	    	    {
        	    	      CurrentT.Statements.Add(call);
        	    	    }
        	    	  }
        	    	}

        	    }
        	    break;
        	case 4 :
        	    {
        	    	Match(input,FUNC_BLOCK_NODE,FOLLOW_FUNC_BLOCK_NODE_in_funcBlockExpr933);

        	    	Match(input, TokenTypes.Down, null);
        	    	PushFollow(FOLLOW_eventSignalExpr_in_funcBlockExpr937);
        	    	// Case 4 is an event signal, routed like every other statement.
        	    	sign = eventSignalExpr();
        	    	state._fsp--;
        	    	Match(input, TokenTypes.Up, null);
        	    	{
        	    	  
        	    	  if (statementPhrases.Count > 0)
        	    	  {
        	    	    string currentPhrase = statementPhrases.Peek();
        	    	    if (currentPhrase == "if")
        	    	    {
        	    	      CurrentIf.AddStatement(sign);
        	    	    }
        	    	    else if (currentPhrase == "else")
        	    	    {
        	    	      CurrentElse.AddStatement(sign);
        	    	    }
        	    	    else if (currentPhrase == "while")
        	    	    {
        	    	      CurrentWhile.AddStatement(sign);
        	    	    }
        	    	    else if (currentPhrase == "for")
        	    	    {
        	    	      CurrentFor.AddStatement(sign);
        	    	    }
        	    	  }
        	    	  else
        	    	  {
        	    	    string currentPhrase = paraphrases.Peek();
        	    	    if (currentPhrase == "command")
        	    	    {
        	    	      CurrentC.Statements.Add(sign);
        	    	    }
        	    	    else if (currentPhrase == "event")
        	    	    {
        	    	      CurrentE.Statements.Add(sign);
        	    	    }
        	    	    else if (currentPhrase == "task")
        	    	    {
        	    	      CurrentT.Statements.Add(sign);
        	    	    }
        	    	  }
        	    	}

        	    }
        	    break;
        	case 5 :
        	    {
        	    	Match(input,FUNC_BLOCK_NODE,FOLLOW_FUNC_BLOCK_NODE_in_funcBlockExpr944);

        	    	Match(input, TokenTypes.Down, null);
        	    	PushFollow(FOLLOW_taskPostExpr_in_funcBlockExpr948);
        	    	// Case 5 is a task post, routed the same way.
        	    	post = taskPostExpr();
        	    	state._fsp--;
        	    	Match(input, TokenTypes.Up, null);
        	    	{
        	    	  
        	    	  if (statementPhrases.Count > 0)
        	    	  {
        	    	    string currentPhrase = statementPhrases.Peek();
        	    	    if (currentPhrase == "if")
        	    	    {
        	    	      CurrentIf.AddStatement(post);
        	    	    }
        	    	    else if (currentPhrase == "else")
        	    	    {
        	    	      CurrentElse.AddStatement(post);
        	    	    }
        	    	    else if (currentPhrase == "while")
        	    	    {
        	    	      CurrentWhile.AddStatement(post);
        	    	    }
        	    	    else if (currentPhrase == "for")
        	    	    {
        	    	      CurrentFor.AddStatement(post);
        	    	    }
        	    	  }
        	    	  else
        	    	  {
        	    	    string currentPhrase = paraphrases.Peek();
        	    	    if (currentPhrase == "command")
        	    	    {
        	    	      CurrentC.Statements.Add(post);
        	    	    }
        	    	    else if (currentPhrase == "event")
        	    	    {
        	    	      CurrentE.Statements.Add(post);
        	    	    }
        	    	    else if (currentPhrase == "task")
        	    	    {
        	    	      CurrentT.Statements.Add(post);
        	    	    }
        	    	  }
        	    	}

        	    }
        	    break;
        	case 6 :
        	    {
        	    	Match(input,FUNC_BLOCK_NODE,FOLLOW_FUNC_BLOCK_NODE_in_funcBlockExpr956);

        	    	Match(input, TokenTypes.Down, null);
        	    	PushFollow(FOLLOW_ifExpr_in_funcBlockExpr960);
        	    	// Case 6 parses a whole if statement, including its own body, before routing;
        	    	// for the if to land in its enclosing body, statementPhrases must no longer
        	    	// show its own "if" once ifExpr returns.
        	    	i = ifExpr();
        	    	state._fsp--;
        	    	Match(input, TokenTypes.Up, null);
        	    	{
        	    	  
        	    	  // The check runs after ifExpr has returned, so it sees whatever
        	    	  // statementPhrases holds at that point, not what it held inside the if.
        	    	  if (statementPhrases.Count > 0)
        	    	  {
        	    	    string currentPhrase = statementPhrases.Peek();
        	    	    if (currentPhrase == "if")
        	    	    {
        	    	      CurrentIf.AddStatement(i);
        	    	    }
        	    	    else if (currentPhrase == "else")
        	    	    {
        	    	      CurrentElse.AddStatement(i);
        	    	    }
        	    	    else if (currentPhrase == "while")
        	    	    {
        	    	      CurrentWhile.AddStatement(i);
        	    	    }
        	    	    else if (currentPhrase == "for")
        	    	    {
        	    	      CurrentFor.AddStatement(i);
        	    	    }
        	    	  }
        	    	  else
        	    	  {
        	    	    string currentPhrase = paraphrases.Peek();
        	    	    if (currentPhrase == "command")
        	    	    {
        	    	      CurrentC.Statements.Add(i);
        	    	    }
        	    	    else if (currentPhrase == "event")
        	    	    {
        	    	      CurrentE.Statements.Add(i);
        	    	    }
        	    	    else if (currentPhrase == "task")
        	    	    {
        	    	      CurrentT.Statements.Add(i);
        	    	    }
        	    	  }
        	    	}

        	    }
        	    break;
        	case 7 :
        	    {
        	    	Match(input,FUNC_BLOCK_NODE,FOLLOW_FUNC_BLOCK_NODE_in_funcBlockExpr968);

        	    	Match(input, TokenTypes.Down, null);
        	    	PushFollow(FOLLOW_whileExpr_in_funcBlockExpr972);
        	    	// Case 7 handles a while statement; as with if, routing happens only after the
        	    	// loop body has been parsed.
        	    	w = whileExpr();
        	    	state._fsp--;
        	    	Match(input, TokenTypes.Up, null);
        	    	{
        	    	  
        	    	  if (statementPhrases.Count > 0)
        	    	  {
        	    	    string currentPhrase = statementPhrases.Peek();
        	    	    if (currentPhrase == "if")
        	    	    {
        	    	      CurrentIf.AddStatement(w);
        	    	    }
        	    	    else if (currentPhrase == "else")
        	    	    {
        	    	      CurrentElse.AddStatement(w);
        	    	    }
        	    	    else if (currentPhrase == "while")
        	    	    {
        	    	      CurrentWhile.AddStatement(w);
        	    	    }
        	    	    else if (currentPhrase == "for")
        	    	    {
        	    	      CurrentFor.AddStatement(w);
        	    	    }
        	    	  }
        	    	  else
        	    	  {
        	    	    string currentPhrase = paraphrases.Peek();
        	    	    if (currentPhrase == "command")
        	    	    {
        	    	      CurrentC.Statements.Add(w);
        	    	    }
        	    	    else if (currentPhrase == "event")
        	    	    {
        	    	      CurrentE.Statements.Add(w);
        	    	    }
        	    	    else if (currentPhrase == "task")
        	    	    {
        	    	      CurrentT.Statements.Add(w);
        	    	    }
        	    	  }
        	    	}

        	    }
        	    break;
        	case 8 :
        	    {
        	    	Match(input,FUNC_BLOCK_NODE,FOLLOW_FUNC_BLOCK_NODE_in_funcBlockExpr980);

        	    	Match(input, TokenTypes.Down, null);
        	    	PushFollow(FOLLOW_forExpr_in_funcBlockExpr984);
        	    	// Case 8 handles a for statement with the same parse-then-route order.
        	    	f = forExpr();
        	    	state._fsp--;
        	    	Match(input, TokenTypes.Up, null);
        	    	{
        	    	  
        	    	  if (statementPhrases.Count > 0)
        	    	  {
        	    	    string currentPhrase = statementPhrases.Peek();
        	    	    if (currentPhrase == "if")
        	    	    {
        	    	      CurrentIf.AddStatement(f);
        	    	    }
        	    	    else if (currentPhrase == "else")
        	    	    {
        	    	      CurrentElse.AddStatement(f);
        	    	    }
        	    	    else if (currentPhrase == "while")
        	    	    {
        	    	      CurrentWhile.AddStatement(f);
        	    	    }
        	    	    else if (currentPhrase == "for")
        	    	    {
        	    	      CurrentFor.AddStatement(f);
        	    	    }
        	    	  }
        	    	  else
        	    	  {
        	    	    string currentPhrase = paraphrases.Peek();
        	    	    if (currentPhrase == "command")
        	    	    {
        	    	      CurrentC.Statements.Add(f);
        	    	    }
        	    	    else if (currentPhrase == "event")
        	    	    {
        	    	      CurrentE.Statements.Add(f);
        	    	    }
        	    	    else if (currentPhrase == "task")
        	    	    {
        	    	      CurrentT.Statements.Add(f);
        	    	    }
        	    	  }
        	    	}

        	    }
        	    break;

        }
      }
      catch (RecognitionException e)
      {
        // Tree-matching failures in any case are rethrown as NCParsingException with FileName,
        // after formatting with tokenNames.
        String msg = GetErrorMessage(e, tokenNames);
        throw new NCParsingException(msg, FileName);

      }
      // The rule produces no value; its only effect is on the current bodies and objects.
      return ;
    }
    // $ANTLR end "funcBlockExpr"
}
}
