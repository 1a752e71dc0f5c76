/*
 * Builds model-checking specifications as plain text in OBLAVIK's modelling language, one static
 * method per classic example, each returning the whole spec as a single string. Every method fills
 * a fresh StringBuilder line by line in a fixed order: #define constants and var declarations
 * first, then processes, then the composed system and its #assert properties. Integer parameters
 * are spliced into #define lines, and boolean or range parameters choose which process lines are
 * emitted or how events are wrapped. No state is kept between calls. Parameters are not validated
 * here, so any range checks fall to whatever parses and checks the returned text.
 */
using System.Linq;
using System.Text;

namespace OBLAVIK.ModelChecking.Examples
{
    /// <summary>
    /// Has no fields, only static builders, so the methods are independent of each other and can be
    /// called in any order or repeatedly.
    /// </summary>
    public class Examples
    {
        /// <summary>
        /// Returns the lift model as a OBLAVIK text. floorSize becomes N, and users sets how many
        /// User() processes run in parallel with the lift.
        /// </summary>
        public static string LoadLiftSystem(int floorSize, int users)
        {
            StringBuilder spec = new StringBuilder();
            spec.AppendLine("//A single lift system with N floors;");
            // floorSize is concatenated as written, so 3 gives "#define N 3;" and both request
            // arrays below get slots 0..2.
            spec.AppendLine("#define N " + floorSize + ";");
            spec.AppendLine("");
            spec.AppendLine("//this array models the external request; extrequests[i] = 1 denotes there is an upward request at i-floor; -1 for downward; 0 for no request;");
            spec.AppendLine("var extrequests[N]; ");
            spec.AppendLine("");
            spec.AppendLine("//this array models the internal request; intrequests[i] = 1 if there is a request for i-floor; 0 for no request;");
            spec.AppendLine("var intrequests[N]; ");
            spec.AppendLine("");
            spec.AppendLine("//this variable tells whether there is a request along the direction;");
            spec.AppendLine("var hasRequest = 0; ");
            spec.AppendLine("");
            spec.AppendLine("//the following variable captues the current level the lift is at");
            spec.AppendLine("var level = 0;");
            spec.AppendLine("");
            spec.AppendLine("//the current traveling direction");
            spec.AppendLine("var direction = 1;");
            spec.AppendLine("");
            spec.AppendLine("//the current level that is being checked by the lift; used to decide if there is more requests along the direction");
            spec.AppendLine("var currentchecking = 0;");
            spec.AppendLine("");
            spec.AppendLine("//the following models the behaviors of the users;");
            // A user starts at a floor chosen by external choice over 0..N-1, so every starting
            // floor is explored.
            spec.AppendLine("User() = []y:{0..N-1}@UserOutSide(y);");
            spec.AppendLine("");
            spec.AppendLine("UserOutSide(pos) = ExternalPush(pos); UserWaiting(pos);");
            spec.AppendLine("");
            spec.AppendLine("ExternalPush(pos) = ");
            spec.AppendLine("\t\tcase {");
            // The bottom floor offers only an up request and the top floor only a down one, while
            // middle floors offer both; with N = 3, floor 0 pushes up, floor 2 pushes down and
            // floor 1 may do either.
            spec.AppendLine("\t\t\tpos == 0 : pushup.pos{extrequests[pos] = 1;} -> Skip");
            spec.AppendLine("\t\t\tpos == N-1 : pushdown.pos{extrequests[pos] = -1;} -> Skip");
            spec.AppendLine("\t\t\tdefault : pushup.pos{extrequests[pos] = 1;} -> Skip [] pushdown.pos{extrequests[pos] = -1;} -> Skip");
            spec.AppendLine("\t\t };");
            spec.AppendLine("");
            // A waiting user takes part in every open; it enters only when the lift's level equals
            // its own floor, otherwise it closes and keeps waiting.
            spec.AppendLine("UserWaiting(pos) = open -> \t\t ");
            spec.AppendLine("\t\t  if (pos == level) {");
            spec.AppendLine("\t\t \tenter -> close -> UserInSide()");
            spec.AppendLine("\t\t  }");
            spec.AppendLine("\t\t  else {");
            spec.AppendLine("\t\t  \tclose -> UserWaiting(pos)");
            spec.AppendLine("\t\t  };");
            spec.AppendLine("");
            // Inside, a user sets intrequests for the chosen floor, then on the next open either
            // exits and becomes a fresh User() or closes and stays.
            spec.AppendLine("UserInSide() = []x:{0..N-1}@(push.x{intrequests[x] = 1;} -> open -> ");
            spec.AppendLine("\t\t\t\t(exit -> close -> User()");
            spec.AppendLine("\t\t\t\t[] close -> UserInSide()));");
            spec.AppendLine("");
            spec.AppendLine("//the following models the behaviors of the lift;");
            spec.AppendLine("Lift() =");
            spec.AppendLine("\t\tcase {");
            spec.AppendLine("\t\t\t//if there is a request (internally or externally) at the current floor with the current direction");
            // The lift stops for an internal request at its level, or for an external one in its
            // own travel direction; with direction 1 and extrequests[level] = -1 it does not stop
            // and takes the default branch.
            spec.AppendLine("\t\t\t(intrequests[level] == 1 || extrequests[level] == direction) : ");
            // Only an external request matching the direction is cleared, so an opposite-direction
            // request on the same floor stays pending for the return trip.
            spec.AppendLine("\t\t\t\tstop{if (extrequests[level] == direction) {extrequests[level] = 0;};intrequests[level] = 0;} -> open -> close -> Lift()");
            spec.AppendLine("\t\t\t//else, check if there is request along the current direction");
            // Check() runs to completion before Move() starts because they are joined by
            // sequential composition; Move() then reads the hasRequest that Check() may have set.
            spec.AppendLine("\t\t\tdefault: check{currentchecking = level+direction;} -> Check(); Move()");
            spec.AppendLine("\t\t};");
            spec.AppendLine("");
            spec.AppendLine("//if there is a request on the current direction, continue moving the same direction;");
            spec.AppendLine("//otherwise, change direction; ");
            spec.AppendLine("Move() =  ");
            spec.AppendLine("\t\tif (hasRequest == 1) {");
            // hasRequest is reset as the lift moves, so the next Check() begins from 0 and cannot
            // reuse a stale result.
            spec.AppendLine("\t\t\tmove{hasRequest = 0; level=level+direction;} -> Lift()");
            spec.AppendLine("\t\t}");
            spec.AppendLine("\t\telse {");
            // Multiplying by -1 flips direction between 1 and -1, and the lift then re-evaluates
            // from the same level.
            spec.AppendLine("\t\t\tchangedir{direction = -1*direction;} -> Lift()");
            spec.AppendLine("\t\t};");
            spec.AppendLine(" ");
            spec.AppendLine("//if the current direction is going up, check if there is a request for (or from) a higher floor;");
            spec.AppendLine("//if the current direction is going down, check if there is a request for (or from) a lower floor;");
            spec.AppendLine("Check() = case {");
            // Scanning past either end ends Check() without setting hasRequest, which makes Move()
            // change direction; with N = 3, level 2 and direction 1 the scan starts at 3, exceeds
            // N-1 and ends at once.
            spec.AppendLine("\t\t\t(currentchecking < 0 || currentchecking > N-1) : Skip");
            spec.AppendLine("\t\t\t(extrequests[currentchecking] != 0) || intrequests[currentchecking] != 0 :\treceiveReq{hasRequest = 1;} -> Skip");
            // Each empty floor advances the scan one step in the current direction until a request
            // or an end of the shaft is found.
            spec.AppendLine("\t\t\tdefault : check{currentchecking=currentchecking+direction;} -> Check()");
            spec.AppendLine("\t\t};");
            spec.AppendLine("\t\t");
            spec.AppendLine("//the following alphabets define the barriers for synchronization between the users and the lift");
            // Listing open and close in the alphabets of both Lift and User is what makes these
            // events shared in the parallel composition below, so every user's open and close
            // happens together with the lift's.
            spec.AppendLine("#alphabet Lift {open, close};");
            spec.AppendLine("#alphabet User {open, close};");
            spec.AppendLine("");
            spec.AppendLine("//a lift system consists of two users and one lift");

            // Builds one "User() || " per user; users = 2 gives "User() || User() || ", and 0
            // leaves the string empty so the system line holds just Lift().
            string usersProc = "";
            for (int i = 0; i < users; i++)
            {
                usersProc += "User() || ";
            }

            spec.AppendLine("LiftSystem() = " + usersProc + " Lift();");
            spec.AppendLine("");
            spec.AppendLine("#assert LiftSystem() deadlockfree;");
            spec.AppendLine("");
            spec.AppendLine("//if there is an external request at first floor, it will eventually be served. ");
            // liveness is a state condition; the []<> assertion below asks that it holds again and
            // again along every run.
            spec.AppendLine("#define liveness extrequests[0] == 0;");
            spec.AppendLine("#assert LiftSystem() |= []<> liveness; ");
            return spec.ToString();
        }

        public static string LoadKeylessCarSystem()
        {
            StringBuilder spec = new StringBuilder();
// This block comment is written into the spec text itself, so it travels with the model to the
// checker.
spec.AppendLine("/* ");
spec.AppendLine("One of the latest automotive technologies, push-button keyless start, allows you to fire up your ");
spec.AppendLine("car's engine without the hassle of key insertion and offers convenience at its most cutting-edge. ");
spec.AppendLine("");
spec.AppendLine("Push-button keyless system allows owner with key fob in his/her pocket to unlock the door ");
spec.AppendLine("when he/she is very near the car. The driver can slide behind the wheel, with the key fob ");
spec.AppendLine("in his/her pocket (briefcase or purse or anywhere inside the car), he/she can push the ");
spec.AppendLine("start/stop button on the control panel. ");
spec.AppendLine("");
spec.AppendLine("Shutting off the engine is just as hassle-free, and is accomplished by merely pressing ");
spec.AppendLine("the start/stop button. ");
spec.AppendLine("");
spec.AppendLine("These systems are designed so it is impossible to start the engine without the owner's ");
spec.AppendLine("remote unit(fob) and it can not lock the key fob inside the car because the system will ");
spec.AppendLine("sense it and prevent the users from locking them in.");
spec.AppendLine("*/");
spec.AppendLine("");
// Each group of constants starts again at 0 (far, off, unlock and pocket are all 0), so a variable
// must only be compared with constants from its own group.
spec.AppendLine("#define far 0;      // owner is out and far away from the car");
spec.AppendLine("#define near 1;     // owner is near and close enough to open/lock the door if he/she has the keyfob");
spec.AppendLine("#define in 2;       // owner is in the car");
spec.AppendLine("#define off 0;      // engine is off");
spec.AppendLine("#define on 1;       // engine is on");
spec.AppendLine("#define unlock 0;   // door is unlocked but closed");
spec.AppendLine("#define lock 1;     // door is locked (must be closed)");
spec.AppendLine("#define open 2;     // door is open");
spec.AppendLine("#define pocket 0;   // key (fob) is with owner");
spec.AppendLine("#define incar 1;    // key is put inside car");
spec.AppendLine("#define faralone 2; // key is put outside and far");
spec.AppendLine("");
// Initial state: owner far away, engine off, door locked, key in the owner's pocket and the car
// stopped.
spec.AppendLine("var owner = far;    // owner position");
spec.AppendLine("var engine = off;   // engine status");
spec.AppendLine("var door = lock;    // door status");
spec.AppendLine("var key = pocket;   // key fob position");
spec.AppendLine("var moving = 0;     // car moving status, 0 for stop and 1 for moving");
spec.AppendLine("");
// Each branch is a guarded event, [condition]name{updates}; the owner moves far to near to in and
// back, and can only get in or out while the door is open and the car is stopped.
spec.AppendLine("owner_pos = [owner == far]towards{owner = near;} -> owner_pos");
spec.AppendLine("          []");
spec.AppendLine("          [owner == in && moving == 0&& door ==open]goout{owner = near; } -> owner_pos");
spec.AppendLine("          []");
spec.AppendLine("          [owner == near]goaway{owner = far; } -> owner_pos");
spec.AppendLine("          []");
spec.AppendLine("          [owner ==in]driving -> owner_pos ");
spec.AppendLine("          []");
spec.AppendLine("          [owner == near && door == open && moving==0]getin{owner = in; } -> owner_pos;");
spec.AppendLine("");
// The key moves between pocket and car only while the owner is inside, and between pocket and a
// far place only while the owner is far.
spec.AppendLine("key_pos = [key == pocket && owner == in]putincar{key = incar;} -> key_pos ");
spec.AppendLine("          [] ");
spec.AppendLine("          [key == pocket && owner == far]putaway{key = faralone;} -> key_pos ");
spec.AppendLine("          []");
spec.AppendLine("          [(key == faralone && owner == far) ||");
spec.AppendLine("           (key == incar && owner ==in)]getkey{key = pocket;} -> key_pos;");
spec.AppendLine("");
// Unlocking from outside needs the key in the pocket, the owner near, a locked door and a stopped
// car; opening from inside needs only that the owner is in and the door is not already open.
spec.AppendLine(" door_op = [key == pocket && owner==near && door ==lock &&moving==0]unlockopen{door = open;}-> door_op");
spec.AppendLine("        []");
spec.AppendLine("        [owner==near&&door==unlock&&moving==0]justopen{door=open;}->door_op");
spec.AppendLine("        []");
spec.AppendLine("        [door != open && owner == in]insideopen{door = open;}-> door_op");
spec.AppendLine("        []");
spec.AppendLine("        [door == open]close{door =unlock;} -> door_op");
spec.AppendLine("        []");
spec.AppendLine("        [door==unlock&&owner==in]insidelock{door=lock;}->door_op");
spec.AppendLine("        []");
// Locking from outside needs the key in the pocket; locking from inside needs only the owner in
// the car.
spec.AppendLine("        [door==unlock&&owner==near && key==pocket]outsidelock{door=lock;}->door_op;");
spec.AppendLine("");
// The engine starts only with the owner inside and the key in the pocket or in the car; after
// drive, driving is offered only while moving is 1, and driving also appears in owner_pos under
// the guard owner == in.
spec.AppendLine(" motor = [owner==in&&(key==pocket||key==incar)&&engine==off]turnon{engine = on;} -> motor");
spec.AppendLine("         []");
spec.AppendLine("         [engine==on&&owner==in]drive{moving=1;} -> ([moving==1]driving -> motor)");
spec.AppendLine("         []");
spec.AppendLine("         [engine==on&&moving==1&&owner==in]stop{moving=0;} -> motor");
spec.AppendLine("         [] ");
// The engine can be turned off only once the car has stopped, and only from inside.
spec.AppendLine("         [engine==on&&moving==0&&owner==in]turnoff{engine = off;} ->motor;");
spec.AppendLine("");
spec.AppendLine("");
// The four parts run in parallel over the shared global variables, so each part's guards see the
// updates made by the others.
spec.AppendLine("car = motor || door_op || key_pos || owner_pos;");
spec.AppendLine("");
// These definitions are state conditions; each reaches assertion below asks whether some reachable
// state satisfies one of them.
spec.AppendLine("#define runwithoutowner (moving==1 && owner== far); //can car moving without owner");
spec.AppendLine("#define ownerdrive (moving==1 && owner== in); //can ower drives the car");
spec.AppendLine("#define drivewithoutkey (moving ==1 && key ==faralone); //car can be driven without key");
spec.AppendLine("#define keylockinside (owner != in && key == incar && door == lock); // key is locked inside");
spec.AppendLine("#assert car deadlockfree;");
// []<> drive asks whether the drive event occurs again and again along every run.
spec.AppendLine("#assert car |= []<> drive;");
spec.AppendLine("#assert car reaches keylockinside;");
spec.AppendLine("#assert car reaches runwithoutowner;");
spec.AppendLine("#assert car reaches ownerdrive;");
spec.AppendLine("#assert car reaches drivewithoutkey;");
return spec.ToString();

        }

        public static string LoadBridgePuzzle(int upbound)
        {
            StringBuilder spec = new StringBuilder();
spec.AppendLine("//The classic Bridge Crossing Puzzle");
spec.AppendLine();
spec.AppendLine("////////////////The Model//////////////////");
// upbound becomes Max, the time budget that the goal must match exactly.
spec.AppendLine("#define Max " + upbound + ";");
spec.AppendLine();
// These are single crossing times; a pair crossing adds the slower member's time, so
// go_knight_king adds KING (5) rather than 1 + 5.
spec.AppendLine("#define KNIGHT 1;");
spec.AppendLine("#define LADY 2;");
spec.AppendLine("#define KING 5;");
spec.AppendLine("#define QUEEN 10;");
spec.AppendLine();
// Each person's variable is 0 on the south bank and 1 on the north bank.
spec.AppendLine("var Knight = 0; ");
spec.AppendLine("var Lady = 0; ");
spec.AppendLine("var King = 0; ");
spec.AppendLine("var Queen = 0; ");
spec.AppendLine("var time; ");
spec.AppendLine();
// South() sends one or two people from 0 to 1; the guard checks time <= Max before the time is
// added, so the last move may overshoot, e.g. with Max 17 and time 15, go_king_queen gives 25.
spec.AppendLine("South() = [time <= Max && Knight == 0 && Lady == 0]go_knight_lady{Knight = 1; Lady= 1; time = time+LADY;} -> North()");
spec.AppendLine("                 [] [time <= Max && Knight == 0 && King == 0]go_knight_king{Knight = 1; King= 1; time = time+KING;} -> North()        ");
spec.AppendLine("                 [] [time <= Max && Knight == 0 && Queen == 0]go_knight_queen{Knight = 1; Queen= 1; time = time+QUEEN;} -> North()");
spec.AppendLine("                 [] [time <= Max && Lady == 0 && King == 0]go_lady_king{Lady = 1; King= 1; time = time+KING;} -> North()");
spec.AppendLine("                 [] [time <= Max && Lady == 0 && Queen == 0]go_lady_queen{Lady = 1; Queen= 1; time = time+QUEEN;} -> North()");
spec.AppendLine("                 [] [time <= Max && King == 0 && Queen == 0]go_king_queen{King = 1; Queen= 1; time = time+QUEEN;} -> North()");
spec.AppendLine("                 [] [time <= Max && Knight == 0]go_knight{Knight = 1; time = time+KNIGHT;} -> North()");
spec.AppendLine("                 [] [time <= Max && Lady == 0]go_lady{Lady = 1; time = time+LADY;} -> North()");
spec.AppendLine("                 [] [time <= Max && King == 0]go_king{King = 1; time = time+KING;} -> North()");
spec.AppendLine("                 [] [time <= Max && Queen == 0]go_queen{Queen = 1; time = time+QUEEN;} -> North();");
spec.AppendLine();
// North() returns one or two people from 1 to 0; South() and North() strictly alternate, matching
// a single torch that must be carried back.
spec.AppendLine("North() = [time <= Max && Knight == 1 && Lady == 1]back_knight_lady{Knight = 0; Lady = 0; time = time+LADY;} -> South()");
spec.AppendLine("                [] [time <= Max && Knight == 1 && King == 1]back_knight_king{Knight = 0; King = 0; time = time+KING;} -> South()");
spec.AppendLine("                [] [time <= Max && Knight == 1 && Queen == 1]back_knight_queen{Knight = 0; Queen = 0; time = time+QUEEN;} -> South()");
spec.AppendLine("                [] [time <= Max && Lady == 1 && King == 1]back_lady_king{Lady = 0; King = 0; time = time+KING;} -> South()");
spec.AppendLine("                [] [time <= Max && Lady == 1 && Queen == 1]back_lady_queen{Lady = 0; Queen = 0; time = time+QUEEN;} -> South()");
spec.AppendLine("                [] [time <= Max && King == 1 && Queen == 1]back_king_queen{King = 0; Queen = 0; time = time+QUEEN;} -> South()");
spec.AppendLine("                [] [time <= Max && Knight == 1]back_knight{Knight = 0; time = time+KNIGHT;} -> South()");
spec.AppendLine("                [] [time <= Max && Lady == 1]back_lady{Lady = 0; time = time+LADY;} -> South()");
spec.AppendLine("                [] [time <= Max && King == 1]back_king{King = 0; time = time+KING;} -> South()");
spec.AppendLine("                [] [time <= Max && Queen == 1]back_queen{Queen = 0; time = time+QUEEN;} -> South();");
spec.AppendLine();
spec.AppendLine();
spec.AppendLine("////////////////The Properties//////////////////");
// goal needs everyone north at exactly Max; alter fails only when everyone is north with time <=
// Max, so []alter is violated exactly when such a state is reachable.
spec.AppendLine("#define goal (time==Max && Knight==1 && Lady==1 && King==1 && Queen==1);");
spec.AppendLine("#define alter ((Knight==1 && Lady==1 && King==1 && Queen==1 && time > Max) || !(Knight==1 && Lady==1 && King==1 && Queen==1));");
spec.AppendLine("#assert South() reaches goal;");
spec.AppendLine("//Alternative way to query the reachibility using LTL, OBLAVIK will recognize the safety LTL and turn it into reachibility test.");
spec.AppendLine("#assert South() |= []alter;");
return spec.ToString();
        }

        public static string LoadMissionariesCannibals(int N, int M)
        {
            StringBuilder spec = new StringBuilder();
spec.AppendLine("//Missionaries and Cannibals Problem");
spec.AppendLine("//Please do not change the value of M here. If you want to change M, please use the menubar to reopen Examples");
spec.AppendLine();
spec.AppendLine("////////////////The Model//////////////////");
spec.AppendLine("//The number of Missionary or the number of Cannibal");
// N is how many missionaries and how many cannibals there are; both counters start at N and count
// who is still on the starting bank.
spec.AppendLine("#define N "+N+";");
spec.AppendLine();
spec.AppendLine("//the number of people that the boat can hold");
// M picks the optional lines below: M >= 3 adds three-person moves, M == 4 adds four-person and
// two-plus-two moves, and other values emit only the one- and two-person moves.
spec.AppendLine("#define M " + M + ";");
spec.AppendLine();
spec.AppendLine("var missionary=N;");
spec.AppendLine("var cannibal=N;");
spec.AppendLine();
// Cross() subtracts from the starting bank and Return() adds back, so the two processes alternate
// like the boat.
spec.AppendLine("Cross()=[cannibal>=1 && (missionary==0 || missionary==N)]one_cannibal_cross{cannibal=cannibal-1;}->Return()");
spec.AppendLine("     [] [cannibal>=2 && (missionary==0 || missionary==N|)]two_cannibals_cross{cannibal=cannibal-2;}->Return()");
   // The guard text in the three-cannibal and four-cannibal lines is copied as written. OBLAVIK parses
   // it when the text is loaded, not here.
   if(M>=3){
        spec.AppendLine("     [] [cannibal>=3 && (missionary==0 || missionary==N|)]three_cannibals_cross{cannibal=cannibal-3;}->Return()");
}
if(M==4){
        spec.AppendLine("     [] [cannibal>=4 && (missionary==0 || missionary==N|)]four_cannibals_cross{cannibal=cannibal-4;}->Return()");
}
// A missionary crossing is allowed when it leaves the counts equal or takes the last missionaries;
// with 3 missionaries and 2 cannibals, one_missionary_cross leaves 2 and 2.
spec.AppendLine("     [] [missionary-cannibal==1 || missionary==1]one_missionary_cross{missionary=missionary-1;}->Return()");
spec.AppendLine("     [] [missionary-cannibal==2 || missionary==2]two_missionaries_cross{missionary=missionary-2;}->Return()");
  if(M>=3){
        spec.AppendLine("     [] [(missionary-cannibal==3 || missionary==3)]three_missionaries_cross{missionary=missionary-3;}->Return()");
  }
if(M==4){
        spec.AppendLine("     [] [(missionary-cannibal==4 || missionary==4)]four_missionaries_cross{missionary=missionary-4;}->Return()");
}

// The mixed three-plus-one crossing is offered only when exactly 3 missionaries and 3 cannibals
// remain.
if(M==4){
        spec.AppendLine("     [] [cannibal==3 && missionary==3]three_missionaries_one_cannibal_cross{missionary=missionary-3;cannibal=cannibal-1;}->Return()");
}
if(M>=3){
        spec.AppendLine("     [] [cannibal==2 && missionary==2]two_missionaries_one_cannibal_cross{missionary=missionary-2;cannibal=cannibal-1;}->Return()");
}
if(M==4){
        spec.AppendLine("     [] [cannibal>=2 && missionary>=2]two_missionaries_two_cannibals_cross{missionary=missionary-2;cannibal=cannibal-2;}->Return()");
}
// This alternative ends with the semicolon, so it must stay last; every optional line before it
// begins with [], so any subset of them joins into one valid choice.
spec.AppendLine("     [] [cannibal>=1 && missionary>=1]one_missionary_one_cannibal_cross{missionary=missionary-1;cannibal=cannibal-1;}->Return();");
spec.AppendLine();
// Return guards make sure enough people are on the far bank; cannibal <= N-1 means at least one
// cannibal has already crossed.
spec.AppendLine("Return()= [cannibal<=N-1 &&(missionary==0||missionary==N) ]one_cannibal_return{cannibal=cannibal+1;}->Cross()");
spec.AppendLine("     [] [cannibal<=N-2&&(missionary==0||missionary==N)]two_cannibals_return{cannibal=cannibal+2;}->Cross()");
if(M >= 3){
spec.AppendLine("     [] [cannibal<=N-3&&(missionary==0||missionary==N)]three_cannibals_return{cannibal=cannibal+3;}->Cross()");
}
if( M== 4){
spec.AppendLine("     [] [cannibal<=N-4&&(missionary==0||missionary==N)]four_cannibals_return{cannibal=cannibal+4;}->Cross()");
}
// Missionaries return only in the exact counts that bring the far bank's missionaries to zero,
// e.g. missionary == N-1 returns the single one across.
spec.AppendLine("     [] [missionary==N-1]one_missionary_return{missionary=missionary+1;}->Cross()");
spec.AppendLine("     [] [missionary==N-2]two_missionaries_return{missionary=missionary+2;}->Cross()");
if(M>=3){
        spec.AppendLine("     [] [missionary==N-3]three_missionaries_return{missionary=missionary+3;}->Cross()");
}
if(M==4){
        spec.AppendLine("     [] [missionary==N-4]four_missionaries_return{missionary=missionary+4;}->Cross()");
}
if(M==4){
        spec.AppendLine("     [] [cannibal==N-3 && missionary==N-3]three_missionaries_one_cannibal_return{missionary=missionary+3;cannibal=cannibal+1;}->Cross()");
}
if(M>=3){
        spec.AppendLine("     [] [cannibal==N-2 && missionary==N-2]two_missionaries_one_cannibal_return{missionary=missionary+2;cannibal=cannibal+1;}->Cross()");
}
if(M==4){
        spec.AppendLine("     [] [cannibal<=N-2 && missionary<=N-2]two_missionaries_two_cannibals_return{missionary=missionary+2;cannibal=cannibal+2;}->Cross()");
}
// Like the last Cross() branch, this one closes Return() with the semicolon and must stay last.
spec.AppendLine("     [] [cannibal<=N-1 && missionary<=N-1]one_missionary_one_cannibal_return{missionary=missionary+1;cannibal=cannibal+1;}->Cross();");
spec.AppendLine();
spec.AppendLine("////////////////The Properties//////////////////");
// The goal is everyone gone from the starting bank.
spec.AppendLine("#define goal (missionary==0 && cannibal==0);");
spec.AppendLine("#assert Cross() reaches goal;");
return spec.ToString();
        }

        public static string LoadWolfGoatCabbage()
        {
            StringBuilder spec = new StringBuilder();
spec.AppendLine("//Wolf Goat Cabbage Problem");
spec.AppendLine();
spec.AppendLine("////////////////The Model//////////////////");
// Every variable is 0 on the starting bank and 1 on the far bank.
spec.AppendLine("var farmer=0;");
spec.AppendLine("var wolf=0;");
spec.AppendLine("var goat=0;");
spec.AppendLine("var carbage=0;");
spec.AppendLine();
// The farmer may cross alone only if the start bank is not left holding wolf with goat or goat
// with carbage.
spec.AppendLine("Cross()=[farmer==0 && ((! (wolf==0 && goat==0) ) && (! (goat==0 && carbage==0)))]farmer_cross{farmer=1;}->Return()");
// Taking the wolf is allowed only if goat and carbage are not both left behind; taking the goat is
// always safe, and taking carbage needs wolf and goat not left together.
spec.AppendLine("\t[] [farmer==0 && wolf==0 && (! (goat==0 && carbage ==0))] farmer_wolf_cross{farmer=1;wolf=1;}->Return()");
spec.AppendLine("\t[] [farmer==0 && goat==0] farmer_goat_cross{farmer=1;goat=1;}->Return()");
spec.AppendLine("\t[] [farmer==0 && carbage==0 && (! (wolf==0 && goat==0))] farmer_carbage_cross{farmer=1;carbage=1;}->Return();");
spec.AppendLine();
// Return() mirrors Cross() with 1 in place of 0, guarding the far bank instead.
spec.AppendLine("Return()=[farmer==1 && ((! (wolf==1 && goat==1)) && (! (goat==1 && carbage==1)))]farmer_return{farmer=0;}->Cross()");
spec.AppendLine("\t[] [farmer==1 && wolf==1 && (! (goat==1 && carbage ==1))] farmer_wolf_return{farmer=0;wolf=0;}->Cross()");
spec.AppendLine("\t[] [farmer==1 && goat==1] farmer_goat_return{farmer=0;goat=0;}->Cross()");
spec.AppendLine("\t[] [farmer==1 && carbage==1 && (! (wolf==1 && goat==1))] farmer_carbage_return{farmer=0;carbage=0;}->Cross();");
spec.AppendLine();
spec.AppendLine("////////////////The Properties//////////////////");
// The goal is all four on the far bank.
spec.AppendLine("#define goal (farmer==1&&wolf==1&&goat==1&&carbage==1);");
spec.AppendLine("#assert Cross() reaches goal;");
return spec.ToString();
        }

        /// <summary>
        /// Returns readers and writers with M readers and M writers. isFair wraps the stop events
        /// in wf(), which is OBLAVIK's weak-fairness annotation, so the liveness assertions are checked
        /// under fairness.
        /// </summary>
        public static string LoadRW(int N, bool isFair)
        {
            StringBuilder spec = new StringBuilder();
spec.AppendLine("//The classic Readers/Writers Example model multiple processes accessing a shared file.");
spec.AppendLine();
spec.AppendLine("////////////////The Model//////////////////");
// The parameter N is written as M in the spec, setting both the number of reader and writer pairs
// and the reader limit in Reading().
spec.AppendLine("#define M "+N+";");
spec.AppendLine();
// isFair only changes whether stopwrite and stopread are wrapped in wf(); the rest of the model is
// identical.
if(isFair)
 {
spec.AppendLine("Writer() \t= startwrite -> wf(stopwrite) -> Writer();");
spec.AppendLine("Reader() \t= startread -> wf(stopread) -> Reader();");
 }
else
 {
spec.AppendLine("Writer() \t= startwrite -> stopwrite -> Writer();");
spec.AppendLine("Reader() \t= startread -> stopread -> Reader();");
  }
// Reading(i) counts active readers; at M only stopread is allowed, and at 0 control returns to
// Controller(). With M = 2: startread gives Reading(1), another gives Reading(2), and then only
// stopread, back to Reading(1).
spec.AppendLine("Reading(i) \t= case {");
spec.AppendLine("\t \t \t \t i == 0 : Controller()");
spec.AppendLine("\t \t \t \t i == M : stopread -> Reading(i-1)");
spec.AppendLine("\t \t \t \t i > 0 && i < M : startread -> Reading(i+1) [] stopread -> Reading(i-1)");
spec.AppendLine("\t \t \t  };");
spec.AppendLine();
spec.AppendLine("Controller() \t= startread -> Reading(1)");
// A stopread with no reader active, or during a write, leads to error, so error marks stopread
// occurring out of protocol.
spec.AppendLine("\t \t \t \t [] stopread -> error -> Controller()");
spec.AppendLine("\t \t \t \t [] startwrite -> (stopwrite -> Controller() [] stopread -> error -> Controller());");
spec.AppendLine();
// M copies of an interleaved Reader and Writer are interleaved with each other and composed in
// parallel with the Controller, which orders their start and stop events.
spec.AppendLine("ReadersWriters() = Controller() || (|||x:{0..M-1} @ (Reader() ||| Writer()));");
spec.AppendLine();
// Hiding the four access events leaves only error visible; Specification() can do nothing but
// error repeatedly, so the refinement checks compare the visible error behaviour.
spec.AppendLine("Implementation() \t= ReadersWriters() \\ {startread, stopread, startwrite, stopwrite};");
spec.AppendLine("Specification() \t= error -> Specification();");
spec.AppendLine();
// Declares startread and stopread as the alphabet of Reading.
spec.AppendLine("#alphabet Reading {startread,stopread};");
spec.AppendLine();
spec.AppendLine("////////////////The Properties//////////////////");
spec.AppendLine("#assert ReadersWriters() deadlockfree;");
// Both []<>error and its negation are asserted, so each outcome of the error question gets its own
// check.
spec.AppendLine("#assert ReadersWriters() |= []<>error;");
spec.AppendLine("#assert ReadersWriters() |= ![]<>error;");
spec.AppendLine("#assert Implementation() refines Specification();");
spec.AppendLine("#assert Specification() refines Implementation();");
// <F> asks for failures refinement and <FD> for failures-divergence refinement, on top of the
// plain trace refinement above.
spec.AppendLine("#assert Implementation() refines <F> Specification();");
spec.AppendLine("#assert Specification() refines <F> Implementation();");
spec.AppendLine("#assert Implementation() refines <FD> Specification();");
spec.AppendLine("#assert Specification() refines <FD> Implementation();");
 return spec.ToString();
        }

        /// <summary>
        /// Returns the cyclic scheduler with N cycles. isWL wraps each handoff ini in wl(), which
        /// is OBLAVIK's weak-liveness annotation.
        /// </summary>
        public static string LoadMS(int N, bool isWL)
        {
            StringBuilder spec = new StringBuilder();
spec.AppendLine("//The Milner's Cyclic Scheduler algorithm was published in Communication and Concurrency, 1989.");
spec.AppendLine();
spec.AppendLine("////////////////The Model//////////////////");
// N is the number of cycler processes, indexed 0..N-1.
spec.AppendLine("#define N "+ N+";");
spec.AppendLine();
// Start() offers bang once and then stops; bang is shared with Cycle(0), which takes it as its
// first start.
spec.AppendLine("Start() \t\t= bang -> Stop;");
  if(!isWL)
   {
// Cycle(0) starts on bang or on ini.0; after a.0 it does work.0 and the handoff ini.1 in either
// order, then waits to start again.
spec.AppendLine("Cycle(i) \t\t= ([i == 0] ((bang -> a.0 -> (work.0 -> ini.1 -> Cycle(0) [] ini.1 -> work.0 -> Cycle(0)))");
spec.AppendLine("\t \t \t \t \t\t[] ini.0 -> a.0 -> (work.0 -> ini.1 -> Cycle(0) [] ini.1 -> work.0 -> Cycle(0))))");
// Cycle(i) for i > 0 waits for ini.i and hands on to ini.((i+1)%N); with N = 3, Cycle(2) hands on
// to ini.0, closing the ring at Cycle(0).
spec.AppendLine("\t \t \t\t  [] ([i > 0] ini.i -> a.i -> (work.i -> ini.(i+1)%N -> Cycle(i) [] ini.(i+1)%N -> work.i -> Cycle(i)));");
   }
   else
    {
// Same ring as the branch above, but every handoff event is wrapped in wl().
spec.AppendLine("Cycle(i) \t\t= ([i == 0] ((bang -> a.0 -> (work.0 -> wl(ini.1) -> Cycle(0) [] wl(ini.1) -> work.0 -> Cycle(0)))");
spec.AppendLine("\t \t \t \t \t\t[] ini.0 -> a.0 -> (work.0 -> wl(ini.1) -> Cycle(0) [] wl(ini.1) -> work.0 -> Cycle(0))))");
spec.AppendLine("\t \t \t\t  [] ([i > 0] ini.i -> a.i -> (work.i -> wl(ini.(i+1)%N) -> Cycle(i) [] wl(ini.(i+1)%N) -> work.i -> Cycle(i)));");
   }
// All cyclers run in parallel with Start(), so each ini.i is shared between the process that sends
// it and the one that waits for it.
spec.AppendLine("MilnerAcyclic() = Start() || (|| x:{0..N-1} @ Cycle(x)); ");
spec.AppendLine("Implementation()=(MilnerAcyclic() / {work.0});");
spec.AppendLine("Specification()=(work.0->Specification());");
spec.AppendLine();
spec.AppendLine("////////////////The Properties//////////////////");
spec.AppendLine("#assert MilnerAcyclic() deadlockfree;");
// Asks that work.0 happens again and again along every run, so the ring keeps coming back to
// cycler 0.
spec.AppendLine("#assert MilnerAcyclic() |= []<>work.0;");
spec.AppendLine("#assert Implementation() refines Specification();");
spec.AppendLine("#assert Specification() refines Implementation();");
spec.AppendLine("#assert Implementation() refines <F> Specification();");
spec.AppendLine("#assert Specification() refines <F> Implementation();");
spec.AppendLine("#assert Implementation() refines <FD> Specification();");
spec.AppendLine("#assert Specification() refines <FD> Implementation();");
return spec.ToString();
        }

        /// <summary>
        /// Returns the dining philosophers with N philosophers and N forks. think adds a think.i
        /// event before a philosopher picks up its forks; fair marks the philosophers' events
        /// weakly live (wl) when live is set and weakly fair (wf) otherwise; all asks the liveness
        /// assertion for every philosopher instead of philosopher 0 only.
        /// </summary>
        public static string LoadDP(int N, bool fair, bool all, bool think, bool live)
        {
            // fair with live gives "wl(" and ")", fair alone gives "wf(" and ")", and without fair
            // both are empty so events appear bare.
            string open = fair ? (live ? "wl(" : "wf(") : "";
            string close = fair ? ")" : "";

            StringBuilder spec = new StringBuilder();
spec.AppendLine("//The classic Dining Philosophers: philosopher i needs fork i and fork (i+1)%N to eat.");
spec.AppendLine();
spec.AppendLine("////////////////The Model//////////////////");
spec.AppendLine("#define N " + N + ";");
spec.AppendLine();
// With think and fair both false this emits "Phil(i) = get.i.i -> get.i.(i+1)%N -> eat.i ->
// put.i.i -> put.i.(i+1)%N -> Phil(i);", where get.i.j means philosopher i takes fork j.
spec.AppendLine("Phil(i) = " + (think ? open + "think.i" + close + " -> " : "") + open + "get.i.i" + close + " -> " + open + "get.i.(i+1)%N" + close + " -> " + open + "eat.i" + close + " -> " + open + "put.i.i" + close + " -> " + open + "put.i.(i+1)%N" + close + " -> Phil(i);");
// Fork x is picked up either by philosopher x or by its other neighbour (x+N-1)%N.
spec.AppendLine("Fork(x) = get.x.x -> put.x.x -> Fork(x) [] get.(x+N-1)%N.x -> put.(x+N-1)%N.x -> Fork(x);");
spec.AppendLine();
// Each philosopher and fork pair is composed in parallel with all the others, so a get or put
// happens only when both the philosopher and the fork take part.
spec.AppendLine("College() = ||x:{0..N-1}@(Phil(x)||Fork(x));");
spec.AppendLine();
spec.AppendLine("////////////////The Properties//////////////////");
spec.AppendLine("#assert College() deadlockfree;");
            // all false gives one liveness assertion for eat.0; with all true and N = 5 it gives
            // eat.0 through eat.4.
            for (int i = 0; i < (all ? N : 1); i++)
            {
spec.AppendLine("#assert College() |= []<>eat." + i + ";");
            }
            return spec.ToString();
        }

        /// <summary>
        /// Returns leader election in a complete graph of N nodes: every node can hear from every
        /// other node, a node that hears from a bigger node loses, and the node left when N-1 nodes
        /// have lost is elected. fair marks hearing and the election weakly fair (wf), so the
        /// losers' idling can not put them off forever.
        /// </summary>
        public static string LoadLeaderElectionCompleteGraph(int N, bool fair)
        {
            StringBuilder spec = new StringBuilder();
spec.AppendLine("//Leader Election in a complete graph of N nodes.");
spec.AppendLine();
spec.AppendLine("////////////////The Model//////////////////");
spec.AppendLine("#define N " + N + ";");
spec.AppendLine();
// lost[i] becomes 1 once node i has lost, and losers counts the lost nodes.
spec.AppendLine("var lost[N];");
spec.AppendLine("var losers = 0;");
spec.AppendLine();
// Node i can only hear from a bigger j, so with N = 3 node 0 may lose to 1 or 2, node 1 only to 2,
// and node 2 never loses.
spec.AppendLine("Node(i) = ([] j:{0..N-1}@([j > i && lost[i] == 0] " + (fair ? "wf(hear.j.i)" : "hear.j.i") + "{lost[i] = 1; losers = losers + 1;} -> Lost(i)))");
// A node that has not lost is elected once N-1 others have lost, and at that point it is the only
// one left.
spec.AppendLine("          [] [lost[i] == 0 && losers == N-1] " + (fair ? "wf(elected.i)" : "elected.i") + " -> Leader(i);");
// Lost and elected nodes loop forever on idle or lead, so the system keeps running after the
// election.
spec.AppendLine("Lost(i) = idle.i -> Lost(i);");
spec.AppendLine("Leader(i) = lead.i -> Leader(i);");
spec.AppendLine();
// Nodes interleave without shared events; they affect each other only through lost and losers.
spec.AppendLine("Election() = ||| i:{0..N-1}@Node(i);");
spec.AppendLine();
spec.AppendLine("////////////////The Properties//////////////////");
// decided holds once all but one node have lost.
spec.AppendLine("#define decided (losers == N-1);");
spec.AppendLine("#assert Election() deadlockfree;");
spec.AppendLine("#assert Election() reaches decided;");
// The biggest node is the only one that can be elected.
spec.AppendLine("#assert Election() |= <>elected." + (N - 1) + ";");
            return spec.ToString();
        }
    }
}
