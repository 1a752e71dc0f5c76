/*
 * Loads the Orc module's ModuleFacade into ModuleHost.exe through Host and checks, for a counter
 * model, the parse report, the verdicts of the model-checking window and the simulation window.
 * Further tests give one small Orc model each. They read the rules of pruning, sequential
 * composition with a pattern, and site calls from which states the verdicts say are reachable.
 */
using OBLAVIK.ORC;
using Xunit;

namespace OBLAVIK.Tests
{
    /// <summary>
    /// The Orc module (OBLAVIK.ORC) as the module host loads it: parse, verify in the model-checking
    /// window, simulate; and the Orc rules its verdicts rest on.
    /// </summary>
    public class ORCTests
    {
        static (int ExitCode, string Output) Host(string model, string switches)
        {
            // Each call writes its model to m.orc in a new folder, so runs share no files.
            var dir = ProcessRunner.Folder("m.orc", model);
            return ProcessRunner.Run("ModuleHost.exe", "\"" + typeof(ModuleFacade).Assembly.Location + "\" " + typeof(ModuleFacade).FullName + " m.orc " + switches + " -x 0", dir);
        }

        // Main raises x to 2 (by an event "inc", one time unit apart); Stuck waits for a value that never comes.
        const string Counter =
            "var x = 0\n" +
            "def Inc() = OBLAVIKEvent(s, \"inc\", {x := x + 1}) <s< signal\n" +
            "def Main() = Rtimer(1) >> Inc() >> Rtimer(1) >> Inc()\n" +
            "def Stuck() = y <y< if(false)\n" +
            "Main()\n" +
            "#define two x = 2\n" +
            "#assert Main deadlockfree;\n" +
            "#assert Stuck deadlockfree;\n" +
            "#assert Main reaches two;\n" +
            "#assert Main |= [] !two;\n";

        [Fact]
        public void ParseSpecificationListsTheProcessesAndAssertionsOrTheSyntaxErrorWithItsLine()
        {
            var (code, output) = Host(Counter, "");
            Assert.Equal(0, code);
            // The list holds (main) besides Inc, Main and Stuck, and the assertions come back with
            // "()" after each process and with []! two for [] !two.
            Assert.Contains("processes (main), Inc, Main, Stuck; assertions Main() deadlockfree, Stuck() deadlockfree, Main() reaches two, Main() |= []! two", output);

            (code, output) = Host("def Main() = Rtimer(1) >> 3\nMain() |\n", "-m");
            // The second line ends in a parallel bar with nothing after it, so parsing fails, the
            // host exits with 1 and no window opens.
            Assert.Equal(1, code);
            Assert.Contains("Parsing error at line 2, column 7", output);
            Assert.DoesNotContain("model-checking window", output);
        }

        [Fact]
        public void TheModelCheckingWindowGivesEachAssertionItsVerdict()
        {
            var (code, output) = Host(Counter, "-m -v");
            Assert.Equal(0, code);
            Assert.Contains("Verified Main() deadlockfree: VALID", output);
            // Stuck never gets y, since if(false) publishes nothing; the trace ends in the τ steps
            // of that call.
            Assert.Contains("Verified Stuck() deadlockfree: INVALID", output);
            Assert.Contains("<init -> τ(#Stuck()) -> τ(#<if>(false)) -> τ>", output);
            Assert.Contains("Verified Main() reaches two: VALID", output);
            // Two inc events make x = 2, so [] !two fails with a trace that ends in them.
            Assert.Contains("Verified Main() |= []! two: INVALID", output);
            Assert.Contains("-> inc -> inc>", output);
        }

        [Fact]
        public void TheSimulationWindowOpens()
        {
            var (code, output) = Host(Counter, "-s");
            Assert.Equal(0, code);
            Assert.Contains("Opened the simulation window.", output);
        }

        [Fact]
        public void PruningTakesTheFirstValueOnly()
        {
            var (_, output) = Host(
                "var x = 0\n" +
                "def Set(v) = OBLAVIKEvent(v, \"set\", {x := v})\n" +
                "def First() = Set(w) <w< (Rtimer(2) >> 2 | Rtimer(1) >> 1)\n" +
                "First()\n" +
                "#define one x = 1\n#define two x = 2\n" +
                "#assert First reaches one;\n#assert First reaches two;\n", "-m -v");
            // Rtimer(1) >> 1 publishes before Rtimer(2) >> 2, and <w< keeps only that first value,
            // so x becomes 1 and never 2.
            Assert.Contains("Verified First() reaches one: VALID", output);
            Assert.Contains("Verified First() reaches two: INVALID", output);
        }

        [Fact]
        public void SequentialBindsEachValueToThePatternAndSkipsValuesThatDoNotMatch()
        {
            var (_, output) = Host(
                "var x = 0\n" +
                "def Set(v) = OBLAVIKEvent(v, \"set\", {x := v})\n" +
                "def Pairs() = ((1, 2) | 3) >(a, b)> Set(a + b)\n" +
                "Pairs()\n" +
                "#define three x = 3\n#define other x /= 0 && x /= 3\n" +
                "#assert Pairs reaches three;\n#assert Pairs reaches other;\n", "-m -v");
            // (1, 2) matches (a, b) and sets x to 3; 3 is not a pair and is dropped, so x is only
            // ever 0 or 3.
            Assert.Contains("Verified Pairs() reaches three: VALID", output);
            Assert.Contains("Verified Pairs() reaches other: INVALID", output);
        }

        [Fact]
        public void ASiteCallWaitsForItsArgumentsAndAFailingCallHaltsItsBranch()
        {
            var (_, output) = Host(
                "var x = 0\n" +
                "def Set(v) = OBLAVIKEvent(v, \"set\", {x := v})\n" +
                "def Calc() = Set(Rtimer(1) >> 4) | (if(1 > 2) >> Set(9))\n" +
                "def Cell() = (r.write(5) >> r.read() >v> Set(v)) <r< Ref()\n" +
                "Calc()\n" +
                "#define four x = 4\n#define nine x = 9\n#define five x = 5\n" +
                "#assert Calc reaches four;\n#assert Calc reaches nine;\n#assert Cell reaches five;\n", "-m -v");
            // Set waits one time unit until its argument publishes 4; if(1 > 2) publishes nothing,
            // so Set(9) never runs; Cell writes 5 to a new Ref and reads it back into v.
            Assert.Contains("Verified Calc() reaches four: VALID", output);
            Assert.Contains("Verified Calc() reaches nine: INVALID", output);
            Assert.Contains("Verified Cell() reaches five: VALID", output);
        }
    }
}
