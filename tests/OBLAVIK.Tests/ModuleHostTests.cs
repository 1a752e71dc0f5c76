/*
 * Starts ModuleHost.exe with the assembly path and full type name of TinyFacade, a model file and
 * switches, and checks the host's printed report of what it parsed, verified, simulated and
 * clicked. TinyFacade hands the host a TinySpecification built from the file text. That parser
 * turns "name = events" lines into event lists and "#assert name" lines into deadlock assertions.
 * Each TinyConfiguration stands one step further along a list, so the deadlock search stops at the
 * last event and reports the list as its trace.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using OBLAVIK.Common;
using OBLAVIK.Common.Classes.Assertion;
using OBLAVIK.Common.Classes.LTS;
using OBLAVIK.Common.Classes.ModuleInterface;
using OBLAVIK.Common.GUI;
using Xunit;

namespace OBLAVIK.Tests
{
    public class ModuleHostTests
    {
        // A line "P = a b c" is a process doing a, b and c and then stopping; "#assert P deadlockfree" asks for no deadlock.
        const string Model = "P = a b c\nQ = \n#assert P deadlockfree\n";

        [Fact]
        public void TheHostParsesThroughTheFacadeAndVerifiesAnAssertionInTheModelCheckingWindow()
        {
            var dir = ProcessRunner.Folder("m.txt", Model);
            // The assembly path is quoted so that a path with spaces stays one argument; m.txt is
            // named relative to dir, the folder the run is given.
            var (code, output) = ProcessRunner.Run("ModuleHost.exe", "\"" + typeof(TinyFacade).Assembly.Location + "\" " + typeof(TinyFacade).FullName + " m.txt -m -v -s -x 0", dir);
            Assert.Equal(0, code);
            Assert.Contains("Parsed m.txt with Tiny Module: processes P, Q; assertions P deadlockfree", output);
            Assert.Contains("Opened the model-checking window: Verification - m.txt", output);
            // INVALID because the configuration after c has no move; the trace lists the Event of
            // each configuration, starting from "init".
            Assert.Contains("Verified P deadlockfree: INVALID", output);
            Assert.Contains("<init -> a -> b -> c>", output);
            Assert.Contains("Opened the simulation window.", output);
        }

        [Fact]
        public void TheHostClicksAnExampleItemAToolbarButtonAndATemplateAsTheUserWould()
        {
            var facade = "\"" + typeof(TinyFacade).Assembly.Location + "\" " + typeof(TinyFacade).FullName;
            // Chain=3 sets the example form's number, so the model shown is "P = e e e" with its
            // assertion, hence the three e events in the trace.
            var (code, output) = ProcessRunner.Run("ModuleHost.exe", facade + " new.txt -e Chain=3 -m -v -b Count -l -x 0", ProcessRunner.Folder());
            Assert.Equal(0, code);
            Assert.Contains("Window \"Example: Sliding Game\"", output);
            Assert.Contains("Parsed new.txt with Tiny Module: processes P; assertions P deadlockfree", output);
            Assert.Contains("<init -> e -> e -> e>", output);
            // The count window follows the question, so the question was answered Yes.
            Assert.Contains("Window \"Tiny\":" + Environment.NewLine + "Count the processes?", output);
            Assert.Contains("Window \"Count\":" + Environment.NewLine + "1 processes", output);
            Assert.Contains("\\begin{tiny}P\\end{tiny}", output);

            (code, output) = ProcessRunner.Run("ModuleHost.exe", facade + " new.txt -t Pair -b Sum -x 0", ProcessRunner.Folder());
            // The run ends with 2 and reports that no Sum button exists; the template model "P = a
            // b" has no #assert line, so the assertion list is empty.
            Assert.Equal(2, code);
            Assert.Contains("Template Tiny / Pair: two events", output);
            Assert.Contains("Parsed new.txt with Tiny Module: processes P; assertions ", output);
            Assert.Contains("The module offers no toolbar button Sum.", output);
        }

        [Fact]
        public void TheHostReportsAParsingError()
        {
            var dir = ProcessRunner.Folder("m.txt", "P a b\n");
            var (code, output) = ProcessRunner.Run("ModuleHost.exe", "\"" + typeof(TinyFacade).Assembly.Location + "\" " + typeof(TinyFacade).FullName + " m.txt -m -x 0", dir);
            Assert.Equal(1, code);
            Assert.Contains("Parsing error at line 1, column 0: '=' expected", output);
            Assert.DoesNotContain("model-checking window", output);
        }
    }

    /// <summary>A facade of the newer kind: it only says how to build its specification.</summary>
    public class TinyFacade : ModuleFacadeBase
    {
        public override string ModuleName
        {
            get { return "Tiny Module"; }
        }

        /// <summary>
        /// Builds the specification from the text alone; options and filePath are not used.
        /// </summary>
        protected override SpecificationBase InstanciateSpecification(string text, string options, string filePath)
        {
            return new TinySpecification(text);
        }

        // The user's other clicks: a toolbar button that asks first, an example with one number, a template, the LaTeX export.
        public override void ToolbarInitialize(ToolStrip toolStrip, Toolbar_Button_Click_Delegate clickMethod)
        {
            // Text and Tag are both Count, the name that -b Count clicks in the tests.
            toolStrip.Items.Add(new ToolStripButton("Count", null, new EventHandler(clickMethod)) { Tag = "Count" });
        }

        public override void PerformButtonClick(string tabName, string button)
        {
            // On No nothing opens; on Yes the count is of the processes in the facade's current
            // Specification.
            if (MessageBox.Show("Count the processes?", "Tiny", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                var window = new DataStoreWindow { Text = "Count" };
                window.TextBox.Text = Specification.GetProcessNames().Count + " processes";
                window.Show();
            }
        }

        public override void ExampleMenualToolbarInitialize(ToolStripMenuItem ExampleMenu)
        {
            var tiny = new ToolStripMenuItem("Tiny Examples");
            ExampleMenu.DropDownItems.Add(tiny);
            // Repeat adds " e" once per number, so a form number of 3 gives "P = e e e"; a number
            // of 0 gives "P =", a process with no events.
            tiny.DropDownItems.Add("Chain", null, delegate
            {
                var form = new ExampleForm(OBLAVIKExample.SlidingGame);
                if (form.ShowDialog() == DialogResult.OK)
                {
                    ShowModel("P =" + string.Concat(System.Linq.Enumerable.Repeat(" e", form.Number)) + "\n#assert P deadlockfree", ModuleName);
                }
            });
        }

        public override List<string> GetTemplateTypes()
        {
            return new List<string> { "Tiny" };
        }

        public override SortedList<string, string> GetTemplateNames(string type)
        {
            return new SortedList<string, string> { { "Pair", "two events" } };
        }

        public override string GetTemplateModel(string templateName)
        {
            return "P = a b\n";
        }

        /// <summary>
        /// Process names are joined with commas; the one-process example gives
        /// \begin{tiny}P\end{tiny}.
        /// </summary>
        public override string PrintLaTexString()
        {
            return "\\begin{tiny}" + string.Join(",", Specification.GetProcessNames()) + "\\end{tiny}";
        }
    }

    public class TinySpecification : SpecificationBase
    {
        /// <summary>
        /// Each process name maps to its events in order; a name without events maps to an empty
        /// array.
        /// </summary>
        private readonly Dictionary<string, string[]> Processes = new Dictionary<string, string[]>();

        public TinySpecification(string text) : base(text, null)
        {
            // Dropping \r first keeps Windows line ends out of the last word of a line.
            string[] lines = text.Replace("\r", "").Split('\n');
            for (int i = 0; i < lines.Length; i++)
            {
                string[] words = lines[i].Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                if (words.Length == 0)
                {
                    continue;
                }
                if (words[0] == "#assert")
                {
                    // Only the word after #assert is read; the key, such as "P deadlockfree", is
                    // the text the host prints for the assertion.
                    AssertionDatabase.Add(words[1] + " deadlockfree", new TinyDeadlockAssertion(words[1]));
                }
                else if (words.Length > 1 && words[1] == "=")
                {
                    // Skipping two words drops the name and "="; "Q =" yields no events, and a
                    // second definition of the same name throws from Dictionary.Add.
                    Processes.Add(words[0], System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Skip(words, 2)));
                }
                else
                {
                    // Any other non-empty line is an error; the line number is one-based and the
                    // column is always 0.
                    throw new ParsingException("'=' expected", i + 1, 0, lines[i]);
                }
            }
        }

        public override List<string> GetProcessNames()
        {
            return new List<string>(Processes.Keys);
        }

        public override ConfigurationBase SimulationInitialization(string startingProcess)
        {
            // A run starts with no event taken; a name not in Processes throws
            // KeyNotFoundException.
            return new TinyConfiguration(Processes[startingProcess], 0);
        }

        public override void AssertionInitialization(AssertionBase assertion)
        {
            // The cast holds for the only assertion kind this specification adds.
            assertion.InitialStep = SimulationInitialization(((TinyDeadlockAssertion)assertion).Process);
        }
    }

    public class TinyConfiguration : ConfigurationBase
    {
        private readonly string[] Events;
        /// <summary>
        /// Count of events taken so far, from 0 to Events.Length.
        /// </summary>
        private readonly int Done;

        public TinyConfiguration(string[] events, int done)
        {
            Events = events;
            Done = done;
            // Event names the step that led here, with "init" at the start; the traces in the
            // tests show these names.
            Event = done == 0 ? "init" : events[done - 1];
        }

        public override IEnumerable<ConfigurationBase> MakeOneMove()
        {
            // Yields one successor while events remain and none after the last, which is the
            // deadlock the search finds; for an empty list the start itself has no move.
            if (Done < Events.Length)
            {
                yield return new TinyConfiguration(Events, Done + 1);
            }
        }

        public override string GetID()
        {
            // The count alone tells apart the configurations of one run, since each run follows a
            // single event list.
            return Done.ToString();
        }
    }

    /// <summary>Deadlock freedom of one process, checked by the common deadlock search.</summary>
    public class TinyDeadlockAssertion : AssertionDeadLock
    {
        /// <summary>
        /// Names the process that the deadlock search starts from, through StartingProcess and
        /// AssertionInitialization.
        /// </summary>
        public readonly string Process;

        public TinyDeadlockAssertion(string process)
        {
            Process = process;
        }

        public override string StartingProcess
        {
            get { return Process; }
        }
    }
}
