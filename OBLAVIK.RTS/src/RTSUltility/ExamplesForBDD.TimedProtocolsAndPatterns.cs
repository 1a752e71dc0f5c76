/*
 * Produces sample model scripts as strings, each a complete text in a timed process notation with
 * #define constants, channel declarations, process equations and #assert properties. CSMACD_RTS
 * and FDDI scale with a station count N that is spliced into the text, and FDDI also generates one
 * ring process per station in a C# loop. The other methods return fixed small scripts, each
 * exercising one timed operator: deadline, interrupt, timeout, Wait, waituntil or within. Every
 * method fills a fresh StringBuilder with one AppendLine per script line and returns the text
 * without parsing or checking it.
 */
using System.Linq;
using System.Text;
using OBLAVIK.Common;
using OBLAVIK.Common.Classes.Expressions.ExpressionClass;
using OBLAVIK.Common.Classes.Ultility;
using OBLAVIK.Common.Classes.Expressions;
using OBLAVIK.Common.Classes.ModuleInterface;

namespace OBLAVIK.RTS.RTSUltility
{
    public partial class ExamplesForBDD
    {
        /// <summary>
        /// Builds the CSMA/CD model for N stations. N appears only in the #define line, and the
        /// process equations reach stations 0..N-1 through that constant.
        /// </summary>
        public static string CSMACD_RTS(int N)
        {
            StringBuilder sb = new StringBuilder();
            // The header is written as a comment inside the generated model, so it documents the
            // script and has no effect when the script runs.
            sb.AppendLine("/*");
            sb.AppendLine(" * In a broadcast network with a multi-access bus, the problem of assigning the bus to only one of many competing stations arises.");
            sb.AppendLine(" * The CSMA/CD protocol (Carrier Sense, Multiple-Access with Collision Detection) describes one solution.");
            sb.AppendLine(" * Roughly, whenever a station has data to send, it first listens to the bus.");
            sb.AppendLine(" * If the bus is idle (i.e., no other station is transmitting), the station begins to send a message.");
            sb.AppendLine(" * If it detects a busy bus in this process, it waits a random amount of time and then repeats the operation.");
            sb.AppendLine(" * When a collision occurs, because several stations transmit simultaneously, then all of them detect it,");
            sb.AppendLine(" * abort their transmissions immediately and wait a random time to start all over again.");
            sb.AppendLine("");
            sb.AppendLine(" * We suppose that the bus is a 10Mbps Ethernet with a worst case propagation delay of 26 usec.");
            sb.AppendLine(" * Messages have a fixed length of 1024 bytes and so the time to send a complete message including the propagation delay is 808 usec.");
            sb.AppendLine(" * For simplicity we make the following assumptions the bus is error free");
            sb.AppendLine(" * only the transmission of messages is modeled and no buffering of incoming messages is allowed.");
            sb.AppendLine("*/");
            sb.AppendLine("");

            sb.AppendLine("");
            sb.AppendLine("////////////////////////////////////////The Model//////////////////////////////////////////////////");
            sb.AppendLine("");
            // N is concatenated as decimal text, so N = 3 yields "#define N 3; //Number of
            // Stations". No range check is made, and the properties further down name stations 0
            // and 1 directly.
            sb.AppendLine("#define N " + N + "; //Number of Stations");
            sb.AppendLine("");

            // All five channels carry a station index. Senders output on newMess, begin and end;
            // the bus outputs on busy; and BroadcastCD outputs on cd.
            sb.AppendLine("channel begin 0; //Sender starts sending the messages");
            sb.AppendLine("channel busy 0; //the bus is sensed busy by Sender");
            sb.AppendLine("channel end 0; //Sender completes the transmission");
            sb.AppendLine("channel cd 0; //A collision is detected by Sender");
            sb.AppendLine("channel newMess 0; //A message is fetched by Sender");
            sb.AppendLine("");

            sb.AppendLine("////////////////////////////////////////Processes//////////////////////////////////////////////////////");
            sb.AppendLine("//Model Sender");
            sb.AppendLine("//WaitFor(i): Sender(i) is waiting for a message from the upper level");
            // A waiting sender either accepts a stray collision signal or requests the bus. After
            // the request it either begins transmitting or, on a collision or busy bus, goes to
            // Retry.
            sb.AppendLine("WaitFor(i) = (cd?i -> WaitFor(i)) [] (newMess!i -> ((begin!i -> Trans(i)) [] (cd?i -> Retry(i)) [] (busy?i -> Retry(i))));");
            sb.AppendLine("//Trans(i): Sender(i) is sending a message");
            // Trans waits up to 52 for a collision signal; past that it waits 756 more and sends
            // end. 52 + 756 = 808, the full message time given in the header.
            sb.AppendLine("Trans(i) = (cd?i -> Retry(i)) timeout[52] (Wait[756]; end!i -> WaitFor(i)within[0]);");
            sb.AppendLine("//Retry(i): Sender is waiting to retry after detecting a collision or a busy bus");
            // After a failed attempt, each reply to the next request must come within 52.
            sb.AppendLine("Retry(i) = (newMess!i -> ((begin!i -> Trans(i) within[52]) [] (busy?i -> Retry(i) within [52]) [] (cd?i -> Retry(i) within[52])))");
            sb.AppendLine("            [] (cd?i -> Retry(i));");
            sb.AppendLine("");
            sb.AppendLine("//Model Bus");
            sb.AppendLine("//Idle: No station is transmitting");
            sb.AppendLine("Idle = newMess?i -> begin?i -> Active;");
            sb.AppendLine("//Active: Some station has started a transmission");
            // A second request within 26 of a transmission start leads to Collision. After 26, the
            // bus answers busy at once and moves to Active1.
            sb.AppendLine("Active = (end?i -> Idle) [] ((newMess?i -> begin?i ->> Collision) timeout[26] (newMess?i -> busy!i ->> Active1 within[0]));");
            sb.AppendLine("//Active1: One station is transmitting messages");
            // Active1 keeps answering busy to every request until the transmitting station sends
            // end.
            sb.AppendLine("Active1 = (end?i -> Idle) [] (newMess?i -> busy!i ->Active1);");
            sb.AppendLine("//Collison: the burst noise of a collision is being propagated");
            // notifyCD and the broadcast are atomic and bounded by within[26], after which the bus
            // returns to Idle. notifyCD is later hidden in CSMACD_Ref.
            sb.AppendLine("Collision = atomic{notifyCD ->> BroadcastCD(0)} within[26];Idle;");
            sb.AppendLine("\t\t\t\t\t");
            sb.AppendLine("//Broadcast collision signal to every sender\t\t\t\t\t");
            // Sends cd to stations 0..N-1 in order. For each x it may first accept a pending
            // newMess from station x (guard [i==x]) before cd!x, then recurses with x+1. For N = 2
            // the trace is cd!0, cd!1, then Skip at x = 2.
            sb.AppendLine("BroadcastCD(x) = if (x < N) {");
            sb.AppendLine("\t\t\t\t\t\tcd!x -> BroadcastCD(x+1)");
            sb.AppendLine("\t\t\t\t\t\t[]");
            sb.AppendLine("\t\t\t\t\t\t(newMess?[i==x]i -> cd!x ->BroadcastCD(x+1))");
            sb.AppendLine("\t\t\t\t\t}");
            sb.AppendLine("\t\t\t\t\telse {");
            sb.AppendLine("\t\t\t\t\t\tSkip");
            sb.AppendLine("\t\t\t\t\t};");
            sb.AppendLine("");
            // N senders interleave with each other and with one bus process; for N = 2 this is
            // WaitFor(0) ||| WaitFor(1) ||| Idle.
            sb.AppendLine("CSMACD=(|||x :{0..N-1}@WaitFor(x))|||Idle;");
            sb.AppendLine("");
            sb.AppendLine("///////////////////////////////////The Properties//////////////////////////////////////////////////");
            sb.AppendLine("#assert CSMACD deadlockfree;");
            sb.AppendLine("");
            sb.AppendLine("//Two stations can not transmit simultaneously after one has listened to the bus for more than 52 time slots");
            // SpecProcess tracks only stations 0 and 1. Each constrained branch puts deadline[52]
            // on the choice between cd.0 and cd.1, using the deadline operator that
            // DeadlineProcess implements.
            sb.AppendLine("SpecProcess = (newMess.0 -> begin.0 -> Constrained1)  // if begin.0 occurs, then constrained1 happens");
            sb.AppendLine("\t   [] (newMess.1 -> begin.1 -> (");
            sb.AppendLine("\t   \t\tnewMess.0 -> begin.0 -> Constrained2 // if begin.1 occurs and then followed by begin.0, then constrained2 happens");
            sb.AppendLine("\t   \t\t[]");
            sb.AppendLine("\t   \t\tRelaxed //otherwise, no constrain applies.");
            sb.AppendLine("\t   )) ");
            sb.AppendLine("\t   [] Relaxed; ");
            sb.AppendLine("");
            sb.AppendLine("//constrain1 states that given that begin.0 has occured, if begin.1 occurs, cd.0 or cd.1 must occur within 52 time slots ");
            // After begin.0, a begin.1 must be followed by cd.0 or cd.1 before 52 time units pass;
            // the process then loops back to SpecProcess.
            sb.AppendLine("Constrained1 = ((newMess.1 -> begin.1 -> ((cd.0 -> Skip [] cd.1 -> Skip) deadline[52])); SpecProcess) [] Relaxed;");
            sb.AppendLine("//constrain1 states that given that begin.1 and begin.0 have occured, cd.0 or cd.1 must occur within 52 time slots ");
            // Here both begins have already occurred, so only the collision signal is bounded
            // before moving on to Relaxed.
            sb.AppendLine("Constrained2 = (cd.0 -> Skip [] cd.1 -> Skip) deadline[52]; Relaxed;");
            sb.AppendLine("//the following process states that other than the above, the rest of the system is not constrained.");
            sb.AppendLine("");
            // Offers begin events only for stations 2..N-1, plus busy, cd and end for every
            // station. Each branch loops back to SpecProcess, so stations 0 and 1 stay tracked.
            sb.AppendLine("Relaxed = ([] x:{2..N-1} @ (newMess.x -> begin.x -> SpecProcess)) []");
            sb.AppendLine("\t\t\t([] x:{0..N-1} @ ((newMess.x -> (busy.x -> SpecProcess [] cd.x -> SpecProcess))[] (cd.x -> SpecProcess)");
            sb.AppendLine("\t   \t\t[] (end.x -> SpecProcess) )");
            sb.AppendLine("\t   \t\t); ");
            sb.AppendLine("");
            // The C# escape \\ emits a single backslash, the hiding operator, so the model line
            // reads CSMACD\{notifyCD}.
            sb.AppendLine("CSMACD_Ref = CSMACD\\{notifyCD};");
            sb.AppendLine("               ");
            // The temporal property is checked against CSMACD itself: it pairs begin.0 followed
            // eventually by begin.1 with a later cd.0 or cd.1.
            sb.AppendLine("#assert CSMACD |= []<> ((begin.0 && <> begin.1) -> <> (cd.0 || cd.1));");

            return sb.ToString();
        }

        /// <summary>
        /// Builds the FDDI token-ring model for N stations. Unlike CSMACD_RTS, the ring is unrolled
        /// in C# into N named processes rather than written once with a parameter.
        /// </summary>
        public static string FDDI(int N)
        {
            StringBuilder sb = new StringBuilder();


            sb.AppendLine("/*");
            sb.AppendLine(" * Fiber Distributed Data Interface(FDDI) is a high-performance fiber-optic");
            sb.AppendLine(" * token ring Local Area Network. An FDDI network is composed by N identical");
            sb.AppendLine(" * stations and a ring, where the stations can communicate by synchronous");
            sb.AppendLine(" * messages with high priority or synchronous messages with low priority.");
            sb.AppendLine(" */");
            sb.AppendLine("");
            sb.AppendLine("////////////////////////////////////////////The Model//////////////////////////////////////////////////");
            sb.AppendLine("");

            sb.AppendLine("#define N " + N + "; //Number of stations");
            // td = 0 makes each token hand-off immediate through within [td]. TTRT is the time
            // bound in Z and Y, and SA is how long a station transmits synchronously.
            sb.AppendLine("#define td 0; //No delay in the token passing of the ring");
            sb.AppendLine("#define TTRT 17; //Target token Rotation Timer");
            sb.AppendLine("#define SA 2; //Time units for synchronous transmission");
            sb.AppendLine("");
            sb.AppendLine("channel tt 0; // Synchronization token transaction from token to station");
            sb.AppendLine("channel rt 0; // Synchronize release transaction from station to token");
            sb.AppendLine("");
            sb.AppendLine("////////////////////////////////////////Processes//////////////////////////////////////////////////////");
            sb.AppendLine("//Model Ring");
            sb.AppendLine("//Send token to station i");
            // One ring process per station index 0..N-1; N = 0 produces none.
            for (int i = 0; i < N; i++)
            {
                // Each Token_to passes the token on tt, waits for its release on rt, then hands
                // over to index (i + 1) % N, which closes the ring. For N = 3, Token_to2 continues
                // with Token_to0; for N = 1, Token_to0 loops to itself.
                sb.AppendLine("Token_to" + i + " = (tt!" + i + " -> rt?" + i + " -> Token_to" + ((i + 1) % N) + " within [td]);");

            }
            sb.AppendLine("");
            sb.AppendLine("");

            sb.AppendLine("//Model Station");
            // A station alternates between a z half and a y half. Each half takes the token,
            // starts the other half's timer (startY or startZ) and waits SA.
            sb.AppendLine("Station_z_idle(i) = tt?i ->  startY.i ->> Station_z_sync(i);");
            sb.AppendLine("");
            // It then either goes asynchronous (withinZ or withinY) or releases the token at once
            // (withoutZ or withoutY).
            sb.AppendLine("Station_z_sync(i) = Wait[SA];(withinZ.i ->> Station_z_async(i) [] withoutZ.i ->> rt!i ->> Station_y_idle(i));");
            sb.AppendLine("Station_z_async(i) = rt!i -> Station_y_idle(i);");
            sb.AppendLine("");

            sb.AppendLine("Station_y_idle(i) =  tt?i -> startZ.i ->> Station_y_sync(i);");
            sb.AppendLine("Station_y_sync(i) = Wait[SA]; (withinY.i ->> Station_y_async(i) [] withoutY.i ->> rt!i ->> Station_z_idle(i));");
            sb.AppendLine("Station_y_async(i) = rt!i -> Station_z_idle(i);");
            sb.AppendLine("");
            // Z starts on startZ.i or on initiateZ. It offers withinZ.i until TTRT passes and
            // withoutZ.i after that, then repeats.
            sb.AppendLine("Z(i) = (startZ.i->Skip [] initiateZ->Skip); ((withinZ.i -> Z(i)) timeout[TTRT] withoutZ.i -> Z(i));");
            sb.AppendLine("");

            // Y mirrors Z but can only start on startY.i, since the stations begin in the z half.
            sb.AppendLine("Y(i) = startY.i-> ((withinY.i -> Y(i)) timeout[TTRT] withoutY.i -> Y(i));");
            sb.AppendLine("");
            // Each station runs in parallel with its own Z and Y, so their shared events
            // synchronise. initiateZ is shared by every station, and the ring interleaves with all
            // of them.
            sb.AppendLine("System = (||x :{0..N-1}@((initiateZ -> Station_z_idle(x))|| Z(x) || Y(x)))||| Token_to0;");
            sb.AppendLine("");

            sb.AppendLine("///////////////////////////////////The Properties//////////////////////////////////////////////////");
            sb.AppendLine("#assert System deadlockfree;");
            sb.AppendLine("");
            sb.AppendLine("// Safety property: the token is not at two places at the same time");
            // The safety check compares only stations 0 and 1.
            sb.AppendLine("#assert System |= []!((withinZ.0 || withoutZ.0 || withinY.0 || withoutY.0) && (withinZ.1 || withoutZ.1 || withinY.1 || withoutY.1));");
            sb.AppendLine("");
            sb.AppendLine("");

            return sb.ToString();
        }


        /// <summary>
        /// a ranges over 0..3 and starts at 0. The body's Wait[5] sits inside deadline[2], pairing
        /// a delay longer than the bound with two reachability goals on a.
        /// </summary>
        public static string Deadline1()
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("var a:{0..3} = 0;");
            sb.AppendLine("");
            sb.AppendLine("P = ((event1 -> Wait[5]) deadline[2]);(update{a == 1} -> Stop);");
            sb.AppendLine("");
            sb.AppendLine("#define goal1 (a == 1);");
            sb.AppendLine("#assert P reaches goal1;");
            sb.AppendLine("");
            sb.AppendLine("#define goal2 (a == 2);");
            sb.AppendLine("#assert P reaches goal2;");
            return sb.ToString();
        }

        /// <summary>
        /// Three deadlock checks set a Wait length against the deadline bound: longer (2 vs 1),
        /// shorter (2 vs 3) and equal (3 vs 3). In the equal case, the bound reaches zero in
        /// GetProcessAfterDelay on the same tick the wait ends.
        /// </summary>
        public static string Deadline2()
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("P1 = Wait[2] deadline[1];");
            sb.AppendLine("#assert P1 deadlockfree;");
            sb.AppendLine("");
            sb.AppendLine("P2 = Wait[2] deadline[3];");
            sb.AppendLine("#assert P2 deadlockfree;");
            sb.AppendLine("");
            sb.AppendLine("P3 = Wait[3] deadline[3];");
            sb.AppendLine("#assert P3 deadlockfree;");
            return sb.ToString();
        }

        /// <summary>
        /// Both branches increment a, so a == 1 means one of the two events ran and a == 2 means
        /// both did. Here the body's event1 is available at once, before the interrupt bound of 2.
        /// </summary>
        public static string TimeInterrupt1()
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("var a:{0..3} = 0;");
            sb.AppendLine("");
            sb.AppendLine("P = (event1 {a++}-> Skip) interrupt[2] (update{a++} -> Skip);");
            sb.AppendLine("");
            sb.AppendLine("#define goal1 (a == 1);");
            sb.AppendLine("#assert P reaches goal1;");
            sb.AppendLine("");
            sb.AppendLine("#define goal2 (a == 2);");
            sb.AppendLine("#assert P reaches goal2;");
            return sb.ToString();
        }

        /// <summary>
        /// Same script, but Wait[3] precedes event1, which is longer than the interrupt bound of 2.
        /// </summary>
        public static string TimeInterrupt2()
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("var a:{0..3} = 0;");
            sb.AppendLine("");
            sb.AppendLine("P = (Wait[3];(event1 {a++}-> Skip)) interrupt[2] (update{a++} -> Skip);");
            sb.AppendLine("");
            sb.AppendLine("#define goal1 (a == 1);");
            sb.AppendLine("#assert P reaches goal1;");
            sb.AppendLine("");
            sb.AppendLine("#define goal2 (a == 2);");
            sb.AppendLine("#assert P reaches goal2;");
            return sb.ToString();
        }

        /// <summary>
        /// Same script with Wait[1], which is shorter than the bound, so event1 can occur before
        /// the interrupt time.
        /// </summary>
        public static string TimeInterrupt3()
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("var a:{0..3} = 0;");
            sb.AppendLine("");
            sb.AppendLine("P = (Wait[1];(event1 {a++}-> Skip)) interrupt[2] (update{a++} -> Skip);");
            sb.AppendLine("");
            sb.AppendLine("#define goal1 (a == 1);");
            sb.AppendLine("#assert P reaches goal1;");
            sb.AppendLine("");
            sb.AppendLine("#define goal2 (a == 2);");
            sb.AppendLine("#assert P reaches goal2;");
            return sb.ToString();
        }

        /// <summary>
        /// Event1 sets a to 2 and update sets it to 1, so goal2 marks the body running and goal1
        /// the timeout branch. Here event1 is offered at once.
        /// </summary>
        public static string Timeout1()
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("var a:{0..3} = 0;");
            sb.AppendLine("");
            sb.AppendLine("P = (event1 {a = 2}-> Skip) timeout[2] (update{a =1} -> Skip);");
            sb.AppendLine("");
            sb.AppendLine("#define goal1 (a == 1);");
            sb.AppendLine("#assert P reaches goal1;");
            sb.AppendLine("");
            sb.AppendLine("#define goal2 (a == 2);");
            sb.AppendLine("#assert P reaches goal2;");
            return sb.ToString();
        }


        /// <summary>
        /// Wait[3] precedes event1, which is past the timeout bound of 2.
        /// </summary>
        public static string Timeout2()
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("var a:{0..3} = 0;");
            sb.AppendLine("");
            sb.AppendLine("P = (Wait[3]; event1 {a = 2}-> Skip) timeout[2] (update{a =1} -> Skip);");
            sb.AppendLine("");
            sb.AppendLine("#define goal1 (a == 1);");
            sb.AppendLine("#assert P reaches goal1;");
            sb.AppendLine("");
            sb.AppendLine("#define goal2 (a == 2);");
            sb.AppendLine("#assert P reaches goal2;");
            return sb.ToString();
        }

        /// <summary>
        /// Wait[1] precedes event1, within the timeout bound of 2.
        /// </summary>
        public static string Timeout3()
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("var a:{0..3} = 0;");
            sb.AppendLine("");
            sb.AppendLine("P = (Wait[1]; event1 {a = 2}-> Skip) timeout[2] (update{a =1} -> Skip);");
            sb.AppendLine("");
            sb.AppendLine("#define goal1 (a == 1);");
            sb.AppendLine("#assert P reaches goal1;");
            sb.AppendLine("");
            sb.AppendLine("#define goal2 (a == 2);");
            sb.AppendLine("#assert P reaches goal2;");
            return sb.ToString();
        }

        /// <summary>
        /// One reachability check: a becomes 1 only through update, which comes after event1 and a
        /// Wait[2] delay.
        /// </summary>
        public static string Wait1()
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("var a:{0..3} = 0;");
            sb.AppendLine("");
            sb.AppendLine("P = event1 -> Wait[2]; (update{a = 1} -> Skip);");
            sb.AppendLine("");
            sb.AppendLine("#define goal (a == 1);");
            sb.AppendLine("#assert P reaches goal;");
            return sb.ToString();
        }


        /// <summary>
        /// Five deadlock checks set a Wait length against the waituntil bound: longer (2 vs 1, 3 vs
        /// 1), equal (2 vs 2), shorter (2 vs 4), and an untimed event followed by Skip against 4.
        /// </summary>
        public static string WaitUntil1()
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("P1 = Wait[2] waituntil[1];");
            sb.AppendLine("#assert P1 deadlockfree;");
            sb.AppendLine("");
            sb.AppendLine("P2 = Wait[3] waituntil[1];");
            sb.AppendLine("#assert P2 deadlockfree;");
            sb.AppendLine("");
            sb.AppendLine("P3 = Wait[2] waituntil[2];");
            sb.AppendLine("#assert P3 deadlockfree;");
            sb.AppendLine("");
            sb.AppendLine("P4 = Wait[2] waituntil[4];");
            sb.AppendLine("#assert P4 deadlockfree;");
            sb.AppendLine("");
            // Here a is an event name; this script declares no variable a.
            sb.AppendLine("P5 = a -> Skip waituntil[4];");
            sb.AppendLine("#assert P5 deadlockfree;");

            return sb.ToString();
        }

        /// <summary>
        /// Two deadlock checks for within[3]: an event a followed by Wait[2], and a Wait[4] that is
        /// longer than the bound.
        /// </summary>
        public static string Within1()
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("P1 = (a -> Wait[2]) within[3];");
            sb.AppendLine("#assert P1 deadlockfree;");
            sb.AppendLine("");
            sb.AppendLine("P2 = Wait[4] within[3];");
            sb.AppendLine("#assert P2 deadlockfree;");
            sb.AppendLine("");

            return sb.ToString();
        }
    }
}
