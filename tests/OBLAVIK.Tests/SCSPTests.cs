using OBLAVIK.SCSP;
using Xunit;

namespace OBLAVIK.Tests
{
    /// <summary>
    /// The Simplified CSP module (OBLAVIK.SCSP) as the module host loads it: parse, verify in the
    /// model-checking window, simulate; and the rules its verdicts rest on.
    /// </summary>
    public class SCSPTests
    {
        static (int ExitCode, string Output) Host(string model, string switches)
        {
            var dir = ProcessRunner.Folder("m.scsp", model);
            return ProcessRunner.Run("ModuleHost.exe", "\"" + typeof(ModuleFacade).Assembly.Location + "\" " + typeof(ModuleFacade).FullName + " m.scsp " + switches + " -x 0", dir);
        }

        // Sys interleaves two looping processes (3 states); Stuck stops after a; the two copies of
        // Once in Both end together with one terminate.
        const string Model =
            "P = a -> b -> P;\n" +
            "Q = c -> Q;\n" +
            "Sys = P ||| Q;\n" +
            "Once = go -> Skip;\n" +
            "Both = Once ||| Once;\n" +
            "Stuck = a -> Stop;\n" +
            "#assert Sys deadlockfree;\n" +
            "#assert Stuck deadlockfree;\n" +
            "#assert Both deadlockfree;\n";

        [Fact]
        public void ParseSpecificationListsTheProcessesAndAssertionsOrTheErrorWithItsLine()
        {
            var (code, output) = Host(Model, "");
            Assert.Equal(0, code);
            Assert.Contains("processes Both, Once, P, Q, Stuck, Sys; assertions Sys deadlockfree, Stuck deadlockfree, Both deadlockfree", output);

            (code, output) = Host("P = a -> P;\nQ = a -> ;\n#assert P deadlockfree;\n", "-m");
            Assert.Equal(1, code);
            Assert.Contains("Parsing error at line 2, column 9", output);
            Assert.DoesNotContain("model-checking window", output);

            // text after the last assertion, and a name that no equation defines
            (code, output) = Host("P = a -> P;\n#assert P deadlockfree;\nQ = b -> Q;\n", "");
            Assert.Contains("Parsing error at line 3, column 0: Invalid Symbol: 'Q'", output);
            (code, output) = Host("P = a -> R;\n#assert P deadlockfree;\n", "");
            Assert.Contains("Parsing error at line 1, column 9: Undefined process definition: R", output);
            // the language declares no conditions, so a reachability label names none
            (code, output) = Host("P = a -> P;\n#assert P reaches done;\n", "");
            Assert.Contains("Parsing error at line 2, column 18: Reachable assertion: done is not a valid declaration.", output);
        }

        [Fact]
        public void TheModelCheckingWindowGivesEachAssertionItsVerdict()
        {
            var (code, output) = Host(Model, "-m -v");
            Assert.Equal(0, code);
            Assert.Contains("Verified Sys deadlockfree: VALID", output);
            Assert.Contains("Visited States:3\n", output.Replace("\r", ""));
            Assert.Contains("Verified Stuck deadlockfree: INVALID", output);
            Assert.Contains("<init -> a>", output);
            Assert.Contains("Verified Both deadlockfree: VALID", output);
        }

        [Fact]
        public void TheSimulationWindowOpens()
        {
            var (code, output) = Host(Model, "-s");
            Assert.Equal(0, code);
            Assert.Contains("Opened the simulation window.", output);
        }
    }
}
