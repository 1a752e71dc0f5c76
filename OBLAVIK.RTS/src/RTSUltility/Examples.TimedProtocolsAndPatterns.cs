/*
 * Builds the source text of timed process models, each returned as one string, in a
 * process-algebra notation with timed operators such as Wait, deadline, within, timeout, interrupt
 * and waituntil. Every method is static, creates its own StringBuilder, appends declarations,
 * process definitions and #assert lines in a fixed order, and returns the text. No method shares
 * state with another, so they can be called in any order. Four of them splice an integer parameter
 * into a #define or into generated lines. The rest return fixed text that sets one timed operator
 * against different delays.
 */
using System;
using System.Collections.Generic;
using System.Text;


namespace OBLAVIK.RTS.RTSUltility
{
	public partial class Examples
	{
		/// <summary>
		/// Returns a crossing-puzzle model with four variables, one each for KNIGHT, LADY, KING and
		/// QUEEN. Moves out of South set a variable to 1, and moves out of North set it back to 0.
		/// upbound is written verbatim into #define Max with no check. Example: upbound 17 gives
		/// FailGame deadline[16] and SuccessGame deadline[17].
		/// </summary>
		public static string LoadBridgeCrossingProblem(int upbound)
		{
			StringBuilder traySortingProblem = new StringBuilder();

			traySortingProblem.AppendLine("////////////////The Model//////////////////");
			// Concatenation writes upbound as decimal text, so a negative value is emitted as it
			// is, for example -3 gives #define Max -3;.
			traySortingProblem.AppendLine("#define Max " + upbound + ";");
			traySortingProblem.AppendLine("");
			// These constants are the delays used in the Wait[...] steps below. A pair moving
			// together waits for the larger constant of the two, for example knight with queen
			// uses Wait[QUEEN], which is 10.
			traySortingProblem.AppendLine("#define KNIGHT 1;");
			traySortingProblem.AppendLine("#define LADY 2;");
			traySortingProblem.AppendLine("#define KING 5;");
			traySortingProblem.AppendLine("#define QUEEN 10;");

		    traySortingProblem.AppendLine("");
			traySortingProblem.AppendLine("var Knight = 0;");
			traySortingProblem.AppendLine("var Lady = 0;");
			traySortingProblem.AppendLine("var King = 0;");
			traySortingProblem.AppendLine("var Queen = 0;");

			traySortingProblem.AppendLine("");
			// South offers ten alternatives joined by []: six pairs and four singles. Each is
			// guarded by its chosen variables all being 0, and a failed guard falls back to South.
			traySortingProblem.AppendLine("South() = if (Knight == 0 "
                        + "&& Lady == 0) {Wait[LADY]; go_knight_lady{Knight = 1; Lady = 1;} -> North()} else {South}");
            traySortingProblem.AppendLine("          []");
			traySortingProblem.AppendLine("          if (Knight == 0 "
                        + "&& King == 0) {Wait[KING]; go_knight_king{Knight = 1; King= 1;} -> North()} else {South}");
            traySortingProblem.AppendLine("          []");
			traySortingProblem.AppendLine("          if (Knight == 0 "
                        + "&& Queen == 0) {Wait[QUEEN]; go_knight_queen{Knight = 1; Queen= 1;} -> North()} else {South}");
            traySortingProblem.AppendLine("          []");
			traySortingProblem.AppendLine("          if (Lady == 0 "
                        + "&& King == 0) {Wait[KING]; go_lady_king{Lady = 1; King= 1;} -> North()} else {South}");
            traySortingProblem.AppendLine("          []");
			traySortingProblem.AppendLine("          if (Lady == 0 "
                        + "&& Queen == 0) {Wait[QUEEN]; go_lady_queen{Lady = 1; Queen= 1;} -> North()} else {South}");
            traySortingProblem.AppendLine("          []");
			traySortingProblem.AppendLine("          if (King == 0 "
                        + "&& Queen == 0) {Wait[QUEEN]; go_king_queen{King = 1; Queen= 1;} -> North()} else {South}");
            traySortingProblem.AppendLine("          []");
			traySortingProblem.AppendLine("          if (Knight == 0"
                        + ") {Wait[KNIGHT]; go_knight{Knight = 1;} -> North()} else {South}");
            traySortingProblem.AppendLine("          []");
			traySortingProblem.AppendLine("          if (Lady == 0) "
                        + "{Wait[LADY]; go_lady{Lady = 1;} -> North()} else {South}");
            traySortingProblem.AppendLine("          []");
			traySortingProblem.AppendLine("          if (King == 0) "
                        + "{Wait[KING]; go_king{King = 1;} -> North()} else {South}");
            traySortingProblem.AppendLine("          []");
			// Only this final alternative ends with a semicolon, which closes the South
			// definition. A new alternative must go above it with its own [] separator.
			traySortingProblem.AppendLine("          if (Queen == 0) "
                        + "{Wait[QUEEN]; go_queen{Queen = 1;} -> North()} else {South};");


			traySortingProblem.AppendLine("");
			// North mirrors South with the guards flipped to == 1 and events named back_*. Each
			// move resets the variables to 0 and returns to South, using the same Wait per pair as
			// the forward move.
			traySortingProblem.AppendLine("North() = if (Knight == 1 "
                        + "&& Lady == 1) {Wait[LADY]; back_knight_lady{Knight = 0; Lady = 0;} -> South()} else {North()}");
            traySortingProblem.AppendLine("          []");
			traySortingProblem.AppendLine("          if (Knight == 1 "
                        + "&& King == 1) {Wait[KING]; back_knight_king{Knight = 0; King = 0;} -> South()} else {North()}");
            traySortingProblem.AppendLine("          []");
			traySortingProblem.AppendLine("          if (Knight == 1 "
                        + "&& Queen == 1) {Wait[QUEEN]; back_knight_queen{Knight = 0; Queen = 0;} -> South()} else {North()}");
            traySortingProblem.AppendLine("          []");
			traySortingProblem.AppendLine("          if (Lady == 1 "
                        + "&& King == 1) {Wait[KING]; back_lady_king{Lady = 0; King = 0;} -> South()} else {North()}");
            traySortingProblem.AppendLine("          []");
			traySortingProblem.AppendLine("          if (Lady == 1 "
                        + "&& Queen == 1) {Wait[QUEEN]; back_lady_queen{Lady = 0; Queen = 0;} -> South()} else {North()}");
            traySortingProblem.AppendLine("          []");
			traySortingProblem.AppendLine("          if (King == 1 "
                        + "&& Queen == 1) {Wait[QUEEN]; back_king_queen{King = 0; Queen = 0;} -> South()} else {North()}");
            traySortingProblem.AppendLine("          []");
			traySortingProblem.AppendLine("          if (Knight == 1"
                        + ") {Wait[KNIGHT]; back_knight{Knight = 0;} -> South()} else {North()}");
            traySortingProblem.AppendLine("          []");
			traySortingProblem.AppendLine("          if (Lady == 1"
                        + ") {Wait[LADY]; back_lady{Lady = 0;} -> South()} else {North()}");
            traySortingProblem.AppendLine("          []");
			traySortingProblem.AppendLine("          if (King == 1"
                        + ") {Wait[KING]; back_king{King = 0;} -> South()} else {North()}");
            traySortingProblem.AppendLine("          []");
			// The semicolon here closes North, just as the last South alternative closes South.
			traySortingProblem.AppendLine("          if (Queen == 1"
                        + ") {Wait[QUEEN]; back_queen{Queen = 0;} -> South()} else {North()};");

			traySortingProblem.AppendLine("");
			// Both games run South from the start and differ only in the deadline, Max-1 against
			// Max. The two reachability asserts below therefore test the same goal under bounds
			// one time unit apart.
			traySortingProblem.AppendLine("FailGame() = South() deadline[Max-1];");
			traySortingProblem.AppendLine("SuccessGame() = South() deadline[Max];");

			traySortingProblem.AppendLine("////////////////The Properties//////////////////");

			// goal holds only when all four variables are 1, that is, once every figure has moved
			// out of South and none has been brought back.
			traySortingProblem.AppendLine(
                "#define goal (Knight==1 && Lady==1 && King==1 && Queen==1);");
			traySortingProblem.AppendLine("#assert FailGame() reaches goal;");
			traySortingProblem.AppendLine("#assert SuccessGame() reaches goal;");



			return traySortingProblem.ToString();
		}

		/// <summary>
		/// Returns a model of N trains sharing a crossing, with a Gate process that records
		/// approaching trains in an imported queue type. N goes into #define N and also drives two
		/// loops that expand Bounded and Working with one choice line per train index. Each Train
		/// announces itself on appr, then either receives stop within 10 time units or crosses
		/// after timeout[10].
		/// </summary>
		public static string LoadTrainWayControl(int N)
		{
			StringBuilder TrainWayControl = new StringBuilder();

			// The imported queue type is used below through Count, Enqueue, First, Last and
			// Dequeue.
			TrainWayControl.AppendLine("#import \"OBLAVIK.Lib.Queue\";");
			TrainWayControl.AppendLine("");
			TrainWayControl.AppendLine("//number of trains");
			TrainWayControl.AppendLine("#define N " + N + ";");
			TrainWayControl.AppendLine("");
			// All four channels are declared with size 0, and the train index travels as the
			// message value, as in appr!i or stop?i.
			TrainWayControl.AppendLine("channel appr 0;");
			TrainWayControl.AppendLine("channel go 0;");
			TrainWayControl.AppendLine("channel leave 0;");
			TrainWayControl.AppendLine("channel stop 0;");
			TrainWayControl.AppendLine("");
			TrainWayControl.AppendLine("var<Queue> queue; ");
			TrainWayControl.AppendLine("");
			TrainWayControl.AppendLine("//Train model with 'within'");
			TrainWayControl.AppendLine("Train(i) = appr!i -> ((stop?i  -> StopS(i) within[10]) timeout[10] Cross(i));");
			TrainWayControl.AppendLine("");
			TrainWayControl.AppendLine("Cross(i) = Wait[4]; (leave!i -> Train(i)) within[11];");
			TrainWayControl.AppendLine("");
			TrainWayControl.AppendLine("StopS(i) = go?i -> Start(i);");
			TrainWayControl.AppendLine("");
			TrainWayControl.AppendLine("Start(i) = Wait[10]; (leave!i -> Train(i)) within[10];");

			TrainWayControl.AppendLine(" ");
			// Gate branches on the queue. When it is empty, Gate accepts any approach, enqueues
			// that train atomically and moves to Occ. Otherwise Gate must send go to the head of
			// the queue within 10 time units.
			TrainWayControl.AppendLine("Gate = if (queue.Count() ==0) {");
			TrainWayControl.AppendLine("\t\t    appr?i -> atomic{tau{queue.Enqueue(i)} -> Skip}; Occ");
			TrainWayControl.AppendLine("\t   } else {  ");
			TrainWayControl.AppendLine("\t        (go!queue.First() -> Occ) within[10]");
			TrainWayControl.AppendLine("    };");
			TrainWayControl.AppendLine(" ");
			// Occ accepts leave only from the train at the head of the queue, through the [i ==
			// queue.First()] guard, then dequeues it and returns to Gate. A new approach while
			// occupied is enqueued, and that newest train, queue.Last(), is sent stop.
			TrainWayControl.AppendLine("Occ = (leave?[i == queue.First()]i -> atomic{tau{queue.Dequeue()} -> Skip}; Gate)");
			TrainWayControl.AppendLine("     []");
			TrainWayControl.AppendLine(
          "     (appr?i -> atomic{tau{queue.Enqueue(i)} -> stop!queue.Last() -> Skip}; Occ);");
			TrainWayControl.AppendLine("     ");
			// Trains are interleaved with each other and with Gate, and they interact with Gate
			// through the shared channels appr, go, leave and stop.
			TrainWayControl.AppendLine("System = (||| x:{0..N-1}@Train(x)) ||| Gate;");


			TrainWayControl.AppendLine("");
			TrainWayControl.AppendLine("");
			TrainWayControl.AppendLine("#assert System deadlockfree;");

			TrainWayControl.AppendLine("");
			TrainWayControl.AppendLine("//Whenever a train approaches the bridge, it will eventually cross.");
			// This assert hard-codes train 1, an index that exists among 0..N-1 only when N is at
			// least 2.
			TrainWayControl.AppendLine("#assert System |= [](appr.1 -> <>leave.1);");

			TrainWayControl.AppendLine("");

			TrainWayControl.AppendLine("");
			TrainWayControl.AppendLine("//verifying bounded responsiveness by refinement checking");
			// Index 0 is written out here because both loops start at 1. Bounded lets any event of
			// any train repeat and moves to Started only on appr.0.
			string properties = "Bounded = appr.0 -> Started [] go.0 -> Bounded [] leave.0 -> Bounded [] stop.0 -> Bounded";

			// For N = 3 the loop runs for i = 1 and 2 and adds two continuation lines, so the
			// choice covers indices 0, 1 and 2. For N of 1 or less the loop never runs and only
			// index 0 appears.
			for (int i = 1; i < N; i++)
			{
				// Each added piece begins with an embedded newline and indentation, then " [] ",
				// so the pieces stay joined by the choice operator across lines.
				properties += "\n           " + " [] appr." + i + " -> Bounded [] go." + i + " -> Bounded [] leave." + i + " -> Bounded [] stop." + i + " -> Bounded";
			}

			// The terminating semicolon is appended only after the loop, so all generated lines
			// form a single definition.
			TrainWayControl.AppendLine(properties + ";");
			// Started requires Working to finish within deadline[20] before returning to Bounded.
			// So after appr.0, a leave.0 must follow within 20 time units.
			TrainWayControl.AppendLine("Started = Working deadline[20]; Bounded;");

			// Working differs from Bounded in that leave.0 ends it with Skip, which is what lets
			// Started's deadline be met. Every other event, including leave from other trains,
			// keeps it in Working.
			properties = "Working = appr.0 -> Working [] go.0 -> Working [] leave.0 -> Skip [] stop.0 -> Working";

			// This loop expands Working in the same way for indices 1 to N-1, and none of the
			// lines it adds ends Working.
			for (int i = 1; i < N; i++)
			{
				properties += "\n           " + " [] appr." + i + " -> Working [] go." + i + " -> Working [] leave." + i + " -> Working [] stop." + i + " -> Working";
			}


			TrainWayControl.AppendLine(properties + ";");

			TrainWayControl.AppendLine("//overflow: There can never be N elements in the queue (thus the array will not overflow).");
			// overflow holds once the queue holds more than N trains; the reachability assert
			// below checks whether such a state can be reached.
			TrainWayControl.AppendLine("#define overflow (queue.Count()> N);");
			TrainWayControl.AppendLine("#assert System reaches overflow;");

			TrainWayControl.AppendLine("");


			return TrainWayControl.ToString();
		}

		public static string LoadCSMACD_RTS(int N)
		{
			StringBuilder CSMACD = new StringBuilder();


			CSMACD.AppendLine("/*");
			CSMACD.AppendLine(" * In a broadcast network with a multi-access bus, the problem of assigning the bus to only one of many competing stations arises.");
			CSMACD.AppendLine(" * The CSMA/CD protocol (Carrier Sense, Multiple-Access with Collision Detection) describes one solution.");
			CSMACD.AppendLine(" * Roughly, whenever a station has data to send, it first listens to the bus.");
			CSMACD.AppendLine(" * If the bus is idle (i.e., no other station is transmitting), the station begins to send a message.");
			CSMACD.AppendLine(" * If it detects a busy bus in this process, it waits a random amount of time and then repeats the operation.");
			CSMACD.AppendLine(" * When a collision occurs, because several stations transmit simultaneously, then all of them detect it,");
			CSMACD.AppendLine(" * abort their transmissions immediately and wait a random time to start all over again.");
			CSMACD.AppendLine("");
			CSMACD.AppendLine(" * We suppose that the bus is a 10Mbps Ethernet with a worst case propagation delay of 26 usec.");
			CSMACD.AppendLine(" * Messages have a fixed length of 1024 bytes and so the time to send a complete message including the propagation delay is 808 usec.");
			CSMACD.AppendLine(" * For simplicity we make the following assumptions the bus is error free");
			CSMACD.AppendLine(" * only the transmission of messages is modeled and no buffering of incoming messages is allowed.");
			CSMACD.AppendLine("*/");
			CSMACD.AppendLine("");

			CSMACD.AppendLine("");
			CSMACD.AppendLine("////////////////////////////////////////The Model//////////////////////////////////////////////////");
			CSMACD.AppendLine("");
			CSMACD.AppendLine("#define N " + N + "; //Number of Stations");

			CSMACD.AppendLine("");
			CSMACD.AppendLine("channel begin 0; //Sender starts sending the messages");
			CSMACD.AppendLine("channel busy 0; //the bus is sensed busy by Sender");
			CSMACD.AppendLine("channel end 0; //Sender completes the transmission");
			CSMACD.AppendLine("channel cd 0; //A collision is detected by Sender");
			CSMACD.AppendLine("channel newMess 0; //A message is fetched by Sender");
			CSMACD.AppendLine("");
			CSMACD.AppendLine("////////////////////////////////////////Processes//////////////////////////////////////////////////////");

			CSMACD.AppendLine("//Model Sender");
			CSMACD.AppendLine("//WaitFor(i): Sender(i) is waiting for a message from the upper level");
			// A waiting station can absorb cd at any time. After newMess it either begins
			// transmitting or is sent to Retry by cd or busy.
			CSMACD.AppendLine("WaitFor(i) = (cd?i -> WaitFor(i)) [] (newMess!i -> ((begin!i -> Trans(i)) [] (cd?i -> Retry(i)) [] (busy?i -> Retry(i))));");
			CSMACD.AppendLine("//Trans(i): Sender(i) is sending a message");
			// A collision may arrive during the first 52 time units of a transmission. After that
			// the station waits 756 more and must signal end at once through within[0]. This gives
			// 52 + 756 = 808 in total, the figure stated in the header text.
			CSMACD.AppendLine("Trans(i) = (cd?i -> Retry(i)) timeout[52] (Wait[756]; end!i -> WaitFor(i)within[0]);");
			CSMACD.AppendLine("//Retry(i): Sender is waiting to retry after detecting a collision or a busy bus");
			// Retry repeats the fetch, with each outcome bounded by within[52]. It can also absorb
			// a late cd and stay in Retry.
			CSMACD.AppendLine("Retry(i) = (newMess!i -> ((begin!i -> Trans(i) within[52]) [] (busy?i -> Retry(i) within [52]) [] (cd?i -> Retry(i) within[52])))");
			CSMACD.AppendLine("            [] (cd?i -> Retry(i));");
			CSMACD.AppendLine("");

			CSMACD.AppendLine("//Model Bus");
			CSMACD.AppendLine("//Idle: No station is transmitting");
			// Idle takes the first station that fetches and begins. Active then allows 26 time
			// units during which a second begin leads to Collision. After that, further stations
			// only see busy in Active1.
			CSMACD.AppendLine("Idle = newMess?i -> begin?i -> Active;");
			CSMACD.AppendLine("//Active: Some station has started a transmission");
			CSMACD.AppendLine("Active = (end?i -> Idle) [] ((newMess?i -> begin?i ->> Collision) timeout[26] (newMess?i -> busy!i ->> Active1 within[0]));");
			CSMACD.AppendLine("//Active1: One station is transmitting messages");
			CSMACD.AppendLine("Active1 = (end?i -> Idle) [] (newMess?i -> busy!i ->Active1);");
			CSMACD.AppendLine("//Collison: the burst noise of a collision is being propagated");
			// Collision emits notifyCD, then must complete BroadcastCD(0) atomically within 26
			// time units before returning to Idle.
			CSMACD.AppendLine("Collision = notifyCD ->> atomic{BroadcastCD(0)} within[26];Idle;");
			CSMACD.AppendLine("\t\t\t\t\t");
			CSMACD.AppendLine("//Broadcast collision signal to every sender\t\t\t\t\t");
			// BroadcastCD sends cd!x to each station x from 0 upward, optionally taking a pending
			// newMess from station x first. It ends with Skip once x reaches N, so N = 3 sends cd
			// on 0, 1 and 2 in that order.
			CSMACD.AppendLine("BroadcastCD(x) = if (x < N) {");
			CSMACD.AppendLine("\t\t\t\t\t\tcd!x -> BroadcastCD(x+1)");
			CSMACD.AppendLine("\t\t\t\t\t\t[]");
			CSMACD.AppendLine("\t\t\t\t\t\t(newMess?[i==x]i -> cd!x ->BroadcastCD(x+1))");
			CSMACD.AppendLine("\t\t\t\t\t}");
			CSMACD.AppendLine("\t\t\t\t\telse {");
			CSMACD.AppendLine("\t\t\t\t\t\tSkip");
			CSMACD.AppendLine("\t\t\t\t\t};");

			CSMACD.AppendLine("");
			// Every station starts in WaitFor and the bus starts in Idle.
			CSMACD.AppendLine("CSMACD=(|||x :{0..N-1}@WaitFor(x))|||Idle;");
			CSMACD.AppendLine("");
			

			CSMACD.AppendLine("///////////////////////////////////The Properties//////////////////////////////////////////////////");
			CSMACD.AppendLine("#assert CSMACD deadlockfree;");
			CSMACD.AppendLine("");

			CSMACD.AppendLine("//Two stations can not transmit simultaneously after one has listened to the bus for more than 52 time slots");
			// SpecProcess names stations 0 and 1 directly. begin.0 leads to Constrained1, begin.1
			// followed by begin.0 leads to Constrained2, and anything else falls to Relaxed.
			CSMACD.AppendLine("SpecProcess = (newMess.0 -> begin.0 -> Constrained1)  // if begin.0 occurs, then constrained1 happens");
			CSMACD.AppendLine("\t   [] (newMess.1 -> begin.1 -> (");
			CSMACD.AppendLine("\t   \t\tnewMess.0 -> begin.0 -> Constrained2 // if begin.1 occurs and then followed by begin.0, then constrained2 happens");
			CSMACD.AppendLine("\t   \t\t[]");
			CSMACD.AppendLine("\t   \t\tRelaxed //otherwise, no constrain applies.");
			CSMACD.AppendLine("\t   )) ");
			CSMACD.AppendLine("\t   [] Relaxed; ");


			CSMACD.AppendLine("");
			CSMACD.AppendLine("//constrain1 states that given that begin.0 has occured, if begin.1 occurs, cd.0 or cd.1 must occur within 52 time slots ");
			// Both constrained branches require cd.0 or cd.1 within deadline[52], which is twice
			// the 26-unit window used by Active.
			CSMACD.AppendLine("Constrained1 = ((newMess.1 -> begin.1 -> ((cd.0 -> Skip [] cd.1 -> Skip) deadline[52])); SpecProcess) [] Relaxed;");
			CSMACD.AppendLine("//constrain1 states that given that begin.1 and begin.0 have occured, cd.0 or cd.1 must occur within 52 time slots ");
			CSMACD.AppendLine("Constrained2 = (cd.0 -> Skip [] cd.1 -> Skip) deadline[52]; Relaxed;");
			CSMACD.AppendLine("//the following process states that other than the above, the rest of the system is not constrained.");

			CSMACD.AppendLine("");
			// Relaxed lets stations 2..N-1 begin freely and lets any station take busy, cd or end,
			// each step returning to SpecProcess. Stations 0 and 1 begin only through
			// SpecProcess's own branches.
			CSMACD.AppendLine("Relaxed = ([] x:{2..N-1} @ (newMess.x -> begin.x -> SpecProcess)) []");
			CSMACD.AppendLine("\t\t\t([] x:{0..N-1} @ ((newMess.x -> (busy.x -> SpecProcess [] cd.x -> SpecProcess))[] (cd.x -> SpecProcess)");
			CSMACD.AppendLine("\t   \t\t[] (end.x -> SpecProcess) )");
			CSMACD.AppendLine("\t   \t\t); ");
			

			CSMACD.AppendLine("");			
			// The doubled backslash in the C# literal emits a single backslash, so the model reads
			// CSMACD\{notifyCD}, the CSMACD process with notifyCD hidden.
			CSMACD.AppendLine("CSMACD_Ref = CSMACD\\{notifyCD};");
			CSMACD.AppendLine("               ");

			// Like SpecProcess, this LTL assert names stations 0 and 1 by number, whatever N is.
			CSMACD.AppendLine("#assert CSMACD |= []<> ((begin.0 && <> begin.1) -> <> (cd.0 || cd.1));");


			return CSMACD.ToString();
		}

		/// <summary>
		/// Returns a token-ring model in which a token passes round N stations. Each station
		/// alternates between a z phase and a y phase, and each phase has its own TTRT timer
		/// process. N sets #define N and TTRT; td and SA are fixed.
		/// </summary>
		public static string LoadFDDI(int N)
		{
			StringBuilder FDDI = new StringBuilder();


			FDDI.AppendLine("/*");
			FDDI.AppendLine(" * Fiber Distributed Data Interface(FDDI) is a high-performance fiber-optic");
			FDDI.AppendLine(" * token ring Local Area Network. An FDDI network is composed by N identical");
			FDDI.AppendLine(" * stations and a ring, where the stations can communicate by synchronous");
			FDDI.AppendLine(" * messages with high priority or synchronous messages with low priority.");
			FDDI.AppendLine(" */");
			FDDI.AppendLine("");
			FDDI.AppendLine("////////////////////////////////////////////The Model//////////////////////////////////////////////////");

			FDDI.AppendLine("");
			FDDI.AppendLine("#define N " + N + "; //Number of stations");
			FDDI.AppendLine("#define td 0; //No delay in the token passing of the ring");
			// TTRT grows linearly with N, so N = 3 gives 50 * 3 + 20 = 170. Without the
			// parentheses, concatenation would append 150 and then the text 20, giving 15020. N of
			// about 43 million or more overflows the int expression, which wraps in an unchecked
			// context.
			FDDI.AppendLine("#define TTRT " + (50 * N + 20) + "; //Target token Rotation Timer");
			FDDI.AppendLine("#define SA 20; //Time units for synchronous transmission");

			FDDI.AppendLine("");
			FDDI.AppendLine("channel tt 0; // Synchronization token transaction from token to station");
			FDDI.AppendLine("channel rt 0; // Synchronize release transaction from station to token");

			FDDI.AppendLine("");
			FDDI.AppendLine("////////////////////////////////////////Processes//////////////////////////////////////////////////////");

			FDDI.AppendLine("//Model Ring ");
			FDDI.AppendLine("//Send token to station i");
			// Token_to(i) hands the token to station i within td, which is 0. Token(i) waits for
			// station i's release and then moves on to (i + 1) % N, so with N = 3 station 2's
			// release sends it back to 0.
			FDDI.AppendLine("Token_to(i) = (tt!i -> Token(i) within [td]);");
			FDDI.AppendLine("//When receives release token message of station i, pass the token to next station");
			FDDI.AppendLine("Token(i) = rt?i -> Token_to((i+1) % N);");

			FDDI.AppendLine("");
			FDDI.AppendLine("//Model Station");
			// A station in its z phase takes the token on tt, starts its Y timer through startY.i
			// and begins sending.
			FDDI.AppendLine("Station_z_idle(i) = tt?i ->  startY.i ->> Station_z_sync(i);");
	
			FDDI.AppendLine("");
			// After SA time units, withinZ.i or withoutZ.i, shared with timer Z(i), decides
			// whether the station also sends asynchronously before releasing. Either way it
			// releases with rt and switches to the y phase.
			FDDI.AppendLine("Station_z_sync(i) = Wait[SA];(withinZ.i ->> Station_z_async(i) [] withoutZ.i ->> rt!i ->> Station_y_idle(i));");
			FDDI.AppendLine("Station_z_async(i) = rt!i -> Station_y_idle(i);");

			FDDI.AppendLine("");
			FDDI.AppendLine("Station_y_idle(i) =  tt?i -> startZ.i ->> Station_y_sync(i);");
			// The y phase mirrors the z phase, using Y(i) as its timer and returning to the z
			// phase, so each station alternates z, y, z and so on.
			FDDI.AppendLine("Station_y_sync(i) = Wait[SA]; (withinY.i ->> Station_y_async(i) [] withoutY.i ->> rt!i ->> Station_z_idle(i));");
			FDDI.AppendLine("Station_y_async(i) = rt!i -> Station_z_idle(i);");


			FDDI.AppendLine("");
			// Z(i) starts on either startZ.i or the shared initiateZ. It then offers withinZ.i
			// until TTRT time units pass, and after that only withoutZ.i.
			FDDI.AppendLine("Z(i) = (startZ.i->Skip [] initiateZ->Skip); ((withinZ.i -> Z(i)) timeout[TTRT] withoutZ.i -> Z(i));");

			FDDI.AppendLine("");
			// Y(i) follows the same pattern as Z(i) but starts only on startY.i.
			FDDI.AppendLine("Y(i) = startY.i-> ((withinY.i -> Y(i)) timeout[TTRT] withoutY.i -> Y(i));");

			FDDI.AppendLine("");
			// Each station waits for initiateZ before its z phase; that event is shared with its Z
			// timer through ||. The stations are joined with || as well, and the token ring is
			// interleaved with them, starting at station 0.
			FDDI.AppendLine("System = (||x :{0..N-1}@((initiateZ -> Station_z_idle(x))|| Z(x) || Y(x)))||| Token_to(0);");

			FDDI.AppendLine("");
			FDDI.AppendLine("///////////////////////////////////The Properties//////////////////////////////////////////////////");

			FDDI.AppendLine("#assert System deadlockfree;");

			FDDI.AppendLine("");
			FDDI.AppendLine("// Safety property: the token is not at two places at the same time");
			// This safety assert checks only stations 0 and 1, whatever N is.
			FDDI.AppendLine("#assert System |= []!((withinZ.0 || withoutZ.0 || withinY.0 || withoutY.0) && (withinZ.1 || withoutZ.1 || withinY.1 || withoutY.1));");


			return FDDI.ToString();
		}
		
		//Deadline1.cs
		public static string Deadline1()
		{
		    // P runs event1 followed by Wait[5] under deadline[2], a wait longer than its
		    // deadline. The two reachability asserts then ask for a == 1 and a == 2, with a
		    // ranging over 0..3 and starting at 0.
		    StringBuilder vacuumCleanerSystem = new StringBuilder();
		    vacuumCleanerSystem.AppendLine("var a:{0..3} = 0;");
			vacuumCleanerSystem.AppendLine("");			
			vacuumCleanerSystem.AppendLine("P = ((event1 -> Wait[5]) deadline[2]);(update{a == 1} -> Stop);");


			vacuumCleanerSystem.AppendLine("");
			vacuumCleanerSystem.AppendLine("#define goal1 (a == 1);");
			vacuumCleanerSystem.AppendLine("#assert P reaches goal1;");

			vacuumCleanerSystem.AppendLine("");
			vacuumCleanerSystem.AppendLine("#define goal2 (a == 2);");
			vacuumCleanerSystem.AppendLine("#assert P reaches goal2;");

			return vacuumCleanerSystem.ToString();
		}
		
		//Deadline2.cs
		public static string Deadline2()
		{
		    // Pairs Wait[2] with deadline[1], Wait[2] with deadline[3], and Wait[3] with
		    // deadline[3]. This covers a wait longer than, shorter than and equal to its deadline,
		    // each checked for deadlock freedom.
		    StringBuilder vacuumCleanerSystem = new StringBuilder();
		    vacuumCleanerSystem.AppendLine("P1 = Wait[2] deadline[1];");
			vacuumCleanerSystem.AppendLine("#assert P1 deadlockfree;");

			vacuumCleanerSystem.AppendLine("");
			vacuumCleanerSystem.AppendLine("P2 = Wait[2] deadline[3];");
			vacuumCleanerSystem.AppendLine("#assert P2 deadlockfree;");

			vacuumCleanerSystem.AppendLine("");
			vacuumCleanerSystem.AppendLine("P3 = Wait[3] deadline[3];");
			vacuumCleanerSystem.AppendLine("#assert P3 deadlockfree;");

			return vacuumCleanerSystem.ToString();
		}

		//TimeInterrupt1.cs
		public static string TimeInterrupt1()
		{
		    // Both branches increment a from 0, so a == 2 needs event1's increment and the
		    // increment from the interrupt after 2 time units. a == 1 needs only one of them.
		    StringBuilder vacuumCleanerSystem = new StringBuilder();
		    vacuumCleanerSystem.AppendLine("var a:{0..3} = 0;");
			vacuumCleanerSystem.AppendLine("");			
			vacuumCleanerSystem.AppendLine("P = (event1 {a++}-> Skip) interrupt[2] (update{a++} -> Skip);");

			vacuumCleanerSystem.AppendLine("");
			vacuumCleanerSystem.AppendLine("#define goal1 (a == 1);");
			vacuumCleanerSystem.AppendLine("#assert P reaches goal1;");

			vacuumCleanerSystem.AppendLine("");
			vacuumCleanerSystem.AppendLine("#define goal2 (a == 2);");
			vacuumCleanerSystem.AppendLine("#assert P reaches goal2;");

			return vacuumCleanerSystem.ToString();
		}

		//TimeInterrupt2.cs
		public static string TimeInterrupt2()
		{
		    // Same as TimeInterrupt1, except that event1 is delayed by Wait[3], one unit past the
		    // interrupt bound of 2.
		    StringBuilder vacuumCleanerSystem = new StringBuilder();
		    vacuumCleanerSystem.AppendLine("var a:{0..3} = 0;");
			vacuumCleanerSystem.AppendLine("");			
			vacuumCleanerSystem.AppendLine("P = (Wait[3];(event1 {a++}-> Skip)) interrupt[2] (update{a++} -> Skip);");

			vacuumCleanerSystem.AppendLine("");
			vacuumCleanerSystem.AppendLine("#define goal1 (a == 1);");
			vacuumCleanerSystem.AppendLine("#assert P reaches goal1;");

			vacuumCleanerSystem.AppendLine("");
			vacuumCleanerSystem.AppendLine("#define goal2 (a == 2);");
			vacuumCleanerSystem.AppendLine("#assert P reaches goal2;");

			return vacuumCleanerSystem.ToString();
		}

		//TimeInterrupt3.cs
		public static string TimeInterrupt3()
		{
		    // Same as TimeInterrupt1, except that event1 is delayed by Wait[1], one unit before
		    // the interrupt bound of 2.
		    StringBuilder vacuumCleanerSystem = new StringBuilder();
		    vacuumCleanerSystem.AppendLine("var a:{0..3} = 0;");
			vacuumCleanerSystem.AppendLine("");			
			vacuumCleanerSystem.AppendLine("P = (Wait[1];(event1 {a++}-> Skip)) interrupt[2] (update{a++} -> Skip);");

			vacuumCleanerSystem.AppendLine("");
			vacuumCleanerSystem.AppendLine("#define goal1 (a == 1);");
			vacuumCleanerSystem.AppendLine("#assert P reaches goal1;");

			vacuumCleanerSystem.AppendLine("");
			vacuumCleanerSystem.AppendLine("#define goal2 (a == 2);");
			vacuumCleanerSystem.AppendLine("#assert P reaches goal2;");

			return vacuumCleanerSystem.ToString();
		}
		
		//Timeout1.cs
		public static string Timeout1()
		{
		    // event1 sets a to 2 and the timeout branch sets a to 1, so goal2 and goal1 show which
		    // side of timeout[2] ran. Here event1 is offered with no delay.
		    StringBuilder vacuumCleanerSystem = new StringBuilder();
		    vacuumCleanerSystem.AppendLine("var a:{0..3} = 0;");
			vacuumCleanerSystem.AppendLine("");			
			vacuumCleanerSystem.AppendLine("P = (event1 {a = 2}-> Skip) timeout[2] (update{a =1} -> Skip);");

			vacuumCleanerSystem.AppendLine("");
			vacuumCleanerSystem.AppendLine("#define goal1 (a == 1);");
			vacuumCleanerSystem.AppendLine("#assert P reaches goal1;");

			vacuumCleanerSystem.AppendLine("");
			vacuumCleanerSystem.AppendLine("#define goal2 (a == 2);");
			vacuumCleanerSystem.AppendLine("#assert P reaches goal2;");

			return vacuumCleanerSystem.ToString();
		}

		//Timeout2.cs
		public static string Timeout2()
		{
		    // Here Wait[3] runs longer than the timeout of 2 before event1 can occur.
		    StringBuilder vacuumCleanerSystem = new StringBuilder();
		    vacuumCleanerSystem.AppendLine("var a:{0..3} = 0;");
			vacuumCleanerSystem.AppendLine("");			
			vacuumCleanerSystem.AppendLine("P = (Wait[3]; event1 {a = 2}-> Skip) timeout[2] (update{a =1} -> Skip);");

			vacuumCleanerSystem.AppendLine("");
			vacuumCleanerSystem.AppendLine("#define goal1 (a == 1);");
			vacuumCleanerSystem.AppendLine("#assert P reaches goal1;");

			vacuumCleanerSystem.AppendLine("");
			vacuumCleanerSystem.AppendLine("#define goal2 (a == 2);");
			vacuumCleanerSystem.AppendLine("#assert P reaches goal2;");

			return vacuumCleanerSystem.ToString();
		}

		//Timeout3.cs
		public static string Timeout3()
		{
		    // Here Wait[1] ends one unit before the timeout of 2, so event1 becomes available
		    // before it expires.
		    StringBuilder vacuumCleanerSystem = new StringBuilder();
		    vacuumCleanerSystem.AppendLine("var a:{0..3} = 0;");
			vacuumCleanerSystem.AppendLine("");			
			vacuumCleanerSystem.AppendLine("P = (Wait[1]; event1 {a = 2}-> Skip) timeout[2] (update{a =1} -> Skip);");

			vacuumCleanerSystem.AppendLine("");
			vacuumCleanerSystem.AppendLine("#define goal1 (a == 1);");
			vacuumCleanerSystem.AppendLine("#assert P reaches goal1;");

			vacuumCleanerSystem.AppendLine("");
			vacuumCleanerSystem.AppendLine("#define goal2 (a == 2);");
			vacuumCleanerSystem.AppendLine("#assert P reaches goal2;");

			return vacuumCleanerSystem.ToString();
		}
		
		//Wait1.cs
		public static string Wait1()
		{
		    // a becomes 1 only after event1 and a two-unit wait, so the single assert checks that
		    // this sequence completes.
		    StringBuilder vacuumCleanerSystem = new StringBuilder();
		    vacuumCleanerSystem.AppendLine("var a:{0..3} = 0;");
			vacuumCleanerSystem.AppendLine("");			
			vacuumCleanerSystem.AppendLine("P = event1 -> Wait[2]; (update{a = 1} -> Skip);");

			vacuumCleanerSystem.AppendLine("");
			vacuumCleanerSystem.AppendLine("#define goal (a == 1);");
			vacuumCleanerSystem.AppendLine("#assert P reaches goal;");

			return vacuumCleanerSystem.ToString();
		}
		
		//WaitUntil1.cs
		public static string WaitUntil1()
		{
		    // Pairs Wait durations with waituntil bounds: 2 with 1, 3 with 1, 2 with 2 and 2 with
		    // 4. It adds an untimed event a followed by Skip against 4, and asserts each one
		    // deadlock-free.
		    StringBuilder vacuumCleanerSystem = new StringBuilder();
		    vacuumCleanerSystem.AppendLine("P1 = Wait[2] waituntil[1];");
			vacuumCleanerSystem.AppendLine("#assert P1 deadlockfree;");

			vacuumCleanerSystem.AppendLine("");
			vacuumCleanerSystem.AppendLine("P2 = Wait[3] waituntil[1];");
			vacuumCleanerSystem.AppendLine("#assert P2 deadlockfree;");

			vacuumCleanerSystem.AppendLine("");
			vacuumCleanerSystem.AppendLine("P3 = Wait[2] waituntil[2];");
			vacuumCleanerSystem.AppendLine("#assert P3 deadlockfree;");

			vacuumCleanerSystem.AppendLine("");
			vacuumCleanerSystem.AppendLine("P4 = Wait[2] waituntil[4];");
			vacuumCleanerSystem.AppendLine("#assert P4 deadlockfree;");

			vacuumCleanerSystem.AppendLine("");
			vacuumCleanerSystem.AppendLine("P5 = a -> Skip waituntil[4];");
			vacuumCleanerSystem.AppendLine("#assert P5 deadlockfree;");

			return vacuumCleanerSystem.ToString();
		}
		
		//Within1.cs
		public static string Within1()
		{
		    // P1 needs event a plus Wait[2] inside within[3], while P2 puts Wait[4] past
		    // within[3]. Here a is an event name, not a variable.
		    StringBuilder vacuumCleanerSystem = new StringBuilder();
		    vacuumCleanerSystem.AppendLine("P1 = (a -> Wait[2]) within[3];");
			vacuumCleanerSystem.AppendLine("#assert P1 deadlockfree;");

			vacuumCleanerSystem.AppendLine("");
			vacuumCleanerSystem.AppendLine("P2 = Wait[4] within[3];");
			vacuumCleanerSystem.AppendLine("#assert P2 deadlockfree;");

			vacuumCleanerSystem.AppendLine("");


			return vacuumCleanerSystem.ToString();
		}
	}
}
