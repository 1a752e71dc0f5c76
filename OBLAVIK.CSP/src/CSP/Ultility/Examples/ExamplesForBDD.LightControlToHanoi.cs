/*
 * Builds the source text of several process-algebra models as strings, one static method per
 * model, each appending lines to a fresh StringBuilder and returning the result. The methods share
 * no state, so they can be called in any order and repeatedly. The integer arguments are pasted
 * into #define lines that size channels, page counts or disk counts. The Hanoi generator relies on
 * two private helpers that unroll the initial stacking of disks and the goal condition into
 * explicit per-index terms, because the model text spells out every disk. Each text ends with
 * #assert lines naming the properties to check.
 */
using System;
using System.Text;

namespace OBLAVIK.CSP.Ultility.Examples
{
	public partial class ExamplesForBDD
	{
		/// <summary>
		/// Takes no input and returns the same text on every call. The light state is described by
		/// two variables: TurningOn sets on and dim to 100, TurningOff clears both, and DimChange
		/// only changes dim while on is true.
		/// </summary>
		public static string LightControlSystem()
		{	
			StringBuilder builder = new StringBuilder();
			
			builder.AppendLine("//Light Control System");
			builder.AppendLine("");
			builder.AppendLine("var dim : {0..100};");
			builder.AppendLine("var on = false;");
			// Channels declared with capacity 0 serve as synchronous handshakes between the
			// processes.
			builder.AppendLine("channel button 0;");
			builder.AppendLine("channel dimmer 0;");
			builder.AppendLine("channel motion 0;");
			builder.AppendLine("");
			builder.AppendLine("//the button class");
			builder.AppendLine("TurningOn = turnOn{on=true;dim=100} -> Skip;");
			builder.AppendLine("TurningOff = turnOff{on=false;dim=0} -> Skip;");
			builder.AppendLine("");
			builder.AppendLine("//the light class");
			// The button press toggles on dim rather than on: a dim of 0 counts as off and turns
			// the light on, and any other value turns it off.
			builder.AppendLine("ButtonPushing = button?1 ->");
			builder.AppendLine("       if (dim == 0) {");
			builder.AppendLine("               TurningOn");
			builder.AppendLine("       }");
			builder.AppendLine("       else {");
			builder.AppendLine("               TurningOff");
			builder.AppendLine("       };");
			builder.AppendLine("");
			// Dimmer values received while the light is off are consumed and discarded, so a
			// sender on dimmer does not wait for the light to be on.
			builder.AppendLine("DimChange = dimmer?n ->");
			builder.AppendLine("       if (on) {");
			builder.AppendLine("               setdim{dim = n} -> Skip");
			builder.AppendLine("       }");
			builder.AppendLine("       else {");
			builder.AppendLine("               Skip");
			builder.AppendLine("       };");
			builder.AppendLine("");
			builder.AppendLine("ControlledLight = (ButtonPushing [] DimChange); ControlledLight;");
			builder.AppendLine("");
			builder.AppendLine("//the motion detector");
			// The detector has two states and reports on motion only when the state changes: a
			// move while NoUser sends motion!1, and a nomove while User sends motion!0. Repeated
			// readings just wait one time unit.
			builder.AppendLine("NoUser = move -> motion!1 -> User [] nomove -> Wait[1]; NoUser;");
			builder.AppendLine("User = nomove -> motion!0 -> NoUser [] move -> Wait[1]; User;");
			builder.AppendLine("MotionDetector = NoUser;");
			builder.AppendLine("");
			builder.AppendLine("//the room controller");
			// The controller starts in Off, which sends dimmer!0 before waiting in Ready. On
			// motion it presses the button, then adjusts the dimmer to 50 until motion stops.
			// After that it waits up to 20 time units for motion to return before switching off.
			builder.AppendLine("Ready = motion?1 -> button!1 -> On;");
			builder.AppendLine("Regular = adjust -> dimmer!50 -> Regular;");
			builder.AppendLine("On = Regular interrupt motion?0 -> OnAgain;");
			builder.AppendLine("OnAgain = (motion?1 -> On) timeout[20] Off;");
			builder.AppendLine("Off = dimmer!0 -> Ready;");
			builder.AppendLine("Controller = Off;");
			builder.AppendLine("");
			builder.AppendLine("//the system");
			// The three components are interleaved and meet only through the shared channels and
			// variables.
			builder.AppendLine("System = MotionDetector ||| ControlledLight ||| Controller;");
			builder.AppendLine("");
			builder.AppendLine("#assert System deadlockfree;");
			builder.AppendLine("#assert System divergencefree;");
			builder.AppendLine("");
			// inv holds when on coincides with a positive dim, or when off coincides with a zero
			// dim. The following assertion asks that it hold in every reachable state.
			builder.AppendLine("#define inv ((on && dim > 0) || (!on && dim == 0));");
			builder.AppendLine("#assert System |= []inv;");
			builder.AppendLine("");
			// Requires that every turnOn is eventually followed by a turnOff.
			builder.AppendLine("#assert System |= [](turnOn -> <> turnOff);");
			
			return builder.ToString();
		}
		
		/// <summary>
		/// N is written verbatim into CHANNELSIZE, which bounds both channels c and d; for N of 2
		/// the line reads #define CHANNELSIZE 2;. The sender and the timer coordinate over tmr:
		/// tmr!1 starts the timer, tmr!0 cancels it once the matching bit comes back, and the
		/// timer's tmr!2 forces a resend of the same bit.
		/// </summary>
		public static string AlternatingBit(int N)
		{
			StringBuilder builder = new StringBuilder();
			builder.AppendLine("//BDD Setting:");
			builder.AppendLine("//Maximum Channel Message Length: 1.");
			builder.AppendLine("//Message Lower bound 0. Message Upper bound 1");
			builder.AppendLine("//Event Parameter [0], [2]");
			builder.AppendLine("");
			builder.AppendLine("//=======================Model Details===========================");
			builder.AppendLine("#define CHANNELSIZE " + N + ";"); //unreliable channel can contain upto N messages
			builder.AppendLine("");
			builder.AppendLine("channel c CHANNELSIZE; //unreliable channel.");
			builder.AppendLine("channel d CHANNELSIZE; //perfect channel.");
			builder.AppendLine("channel tmr 0; //a synchronous channel between sender and timer, which is used to implement premature timeout.");
			builder.AppendLine("");
			// Each transmission either puts the current bit on c or fires lost instead, which
			// models message loss. The timer is started in both cases, so a lost message still
			// leads to a retransmission.
			builder.AppendLine("Sender(alterbit:{0..1}) = (c!alterbit -> Skip [] lost -> Skip);");
			builder.AppendLine("                                  tmr!1 -> Wait4Response(alterbit);");
			builder.AppendLine("");
			// Acknowledgements carrying the old bit are discarded and the sender keeps waiting.
			// Only a matching bit cancels the timer and flips the bit with 1-alterbit.
			builder.AppendLine("Wait4Response(alterbit:{0..1}) = (d?x -> ifa (x==alterbit) {");
			builder.AppendLine("                                      tmr!0 -> Sender(1-alterbit)");
			builder.AppendLine("                                  } else {");
			builder.AppendLine("                                      Wait4Response(alterbit)");
			builder.AppendLine("                                  })");
			builder.AppendLine("                          [] tmr?2 -> Sender(alterbit);");
			builder.AppendLine("");
			// The receiver mirrors the sender. It acknowledges on d only a message carrying the
			// bit it expects, then flips its own bit, and it drops duplicates without a reply.
			builder.AppendLine("Receiver(alterbit:{0..1}) = c?x -> ifa (x==alterbit) {");
			builder.AppendLine("                                 d!alterbit -> Receiver(1-alterbit)");
			builder.AppendLine("                            } else {");
			builder.AppendLine("                                 Receiver(alterbit)");
			builder.AppendLine("                            };");
			builder.AppendLine("");
			// After a start, the timer either accepts a cancel or offers a timeout. Both lead back
			// to the initial Timer, so it must be started again before the next round.
			builder.AppendLine("Timer = tmr?1 -> (tmr?0 -> Timer [] tmr!2 -> Timer);");
			builder.AppendLine("");
			builder.AppendLine("ABP = Sender(0) ||| Receiver(0) ||| Timer;");
			builder.AppendLine("");
			builder.AppendLine("#assert ABP deadlockfree;");
			// Asserts that every infinite run performs lost infinitely often.
			builder.AppendLine("#assert ABP |= []<> lost;");
			
			return builder.ToString();
		}
		
		/// <summary>
		/// The same protocol with timing in place of a timer process. N again sets CHANNELSIZE, and
		/// TO fixes the timeout at 2 time units.
		/// </summary>
		public static string ABPTimedSystem(int N)
		{
			StringBuilder builder = new StringBuilder();
			builder.AppendLine("//=======================Model Details===========================");
			builder.AppendLine("#define CHANNELSIZE " + N + ";"); //unreliable channel can contain upto N messages
			builder.AppendLine("#define TO 2;");
			
			builder.AppendLine("channel c CHANNELSIZE; //unreliable channel.");
			builder.AppendLine("channel d CHANNELSIZE; //perfect channel.");
			builder.AppendLine("");
			// After sending or losing, the sender offers two branches. Receiving the matching
			// acknowledgement within the TO deadline flips the bit, while waiting TO time units
			// resends the current bit.
			builder.AppendLine("Sender(alterbit) = (c!alterbit -> Skip [] lost -> Skip);");
			builder.AppendLine("                   ((Wait4Response(alterbit) deadline[TO]; Sender(1-alterbit))");
			builder.AppendLine("                   [] ");
			builder.AppendLine("                   (Wait[TO]; Sender(alterbit)));");
			builder.AppendLine("");
			// The if has no else branch, so the process terminates when the received bit matches.
			// That termination lets the deadline branch continue to Sender(1-alterbit).
			builder.AppendLine("Wait4Response(alterbit) = d?x -> if (x!=alterbit) {Wait4Response(alterbit)}; ");
			builder.AppendLine("");
			builder.AppendLine("Receiver(alterbit) = c?x ->");
			builder.AppendLine("                     if (x==alterbit) {");
			builder.AppendLine("                           d!alterbit -> Receiver(1-alterbit)");
			builder.AppendLine("                     } else {");
			builder.AppendLine("                           Receiver(alterbit)");
			builder.AppendLine("                     };");
			builder.AppendLine("");
			builder.AppendLine("ABP = Sender(0) ||| Receiver(0);");
			builder.AppendLine("");
			builder.AppendLine("#assert ABP deadlockfree;");
			builder.AppendLine("#assert ABP |= []<> lost;");
			
			return builder.ToString();
		}
		
		/// <summary>
		/// N becomes the number of pages. simplified chooses how the parallel copies are written:
		/// true uses {N} (N unnamed copies), and false uses the indexed form i:{0..N-1}, which the
		/// vote step needs to store each page's vote in votes[i]. For N of 3 and simplified false,
		/// the first coordinator line becomes |||i:{0..N-1}@ request -&gt; Skip.
		/// </summary>
		public static string TPCP(int N, bool simplified)
		{
			StringBuilder builder = new StringBuilder();
			string pageDecl = "{N}";
			string pageOrID = "i:{0..N-1}";
			
			builder.AppendLine("//Two Phase Commit Protocol (TPCP)");
			builder.AppendLine("");
			builder.AppendLine("#define N " + N + "; //number of pages");
			builder.AppendLine("enum {Yes, No, Commit, Abort}; //constants");
			builder.AppendLine("//channel result 0;");
			builder.AppendLine("//channel inform 0;");
			builder.AppendLine("channel vote 0;");
			builder.AppendLine("var hasNo = false;");
			
			// votes is declared only when the indexed form is generated. This matches the votes[i]
			// write, which is emitted under the same condition, so the two must change together.
			if (!simplified)
				builder.AppendLine("var votes[N];");
				
			builder.AppendLine(" ");
			builder.AppendLine("//The following models the coordinator ");
			builder.AppendLine("Coord(decC) = (|||" + (simplified? pageDecl : pageOrID) + "@ request -> Skip); ");
			// Each vote is received in an atomic step that sets the shared hasNo flag on any No.
			// After all N votes, hasNo records whether at least one page refused.
			builder.AppendLine("			  (|||" + (simplified? pageDecl: pageOrID) + "@ vote?vo -> atomic{tau{" + (simplified ? "": "votes[i] = vo; ") + "if (vo == No) {hasNo = true;}} -> Skip}); ");
			builder.AppendLine("			  decide -> ");
			// The decision branches are guarded on hasNo. If it is false, inform.Commit goes to
			// every page; if it is true, inform.Abort does. Either way the coordinator then waits
			// for all acknowledgements in CoordPhaseTwo.
			builder.AppendLine("			  (([hasNo == false] (|||" + (simplified ? pageDecl : pageOrID) + "@inform.Commit -> Skip); CoordPhaseTwo(Commit)) [] ([hasNo == true] (|||" + (simplified ? pageDecl : pageOrID) + "@inform.Abort -> Skip); CoordPhaseTwo(Abort)));");
			
			// This line and the PC and PU processes use {N} regardless of simplified.
			builder.AppendLine("CoordPhaseTwo(decC) = |||{N}@acknowledge -> Skip;");
			builder.AppendLine("");
			builder.AppendLine("//The following models a page");
			// Each page votes Yes or No as a free choice after executing, so the checker explores
			// every mix of votes.
			builder.AppendLine("Page(decP, stable) = request -> execute -> (vote!Yes -> PhaseTwo(decP) [] vote!No -> PhaseTwo(decP));");
			builder.AppendLine("PhaseTwo(decP) = inform.Commit -> complete -> result.decP -> acknowledge -> Skip");
			builder.AppendLine("						 [] inform.Abort -> undo -> result.decP -> acknowledge -> Skip;");
			builder.AppendLine("");
			builder.AppendLine("#alphabet Coord {request, inform.Commit, inform.Abort, acknowledge};");
			builder.AppendLine("#alphabet Page {request, inform.Commit, inform.Abort, acknowledge};");
			builder.AppendLine("						");
			builder.AppendLine("System = Coord(Abort) || (|||" + (simplified ? pageDecl : pageOrID) + "@Page(Abort, true));");
			// The C# string escapes the backslash, so the model text contains a single \ for
			// hiding. The listed events are hidden, which leaves vote, complete and undo visible
			// for the refinement check.
			builder.AppendLine("Implementation = System \\{request, execute, acknowledge, inform.Abort, inform.Commit, decide, result.Abort, result.Commit};");
			builder.AppendLine("");
			builder.AppendLine("#assert System deadlockfree;");
			builder.AppendLine("#define has hasNo == 1;");
			builder.AppendLine("#assert System |= [](has -> <> undo);");
			builder.AppendLine("#assert System |= [](request -> <> undo);");
			builder.AppendLine("");
			// The specification counts down N votes. While every vote is Yes it stays in PC and
			// ends with N complete events; once a No is seen it moves to PU and ends with N undo
			// events. For N of 2, Yes then No goes PC(2), PC(1), PU(0), then two undo events.
			builder.AppendLine("Specification = PC(N);"); // All have Commited
			builder.AppendLine("PC(i) = [i == 0](|||{N}@complete -> Skip)");
			builder.AppendLine("		[]");
			builder.AppendLine("		[i > 0]	(vote.Yes -> PC(i-1) [] vote.No -> PU(i-1));");
			builder.AppendLine("PU(i) = [i == 0](|||{N}@undo -> Skip)");
			builder.AppendLine("		[]");
			builder.AppendLine("		[i > 0](vote.Yes -> PU(i-1) [] vote.No -> PU(i-1));");
			builder.AppendLine("#assert Specification deadlockfree;");
			builder.AppendLine("");
			builder.AppendLine("#assert Implementation refines Specification;");
			
			return builder.ToString();
		}
		
		/// <summary>
		/// Takes no input and returns a fixed 4 by 4 board. Squares in click use 1 for closed, 0
		/// for open and -1 for flagged, so a right-click switches between closed and flagged by
		/// multiplying by -1.
		/// </summary>
		public static string MineSweeper () 
		{
			StringBuilder builder = new StringBuilder();
			
			builder.AppendLine("//@@Minesweeper Game@@");
			builder.AppendLine("//The following are constants of the Minesweeper game");
			builder.AppendLine("#define Ro 4; // Number of Rows");
			builder.AppendLine("#define Co 4; // Number of Columns");
			builder.AppendLine("");
			// Mines are -1 so that the board range b..2 covers mines, blanks and the values 1 and 2.
			builder.AppendLine("#define b -1; // Indicates a Mine");
			builder.AppendLine("#define s 0; // Indicates a blank Space");
			builder.AppendLine("");
			builder.AppendLine("#define close 1; // Square is closed");
			builder.AppendLine("#define open 0; // Square is open");
			builder.AppendLine("#define flag -1; // Square is flagged");
			builder.AppendLine("");
			// NumOfClick is bounded by 16, the Ro times Co squares. It is raised only by
			// left-clicks on closed squares, so it counts the clicks measured by the
			// min(NumOfClick) queries.
			builder.AppendLine("var NumOfClick:{0..16} = 0; // The number of useful left-clicks.");
			builder.AppendLine("var recursiveOrnot = false;");
			builder.AppendLine("//Click[Row][Column] records the state of the square.");
			builder.AppendLine("//   col number     :0 1 2 3 ");
			builder.AppendLine("var click[Ro][Co]:{flag..close} = [close,close,close,close, //Row 0");
			builder.AppendLine("\t\t\t\t     close,close,close,close, //Row 1");
			builder.AppendLine("\t\t\t\t     close,close,close,close, //Row 2");
			builder.AppendLine("\t\t\t\t     close,close,close,close];//Row 3");
			builder.AppendLine("");
			builder.AppendLine("//board[Row][Column] indicates the cell is either a mine, a number or a blank square");
			builder.AppendLine("//   col number    :0 1 2 3 ");
			// The mines sit at (0,1), (1,3) and (3,0). Those three coordinates are written out
			// again in RightClick, goal_win and goal_lose, so moving a mine here means editing all
			// four places.
			builder.AppendLine("var board[Ro][Co]:{b..2} = [1,b,2,1,");
			builder.AppendLine("                     1,1,2,b,");
			builder.AppendLine("                     1,1,1,1,");
			builder.AppendLine("                     b,1,s,s];");
			builder.AppendLine("					 ");
			builder.AppendLine("//Game Initialization");
			// Game keeps offering a choice of any square while neither goal holds, and stops with
			// Skip as soon as one does.
			builder.AppendLine("Game() = ([!goal_win && !goal_lose]([]x:{0..(Ro - 1)}@[]y:{0..(Co - 1)}@ Choice(x,y)))[]([goal_win || goal_lose]Skip);");
			// Only closed or flagged squares can be chosen. A closed square may be left-clicked or
			// right-clicked. A flagged square can only be right-clicked, because the left-click
			// branch is guarded on closed.
			builder.AppendLine("Choice(x,y)= [click[x][y]==close||click[x][y]==flag](([click[x][y]==close](IncreaseTurn(x,y)))[](RightClick(x,y);Game()));");
			builder.AppendLine("IncreaseTurn(x,y) = increase{NumOfClick++}->LeftClick(x,y); //Note: We only count the number of useful left-click (See Section 3.1.4).");
			builder.AppendLine("");
			builder.AppendLine("//If the square contains a mine or a number, leftclick just open this square. If the square is a blank square, leftclick will open this square and its neighbour squares recursively");
			// A blank square that is neither open nor flagged is opened, and its neighbours are
			// then left-clicked in sequence. The eight branches below pick the neighbour set by
			// position so that no index leaves 0..3. For example, the blank (3,2) takes the x ==
			// Ro-1 branch and visits (2,1), (3,1), (3,3), (2,3) and (2,2).
			builder.AppendLine("LeftClick(x,y) = if(board[x][y]==s && click[x][y]!=open && click[x][y]!=flag)");
			builder.AppendLine("{");
			builder.AppendLine("	if(x == 0 && y == 0)");
			builder.AppendLine("	{");
			// recursiveOrnot is set before the neighbours are visited, so a numbered square opened
			// during the cascade ends with Skip instead of restarting Game. The flag is cleared
			// before control returns to Game.
			builder.AppendLine("		bubble{click[x][y]=open;recursiveOrnot = true}");
			builder.AppendLine("		->LeftClick(x + 1,y) ;");
			builder.AppendLine("			LeftClick(x + 1,y + 1) ; LeftClick(x,y + 1);changeVar{recursiveOrnot = false}->Game()");
			builder.AppendLine("	}");
			builder.AppendLine("	else if(x == 0 && y == (Co - 1)) ");
			builder.AppendLine("	{");
			builder.AppendLine("		bubble{click[x][y]=open;recursiveOrnot = true}");
			builder.AppendLine("		->LeftClick(x,y - 1) ; LeftClick(x + 1,y - 1) ; LeftClick(x + 1,y);changeVar{recursiveOrnot = false}->Game()");
			builder.AppendLine("	}");
			builder.AppendLine("	else if(x == (Ro - 1) && y == 0)");
			builder.AppendLine("	{");
			builder.AppendLine("		bubble{click[x][y]=open;recursiveOrnot = true}");
			builder.AppendLine("		->LeftClick(x,y + 1) ; LeftClick(x - 1,y + 1) ; LeftClick(x - 1,y);changeVar{recursiveOrnot = false}->Game()");
			builder.AppendLine("	}");
			builder.AppendLine("	else if(x == (Ro - 1) && y == (Co - 1))");
			builder.AppendLine("	{");
			builder.AppendLine("		bubble{click[x][y]=open;recursiveOrnot = true}");
			builder.AppendLine("		->LeftClick(x - 1,y - 1) ; LeftClick(x,y - 1) ;");
			builder.AppendLine("			LeftClick(x - 1,y);changeVar{recursiveOrnot = false}->Game()");
			builder.AppendLine("	}");
			builder.AppendLine("	else if(x == 0)");
			builder.AppendLine("	{");
			builder.AppendLine("		bubble{click[x][y]=open;recursiveOrnot = true}");
			builder.AppendLine("		->LeftClick(x,y - 1) ; LeftClick(x + 1,y - 1) ; LeftClick(x + 1,y) ;");
			builder.AppendLine("			LeftClick(x + 1,y + 1) ; LeftClick(x,y + 1);changeVar{recursiveOrnot = false}->Game()");
			builder.AppendLine("	}");
			builder.AppendLine("	else if(y == 0)");
			builder.AppendLine("	{");
			builder.AppendLine("		bubble{click[x][y]=open;recursiveOrnot = true}");
			builder.AppendLine("		->LeftClick(x + 1,y) ;");
			builder.AppendLine("			LeftClick(x + 1,y + 1) ; LeftClick(x,y + 1) ; LeftClick(x - 1,y + 1) ; LeftClick(x - 1,y);changeVar{recursiveOrnot = false}->Game()");
			builder.AppendLine("	}");
			builder.AppendLine("	else if(x == (Ro - 1))");
			builder.AppendLine("	{");
			builder.AppendLine("		bubble{click[x][y]=open;recursiveOrnot = true}");
			builder.AppendLine("		->LeftClick(x - 1,y - 1) ; LeftClick(x,y - 1) ;");
			builder.AppendLine("			LeftClick(x,y + 1) ; LeftClick(x - 1,y + 1) ; LeftClick(x - 1,y);changeVar{recursiveOrnot = false}->Game()");
			builder.AppendLine("	}");
			builder.AppendLine("	else if(y == (Co - 1))");
			builder.AppendLine("	{");
			builder.AppendLine("		bubble{click[x][y]=open;recursiveOrnot = true}");
			builder.AppendLine("		->LeftClick(x - 1,y - 1) ; LeftClick(x,y - 1) ; LeftClick(x + 1,y - 1) ; LeftClick(x + 1,y) ;");
			builder.AppendLine("			LeftClick(x - 1,y);changeVar{recursiveOrnot = false}->Game()");
			builder.AppendLine("	}");
			builder.AppendLine("	else");
			builder.AppendLine("	{");
			builder.AppendLine("		bubble{click[x][y]=open;recursiveOrnot = true}");
			builder.AppendLine("		->LeftClick(x - 1,y - 1) ; LeftClick(x,y - 1) ; LeftClick(x + 1,y - 1) ; LeftClick(x + 1,y) ;");
			builder.AppendLine("			LeftClick(x + 1,y + 1) ; LeftClick(x,y + 1) ; LeftClick(x - 1,y + 1) ; LeftClick(x - 1,y);changeVar{recursiveOrnot = false}->Game()");
			builder.AppendLine("	}");
			builder.AppendLine("}");
			// Closed squares that are not blank open alone. Squares that are already open or
			// flagged fall through to Skip, which also stops the cascade from revisiting them.
			builder.AppendLine("else if (click[x][y]!=open && click[x][y]!=flag)");
			builder.AppendLine("{");
			builder.AppendLine("	if (recursiveOrnot == false){penacell{click[x][y]=open}->Game()}");
			builder.AppendLine("	else {penacell{click[x][y]=open}->Skip}");
			builder.AppendLine("}");
			builder.AppendLine("else{");
			builder.AppendLine("	Skip");
			builder.AppendLine("};");
			builder.AppendLine("");
			builder.AppendLine("//RightClick is used to either flag a square or unflag a square which has been flaged before ");
			// Flagging is allowed only on the three mine squares, and the guard also blocks
			// right-clicks on open squares.
			builder.AppendLine("RightClick(x,y) = [click[x][y]!=open && ( (x==0&&y==1) || (x==1&&y==3) || (x==3&&y==0)) ]flagacell{click[x][y]=click[x][y]*(-1)}->Skip;");
			builder.AppendLine("");
			builder.AppendLine("//(Winning)Game ends when all the squares that do not contain the mine are opened, ");
			builder.AppendLine("//and squares with mine are either closed or flagged.");
			// goal_win lists all 16 squares: the 13 safe ones must be open, and the three mines
			// must be closed or flagged.
			builder.AppendLine("#define goal_win (click[0][0] == open && (click[0][1] == close || click[0][1] == flag) && click[0][2] == open && click[0][3] == open && click[1][0] == open && click[1][1] == open && click[1][2] == open && (click[1][3] == close||click[1][3] == flag) && click[2][0] == open && click[2][1] == open && click[2][2] == open && click[2][3] == open && (click[3][0] == close||click[3][0] == flag)&& click[3][1] == open && click[3][2] == open && click[3][3] == open);");
			builder.AppendLine("");
			builder.AppendLine("//(Losing)Game ends when any of the squares containing mines is opened.");
			builder.AppendLine("#define goal_lose (click[0][1]==open || click[1][3]==open || click[3][0]==open);");
			builder.AppendLine("");
			builder.AppendLine("#assert Game() reaches goal_win;");
			builder.AppendLine("#assert Game() reaches goal_win with min(NumOfClick); //Least number of steps required.");
			builder.AppendLine("#assert Game() reaches goal_lose;");
			builder.AppendLine("#assert Game() reaches goal_lose with min(NumOfClick); //Least number of steps required.");
			builder.AppendLine("");
			builder.AppendLine("//Checking properties of Minesweeper.");
			builder.AppendLine("#assert Game() deadlockfree;");
			builder.AppendLine("#assert Game() deterministic;");

			return builder.ToString();
		}
		
		/// <summary>
		/// n sets the disk count N. Disks are numbered 1 to N by size, and each column array uses
		/// index 1 as the bottom slot, leaving index 0 unused at 0. size[k] holds the index of the
		/// top disk of column k, with size[0] unused. Init stacks all disks on column 1, and the
		/// goal asks for the same stack on column 3.
		/// </summary>
		public static string HanoiTower(int n)
		{
			StringBuilder builder = new StringBuilder();
			
			builder.AppendLine("#define N " + n + ";");
			builder.AppendLine("var column1[N+1]:{0..N};");
			builder.AppendLine("var column2[N+1]:{0..N};");
			builder.AppendLine("var column3[N+1]:{0..N};");
			builder.AppendLine("var size[4]:{0..N};");
			builder.AppendLine();

			// The helper unrolls the initial stack. For n of 3 it yields
			// column1[1]=3;column1[2]=2;column1[3]=1;, with the largest disk at the bottom.
			builder.AppendLine("Init()=ini{size[1]=N;size[2]=0;size[3]=0;" + HanoiTowerUltil1(1, n) + "}->Skip;");
			// A move is allowed when the source is non-empty and its top disk is smaller than the
			// destination's top, or when the destination is empty. The second case is needed
			// because an empty destination reads slot 0, which holds 0 and would fail the size
			// comparison.
			builder.AppendLine("Move1To2()=if((size[1] > 0&&column1[size[1]]<column2[size[2]])||(size[1] >0&&size[2]==0))");
			builder.AppendLine("	{");
			// The order matters. The destination count is raised first, so the disk is written
			// into the free slot above its top. The source count is lowered last, after its top
			// disk has been read.
			builder.AppendLine("		move.1.2{size[2]=size[2]+1;column2[size[2]]=column1[size[1]];size[1]=size[1]-1;}->Skip");
			builder.AppendLine("	};");

			builder.AppendLine("Move1To3()=if((size[1] > 0&&column1[size[1]]<column3[size[3]])||(size[1] >0&&size[3]==0))");
			builder.AppendLine("	{");
			builder.AppendLine("		move.1.3{size[3]=size[3]+1;column3[size[3]]=column1[size[1]];size[1]=size[1]-1;}->Skip");
			builder.AppendLine("	};");

			builder.AppendLine("Move2To1()=if((size[2] > 0&&column2[size[2]]<column1[size[1]])||(size[2] >0&&size[1]==0))");
			builder.AppendLine("	{");
			builder.AppendLine("		move.2.1{size[1]=size[1]+1;column1[size[1]]=column2[size[2]];size[2]=size[2]-1;}->Skip");
			builder.AppendLine("	};");

			builder.AppendLine("Move2To3()=if((size[2] > 0&&column2[size[2]]<column3[size[3]])||(size[2] >0&&size[3]==0))");
			builder.AppendLine("	{");
			builder.AppendLine("		move.2.3{size[3]=size[3]+1;column3[size[3]]=column2[size[2]];size[2]=size[2]-1;}->Skip");
			builder.AppendLine("	};");

			builder.AppendLine("Move3To1()=if((size[3] > 0&&column3[size[3]]<column1[size[1]])||(size[3] >0&&size[1]==0))");
			builder.AppendLine("	{");
			builder.AppendLine("		move.3.1{size[1]=size[1]+1;column1[size[1]]=column3[size[3]];size[3]=size[3]-1;}->Skip");
			builder.AppendLine("	};");

			builder.AppendLine("Move3To2()=if((size[3] >0&&column3[size[3]]<column2[size[2]])||(size[3] >0&&size[2]==0))");
			builder.AppendLine("	{");
			builder.AppendLine("		move.3.2{size[2]=size[2]+1;column2[size[2]]=column3[size[3]];size[3]=size[3]-1;}->Skip");
			builder.AppendLine("	};");
			// Move offers all six directions as a choice, and only those whose guard holds perform
			// a move event.
			builder.AppendLine("Move()=	Move1To2()[]Move1To3()[]Move2To1()[]Move2To3()[]Move3To1()[]Move3To2();");

			// System initialises once and then repeats Move without end; the reachability check
			// succeeds once goal holds.
			builder.AppendLine("System()=Init();System1();");
			builder.AppendLine("System1()=Move();System1();");
			// For n of 3 the goal reads (column3[1]==3&&column3[2]==2&&column3[3]==1).
			builder.AppendLine("#define goal (" + HanoiTowerUltil2(3, n) + ");");
			builder.AppendLine("#assert System() reaches goal;");

			return builder.ToString();
		}
		/// <summary>
		/// Builds one assignment per disk, putting disk N+1-i at index i so that sizes decrease
		/// upwards. The column argument only selects the array name.
		/// </summary>
		private static string HanoiTowerUltil1(int column, int N)
		{
			string result = string.Empty;
			for (int i = 1; i <= N; i++)
			{
				result += "column" + column + "[" + i + "]" + "=" + (N + 1 - i) + ";";
			}
			return result;
		}
		
		/// <summary>
		/// Builds an equality test for each index, joined by &amp;&amp;, laid out like
		/// HanoiTowerUltil1 but comparing rather than assigning.
		/// </summary>
		private static string HanoiTowerUltil2(int column, int N)
		{
			string result = string.Empty;
			for (int i = 1; i <= N; i++)
			{
				result += "column" + column + "[" + i + "]" + "==" + (N + 1 - i) + "&&";
			}
			// TrimEnd strips every trailing '&', which removes only the final && because each term
			// ends in a digit.
			result = result.TrimEnd(new char[] {'&'});
			return result;
		}
	}
}
