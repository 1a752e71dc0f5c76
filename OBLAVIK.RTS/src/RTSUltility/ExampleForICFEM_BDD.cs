/*
 * Builds the text of small timed concurrent-system models, each followed by the assertions to
 * check against it, and returns that text as one string. Each public static method appends lines
 * to its own StringBuilder and returns the result, so the methods share no state and can be called
 * in any order. The caller's count N enters each model through its "#define N" line. In the
 * token-ring model, N also controls a C# loop that writes one process line per station. Apart from
 * N, every line is a fixed string literal.
 */
using System.Text;

namespace OBLAVIK.RTS.RTSUltility
{
    /// <summary>
    /// Groups one text generator per model; nothing here is instance state.
    /// </summary>
    public class ExampleForICFEM_BDD
    {
        /// <summary>
        /// Returns the token-ring model: N token-passing processes, one station template with two
        /// alternating halves, two timer templates, the composed System and two assertions. Only
        /// the #define line and the unrolled ring depend on N.
        /// </summary>
        public static string FDDI(int N)
        {
            StringBuilder content = new StringBuilder();
            content.AppendLine("/*");
            content.AppendLine(" * Fiber Distributed Data Interface(FDDI) is a high-performance fiber-optic");
            content.AppendLine(" * token ring Local Area Network. An FDDI network is composed by N identical");
            content.AppendLine(" * stations and a ring, where the stations can communicate by synchronous");
            content.AppendLine(" * messages with high priority or synchronous messages with low priority.");
            content.AppendLine(" */");
            content.AppendLine("");
            content.AppendLine("////////////////////////////////////////////The Model//////////////////////////////////////////////////");
            content.AppendLine("");
            // N is concatenated in decimal with no range check, so 0 or a negative value is
            // written into the model text as is.
            content.AppendLine("#define N " + N + "; //Number of stations");
            content.AppendLine("#define td 0; //No delay in the token passing of the ring");
            content.AppendLine("#define TTRT 3; //Target token Rotation Timer");
            content.AppendLine("#define SA 1; //Time units for synchronous transmission");
            content.AppendLine("");
            content.AppendLine("channel tt 0; // Synchronization token transaction from token to station");
            content.AppendLine("channel rt 0; // Synchronize release transaction from station to token");
            content.AppendLine("");
            content.AppendLine("////////////////////////////////////////Processes//////////////////////////////////////////////////////");

            content.AppendLine("//Model Ring");
            content.AppendLine("//Send token to station i");
            // Writes one Token_to process per station, each handing the token on to the next
            // index. With N = 3 the lines are Token_to0 to Token_to1, Token_to1 to Token_to2, and
            // Token_to2 back to Token_to0, because (2 + 1) % 3 = 0. When N is 0 or less the loop
            // body never runs, so the modulo is never evaluated and no ring lines are written.
            for (int i = 0; i < N; i++)
            {
                content.AppendLine("Token_to" + i + " = (tt!" + i + " -> rt?" + i + " -> Token_to" + (i + 1) % N + " within [td]);");
            }
            content.AppendLine("");

            content.AppendLine("");
            content.AppendLine("//Model Station");
            // Each station alternates between a z half and a y half. Each half receives the token
            // on tt, emits a start event (startY from the z half, startZ from the y half), waits
            // SA, and then releases the token on rt before entering the other half's idle process.
            content.AppendLine("Station_z_idle(i) = tt?i ->  startY.i ->> Station_z_sync(i);");
            content.AppendLine("");
            // The choice between withinZ and withoutZ is shared with the Z timer process below,
            // which decides which of the two events can occur.
            content.AppendLine("Station_z_sync(i) = Wait[SA];(withinZ.i ->> Station_z_async(i) [] withoutZ.i ->> rt!i ->> Station_y_idle(i));");
            content.AppendLine("Station_z_async(i) = rt!i -> Station_y_idle(i);");
            content.AppendLine("");
            content.AppendLine("Station_y_idle(i) =  tt?i -> startZ.i ->> Station_y_sync(i);");
            content.AppendLine("Station_y_sync(i) = Wait[SA]; (withinY.i ->> Station_y_async(i) [] withoutY.i ->> rt!i ->> Station_z_idle(i));");
            content.AppendLine("Station_y_async(i) = rt!i -> Station_z_idle(i);");
            content.AppendLine("");

            // Z offers withinZ until TTRT elapses and withoutZ after that. Y does the same for its
            // own events, but only after startY.
            content.AppendLine("Z(i) = (withinZ.i -> Z(i)) timeout[TTRT] withoutZ.i -> Z(i);");
            content.AppendLine("");
            content.AppendLine("Y(i) = startY.i-> ((withinY.i -> Y(i)) timeout[TTRT] withoutY.i -> Y(i));");
            content.AppendLine("");


            // The {0..N-1} range is resolved from the model's own #define, not from C#, so the
            // station indices 0..N-1 match the Token_to indices written above.
            content.AppendLine("System = (||x :{0..N-1}@(Station_z_idle(x)|| Z(x) || Y(x)))||| Token_to0;");
            content.AppendLine("");

            content.AppendLine("///////////////////////////////////The Properties//////////////////////////////////////////////////");
            content.AppendLine("#assert System deadlockfree;");
            content.AppendLine("");

            content.AppendLine("// Safety property: the token is not at two places at the same time");
            content.AppendLine("#assert System |= [](tt!0 -> <> rt?0);");
            content.AppendLine("");
            content.AppendLine("");

            return content.ToString();


        }


        /// <summary>
        /// Returns a lock-based mutual-exclusion model in which processes 1..N contend for a shared
        /// lock variable. Its reachability assertion looks for two processes in Critical at once.
        /// </summary>
        public static string Fischer(int N)
        {
            StringBuilder content = new StringBuilder();

            content.AppendLine("#define a 3;");
            content.AppendLine("#define b 4;");
            content.AppendLine("");
            content.AppendLine("#define N " + N +";");
            content.AppendLine("");
            // Process indices start at 1, so a lock value of 0 means no process holds it. That is
            // why the range is {0..N}.
            content.AppendLine("var lock:{0..N} = 0;");
            content.AppendLine("var count:{0..2} = 0;");
            content.AppendLine("");
            // A process may set the lock only while it reads 0, and must do so within deadline a.
            // It then waits b time units and enters Critical only if the lock still holds its own
            // index; otherwise it starts P again.
            content.AppendLine("P(i) = ifb(lock == 0){");
            content.AppendLine("\t\t\t(setLock.i{lock = i} -> Skip)deadline[a];");
            content.AppendLine("\t\t\tWait[b];");
            content.AppendLine("\t\t\tif(lock == i){");
            content.AppendLine("\t\t\t\tCritical(i)");
            content.AppendLine("\t\t\t\t}else{");
            content.AppendLine("\t\t\t\tP(i)");
            content.AppendLine("\t\t\t\t}");
            content.AppendLine("\t\t};");
            content.AppendLine("");
            content.AppendLine("");
            // The critical section increments and then decrements count, clears the lock within
            // deadline a, and loops back to P. count therefore exceeds 1 only if two processes are
            // inside at once.
            content.AppendLine("Critical(i) = enter{count++} -> exit{count--} -> ((resetLock.i{lock = 0} -> Skip) deadline[a]); P(i); \t");
            content.AppendLine("");
            content.AppendLine("Fischer = |||i:{1..N}@P(i);");
            content.AppendLine("");
            content.AppendLine("");
            // The goal names the state the model should never reach; count's declared range {0..2}
            // is just wide enough to express it.
            content.AppendLine("#define mutualGoal (count > 1);");
            content.AppendLine("#assert Fischer reaches mutualGoal;");
            return content.ToString();


        }


        /// <summary>
        /// Returns a train and gate model for N trains with ids 0..N-1, a gate that queues arriving
        /// trains, a deadlock-freedom assertion and one liveness assertion.
        /// </summary>
        public static string TrainSystem(int N)
        {

            StringBuilder content = new StringBuilder();


            content.AppendLine("//number of trains");
            content.AppendLine("#define N " + N + ";");
            content.AppendLine("");

            content.AppendLine("channel appr 0;");
            content.AppendLine("channel go 0;");
            content.AppendLine("channel leave 0;");
            content.AppendLine("channel stop 0;");
            content.AppendLine("");
            // The queue channel is declared with buffer size N, so it can hold the id of every
            // train at once.
            content.AppendLine("channel queue N; ");
            content.AppendLine("");
            content.AppendLine("Train(i) = appr!i -> ((stop?i  -> StopS(i)) timeout[2] (cross -> Cross(i) within[2]));");
            content.AppendLine("");
            content.AppendLine("Cross(i) = (Wait[1]; (leave!i -> Train(i))) within[2];");
            content.AppendLine("");
            content.AppendLine("StopS(i) = go?i -> Start(i);");
            content.AppendLine("");
            content.AppendLine("Start(i) = (Wait[2]; (cross -> Cross(i))) within[3];");
            content.AppendLine("");
            content.AppendLine("");
            // When the queue is empty the gate waits for an approach and enqueues that train.
            // Otherwise it sends go to the train at the head of the queue, read with cpeek.
            content.AppendLine("Gate = if(call(ccount, queue) == 0){");
            content.AppendLine("\t\t\tappr?x -> queue!x ->> Occ");
            content.AppendLine("\t\t}else{");
            content.AppendLine("\t\t\tgo!call(cpeek, queue) ->> Occ");
            content.AppendLine("\t\t};");
            // While the gate is occupied, a newly approaching train is enqueued and told to stop.
            // Otherwise the gate dequeues a train, waits for that train's leave, and returns to
            // Gate.
            content.AppendLine("Occ = (appr?x -> queue!x ->> stop!x ->> Occ) [] (queue?x -> leave?x -> Gate);");
            content.AppendLine("     ");
            content.AppendLine("System = (||| x:{0..N-1}@Train(x)) ||| Gate;");
            content.AppendLine("");
            content.AppendLine("");


            content.AppendLine("#assert System deadlockfree;");
            content.AppendLine("");
            content.AppendLine("//Whenever a train approaches the bridge, it will eventually cross.");
            // The assertion names train 1 whatever N is.
            content.AppendLine("#assert System |= [](appr.1 -> <>leave.1);");
            return content.ToString();

        }


        /// <summary>
        /// Returns a three-variable mutual-exclusion model for processes 1..N, ending in the same
        /// count &gt; 1 reachability check as the other lock models.
        /// </summary>
        public static string AT92(int N)
        {
            StringBuilder content = new StringBuilder();

            content.AppendLine("#define a 1;");
            content.AppendLine("#define b 3;");
            content.AppendLine("");
            content.AppendLine("#define N " + N + ";");
            content.AppendLine("");
            // x and y hold a process index or 0. z is only ever set to 1 or reset to 0, but shares
            // the {0..N} range.
            content.AppendLine("var x:{0..N} = 0;");
            content.AppendLine("var y:{0..N} = 0;");
            content.AppendLine("var z:{0..N} = 0;");
            content.AppendLine("var count:{0..2} = 0;");
            content.AppendLine("");
            // Each process claims x, then proceeds only while y is 0 and claims y. If x has since
            // changed, it delays b, restarts when y has also changed, and otherwise blocks until z
            // is 0 before entering Critical. If x is unchanged, it sets z and enters directly.
            content.AppendLine("P(i) = (setX.i{x = i} -> Skip)deadline[a]; (ifb(y == 0){");
            content.AppendLine("\t\t\t\t\t\t\t\t(setY.i{y = i} -> Skip)deadline[a]; ((if(x != i){");
            content.AppendLine("\t\t\t\t\t\t\t\t\t\t\t\t\tdelay -> Wait[b];(if(y != i){");
            content.AppendLine("\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\trestart -> P(i)");
            content.AppendLine("\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t}else{");
            content.AppendLine("\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\tifb(z == 0){");
            content.AppendLine("\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\tCritical(i)");
            content.AppendLine("\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t}");
            content.AppendLine("\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t})");
            content.AppendLine("\t\t\t\t\t\t\t\t\t\t\t\t\t}else{");
            content.AppendLine("\t\t\t\t\t\t\t\t\t\t\t\t\t\t(setZ.i{z = 1} -> Skip)deadline[a]; Critical(i)");
            // The within[0] bound applies to the whole branch on x, the part that starts right
            // after y is claimed.
            content.AppendLine("\t\t\t\t\t\t\t\t\t\t\t\t\t}) within[0])");
            content.AppendLine("\t\t\t\t\t\t\t\t\t\t\t\t\t\t");
            content.AppendLine("\t\t\t\t\t\t\t});");
            content.AppendLine("");
            content.AppendLine("");
            content.AppendLine("");
            content.AppendLine("");
            // On exit, a process clears z and clears y only if y still holds its own index, each
            // within deadline a, before returning to P.
            content.AppendLine("Critical(i) = enter{count++} -> exit{count--} -> ((resetZ.i{z = 0} -> Skip) deadline[a]); ((resetY.i{if(y == i) {y = 0}} -> Skip) deadline[a]) ; P(i); \t\t\t\t");
            content.AppendLine("");
            content.AppendLine("");
            content.AppendLine("AT92 = |||i:{1..N}@P(i);");
            content.AppendLine("");
            content.AppendLine("");
            content.AppendLine("#define mutualGoal (count > 1);");
            content.AppendLine("#assert AT92 reaches mutualGoal;");

            return content.ToString();

        }


        /// <summary>
        /// Returns a two-variable mutual-exclusion model for processes 1..N, using the same
        /// count-based reachability goal.
        /// </summary>
        public static string LS92(int N)
        {

            StringBuilder content = new StringBuilder();

            content.AppendLine("#define a 1;");
            content.AppendLine("#define b 3;");
            content.AppendLine("");
            content.AppendLine("#define N " + N + ";");
            content.AppendLine("");
            content.AppendLine("var x:{0..N} = 0;");
            content.AppendLine("var y:{0..N} = 0;");
            content.AppendLine("var count:{0..2} = 0;");

            content.AppendLine("");
            content.AppendLine("");
            // A process may start only while x is 0. It claims x, waits b, and then checks three
            // times: x must still be its own index, y must be 0, and after setting y to 1, x must
            // still be its own index. If any check fails it restarts P.
            content.AppendLine("P(i) = ifb(x == 0){");
            content.AppendLine("\t\t(setX.i{x = i} -> Skip)deadline[a]; Wait[b];");
            content.AppendLine("\t\tif(x != i) {");
            content.AppendLine("\t\t\t\tP(i)");
            content.AppendLine("\t\t\t}else{");
            content.AppendLine("\t\t\t\tif(y != 0){");
            content.AppendLine("\t\t\t\t\t\tP(i)");
            content.AppendLine("\t\t\t\t\t}else{");
            content.AppendLine("\t\t\t\t\t\t(setY.i{y = 1} -> Skip)deadline[a]; if(x != i) {");
            content.AppendLine("\t\t\t\t\t\t\t\t\t\t\t\tP(i)");
            content.AppendLine("\t\t\t\t\t\t\t\t\t\t\t}else{");
            content.AppendLine("\t\t\t\t\t\t\t\t\t\t\t\tCritical(i)");
            content.AppendLine("\t\t\t\t\t\t\t\t\t\t\t}");
            content.AppendLine("\t\t\t\t\t}");
            content.AppendLine("\t\t\t}");
            content.AppendLine("\t};");
            content.AppendLine("");
            content.AppendLine("");
            // On exit, y is cleared and then x is reset to 0 (under the event label resetZ), each
            // within deadline a, before looping back to P.
            content.AppendLine("Critical(i) = enter{count++} -> exit{count--;} -> ((resetY.i{y = 0} -> Skip) deadline[a]); ((resetZ.i{x = 0} -> Skip) deadline[a]); P(i); \t\t\t\t");
            content.AppendLine("");
            content.AppendLine("");
            content.AppendLine("LS92 = |||i:{1..N}@P(i);");
            content.AppendLine("");
            content.AppendLine("");
            content.AppendLine("#define mutualGoal (count > 1);");
            content.AppendLine("#assert LS92 reaches mutualGoal;");
            return content.ToString();

        }
        
    }


}
