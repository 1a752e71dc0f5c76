/*
 * Builds the source text of small formal models and returns it as a string: lift systems, a plain
 * deadlock and divergence demo, a keyless car and a buyer, seller and shipper protocol. Each
 * public method creates its own StringBuilder, appends fixed model lines, splices in any numbers
 * it takes as #define values or repeated blocks, and returns the text, so no state is shared and
 * calls can come in any order. GetOwnerString helps the keyless car model by chaining one
 * condition per owner. LoadBuyerModel picks one of two choreography texts by a flag and emits one
 * Buyer role per buyer. Every returned text ends with #assert lines that whatever reads the string
 * is left to check.
 */
using System.Linq;
using System.Text;
using OBLAVIK.Common.Classes.Expressions.ExpressionClass;
using OBLAVIK.Common.Classes.Ultility;

namespace OBLAVIK.RTS.RTSUltility
{
    public partial class Examples
    {
        /// <summary>
        /// The three counts are pasted into the #define lines with no check, so zero or negative
        /// values reach the model as given; for example floorSize 4, lift 2, user 3 gives
        /// NoOfFloors 4, NoOfLifts 2 and NoOfUsers 3, and every array size and range below follows
        /// from those defines.
        /// </summary>
        public static string LoadLiftSystem(int floorSize, int lift, int user)
        {
            StringBuilder builder = new StringBuilder();

            // The Lift definition calls CheckIfToMove through call(...), and nothing in the
            // generated text defines it, so the model relies on what this import provides.
            builder.AppendLine( "#import \"OBLAVIK.Lib.Example\";");
            builder.AppendLine( "");
            builder.AppendLine( "//A single lift system with NoOfFloors floors;");
            // Each define keeps its trailing semicolon because the model syntax ends declarations
            // with one; the integer is turned into text by plain string concatenation.
            builder.AppendLine( "#define NoOfFloors " + floorSize + ";");
            builder.AppendLine( "#define NoOfLifts " + lift + ";");
            builder.AppendLine( "#define NoOfUsers " + user + ";");
            builder.AppendLine("");
            builder.AppendLine("//this array models the external requests; ");
            builder.AppendLine("//extrequests[i] = 1 denotes there is an upward request at i-floor; 2 for downward; 3 for both direction; 0 for no request;");
            builder.AppendLine("var extrequestsUP[NoOfFloors]; ");
            builder.AppendLine("var extrequestsDOWN[NoOfFloors]; ");
            builder.AppendLine("//this array models the internal requests; ");
            builder.AppendLine("//intrequests[i][j] = 1 if there is a request for i-floor for lift-j; 0 for no request;");
            builder.AppendLine("var intrequests[NoOfLifts][NoOfFloors]; ");
            builder.AppendLine("");
            builder.AppendLine("//the level of the lift door opens at. -1 mean the door is closed.");
            // Using -1 for a closed door keeps it apart from every floor index 0..NoOfFloors-1, so
            // the door[i] == pos guards in UserWaiting only match while a lift has its door open
            // at that floor.
            builder.AppendLine(@"var door = [-1(NoOfLifts)]; //initiate an array of -1 with length NoOfLifts");
            builder.AppendLine("");
            builder.AppendLine("//a lift system consists of multiple users and lifts running in parallel");
            // The next three appended lines form one definition, ended by the semicolon on the
            // third: NoOfUsers copies of User interleaved with one Lift per index, each lift
            // starting at floor 0 with direction 1 (up).
            builder.AppendLine("LiftSystem() = (||| {NoOfUsers} @ User())");
            builder.AppendLine("\t\t\t\t|||\t");
            builder.AppendLine("\t\t\t   (||| x:{0..NoOfLifts-1} @ Lift(x, 0, 1)); ");
            builder.AppendLine("");
            builder.AppendLine("//the following models the behaviors of the users;");
            // A user picks any floor by external choice, presses a button there, then waits; after
            // exiting, UserWaiting recurses into User(), so every user loops forever.
            builder.AppendLine("User() = []pos:{0..NoOfFloors-1}@ (ExternalPush(pos); UserWaiting(pos));");
            builder.AppendLine("");
            builder.AppendLine("//the following models the behaviors of the user pushing external buttons;");
            // The bottom floor only offers pushup and the top floor only pushdown, while middle
            // floors offer both; with NoOfFloors 3, floor 0 can only push up, floor 2 only down,
            // and floor 1 either.
            builder.AppendLine("ExternalPush(pos) = case {");
            builder.AppendLine("\t\t\tpos == 0 : pushup.pos{extrequestsUP[pos] = 1;} -> Skip");
            builder.AppendLine("\t\t\tpos == NoOfFloors-1 : pushdown.pos{extrequestsDOWN[pos] = 1;} -> Skip");
            builder.AppendLine("\t\t\tdefault : pushup.pos{extrequestsUP[pos] = 1;} -> Skip ");
            builder.AppendLine("\t\t\t\t[] pushdown.pos{extrequestsDOWN[pos] = 1;} -> Skip");
            builder.AppendLine("\t\t };");
            builder.AppendLine("");
            builder.AppendLine("//the following models the behaviors of the user waiting and entering the lift;");
            // A user boards lift i only once that lift's door is open at the user's floor, then
            // sets an internal request for any floor y (y may equal the boarding floor) and leaves
            // when that lift's door opens at y.
            builder.AppendLine("UserWaiting(pos) = [] i:{0..NoOfLifts-1} @ ");
            builder.AppendLine("\t\t\t([door[i] == pos]enter.i -> ([]y:{0..NoOfFloors-1}@(push.y{intrequests[i][y] = 1;} -> ");
            builder.AppendLine("\t\t\t([door[i] == y]exit.i -> User()))));");
            builder.AppendLine("");
            builder.AppendLine("//the following models the behaviors of the lift; Initially, the lift is at 0-th floor ready to go upwards.");
            // Each step of a lift first serves its current floor, otherwise asks CheckIfToMove
            // whether to go on in its direction; moving changes level by direction, and reaching
            // floor 0 or NoOfFloors-1 flips the direction in the same step.
            builder.AppendLine("Lift(i, level, direction) = ");
            builder.AppendLine("\t\t//if there are requests for the current floor, open the door. ");
            // The door opens for an internal request for this lift at this level, or for an
            // external request pointing the same way as the lift; an external request in the other
            // direction does not stop it.
            builder.AppendLine("\t\tifa (intrequests[i][level] != 0 || (direction == 1 && extrequestsUP[level] == 1) || (direction == -1 && extrequestsDOWN[level] == 1)) {");
            // Opening clears this lift's internal request here and only the external request
            // matching the current direction, so a down request at a floor passed on the way up
            // stays set for a later visit.
            builder.AppendLine("\t\t\topendoor.i.level{door[i] = level; intrequests[i][level] = 0;");
            builder.AppendLine("\t\t\t\tif (direction > 0) {");
            builder.AppendLine("\t\t\t\t\textrequestsUP[level] =0;");
            builder.AppendLine("\t\t\t\t} else {");
            builder.AppendLine("\t\t\t\t\textrequestsDOWN[level] = 0;");
            builder.AppendLine("\t\t\t\t}");
            // After closing, the lift recurses at the same level and direction, so the request
            // check runs again before it may move.
            builder.AppendLine("\t\t\t} -> close.i.level{door[i] = -1;} -> Lift(i, level, direction)");
            builder.AppendLine("\t\t}");
            builder.AppendLine("\t\telse {");
            builder.AppendLine("\t\t\t//to check whether there are request on the travelling direction.");
            builder.AppendLine("\t\t\tcheckIfToMove.i.level ->");
            builder.AppendLine("\t\t\tifa (call(CheckIfToMove, level, direction, i, NoOfFloors, intrequests, extrequestsUP, extrequestsDOWN)) {");
            builder.AppendLine("\t\t\t\tmoving.i.level.direction -> ");
            // Worked case: NoOfFloors 5, level 3, direction 1 gives level+direction 4 ==
            // NoOfFloors-1, so the lift moves to 4 already pointing down (direction -1); from
            // level 2 it would move to 3 still pointing up.
            builder.AppendLine("\t\t\t\tifa (level+direction == 0 || level+direction == NoOfFloors-1) {");
            builder.AppendLine("\t\t\t\t\tLift(i, level+direction, -1*direction)");
            builder.AppendLine("\t\t\t\t}");
            builder.AppendLine("\t\t\t\telse {");
            builder.AppendLine("\t\t\t\t\tLift(i, level+direction, direction)");
            builder.AppendLine("\t\t\t\t}");
            builder.AppendLine("\t\t\t}");
            builder.AppendLine("\t\t\telse {");
            // At floor 0 going up or the top floor going down the direction already points inward,
            // so the lift stays put and loops through checkIfToMove again; anywhere else it emits
            // changedir and reverses.
            builder.AppendLine("\t\t\t\tifa ((level == 0 && direction == 1) || (level == NoOfFloors-1 && direction == -1)) {");
            builder.AppendLine("\t\t\t\t\tLift(i, level, direction)");
            builder.AppendLine("\t\t\t\t}");
            builder.AppendLine("\t\t\t\telse {");
            builder.AppendLine("\t\t\t\t\tchangedir.i.level -> Lift(i, level, -1*direction)");
            builder.AppendLine("\t\t\t\t}");
            builder.AppendLine("\t\t\t}");
            builder.AppendLine("\t\t};");
            builder.AppendLine("");
            // The generated assertions check deadlock freedom and two temporal properties built
            // from the defines below.
            builder.AppendLine("#assert LiftSystem() deadlockfree;");
            builder.AppendLine("");
            builder.AppendLine("//if there is an external request at first floor, it will eventually be served. ");
            // on and off watch the upward request at floor 0; on2 watches lift 0's internal
            // request for floor 1, and moving.1.0.1 is the moving event of lift index 1 at level 0
            // in direction 1.
            builder.AppendLine("#define on extrequestsUP[0] == 1;");
            builder.AppendLine("#define off extrequestsUP[0] == 0;");
            builder.AppendLine("#define on2 intrequests[0][1] == 1;");
            builder.AppendLine("#assert LiftSystem() |= []<> off; ");
            builder.AppendLine("#assert LiftSystem() |= [](on -> <>off) && [](on2 -> <>moving.1.0.1); ");

            return builder.ToString();
        }

        /// <summary>
        /// Takes no parameters and always returns the same fixed text of four tiny processes and
        /// their checks.
        /// </summary>
        public static string DeadlockDivergence()
        {
            StringBuilder builder = new StringBuilder();

            // Prefix binds tighter than [], so P1 is (a->b->c->Skip) [] (d->Stop); P1 and P2 each
            // have a branch ending in Stop while P3 ends both branches in Skip, letting the three
            // deadlock checks contrast the two endings.
            builder.AppendLine( "P1=a->b->c->Skip[]d->Stop;");
            builder.AppendLine( "#assert P1 deadlockfree;");
            builder.AppendLine( " ");
            builder.AppendLine( "P2=a->Skip[]b->c->d->e->Stop;");
            builder.AppendLine("#assert P2 deadlockfree;");
            builder.AppendLine( " ");
            builder.AppendLine( " P3=a->Skip[]b->c->d->e->Skip;");
            builder.AppendLine( "#assert P3 deadlockfree;");
            builder.AppendLine( " ");
            // P4 reaches Q, where tau -> Q can repeat without end, a loop of internal steps that
            // the divergence check examines.
            builder.AppendLine( "P4 = a -> b-> Q ;");
            builder.AppendLine( "Q = tau -> Q [] tau ->d -> Skip;");
            builder.AppendLine( "#assert P4 divergencefree;");

            return builder.ToString();
        }

        /// <summary>
        /// Builds a timed lift model from floorSize and lift: floor buttons, a door, a shaft, an
        /// internal request queue and a controller per lift, plus one central controller that
        /// answers each lift's destination query.
        /// </summary>
        public static string LoadRealTimeLiftSystem(int floorSize, int lift)
        {
            StringBuilder builder = new StringBuilder();

            builder.AppendLine("#import \"OBLAVIK.Lib.Example\";");
            builder.AppendLine("");
            builder.AppendLine("#define NoOfFloors " + floorSize + ";");
            builder.AppendLine("#define NoOfLifts " + lift + ";");
            builder.AppendLine("");
            builder.AppendLine("//The following models the floors; 195 states in total");
            // DOWN and UP are -1 and 1 so that -1*dir in ClearRequests turns one into the other;
            // NONE 0 and BOTH 2 are outside that pair.
            builder.AppendLine("#define DOWN -1;");
            builder.AppendLine("#define NONE 0;");
            builder.AppendLine("#define UP 1;");
            builder.AppendLine("#define BOTH 2;");
            builder.AppendLine("var FloorButtons[NoOfFloors]; ");
            builder.AppendLine("");
            // Pressing merges into the floor's button state: NONE takes the pressed direction, a
            // different direction becomes BOTH, and pressing the same direction again leaves it
            // unchanged; for instance UP then DOWN gives BOTH, and a further UP keeps BOTH.
            builder.AppendLine("PressButton(floor, downOrUp) = request.floor.downOrUp{");
            builder.AppendLine("\t\t\tif (FloorButtons[floor] == NONE) {");
            builder.AppendLine("\t\t\t\tFloorButtons[floor] = downOrUp ");
            builder.AppendLine("\t\t\t}");
            builder.AppendLine("\t\t\telse if (FloorButtons[floor] != downOrUp) {");
            builder.AppendLine("\t\t\t\tFloorButtons[floor] = BOTH");
            builder.AppendLine("\t\t\t} ");
            builder.AppendLine("\t\t} -> Skip;");
            builder.AppendLine("");
            // Each floor process presses again after every press; Building interleaves only the
            // top and ground floor processes, so in this model external requests arise at floors 0
            // and NoOfFloors-1.
            builder.AppendLine("TopFloor() = PressButton(NoOfFloors-1,DOWN); TopFloor();");
            builder.AppendLine("GroundFloor() = PressButton(0,UP); GroundFloor();");
            builder.AppendLine("MiddleFloor(n) = (PressButton(n,DOWN) [] PressButton(n,UP)); MiddleFloor(n);");
            builder.AppendLine("Building() = TopFloor() ||| GroundFloor();");
            builder.AppendLine("");
            builder.AppendLine("//#assert Building deadlockfree;");
            builder.AppendLine("");
            builder.AppendLine("//the following models the door");
            builder.AppendLine("#define t0 3;");
            builder.AppendLine("#define maxDoorOpenTime 3;");
            builder.AppendLine("#alphabet Door {open, conf, close};");
            builder.AppendLine("");
            // The deadline bounds the block after open, through CycleDoor and close, by
            // maxDoorOpenTime, which here equals the Wait[t0] inside CycleDoor; ClosingDoor can be
            // interrupted by sensor and then starts closing over.
            builder.AppendLine("Door() = open -> (CycleDoor; close -> Skip) deadline[maxDoorOpenTime]; Door();");
            builder.AppendLine("CycleDoor() = conf -> Wait[t0];  ClosingDoor();");
            builder.AppendLine("ClosingDoor() =  (closed -> Skip) interrupt sensor -> ClosingDoor();");
            builder.AppendLine("");
            builder.AppendLine("//the following models the shaft");
            // A capacity of 0 means a send on move pairs directly with a receive instead of being
            // buffered.
            builder.AppendLine("channel move 0;");
            builder.AppendLine("#define movingTime 1;");
            builder.AppendLine("#define delayTime 1;");
            builder.AppendLine("#alphabet Shaft {arrive};");
            builder.AppendLine("");
            // Each shaft takes only move messages whose id matches its own index, then waits
            // n*movingTime+delayTime; moving n = 3 floors takes 3*1+1 = 4 time units before arrive
            // fires urgently and the shaft waits for the next move.
            builder.AppendLine("Shaft(i) = move?[id==i]id.n.dir -> Wait[n*movingTime+delayTime]; arrive ->> Shaft(i);");
            builder.AppendLine("");
            builder.AppendLine("//The following models the internal queues and a process which generates internal requests.");
            builder.AppendLine("//Number of States: 64");
            builder.AppendLine("var InternalRequest[NoOfLifts][NoOfFloors];");
            // The queue sets lift i's request flag for any floor, chosen nondeterministically, and
            // repeats forever; only ClearRequests resets a flag.
            builder.AppendLine("InternalQ(i) = [] f:{0..NoOfFloors-1}@ intRequest.f{InternalRequest[i][f]=1} -> InternalQ(i);");
            builder.AppendLine("");
            builder.AppendLine("//the following models the controller a lift ");
            builder.AppendLine("#define waitPassengerTime 1;");
            builder.AppendLine("channel check 0;");
            builder.AppendLine("channel select 0;");
            builder.AppendLine("");
            builder.AppendLine("#alphabet LiftCtrl {open,arrive,conf,close};");
            // A controller sends its floor, direction and next internal destination over check,
            // then reads back the destination des that CentralController computes from the floor
            // buttons; these two check steps must stay in this order to pair with
            // CentralController's receive then send.
            builder.AppendLine("LiftCtrl(i, floor, dir) = check!floor.dir.call(GetNextDestinationFromInternalQ, InternalRequest, floor, dir, NoOfFloors, i) ->");
            builder.AppendLine("\tcheck?des ->");
            builder.AppendLine("\tcase {");
            // The case picks the action by comparing des with the current floor: equal opens here,
            // larger moves up by des-floor, a smaller non-negative value moves down by floor-des,
            // and any negative des waits delayTime and asks again; floor 2 with des 5 sends
            // move!i.3.UP.
            builder.AppendLine("\t\tdes == floor : open -> conf -> ClearRequests(i,floor,dir)");
            builder.AppendLine("\t\tdes > floor : move!i.(des-floor).UP -> arrive -> open -> conf -> ClearRequests(i,des,UP)");
            builder.AppendLine("\t\tdes < floor && des >= 0 : move!i.(floor-des).DOWN -> arrive -> open -> conf -> ClearRequests(i,des,DOWN)\t\t\t");
            builder.AppendLine("\t\tdefault : Wait[delayTime]; LiftCtrl(i, floor, dir)");
            builder.AppendLine("\t};");
            builder.AppendLine("");
            // ClearRequests passes its floor into the next LiftCtrl call, which is how the
            // controller's current floor becomes des after a move.
            builder.AppendLine("ClearRequests(i,floor,dir) = ");
            builder.AppendLine("\t\tclearRequest{");
            builder.AppendLine("\t\t\tInternalRequest[i][floor] = 0;");
            // An exact match clears the button to NONE; otherwise a set button becomes the
            // opposite of dir, so BOTH served going UP becomes DOWN, leaving the other direction
            // pending, and a DOWN button served going UP stays DOWN.
            builder.AppendLine("\t\t\tif (FloorButtons[floor] == dir) {");
            builder.AppendLine("\t\t\t\tFloorButtons[floor] = NONE ");
            builder.AppendLine("\t\t\t}");
            builder.AppendLine("\t\t\telse {");
            builder.AppendLine("\t\t\t\tif (FloorButtons[floor] != NONE) {");
            builder.AppendLine("\t\t\t\t    FloorButtons[floor] = -1*dir");
            builder.AppendLine("\t\t\t    } ");
            builder.AppendLine("\t\t\t} ");
            builder.AppendLine("\t\t} -> close -> LiftCtrl(i, floor, dir);");
            builder.AppendLine("");
            builder.AppendLine("//the following models a lift");
            // The four parts run in parallel and synchronise on the events in their declared
            // alphabets; open, conf, close and arrive are then hidden, and each lift starts at
            // floor 0 going UP.
            builder.AppendLine("Lift(i) = (Shaft(i) || Door || LiftCtrl(i, 0, UP) || InternalQ(i)) \\{open,conf,close,arrive};");
            builder.AppendLine("");
            builder.AppendLine("//the following models all the lifts ");
            builder.AppendLine("Lifts() = |||i:{0..NoOfLifts-1}@ Lift(i);");
            builder.AppendLine("");
            builder.AppendLine("//#assert Lifts deadlockfree;");
            builder.AppendLine("");
            builder.AppendLine("//the following models the central controller.");
            // The central controller reads a lift's floor, direction and internal destination and
            // replies with the destination chosen by GetNextDestinationFromExternalQ over
            // FloorButtons, then loops to serve the next query.
            builder.AppendLine("CentralController() = check?floor.dir.des -> check!call(GetNextDestinationFromExternalQ, FloorButtons, floor, dir, des, NoOfFloors) -> CentralController();");
            builder.AppendLine("");
            builder.AppendLine("//The following models the whole system");
            builder.AppendLine("System() = Lifts() ||| CentralController() ||| Building();");
            builder.AppendLine("#assert System() deadlockfree;");
            // When NoOfFloors is above 1, floor 0 is only pressed UP, so FloorButtons[0] can reach
            // -1 only through the -1*dir assignment in ClearRequests; the reaches assertion asks
            // whether that happens.
            builder.AppendLine("#define outofbound FloorButtons[0] == -1;");
            builder.AppendLine("#assert System() reaches outofbound;");
            builder.AppendLine("#assert System() |= [](open -> <>close);");

            return builder.ToString();
        }

        /// <summary>
        /// userNumber becomes N, the number of owners, and also sets how many owner conditions
        /// GetOwnerString chains into three of the property defines near the end.
        /// </summary>
        public static string LoadKeylessCarSystem(int userNumber)
        {
            StringBuilder builder = new StringBuilder();

            builder.AppendLine("/* ");
            builder.AppendLine("One of the latest automotive technologies, push-button keyless system, allows you to start");
            builder.AppendLine("your car's engine without the hassle of key insertion and offers great convenience. ");
            builder.AppendLine("");
            builder.AppendLine("Push-button keyless system allows owner with key-fob in her pocket to unlock the door when she is very near the car.");
            builder.AppendLine("The driver can slide behind the wheel, with the key-fob in her pocket ");
            builder.AppendLine("(briefcase or purse or anywhere inside the car), she can push the start/stop button on the control panel. ");
            builder.AppendLine("Shutting off the engine is just as hassle-free, and is accomplished by merely pressing the start/stop button. ");
            builder.AppendLine("");
            builder.AppendLine("These systems are designed so it is impossible to start the engine without the owner's key-fob");
            builder.AppendLine("and it cannot lock your key-fob inside the car because the system will sense it and prevent ");
            builder.AppendLine("the user from locking them in.");
            builder.AppendLine("");
            builder.AppendLine("However, the keyless system can also surprise you as it may allow you to drive the car without key-fob.");
            builder.AppendLine("This has happened to Sam Carter when his wife droped him to his office on the way to a shopping mall but");
            builder.AppendLine("the key-fob was in Sam Carter's pocket. At the shopping mall, when the engine was turned off, the car could");
            builder.AppendLine("not be locked or re-started again. Sam Carter had to take a taxi to the mall to pass the key-fob.");
            builder.AppendLine("This really motivated Sam Carter to come up the model :-)");
            builder.AppendLine("*/");
            builder.AppendLine("");
            builder.AppendLine("#define N " + userNumber + ";        // number of owners");
            builder.AppendLine();
            builder.AppendLine("//enumerations used in the model");
            // Owner positions, engine states and door states are small integer codes compared
            // directly in the guards below.
            builder.AppendLine("#define far 0;      // owner is out and far away from the car");
            builder.AppendLine("#define near 1;     // owner is near and close enough to open/lock the door if he/she has the keyfob");
            builder.AppendLine("#define in 2;       // owner is in the car");
            builder.AppendLine("");
            builder.AppendLine("#define off 0;      // engine is off");
            builder.AppendLine("#define on 1;       // engine is on");
            builder.AppendLine("");
            builder.AppendLine("#define unlock 0;   // door is unlocked but closed");
            builder.AppendLine("#define lock 1;     // door is locked (must be closed)");
            builder.AppendLine("#define open 2;     // door is open");
            builder.AppendLine("");
            // Key positions reuse the owner index: key == i means owner i holds it, so the two
            // extra positions are negative to never collide with any index 0..N-1.
            builder.AppendLine("#define incar -1;    // key is put inside car");
            builder.AppendLine("#define faralone -2; // key is put outside and far");
            builder.AppendLine("");
            builder.AppendLine("var owner[N];       // owners' position. initially, all users are far away from the car");
            builder.AppendLine("");
            builder.AppendLine("var engine = off;   // engine status, initially off");
            builder.AppendLine("var door = lock;    // door status, initially locked");
            // With key 0 the first owner holds the fob at the start, and the door starts locked
            // with the engine off.
            builder.AppendLine("var key = 0;        // key fob position, initially, it is with first owner");
            builder.AppendLine("var moving = 0;     // car moving status, 0 for stop and 1 for moving");
            builder.AppendLine("var fuel = 10;      // energy costs, say 1 for a short drive and 5 for a long driving");
            builder.AppendLine("");
            // An owner moves far to near and back freely, but getting in or out needs an open door
            // and a stopped car.
            builder.AppendLine("owner_pos(i) = ");
            builder.AppendLine("          [owner[i] == far]towards.i{owner[i] = near;} -> owner_pos(i)");
            builder.AppendLine("          []");
            builder.AppendLine("          [owner[i] == near]goaway.i{owner[i] = far;} -> owner_pos(i)");
            builder.AppendLine("          []");
            builder.AppendLine("          [owner[i] == near && door == open && moving==0]getin.i{owner[i] = in; } -> owner_pos(i)");
            builder.AppendLine("          []");
            builder.AppendLine("          [owner[i] == in && door == open && moving==0]goout.i{owner[i] = near; } -> owner_pos(i);          ");
            builder.AppendLine("");
            // An owner inside can leave the fob in the car and an owner far away can drop it
            // there; getkey then lets any owner in the matching place pick it up, not only the one
            // who left it.
            builder.AppendLine("key_pos(i) = ");
            builder.AppendLine("\t         [key == i && owner[i] == in]putincar.i{key = incar;} -> key_pos(i) ");
            builder.AppendLine("          [] ");
            builder.AppendLine("          [key == i && owner[i] == far]putaway.i{key = faralone;} -> key_pos(i)");
            builder.AppendLine("          []");
            builder.AppendLine("          [(key == faralone && owner[i] == far) || (key == incar && owner[i] == in)]getkey.i{key = i;} -> key_pos(i);          ");
            builder.AppendLine("");
            // Unlocking from outside needs the fob and nearness, an unlocked door opens without
            // it, an owner inside can always open, and close leaves the door unlocked rather than
            // locked.
            builder.AppendLine("door_op(i) = ");
            builder.AppendLine("          [key == i && owner[i]==near && door ==lock && moving==0]unlockopen.i{door = open;} -> door_op(i)");
            builder.AppendLine("          []");
            builder.AppendLine("          [owner[i]==near && door==unlock && moving==0]justopen.i{door = open;} -> door_op(i)");
            builder.AppendLine("          []");
            builder.AppendLine("          [door != open && owner[i] == in]insideopen.i{door = open;} -> door_op(i)");
            builder.AppendLine("          []");
            builder.AppendLine("          [door == open]close.i{door = unlock;} -> door_op(i)");
            builder.AppendLine("          []");
            // insidelock does not look at key, so an owner inside can lock with the fob elsewhere,
            // one route toward the keylockinside state checked later.
            builder.AppendLine("          [door==unlock&&owner[i]==in]insidelock.i{door=lock;} -> door_op(i)");
            builder.AppendLine("          []");
            builder.AppendLine("          [door == unlock && owner[i]==near && key==i]outsidelock.i{door=lock;} -> door_op(i);");
            builder.AppendLine("        ");
            builder.AppendLine("motor(i) = ");
            // Starting needs the owner inside, the fob with that owner or in the car, the engine
            // off and fuel left.
            builder.AppendLine("          [owner[i]==in&&(key==i||key==incar)&&engine==off&& fuel!= 0]turnon.i{engine = on;} -> motor(i)");
            builder.AppendLine("          []");
            builder.AppendLine("          [engine==on&&owner[i]==in&&moving==0]startdrive.i{moving=1;} -> motor(i) ");
            builder.AppendLine("          []");
            // Worked fuel trace from 10: two longdrives take it to 5, where fuel > 5 no longer
            // holds, so only shortdrives remain; the fifth shortdrive hits 0, turning the engine
            // off and stopping the car, after which refill restores 10.
            builder.AppendLine("          [moving==1&&fuel!=0]shortdrive.i{fuel=fuel-1;if (fuel==0) {engine=off; moving =0;}  } -> motor(i)");
            builder.AppendLine("          []");
            builder.AppendLine("          [moving==1&&fuel > 5]longdrive.i{fuel=fuel-5;if (fuel==0) {engine=off; moving =0;}} -> motor(i)");
            builder.AppendLine("          []");
            builder.AppendLine("          [engine==on&&moving==1&&owner[i]==in]stop.i{moving=0;} -> motor(i)");
            builder.AppendLine("          []");
            builder.AppendLine("          [fuel==0&&engine==off]refill{fuel=10;} -> motor(i)");
            builder.AppendLine("          [] ");
            builder.AppendLine("          [engine==on&&moving==0&&owner[i]==in]turnoff.i{engine = off;} -> motor(i);");
            builder.AppendLine("          ");
            // Every owner gets its own four processes in parallel, and all owners run in parallel;
            // they interact through the shared variables engine, door, key, moving, fuel and
            // owner.
            builder.AppendLine("car =     (||i:{0..N-1} @ (motor(i) || door_op(i) || key_pos(i) || owner_pos(i)));");
            builder.AppendLine("");
            // GetOwnerString appends one condition per owner; with userNumber 2 this define
            // becomes (moving==1 && owner[0] == far && owner[1] == far), meaning the car moves
            // while every owner is far away.
            builder.AppendLine( "#define runwithoutowner (moving==1"+GetOwnerString(userNumber,"== far")+"); //can car moving without owner" );
            builder.AppendLine( "#define ownerdrivetogether (moving==1"+GetOwnerString(userNumber,"== in")+"); //can ower drives the car" );
            // Using != in makes keylockinside require every owner to be outside the car while the
            // fob is inside and the door locked.
            builder.AppendLine( "#define keylockinside (key == incar && door == lock"+GetOwnerString(userNumber,"!= in")+"); // can key be locked inside");
            builder.AppendLine( "#define drivewithoutengineon (moving==1 && engine==off); //can car move when engine is off");
            builder.AppendLine( "#define drivewithoutfuel (moving==1&&fuel==0); //can car move without fuel" );
            // This define names owners 0 and 1 directly instead of going through GetOwnerString,
            // so its text does not change with userNumber.
            builder.AppendLine( "#define drivewithoutkeyholdbyother (moving ==1 && owner[1] == in && owner[0] == far && key == 0); //car can be driven without key");
            builder.AppendLine("");
            builder.AppendLine("#assert car deadlockfree;");
            // The temporal assertion asks whether owner 0 performs longdrive infinitely often; the
            // reaches assertions ask whether each defined state can occur.
            builder.AppendLine("#assert car |= []<> longdrive.0;");
            builder.AppendLine("#assert car reaches keylockinside;");
            builder.AppendLine("#assert car reaches runwithoutowner;");
            builder.AppendLine("#assert car reaches ownerdrivetogether;");
            builder.AppendLine("#assert car reaches drivewithoutengineon;");
            builder.AppendLine("#assert car reaches drivewithoutfuel;");
            builder.AppendLine("#assert car reaches drivewithoutkeyholdbyother;");

            return builder.ToString();
        }


        /// <summary>
        /// Builds the result by concatenating " &amp;&amp; owner[i] " plus action for i from 0 to
        /// users-1; zero or negative users give an empty string. Each piece starts with "
        /// &amp;&amp; ", so the result must follow an existing condition, as it does after the
        /// moving and key tests.
        /// </summary>
        static string GetOwnerString(int users, string action)
        {
            string result = "";

            for (int i = 0; i < users; i++)
            {
                result += " && owner[" + i + "] " + action;
            }

            return result;
        }


        /// <summary>
        /// Builds a choreography cBuySell, chosen by isConnected, and an orchestration oBuySell
        /// with buyerNumber Buyer roles plus Seller and Shipper roles, then asserts deadlock
        /// freedom, refinement of the choreography and an invariant on Buyer1's counter.
        /// </summary>
        public static string LoadBuyerModel(int buyerNumber, bool isConnected)
        {
            StringBuilder builder = new StringBuilder();

            builder.AppendLine( "//The buyer communicates with the seller through the service channel B2S to invoke its service.");
            builder.AppendLine( "//Channel Bch which is sent along the message is to be used as a private channel for the following session only.");
            builder.AppendLine( "//In the Session, the buyer firstly sends a message QuoteRequest through channel Bch to the seller.");
            builder.AppendLine( "//The seller responds with some quotation value x, which is a variable.");
            builder.AppendLine( "");
            builder.AppendLine( "//Notice that in choreography, the value of x is left unspecified at this point.");
            builder.AppendLine( "//The seller sells a message through the service channel S2H to invoke a shipping service.");
            builder.AppendLine( "");
            builder.AppendLine( "//Notice that the channel Bch is passed onto the shipper so that the shipper may contact the buyer directly.");
            builder.AppendLine( "");
            builder.AppendLine( "channel B2S ; //The pre-established channel between the buyer and the seller");
            builder.AppendLine( "channel S2H ; //The pre-established channel between the seller and the shipper");
            builder.AppendLine( "");
            builder.AppendLine( "//the following is the specification: choreography");
            
            // The two choreographies differ only in HiThere messages: the connected one adds Buyer
            // to Seller HiThere after OrderConfirmation and Seller to Buyer HiThere after
            // QuoteReject; both stop after shipping or on Terminate.
            if(isConnected)
            {
                builder.AppendLine( "Chor cBuySell {");
                builder.AppendLine("Main() =  B2S(Buyer, Seller, {Bch})  -> Bch(Seller, Buyer, Ack) -> Session();");
                builder.AppendLine("");
                builder.AppendLine("Session() = Bch(Buyer, Seller, QuoteRequest) -> ");
                builder.AppendLine("\tBch(Seller, Buyer, QuoteResponse.x) -> ");
                builder.AppendLine("\tif (x <= 1000) {");
                builder.AppendLine("\t\tBch(Buyer, Seller, QuoteAccept) -> ");
                builder.AppendLine("\t\tBch(Seller, Buyer, OrderConfirmation) ->");
                builder.AppendLine("\t\tBch(Buyer, Seller, HiThere) ->");
                builder.AppendLine("\t\tS2H(Seller, Shipper, {Bch, Sch}) -> ");
                builder.AppendLine("\t\t(Sch(Shipper, Buyer, DeliveryDetails.y) -> Stop");
                builder.AppendLine("\t\t\t||| ");
                builder.AppendLine("\t\t Bch(Shipper, Seller, DeliveryDetails.z) -> Stop)");
                builder.AppendLine("\t}");
                builder.AppendLine("\telse {");
                builder.AppendLine("\t\tBch(Buyer, Seller, QuoteReject) -> Bch(Seller, Buyer, HiThere) -> Session()");
                builder.AppendLine("\t\t[] Bch(Buyer, Seller, Terminate) -> Stop");
                builder.AppendLine("\t};");
                builder.AppendLine("}");
            }
            else
            {
                builder.AppendLine( "Chor cBuySell {");
                builder.AppendLine("Main() =  B2S(Buyer, Seller, {Bch})  -> Bch(Seller, Buyer, Ack) -> Session();");
                builder.AppendLine("");
                builder.AppendLine("Session() = Bch(Buyer, Seller, QuoteRequest) -> ");
                builder.AppendLine("\tBch(Seller, Buyer, QuoteResponse.x) -> ");
                builder.AppendLine("\tif (x <= 1000) {");
                builder.AppendLine("\t\tBch(Buyer, Seller, QuoteAccept) -> ");
                builder.AppendLine("\t\tBch(Seller, Buyer, OrderConfirmation) ->");
                builder.AppendLine("\t\tS2H(Seller, Shipper, {Bch, Sch}) -> ");
                builder.AppendLine("\t\t(Sch(Shipper, Buyer, DeliveryDetails.y) -> Stop");
                builder.AppendLine("\t\t\t||| ");
                builder.AppendLine("\t\t Bch(Shipper, Seller, DeliveryDetails.z) -> Stop)");
                builder.AppendLine("\t}");
                builder.AppendLine("\telse {");
                builder.AppendLine("\t\tBch(Buyer, Seller, QuoteReject) -> Session()");
                builder.AppendLine("\t\t[] Bch(Buyer, Seller, Terminate) -> Stop");
                builder.AppendLine("\t};");
                builder.AppendLine("}");
            }
            
            builder.AppendLine("");
            builder.AppendLine("//the following is the implementation: orchstration");
            builder.AppendLine("");
            builder.AppendLine( "Orch oBuySell {\t");

            // The loop runs i from 1 to buyerNumber inclusive, so buyerNumber 2 emits Buyer1 and
            // Buyer2 with private channels Bch1 and Bch2, and 0 emits no Buyer role.
            for (int i = 1; i < buyerNumber + 1; i++)
            {
                builder.AppendLine("Role Buyer" + i + " {");
                builder.AppendLine("    var counter = 0;");
                builder.AppendLine("");
                // counter is reset on every entry to Main and raised once per quote request;
                // requests 1 to 3 that are too dear are rejected and retried, the fourth sees
                // counter 4 > 3, sends Terminate and returns to Main, so counter stays within
                // 0..4.
                builder.AppendLine("    Main () = {counter = 0} -> B2S!{Bch" + i + "} -> Bch" + i + "?Ack -> Session();");
                builder.AppendLine("");
                builder.AppendLine("    Session() = Bch" + i + "!QuoteRequest -> ");
                builder.AppendLine("    {counter = counter+1} ->");
                builder.AppendLine("\tBch" + i + "?QuoteResponse.x -> ");
                builder.AppendLine("\tif (x <= 1000) {");
                builder.AppendLine("\t\tBch" + i + "!QuoteAccept -> ");
                builder.AppendLine("\t\tBch" + i + "?OrderConfirmation -> ");
                builder.AppendLine("\t\tBch" + i + "?DeliveryDetails.y ->");
                builder.AppendLine("\t\tStop");
                builder.AppendLine("\t}");
                builder.AppendLine("\telse {");
                builder.AppendLine("\t\tif (counter <= 3) {");
                builder.AppendLine("\t\t\tBch" + i + "!QuoteReject ->");
                builder.AppendLine("\t\t\tSession()\t\t\t\t");
                builder.AppendLine("\t\t}");
                builder.AppendLine("\t\telse {");
                builder.AppendLine("\t\t\tBch" + i + "!Terminate ->");
                builder.AppendLine("\t\t\tMain");
                builder.AppendLine("\t\t}");
                builder.AppendLine("\t};");
                builder.AppendLine("}");
                builder.AppendLine("");
            }

            // Seller takes whichever channel arrives on B2S as ch and runs the session on it,
            // offering accept, reject or terminate by external choice.
            builder.AppendLine("Role Seller[" + buyerNumber + "] {");
            // With the quotation fixed at 1200, a buyer's x <= 1000 test is false, so buyers take
            // the reject or terminate branch.
            builder.AppendLine("    var x = 1200; //the quotation");
            builder.AppendLine("");
            builder.AppendLine("    Main =  B2S?{ch} -> ch!Ack -> Session();");
            builder.AppendLine("");
            builder.AppendLine("    Session() = ch?QuoteRequest -> ");
            builder.AppendLine("\tch!QuoteResponse.x ->");
            builder.AppendLine("\t(");
            builder.AppendLine("\t\tch?QuoteAccept ->");
            builder.AppendLine("\t\tch!OrderConfirmation ->");
            // Seller passes the buyer's channel and Sch to the shipper through S2H; the shipper
            // sends delivery details on both received channels, interleaved.
            builder.AppendLine("\t\tS2H!{ch,Sch} ->");
            builder.AppendLine("\t\tSch?DeliveryDetails.y ->");
            builder.AppendLine("\t\tStop");
            builder.AppendLine("\t[]");
            builder.AppendLine("\t\t( ch?QuoteReject -> Session()");
            builder.AppendLine("\t\t[]");
            builder.AppendLine("\t\t ch?Terminate -> Stop)");
            builder.AppendLine("\t);");
            builder.AppendLine("}");
            builder.AppendLine("");
            builder.AppendLine("Role Shipper[" + buyerNumber + "] {");
            builder.AppendLine("    var detail = 2010; //the delivery detail");
            builder.AppendLine("");
            builder.AppendLine("    Main() =  S2H?{ch1,ch2} -> (");
            builder.AppendLine("\tch1!DelieryDetails.detail -> Stop |||");
            builder.AppendLine("\tch2!DelieryDetails.detail -> Stop);");
            builder.AppendLine("    }");
            builder.AppendLine("}");
            builder.AppendLine("");
            builder.AppendLine("#assert oBuySell deadlockfree;");
            // Refinement is checked against whichever choreography isConnected selected, so the
            // flag changes the specification the orchestration is measured against.
            builder.AppendLine("#assert oBuySell refines cBuySell; ");
            // The bound 4 matches the largest value Buyer1's counter reaches before Terminate
            // resets it through Main.
            builder.AppendLine("#define inv Buyer1.counter <= 4;");
            builder.AppendLine("#assert oBuySell |= []inv;");
            builder.AppendLine("#assert oBuySell |= []<> inv;");
            builder.AppendLine("#assert oBuySell reaches inv; ");

            return builder.ToString();
        }
    }
}
