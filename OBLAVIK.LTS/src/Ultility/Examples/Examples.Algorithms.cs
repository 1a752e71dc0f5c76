using System.Text;

namespace OBLAVIK.LTS.Ultility.Examples
{
    /// <summary>
    /// The protocols and concurrent systems of the examples menu: one graph process per kind of
    /// component, composed in the declaration block, with the assertions such systems are
    /// checked for (deadlock freedom, mutual exclusion as reachability and LTL, progress, a
    /// refinement).
    /// </summary>
    public partial class Examples
    {
        /// <summary>
        /// N readers and N writers share a resource: readers may read together, a writer only
        /// alone.
        /// </summary>
        public static string ReaderWriter(int N)
        {
            StringBuilder sb = BeginModel("//@@Readers and Writers@@\n#define N " + N + ";\n" + @"var readers:{0..N} = 0;
var writing:{0..1} = 0;

ReadersWriters() = (|||i:{0..N-1}@Reader(i)) ||| (|||i:{0..N-1}@Writer(i));

#define exclusive !(writing == 1 && readers > 0);
#define allreading readers == N;
#assert ReadersWriters() deadlockfree;
#assert ReadersWriters() |= [] exclusive;
#assert ReadersWriters() reaches allreading;
");
            AddProcess(sb, "Reader", "i", new string[] { "Idle", "Reading" },
                Link("Idle", "Reading", "", "startread.i", "writing == 0", "readers = readers + 1;"),
                Link("Reading", "Idle", "", "stopread.i", "", "readers = readers - 1;"));
            AddProcess(sb, "Writer", "i", new string[] { "Idle", "Writing" },
                Link("Idle", "Writing", "", "startwrite.i", "writing == 0 && readers == 0", "writing = 1;"),
                Link("Writing", "Idle", "", "stopwrite.i", "", "writing = 0;"));
            return EndModel(sb);
        }

        /// <summary>
        /// Peterson's algorithm for N processes (the filter lock): a process climbs the levels
        /// 1 .. N-1 and passes a level when it is not the victim there or no other process is as
        /// high; cs counts the processes in the critical section.
        /// </summary>
        public static string Peterson(int N)
        {
            string pass = "(victim[level[i]] != i || (" + Join(N, " && ", k => "(" + k + " == i || level[" + k + "] < level[i])") + "))";
            StringBuilder sb = BeginModel("//@@Peterson Algorithm@@\n#define N " + N + ";\n" +
                "var level[N]:{0.." + (N - 1) + "} = " + Zeros(N) + ";\n" +
                "var victim[N]:{0.." + (N - 1) + "} = " + Zeros(N) + ";\n" + @"var cs:{0..N} = 0;

Peterson() = |||i:{0..N-1}@P(i);

#define mutex cs <= 1;
#define violation cs > 1;
#assert Peterson() deadlockfree;
#assert Peterson() |= [] mutex;
#assert Peterson() reaches violation;
");
            AddProcess(sb, "P", "i", new string[] { "Idle", "Wait", "CS" },
                Link("Idle", "Wait", "", "try.i", "", "level[i] = 1; victim[1] = i;"),
                Link("Wait", "Wait", "", "up.i", pass + " && level[i] < N - 1", "level[i] = level[i] + 1; victim[level[i]] = i;"),
                Link("Wait", "CS", "", "enter.i", pass + " && level[i] == N - 1", "cs = cs + 1;"),
                Link("CS", "Idle", "", "exit.i", "", "cs = cs - 1; level[i] = 0;"));
            return EndModel(sb);
        }

        /// <summary>
        /// Leader election in a complete graph of N nodes: any two active nodes meet and the one
        /// with the smaller number retires; the last active node is the leader.
        /// </summary>
        public static string LeaderElectionInCompleteGraph(int N)
        {
            StringBuilder sb = BeginModel("//@@Leader Election In Complete Graph@@\n#define N " + N + ";\n" +
                "var active[N]:{0..1} = " + Zeros(N, "1") + ";\n" + @"var alive:{1..N} = N;

LeaderElection() = |||i:{0..N-1}@Node(i);

#define elected alive == 1;
#assert LeaderElection() deadlockfree;
#assert LeaderElection() reaches elected;
#assert LeaderElection() |= <> elected;
");
            AddProcess(sb, "Node", "i", new string[] { "Candidate", "Passive" },
                Link("Candidate", "Passive", "j:{0..N-1}", "defeat.i.j", "j != i && active[i] == 1 && active[j] == 1 && i < j", "active[i] = 0; alive = alive - 1;"),
                Link("Candidate", "Candidate", "", "leader.i", "alive == 1", ""));
            return EndModel(sb);
        }

        /// <summary>
        /// A keyless car and N owners with keys: the car unlocks when a key is near, locks only
        /// when no key is inside, and starts only with a key inside; nothing stops an owner from
        /// leaving the car running.
        /// </summary>
        public static string KeylessCar(int N)
        {
            StringBuilder sb = BeginModel("//@@Keyless Car System@@\n#define N " + N + ";\n" + @"var near:{0..N} = 0;
var inside:{0..N} = 0;
var locked:{0..1} = 1;
var engine:{0..1} = 0;

KeylessCar() = Car() ||| (|||i:{0..N-1}@Owner(i));

#define drivenaway engine == 1 && inside == 0 && near == 0;
#define lockedin locked == 1 && inside > 0;
#assert KeylessCar() deadlockfree;
#assert KeylessCar() reaches drivenaway;
#assert KeylessCar() reaches lockedin;
");
            AddProcess(sb, "Car", "", new string[] { "Locked", "Unlocked", "Running" },
                Link("Locked", "Unlocked", "", "unlock", "near > 0", "locked = 0;"),
                Link("Unlocked", "Locked", "", "lock", "near > 0 && inside == 0", "locked = 1;"),
                Link("Unlocked", "Running", "", "start", "inside > 0", "engine = 1;"),
                Link("Running", "Unlocked", "", "stop", "inside > 0", "engine = 0;"));
            AddProcess(sb, "Owner", "i", new string[] { "Away", "Near", "In" },
                Link("Away", "Near", "", "approach.i", "", "near = near + 1;"),
                Link("Near", "Away", "", "leave.i", "", "near = near - 1;"),
                Link("Near", "In", "", "getin.i", "locked == 0", "near = near - 1; inside = inside + 1;"),
                Link("In", "Near", "", "getout.i", "", "inside = inside - 1; near = near + 1;"));
            return EndModel(sb);
        }

        /// <summary>
        /// Milner's cyclic scheduler: N cyclers pass a token round the ring (c.i gives it to
        /// cycler i); a cycler starts its task (a.i) when it holds the token and finishes it (b.i)
        /// before it starts again. Cycler 0 holds the token first.
        /// </summary>
        public static string Milner(int N)
        {
            StringBuilder sb = BeginModel("//@@Milner's Cyclic Scheduler@@\n#define N " + N + ";\n" + @"
Milner() = ||i:{0..N-1}@Cycler(i);

#assert Milner() deadlockfree;
#assert Milner() |= []<> a.0;
");
            AddProcess(sb, "Cycler", "i", new string[] { "Start", "Token", "Started", "Passed", "Finished", "Done" },
                Link("Start", "Started", "", "a.i", "i == 0", ""),
                Link("Start", "Token", "", "c.i", "i != 0", ""),
                Link("Token", "Started", "", "a.i", "", ""),
                Link("Started", "Passed", "", "c.((i+1)%N)", "", ""),
                Link("Started", "Finished", "", "b.i", "", ""),
                Link("Passed", "Done", "", "b.i", "", ""),
                Link("Finished", "Done", "", "c.((i+1)%N)", "", ""),
                Link("Done", "Token", "", "c.i", "", ""));
            return EndModel(sb);
        }

        /// <summary>
        /// Dijkstra's mutual exclusion algorithm (1965) for N processes: b[i] == 0 while process i
        /// wants in, c[i] == 0 while it claims the turn k; it enters when no other process claims.
        /// </summary>
        public static string Dijkstra(int N)
        {
            string noOtherClaim = Join(N, " && ", j => "(" + j + " == i || c[" + j + "] == 1)");
            StringBuilder sb = BeginModel("//@@Dijkstra's Mutual Exclusion@@\n#define N " + N + ";\n" +
                "var b[N]:{0..1} = " + Zeros(N, "1") + ";\n" +
                "var c[N]:{0..1} = " + Zeros(N, "1") + ";\n" + @"var k:{0..N-1} = 0;
var cs:{0..N} = 0;

Dijkstra() = |||i:{0..N-1}@P(i);

#define mutex cs <= 1;
#define violation cs > 1;
#assert Dijkstra() deadlockfree;
#assert Dijkstra() |= [] mutex;
#assert Dijkstra() reaches violation;
");
            AddProcess(sb, "P", "i", new string[] { "Idle", "Turn", "Claim", "CS" },
                Link("Idle", "Turn", "", "try.i", "", "b[i] = 0;"),
                Link("Turn", "Turn", "", "wait.i", "k != i", "c[i] = 1;\nif (b[k] == 1) { k = i; }"),
                Link("Turn", "Claim", "", "claim.i", "k == i", "c[i] = 0;"),
                Link("Claim", "Turn", "", "retry.i", "!(" + noOtherClaim + ")", ""),
                Link("Claim", "CS", "", "enter.i", noOtherClaim, "cs = cs + 1;"),
                Link("CS", "Idle", "", "exit.i", "", "cs = cs - 1; c[i] = 1; b[i] = 1;"));
            return EndModel(sb);
        }

        /// <summary>
        /// Lamport's bakery algorithm for N processes with tickets up to M: a process takes a
        /// ticket one higher than all it sees (when that stays within M) and enters when every
        /// other process has chosen and holds no smaller ticket (ties go to the lower number).
        /// Mutual exclusion holds; with the tickets bounded, a process that finds a ticket at M
        /// waits in the doorway and the system can deadlock, which deadlockfree shows.
        /// </summary>
        public static string Bakery(int N, int M)
        {
            StringBuilder max = new StringBuilder("number[i] = 0;\n");
            for (int j = 0; j < N; j++)
            {
                max.Append("if (number[" + j + "] > number[i]) { number[i] = number[" + j + "]; }\n");
            }
            max.Append("number[i] = number[i] + 1; choosing[i] = 0;");
            string mayEnter = Join(N, " && ", j => "(" + j + " == i || (choosing[" + j + "] == 0 && (number[" + j + "] == 0 || number[" + j + "] > number[i] || (number[" + j + "] == number[i] && " + j + " > i))))");

            StringBuilder sb = BeginModel("//@@Bakery Algorithm@@\n#define N " + N + ";\n#define M " + M + ";\n" +
                "var choosing[N]:{0..1} = " + Zeros(N) + ";\n" +
                "var number[N]:{0..M} = " + Zeros(N) + ";\n" + @"var cs:{0..N} = 0;

Bakery() = |||i:{0..N-1}@P(i);

#define mutex cs <= 1;
#define violation cs > 1;
#assert Bakery() deadlockfree;
#assert Bakery() |= [] mutex;
#assert Bakery() reaches violation;
");
            AddProcess(sb, "P", "i", new string[] { "Idle", "Doorway", "Wait", "CS" },
                Link("Idle", "Doorway", "", "choose.i", "", "choosing[i] = 1;"),
                Link("Doorway", "Wait", "", "take.i", Join(N, " && ", j => "number[" + j + "] < M"), max.ToString()),
                Link("Wait", "CS", "", "enter.i", mayEnter, "cs = cs + 1;"),
                Link("CS", "Idle", "", "exit.i", "", "cs = cs - 1; number[i] = 0;"));
            return EndModel(sb);
        }

        /// <summary>
        /// N processes guard their critical sections with a binary semaphore s. The system refines
        /// Mutex(), in which one process at a time waits and signals.
        /// </summary>
        public static string Semaphore(int N)
        {
            StringBuilder sb = BeginModel("//@@Semaphore@@\n#define N " + N + ";\n" + @"var s:{0..1} = 1;
var cs:{0..N} = 0;

Semaphore() = |||i:{0..N-1}@P(i);
Mutex() = []i:{0..N-1}@(wait.i -> signal.i -> Mutex());

#define violation cs > 1;
#assert Semaphore() deadlockfree;
#assert Semaphore() reaches violation;
#assert Semaphore() refines Mutex();
#assert Semaphore() |= []<> wait.0;
");
            AddProcess(sb, "P", "i", new string[] { "Idle", "CS" },
                Link("Idle", "CS", "", "wait.i", "s > 0", "s = s - 1; cs = cs + 1;"),
                Link("CS", "Idle", "", "signal.i", "", "s = s + 1; cs = cs - 1;"));
            return EndModel(sb);
        }

        /// <summary>
        /// Ringing in the New Year: three bells ring every 2, 3 and 4 seconds from midnight; each
        /// bell rings when its time comes, before the clock goes on. The New Year is rung in when
        /// the three ring together again (at 12 seconds); the clock stops there.
        /// </summary>
        public static string Ringing()
        {
            StringBuilder sb = BeginModel(@"//@@Ringing in New Year@@
#define END 12;
var t:{0..END} = 0;
var last[3]:{0..END} = [0, 0, 0];

NewYear() = Clock() ||| Bell(0, 2) ||| Bell(1, 3) ||| Bell(2, 4);

#define together t > 0 && last[0] == t && last[1] == t && last[2] == t;
#assert NewYear() reaches together;
#assert NewYear() |= <> together;
#assert NewYear() deadlockfree;
");
            AddProcess(sb, "Clock", "", new string[] { "Midnight" },
                Link("Midnight", "Midnight", "", "tick", "t < END && (t % 2 != 0 || last[0] == t) && (t % 3 != 0 || last[1] == t) && (t % 4 != 0 || last[2] == t)", "t = t + 1;"));
            AddProcess(sb, "Bell", "i, period", new string[] { "Silent" },
                Link("Silent", "Silent", "", "ring.i", "t > 0 && t % period == 0 && last[i] != t", "last[i] = t;"));
            return EndModel(sb);
        }
    }
}
