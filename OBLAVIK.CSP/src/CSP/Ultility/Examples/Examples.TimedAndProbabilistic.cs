/*
 * Builds the source text of several timed and probabilistic example models, each returned as one
 * string by a static method of the partial Examples class. Every method fills a fresh
 * StringBuilder with AppendLine calls, so each call becomes exactly one line of the returned text,
 * and then returns ToString. The parameterised methods splice their integer argument into a
 * #define and sometimes into choice lists generated in C#. None of them checks the argument, so
 * zero or negative values appear in the text as given. The methods share no state and can be
 * called in any order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace OBLAVIK.CSP.Ultility.Examples;

public partial class Examples
{
    /// <summary>
    /// Returns a fixed timed model. Each person's variable is 0 on the starting side and 1 once
    /// across. South offers every single or paired crossing whose members are all at 0, and North
    /// every return whose members are all at 1. A pair's Wait uses the slower member's time, so
    /// knight with queen costs 25. One run costs 10 + 5 + 25 + 10 + 10 = 60 minutes: knight and
    /// lady over, knight back, king and queen over, lady back, knight and lady over.
    /// </summary>
    public static string TimedBridgeCrosing()
    {

        StringBuilder code = new StringBuilder();
        code.AppendLine("/*");
        code.AppendLine(" * Four vikings are about to cross a damaged bridge in the middle of the");
        code.AppendLine(" * night. The bridge can only carry two of the vikings at the time and to");
        code.AppendLine(" * find the way over the bridge the vikings need to bring a torch.  The");
        code.AppendLine(" * vikings need 5, 10, 20 and 25 minutes (one-way) respectively to cross");
        code.AppendLine(" * the bridge.");
        code.AppendLine("");
        code.AppendLine(" * Does a schedule exist which gets all four vikings over the bridge");
        code.AppendLine(" * within 60 minutes?");
        code.AppendLine(" */");
        code.AppendLine("");
        code.AppendLine("////////////////The Model//////////////////");
        // These four constants are the one-way times in minutes, passed straight to Wait in each
        // crossing branch.
        code.AppendLine("#define KNIGHT 5;");
        code.AppendLine("#define LADY 10;");
        code.AppendLine("#define KING 20;");
        code.AppendLine("#define QUEEN 25;");
        code.AppendLine("");
        code.AppendLine("var Knight = 0;");
        code.AppendLine("var Lady = 0;");
        code.AppendLine("var King = 0;");
        code.AppendLine("var Queen = 0;");
        code.AppendLine("");
        // Each branch is an if whose else falls back to South, so a false guard leaves the other
        // choices open instead of ending the run.
        code.AppendLine("South() = if (Knight == 0 && Lady == 0) {Wait[LADY]; go_knight_lady{Knight = 1; Lady = 1;} -> North()} else {South}");
        code.AppendLine("          []");
        code.AppendLine("          if (Knight == 0 && King == 0) {Wait[KING]; go_knight_king{Knight = 1; King= 1;} -> North()} else {South}");
        code.AppendLine("          []");
        code.AppendLine("          if (Knight == 0 && Queen == 0) {Wait[QUEEN]; go_knight_queen{Knight = 1; Queen= 1;} -> North()} else {South}");
        code.AppendLine("          []");
        code.AppendLine("          if (Lady == 0 && King == 0) {Wait[KING]; go_lady_king{Lady = 1; King= 1;} -> North()} else {South}");
        code.AppendLine("          []");
        code.AppendLine("          if (Lady == 0 && Queen == 0) {Wait[QUEEN]; go_lady_queen{Lady = 1; Queen= 1;} -> North()} else {South}");
        code.AppendLine("          []");
        code.AppendLine("          if (King == 0 && Queen == 0) {Wait[QUEEN]; go_king_queen{King = 1; Queen= 1;} -> North()} else {South}");
        code.AppendLine("          []");
        code.AppendLine("          if (Knight == 0) {Wait[KNIGHT]; go_knight{Knight = 1;} -> North()} else {South}");
        code.AppendLine("          []");
        code.AppendLine("          if (Lady == 0) {Wait[LADY]; go_lady{Lady = 1;} -> North()} else {South}");
        code.AppendLine("          []");
        code.AppendLine("          if (King == 0) {Wait[KING]; go_king{King = 1;} -> North()} else {South}");
        code.AppendLine("          []");
        code.AppendLine("          if (Queen == 0) {Wait[QUEEN]; go_queen{Queen = 1;} -> North()} else {South};");
        code.AppendLine("");
        // North mirrors South: a branch puts its travellers back to 0 and hands control to South,
        // so every crossing alternates direction, as the single torch requires.
        code.AppendLine("North() = if (Knight == 1 && Lady == 1) {Wait[LADY]; back_knight_lady{Knight = 0; Lady = 0;} -> South()} else {North()}");
        code.AppendLine("          []");
        code.AppendLine("          if (Knight == 1 && King == 1) {Wait[KING]; back_knight_king{Knight = 0; King = 0;} -> South()} else {North()}");
        code.AppendLine("          []");
        code.AppendLine("          if (Knight == 1 && Queen == 1) {Wait[QUEEN]; back_knight_queen{Knight = 0; Queen = 0;} -> South()} else {North()}");
        code.AppendLine("          []");
        code.AppendLine("          if (Lady == 1 && King == 1) {Wait[KING]; back_lady_king{Lady = 0; King = 0;} -> South()} else {North()}");
        code.AppendLine("          []");
        code.AppendLine("          if (Lady == 1 && Queen == 1) {Wait[QUEEN]; back_lady_queen{Lady = 0; Queen = 0;} -> South()} else {North()}");
        code.AppendLine("          []");
        code.AppendLine("          if (King == 1 && Queen == 1) {Wait[QUEEN]; back_king_queen{King = 0; Queen = 0;} -> South()} else {North()}");
        code.AppendLine("          []");
        code.AppendLine("          if (Knight == 1) {Wait[KNIGHT]; back_knight{Knight = 0;} -> South()} else {North()}");
        code.AppendLine("          []");
        code.AppendLine("          if (Lady == 1) {Wait[LADY]; back_lady{Lady = 0;} -> South()} else {North()}");
        code.AppendLine("          []");
        code.AppendLine("          if (King == 1) {Wait[KING]; back_king{King = 0;} -> South()} else {North()}");
        code.AppendLine("          []");
        code.AppendLine("          if (Queen == 1) {Wait[QUEEN]; back_queen{Queen = 0;} -> South()} else {North()};");
        code.AppendLine("");
        // Both games start from South and differ only in their deadline bound of 59 or 60, giving
        // one assertion per bound against the same goal.
        code.AppendLine("Game59() = South() deadline[59];");
        code.AppendLine("Game60() = South() deadline[60];");
        code.AppendLine("////////////////The Properties//////////////////");
        // goal holds only when all four variables are 1, meaning everyone has reached the far
        // side.
        code.AppendLine("#define goal (Knight==1 && Lady==1 && King==1 && Queen==1);");
        code.AppendLine("#assert Game59() reaches goal;");
        code.AppendLine("#assert Game60() reaches goal;");

        return code.ToString();
    }


    /// <summary>
    /// Returns a timed model of N trains sharing one crossing, managed by a Gate that keeps the ids
    /// of arriving trains in a queue from the imported library. N goes into #define N and also
    /// drives the C# loops that spell out the Bounded and Working specs, whose choices name every
    /// train id from 0 to N - 1.
    /// </summary>
    public static string TrainWayControl(int N)
    {
        StringBuilder code = new StringBuilder();

        code.AppendLine("#import \"OBLAVIK.Lib.Queue\";");
        code.AppendLine("");
        code.AppendLine("//number of trains");
        // N is written verbatim, so the model's range {0..N-1} and the generated event lists match
        // because both come from this one argument.
        code.AppendLine("#define N " + N + ";");
        code.AppendLine("");
        code.AppendLine("channel appr 0;");
        code.AppendLine("channel go 0;");
        code.AppendLine("channel leave 0;");
        code.AppendLine("channel stop 0;");
        code.AppendLine("");
        code.AppendLine("var<Queue> queue; ");
        code.AppendLine("");
        code.AppendLine("//Train model with 'within'");
        // After announcing itself, a train either waits 10 to 20 units and crosses, or takes a
        // stop bounded by within[10] and then waits for go.
        code.AppendLine("Train(i) = appr!i -> ((Wait[10, 20]; Cross(i)) [] (stop?i  -> StopS(i) within[10]));");
        code.AppendLine("");
        code.AppendLine("Cross(i) = (leave!i -> Train(i)) within[3,5];");
        code.AppendLine("");
        code.AppendLine("StopS(i) = go?i -> Start(i);");
        code.AppendLine("");
        code.AppendLine("Start(i) = Wait[7, 15] ; Cross(i);");
        code.AppendLine(" ");
        // With an empty queue the gate waits for an approach and enqueues it; otherwise it must
        // send go to the head of the queue within 10 units before moving to Occ.
        code.AppendLine("Gate = if (queue.Count() ==0) {");

        code.AppendLine("\t\t    appr?i -> atomic{tau{queue.Enqueue(i)} -> Skip}; Occ");
        code.AppendLine("\t   } else {  ");
        code.AppendLine("\t        (go!queue.First() -> Occ) within[10]");
        code.AppendLine("    };");
        code.AppendLine(" ");
        // Occ accepts leave only from the train at the head of the queue and dequeues it; a new
        // arrival is enqueued and at once told to stop through queue.Last, the id just added.
        code.AppendLine("Occ = (leave?[i == queue.First()]i -> atomic{tau{queue.Dequeue()} -> Skip}; Gate)");
        code.AppendLine("     []");
        code.AppendLine("     (appr?i -> atomic{tau{queue.Enqueue(i)} -> stop!queue.Last() -> Skip}; Occ);");
        code.AppendLine("     ");
        // All N trains interleave with the gate and meet it only on the zero-buffer channels,
        // where each send pairs with a receive.
        code.AppendLine("System = (||| x:{0..N-1}@Train(x)) ||| Gate;");
 
        code.AppendLine("");
        code.AppendLine("");
        code.AppendLine($"#assert System deadlockfree;");
        code.AppendLine("");
        code.AppendLine("//Whenever a train approaches the bridge, it will eventually cross.");
        // This liveness check is written for train 1 only, whatever N is.
        code.AppendLine("#assert System |= [](appr.1 -> <>leave.1);");
        code.AppendLine("");
        code.AppendLine("");
        code.AppendLine("//verifying bounded responsiveness by refinement checking");
        // Bounded accepts every event of every train and loops, except appr.0, which switches to
        // the timed Started phase.
        string prop = "Bounded = appr.0 -> Started [] go.0 -> Bounded [] leave.0 -> Bounded [] stop.0 -> Bounded";
        // Adds one line per further train: with N = 3 it runs for i = 1 and 2, giving three lines
        // in all, and with N of 1 or less it adds none.
        for (int i = 1; i < N; i++)
            prop += "\n           [] appr." + i + " -> Bounded [] go." + i + " -> Bounded [] leave." + i + " -> Bounded [] stop." + i + " -> Bounded";
        code.AppendLine(prop + ";");
        // Started requires Working to finish within 20 units before returning to Bounded, so the
        // refinement asks that train 0 leaves within 20 units of approaching.
        code.AppendLine("Started = Working deadline[20]; Bounded;");
        // Working finishes only on leave.0; every other event, including other trains leaving,
        // keeps it going.
        prop = "Working = appr.0 -> Working [] go.0 -> Working [] leave.0 -> Skip [] stop.0 -> Working";
        // Same expansion as above, with every branch of the other trains returning to Working.
        for (int i = 1; i < N; i++)
            prop += "\n           [] appr." + i + " -> Working [] go." + i + " -> Working [] leave." + i + " -> Working [] stop." + i + " -> Working";
        code.AppendLine(prop + ";");
        code.AppendLine("#assert System refines<T> Bounded;");

        code.AppendLine("//overflow: There can never be N elements in the queue (thus the array will not overflow).");
        // overflow is true only when the queue holds more than N ids, and the reaches assertion
        // searches for a state where that happens.
        code.AppendLine("#define overflow (queue.Count()> N);");
        code.AppendLine("#assert System reaches overflow;");
        code.AppendLine("");

        return code.ToString();
    }

    /// <summary>
    /// Returns a timed CSMA/CD model of N senders and one bus, plus a trace-refinement spec about
    /// stations 0 and 1. N goes only into #define N, which bounds the sender range, the BroadcastCD
    /// recursion and the ranges in Relaxed.
    /// </summary>
    public static string CSMACD_RTS(int N)
    {
        StringBuilder code = new StringBuilder();
        code.AppendLine("/*");
        code.AppendLine(" * In a broadcast network with a multi-access bus, the problem of assigning the bus to only one of many competing stations arises.");
        code.AppendLine(" * The CSMA/CD protocol (Carrier Sense, Multiple-Access with Collision Detection) describes one solution.");
        code.AppendLine(" * Roughly, whenever a station has data to send, it first listens to the bus.");
        code.AppendLine(" * If the bus is idle (i.e., no other station is transmitting), the station begins to send a message.");
        code.AppendLine(" * If it detects a busy bus in this process, it waits a random amount of time and then repeats the operation.");
        code.AppendLine(" * When a collision occurs, because several stations transmit simultaneously, then all of them detect it,");
        code.AppendLine(" * abort their transmissions immediately and wait a random time to start all over again.");
        code.AppendLine("");
        code.AppendLine(" * We suppose that the bus is a 10Mbps Ethernet with a worst case propagation delay of 26祍ec.");
        code.AppendLine(" * Messages have a fixed length of 1024 bytes and so the time to send a complete message including the propagation delay is 808 祍ec.");
        code.AppendLine(" * For simplicity we make the following assumptions the bus is error free");
        code.AppendLine(" * only the transmission of messages is modeled and no buffering of incoming messages is allowed.");
        code.AppendLine("*/");
        code.AppendLine("");
        code.AppendLine("");
        code.AppendLine("#define N " + N + "; //Number of Stations");
        code.AppendLine("");
        code.AppendLine("channel begin 0; //Sender starts sending the messages");
        code.AppendLine("channel busy 0; //the bus is sensed busy by Sender");
        code.AppendLine("channel end 0; //Sender completes the transmission");
        code.AppendLine("channel cd 0; //a collision is detected by Sender");
        code.AppendLine("channel newMess 0; // a message is fetched by Sender");
        code.AppendLine("");
        code.AppendLine("//Model Sender");
        code.AppendLine("//WaitFor(i): Sender(i) is waiting for a message from the upper level");
        // A waiting sender fetches a message with newMess and then learns from the bus whether it
        // may begin, finds the bus busy, or has collided; collision signals are also accepted
        // while it has no message.
        code.AppendLine("WaitFor(i) = (cd?i -> WaitFor(i)) [] (newMess!i -> ((begin!i -> Trans(i)) [] (cd?i -> Retry(i)) [] (busy?i -> Retry(i))));");
        code.AppendLine("//Trans(i): Sender(i) is sending a message");
        // Trans either receives a collision within 0 to 52 units or finishes after Wait[808]
        // followed by end, grouped in one atomic block.
        code.AppendLine("Trans(i) = (cd?i -> Retry(i) within[0, 52]) [] (atomic{Wait[808]; end!i -> Skip};WaitFor(i));");
        code.AppendLine("//Retry(i): Sender is waiting to retry after detecting a collision or a busy bus");
        code.AppendLine("Retry(i) = (newMess!i -> ((begin!i -> Trans(i) within[0, 52]) [] (busy?i -> Retry(i) within [0, 52]) [] (cd?i -> Retry(i) within[0, 52])))");
        code.AppendLine("            [] (cd?i -> Retry(i));");
        code.AppendLine("");
        code.AppendLine("//Model Bus");
        code.AppendLine("//Idle: No station is transmitting");
        // Idle lets one sender through newMess and begin, after which the bus is Active.
        code.AppendLine("Idle = newMess?i -> begin?i -> Active;");
        code.AppendLine("//Active: Some station has started a transmission");
        // While Active, a second sender either begins within 26 units, which leads to Collision,
        // or is told busy after a 26-unit wait; end from the transmitter returns the bus to Idle.
        code.AppendLine("Active = (end?i -> Idle) [] (newMess?i-> ((begin?i -> Collision within[0, 26]) [] (atomic{Wait[26]; busy!i -> Skip}; Active)));");
        code.AppendLine("//Collison: the burst noise of a collision is being propagated");
        // The whole broadcast is atomic and bounded by within[0,26]; afterwards the bus is Idle
        // again.
        code.AppendLine("Collision = atomic{BroadcastCD(0)} within[0,26]; Idle;");
        code.AppendLine("\t\t\t\t\t");
        code.AppendLine("//Broadcast collision signal to every sender\t\t\t\t\t");
        // Counts x up from 0, sending cd!x to each station and ending with Skip once x reaches N;
        // with N = 2 it sends cd!0, then cd!1, then stops.
        code.AppendLine("BroadcastCD(x) = if (x < N) {");
        code.AppendLine("\t\t\t\t\t\tcd!x -> BroadcastCD(x+1)");
        code.AppendLine("\t\t\t\t\t}");
        code.AppendLine("\t\t\t\t\telse {");
        code.AppendLine("\t\t\t\t\t\tSkip");
        code.AppendLine("\t\t\t\t\t};");
        code.AppendLine("");
        // Every sender starts in WaitFor and interleaves with the bus starting in Idle.
        code.AppendLine("CSMACD=(|||x :{0..N-1}@WaitFor(x))|||Idle;");
        code.AppendLine("");
        code.AppendLine("#assert CSMACD deadlockfree;");
        code.AppendLine("");
        code.AppendLine("//two stations can not transmit simultaneously after one has listened to the bus for more than 52 祍ec");
        // SpecProcess tracks only stations 0 and 1: begin.0 first leads to Constrained1, begin.1
        // followed by begin.0 to Constrained2, and anything else to Relaxed.
        code.AppendLine("SpecProcess = (newMess.0 -> begin.0 -> Constrained1)  // if begin.0 occurs, then constrained1 happens");
        code.AppendLine("\t   [] (newMess.1 -> begin.1 -> (");
        code.AppendLine("\t   \t\tnewMess.0 -> begin.0 -> Constrained2 // if begin.1 occurs and then followed by begin.0, then constrained2 happens");
        code.AppendLine("\t   \t\t[]");
        code.AppendLine("\t   \t\tRelaxed //otherwise, no constrain applies.");
        code.AppendLine("\t   )) ");
        code.AppendLine("\t   [] Relaxed; ");
        code.AppendLine("");
        code.AppendLine("//constrain1 states that given that begin.0 has occured, if begin.1 occurs, cd.0 or cd.1 must occur within 52 second ");
        // Constrained1 requires cd.0 or cd.1 within 52 units once begin.1 follows, then starts
        // over from SpecProcess.
        code.AppendLine("Constrained1 = ((newMess.1 -> begin.1 -> ((cd.0 -> Skip [] cd.1 -> Skip) deadline[52])); SpecProcess) [] Relaxed;");
        code.AppendLine("//constrain1 states that given that begin.1 and begin.0 have occured, cd.0 or cd.1 must occur within 52 second ");
        code.AppendLine("Constrained2 = (cd.0 -> Skip [] cd.1 -> Skip) deadline[52]; Relaxed;");
        code.AppendLine("//the following process states that other than the above, the rest of the system is not constrained.");
        code.AppendLine("");
        // Relaxed lets stations 2 and up begin freely, while begins of 0 and 1 only pass through
        // SpecProcess's constrained branches; with N = 2 the range {2..N-1} is empty and only the
        // second choice remains.
        code.AppendLine("Relaxed = ([] x:{2..N-1} @ (newMess.x -> begin.x -> SpecProcess)) []");
        code.AppendLine("\t\t\t([] x:{0..N-1} @ ((newMess.x -> (busy.x -> SpecProcess [] cd.x -> SpecProcess))[] (cd.x -> SpecProcess)");
        code.AppendLine("\t   \t\t[] (end.x -> SpecProcess) )");
        code.AppendLine("\t   \t\t); ");
        code.AppendLine("");
        code.AppendLine("#assert CSMACD refines<T> SpecProcess;");
        return code.ToString();
    }

    /// <summary>
    /// Returns a timed FDDI token-ring model for N stations. The C# side computes the target token
    /// rotation time as 50 * N + 20, so N = 3 writes TRTT 170. N also sizes the THT and TRT arrays
    /// through #define N.
    /// </summary>
    public static string FDDI(int N)
    {
        StringBuilder code = new StringBuilder();
        code.AppendLine("/*");
        code.AppendLine(" * Fiber Distributed Data Interface(FDDI) is a high-performance fiber-optic");
        code.AppendLine(" * token ring Local Area Network. An FDDI network is composed by N identical");
        code.AppendLine(" * stations and a ring, where the stations can communicate by synchronous");
        code.AppendLine(" * messages with high priority or synchronous messages with low priority.");
        code.AppendLine(" */");
        code.AppendLine("");
        code.AppendLine("#define N " + N + "; // number of stations");
        code.AppendLine("#define td 0; //no delay in the token passing of the ring");
        code.AppendLine("#define TRTT " + (50 * N + 20) + "; //Target token Rotation Timer");
        code.AppendLine("#define SA 20; //time units for synchronous transmission");
        code.AppendLine("");
        code.AppendLine("var THT[N]; // determine asynchronization messages transmission");
        code.AppendLine("var TRT[N]; // token rotation time");
        code.AppendLine("var async_t;");
        code.AppendLine("var y;");
        code.AppendLine("");
        code.AppendLine("channel tt 0; // synchronization token transaction between station and ring");
        code.AppendLine("channel rt 0; // synchronization release transaction between station and ring");
        code.AppendLine("");
        code.AppendLine("// Model Ring ");
        // Ring_to hands the token to station i within td units; Ring waits for that station's
        // release and moves to (i+1) % N, so station N - 1 hands over to station 0.
        code.AppendLine("Ring_to(i) = (tt!i -> Ring(i) within [0, td]); // send token to station i");
        code.AppendLine("Ring(i) = rt?[x == i]x -> Ring_to((i+1) % N); // when receives release message of station i, pass the token to next station");
        code.AppendLine("");
        code.AppendLine("// Model Symetric Station");
        code.AppendLine("// Station i is waiting for the token");
        // On receiving the token, a station copies its rotation timer into THT, resets its own
        // TRT, and adds SA to every station's TRT using the shared counter y. y is reset to 0
        // afterwards so the next loop starts from station 0 again.
        code.AppendLine("Station_idle(i) =  tt?[x == i]x -> (sync_mess.i{THT[i] = TRT[i]; TRT[i] = 0; ");
        code.AppendLine("\t\t\t while(y < N) {");
        code.AppendLine(" \t\t\t\t TRT[y] = TRT[y] + SA; ");
        code.AppendLine("\t\t\t\t y = y + 1;");
        code.AppendLine(" \t\t\t\t }; y = 0;} -> Station_sync(i) within[0, SA]);");
        code.AppendLine("");
        code.AppendLine("// Station i is in possesion of the token an executing the synchronous transmission");
        // If THT has reached TRTT the station releases the token at once; otherwise it gets TRTT -
        // THT[i] units of asynchronous time, for example 170 - 120 = 50.
        code.AppendLine("Station_sync(i) = if (THT[i] >= TRTT) {");
        code.AppendLine("\t\t\t\t\t\tend_sync_mess.i -> rt!i -> Station_idle(i)");
        code.AppendLine("\t\t\t\t\t} else {");
        code.AppendLine("\t\t\t\t\t\tend_sync_mess.i{async_t = TRTT - THT[i];} -> Station_async(i)");
        code.AppendLine("\t\t\t\t\t};");
        code.AppendLine("");
        code.AppendLine("// Station i is in possesion of the token an executing the asynchronous transmission");
        // After waiting async_t, the station adds that same time to every TRT with the y loop and
        // then releases the token to the ring.
        code.AppendLine("Station_async(i) = atomic{Wait[async_t]; async_mess.i -> Skip}; end_async_mess.i{");
        code.AppendLine("\t\t\t\t\twhile (y < N) {");
        code.AppendLine("\t\t\t\t\t\tTRT[y] = TRT[y] + async_t; ");
        code.AppendLine("\t\t\t\t\t\ty = y + 1;");
        code.AppendLine("\t\t\t\t\t\t}; y = 0;} -> rt!i -> Station_idle(i); ");
        code.AppendLine("");
        code.AppendLine("System = (|||x :{0..N-1}@Station_idle(x)) ||| Ring_to(0);");
        code.AppendLine("");
        code.AppendLine("#assert System deadlockfree;");
        code.AppendLine("");
        code.AppendLine("// Safety property: the token is not at two places at the same time");
        // The invariant names the end events of stations 0, 1 and 2 only.
        code.AppendLine("#assert System |= []!((end_sync_mess.0 || end_async_mess.0) && (end_sync_mess.1 || end_async_mess.1) && (end_sync_mess.2 || end_async_mess.2));");
        return code.ToString();
    }




    /// <summary>
    /// Returns a fixed, untimed probabilistic model in which the shared variable current records
    /// the state reached. pcase picks a branch by probability, and default takes what is left: in
    /// State0 it gets 1 - 0.33 = 0.67, and in State1 it gets 1 - 0.11 - 0.5 = 0.39, matching the
    /// event names.
    /// </summary>
    public static string ProbabilityModel1()
    {
        StringBuilder code = new StringBuilder();
        code.AppendLine("//=======================Model Details===========================");
        code.AppendLine("//A simple probabilistic model");
        code.AppendLine("//found in the book \"Principles of Model Checking\" page 855");
        code.AppendLine("var current = 0;");
        code.AppendLine("");
        code.AppendLine("aSystem = State0;");
        // State0 and State5 join a plain event and a pcase with [], a nondeterministic choice the
        // checker must resolve, which is why each property is asserted with both pmax and pmin.
        code.AppendLine("State0 = e{current=1} -> State1");
        code.AppendLine("              []");
        code.AppendLine("              pcase {");
        code.AppendLine("                     [0.33] : e033{current=2} -> State2");
        code.AppendLine("                     default : e067{current=4} -> State4");
        code.AppendLine("              };");
        code.AppendLine("State1 = pcase {");
        code.AppendLine("                     [0.11] : e011{current=3} -> State3");
        code.AppendLine("                     [0.5] : e05{current=1} -> State1");
        code.AppendLine("                     default : e039{current=2} -> State2");
        code.AppendLine("              };");
        // State2 and State3 loop on e forever, so once current is 2 or 3 it never changes again.
        code.AppendLine("State2 = e -> State2;");
        code.AppendLine("State3 = e -> State3;");
        code.AppendLine("State4 = pcase {");
        code.AppendLine("                     [0.25] : e025{current=5} -> State5");
        code.AppendLine("                     default : e075{current=6} -> State6");
        code.AppendLine("              };");
        code.AppendLine("State5 = e{current=6} -> State6");
        code.AppendLine("              []");
        code.AppendLine("              pcase {");
        code.AppendLine("                     [0.33] : e033{current=2} -> State2");
        code.AppendLine("                     default : e067{current=7} -> State7");
        code.AppendLine("              };");
        code.AppendLine("State6 = pcase {");
        code.AppendLine("                     [0.25] : e025{current=5} -> State5");
        code.AppendLine("                     default : e075{current=6} -> State6");
        code.AppendLine("              };");
        code.AppendLine("State7 = pcase {");
        code.AppendLine("                     [0.5] : e05{current=2} -> State2");
        code.AppendLine("                     default : e05{current=3} -> State3");
        code.AppendLine("              };");
        code.AppendLine("");
        // The predicate is checked as reachability, as an invariant and as recurrence, each under
        // maximum and minimum probability.
        code.AppendLine("#define predicate current == 3;");
        code.AppendLine("#assert aSystem reaches predicate with pmax;");
        code.AppendLine("#assert aSystem reaches predicate with pmin;");
        code.AppendLine("#assert aSystem |= []predicate with pmax;");
        code.AppendLine("#assert aSystem |= []predicate with pmin;");
        code.AppendLine("#assert aSystem |= []<>predicate with pmax;");
        code.AppendLine("#assert aSystem |= []<>predicate with pmin;");
        code.AppendLine("");
        code.AppendLine("#assert aSystem deadlockfree;//used to check the number of states in initial model");
        return code.ToString();
    }

    /// <summary>
    /// Returns a fixed model in which State0 chooses nondeterministically between two
    /// distributions. Always taking the second reaches State2 with 0.75. Always taking the first
    /// gives p = 0.5 + 0.5 * 0.5 * p, because State1 returns to State0 half the time, so p = 0.5 /
    /// 0.75 ≈ 0.67.
    /// </summary>
    public static string ProbabilityModel2()
    {
        StringBuilder code = new StringBuilder();
        code.AppendLine("//=======================Model Details===========================");
        code.AppendLine("var current = 0;");
        code.AppendLine("");
        code.AppendLine("aSystem = State0;");
        code.AppendLine("State0 =      pcase {");
        code.AppendLine("                     [0.5] : e05{current=1} -> State1");
        code.AppendLine("                     default : e05{current=2} -> State2");
        code.AppendLine("                     }");
        code.AppendLine("              []");
        code.AppendLine("              pcase {");
        code.AppendLine("                     [0.25] : e025{current=3} -> State3");
        code.AppendLine("                     default : e075{current=2} -> State2");
        code.AppendLine("              };");
        code.AppendLine("State1 = pcase {");
        code.AppendLine("                     [0.5] : e05{current=0} -> State0");
        code.AppendLine("                     default : e05{current=3} -> State3");
        code.AppendLine("              };");
        // Both end states are absorbing, so reaching current == 2 and visiting it infinitely often
        // happen on the same runs.
        code.AppendLine("State2 = e -> State2;");
        code.AppendLine("State3 = e -> State3;");
        code.AppendLine("");
        code.AppendLine("#define predicate current == 2;");
        code.AppendLine("#assert aSystem reaches predicate with pmax;///////should be 0.75");
        code.AppendLine("#assert aSystem reaches predicate with pmin;///////should be 0.67");
        code.AppendLine("#assert aSystem |= []<>predicate with pmax;////////should be 0.75(same as reache state2)");
        code.AppendLine("#assert aSystem |= []<>predicate with pmin;////////should be 0.67(same as reache state2)");
        code.AppendLine("");
        code.AppendLine("#assert aSystem deadlockfree;//used to check the number of states in initial model");
        return code.ToString();
    }


    /// <summary>
    /// Returns a probabilistic mutual exclusion model with N identical interleaved processes, each
    /// moving through numbered Process states. Instead of one variable per process, shared counters
    /// hold how many processes are in each phase. The per-process range formulas quoted in the text
    /// therefore become guards on these counters.
    /// </summary>
    public static string ProbabilityModelPZMutualExlusion(int N)
    {
        StringBuilder code = new StringBuilder();
        code.AppendLine("//=======================Model Details===========================");
        code.AppendLine("// mutual exclusion [PZ82]");
        code.AppendLine("// abc/xyz 19/12/99");
        code.AppendLine("");
        code.AppendLine("//*************below are some important guard conditions in the process(take n=4 for example). ");
        code.AppendLine("");
        code.AppendLine("//2,3 mean enter;");
        code.AppendLine("//13,14 mean admit;");
        code.AppendLine("//4,5,10,11,12 mean high;");
        code.AppendLine("//6,9 mean tie;");
        code.AppendLine("//7,8 mean low");
        code.AppendLine("//10..14 (>9)mean Critical Section");
        code.AppendLine("");
        code.AppendLine("// atomic formula");
        code.AppendLine("// none in low, high, tie");
        code.AppendLine("//formula none_lht = !(p2>=4&p2<=12)&!(p3>=4&p3<=12)&!(p4>=4&p4<=12);");
        code.AppendLine("// some in admit");
        code.AppendLine("//formula some_a   = (p2>=13&p2<=14)|(p3>=13&p3<=14)|(p4>=13&p4<=14);");
        code.AppendLine("// some in high, admit");
        code.AppendLine("//formula some_ha  = (p2>=4&p2<=5|p2>=10&p2<=14)|(p3>=4&p3<=5|p3>=10&p3<=14)|(p4>=4&p4<=5|p4>=10&p4<=14);");
        code.AppendLine("// none in high, tie, admit");
        code.AppendLine("//formula none_hta = (p2>=0&p2<=3|p2>=7&p2<=8)&(p3>=0&p3<=3|p3>=7&p3<=8)&(p4>=0&p4<=3|p4>=7&p4<=8);");
        code.AppendLine("// none in enter");
        code.AppendLine("//formula none_e   = !(p2>=2&p2<=3)&!(p3>=2&p3<=3)&!(p4>=2&p4<=3);");
        code.AppendLine("");
        code.AppendLine("#define N " + N + ";");
        code.AppendLine("");
        code.AppendLine("var EnterCounter;");
        code.AppendLine("var HighCounter;");
        code.AppendLine("var LowCounter;");
        code.AppendLine("var TieCounter;");
        code.AppendLine("var AdmitCounter;");
        code.AppendLine("var CriticalSectionCounter;");
        code.AppendLine("");
        code.AppendLine("");
        // An idle process may keep idling on tau or join the entering group by incrementing
        // EnterCounter.
        code.AppendLine("Process0 = tau -> Process0 [] tau{EnterCounter++;} -> Process2;");


        code.AppendLine("");
        code.AppendLine("//Process1 = tau{EnterCounter++;} -> Process2;");
        code.AppendLine("");
        code.AppendLine("//have guard condition: (none_lht || some_a)");
        // The guard passes when no process is high, low or tie, or when some process is admitted.
        code.AppendLine("Process2 = [(!(HighCounter>0||LowCounter>0||TieCounter>0)) || AdmitCounter>0] tau -> Process3;");
        code.AppendLine("              ");
        code.AppendLine("Process3 = tau{EnterCounter--; HighCounter++;} -> Process4 [] tau{EnterCounter--; LowCounter++} -> Process7;");
        code.AppendLine("");
        code.AppendLine("//have guard condition: some_ha");
        // HighCounter includes this process, so > 1 means another is also high; then, or when
        // someone is admitted, it drops to tie; otherwise it enters the critical section. The two
        // guards are negations of each other, so exactly one is enabled.
        code.AppendLine("Process4 = [HighCounter>1||AdmitCounter>0] tau -> Process5 [] [!(HighCounter>1||AdmitCounter>0)] enterCS{CriticalSectionCounter++;} -> Process10;");
        code.AppendLine("             ");
        code.AppendLine("Process5 = tau{TieCounter++; HighCounter--;} -> Process6;");
        code.AppendLine("");
        code.AppendLine("//have guard condition: !some_ha");
        code.AppendLine("Process6 = [!(HighCounter>0||AdmitCounter>0)] tau -> Process9;");
        code.AppendLine("              ");
        code.AppendLine("//have guard condition: none_hta");
        code.AppendLine("Process7 = [!(HighCounter>0||TieCounter>0||AdmitCounter>0)] tau -> Process8;");
        code.AppendLine("             ");
        code.AppendLine("Process8 = tau{LowCounter--; TieCounter++;} -> Process9;");
        code.AppendLine("");
        code.AppendLine("//have guard condition: none_lht");
        // When no process is low, tie or another high, the process takes the admit path through
        // Process12; otherwise it leaves directly via Process11.
        code.AppendLine("Process10 = [!(LowCounter>0||HighCounter>1||TieCounter>0)] tau -> Process12 [] [(LowCounter>0||HighCounter>1||TieCounter>0)] tau -> Process11;");
        code.AppendLine("              ");
        code.AppendLine("Process11 = exitCS{HighCounter--; CriticalSectionCounter--;} -> Process0;");
        code.AppendLine("");
        code.AppendLine("Process12 = tau{AdmitCounter++; HighCounter--;} -> Process13;");
        code.AppendLine("");
        code.AppendLine("//have guard condition: none_e");
        // An admitted process may leave only once EnterCounter is 0, meaning no process is still
        // entering.
        code.AppendLine("Process13 = [EnterCounter==0] tau -> Process14;");
        code.AppendLine("");
        code.AppendLine("Process14 = exitCS{AdmitCounter--; CriticalSectionCounter--;} -> Process0;");
        code.AppendLine("");
        // A tied process flips a fair coin and becomes high or low with probability 0.5 each,
        // moving its count out of TieCounter.
        code.AppendLine("Process9 = pcase{");
        code.AppendLine("                    [0.5] : tau{TieCounter--; HighCounter++;} -> Process4");
        code.AppendLine("                    default : tau{TieCounter--; LowCounter++;} -> Process7");
        code.AppendLine("                   };");
        code.AppendLine(" ");
        code.AppendLine("aSpec = enterCS -> exitCS -> aSpec;");
        code.AppendLine("");
        // Interleaves N copies of Process0, all updating the same counters.
        code.AppendLine("System = ||| {N}@(Process0);");
        code.AppendLine("#define safety (CriticalSectionCounter<=1);");
        code.AppendLine("#define none_e (EnterCounter==0);");
        code.AppendLine("#define all_high (HighCounter==N);");
        code.AppendLine("#define all_low (LowCounter==N);");
        code.AppendLine("");
        // aSpec strictly alternates enterCS and exitCS, and the refinement is checked under
        // maximum probability.
        code.AppendLine("#assert System refines aSpec with pmax;");
        code.AppendLine("");
        code.AppendLine("#assert System |= <>all_high && <>all_low with pmax;");
        code.AppendLine("");
        code.AppendLine("#assert System deadlockfree;//used to check the number of states in initial model");
        return code.ToString();
    }
}
