/*
 * Drives the LTS module through ModuleHost.exe, which is given the ModuleFacade assembly and type
 * name and runs it on model files or built-in examples. The tests check the printed processes,
 * verdicts, traces and errors. The two XML models written here are a pair of processes that
 * synchronise on b, and a process whose links run select, while, if and array updates. The last
 * test skips the host and encodes System as BDDs directly, with the specification's shared data
 * locked for the whole encoding.
 */
using OBLAVIK.Common.Classes.Expressions.ExpressionClass;
using OBLAVIK.Common.Classes.SemanticModels.LTS.BDD;
using OBLAVIK.LTS;
using OBLAVIK.LTS.LTS;
using Xunit;

namespace OBLAVIK.Tests
{
    /// <summary>The LTS module (OBLAVIK.LTS) through its facade, as the module host loads it.</summary>
    public class LTSTests
    {
        // Two processes that synchronise on b; P counts its a steps in x and stops at x == 2.
        const string TwoProcesses = @"<LTS>
  <Declaration>var x: {0..3} = 0;
#define goal x == 2;
#define toofar x == 3;
System() = P() || Q();
Spec() = a -> b -> Spec();
#assert System() deadlockfree;
#assert Q() deadlockfree;
#assert System() reaches goal;
#assert System() reaches toofar;
#assert System() |= []&lt;&gt; b;
#assert System() |= [] (a -> &lt;&gt; c);
#assert System() refines Spec();
#assert P() refines Spec();
</Declaration>
  <Processes>
    <Process Name=""P"" Parameter="""" Zoom=""1"">
      <States>
        <State Name=""S0"" Init=""True"" Invariant="""" IsUrgent=""False"" IsCommitted=""False""></State>
        <State Name=""S1"" Init=""False"" Invariant="""" IsUrgent=""False"" IsCommitted=""False""></State>
      </States>
      <Links>
        <Link><From>S0</From><To>S1</To><Select></Select><Event>a</Event><Guard>x &lt; 2</Guard><Program>x = x + 1;</Program></Link>
        <Link><From>S1</From><To>S0</To><Select></Select><Event>b</Event><Guard></Guard><Program></Program></Link>
      </Links>
    </Process>
    <Process Name=""Q"" Parameter="""" Zoom=""1"">
      <States>
        <State Name=""T0"" Init=""True"" Invariant="""" IsUrgent=""False"" IsCommitted=""False""></State>
        <State Name=""T1"" Init=""False"" Invariant="""" IsUrgent=""False"" IsCommitted=""False""></State>
      </States>
      <Links>
        <Link><From>T0</From><To>T1</To><Select></Select><Event>b</Event><Guard></Guard><Program></Program></Link>
        <Link><From>T1</From><To>T0</To><Select></Select><Event>c</Event><Guard></Guard><Program></Program></Link>
      </Links>
    </Process>
  </Processes>
</LTS>
";

        // Select, while, if, arrays and a declared range that an update leaves.
        const string Programs = @"<LTS>
  <Declaration>var a: {0..9} = 1;
var b[3]: {0..9} = [0, 0, 0];
#define N 3;
#define filled (b[0] == 3 &amp;&amp; b[1] == 2 &amp;&amp; b[2] == 4 &amp;&amp; a == 8);
#define over a &gt; 8;
#assert P() reaches filled;
#assert P() reaches over;
var x: {0..9} = 0;
#define big x == 10;
#assert Q() reaches big;
</Declaration>
  <Processes>
    <Process Name=""P"" Parameter="""" Zoom=""1"">
      <States>
        <State Name=""A"" Init=""True"" Invariant="""" IsUrgent=""False"" IsCommitted=""False""></State>
        <State Name=""B"" Init=""False"" Invariant="""" IsUrgent=""False"" IsCommitted=""False""></State>
      </States>
      <Links>
        <Link><From>A</From><To>B</To><Select>i:{0..N-1}</Select><Event>fill.i</Event><Guard>i == 0</Guard><Program>a = 1;
while (a &lt; 8) {
  b[i] = b[i] + 1; if (i + 1 &lt; N) { b[i + 1] = 0; }
  a = a * 2;
}</Program></Link>
        <Link><From>B</From><To>B</To><Select>i:{1..N-1}</Select><Event>set.i</Event><Guard>b[i] == 0</Guard><Program>if (i == 1) { b[i] = 2; } else { b[i] = 4; }</Program></Link>
        <Link><From>B</From><To>B</To><Select></Select><Event>grow</Event><Guard>b[2] == 4 &amp;&amp; a &lt; 9</Guard><Program>a = a + 1;</Program></Link>
      </Links>
    </Process>
    <Process Name=""Q"" Parameter="""" Zoom=""1"">
      <States>
        <State Name=""A"" Init=""True"" Invariant="""" IsUrgent=""False"" IsCommitted=""False""></State>
      </States>
      <Links>
        <Link><From>A</From><To>A</To><Select></Select><Event>add</Event><Guard></Guard><Program>x = x + 5;</Program></Link>
      </Links>
    </Process>
  </Processes>
</LTS>
";

        static (int, string) Host(string arguments, params string[] files)
        {
            // The assembly path is quoted so that a path with spaces stays one argument. Files are
            // name/content pairs, and with none the host runs in a folder without model files, as
            // the example and template tests do.
            return ProcessRunner.Run("ModuleHost.exe", "\"" + typeof(ModuleFacade).Assembly.Location + "\" " + typeof(ModuleFacade).FullName + " " + arguments, ProcessRunner.Folder(files));
        }

        [Fact]
        public void AModelIsParsedVerifiedAndSimulated()
        {
            // The deadlock trace goes like this. a sets x to 1, b synchronises P and Q, a sets x
            // to 2, then c, b, c bring both processes back to S0 and T0. There the guard x < 2
            // blocks a, and Q waits on b, which P at S0 cannot offer.
            var (code, output) = Host("m.xml -m -v -s -x 0", "m.xml", TwoProcesses);
            Assert.Equal(0, code);
            Assert.Contains("processes System, Spec, P, Q; assertions System() deadlockfree, Q() deadlockfree, System() reaches goal, System() reaches toofar, System() |= []<> b, System() |= [] (a -> <> c), System() refines Spec(), P() refines Spec()", output);
            Assert.Contains("Verified System() deadlockfree: INVALID", output);
            Assert.Contains("<init -> a -> b -> a -> c -> b -> c>", output);
            Assert.Contains("Verified Q() deadlockfree: VALID", output);
            // After a, b, a the value x is 2, which is goal. The guard x < 2 keeps x from ever
            // reaching 3, so toofar fails.
            Assert.Contains("Verified System() reaches goal: VALID", output);
            Assert.Contains("<init -> a -> b -> a>", output);
            Assert.Contains("Verified System() reaches toofar: INVALID", output);
            Assert.Contains("Verified System() |= []<> b: INVALID", output);
            Assert.Contains("Verified System() |= [] (a -> <> c): VALID", output);
            // After a and b, Spec() offers only a, so the system's c breaks refinement. P alone
            // only alternates a and b before stopping, which Spec() allows.
            Assert.Contains("Verified System() refines Spec(): INVALID", output);
            Assert.Contains("<init -> a -> b -> c>", output);
            Assert.Contains("Verified P() refines Spec(): VALID", output);
            Assert.Contains("Opened the simulation window.", output);
        }

        [Fact]
        public void BridgeCrossingReachesItsGoalFromTheBound17()
        {
            // The example name and its bound form one quoted argument after -e. The bound 17
            // reaches the goal, and 16 does not.
            var (code, output) = Host("new.xml -e \"Bridge Crossing Problem=17\" -m -v -x 0");
            Assert.Equal(0, code);
            Assert.Contains("Verified System() reaches goal: VALID", output);
            Assert.Contains("<init -> go_knight_lady -> back_lady -> go_king_queen -> back_knight -> go_knight_lady>", output);

            (code, output) = Host("new.xml -e \"Bridge Crossing Problem=16\" -m -v -x 0");
            Assert.Contains("Verified System() reaches goal: INVALID", output);
        }

        [Fact]
        public void ATemplateIsOfferedAndItsModelVerifies()
        {
            // -t picks a template by name. The output lists the offered templates before the
            // chosen model is verified.
            var (code, output) = Host("new.xml -t \"LTL Checking\" -m -v -x 0");
            Assert.Contains("Template Assertions / Refinement Checking: Refinement Checking", output);
            Assert.Contains("Template Others / Linearizability Checking: Linearizability Checking", output);
            Assert.Contains("Verified System() |= []<>b: VALID", output);
        }

        [Fact]
        public void ABadGuardIsReportedWithItsPlace()
        {
            var (code, output) = Host("m.xml -m -x 0", "m.xml", TwoProcesses.Replace("<Guard>x &lt; 2</Guard>", "<Guard>x &lt; &lt; 2</Guard>"));
            // A parse error gives exit code 1, where the runs above give 0.
            Assert.Equal(1, code);
            Assert.Contains("Parsing error at line 23, column 85: Invalid Symbol: '<' (process P, link S0 -> S1, Guard, at '<')", output);

            (code, output) = Host("m.xml -m -x 0", "m.xml", TwoProcesses.Replace("<Guard>x &lt; 2</Guard>", "<Guard>y &lt; 2</Guard>"));
            Assert.Contains("Parsing error at line 23, column 81: Variable y is not declared. (process P, link S0 -> S1, Guard, at 'y')", output);
        }

        [Fact]
        public void IndexedParallelInstancesSynchroniseOnTheirSharedEvents()
        {
            // three philosophers each holding the fork on their right: (x-1)%N of fork 0 is 2
            var (code, output) = Host("new.xml -e \"Dining Philosopher=3\" -m -v -x 0");
            Assert.Contains("Verified College() deadlockfree: INVALID", output);
            Assert.Contains("<init -> get.0.1 -> get.2.0 -> get.1.2>", output);
        }

        [Fact]
        public void ProgramsRunOnEachSelectedValueWithinTheDeclaredRanges()
        {
            var (code, output) = Host("m.xml -m -v -x 0", "m.xml", Programs);
            // Only fill.0 passes its guard. Its loop doubles a from 1 to 8 in three rounds, which
            // leaves b[0] at 3. Then set.2 and set.1 write 4 and 2 where zeros were, which reaches
            // filled with a at 8.
            Assert.Contains("<init -> fill.0 -> set.2 -> set.1>", output);
            // grow then raises a from 8 to 9, which makes over true.
            Assert.Contains("Verified P() reaches over: VALID", output);
            // Q's second add takes x from 5 to 10, outside {0..9}. The message names the update
            // that did it.
            Assert.Contains("Variable x's current value 10 is out of the range {0..9} after x=(x + 5);", output);

            // the while sample's link keeps c within its declared {0..1} however often it fires
            (code, output) = Host("m.xml -m -v -x 0", "m.xml", OBLAVIK.LTS.Ultility.Examples.Examples.TestWhile3());
            Assert.Contains("Verified System() reaches goal1: VALID", output);
            Assert.Contains("Verified System() reaches goal2: INVALID", output);
        }

        [Fact]
        public void TheBDDEncodingReachesTheStatesOfTheModel()
        {
            // P || Q: S0/T0 x=0, S1/T0 x=1, S0/T1 x=1, S1/T1 x=2, S1/T0 x=2, S0/T0 x=1, S0/T1 x=2, S0/T0 x=2
            var spec = new Specification(TwoProcesses, "", "m.xml");
            // The lock is taken before encoding and released in finally, so a failing assertion
            // still unlocks the shared data.
            spec.LockSharedData();
            try
            {
                // The reference takes no arguments and is bound by hand to the parsed System
                // definition before it is encoded.
                var system = new DefinitionRef("System", new Expression[0]) { Def = spec.DefinitionDatabase["System"] };
                var encoder = new BDDEncoder(spec.SpecValuation);
                var automata = system.Encode(encoder);
                // The count must match the eight states listed above.
                Assert.Equal(8, AutomataBDD.CountStates(encoder, automata.ReachableStates(encoder)));
            }
            finally
            {
                spec.UnLockSharedData();
            }
        }
    }
}
