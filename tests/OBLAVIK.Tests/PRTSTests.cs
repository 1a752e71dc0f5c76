using System;
using OBLAVIK.PRTS;
using Xunit;

namespace OBLAVIK.Tests
{
    /// <summary>
    /// The probabilistic real-time module (OBLAVIK.PRTS) as the module host loads it: parse, verify,
    /// simulate, LaTeX, examples, templates and options; and the timed and probabilistic rules
    /// its verdicts rest on.
    /// </summary>
    public class PRTSTests
    {
        // The host keeps the module's options in the application data folder: each run has one of
        // its own (the model's folder), unless settings are given to share between runs.
        static (int ExitCode, string Output) Host(string model, string switches, string settings = null)
        {
            var dir = ProcessRunner.Folder("m.prts", model);
            string old = Environment.GetEnvironmentVariable("XDG_CONFIG_HOME");
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", settings ?? dir);
            try
            {
                return ProcessRunner.Run("ModuleHost.exe", "\"" + typeof(ModuleFacade).Assembly.Location + "\" " + typeof(ModuleFacade).FullName + " m.prts " + switches + " -x 0", dir);
            }
            finally
            {
                Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", old);
            }
        }

        // P loops, Q stops after c, R is a timeout that a or b ends.
        const string Small =
            "var x = 0;\n" +
            "#define goal x == 2;\n" +
            "P = a -> b{x = (x + 1) % 3} -> P;\n" +
            "Q = c -> Stop;\n" +
            "R = (a -> Skip) timeout[5] (b -> R);\n" +
            "#assert P deadlockfree;\n" +
            "#assert Q deadlockfree;\n" +
            "#assert P reaches goal;\n" +
            "#assert Q reaches goal;\n" +
            "#assert R |= [](b -> <>a);\n";

        [Fact]
        public void ParseListsTheProcessesAndAssertionsOrTheSyntaxErrorWithItsLine()
        {
            var (code, output) = Host(Small, "");
            Assert.Equal(0, code);
            Assert.Contains("processes P, Q, R; assertions P() deadlockfree, Q() deadlockfree, P() reaches goal, Q() reaches goal, R() |= [](b -> <>a)", output);

            (code, output) = Host("P = a -> Skip;\nQ = b -> -> P;\n", "-m");
            Assert.Equal(1, code);
            Assert.Contains("Parsing error at line 2", output);
        }

        [Fact]
        public void TheModelCheckingWindowGivesEachAssertionItsVerdict()
        {
            var (code, output) = Host(Small, "-m -v");
            Assert.Equal(0, code);
            Assert.Contains("Verified P() deadlockfree: VALID", output);
            Assert.Contains("Verified Q() deadlockfree: INVALID", output);
            Assert.Contains("<init -> c>", output);
            Assert.Contains("Verified P() reaches goal: VALID", output);
            Assert.Contains("<init -> a -> b -> a -> b>", output);
            Assert.Contains("Verified Q() reaches goal: INVALID", output);
            Assert.Contains("Verified R() |= [](b -> <>a): INVALID", output);
        }

        [Fact]
        public void TheSimulationWindowOpensAndTheLaTeXTextPrints()
        {
            var (code, output) = Host(Small, "-s -l");
            Assert.Equal(0, code);
            Assert.Contains("Opened the simulation window.", output);
            Assert.Contains("\\textit{R} $\\widehat{=}$ (a-$>$Skip timeout[5] b-$>$R());\\\\", output);
        }

        [Fact]
        public void AnExampleOfTheMenuAndATemplateParseAndVerify()
        {
            var (code, output) = Host("", "-e \"Gambler's Problem=2\" -m -v");
            Assert.Equal(0, code);
            // from 2 of 4 coins, won with 0.4: (1 - 1.5^2) / (1 - 1.5^4) = 1.25 / 4.0625
            Assert.Contains("(Gambler() reaches rich with pmax) is Valid with Max Probability 0.307692;", output);
            Assert.Contains("Verified Gambler() reaches rich with pmin: PROBABILITY", output);

            (code, output) = Host("", "-t \"Deadlock Checking\" -m -v");
            Assert.Equal(0, code);
            Assert.Contains("Template Assertions / Refinement Checking: Refinement Checking", output);
            Assert.Contains("Verified System() deadlockfree: VALID", output);
        }

        // The option panel sets an option; the configuration written on exit is read back in the
        // next run.
        [Fact]
        public void AnOptionChangedInThePanelIsReadBackInANewRun()
        {
            string settings = ProcessRunner.Folder();
            var (code, output) = Host(Small, "-p TAU_URGENT=True,TIME_REFINEMENT_CLOCK_CEILING=7", settings);
            Assert.Equal(0, code);
            Assert.Contains("TAU_URGENT = True", output);
            (code, output) = Host(Small, "-p", settings);
            Assert.Contains("TAU_URGENT = True", output);
            Assert.Contains("TIME_REFINEMENT_CLOCK_CEILING = 7", output);
            Assert.Contains("MAX_DIFFERENCE = 1E-08", output);
        }

        // A timeout hands over at its bound unless P acts first; Wait delays P's event past or
        // before the bound; an urgent event (->>) happens before time passes.
        [Fact]
        public void TheTimeoutDependsOnTheWaitBeforeTheEvent()
        {
            var (_, output) = Host(
                "var a = 0;\n" +
                "Late = (Wait[3]; event1{a = 2} -> Skip) timeout[2] (update{a = 1} -> Skip);\n" +
                "Early = (Wait[1]; event1{a = 2} -> Skip) timeout[2] (update{a = 1} -> Skip);\n" +
                "Urgent = (event1 ->> Skip) timeout[2] (update{a = 1} -> Skip);\n" +
                "#define timedOut (a == 1);\n#define acted (a == 2);\n" +
                "#assert Late reaches timedOut;\n#assert Late reaches acted;\n" +
                "#assert Early reaches timedOut;\n#assert Early reaches acted;\n" +
                "#assert Urgent reaches timedOut;\n", "-m -v");
            Assert.Contains("Verified Late() reaches timedOut: VALID", output);
            Assert.Contains("<init -> [timeout[2]] -> update>", output);
            Assert.Contains("Verified Late() reaches acted: INVALID", output);
            Assert.Contains("Verified Early() reaches timedOut: VALID", output);
            Assert.Contains("Verified Early() reaches acted: VALID", output);
            Assert.Contains("Verified Urgent() reaches timedOut: INVALID", output);
        }

        // The zone relates the clocks of two processes: with its event due within 2, Fast acts
        // before Slow's Wait[3] ends, with within[4] it need not. A deadline shorter than a Wait
        // stops time (a deadlock); waituntil and interrupt[d] bound and end their processes.
        [Fact]
        public void ZonesOrderTheEventsOfTimedProcesses()
        {
            var (_, output) = Host(
                "var slow = 0;\nvar fast = 0;\n" +
                "Two = (Wait[3]; s{slow = 1} -> Skip) ||| ((f{fast = 1} -> Skip) within[2]);\n" +
                "Loose = (Wait[3]; s{slow = 1} -> Skip) ||| ((f{fast = 1} -> Skip) within[4]);\n" +
                "TooShort = Wait[2] deadline[1];\n" +
                "LongEnough = Wait[2] waituntil[4];\n" +
                "Cut = (Wait[3]; s{slow = 1} -> Skip) interrupt[2] (f{fast = 1} -> Skip);\n" +
                "#define slowFirst (slow == 1 && fast == 0);\n#define slowDone (slow == 1);\n" +
                "#assert Two reaches slowFirst;\n#assert Loose reaches slowFirst;\n" +
                "#assert TooShort deadlockfree;\n#assert LongEnough deadlockfree;\n#assert Cut reaches slowDone;\n", "-m -v");
            Assert.Contains("Verified Two() reaches slowFirst: INVALID", output);
            Assert.Contains("Verified Loose() reaches slowFirst: VALID", output);
            Assert.Contains("Verified TooShort() deadlockfree: INVALID", output);
            Assert.Contains("Verified LongEnough() deadlockfree: VALID", output);
            Assert.Contains("Verified Cut() reaches slowDone: INVALID", output);
        }

        // A program that takes a variable out of its range stops the verification with the error;
        // a synchronous channel hands over values that its input's guard accepts, hidden as tau.
        [Fact]
        public void ProgramsKeepRangesAndChannelsHandOverValues()
        {
            var (_, output) = Host(
                "var x : {0..2} = 0;\nchannel ch 0;\n" +
                "Up = inc{x = x + 1} -> Up;\n" +
                "Pass = (ch!3 -> Skip ||| ch?[y > 2]y -> got.y -> Skip) \\ {ch};\n" +
                "Block = ch!1 -> Skip ||| ch?[y > 2]y -> got.y -> Skip;\n" +
                "#assert Up deadlockfree;\n#assert Pass |= <> got.3;\n#assert Block deadlockfree;\n", "-m -v");
            Assert.Contains("Verification failed: Variable x's current value 3 is out of the range {0..2}", output);
            Assert.Contains("Verified Pass() |= <> got.3: VALID", output);
            Assert.Contains("Verified Block() deadlockfree: INVALID", output);
        }

        // An imported library's type gives variables whose methods the programs and conditions
        // call; a library that the module does not have is a parsing error.
        [Fact]
        public void ImportedLibrariesGiveTypesAndMethods()
        {
            var (_, output) = Host(
                "#import \"OBLAVIK.Lib.Queue\";\nvar<Queue> q;\n" +
                "P = [q.Count() < 2] add{q.Enqueue(7)} -> P [] [q.Count() > 0] take{q.Dequeue()} -> P;\n" +
                "#define full q.Count() == 2 && q.Last() == 7;\n#define over q.Count() > 2;\n" +
                "#assert P reaches full;\n#assert P reaches over;\n", "-m -v");
            Assert.Contains("Verified P() reaches full: VALID", output);
            Assert.Contains("<init -> add -> add>", output);
            Assert.Contains("Verified P() reaches over: INVALID", output);

            var (code, error) = Host("#import \"OBLAVIK.Lib.Stack\";\nP = a -> P;\n", "");
            Assert.Equal(1, code);
            Assert.Contains("Parsing error at line 1", error);
            Assert.Contains("The library OBLAVIK.Lib.Stack is not in the repository.", error);
        }

        // The dialog before a timed refinement is answered with Continue; b after Wait[3] may come
        // any time later, not within 5 of a as Spec asks, unless within[1] bounds it.
        [Fact]
        public void TimedRefinementComparesTheTimesOfTheEventsAfterTheDialog()
        {
            var (_, output) = Host(
                "Impl1 = a -> Wait[3]; b -> Impl1;\n" +
                "Impl2 = a -> Wait[3]; ((b -> Impl2) within[1]);\n" +
                "Spec = a -> ((b -> Spec) within[5]);\n" +
                "#assert Impl1 refines<T> Spec;\n#assert Impl2 refines<T> Spec;\n", "-m -v");
            Assert.Contains("Window \"Divergence Check\":", output);
            Assert.Contains("Verified Impl1() refines<T> Spec(): INVALID", output);
            Assert.Contains("event b can occur during [3,∞] in Impl1(), but only can occur during [0,5] in Spec().", output);
            Assert.Contains("Verified Impl2() refines<T> Spec(): VALID", output);
        }

        // With the shortest witness trace (breadth first) the counterexample is the path to the
        // violating c, as the depth-first search gives it, not every configuration visited.
        [Fact]
        public void TimedRefinementBreadthFirstGivesThePathToTheViolation()
        {
            var spec = new OBLAVIK.PRTS.LTS.Specification(
                "Impl = (a -> Wait[3]; b -> Impl) [] (a -> c -> Impl);\n" +
                "Spec = a -> ((b -> Spec) within[5]);\n#assert Impl refines<T> Spec;\n", "", "m.prts");
            var assertion = spec.AssertionDatabase["Impl() refines<T> Spec()"];
            spec.LockSharedData(true);
            try
            {
                assertion.UIInitialize(null, spec, OBLAVIK.Common.FairnessType.NO_FAIRNESS, false, false, false, true, false, true);
                assertion.InternalStart();
            }
            finally
            {
                spec.UnLockSharedData();
            }
            string result = assertion.GetResultString();
            Assert.Contains("event c can occur during [0,∞] in Impl(), but only can occur during [] in Spec().", result);
            Assert.Contains("<init -> a>" + Environment.NewLine, result);
            Assert.Contains("Timed Trace Refinement Checking using BFS", result);
        }

        // The MDP of "Principles of Model Checking" (OBLAVIK.CSP's ProbabilityModel1): a pcase is one
        // distribution, and it decides the choice it stands in. Reaching s3: best 0.67 * 0.335
        // (via s4, s5 and s7), worst 0 (s5 -> s6 -> s5 forever). T offers two pcases at once, two
        // distributions: b with 2/3 (weights 1 and 2) or 0.75, a with 1/3 or 0.25; only a refines
        // Spec, and every run of T deadlocks.
        [Fact]
        public void PcaseProbabilitiesAgreeWithTheHandComputation()
        {
            var (_, output) = Host(
                "var current = 0;\nvar x = 0;\n" +
                "S0 = e{current=1} -> S1 [] pcase { [0.33] : e033{current=2} -> S2 default : e067{current=4} -> S4 };\n" +
                "S1 = pcase { [0.11] : e011{current=3} -> S3 [0.5] : e05{current=1} -> S1 default : e039{current=2} -> S2 };\n" +
                "S2 = e -> S2;\nS3 = e -> S3;\n" +
                "S4 = pcase { [0.25] : e025{current=5} -> S5 default : e075{current=6} -> S6 };\n" +
                "S5 = e{current=6} -> S6 [] pcase { [0.33] : e033{current=2} -> S2 default : e067{current=7} -> S7 };\n" +
                "S6 = pcase { [0.25] : e025{current=5} -> S5 default : e075{current=6} -> S6 };\n" +
                "S7 = pcase { [0.5] : e05{current=2} -> S2 default : e05{current=3} -> S3 };\n" +
                "T = pcase { [1] : a -> Stop [2] : b{x = 1} -> Stop } [] pcase { [0.25] : a -> Stop default : b{x = 1} -> Stop };\n" +
                "Spec = a -> Spec;\n" +
                "#define s3 current == 3;\n#define gotB x == 1;\n" +
                "#assert S0 reaches s3 with prob;\n#assert S0 |= []<>s3 with pmax;\n" +
                "#assert T reaches gotB with prob;\n#assert T refines Spec with prob;\n#assert T deadlockfree with pmax;\n", "-m -v");
            Assert.Contains("(S0() reaches s3 with prob) is Valid with Probability [0, 0.22445];", output);
            Assert.Contains("(S0() |= []<>s3 with pmax) is Valid with Max Probability 0.22445;", output);
            Assert.Contains("(T() reaches gotB with prob) is Valid with Probability [0.666667, 0.75];", output);
            Assert.Contains("(T() refines Spec() with prob) is Valid with Probability [0.25, 0.333333];", output);
            Assert.Contains("Verified T() deadlockfree with pmax: INVALID", output);
        }

        // The examples menu's dining philosophers (OBLAVIK.Common's model): a philosopher takes a fork
        // only when the neighbour on that side does not hold it, so two neighbours never eat at
        // once.
        [Fact]
        public void TheDiningPhilosophersExampleNeverLetsNeighboursShareAFork()
        {
            var (code, output) = Host(OBLAVIK.Common.Examples.Examples.LoadProbDinningPhil(3) +
                "#define twoEat (p[0]>=8&&p[0]<=9&&p[1]>=8&&p[1]<=9);\n#assert System reaches twoEat;\n", "-m -v");
            Assert.Equal(0, code);
            Assert.Contains("Verified System() reaches twoEat: INVALID", output);
        }
    }
}
