/*
 * These tests write a small nesC application into a folder: two interfaces, two modules, and a
 * configuration that carries the assertions. They run ModuleHost.exe on it with the OBLAVIK.NC
 * facade, then check the exit code and the printed text. App lays out the default files and then
 * overwrites or adds files given as name and content pairs, so that each test can vary one part.
 * Host passes the test's switches, which open the model-checking window, run verification, open
 * the simulation, print the LaTeX export or click a toolbar button. The tests cover parsing, parse
 * errors, verification verdicts and counterexamples, the simulation, and the LaTeX export.
 */
using System.IO;
using Xunit;

namespace OBLAVIK.Tests
{
    /// <summary>The nesC module (OBLAVIK.NC) as the module host runs it on an application of its own.</summary>
    public class NCTests
    {
        const string Boot = "interface Boot {\n  event void booted();\n}\n";
        const string Toggle = "interface Toggle {\n  command void toggle(uint8_t n);\n  event void toggled(uint8_t n);\n}\n";

        // BlinkC asks LedC three times to toggle; LedC adds the argument to its state and answers from a task.
        const string BlinkC = "module BlinkC {\n  uses interface Boot;\n  uses interface Toggle;\n}\nimplementation {\n  uint8_t count = 0;\n"
            + "  event void Boot.booted() {\n    call Toggle.toggle(2);\n  }\n"
            + "  event void Toggle.toggled(uint8_t n) {\n    count = count + n;\n    if (count < 3) {\n      call Toggle.toggle(2);\n    }\n  }\n}\n";
        /// <summary>
        /// A toggle adds its argument to state, sets two when state equals 2, and posts the task
        /// done, which answers with toggled(1).
        /// </summary>
        const string LedC = "module LedC {\n  provides interface Toggle;\n}\nimplementation {\n  uint8_t state = 0;\n  bool two = false;\n  task void done();\n"
            + "  command void Toggle.toggle(uint8_t n) {\n    state = state + n;\n    two = state == 2;\n    post done();\n  }\n"
            + "  task void done() {\n    signal Toggle.toggled(1);\n  }\n}\n";
        /// <summary>
        /// MainC, which provides Boot, has no file among those that App writes. The assertions name
        /// translated identifiers, each made of a component prefix and a variable or event name.
        /// </summary>
        const string TopC = "configuration TopC {\n}\nimplementation {\n  components MainC, BlinkC, LedC;\n  BlinkC.Boot -> MainC.Boot;\n  BlinkC.Toggle -> LedC.Toggle;\n}\n"
            + "#assert System deadlockfree;\n#assert System reaches LedC_two;\n#assert System |= []<> LedC_Toggle_toggle_event_0;\n#assert System |= <> LedC_Toggle_toggle_event_0;\n";

        static (int ExitCode, string Output) Host(string dir, string switches)
        {
            // The assembly path is quoted so that the host receives it as one argument, followed
            // by the facade type name, the configuration file and the switches.
            return ProcessRunner.Run("ModuleHost.exe", "\"" + typeof(OBLAVIK.NC.ModuleFacade).Assembly.Location + "\" OBLAVIK.NC.ModuleFacade TopC.nc " + switches + " -x 0", dir);
        }

        static string App(params string[] replaced)
        {
            var dir = ProcessRunner.Folder("Boot.nc", Boot, "Toggle.nc", Toggle, "BlinkC.nc", BlinkC, "LedC.nc", LedC, "TopC.nc", TopC);
            // The arguments come in pairs of file name and content, so a name that App does not
            // already write, such as Blink2C.nc, adds a new file.
            for (int i = 0; i < replaced.Length; i += 2)
            {
                File.WriteAllText(Path.Combine(dir, replaced[i]), replaced[i + 1]);
            }
            return dir;
        }

        [Fact]
        public void ParseReadsTheComponentsAndInterfacesBesideTheConfiguration()
        {
            var (code, output) = Host(App(), "");
            Assert.Equal(0, code);
            // The processes are listed in translation order: the wiring channels first, then each
            // component's handlers and tasks, and System last.
            Assert.Contains("Parsed TopC.nc with OBLAVIK.NC: processes BlinkC_MainC_Boot_E, BlinkC_LedC_Toggle_C, BlinkC_LedC_Toggle_E, MainC_Boot_booted, "
                + "BlinkC_Boot_booted, BlinkC_Toggle_toggled, LedC_Toggle_toggle, LedC_done, System; assertions System() deadlockfree, System() reaches LedC_two, "
                + "System() |= []<> LedC_Toggle_toggle_event_0, System() |= <> LedC_Toggle_toggle_event_0", output);
        }

        [Fact]
        public void ParseReportsAMissingComponentFileAWrongWiringAndASyntaxErrorWithItsLine()
        {
            var dir = App();
            File.Delete(Path.Combine(dir, "LedC.nc"));
            var (code, output) = Host(dir, "-m");
            Assert.Equal(1, code);
            Assert.Contains("File for definition of component LedC.nc cannot be found!", output);
            // Since parsing failed, the -m switch must not open the model-checking window.
            Assert.DoesNotContain("model-checking window", output);

            (code, output) = Host(App("TopC.nc", TopC.Replace("BlinkC.Toggle -> LedC.Toggle;", "BlinkC.Toggle -> MainC.Boot;")), "");
            Assert.Equal(1, code);
            Assert.Contains("Parsing error at line 0, column 0: Falied in wiring components! MainC.Boot can not be wired to BlinkC.Toggle!", output);

            (code, output) = Host(App("LedC.nc", LedC.Replace("state = state + n;", "state = state + ;")), "");
            Assert.Equal(1, code);
            // The position points at the ninth line of LedC.nc, where the semicolon now directly
            // follows the plus sign.
            Assert.Contains("Parsing error at line 9, column 20: Invalid Symbol: ';'", output);
            Assert.Contains("In LedC.nc", output);
        }

        [Fact]
        public void AnEmptyModelGivesTheSharedDataLockBackForTheNextParse()
        {
            // An empty configuration parses to no processes and no assertions, and the Parse
            // button then parses it again.
            var (code, output) = Host(App("TopC.nc", ""), "-b Parse");
            Assert.Equal(0, code);
            Assert.Contains("Clicked the toolbar button Parse.\nParsed TopC.nc with OBLAVIK.NC: processes ; assertions", output.Replace("\r", ""));
            // The host prints this message when the shared data is still held, so its absence
            // shows that the empty parse released it.
            Assert.DoesNotContain("Please stop verification", output);
        }

        [Fact]
        public void TheModelCheckingWindowVerifiesEachAssertionOnTheTranslatedProcesses()
        {
            var (code, output) = Host(App(), "-m -v");
            Assert.Equal(0, code);
            // Three toggles of 2 (each answered with 1), then every handler waits for ever: a deadlock; LedC's state was 2 once.
            Assert.Contains("Verified System() deadlockfree: INVALID", output);
            // This is a prefix of the counterexample, starting with the boot event, followed by
            // the first toggle with argument 2 and LedC's handling of it.
            Assert.Contains("<init -> MainC_Boot_E.0 -> BlinkC_Boot_E.0 -> BlinkC_Toggle_C!0.2 -> BlinkC_Toggle_C?0.2 -> LedC_Toggle_C!0.2 -> LedC_Toggle_C?0.2 -> LedC_Toggle_toggle_event_1 -> LedC_Toggle_toggle_event_0 -> LedC_T!0", output);
            Assert.Contains("Verified System() reaches LedC_two: VALID", output);
            // Toggling stops after the third answer, so the toggle event cannot happen infinitely
            // often, even though it happens at least once.
            Assert.Contains("Verified System() |= []<> LedC_Toggle_toggle_event_0: INVALID", output);
            Assert.Contains("Verified System() |= <> LedC_Toggle_toggle_event_0: VALID", output);
        }

        [Fact]
        public void TheSimulationWindowOpensOnTheApplication()
        {
            var (code, output) = Host(App(), "-s");
            Assert.Equal(0, code);
            Assert.Contains("Opened the simulation window.", output);
        }

        [Fact]
        public void TheLaTeXExportPrintsTheTranslatedApplication()
        {
            var (code, output) = Host(App(), "-l");
            Assert.Equal(0, code);
            // Each variable, channel and process name is prefixed with its component's name, and a
            // task becomes a process that reads its queue channel and then signals through the
            // interface channel.
            Assert.Contains("\\textbf{var} LedC\\_state = 0;\\\\", output);
            Assert.Contains("\\textbf{channel} LedC\\_T 1;\\\\", output);
            Assert.Contains("\\textit{LedC\\_done} $\\widehat{=}$ LedC\\_T?0-$>$LedC\\_Toggle\\_E!0.1-$>$LedC\\_done();\\\\", output);

            // A variable declared without a value and assigned at component level keeps its declared type.
            (code, output) = Host(App("LedC.nc", LedC.Replace("bool two = false;", "bool two;\n  two = true;")), "-l");
            Assert.Equal(0, code);
            // The value assigned at component level appears as the variable's initial value.
            Assert.Contains("\\textbf{var} LedC\\_two = true;\\\\", output);
        }

        [Fact]
        public void RefinementAssertionsNameTheirSpecificationProcess()
        {
            // Cutting TopC at its first '#' keeps the configuration and drops its own assertions.
            var top = TopC.Substring(0, TopC.IndexOf('#')) + "#assert System refines System;\n#assert System refines <T> System;\n#assert System refines <F> LedC_done;\n";
            var (code, output) = Host(App("TopC.nc", top), "-m -v");
            Assert.Equal(0, code);
            // Every process refines itself, by default and under trace refinement alike.
            Assert.Contains("Verified System() refines System(): VALID", output);
            Assert.Contains("Verified System() refines<T> System(): VALID", output);
            // LedC_done starts by reading its task queue, the application by the boot event.
            Assert.Contains("Verified System() refines <F> LedC_done(): INVALID", output);
            // The counterexample stops at the boot event, which LedC_done cannot perform.
            Assert.Contains("<init -> MainC_Boot_E.0>", output);
        }

        [Fact]
        public void TwoComponentsWiredToOneProvidedInterfaceShareItsChannels()
        {
            // Blink2C is a renamed copy of BlinkC, wired to the same Boot and Toggle providers as
            // BlinkC.
            var top = TopC.Replace("BlinkC, LedC;", "BlinkC, Blink2C, LedC;").Replace("BlinkC.Toggle -> LedC.Toggle;", "BlinkC.Toggle -> LedC.Toggle;\n  Blink2C.Boot -> MainC.Boot;\n  Blink2C.Toggle -> LedC.Toggle;");
            var (code, output) = Host(App("Blink2C.nc", BlinkC.Replace("BlinkC", "Blink2C"), "TopC.nc", top.Substring(0, top.IndexOf('#')) + "#assert System reaches LedC_two;\n"), "-m -v");
            Assert.Equal(0, code);
            // Each user of LedC.Toggle gets its own command and event channels, named with the
            // user's prefix.
            Assert.Contains("BlinkC_LedC_Toggle_E, Blink2C_MainC_Boot_E, Blink2C_LedC_Toggle_C, Blink2C_LedC_Toggle_E,", output);
            Assert.Contains("Verified System() reaches LedC_two: VALID", output);
        }

        [Fact]
        public void ForLoopsRunTheirPostStatementsAfterEachPassAndNestWithinEachOther()
        {
            // Two nested loops of two passes each raise total to 4. If either loop skipped its
            // post statement or the loops did not nest properly, total would end at a different
            // value.
            const string LoopC = "module BlinkC {\n  uses interface Boot;\n  uses interface Toggle;\n}\nimplementation {\n  uint8_t total = 0;\n  bool four = false;\n  bool two = false;\n"
                + "  event void Boot.booted() {\n    uint8_t i = 0;\n    uint8_t j = 0;\n"
                + "    for (i = 0; i < 2; i = i + 1) {\n      for (j = 0; j < 2; j = j + 1) {\n        total = total + 1;\n      }\n    }\n"
                + "    four = total == 4;\n    two = total == 2;\n  }\n  event void Toggle.toggled(uint8_t n) {\n  }\n}\n";
            var top = TopC.Substring(0, TopC.IndexOf('#')) + "#assert System reaches BlinkC_four;\n#assert System reaches BlinkC_two;\n";
            var (code, output) = Host(App("BlinkC.nc", LoopC, "TopC.nc", top), "-m -v");
            Assert.Equal(0, code);
            Assert.Contains("Verified System() reaches BlinkC_four: VALID", output);
            // two is set only once both loops have finished, so total equals 2 only if the loops
            // ran fewer passes than they should.
            Assert.Contains("Verified System() reaches BlinkC_two: INVALID", output);
        }
    }
}
