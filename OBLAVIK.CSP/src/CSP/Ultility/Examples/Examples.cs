/*
 * Builds the source text of several example models in a CSP-style modelling language and returns
 * each model as one string. Each public static method appends the model's declarations, process
 * definitions and #assert checks to a new StringBuilder, line by line, and returns the joined
 * text. Some methods take a size that is spliced into a #define or used to choose between two
 * variants of the text. HanoiTower also calls two private helpers that unroll its initial-state
 * and goal expressions into plain assignments and comparisons. No state is shared between calls,
 * so the methods can be called in any order and any number of times.
 */
using System;
using System.Text;

namespace OBLAVIK.CSP.Ultility.Examples
{
    public partial class Examples
    {
        /// <summary>
        /// Returns a fixed light-control model with no parameters. A button part, a light, a motion
        /// detector and a room controller run interleaved and talk over capacity-0 channels. The
        /// assertions check freedom from deadlock and divergence, that inv holds in every state,
        /// and that every turnOn is eventually followed by a turnOff.
        /// </summary>
        public static string LightControlSystem()
        {
            StringBuilder str = new StringBuilder();
            str.AppendLine("//Light Control System");
            str.AppendLine("");
            // dim is declared over 0..100. The values ever written to it in this model are 100 and
            // 0 from the button processes, and 50 or 0 sent on dimmer by the controller, so all
            // writes stay inside that range.
            str.AppendLine("var dim : {0..100};");
            str.AppendLine("var on = false;");
            // Capacity 0 makes these channels synchronous, so each send on button, dimmer or
            // motion must pair with a matching receive in another interleaved process.
            str.AppendLine("channel button 0;");
            str.AppendLine("channel dimmer 0;");
            str.AppendLine("channel motion 0;");
            str.AppendLine("");
            str.AppendLine("//the button class");
            str.AppendLine("TurningOn = turnOn{on=true;dim=100} -> Skip;");
            str.AppendLine("TurningOff = turnOff{on=false;dim=0} -> Skip;");
            str.AppendLine("");
            str.AppendLine("//the light class");
            // The choice between turning on and turning off is made on dim, not on the on flag.
            // The inv property further down ties the two together, so both tests pick the same
            // branch in any state where inv holds.
            str.AppendLine("ButtonPushing = button?1 ->");
            str.AppendLine("       if (dim == 0) {");
            str.AppendLine("               TurningOn");
            str.AppendLine("       }");
            str.AppendLine("       else {");
            str.AppendLine("               TurningOff");
            str.AppendLine("       };");
            str.AppendLine("");
            // A dimmer value that arrives while the light is off is still taken from the channel
            // but then dropped through Skip, so dim stays at 0 in that case.
            str.AppendLine("DimChange = dimmer?n ->");
            str.AppendLine("       if (on) {");
            str.AppendLine("               setdim{dim = n} -> Skip");
            str.AppendLine("       }");
            str.AppendLine("       else {");
            str.AppendLine("               Skip");
            str.AppendLine("       };");
            str.AppendLine("");
            // After each button or dimmer event the light process starts itself again, so it keeps
            // serving both channels with no end.
            str.AppendLine("ControlledLight = (ButtonPushing [] DimChange); ControlledLight;");
            str.AppendLine("");
            str.AppendLine("//the motion detector");
            // The detector sends motion!1 only on a move from NoUser and motion!0 only on a nomove
            // from User. When the same event repeats, it waits one time unit and stays in the same
            // state without sending anything.
            str.AppendLine("NoUser = move -> motion!1 -> User [] nomove -> Wait[1]; NoUser;");
            str.AppendLine("User = nomove -> motion!0 -> NoUser [] move -> Wait[1]; User;");
            str.AppendLine("MotionDetector = NoUser;");
            str.AppendLine("");
            str.AppendLine("//the room controller");
            // The controller starts in Off. Off sends dimmer!0 and moves to Ready, and Ready turns
            // the light on through button!1 once motion is seen. On keeps sending dimmer!50 until
            // motion?0 interrupts it. OnAgain then waits up to 20 time units for motion?1 to come
            // back, and falls to Off if it does not.
            str.AppendLine("Ready = motion?1 -> button!1 -> On;");
            str.AppendLine("Regular = adjust -> dimmer!50 -> Regular;");
            str.AppendLine("On = Regular interrupt motion?0 -> OnAgain;");
            str.AppendLine("OnAgain = (motion?1 -> On) timeout[20] Off;");
            str.AppendLine("Off = dimmer!0 -> Ready;");
            str.AppendLine("Controller = Off;");
            str.AppendLine("");
            str.AppendLine("//the system");
            // The three parts are interleaved, but their channel events still need a partner, so a
            // send only happens when some other part is ready to receive it.
            str.AppendLine("System = MotionDetector ||| ControlledLight ||| Controller;");
            str.AppendLine("");
            str.AppendLine("#assert System deadlockfree;");
            str.AppendLine("#assert System divergencefree;");
            str.AppendLine("");
            // Worked cases for inv: on=true with dim=50 meets the first disjunct, and on=false
            // with dim=0 meets the second. on=true with dim=0 meets neither, and neither does
            // on=false with dim=50.
            str.AppendLine("#define inv ((on && dim > 0) || (!on && dim == 0));");
            str.AppendLine("#assert System |= []inv;");
            str.AppendLine("");
            str.AppendLine("#assert System |= [](turnOn -> <> turnOff);");
            return str.ToString();
        }

        /// <summary>
        /// Returns an untimed alternating-bit protocol model. N is written unchanged as
        /// CHANNELSIZE, the buffer size of channels c and d, so N=1 gives "#define CHANNELSIZE 1;".
        /// N is not checked; whatever integer is passed appears in the text as is.
        /// </summary>
        public static string ABPSystem(int N)
        {
            StringBuilder str = new StringBuilder();
            str.AppendLine("//=======================Model Details===========================");
            str.AppendLine("#define CHANNELSIZE " + N + ";");
            str.AppendLine("");
            str.AppendLine("channel c CHANNELSIZE; //unreliable channel.");
            str.AppendLine("channel d CHANNELSIZE; //perfect channel.");
            str.AppendLine("channel tmr 0; //a synchronous channel between sender and timer, which is used to implement premature timeout.");
            str.AppendLine("");
            // Each send either puts the bit on c or performs lost, which models the message being
            // dropped. In both cases the sender then starts the timer with tmr!1.
            str.AppendLine("Sender(alterbit) = (c!alterbit -> Skip [] lost -> Skip);");
            str.AppendLine("                                  tmr!1 -> Wait4Response(alterbit);");
            str.AppendLine("");
            // A matching acknowledgement stops the timer with tmr!0 and flips the bit; for
            // example, alterbit=0 and x=0 leads to Sender(1). An acknowledgement that does not
            // match is ignored. A tmr?2 from the timer makes the sender resend the same bit.
            str.AppendLine("Wait4Response(alterbit) = (d?x -> ifa (x==alterbit) {");
            str.AppendLine("                                      tmr!0 -> Sender(1-alterbit)");
            str.AppendLine("                                  } else {");
            str.AppendLine("                                      Wait4Response(alterbit)");
            str.AppendLine("                                  })");
            str.AppendLine("                          [] tmr?2 -> Sender(alterbit);");
            str.AppendLine("");
            // The receiver acknowledges on d only the bit it expects and then flips what it
            // expects next. A duplicate carrying the old bit is taken from c and dropped without
            // any acknowledgement.
            str.AppendLine("Receiver(alterbit) = c?x -> ifa (x==alterbit) {");
            str.AppendLine("                                 d!alterbit -> Receiver(1-alterbit)");
            str.AppendLine("                            } else {");
            str.AppendLine("                                 Receiver(alterbit)");
            str.AppendLine("                            };");
            str.AppendLine("");
            // Once started, the timer may either be stopped or fire tmr!2. Nothing bounds how soon
            // it fires, so a timeout can happen before the acknowledgement arrives.
            str.AppendLine("Timer = tmr?1 -> (tmr?0 -> Timer [] tmr!2 -> Timer);");
            str.AppendLine("");
            str.AppendLine("ABP = Sender(0) ||| Receiver(0) ||| Timer;");
            str.AppendLine("");
            str.AppendLine("#assert ABP deadlockfree;");
            // []<> lost states that on every run the lost event keeps happening again and again.
            str.AppendLine("#assert ABP |= []<> lost;");
            return str.ToString();
        }

        /// <summary>
        /// Returns the timed alternating-bit protocol model. N is spliced into CHANNELSIZE as in
        /// ABPSystem. The timer process and its channel are replaced by a fixed timeout TO of 2
        /// time units.
        /// </summary>
        public static string ABPTimedSystem(int N)
        {
            StringBuilder str = new StringBuilder();
            str.AppendLine("//=======================Model Details===========================");
            str.AppendLine("#define CHANNELSIZE " + N + ";");
            str.AppendLine("#define TO 2;");
            str.AppendLine("channel c CHANNELSIZE; //unreliable channel.");
            str.AppendLine("channel d CHANNELSIZE; //perfect channel.");
            str.AppendLine("");
            // After a send, the sender either gets a matching reply within the TO deadline and
            // moves on to the flipped bit, or waits TO time units and resends the same bit.
            str.AppendLine("Sender(alterbit) = (c!alterbit -> Skip [] lost -> Skip);");
            str.AppendLine("                   ((Wait4Response(alterbit) deadline[TO]; Sender(1-alterbit))");
            str.AppendLine("                   [] ");
            str.AppendLine("                   (Wait[TO]; Sender(alterbit)));");
            str.AppendLine("");
            // Replies with the wrong bit loop back into Wait4Response. Only a matching bit ends
            // it, and that is what lets the deadline branch go on.
            str.AppendLine("Wait4Response(alterbit) = d?x -> if (x!=alterbit) {Wait4Response(alterbit)}; ");
            str.AppendLine("");
            str.AppendLine("Receiver(alterbit) = c?x ->");
            str.AppendLine("                     if (x==alterbit) {");
            str.AppendLine("                           d!alterbit -> Receiver(1-alterbit)");
            str.AppendLine("                     } else {");
            str.AppendLine("                           Receiver(alterbit)");
            str.AppendLine("                     };");
            str.AppendLine("");
            str.AppendLine("ABP = Sender(0) ||| Receiver(0);");
            str.AppendLine("");
            str.AppendLine("#assert ABP deadlockfree;");
            str.AppendLine("#assert ABP |= []<> lost;");
            return str.ToString();
        }

        /// <summary>
        /// Returns a two-phase commit model with N pages. simplified picks how the replicated parts
        /// are written. True gives plain {N} replication with no index. False gives i:{0..N-1} and
        /// also records each vote in votes[i]. For example, N=3 with simplified=false writes
        /// "|||i:{0..N-1}@" and "votes[i] = vo; ".
        /// </summary>
        public static string TPCP(int N, Boolean simplified)
        {
            StringBuilder str = new StringBuilder();

            // NStr2 brings in the index i, and only the non-simplified vote store uses it.
            string NStr = "{N}";
            string NStr2 = "i:{0..N-1}";

            str.AppendLine("//Two Phase Commit Protocol (TPCP)");
            str.AppendLine("");
            str.AppendLine("#define N " + N + "; //number of pages");
            str.AppendLine("enum {Yes, No, Commit, Abort}; //constants");
            str.AppendLine("//channel result 0;");
            str.AppendLine("//channel inform 0;");
            str.AppendLine("channel vote 0;");
            str.AppendLine("var hasNo = false;");
            // votes is declared only when it is used, that is, under the same !simplified test
            // that adds "votes[i] = vo;". Both places must change together or the model will name
            // an array it never declares.
            if (!simplified) str.AppendLine("var votes[N];");
            str.AppendLine(" ");
            str.AppendLine("//The following models the coordinator ");
            // Phase one of the coordinator sends N interleaved requests, then takes N votes. Each
            // vote is handled in an atomic step, and any No sets hasNo.
            str.AppendLine("Coord(decC) = (|||" + (simplified ? (NStr) : (NStr2)) + "@ request -> Skip); ");
            str.AppendLine("\t\t\t  (|||" + (simplified ? (NStr) : (NStr2)) + "@ vote?vo -> atomic{tau{"
                                         + (simplified ? ("") : ("votes[i] = vo; "))
                                         + "if (vo == No) {hasNo = true;}} -> Skip}); ");
            str.AppendLine("\t\t\t  decide -> ");
            // The guards hasNo == false and hasNo == true exclude each other, so after decide
            // exactly one branch is enabled. That branch sends the matching inform to all pages,
            // and then CoordPhaseTwo collects N acknowledges. CoordPhaseTwo always uses {N},
            // whatever simplified is.
            str.AppendLine("\t\t\t  (([hasNo == false] (|||" + (simplified ? (NStr) : (NStr2)) + "@inform.Commit -> Skip); CoordPhaseTwo(Commit)) [] ([hasNo == true] (|||" + (simplified ? (NStr) : (NStr2)) + "@inform.Abort -> Skip); CoordPhaseTwo(Abort)));");
            str.AppendLine("CoordPhaseTwo(decC) = |||{N}@acknowledge -> Skip;");
            str.AppendLine("");
            str.AppendLine("//The following models a page");
            // Each page executes and then may vote either Yes or No, so every mix of votes is
            // explored.
            str.AppendLine("Page(decP, stable) = request -> execute -> (vote!Yes -> PhaseTwo(decP) [] vote!No -> PhaseTwo(decP));");
            str.AppendLine("PhaseTwo(decP) = inform.Commit -> complete -> result.decP -> acknowledge -> Skip");
            str.AppendLine("\t\t\t\t\t\t [] inform.Abort -> undo -> result.decP -> acknowledge -> Skip;");
            str.AppendLine("");
            // Coord and Page list the same four events, which are the ones the || in System makes
            // them share.
            str.AppendLine("#alphabet Coord {request, inform.Commit, inform.Abort, acknowledge};");
            str.AppendLine("#alphabet Page {request, inform.Commit, inform.Abort, acknowledge};");
            str.AppendLine("\t\t\t\t\t\t");
            str.AppendLine("System = Coord(Abort) || (|||" + (simplified ? (NStr) : (NStr2)) + "@Page(Abort, true));");
            // Implementation hides the listed internal events, so the refinement check compares
            // only the events left visible with those of Specification.
            str.AppendLine("Implementation = System \\{request, execute, acknowledge, inform.Abort, inform.Commit, decide, result.Abort, result.Commit};");
            str.AppendLine("");
            str.AppendLine("#assert System deadlockfree;");
            str.AppendLine("#define has hasNo == 1;");
            str.AppendLine("#assert System |= [](has -> <> undo);");
            str.AppendLine("#assert System |= [](request -> <> undo);");
            str.AppendLine("");
            // Specification counts N votes down. It stays in PC while every vote is Yes and
            // switches to PU at the first No. At zero, PC allows N complete events and PU allows N
            // undo events. For example, N=2 with Yes then No reaches PU(0) and then two undo.
            str.AppendLine("Specification = PC(N);");
            str.AppendLine("PC(i) = [i == 0](|||{N}@complete -> Skip)");
            str.AppendLine("\t\t[]");
            str.AppendLine("\t\t[i > 0]\t(vote.Yes -> PC(i-1) [] vote.No -> PU(i-1));");
            str.AppendLine("PU(i) = [i == 0](|||{N}@undo -> Skip)");
            str.AppendLine("\t\t[]");
            str.AppendLine("\t\t[i > 0](vote.Yes -> PU(i-1) [] vote.No -> PU(i-1));");
            str.AppendLine("#assert Specification deadlockfree;");
            str.AppendLine("");
            str.AppendLine("#assert Implementation refines Specification;");
            return str.ToString();
        }

        /// <summary>
        /// Returns a fixed 4x4 Minesweeper model with mines at (0,1), (1,3) and (3,0). click tracks
        /// the state of each square as close, open or flag. The game keeps offering a move on any
        /// square until the win or lose condition holds.
        /// </summary>
        public static string MineSweeper()
        {
            StringBuilder str = new StringBuilder();
            str.AppendLine("//@@Minesweeper Game@@");
            str.AppendLine("//The following are constants of the Minesweeper game");
            str.AppendLine("#define Ro 4; // Number of Rows");
            str.AppendLine("#define Co 4; // Number of Columns");
            str.AppendLine("");
            str.AppendLine("#define b -1; // Indicates a Mine");
            str.AppendLine("#define s 0; // Indicates a blank Space");
            str.AppendLine("");
            str.AppendLine("#define close 9; // Square is closed");
            str.AppendLine("#define open 8; // Square is open");
            // flag is the negative of close, so multiplying by -1 toggles between them: 9 becomes
            // -9 and -9 becomes 9. RightClick depends on this.
            str.AppendLine("#define flag -9; // Square is flagged");
            str.AppendLine("");
            // NumOfClick grows only through IncreaseTurn, and IncreaseTurn is reached only for
            // squares that are still closed.
            str.AppendLine("var NumOfClick = 0; // The number of useful left-clicks.");
            // recursiveOrnot is true while blank squares are being opened in a chain. It makes a
            // numbered square opened inside the chain end with Skip instead of restarting Game, so
            // the calling LeftClick can go on to its next neighbour.
            str.AppendLine("var recursiveOrnot = false;");
            str.AppendLine("//Click[Row][Column] records the state of the square.");
            str.AppendLine("//   col number     :0 1 2 3 ");
            str.AppendLine("var click[Ro][Co] = [close,close,close,close, //Row 0");
            str.AppendLine("\t\t\t\t     close,close,close,close, //Row 1");
            str.AppendLine("\t\t\t\t     close,close,close,close, //Row 2");
            str.AppendLine("\t\t\t\t     close,close,close,close];//Row 3");
            str.AppendLine("");
            str.AppendLine("//board[Row][Column] indicates the cell is either a mine, a number or a blank square");
            str.AppendLine("//   col number    :0 1 2 3 ");
            // The mine positions in board are written out again in RightClick, goal_win and
            // goal_lose. Changing the board means changing those three as well.
            str.AppendLine("var board[Ro][Co] = [1,b,2,1,");
            str.AppendLine("                     1,1,2,b,");
            str.AppendLine("                     1,1,1,1,");
            str.AppendLine("                     b,1,s,s];");
            str.AppendLine("\t\t\t\t\t ");
            str.AppendLine("//Game Initialization");
            // While neither goal holds, the player may choose any of the 16 squares. Once a goal
            // holds, the game ends with Skip.
            str.AppendLine("Game() = ([!goal_win && !goal_lose]([]x:{0..(Ro - 1)}@[]y:{0..(Co - 1)}@ Choice(x,y)))[]([goal_win || goal_lose]Skip);");
            // Only closed or flagged squares can be chosen. A closed square can be left-clicked or
            // right-clicked, but a flagged square can only be right-clicked, because the inner
            // close guard is false for it.
            str.AppendLine("Choice(x,y)= [click[x][y]==close||click[x][y]==flag](([click[x][y]==close](IncreaseTurn(x,y)))[](RightClick(x,y);Game()));");
            str.AppendLine("IncreaseTurn(x,y) = increase{NumOfClick++}->LeftClick(x,y); //Note: We only count the number of useful left-click (See Section 3.1.4).");
            str.AppendLine("");
            str.AppendLine("//If the square contains a mine or a number, leftclick just open this square. If the square is a blank square, leftclick will open this square and its neighbour squares recursively");
            // A closed blank square is opened, and then every neighbour inside the grid is
            // left-clicked in turn. There are nine cases, one for each corner, each edge and the
            // interior, and each visits only neighbours that exist.
            str.AppendLine("LeftClick(x,y) = if(board[x][y]==s && click[x][y]!=open && click[x][y]!=flag)");
            str.AppendLine("{");
            // Corners are tested before edges. Otherwise (0,0) would match x == 0 and visit y - 1
            // = -1. Example: (3,3) is the bottom-right corner, so it visits (2,2), (3,2) and
            // (2,3).
            str.AppendLine("\tif(x == 0 && y == 0)");
            str.AppendLine("\t{");
            str.AppendLine("\t\tbubble{click[x][y]=open;recursiveOrnot = true}");
            str.AppendLine("\t\t->LeftClick(x + 1,y) ;");
            // changeVar clears recursiveOrnot after every neighbour has been handled, and Game
            // then resumes.
            str.AppendLine("\t\t\tLeftClick(x + 1,y + 1) ; LeftClick(x,y + 1);changeVar{recursiveOrnot = false}->Game()");
            str.AppendLine("\t}");
            str.AppendLine("\telse if(x == 0 && y == (Co - 1)) ");
            str.AppendLine("\t{");
            str.AppendLine("\t\tbubble{click[x][y]=open;recursiveOrnot = true}");
            str.AppendLine("\t\t->LeftClick(x,y - 1) ; LeftClick(x + 1,y - 1) ; LeftClick(x + 1,y);changeVar{recursiveOrnot = false}->Game()");
            str.AppendLine("\t}");
            str.AppendLine("\telse if(x == (Ro - 1) && y == 0)");
            str.AppendLine("\t{");
            str.AppendLine("\t\tbubble{click[x][y]=open;recursiveOrnot = true}");
            str.AppendLine("\t\t->LeftClick(x,y + 1) ; LeftClick(x - 1,y + 1) ; LeftClick(x - 1,y);changeVar{recursiveOrnot = false}->Game()");
            str.AppendLine("\t}");
            str.AppendLine("\telse if(x == (Ro - 1) && y == (Co - 1))");
            str.AppendLine("\t{");
            str.AppendLine("\t\tbubble{click[x][y]=open;recursiveOrnot = true}");
            str.AppendLine("\t\t->LeftClick(x - 1,y - 1) ; LeftClick(x,y - 1) ;");
            str.AppendLine("\t\t\tLeftClick(x - 1,y);changeVar{recursiveOrnot = false}->Game()");
            str.AppendLine("\t}");
            str.AppendLine("\telse if(x == 0)");
            str.AppendLine("\t{");
            str.AppendLine("\t\tbubble{click[x][y]=open;recursiveOrnot = true}");
            str.AppendLine("\t\t->LeftClick(x,y - 1) ; LeftClick(x + 1,y - 1) ; LeftClick(x + 1,y) ;");
            str.AppendLine("\t\t\tLeftClick(x + 1,y + 1) ; LeftClick(x,y + 1);changeVar{recursiveOrnot = false}->Game()");
            str.AppendLine("\t}");
            str.AppendLine("\telse if(y == 0)");
            str.AppendLine("\t{");
            str.AppendLine("\t\tbubble{click[x][y]=open;recursiveOrnot = true}");
            str.AppendLine("\t\t->LeftClick(x + 1,y) ;");
            str.AppendLine("\t\t\tLeftClick(x + 1,y + 1) ; LeftClick(x,y + 1) ; LeftClick(x - 1,y + 1) ; LeftClick(x - 1,y);changeVar{recursiveOrnot = false}->Game()");
            str.AppendLine("\t}");
            str.AppendLine("\telse if(x == (Ro - 1))");
            str.AppendLine("\t{");
            str.AppendLine("\t\tbubble{click[x][y]=open;recursiveOrnot = true}");
            str.AppendLine("\t\t->LeftClick(x - 1,y - 1) ; LeftClick(x,y - 1) ;");
            str.AppendLine("\t\t\tLeftClick(x,y + 1) ; LeftClick(x - 1,y + 1) ; LeftClick(x - 1,y);changeVar{recursiveOrnot = false}->Game()");
            str.AppendLine("\t}");
            str.AppendLine("\telse if(y == (Co - 1))");
            str.AppendLine("\t{");
            str.AppendLine("\t\tbubble{click[x][y]=open;recursiveOrnot = true}");
            str.AppendLine("\t\t->LeftClick(x - 1,y - 1) ; LeftClick(x,y - 1) ; LeftClick(x + 1,y - 1) ; LeftClick(x + 1,y) ;");
            str.AppendLine("\t\t\tLeftClick(x - 1,y);changeVar{recursiveOrnot = false}->Game()");
            str.AppendLine("\t}");
            str.AppendLine("\telse");
            str.AppendLine("\t{");
            str.AppendLine("\t\tbubble{click[x][y]=open;recursiveOrnot = true}");
            str.AppendLine("\t\t->LeftClick(x - 1,y - 1) ; LeftClick(x,y - 1) ; LeftClick(x + 1,y - 1) ; LeftClick(x + 1,y) ;");
            str.AppendLine("\t\t\tLeftClick(x + 1,y + 1) ; LeftClick(x,y + 1) ; LeftClick(x - 1,y + 1) ; LeftClick(x - 1,y);changeVar{recursiveOrnot = false}->Game()");
            str.AppendLine("\t}");
            str.AppendLine("}");
            // A closed numbered square or mine is simply opened. Outside a chain it returns to
            // Game, and inside a chain it returns Skip to the caller. Open or flagged squares do
            // nothing, so a chain stops at flags.
            str.AppendLine("else if (click[x][y]!=open && click[x][y]!=flag)");
            str.AppendLine("{");
            str.AppendLine("\tif (recursiveOrnot == false){penacell{click[x][y]=open}->Game()}");
            str.AppendLine("\telse {penacell{click[x][y]=open}->Skip}");
            str.AppendLine("}");
            str.AppendLine("else{");
            str.AppendLine("\tSkip");
            str.AppendLine("};");
            str.AppendLine("");
            str.AppendLine("//RightClick is used to either flag a square or unflag a square which has been flaged before ");
            // Only the three mine squares can be flagged or unflagged, and only while they are not
            // open. The -1 product switches close and flag both ways.
            str.AppendLine("RightClick(x,y) = [click[x][y]!=open && ( (x==0&&y==1) || (x==1&&y==3) || (x==3&&y==0)) ]flagacell{click[x][y]=click[x][y]*(-1)}->Skip;");
            str.AppendLine("");
            str.AppendLine("//(Winning)Game ends when all the squares that do not contain the mine are opened, ");
            str.AppendLine("//and squares with mine are either closed or flagged.");
            // Winning needs all 13 safe squares open, and each mine square either closed or
            // flagged.
            str.AppendLine("#define goal_win (click[0][0] == open && (click[0][1] == close || click[0][1] == flag) && click[0][2] == open && click[0][3] == open && click[1][0] == open && click[1][1] == open && click[1][2] == open && (click[1][3] == close||click[1][3] == flag) && click[2][0] == open && click[2][1] == open && click[2][2] == open && click[2][3] == open && (click[3][0] == close||click[3][0] == flag)&& click[3][1] == open && click[3][2] == open && click[3][3] == open);");
            str.AppendLine("");
            str.AppendLine("//(Losing)Game ends when any of the squares containing mines is opened.");
            str.AppendLine("#define goal_lose (click[0][1]==open || click[1][3]==open || click[3][0]==open);");
            str.AppendLine("");
            // The reaches checks ask whether a goal state can be reached. The variants with
            // min(NumOfClick) also ask for the smallest number of useful left clicks on the way.
            str.AppendLine("#assert Game() reaches goal_win;");
            str.AppendLine("#assert Game() reaches goal_win with min(NumOfClick); //Least number of steps required.");
            str.AppendLine("#assert Game() reaches goal_lose;");
            str.AppendLine("#assert Game() reaches goal_lose with min(NumOfClick); //Least number of steps required.");
            str.AppendLine("");
            str.AppendLine("//Checking properties of Minesweeper.");
            str.AppendLine("#assert Game() deadlockfree;");
            str.AppendLine("#assert Game() deterministic;");
            return str.ToString();
        }

        /// <summary>
        /// Returns a Tower of Hanoi model for n discs. The column arrays have N+1 entries, with the
        /// discs at indices 1..N, and size[1..3] holds each column's height, so index 0 of these
        /// arrays is never used. The top disc of column k is columnk[size[k]].
        /// </summary>
        public static string HanoiTower(int n)
        {
            StringBuilder str = new StringBuilder();
            str.AppendLine("#define N " + n + ";");
            str.AppendLine("var column1[N+1];");
            str.AppendLine("var column2[N+1];");
            str.AppendLine("var column3[N+1];");
            str.AppendLine("var size[4];");
            str.AppendLine();
            // With n=3, the helper adds "column1[1]=3;column1[2]=2;column1[3]=1;", which puts the
            // largest disc at the bottom of column 1.
            str.AppendLine("Init()=ini{size[1]=N;size[2]=0;size[3]=0;" + HanoiTowerUltil1(1, n) + "}->Skip;");
            // A move is allowed when the source column is not empty and its top disc is smaller
            // than the target's top disc, or when the target is empty. The target size is raised
            // first so that the disc lands on the new top slot, and the source is lowered only
            // after the disc has been copied.
            str.AppendLine("Move1To2()=if((size[1] > 0&&column1[size[1]]<column2[size[2]])||(size[1] >0&&size[2]==0))");
            str.AppendLine("\t{");
            str.AppendLine("\t\tmove.1.2{size[2]=size[2]+1;column2[size[2]]=column1[size[1]];size[1]=size[1]-1;}->Skip");
            str.AppendLine("\t};");
            str.AppendLine("Move1To3()=if((size[1] > 0&&column1[size[1]]<column3[size[3]])||(size[1] >0&&size[3]==0))");
            str.AppendLine("\t{");
            str.AppendLine("\t\tmove.1.3{size[3]=size[3]+1;column3[size[3]]=column1[size[1]];size[1]=size[1]-1;}->Skip");
            str.AppendLine("\t};");
            str.AppendLine("Move2To1()=if((size[2] > 0&&column2[size[2]]<column1[size[1]])||(size[2] >0&&size[1]==0))");
            str.AppendLine("\t{");
            str.AppendLine("\t\tmove.2.1{size[1]=size[1]+1;column1[size[1]]=column2[size[2]];size[2]=size[2]-1;}->Skip");
            str.AppendLine("\t};");
            str.AppendLine("Move2To3()=if((size[2] > 0&&column2[size[2]]<column3[size[3]])||(size[2] >0&&size[3]==0))");
            str.AppendLine("\t{");
            str.AppendLine("\t\tmove.2.3{size[3]=size[3]+1;column3[size[3]]=column2[size[2]];size[2]=size[2]-1;}->Skip");
            str.AppendLine("\t};");
            str.AppendLine("Move3To1()=if((size[3] > 0&&column3[size[3]]<column1[size[1]])||(size[3] >0&&size[1]==0))");
            str.AppendLine("\t{");
            str.AppendLine("\t\tmove.3.1{size[1]=size[1]+1;column1[size[1]]=column3[size[3]];size[3]=size[3]-1;}->Skip");
            str.AppendLine("\t};");
            str.AppendLine("Move3To2()=if((size[3] >0&&column3[size[3]]<column2[size[2]])||(size[3] >0&&size[2]==0))");
            str.AppendLine("\t{");
            str.AppendLine("\t\tmove.3.2{size[2]=size[2]+1;column2[size[2]]=column3[size[3]];size[3]=size[3]-1;}->Skip");
            str.AppendLine("\t};");
            // Move offers all six moves as a choice, and System1 repeats it with no end after
            // Init, so the reachability check looks through every sequence of legal moves.
            str.AppendLine("Move()=\tMove1To2()[]Move1To3()[]Move2To1()[]Move2To3()[]Move3To1()[]Move3To2();");
            str.AppendLine("System()=Init();System1();");
            str.AppendLine("System1()=Move();System1();");
            // With n=3 the goal is "column3[1]==3&&column3[2]==2&&column3[3]==1", meaning all
            // discs are on column 3 in their starting order.
            str.AppendLine("#define goal (" + HanoiTowerUltil2(3, n) + ");");
            str.AppendLine("#assert System() reaches goal;");
            return str.ToString();
        }

        /// <summary>
        /// Builds the assignments that load one column with discs N..1 from index 1 upward. For N
        /// of 0 or less the loop does not run and an empty string is returned, so Init then sets
        /// only the sizes.
        /// </summary>
        private static string HanoiTowerUltil1(int column, int N)
        {
            string str = string.Empty;

            for (int i = 1; i <= N; i++)
            {
                // N + 1 - i counts down from N at i=1 to 1 at i=N, so the disc sizes shrink toward
                // the top of the column.
                str = str + "column" + column + "[" + i + "]=" + (N + 1 - i) + ";";
            }
            return str;
        }

        /// <summary>
        /// Builds the same pattern as HanoiTowerUltil1, but as == comparisons joined by &amp;&amp;.
        /// For N of 0 or less it returns an empty string, which gives "#define goal ();".
        /// </summary>
        private static string HanoiTowerUltil2(int column, int N)
        {
            string str = string.Empty;

            for (int i = 1; i <= N; i++)
            {
                str = str + "column" + column + "[" + i + "]==" + (N + 1 - i) + "&&";
            }
            // Every term ends in a digit followed by "&&", so trimming trailing '&' characters
            // removes only the final separator.
            str = str.TrimEnd('&');
            return str;
        }
        
    }
}
