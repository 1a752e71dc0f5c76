/*
 * Walks the statement subtrees of the component's syntax tree and turns each one into a statement
 * object: call, signal, post, if/else, while and for, including the for loop's pre-part and
 * post-part. Each rule matches its root node, steps into the children with Down, reads them in a
 * fixed order, and leaves with Up. Block rules keep shared state. They push a phrase onto
 * statementPhrases and put a fresh object into CurrentIf, CurrentElse, CurrentWhile or CurrentFor.
 * They save the outer object and restore it after the closing Up, so a nested block gets its own
 * object. Bodies are walked through funcBlockExpr, whose results are not kept here. Any
 * RecognitionException becomes an NCParsingException that carries FileName.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using OBLAVIK.NC.LTS.Parser;
using OBLAVIK.NC.LTS.NCException;
using OBLAVIK.NC.LTS.Parser.NCExpressions;

using Antlr.Runtime;
using Antlr.Runtime.Tree;

namespace OBLAVIK.NC.LTS.Parser
{
public partial class NCCompTreeWalker : Antlr.Runtime.Tree.TreeParser {

/// <summary>
/// Matches a COMMAND_CALL_NODE with two VAR children and an optional VALUE_LIST_NODE, then returns
/// what CheckCallStatement gives back for the filled statement. Example: the children "Radio" and
/// "send" give InterfaceName "Radio" and CommandName "send".
/// </summary>
public OBLAVIK.NC.LTS.Parser.CallStatement  commandCallExpr() {
OBLAVIK.NC.LTS.Parser.CallStatement s = new OBLAVIK.NC.LTS.Parser.CallStatement();

	CommonTree i = null;
	CommonTree n = null;
	List<OBLAVIK.NC.LTS.Parser.NCExpressions.NCExpression> instanceValueList = null;
	
	try {
		// While backtracking, a rule that was already tried at this input position is skipped, and
		// the fresh, empty statement is returned without consuming any nodes.
		if ( (state.backtracking > 0) && AlreadyParsedRule(input, TASK_NODE) ) { return s; }

		Match(input,COMMAND_CALL_NODE,FOLLOW_COMMAND_CALL_NODE_in_commandCallExpr1011); 

		// Down enters the child list of the matched node. The Up below must balance it, or the
		// next rule starts inside this subtree.
		Match(input, TokenTypes.Down, null); 
		// Child order matters: the first VAR is read as the interface name and the second as the
		// command name.
		i=(CommonTree)Match(input,VAR,FOLLOW_VAR_in_commandCallExpr1015); 
		n=(CommonTree)Match(input,VAR,FOLLOW_VAR_in_commandCallExpr1019); 
		int alt9=2;
		// Arguments are optional and are taken only when the next node is VALUE_LIST_NODE.
		// Otherwise ValueList keeps whatever the new CallStatement started with.
		int LA9_0 = input.LA(1);
		if ( (LA9_0 == VALUE_LIST_NODE) )
		{
			alt9 = 1;
		}
		switch (alt9) 
		{
		case 1 :
			{
			// PushFollow before a subrule and state._fsp-- after it keep the follow-set stack
			// balanced. Dropping the decrement leaves stale entries for later error reporting.
			PushFollow(FOLLOW_valueListExpr_in_commandCallExpr1024);
			instanceValueList = valueListExpr();
			state._fsp--;

			s.ValueList = instanceValueList;
			}
			break;

		}

		Match(input, TokenTypes.Up, null); 

		s.InterfaceName = i.Text;
				s.CommandName = n.Text;
				// The checked result replaces s, so the caller receives the object that
				// CheckCallStatement returns, not necessarily the one built above.
				s = CheckCallStatement(s);
	}

	catch (RecognitionException re) {
		// There is no recovery. The first mismatch stops the walk and is rethrown with the file
		// name attached.
		string errorMsg = GetErrorMessage(re, tokenNames);
		throw new NCParsingException(errorMsg, FileName);
	}
	return s;
}


/// <summary>
/// Same shape as commandCallExpr: interface VAR, event VAR, optional value list. The second name
/// goes to EventName, and the result passes through CheckSignalStatement.
/// </summary>
public OBLAVIK.NC.LTS.Parser.SignalStatement  eventSignalExpr() {
OBLAVIK.NC.LTS.Parser.SignalStatement s = new OBLAVIK.NC.LTS.Parser.SignalStatement();

	CommonTree i = null;
	CommonTree n = null;
	List<OBLAVIK.NC.LTS.Parser.NCExpressions.NCExpression> instanceValueList = null;
	
	try {
		if ( (state.backtracking > 0) && AlreadyParsedRule(input, TASK_DECLAR_NODE) ) { return s; }

		Match(input,EVENT_SIGNAL_NODE,FOLLOW_EVENT_SIGNAL_NODE_in_eventSignalExpr1050); 

		Match(input, TokenTypes.Down, null); 
		i=(CommonTree)Match(input,VAR,FOLLOW_VAR_in_eventSignalExpr1054); 
		n=(CommonTree)Match(input,VAR,FOLLOW_VAR_in_eventSignalExpr1058); 
		int alt11=2;
		int LA11_0 = input.LA(1);
		if ( (LA11_0 == VALUE_LIST_NODE) )
		{
			alt11 = 1;
		}
		switch (alt11) 
		{
		case 1 :
			{
			PushFollow(FOLLOW_valueListExpr_in_eventSignalExpr1063);
			instanceValueList = valueListExpr();
			state._fsp--;

			s.ValueList = instanceValueList;
			}
			break;

		}

		Match(input, TokenTypes.Up, null); 

		s.InterfaceName = i.Text;
				s.EventName = n.Text;
				s = CheckSignalStatement(s);
	}

	catch (RecognitionException re) {
		string errorMsg = GetErrorMessage(re, tokenNames);
		throw new NCParsingException(errorMsg, FileName);
	}
	return s;
}


/// <summary>
/// Matches a TASK_POST_NODE with a single VAR child naming the task to post, and checks that the
/// name is known to Comp.
/// </summary>
public OBLAVIK.NC.LTS.Parser.PostStatement  taskPostExpr() {
OBLAVIK.NC.LTS.Parser.PostStatement p = new OBLAVIK.NC.LTS.Parser.PostStatement();

	CommonTree t = null;
	
	try {
		if ( (state.backtracking > 0) && AlreadyParsedRule(input, FUNC_BLOCK_NODE) ) { return p; }

		{
		Match(input,TASK_POST_NODE,FOLLOW_TASK_POST_NODE_in_taskPostExpr1085); 

		Match(input, TokenTypes.Down, null); 
		t=(CommonTree)Match(input,VAR,FOLLOW_VAR_in_taskPostExpr1089); 

		Match(input, TokenTypes.Up, null); 

		// A name passes if either HasTask or HasTaskDef knows it. Only when both return false is
		// TaskNotDeclaredException thrown, and this happens before TaskName is set.
		if (!Comp.HasTask(t.Text) && !Comp.HasTaskDef(t.Text))
				{
					throw new TaskNotDeclaredException(t.Text, FileName);
				}
				p.TaskName = t.Text;
			
		}

	}

	catch (RecognitionException re) {
		string errorMsg = GetErrorMessage(re, tokenNames);
		throw new NCParsingException(errorMsg, FileName);
	}
	return p;
}


/// <summary>
/// Builds an IfStatement from either the short form (condition, one block, optional else) or the
/// long form (condition, one or more blocks, optional else).
/// </summary>
public OBLAVIK.NC.LTS.Parser.IfStatement  ifExpr() {
OBLAVIK.NC.LTS.Parser.IfStatement s = new OBLAVIK.NC.LTS.Parser.IfStatement();

	OBLAVIK.NC.LTS.Parser.NCExpressions.NCExpression instanceCondition = null;
	OBLAVIK.NC.LTS.Parser.ElseStatement instanceElseStatements = null;
	OBLAVIK.NC.LTS.Parser.NCExpressions.NCExpression instanceFirst = null;
	OBLAVIK.NC.LTS.Parser.ElseStatement instanceFirstElse = null;
 // Saving the outer CurrentIf lets a nested if inside the body take over CurrentIf and give it
 // back. The SetCondition and SetElseStatements calls below therefore always reach this level's
 // object.
 statementPhrases.Push("if"); OBLAVIK.NC.LTS.Parser.IfStatement outerIf = CurrentIf; CurrentIf = new OBLAVIK.NC.LTS.Parser.IfStatement();
	
	try {
		if ( (state.backtracking > 0) && AlreadyParsedRule(input, COMMAND_CALL_NODE) ) { return s; }

		int alt18=2;
		int LA18_0 = input.LA(1);
		// The root node type chooses the form. Any other node raises NoViableAltException, which
		// the catch turns into NCParsingException.
		if ( (LA18_0 == IF_EXPR_SHORT_NODE) )
		{
			alt18 = 1;
		}
		else if ( (LA18_0 == IF_EXPR_LONG_NODE) )
		{
			alt18 = 2;
		}
		else 
		{
			NoViableAltException nvae_d18s0 =
				new NoViableAltException("", U32_NODE, 0, input);

			throw nvae_d18s0;
		}
		switch (alt18) 
		{
		case 1 :
			{
			Match(input,IF_EXPR_SHORT_NODE,FOLLOW_IF_EXPR_SHORT_NODE_in_ifExpr1118); 

			Match(input, TokenTypes.Down, null); 
			PushFollow(FOLLOW_mathExpr_in_ifExpr1123);
			// The condition is stored before the body is walked, so anything reached through
			// funcBlockExpr already sees CurrentIf with its condition set.
			instanceCondition = mathExpr();
			state._fsp--;

			CurrentIf.SetCondition(instanceCondition);
			PushFollow(FOLLOW_funcBlockExpr_in_ifExpr1137);
			funcBlockExpr();
			state._fsp--;

			int alt16=2;
			int LA16_0 = input.LA(1);
			// The else branch is detected by a range test from ELSE_EXPR_SHORT_NODE to
			// ELSE_EXPR_LONG_NODE. This covers both else forms and relies on their token numbers
			// lying between those two bounds.
			if ( ((LA16_0 >= ELSE_EXPR_SHORT_NODE && LA16_0 <= ELSE_EXPR_LONG_NODE)) )
			{
				alt16 = 1;
			}
			switch (alt16) 
			{
			case 1 :
				{
				PushFollow(FOLLOW_elseExpr_in_ifExpr1152);
				instanceElseStatements = elseExpr();
				state._fsp--;

				CurrentIf.SetElseStatements(instanceElseStatements);
				}
				break;

			}

			Match(input, TokenTypes.Up, null); 

			// Only on this success path is the filled CurrentIf returned, the outer one restored
			// and the "if" phrase popped.
			s = CurrentIf; CurrentIf = outerIf;
					statementPhrases.Pop();
				
			}
			break;
		case 2 :
			{
			Match(input,IF_EXPR_LONG_NODE,FOLLOW_IF_EXPR_LONG_NODE_in_ifExpr1163); 

			Match(input, TokenTypes.Down, null); 
			PushFollow(FOLLOW_mathExpr_in_ifExpr1168);
			instanceFirst = mathExpr();
			state._fsp--;

			CurrentIf.SetCondition(instanceFirst);
			// cnt17 counts the body blocks. The loop stops at the first child that is not
			// FUNC_BLOCK_NODE, and zero blocks raise EarlyExitException. Example: three blocks run
			// the loop three times, and on the fourth pass cnt17 is 3, so it breaks.
			int cnt17=0;
			do 
			{
				int alt17=2;
				int LA17_0 = input.LA(1);
				if ( (LA17_0 == FUNC_BLOCK_NODE) )
				{
					alt17 = 1;
				}

				if ( alt17 == 1 )
				{
					PushFollow(FOLLOW_funcBlockExpr_in_ifExpr1179);
					funcBlockExpr();
					state._fsp--;
				}
				else
				{
					if ( cnt17 >= 1 )
						break;

					EarlyExitException eee17 =
						new EarlyExitException(U8_NODE, input);

					throw eee17;
				}
				cnt17++;
			} while (true);

			int alt19=2;
			int LA19_0 = input.LA(1);
			if ( ((LA19_0 >= ELSE_EXPR_SHORT_NODE && LA19_0 <= ELSE_EXPR_LONG_NODE)) )
			{
				alt19 = 1;
			}
			switch (alt19) 
			{
			case 1 :
				{
				PushFollow(FOLLOW_elseExpr_in_ifExpr1192);
				instanceFirstElse = elseExpr();
				state._fsp--;

				CurrentIf.SetElseStatements(instanceFirstElse);
				}
				break;

			}

			Match(input, TokenTypes.Up, null); 

			s = CurrentIf; CurrentIf = outerIf;
					statementPhrases.Pop();
				
			}
			break;

		}
	}

	catch (RecognitionException re) {
		string errorMsg = GetErrorMessage(re, tokenNames);
		throw new NCParsingException(errorMsg, FileName);
	}
	return s;
}


/// <summary>
/// Builds an ElseStatement from a short form with exactly one block or a long form with one or more
/// blocks. It returns CurrentElse, the object that was active while the body was walked.
/// </summary>
public OBLAVIK.NC.LTS.Parser.ElseStatement  elseExpr() {
OBLAVIK.NC.LTS.Parser.ElseStatement s = new OBLAVIK.NC.LTS.Parser.ElseStatement();
 // As in ifExpr, the outer CurrentElse is saved, so a nested else inside this body does not
 // overwrite the one being returned here.
 statementPhrases.Push("else"); OBLAVIK.NC.LTS.Parser.ElseStatement outerElse = CurrentElse; CurrentElse = new OBLAVIK.NC.LTS.Parser.ElseStatement(); 
	try {
		if ( (state.backtracking > 0) && AlreadyParsedRule(input, EVENT_SIGNAL_NODE) ) { return s; }

		int alt21=2;
		int LA21_0 = input.LA(1);
		if ( (LA21_0 == ELSE_EXPR_SHORT_NODE) )
		{
			alt21 = 1;
		}
		else if ( (LA21_0 == ELSE_EXPR_LONG_NODE) )
		{
			alt21 = 2;
		}
		else 
		{
			NoViableAltException nvae_d21s0 =
				new NoViableAltException("", TYPEDEF_NODE, 0, input);

			throw nvae_d21s0;
		}
		switch (alt21) 
		{
		case 1 :
			{
			Match(input,ELSE_EXPR_SHORT_NODE,FOLLOW_ELSE_EXPR_SHORT_NODE_in_elseExpr1220); 

			Match(input, TokenTypes.Down, null); 
			PushFollow(FOLLOW_funcBlockExpr_in_elseExpr1223);
			funcBlockExpr();
			state._fsp--;

			Match(input, TokenTypes.Up, null); 

			s = CurrentElse; CurrentElse = outerElse;
					statementPhrases.Pop();
				
			}
			break;
		case 2 :
			{
			Match(input,ELSE_EXPR_LONG_NODE,FOLLOW_ELSE_EXPR_LONG_NODE_in_elseExpr1231); 

			Match(input, TokenTypes.Down, null); 
			// At least one FUNC_BLOCK_NODE is required. cnt20 still being zero at the first
			// non-block child raises EarlyExitException.
			int cnt20=0;
			do 
			{
				int alt20=2;
				int LA20_0 = input.LA(1);
				if ( (LA20_0 == FUNC_BLOCK_NODE) )
				{
					alt20 = 1;
				}

				if ( alt20 == 1 )
				{
					PushFollow(FOLLOW_funcBlockExpr_in_elseExpr1234);
					funcBlockExpr();
					state._fsp--;
				}
				else
				{
					if ( cnt20 >= 1 )
						break;

					EarlyExitException eee20 =
						new EarlyExitException(ERRORT_NODE, input);

					throw eee20;
				}
				cnt20++;
			} while (true);

			Match(input, TokenTypes.Up, null); 

			// Restores the outer else and pops "else" only after the closing Up has matched.
			s = CurrentElse; CurrentElse = outerElse;
					statementPhrases.Pop();	
				
			}
			break;

		}
	}

	catch (RecognitionException re) {
		string errorMsg = GetErrorMessage(re, tokenNames);
		throw new NCParsingException(errorMsg, FileName);
	}
	return s;
}


/// <summary>
/// Builds a WhileStatement. Both forms start with a condition; the short form has one body block,
/// the long form one or more.
/// </summary>
public OBLAVIK.NC.LTS.Parser.WhileStatement  whileExpr() {
OBLAVIK.NC.LTS.Parser.WhileStatement s = new OBLAVIK.NC.LTS.Parser.WhileStatement();

	OBLAVIK.NC.LTS.Parser.NCExpressions.NCExpression instanceWhileCon = null;
	OBLAVIK.NC.LTS.Parser.NCExpressions.NCExpression instanceCon = null;
 // Pushes "while" and swaps in a fresh CurrentWhile, keeping the outer loop's object to restore
 // when this loop finishes.
 statementPhrases.Push("while"); OBLAVIK.NC.LTS.Parser.WhileStatement outerWhile = CurrentWhile; CurrentWhile = new OBLAVIK.NC.LTS.Parser.WhileStatement(); 
	
	try {
		if ( (state.backtracking > 0) && AlreadyParsedRule(input, TASK_POST_NODE) ) { return s; }

		int alt23=2;
		int LA23_0 = input.LA(1);
		if ( (LA23_0 == WHILE_EXPR_SHORT_NODE) )
		{
			alt23 = 1;
		}
		else if ( (LA23_0 == WHILE_EXPR_LONG_NODE) )
		{
			alt23 = 2;
		}
		else 
		{
			NoViableAltException nvae_d23s0 =
				new NoViableAltException("", BOOL_NODE, 0, input);

			throw nvae_d23s0;
		}
		switch (alt23) 
		{
		case 1 :
			{
			Match(input,WHILE_EXPR_SHORT_NODE,FOLLOW_WHILE_EXPR_SHORT_NODE_in_whileExpr1262); 

			Match(input, TokenTypes.Down, null); 
			PushFollow(FOLLOW_mathExpr_in_whileExpr1267);
			instanceWhileCon = mathExpr();
			state._fsp--;
			// The condition is set before the body is walked, matching the order used by ifExpr.
			CurrentWhile.SetCondition(instanceWhileCon);
			PushFollow(FOLLOW_funcBlockExpr_in_whileExpr1271);
			funcBlockExpr();
			state._fsp--;

			Match(input, TokenTypes.Up, null); 

			s = CurrentWhile; CurrentWhile = outerWhile;
					statementPhrases.Pop();
				
			}
			break;
		case 2 :
			{
			Match(input,WHILE_EXPR_LONG_NODE,FOLLOW_WHILE_EXPR_LONG_NODE_in_whileExpr1279); 

			Match(input, TokenTypes.Down, null); 
			PushFollow(FOLLOW_mathExpr_in_whileExpr1285);
			instanceCon = mathExpr();
			state._fsp--;
			CurrentWhile.SetCondition(instanceCon);
			// The long form accepts any number of blocks from one up, with the same early-exit
			// rule as the if and else loops.
			int cnt22=0;
			do 
			{
				int alt22=2;
				int LA22_0 = input.LA(1);
				if ( (LA22_0 == FUNC_BLOCK_NODE) )
				{
					alt22 = 1;
				}

				if ( alt22 == 1 )
				{
					PushFollow(FOLLOW_funcBlockExpr_in_whileExpr1290);
					funcBlockExpr();
					state._fsp--;
				}
				else
				{
					if ( cnt22 >= 1 )
						break;

					EarlyExitException eee22 =
						new EarlyExitException(MSG_NODE, input);

					throw eee22;
				}
				cnt22++;
			} while (true);

			Match(input, TokenTypes.Up, null); 

			s = CurrentWhile; CurrentWhile = outerWhile;
					statementPhrases.Pop();
				
			}
			break;

		}
	}

	catch (RecognitionException re) {
		string errorMsg = GetErrorMessage(re, tokenNames);
		throw new NCParsingException(errorMsg, FileName);
	}
	return s;
}


/// <summary>
/// Builds a ForStatement. The children are read in a fixed order: optional pre-part, optional
/// condition, optional post list, then the body. The tree must follow that order, because each
/// optional part is tested only once, at its own position.
/// </summary>
public OBLAVIK.NC.LTS.Parser.ForStatement  forExpr() {
OBLAVIK.NC.LTS.Parser.ForStatement s = new OBLAVIK.NC.LTS.Parser.ForStatement();

	OBLAVIK.NC.LTS.Parser.NCExpressions.NCExpression instanceCondition = null;
	List<OBLAVIK.NC.LTS.Parser.Statement> instanceStatements = null;
	OBLAVIK.NC.LTS.Parser.NCExpressions.NCExpression instanceCon = null;
	List<OBLAVIK.NC.LTS.Parser.Statement> instancesStatements = null;
 // Pushes "for" and installs a fresh CurrentFor. forPreListExpr writes into CurrentFor directly,
 // so it must be set before that rule runs.
 statementPhrases.Push("for"); OBLAVIK.NC.LTS.Parser.ForStatement outerFor = CurrentFor; CurrentFor = new OBLAVIK.NC.LTS.Parser.ForStatement(); 
	
	try {
		if ( (state.backtracking > 0) && AlreadyParsedRule(input, ARGUMENT_LIST_NODE) ) { return s; }

		int alt27=2;
		int LA27_0 = input.LA(1);
		if ( (LA27_0 == FOR_EXPR_SHORT_NODE) )
		{
			alt27 = 1;
		}
		else if ( (LA27_0 == FOR_EXPR_LONG_NODE) )
		{
			alt27 = 2;
		}
		else 
		{
			NoViableAltException nvae_d27s0 =
				new NoViableAltException("", WHILE_EXPR_LONG_NODE, 0, input);

			throw nvae_d27s0;
		}
		switch (alt27) 
		{
		case 1 :
			{
			Match(input,FOR_EXPR_SHORT_NODE,FOLLOW_FOR_EXPR_SHORT_NODE_in_forExpr1318); 

			Match(input, TokenTypes.Down, null); 
			int alt24=2;
			int LA24_0 = input.LA(1);
			// The pre-part is present only when the next node is a variable declaration or a
			// pre-assignment list. forPreListExpr stores it into CurrentFor itself, so nothing is
			// kept here.
			if ( (LA24_0 == VAR_DECLAR_NODE || LA24_0 == FOR_PRE_ASSIGN_LIST_NODE) )
			{
				alt24 = 1;
			}
			switch (alt24) 
			{
			case 1 :
				{
				PushFollow(FOLLOW_forPreListExpr_in_forExpr1321);
				forPreListExpr();
				state._fsp--;

				}
				break;

			}

			int alt25=2;
			int LA25_0 = input.LA(1);
			// The condition is walked only when the next node is in the fixed token set that this
			// walker takes as the start of a mathExpr. Without it, CurrentFor receives no
			// condition.
			if ( ((LA25_0 >= T__90 && LA25_0 <= T__99) || LA25_0 == 28 || LA25_0 == 30 || LA25_0 == 57 || LA25_0 == 71 || LA25_0 == 73) )
			{
				alt25 = 1;
			}
			switch (alt25) 
			{
			case 1 :
				{
				PushFollow(FOLLOW_mathExpr_in_forExpr1337);
				instanceCondition = mathExpr();
				state._fsp--;

				CurrentFor.SetCondition(instanceCondition);
				}
				break;

			}

			int alt26=2;
			int LA26_0 = input.LA(1);
			// The post list is optional. When present, its statements are handed to
			// SetPostStatements.
			if ( (LA26_0 == FOR_POST_LIST_NODE) )
			{
				alt26 = 1;
			}
			switch (alt26) 
			{
			case 1 :
				{
				PushFollow(FOLLOW_forPostListExpr_in_forExpr1354);
				instanceStatements = forPostListExpr();
				state._fsp--;

				CurrentFor.SetPostStatements(instanceStatements);
				}
				break;

			}

			// The short form ends with exactly one body block before the closing Up.
			PushFollow(FOLLOW_funcBlockExpr_in_forExpr1368);
			funcBlockExpr();
			state._fsp--;

			Match(input, TokenTypes.Up, null); 

			s = CurrentFor; CurrentFor = outerFor;
					statementPhrases.Pop();
				
			}
			break;
		case 2 :
			{
			Match(input,FOR_EXPR_LONG_NODE,FOLLOW_FOR_EXPR_LONG_NODE_in_forExpr1376); 

			Match(input, TokenTypes.Down, null); 
			int alt28=2;
			int LA28_0 = input.LA(1);
			if ( (LA28_0 == VAR_DECLAR_NODE || LA28_0 == FOR_PRE_ASSIGN_LIST_NODE) )
			{
				alt28 = 1;
			}
			switch (alt28) 
			{
			case 1 :
				{
				PushFollow(FOLLOW_forPreListExpr_in_forExpr1379);
				forPreListExpr();
				state._fsp--;

				}
				break;

			}

			int alt29=2;
			int LA29_0 = input.LA(1);
			if ( ((LA29_0 >= T__90 && LA29_0 <= T__99) || LA29_0 == 28 || LA29_0 == 30 || LA29_0 == 57 || LA29_0 == 71 || LA29_0 == 73) )
			{
				alt29 = 1;
			}
			switch (alt29) 
			{
			case 1 :
				{
				PushFollow(FOLLOW_mathExpr_in_forExpr1392);
				instanceCon = mathExpr();
				state._fsp--;

				CurrentFor.SetCondition(instanceCon);
				}
				break;

			}

			int alt30=2;
			int LA30_0 = input.LA(1);
			if ( (LA30_0 == FOR_POST_LIST_NODE) )
			{
				alt30 = 1;
			}
			switch (alt30) 
			{
			case 1 :
				{
				PushFollow(FOLLOW_forPostListExpr_in_forExpr1406);
				instancesStatements = forPostListExpr();
				state._fsp--;

				CurrentFor.SetPostStatements(instancesStatements);
				}
				break;

			}

			// In the long form the body is one or more FUNC_BLOCK_NODE children, and none raises
			// EarlyExitException.
			int cnt31=0;
			do 
			{
				int alt31=2;
				int LA31_0 = input.LA(1);
				if ( (LA31_0 == FUNC_BLOCK_NODE) )
				{
					alt31 = 1;
				}

				if ( alt31 == 1 )
				{
					PushFollow(FOLLOW_funcBlockExpr_in_forExpr1417);
					funcBlockExpr();
					state._fsp--;
				}
				else
				{
					if ( cnt31 >= 1 )
						break;

					EarlyExitException eee31 =
						new EarlyExitException(WHILE_EXPR_SHORT_NODE, input);

					throw eee31;
				}
				cnt31++;
			} while (true);

			Match(input, TokenTypes.Up, null); 

			s = CurrentFor; CurrentFor = outerFor;
					statementPhrases.Pop();
				
			}
			break;

		}
	}

	catch (RecognitionException re) {
		string errorMsg = GetErrorMessage(re, tokenNames);
		throw new NCParsingException(errorMsg, FileName);
	}
	return s;
}


/// <summary>
/// Fills the pre-part of the enclosing CurrentFor in one of two ways. A variable declaration gives
/// a dictionary for SetPreVars. An assignment list gives the CurrentPreFor list for
/// SetPreStatements.
/// </summary>
public void  forPreListExpr() {

	Dictionary<string, NCVariable> instanceVar = null;
	
	try {
		if ( (state.backtracking > 0) && AlreadyParsedRule(input, ARGUMENT_NODE) ) { return ; }

		int alt32=2;
		int LA32_0 = input.LA(1);
		if ( (LA32_0 == VAR_DECLAR_NODE) )
		{
			alt32 = 1;
		}
		else if ( (LA32_0 == FOR_PRE_ASSIGN_LIST_NODE) )
		{
			alt32 = 2;
		}
		else 
		{
			NoViableAltException nvae_d32s0 =
				new NoViableAltException("", FOR_EXPR_SHORT_NODE, 0, input);

			throw nvae_d32s0;
		}
		switch (alt32) 
		{
		case 1 :
			{
			PushFollow(FOLLOW_varDeclarationExpr_in_forPreListExpr1435);
			instanceVar = varDeclarationExpr();
			state._fsp--;

			CurrentFor.SetPreVars(instanceVar);
			}
			break;
		case 2 :
			{
			PushFollow(FOLLOW_forPreAssignExpr_in_forPreListExpr1441);
			forPreAssignExpr();
			state._fsp--;

			// CurrentPreFor is the list that forPreAssignExpr has just created. This method adds
			// nothing to it, so its contents are only what is added during the walk of the
			// assignments while "prefor" is on the phrase stack.
			CurrentFor.SetPreStatements(CurrentPreFor);
			}
			break;

		}
	}

	catch (RecognitionException re) {
		string errorMsg = GetErrorMessage(re, tokenNames);
		throw new NCParsingException(errorMsg, FileName);
	}
	return ;
}


/// <summary>
/// Each call replaces CurrentPreFor with a new empty list, so a previous for loop's pre-statements
/// are never carried over. It then walks one or more VAR_ASSIGN_NODE children.
/// </summary>
public void  forPreAssignExpr() {
 statementPhrases.Push("prefor"); CurrentPreFor = new List<Statement>(); 
	
	try {
		if ( (state.backtracking > 0) && AlreadyParsedRule(input, VALUE_LIST_NODE) ) { return ; }

		{
		Match(input,FOR_PRE_ASSIGN_LIST_NODE,FOLLOW_FOR_PRE_ASSIGN_LIST_NODE_in_forPreAssignExpr1463); 

		Match(input, TokenTypes.Down, null); 
		int cnt33=0;
		do 
		{
			int alt33=2;
			int LA33_0 = input.LA(1);
			if ( (LA33_0 == VAR_ASSIGN_NODE) )
			{
				alt33 = 1;
			}

			if ( alt33 == 1 )
			{
				PushFollow(FOLLOW_varAssignExpr_in_forPreAssignExpr1466);
				varAssignExpr();
				state._fsp--;
			}
			else
			{
				if ( cnt33 >= 1 )
					break;

				EarlyExitException eee33 =
					new EarlyExitException(FOR_EXPR_LONG_NODE, input);

				throw eee33;
			}
			cnt33++;
		} while (true);

		Match(input, TokenTypes.Up, null); 

		// "prefor" is popped only after all assignments and the closing Up have matched.
		statementPhrases.Pop();
		}

	}

	catch (RecognitionException re) {
		string errorMsg = GetErrorMessage(re, tokenNames);
		throw new NCParsingException(errorMsg, FileName);
	}
	return ;
}


/// <summary>
/// Walks one or more FOR_POST_NODE children. It collects the non-null statements into a fresh
/// CurrentPostFor and returns that list.
/// </summary>
public List<OBLAVIK.NC.LTS.Parser.Statement>  forPostListExpr() {
	List<OBLAVIK.NC.LTS.Parser.Statement> list = new List<OBLAVIK.NC.LTS.Parser.Statement>();

	OBLAVIK.NC.LTS.Parser.Statement instanceS = null;
 // The phrase "postfor" stays on the stack while each post statement is walked.
 statementPhrases.Push("postfor"); CurrentPostFor = new List<OBLAVIK.NC.LTS.Parser.Statement>(); 
	
	try {
		if ( (state.backtracking > 0) && AlreadyParsedRule(input, MATH_EXPR_NODE) ) { return list; }

		{
		Match(input,FOR_POST_LIST_NODE,FOLLOW_FOR_POST_LIST_NODE_in_forPostListExpr1495); 

		Match(input, TokenTypes.Down, null); 
		int cnt34=0;
		do 
		{
			int alt34=2;
			int LA34_0 = input.LA(1);
			if ( (LA34_0 == FOR_POST_NODE) )
			{
				alt34 = 1;
			}

			if ( alt34 == 1 )
			{
				PushFollow(FOLLOW_forPostExpr_in_forPostListExpr1500);
				instanceS = forPostExpr();
				state._fsp--;

				// Null results are skipped. Example: three post nodes where the second returns
				// null give a list of two statements, in their original order.
				if(instanceS != null) CurrentPostFor.Add(instanceS);
			}
			else
			{
				if ( cnt34 >= 1 )
					break;

				EarlyExitException eee34 =
					new EarlyExitException(FOR_POST_LIST_NODE, input);

				throw eee34;
			}
			cnt34++;
		} while (true);

		Match(input, TokenTypes.Up, null); 

		// list now refers to the same List object as CurrentPostFor, so the caller and the field
		// share it.
		list = CurrentPostFor;
				statementPhrases.Pop();
			
		}

	}

	catch (RecognitionException re) {
		string errorMsg = GetErrorMessage(re, tokenNames);
		throw new NCParsingException(errorMsg, FileName);
	}
	return list;
}

}
}
