/*
 * Runs the console program as a separate process on models held in string constants, writes each
 * model to a folder with ProcessRunner.Folder, and checks both the console output and the output
 * file. Verdicts turns an output file into a map from assertion text to result. The form-by-form
 * test and the batch test compare that map against expected values.
 */
using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;
using Xunit;

namespace OBLAVIK.Tests
{
    /// <summary>The console (004) run as a program on models written here.</summary>
    public class ConsoleTests
    {
        /// <summary>
        /// Each process isolates one behaviour. Inc stops after two increments of x. Loop
        /// alternates a and b. Choice may end after a c. Either joins an a loop and a b loop with
        /// &lt;&gt;. Hidden hides b. Up, UpDown and Jump change x by different steps under the
        /// bound x &lt; 2.
        /// </summary>
        const string AllForms = ""
                + "//One model with every assertion form of the grammar\n"
                + "var x = 0;\n"
                + "\n"
                + "#define two (x == 2);\n"
                + "#define low (x <= 2);\n"
                + "\n"
                + "Inc() = [x < 2] inc{x = x + 1;} -> Inc() [] [x == 2] stop -> Stop;\n"
                + "Loop() = a -> b -> Loop();\n"
                + "Choice() = a -> (b -> Choice() [] c -> Stop);\n"
                + "Either() = (a -> Either()) <> (b -> Either());\n"
                + "AOnly() = a -> AOnly();\n"
                + "Hidden() = (a -> b -> Hidden()) \\ {b};\n"
                + "Sys() = Loop() || Choice();\n"
                + "Up() = [x < 2] up{x = x + 1;} -> Up();\n"
                + "UpDown() = [x < 2] up{x = x + 1;} -> UpDown() [] [x > 0] down{x = x - 1;} -> UpDown();\n"
                + "Jump() = [x < 2] up{x = x + 2;} -> Jump();\n"
                + "\n"
                + "#assert Inc() deadlockfree;\n"
                + "#assert Loop() deadlockfree;\n"
                + "#assert Sys() deadlockfree;\n"
                + "#assert Inc() reaches two;\n"
                + "#assert Loop() |= []<> a;\n"
                + "#assert Inc() |= [] low;\n"
                + "#assert Loop() refines Choice();\n"
                + "#assert Choice() refines Loop();\n"
                + "#assert Loop() refines <F> Choice();\n"
                + "#assert AOnly() refines <F> Either();\n"
                + "#assert AOnly() refines <FD> Either();\n"
                + "#assert Hidden() equals AOnly();\n"
                + "#assert Hidden() equals <F> AOnly();\n"
                + "#assert Hidden() equals <FD> AOnly();\n"
                + "#assert Choice() equals Loop();\n"
                + "#assert Up() srefines UpDown();\n"
                + "#assert Jump() srefines UpDown();\n"
                + "#assert Up() srefines <F> UpDown();\n"
                + "#assert Up() srefines <FD> UpDown();\n"
                + "#assert Up() sequals Up();\n"
                + "#assert Up() sequals <F> Jump();\n"
                + "#assert Up() sequals <FD> Up();\n";

        /// <summary>
        /// A and B interleave, so a run that takes a forever never does b. The []&lt;&gt; b verdict
        /// therefore depends on the fairness option given.
        /// </summary>
        const string Fairness = ""
                + "A() = a -> A();\n"
                + "B() = b -> B();\n"
                + "Sys() = A() ||| B();\n"
                + "#assert Sys() |= []<> b;\n";

        /// <summary>Assertion text to VALID (true) / NOT valid (false), read from an output file.</summary>
        internal static Dictionary<string, bool> Verdicts(string output)
        {
            var verdicts = new Dictionary<string, bool>();
            // Each match pairs an "Assertion:" line with the verdict line after it. Group 2 holds
            // either "is NOT valid" or the bracketed VALID form, so Contains("NOT") sets the flag.
            // A repeated assertion text keeps its last verdict, and text with no matches gives an
            // empty map.
            foreach (Match m in Regex.Matches(output, @"Assertion: (.*?)\r?\nVerification Result:\s*\r?\n\s*\*\*\*The Assertion (is NOT valid|\(.*\) is VALID)"))
                verdicts[m.Groups[1].Value.Trim()] = !m.Groups[2].Value.Contains("NOT");
            return verdicts;
        }

        [Fact]
        public void EveryAssertionFormGivesItsVerdictAndCounterexample()
        {
            var dir = ProcessRunner.Folder("all.csp", AllForms);
            var (code, output) = ProcessRunner.Run("OBLAVIK.Console.exe", "-v all.csp out.txt", dir);
            var text = File.ReadAllText(Path.Combine(dir, "out.txt"));
            Assert.Contains("OBLAVIK finished successfully.", output);
            // With -v the console shows traces. Here a then c is possible for Choice() but not for
            // Loop(), which must follow a with b.
            Assert.Contains("Counterexample: ***init -> a -> c", output);
            var v = Verdicts(text);
            var expected = new Dictionary<string, bool>
            {
                { "Inc() deadlockfree", false }, { "Loop() deadlockfree", true }, { "Sys() deadlockfree", false },
                { "Inc() reaches two", true }, { "Loop() |= []<> a", true }, { "Inc() |= [] low", true },
                { "Loop() refines Choice()", true }, { "Choice() refines Loop()", false },
                { "Loop() refines <F> Choice()", false }, { "AOnly() refines <F> Either()", true },
                { "AOnly() refines <FD> Either()", true }, { "Hidden() equals AOnly()", true },
                { "Hidden() equals <F> AOnly()", true }, { "Hidden() equals <FD> AOnly()", true },
                { "Choice() equals Loop()", false }, { "Up() drefines UpDown()", true },
                { "Jump() drefines UpDown()", false }, { "Up() drefines <F> UpDown()", false },
                { "Up() drefines <FD> UpDown()", false }, { "Up() dequals Up()", true },
                { "Up() dequals <F> Jump()", false }, { "Up() dequals <FD> Up()", true },
            };
            // This compares the whole map, so an assertion missing from the output, or an extra
            // one, fails the test just as a wrong verdict does.
            Assert.Equal(expected, v);
            // Two inc steps take x from 0 to 1 to 2. The guard x < 2 then blocks inc, x == 2
            // enables stop, and Stop deadlocks.
            Assert.Contains("Counterexample: ***init -> inc -> inc -> stop", text);
        }

        [Fact]
        public void FairnessAndReductionOptionsChangeTheSearch()
        {
            var dir = ProcessRunner.Folder("fair.csp", Fairness);
            ProcessRunner.Run("OBLAVIK.Console.exe", "fair.csp none.txt", dir);
            // The first run has no options, so a run of only a breaks []<> b. This run adds -p, -l
            // and -wf, and the file records those settings in the lines read below.
            ProcessRunner.Run("OBLAVIK.Console.exe", "-p -l -wf fair.csp weak.txt", dir);
            Assert.Contains("NOT valid", File.ReadAllText(Path.Combine(dir, "none.txt")));
            var weak = File.ReadAllText(Path.Combine(dir, "weak.txt"));
            Assert.Contains("is VALID", weak);
            Assert.Contains("partial order reduction: True", weak);
            Assert.Contains("parallel verification: True", weak);
        }

        [Fact]
        public void BatchModeRunsFilesAndBuiltInExamples()
        {
            // Folder takes name/content pairs. Each line of batch.txt is one job: a model file
            // after -f, or a built-in example with its arguments after -e.
            var dir = ProcessRunner.Folder("fair.csp", Fairness, "batch.txt", "-f fair.csp\n-e bc 17\n-e le 3 fair\n-e dp 2 nofair one think nolive\n");
            var (_, output) = ProcessRunner.Run("OBLAVIK.Console.exe", "-b batch.txt out.txt", dir);
            Assert.Contains("OBLAVIK finished successfully.", output);
            var text = File.ReadAllText(Path.Combine(dir, "out.txt"));
            // Each batch line is echoed into the output file after a star.
            Assert.Contains("*-e bc 17", text);
            var v = Verdicts(text);
            // Without a fairness option the batched fair.csp fails as it does alone. The other
            // keys are assertions of the built-in examples.
            Assert.False(v["Sys() |= []<> b"]);
            Assert.True(v["South() reaches goal"]);
            Assert.True(v["Election() reaches decided"]);
            Assert.True(v["Election() |= <> elected.2"]);
            Assert.False(v["College() deadlockfree"]);
        }

        [Fact]
        public void HelpVersionAndBadArguments()
        {
            Assert.Contains("usage: OBLAVIK.Concole [options] inputFile outputFile", ProcessRunner.Run("OBLAVIK.Console.exe", "-help").Output);
            Assert.StartsWith("usage:", ProcessRunner.Run("OBLAVIK.Console.exe", "-h").Output);
            Assert.Contains("Version ", ProcessRunner.Run("OBLAVIK.Console.exe", "-ver").Output);
            Assert.StartsWith("Invalid arguments.usage:", ProcessRunner.Run("OBLAVIK.Console.exe", "-x a.csp b.txt").Output);
            var dir = ProcessRunner.Folder("x.txt", "");
            Assert.StartsWith("Error occurred: ", ProcessRunner.Run("OBLAVIK.Console.exe", "missing.csp out.txt", dir).Output);
        }
    }
}
