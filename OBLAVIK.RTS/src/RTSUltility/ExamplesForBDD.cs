/*
 * Builds the text of complete models for a model-checking script language: each public static
 * method appends defines, shared variables, process definitions and assertions to a StringBuilder
 * and returns the result. The integer and flag arguments are written into the text as constants,
 * loop bounds or replication counts, with no range checks. KeylessCarSystem calls GetOwnerString
 * to expand one condition per owner into a chain of conjunctions. BuyerModel picks one of two
 * choreography texts by its flag and repeats a Buyer role once per buyer. No state is kept between
 * calls, so each call returns a model that depends only on its arguments.
 */
using System.Linq;
using System.Text;

namespace OBLAVIK.RTS.RTSUltility
{
    public partial class ExamplesForBDD
    {
        /// <summary>
        /// The three arguments become the NoOfFloors, NoOfLifts and NoOfUsers defines. Every array
        /// size, index range and user count in the returned script derives from them, so the script
        /// text itself never changes shape.
        /// </summary>
        public static string LiftSystem(int floorSize, int lift, int user)
        {
            StringBuilder input = new StringBuilder();
            // The import has to come before the Lift process, because that process calls a
            // function from the imported library.
            input.AppendLine("#import \"OBLAVIK.Lib.Example\";");
            input.AppendLine();
            input.AppendLine("//A single lift system with NoOfFloors floors;");
            // The integer is joined into the line by string concatenation, so LiftSystem(3, 2, 2)
            // yields "#define NoOfFloors 3;", "#define NoOfLifts 2;" and "#define NoOfUsers 2;".
            input.AppendLine("#define NoOfFloors " + floorSize + ";");
            input.AppendLine("#define NoOfLifts " + lift + ";");
            input.AppendLine("#define NoOfUsers " + user + ";");
            input.AppendLine();
            input.AppendLine("//this array models the external requests; ");
            input.AppendLine("//extrequests[i] = 1 denotes there is an upward request at i-floor; 2 for downward; 3 for both direction; 0 for no request;");
            // The script keeps up and down calls in two separate arrays. ExternalPush only ever
            // writes 1 into them and Lift only ever writes 0.
            input.AppendLine("var extrequestsUP[NoOfFloors]; ");
            input.AppendLine("var extrequestsDOWN[NoOfFloors]; ");
            input.AppendLine("//this array models the internal requests; ");
            input.AppendLine("//intrequests[i][j] = 1 if there is a request for i-floor for lift-j; 0 for no request;");
            input.AppendLine("var intrequests[NoOfLifts][NoOfFloors]; ");
            input.AppendLine();
            input.AppendLine("//the level of the lift door opens at. -1 mean the door is closed.");
            // Every lift starts with its door closed (-1). UserWaiting compares door[i] with a
            // floor number, so a user can only enter or exit a lift while that lift's door is open
            // at the user's floor.
            input.AppendLine("var door = [-1(NoOfLifts)]; //initiate an array of -1 with length NoOfLifts");
            input.AppendLine();
            input.AppendLine("//a lift system consists of multiple users and lifts running in parallel");
            // NoOfUsers copies of User are interleaved with one Lift per index. Every Lift starts
            // at level 0 with direction 1, which is upward.
            input.AppendLine("LiftSystem() = (||| {NoOfUsers} @ User())");
            input.AppendLine("\t\t\t\t|||\t");
            input.AppendLine("\t\t\t   (||| x:{0..NoOfLifts-1} @ Lift(x, 0, 1)); ");
            input.AppendLine();
            input.AppendLine("//the following models the behaviors of the users;");
            // Each user picks any floor nondeterministically, pushes an external button there and
            // then waits. Once the user exits, User restarts, so users never leave the system.
            input.AppendLine("User() = []pos:{0..NoOfFloors-1}@ (ExternalPush(pos); UserWaiting(pos));");
            input.AppendLine();
            input.AppendLine("//the following models the behaviors of the user pushing external buttons;");
            // The bottom floor can only call upward and the top floor only downward. Any floor in
            // between may do either.
            input.AppendLine("ExternalPush(pos) = case {");
            input.AppendLine("\t\t\tpos == 0 : pushup.pos{extrequestsUP[pos] = 1;} -> Skip");
            input.AppendLine("\t\t\tpos == NoOfFloors-1 : pushdown.pos{extrequestsDOWN[pos] = 1;} -> Skip");
            input.AppendLine("\t\t\tdefault : pushup.pos{extrequestsUP[pos] = 1;} -> Skip ");
            input.AppendLine("\t\t\t\t[] pushdown.pos{extrequestsDOWN[pos] = 1;} -> Skip");
            input.AppendLine("\t\t };");
            input.AppendLine();
            input.AppendLine("//the following models the behaviors of the user waiting and entering the lift;");
            // The user may board any lift whose door is open at pos, then choose any destination
            // y. That choice sets the lift's internal request, and the user exits only when that
            // lift's door opens at y.
            input.AppendLine("UserWaiting(pos) = [] i:{0..NoOfLifts-1} @ ");
            input.AppendLine("\t\t\t([door[i] == pos]enter.i -> ([]y:{0..NoOfFloors-1}@(push.y{intrequests[i][y] = 1;} -> ");
            input.AppendLine("\t\t\t([door[i] == y]exit.i -> User()))));");
            input.AppendLine();
            input.AppendLine("//the following models the behaviors of the lift; Initially, the lift is at 0-th floor ready to go upwards.");
            input.AppendLine("Lift(i, level, direction) = ");
            input.AppendLine("\t\t//if there are requests for the current floor, open the door. ");
            // A lift stops at a floor if it has an internal request for that floor, or an external
            // request in its current direction. After opening, only the request for that direction
            // is cleared, so a call in the opposite direction stays pending.
            input.AppendLine("\t\tifa (intrequests[i][level] != 0 || (direction == 1 && extrequestsUP[level] == 1) || (direction == -1 && extrequestsDOWN[level] == 1)) {");
            input.AppendLine("\t\t\topendoor.i.level{door[i] = level; intrequests[i][level] = 0;");
            input.AppendLine("\t\t\t\tif (direction > 0) {");
            input.AppendLine("\t\t\t\t\textrequestsUP[level] =0;");
            input.AppendLine("\t\t\t\t} else {");
            input.AppendLine("\t\t\t\t\textrequestsDOWN[level] = 0;");
            input.AppendLine("\t\t\t\t}");
            // The close event resets door[i] to -1 before the lift re-evaluates. That is what
            // disables the enter and exit guards of waiting users once the lift moves on.
            input.AppendLine("\t\t\t} -> close.i.level{door[i] = -1;} -> Lift(i, level, direction)");
            input.AppendLine("\t\t}");
            input.AppendLine("\t\telse {");
            input.AppendLine("\t\t\t//to check whether there are request on the travelling direction.");
            // The checkIfToMove event comes before the library call, so every decision to move or
            // turn appears in the trace.
            input.AppendLine("\t\t\tcheckIfToMove.i.level ->");
            // CheckIfToMove is resolved from the imported OBLAVIK.Lib.Example library. The argument
            // order written here has to match that library method's parameters.
            input.AppendLine("\t\t\tifa (call(CheckIfToMove, level, direction, i, NoOfFloors, intrequests, extrequestsUP, extrequestsDOWN)) {");
            input.AppendLine("\t\t\t\tmoving.i.level.direction -> ");
            // The lift reverses direction as soon as it reaches an end floor. For example, with
            // NoOfFloors = 3, level 1 and direction 1, the next level is 2, which equals
            // NoOfFloors-1, so the lift continues as Lift(i, 2, -1).
            input.AppendLine("\t\t\t\tifa (level+direction == 0 || level+direction == NoOfFloors-1) {");
            input.AppendLine("\t\t\t\t\tLift(i, level+direction, -1*direction)");
            input.AppendLine("\t\t\t\t}");
            input.AppendLine("\t\t\t\telse {");
            input.AppendLine("\t\t\t\t\tLift(i, level+direction, direction)");
            input.AppendLine("\t\t\t\t}");
            input.AppendLine("\t\t\t}");
            input.AppendLine("\t\t\telse {");
            // With nothing to serve, a lift parked at the bottom facing up, or at the top facing
            // down, recurses unchanged. Anywhere else it emits changedir and flips direction.
            input.AppendLine("\t\t\t\tifa ((level == 0 && direction == 1) || (level == NoOfFloors-1 && direction == -1)) {");
            input.AppendLine("\t\t\t\t\tLift(i, level, direction)");
            input.AppendLine("\t\t\t\t}");
            input.AppendLine("\t\t\t\telse {");
            input.AppendLine("\t\t\t\t\tchangedir.i.level -> Lift(i, level, -1*direction)");
            input.AppendLine("\t\t\t\t}");
            input.AppendLine("\t\t\t}");
            input.AppendLine("\t\t};");
            input.AppendLine();
            // Deadlock freedom is checked on the whole composed system, users included.
            input.AppendLine("#assert LiftSystem() deadlockfree;");
            input.AppendLine();
            input.AppendLine("//if there is an external request at first floor, it will eventually be served. ");
            // on and off watch the ground floor's up call, and on2 watches lift 0's internal
            // request for floor 1. The event moving.1.0.1 names lift 1 at level 0 moving up, so it
            // can only occur when NoOfLifts is at least 2.
            input.AppendLine("#define on extrequestsUP[0] == 1;");
            input.AppendLine("#define off extrequestsUP[0] == 0;");
            input.AppendLine("#define on2 intrequests[0][1] == 1;");
            input.AppendLine("#assert LiftSystem() |= []<> off; ");
            input.AppendLine("#assert LiftSystem() |= [](on -> <>off) && [](on2 -> <>moving.1.0.1); ");
            return input.ToString();
        }

        /// <summary>
        /// Takes no user count. Passenger demand comes from the Building button processes and the
        /// per-lift InternalQ processes.
        /// </summary>
        public static string RealTimeLiftSystem(int floorSize, int lift)
        {
            StringBuilder input = new StringBuilder();
            input.AppendLine("#import \"OBLAVIK.Lib.Example\";");
            input.AppendLine("");
            input.AppendLine("#define NoOfFloors " + floorSize + ";");
            input.AppendLine("#define NoOfLifts " + lift + ";");
            input.AppendLine("");
            input.AppendLine("//The following models the floors; 195 states in total");
            // FloorButtons holds one of these four codes per floor. Keeping UP and DOWN as 1 and
            // -1 lets ClearRequests find the opposite direction as -1*dir.
            input.AppendLine("#define DOWN -1;");
            input.AppendLine("#define NONE 0;");
            input.AppendLine("#define UP 1;");
            input.AppendLine("#define BOTH 2;");
            input.AppendLine("var FloorButtons[NoOfFloors]; ");
            input.AppendLine("");
            // The button state is merged, not overwritten. From NONE it takes the pressed
            // direction; a press in the other direction turns it into BOTH; a repeat of the same
            // direction, or any press while at BOTH, leaves it unchanged. For example, UP followed
            // by DOWN gives BOTH.
            input.AppendLine("PressButton(floor, downOrUp) = request.floor.downOrUp{");
            input.AppendLine("\t\t\tif (FloorButtons[floor] == NONE) {");
            input.AppendLine("\t\t\t\tFloorButtons[floor] = downOrUp ");
            input.AppendLine("\t\t\t}");
            input.AppendLine("\t\t\telse if (FloorButtons[floor] != downOrUp) {");
            input.AppendLine("\t\t\t\tFloorButtons[floor] = BOTH");
            input.AppendLine("\t\t\t} ");
            input.AppendLine("\t\t} -> Skip;");
            input.AppendLine("");
            // The top floor only ever requests DOWN and the ground floor only UP, each repeating
            // forever. Building interleaves these two processes.
            input.AppendLine("TopFloor() = PressButton(NoOfFloors-1,DOWN); TopFloor();");
            input.AppendLine("GroundFloor() = PressButton(0,UP); GroundFloor();");
            input.AppendLine("MiddleFloor(n) = (PressButton(n,DOWN) [] PressButton(n,UP)); MiddleFloor(n);");
            input.AppendLine("Building() = TopFloor() ||| GroundFloor();");
            input.AppendLine("");
            input.AppendLine("//#assert Building deadlockfree;");
            input.AppendLine("");
            input.AppendLine("//the following models the door");
            input.AppendLine("#define t0 3;");
            input.AppendLine("#define maxDoorOpenTime 3;");
            input.AppendLine("#alphabet Door {open, conf, close};");
            input.AppendLine("");
            // After open, the door must finish a full CycleDoor and close within maxDoorOpenTime
            // time units. Door then recurses, ready for the next open.
            input.AppendLine("Door() = open -> (CycleDoor; close -> Skip) deadline[maxDoorOpenTime]; Door();");
            // The conf event is followed by a fixed wait of t0 before the door starts closing.
            input.AppendLine("CycleDoor() = conf -> Wait[t0];  ClosingDoor();");
            // A sensor event interrupts closing and starts ClosingDoor over again. Repeated sensor
            // events can therefore delay closed indefinitely, subject to the enclosing deadline.
            input.AppendLine("ClosingDoor() =  (closed -> Skip) interrupt sensor -> ClosingDoor();");
            input.AppendLine("");
            input.AppendLine("//the following models the shaft");
            input.AppendLine("channel move 0;");
            input.AppendLine("#define movingTime 1;");
            input.AppendLine("#define delayTime 1;");
            input.AppendLine("#alphabet Shaft {arrive};");
            input.AppendLine("");
            // The guard id==i makes each Shaft accept only move messages addressed to its own
            // lift. Travel time is n*movingTime+delayTime: with both set to 1, a two-floor trip
            // waits 2*1+1 = 3 before the urgent arrive.
            input.AppendLine("Shaft(i) = move?[id==i]id.n.dir -> Wait[n*movingTime+delayTime]; arrive ->> Shaft(i);");
            input.AppendLine("");
            input.AppendLine("//The following models the internal queues and a process which generates internal requests.");
            input.AppendLine("//Number of States: 64");
            input.AppendLine("var InternalRequest[NoOfLifts][NoOfFloors];");
            // Any floor may be requested internally at any time. Each request only sets the lift's
            // flag to 1, so requesting the same floor twice has no extra effect.
            input.AppendLine("InternalQ(i) = [] f:{0..NoOfFloors-1}@ intRequest.f{InternalRequest[i][f]=1} -> InternalQ(i);");
            input.AppendLine("");
            input.AppendLine("//the following models the controller a lift ");
            input.AppendLine("#define waitPassengerTime 1;");
            input.AppendLine("channel check 0;");
            input.AppendLine("channel select 0;");
            input.AppendLine("");
            input.AppendLine("#alphabet LiftCtrl {open,arrive,conf,close};");
            // GetNextDestinationFromInternalQ and GetNextDestinationFromExternalQ come from the
            // imported OBLAVIK.Lib.Example library. Their argument lists must match what that library
            // expects.
            input.AppendLine("LiftCtrl(i, floor, dir) = check!floor.dir.call(GetNextDestinationFromInternalQ, InternalRequest, floor, dir, NoOfFloors, i) ->");
            input.AppendLine("\tcheck?des ->");
            // For example, with floor 1 and des 3 the lift sends move!i.2.UP and clears requests
            // at floor 3 going UP. If des is negative, none of the first three cases hold, so the
            // controller waits delayTime and asks again.
            input.AppendLine("\tcase {");
            input.AppendLine("\t\tdes == floor : open -> conf -> ClearRequests(i,floor,dir)");
            input.AppendLine("\t\tdes > floor : move!i.(des-floor).UP -> arrive -> open -> conf -> ClearRequests(i,des,UP)");
            input.AppendLine("\t\tdes < floor && des >= 0 : move!i.(floor-des).DOWN -> arrive -> open -> conf -> ClearRequests(i,des,DOWN)\t\t\t");
            input.AppendLine("\t\tdefault : Wait[delayTime]; LiftCtrl(i, floor, dir)");
            input.AppendLine("\t};");
            input.AppendLine("");
            // Clears the lift's internal request, then updates the floor button. If the button
            // equals dir it becomes NONE. Otherwise, if it is set, it becomes -1*dir: BOTH served
            // going UP becomes DOWN, and a DOWN served going UP stays DOWN.
            input.AppendLine("ClearRequests(i,floor,dir) = ");
            input.AppendLine("\t\tclearRequest{");
            input.AppendLine("\t\t\tInternalRequest[i][floor] = 0;");
            input.AppendLine("\t\t\tif (FloorButtons[floor] == dir) {");
            input.AppendLine("\t\t\t\tFloorButtons[floor] = NONE ");
            input.AppendLine("\t\t\t}");
            input.AppendLine("\t\t\telse {");
            input.AppendLine("\t\t\t\tif (FloorButtons[floor] != NONE) {");
            input.AppendLine("\t\t\t\t    FloorButtons[floor] = -1*dir");
            input.AppendLine("\t\t\t    } ");
            input.AppendLine("\t\t\t} ");
            input.AppendLine("\t\t} -> close -> LiftCtrl(i, floor, dir);");
            input.AppendLine("");
            input.AppendLine("//the following models a lift");
            // Shaft, Door, LiftCtrl and InternalQ run in parallel and synchronise on the events in
            // their declared alphabets. Those internal events are then hidden, so at system level
            // only request, move, check and similar events stay visible.
            input.AppendLine("Lift(i) = (Shaft(i) || Door || LiftCtrl(i, 0, UP) || InternalQ(i)) \\{open,conf,close,arrive};");
            input.AppendLine("");
            input.AppendLine("//the following models all the lifts ");
            // Lifts run independently of each other. They interact only through FloorButtons and
            // the check channel shared with the central controller.
            input.AppendLine("Lifts() = |||i:{0..NoOfLifts-1}@ Lift(i);");
            input.AppendLine("");
            input.AppendLine("//#assert Lifts deadlockfree;");
            input.AppendLine("");
            input.AppendLine("//the following models the central controller.");
            // The controller receives each lift's floor, direction and internal choice, and
            // replies with the library's choice that also weighs FloorButtons. It then recurses,
            // serving one lift query at a time.
            input.AppendLine("CentralController() = check?floor.dir.des -> check!call(GetNextDestinationFromExternalQ, FloorButtons, floor, dir, des, NoOfFloors) -> CentralController();");
            input.AppendLine("");
            input.AppendLine("//The following models the whole system");
            input.AppendLine("System() = Lifts() ||| CentralController() ||| Building();");
            input.AppendLine("#assert System() deadlockfree;");
            // outofbound holds when floor 0's button holds -1, the DOWN code. The reaches
            // assertion asks whether any run can put it there.
            input.AppendLine("#define outofbound FloorButtons[0] == -1;");
            input.AppendLine("#assert System() reaches outofbound;");
            input.AppendLine("#assert System() |= [](open -> <>close);");
            return input.ToString();
        }

        /// <summary>
        /// userNumber becomes N, the count of owners. Each owner is modelled by four processes that
        /// share the single engine, door, key, moving and fuel variables.
        /// </summary>
        public static string KeylessCarSystem(int userNumber)
        {
            StringBuilder input = new StringBuilder();
            input.AppendLine("/* ");
            input.AppendLine("One of the latest automotive technologies, push-button keyless system, allows you to start");
            input.AppendLine("your car's engine without the hassle of key insertion and offers great convenience. ");
            input.AppendLine("");
            input.AppendLine("Push-button keyless system allows owner with key-fob in her pocket to unlock the door when she is very near the car.");
            input.AppendLine("The driver can slide behind the wheel, with the key-fob in her pocket ");
            input.AppendLine("(briefcase or purse or anywhere inside the car), she can push the start/stop button on the control panel. ");
            input.AppendLine("Shutting off the engine is just as hassle-free, and is accomplished by merely pressing the start/stop button. ");
            input.AppendLine("");
            input.AppendLine("These systems are designed so it is impossible to start the engine without the owner's key-fob");
            input.AppendLine("and it cannot lock your key-fob inside the car because the system will sense it and prevent ");
            input.AppendLine("the user from locking them in.");
            input.AppendLine("");
            input.AppendLine("However, the keyless system can also surprise you as it may allow you to drive the car without key-fob.");
            input.AppendLine("This has happened to Sam Lee when his wife droped him to his office on the way to a shopping mall but");
            input.AppendLine("the key-fob was in Sam Lee's pocket. At the shopping mall, when the engine was turned off, the car could");
            input.AppendLine("not be locked or re-started again. Sam Lee had to take a taxi to the mall to pass the key-fob.");
            input.AppendLine("This really motivated Sam Lee to come up the model :-)");
            input.AppendLine("*/");
            input.AppendLine();
            input.AppendLine("#define N " + userNumber + ";        // number of owners");
            input.AppendLine();
            input.AppendLine("//enumerations used in the model");
            input.AppendLine("#define far 0;      // owner is out and far away from the car");
            input.AppendLine("#define near 1;     // owner is near and close enough to open/lock the door if he/she has the keyfob");
            input.AppendLine("#define in 2;       // owner is in the car");
            input.AppendLine("");
            input.AppendLine("#define off 0;      // engine is off");
            input.AppendLine("#define on 1;       // engine is on");
            input.AppendLine("");
            input.AppendLine("#define unlock 0;   // door is unlocked but closed");
            input.AppendLine("#define lock 1;     // door is locked (must be closed)");
            input.AppendLine("#define open 2;     // door is open");
            input.AppendLine("");
            // The key holds either an owner index from 0 to N-1 or one of these negative codes.
            // Being negative, the codes can never collide with an owner index.
            input.AppendLine("#define incar -1;    // key is put inside car");
            input.AppendLine("#define faralone -2; // key is put outside and far");
            input.AppendLine("");
            input.AppendLine("var owner[N];       // owners' position. initially, all users are far away from the car");
            input.AppendLine("");
            input.AppendLine("var engine = off;   // engine status, initially off");
            input.AppendLine("var door = lock;    // door status, initially locked");
            // A key value of 0 means owner 0 holds the fob, since key_pos compares key with the
            // owner index.
            input.AppendLine("var key = 0;        // key fob position, initially, it is with first owner");
            input.AppendLine("var moving = 0;     // car moving status, 0 for stop and 1 for moving");
            input.AppendLine("var fuel = 10;      // energy costs, say 1 for a short drive and 5 for a long driving");
            input.AppendLine("");
            // Owners move between far and near freely. Getting in or out is possible only while
            // the door is open and the car is stopped.
            input.AppendLine("owner_pos(i) = ");
            input.AppendLine("          [owner[i] == far]towards.i{owner[i] = near;} -> owner_pos(i)");
            input.AppendLine("          []");
            input.AppendLine("          [owner[i] == near]goaway.i{owner[i] = far;} -> owner_pos(i)");
            input.AppendLine("          []");
            input.AppendLine("          [owner[i] == near && door == open && moving==0]getin.i{owner[i] = in; } -> owner_pos(i)");
            input.AppendLine("          []");
            input.AppendLine("          [owner[i] == in && door == open && moving==0]goout.i{owner[i] = near; } -> owner_pos(i);          ");
            input.AppendLine("");
            // The fob can be left in the car only by an owner who holds it and is inside, and left
            // far away only by an owner who holds it and is far. Any owner at the same place as an
            // unattended fob can pick it up.
            input.AppendLine("key_pos(i) = ");
            input.AppendLine("\t         [key == i && owner[i] == in]putincar.i{key = incar;} -> key_pos(i) ");
            input.AppendLine("          [] ");
            input.AppendLine("          [key == i && owner[i] == far]putaway.i{key = faralone;} -> key_pos(i)");
            input.AppendLine("          []");
            input.AppendLine("          [(key == faralone && owner[i] == far) || (key == incar && owner[i] == in)]getkey.i{key = i;} -> key_pos(i);          ");
            input.AppendLine("");
            // Unlocking from outside needs the fob holder to be near. Opening from inside, or
            // opening an already unlocked door, needs no fob, and locking from outside needs the
            // fob while locking from inside does not.
            input.AppendLine("door_op(i) = ");
            input.AppendLine("          [key == i && owner[i]==near && door ==lock && moving==0]unlockopen.i{door = open;} -> door_op(i)");
            input.AppendLine("          []");
            input.AppendLine("          [owner[i]==near && door==unlock && moving==0]justopen.i{door = open;} -> door_op(i)");
            input.AppendLine("          []");
            input.AppendLine("          [door != open && owner[i] == in]insideopen.i{door = open;} -> door_op(i)");
            input.AppendLine("          []");
            input.AppendLine("          [door == open]close.i{door = unlock;} -> door_op(i)");
            input.AppendLine("          []");
            input.AppendLine("          [door==unlock&&owner[i]==in]insidelock.i{door=lock;} -> door_op(i)");
            input.AppendLine("          []");
            input.AppendLine("          [door == unlock && owner[i]==near && key==i]outsidelock.i{door=lock;} -> door_op(i);");
            input.AppendLine("        ");
            // Fuel starts at 10. A long drive needs more than 5 and costs 5, so fuel stays at
            // least 1 after one; a short drive costs 1 and at 0 turns the engine off and stops the
            // car. For example: 10, then a long drive gives 5, then five short drives reach 0, and
            // refill is then enabled.
            input.AppendLine("motor(i) = ");
            input.AppendLine("          [owner[i]==in&&(key==i||key==incar)&&engine==off&& fuel!= 0]turnon.i{engine = on;} -> motor(i)");
            input.AppendLine("          []");
            input.AppendLine("          [engine==on&&owner[i]==in&&moving==0]startdrive.i{moving=1;} -> motor(i) ");
            input.AppendLine("          []");
            input.AppendLine("          [moving==1&&fuel!=0]shortdrive.i{fuel=fuel-1;if (fuel==0) {engine=off; moving =0;}  } -> motor(i)");
            input.AppendLine("          []");
            input.AppendLine("          [moving==1&&fuel > 5]longdrive.i{fuel=fuel-5;if (fuel==0) {engine=off; moving =0;}} -> motor(i)");
            input.AppendLine("          []");
            input.AppendLine("          [engine==on&&moving==1&&owner[i]==in]stop.i{moving=0;} -> motor(i)");
            input.AppendLine("          []");
            input.AppendLine("          [fuel==0&&engine==off]refill{fuel=10;} -> motor(i)");
            input.AppendLine("          [] ");
            input.AppendLine("          [engine==on&&moving==0&&owner[i]==in]turnoff.i{engine = off;} -> motor(i);");
            input.AppendLine("          ");
            // Each owner's four processes run in parallel, and all owners run in parallel. Every
            // one of them reads and writes the same global variables.
            input.AppendLine("car =     (||i:{0..N-1} @ (motor(i) || door_op(i) || key_pos(i) || owner_pos(i)));");
            input.AppendLine();
            // GetOwnerString adds one clause per owner. With userNumber 2 and "== far" this gives
            // "moving==1 && owner[0] == far && owner[1] == far".
            input.AppendLine("#define runwithoutowner (moving==1" + GetOwnerString(userNumber, "== far") + "); //can car moving without owner");
            input.AppendLine("#define ownerdrivetogether (moving==1" + GetOwnerString(userNumber, "== in") + "); //can ower drives the car");
            input.AppendLine("#define keylockinside (key == incar && door == lock" + GetOwnerString(userNumber, "!= in") + "); // can key be locked inside");
            input.AppendLine("#define drivewithoutengineon (moving==1 && engine==off); //can car move when engine is off");
            input.AppendLine("#define drivewithoutfuel (moving==1&&fuel==0); //can car move without fuel");
            // This define indexes owner[1], so it refers to a valid owner only when userNumber is
            // at least 2.
            input.AppendLine("#define drivewithoutkeyholdbyother (moving ==1 && owner[1] == in && owner[0] == far && key == 0); //car can be driven without key");
            input.AppendLine();
            input.AppendLine("#assert car deadlockfree;");
            input.AppendLine("#assert car |= []<> longdrive.0;");
            input.AppendLine("#assert car reaches keylockinside;");
            input.AppendLine("#assert car reaches runwithoutowner;");
            input.AppendLine("#assert car reaches ownerdrivetogether;");
            input.AppendLine("#assert car reaches drivewithoutengineon;");
            input.AppendLine("#assert car reaches drivewithoutfuel;");
            input.AppendLine("#assert car reaches drivewithoutkeyholdbyother;");
            return input.ToString();
        }

        /// <summary>
        /// Returns one " &amp;&amp; owner[i] " + action clause for each i from 0 to users-1. The
        /// leading " &amp;&amp; " lets the result follow an existing condition directly. With users
        /// of 0 or less the loop never runs and the result is "", so the enclosing define keeps
        /// only its first condition.
        /// </summary>
        private static string GetOwnerString(int users, string action)
        {
            string actions = "";
            for (int i = 0; i < users; i++)
            {
                actions += " && owner[" + i + "] " + action;
            }
            return actions;
        }

        /// <summary>
        /// isConnected chooses between two choreography texts. buyerNumber sets how many Buyer
        /// roles are written and how many times Seller and Shipper are replicated.
        /// </summary>
        public static string BuyerModel(int buyerNumber, bool isConnected)
        {
            StringBuilder input = new StringBuilder();

            input.AppendLine("//The buyer communicates with the seller through the service channel B2S to invoke its service.");
            input.AppendLine("//Channel Bch which is sent along the message is to be used as a private channel for the following session only.");
            input.AppendLine("//In the Session, the buyer firstly sends a message QuoteRequest through channel Bch to the seller.");
            input.AppendLine("//The seller responds with some quotation value x, which is a variable.");
            input.AppendLine("");
            input.AppendLine("//Notice that in choreography, the value of x is left unspecified at this point.");
            input.AppendLine("//The seller sells a message through the service channel S2H to invoke a shipping service.");
            input.AppendLine("");
            input.AppendLine("//Notice that the channel Bch is passed onto the shipper so that the shipper may contact the buyer directly.");
            input.AppendLine("");
            input.AppendLine("channel B2S ; //The pre-established channel between the buyer and the seller");
            input.AppendLine("channel S2H ; //The pre-established channel between the seller and the shipper");
            input.AppendLine();
            input.AppendLine("//the following is the specification: choreography");
            // The connected variant adds two messages: a HiThere from Buyer after
            // OrderConfirmation, and a HiThere from Seller after a QuoteReject before the session
            // restarts. The rest of the two texts is the same.
            if (isConnected)
            {
                input.AppendLine("Chor cBuySell {");
                input.AppendLine("Main() =  B2S(Buyer, Seller, {Bch})  -> Bch(Seller, Buyer, Ack) -> Session();");
                input.AppendLine();
                input.AppendLine("Session() = Bch(Buyer, Seller, QuoteRequest) -> ");
                input.AppendLine("\tBch(Seller, Buyer, QuoteResponse.x) -> ");
                input.AppendLine("\tif (x <= 1000) {");
                input.AppendLine("\t\tBch(Buyer, Seller, QuoteAccept) -> ");
                input.AppendLine("\t\tBch(Seller, Buyer, OrderConfirmation) ->");
                input.AppendLine("\t\tBch(Buyer, Seller, HiThere) ->");
                input.AppendLine("\t\tS2H(Seller, Shipper, {Bch, Sch}) -> ");
                input.AppendLine("\t\t(Sch(Shipper, Buyer, DeliveryDetails.y) -> Stop");
                input.AppendLine("\t\t\t||| ");
                input.AppendLine("\t\t Bch(Shipper, Seller, DeliveryDetails.z) -> Stop)");
                input.AppendLine("\t}");
                input.AppendLine("\telse {");
                input.AppendLine("\t\tBch(Buyer, Seller, QuoteReject) -> Bch(Seller, Buyer, HiThere) -> Session()");
                input.AppendLine("\t\t[] Bch(Buyer, Seller, Terminate) -> Stop");
                input.AppendLine("\t};");
                input.AppendLine("}");
            }
            else
            {
                input.AppendLine("Chor cBuySell {");
                input.AppendLine("Main() =  B2S(Buyer, Seller, {Bch})  -> Bch(Seller, Buyer, Ack) -> Session();");
                input.AppendLine();
                input.AppendLine("Session() = Bch(Buyer, Seller, QuoteRequest) -> ");
                input.AppendLine("\tBch(Seller, Buyer, QuoteResponse.x) -> ");
                input.AppendLine("\tif (x <= 1000) {");
                input.AppendLine("\t\tBch(Buyer, Seller, QuoteAccept) -> ");
                input.AppendLine("\t\tBch(Seller, Buyer, OrderConfirmation) ->");
                input.AppendLine("\t\tS2H(Seller, Shipper, {Bch, Sch}) -> ");
                input.AppendLine("\t\t(Sch(Shipper, Buyer, DeliveryDetails.y) -> Stop");
                input.AppendLine("\t\t\t||| ");
                input.AppendLine("\t\t Bch(Shipper, Seller, DeliveryDetails.z) -> Stop)");
                input.AppendLine("\t}");
                input.AppendLine("\telse {");
                input.AppendLine("\t\tBch(Buyer, Seller, QuoteReject) -> Session()");
                input.AppendLine("\t\t[] Bch(Buyer, Seller, Terminate) -> Stop");
                input.AppendLine("\t};");
                input.AppendLine("}");
            }
            input.AppendLine();
            input.AppendLine("//the following is the implementation: orchstration");
            input.AppendLine();
            input.AppendLine("Orch oBuySell {\t");
            // Runs for n from 1 up to buyerNumber inclusive, and each role gets its own channel
            // named Bch plus n. With buyerNumber 2 this writes Buyer1 on Bch1 and Buyer2 on Bch2;
            // with 0 it writes no Buyer role.
            for (int n = 1; n < buyerNumber + 1; n++)
            {
                input.AppendLine("Role Buyer" + n + " {");
                input.AppendLine("    var counter = 0;");
                input.AppendLine();
                // counter is reset in Main, so it counts quote requests within one round of
                // sessions only.
                input.AppendLine("    Main () = {counter = 0} -> B2S!{Bch" + n + "} -> Bch" + n + "?Ack -> Session();");
                input.AppendLine();
                input.AppendLine("    Session() = Bch" + n + "!QuoteRequest -> ");
                input.AppendLine("    {counter = counter+1} ->");
                input.AppendLine("\tBch" + n + "?QuoteResponse.x -> ");
                input.AppendLine("\tif (x <= 1000) {");
                input.AppendLine("\t\tBch" + n + "!QuoteAccept -> ");
                input.AppendLine("\t\tBch" + n + "?OrderConfirmation -> ");
                input.AppendLine("\t\tBch" + n + "?DeliveryDetails.y ->");
                input.AppendLine("\t\tStop");
                input.AppendLine("\t}");
                input.AppendLine("\telse {");
                // Every request increments counter before the reply arrives. Requests 1 to 3 that
                // get a high quote are rejected and retried; on the 4th, counter is 4, so the
                // buyer terminates and Main resets it to 0. That keeps counter at most 4, which is
                // exactly the bound that inv checks.
                input.AppendLine("\t\tif (counter <= 3) {");
                input.AppendLine("\t\t\tBch" + n + "!QuoteReject ->");
                input.AppendLine("\t\t\tSession()\t\t\t\t");
                input.AppendLine("\t\t}");
                input.AppendLine("\t\telse {");
                input.AppendLine("\t\t\tBch" + n + "!Terminate ->");
                input.AppendLine("\t\t\tMain");
                input.AppendLine("\t\t}");
                input.AppendLine("\t};");
                input.AppendLine("}");
                input.AppendLine();
            }
            // The role replication count equals buyerNumber. The seller learns its session channel
            // from B2S and sends its fixed quotation x on it.
            input.AppendLine("Role Seller[" + buyerNumber + "] {");
            input.AppendLine("    var x = 1200; //the quotation");
            input.AppendLine();
            input.AppendLine("    Main =  B2S?{ch} -> ch!Ack -> Session();");
            input.AppendLine();
            input.AppendLine("    Session() = ch?QuoteRequest -> ");
            input.AppendLine("\tch!QuoteResponse.x ->");
            input.AppendLine("\t(");
            input.AppendLine("\t\tch?QuoteAccept ->");
            input.AppendLine("\t\tch!OrderConfirmation ->");
            input.AppendLine("\t\tS2H!{ch,Sch} ->");
            input.AppendLine("\t\tSch?DeliveryDetails.y ->");
            input.AppendLine("\t\tStop");
            input.AppendLine("\t[]");
            input.AppendLine("\t\t( ch?QuoteReject -> Session()");
            input.AppendLine("\t\t[]");
            input.AppendLine("\t\t ch?Terminate -> Stop)");
            input.AppendLine("\t);");
            input.AppendLine("}");
            input.AppendLine();
            input.AppendLine("Role Shipper[" + buyerNumber + "] {");
            input.AppendLine("    var detail = 2010; //the delivery detail");
            input.AppendLine();
            // The shipper receives two channels through S2H and sends the delivery detail on both
            // concurrently.
            input.AppendLine("    Main() =  S2H?{ch1,ch2} -> (");
            input.AppendLine("\tch1!DelieryDetails.detail -> Stop |||");
            input.AppendLine("\tch2!DelieryDetails.detail -> Stop);");
            input.AppendLine("    }");
            input.AppendLine("}");
            input.AppendLine();
            input.AppendLine("#assert oBuySell deadlockfree;");
            input.AppendLine("#assert oBuySell refines cBuySell; ");
            // inv reads Buyer1's counter, so it refers to an existing role only when buyerNumber
            // is at least 1.
            input.AppendLine("#define inv Buyer1.counter <= 4;");
            input.AppendLine("#assert oBuySell |= []inv;");
            input.AppendLine("#assert oBuySell |= []<> inv;");
            input.AppendLine("#assert oBuySell reaches inv; ");
            return input.ToString();
        }
    }
}
