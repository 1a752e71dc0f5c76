// ModuleHost: a short example standing in for the GUI host that loads the module facades (that
// program is not in the repository). It does the host's part and no more: given a module's
// facade class (assembly path + type name) and a model file, it creates the facade, adds the
// facade's toolbar buttons and examples menu, calls its parse, and opens its model-checking and
// simulation windows on request.
//
//   ModuleHost.exe <facade assembly> <facade type> <model file> [-o options] [-m] [-v] [-s] [-x seconds]
//     -o options  module options passed to the parse (default none)
//     -m          open the model-checking window after the parse
//     -v          with -m: verify every assertion in that window and print each result
//     -s          open the simulation window after the parse
//     -x seconds  close the host after that many seconds (unattended runs)
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using OBLAVIK.Common;
using OBLAVIK.Common.Classes.ModuleInterface;
using OBLAVIK.Common.GUI;

namespace ModuleHost
{
    public static class Program
    {
        [STAThread]
        public static int Main(string[] args)
        {
            if (args.Length < 3)
            {
                Console.WriteLine("Usage: ModuleHost.exe <facade assembly> <facade type> <model file> [-o options] [-m] [-v] [-s] [-x seconds]");
                return 2;
            }

            string options = "";
            bool modelChecking = false, verify = false, simulation = false;
            int closeAfter = -1;
            for (int i = 3; i < args.Length; i++)
            {
                switch (args[i])
                {
                    case "-o": options = args[++i]; break;
                    case "-m": modelChecking = true; break;
                    case "-v": verify = true; break;
                    case "-s": simulation = true; break;
                    case "-x": closeAfter = int.Parse(args[++i]); break;
                    default:
                        Console.WriteLine("Unknown switch: " + args[i]);
                        return 2;
                }
            }

            ModuleFacadeBase facade = (ModuleFacadeBase)Activator.CreateInstance(Assembly.LoadFrom(args[0]).GetType(args[1], true));
            Application.EnableVisualStyles();
            HostForm host = new HostForm(facade, args[2], options);
            host.Shown += delegate
            {
                // Started first, so that a message box left open by the module does not keep the host running.
                if (closeAfter >= 0)
                {
                    Timer timer = new Timer();
                    timer.Interval = Math.Max(1, closeAfter * 1000);
                    timer.Tick += delegate
                    {
                        if (!host.Verifying)
                        {
                            Environment.Exit(host.ExitCode);
                        }
                    };
                    timer.Start();
                }
                bool parsed = host.Parse();
                if (parsed && modelChecking)
                {
                    host.OpenModelChecking(verify);
                }
                if (parsed && simulation)
                {
                    host.OpenSimulation();
                }
            };
            Application.Run(host);
            return host.ExitCode;
        }
    }

    /// <summary>The host's main window: the model text, the host's and the module's toolbar buttons, and the Examples menu.</summary>
    public class HostForm : Form
    {
        private readonly ModuleFacadeBase Facade;
        private readonly TextBox Editor = new TextBox();
        private readonly ToolStripStatusLabel Status = new ToolStripStatusLabel();
        private readonly string Options;
        private string FileName;

        public int ExitCode;

        /// <summary>Whether the host is waiting for a verification it started (-v).</summary>
        public bool Verifying;

        public HostForm(ModuleFacadeBase facade, string fileName, string options)
        {
            Facade = facade;
            Options = options;
            FileName = Path.GetFullPath(fileName);
            Text = "ModuleHost - " + Facade.ModuleName + " - " + Path.GetFileName(FileName);
            ClientSize = new System.Drawing.Size(700, 480);

            Editor.Multiline = true;
            Editor.ScrollBars = ScrollBars.Both;
            Editor.WordWrap = false;
            Editor.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericMonospace, 9F);
            Editor.Dock = DockStyle.Fill;
            Editor.Text = File.ReadAllText(FileName);
            Controls.Add(Editor);

            ToolStrip toolStrip = new ToolStrip();
            toolStrip.Items.Add(new ToolStripButton("Parse", null, delegate { Parse(); }));
            toolStrip.Items.Add(new ToolStripButton("Verification", null, delegate { if (Parse()) OpenModelChecking(false); }));
            toolStrip.Items.Add(new ToolStripButton("Simulation", null, delegate { if (Parse()) OpenSimulation(); }));
            toolStrip.Items.Add(new ToolStripSeparator());
            Facade.ToolbarInitialize(toolStrip, ModuleButton_Click);
            Controls.Add(toolStrip);

            MenuStrip menu = new MenuStrip();
            ToolStripMenuItem examples = new ToolStripMenuItem("Examples");
            Facade.ExampleMenualToolbarInitialize(examples);
            menu.Items.Add(examples);
            Controls.Add(menu);
            MainMenuStrip = menu;

            StatusStrip statusStrip = new StatusStrip();
            statusStrip.Items.Add(Status);
            Controls.Add(statusStrip);

            // A model generated by the module (e.g. from its Examples menu) replaces the text.
            Facade.ModelShown += delegate (string model, string moduleName)
            {
                Editor.Text = model;
                Text = "ModuleHost - " + moduleName + " - generated model";
                Report("Opened a generated " + moduleName + " model");
            };
        }

        private string TabName
        {
            get { return Path.GetFileName(FileName); }
        }

        private void Report(string message)
        {
            Status.Text = message;
            Console.WriteLine(message);
        }

        /// <summary>Parses the text through the facade; a module with the older API parses with two arguments.</summary>
        public bool Parse()
        {
            try
            {
                object spec = Facade.ParseSpecification(Editor.Text, Options, FileName);
                if (spec == null)
                {
                    spec = Facade.ParseSpecification(Editor.Text, Options);
                }
                if (spec == null)
                {
                    Report("The module did not parse the model.");
                    ExitCode = 1;
                    return false;
                }

                SpecificationBase specification = spec as SpecificationBase;
                Report("Parsed " + TabName + " with " + Facade.ModuleName
                    + (specification == null ? "" : ": processes " + string.Join(", ", specification.GetProcessNames())
                    + "; assertions " + string.Join(", ", specification.AssertionDatabase.Keys)));
                return true;
            }
            catch (ParsingException ex)
            {
                Report("Parsing error: " + ex.Message);
                ExitCode = 1;
                return false;
            }
        }

        /// <summary>Opens the facade's model-checking window; with verify, checks each assertion in it and prints the result.</summary>
        public void OpenModelChecking(bool verify)
        {
            Facade.ShowModelCheckingWindow(TabName);
            ModelCheckingForm form = ModelCheckingForm.ModelCheckingFormInstance;
            Report(form == null ? "No model-checking window opened." : "Opened the model-checking window: " + form.Text);
            if (form == null || !verify)
            {
                return;
            }

            ListView assertions = (ListView)form.Controls.Find("ListView_Assertions", true)[0];
            Button verifyButton = (Button)form.Controls.Find("Button_Verify", true)[0];
            TextBox output = (TextBox)form.Controls.Find("TextBox_Output", true)[0];
            foreach (ListViewItem item in assertions.Items)
            {
                assertions.SelectedItems.Clear();
                item.Selected = true;
                Verifying = true;
                verifyButton.PerformClick();
                // The window verifies in the background and enables its button again when done.
                while (!verifyButton.Enabled)
                {
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(10);
                }
                Verifying = false;
                Report("Verified " + item.SubItems[2].Text + ": " + item.SubItems[0].Text);
                Console.WriteLine(output.Text);
            }
        }

        /// <summary>Opens the facade's simulation window.</summary>
        public void OpenSimulation()
        {
            int before = Application.OpenForms.Count;
            Facade.ShowSimulationWindow(TabName);
            Report(Application.OpenForms.Count > before ? "Opened the simulation window." : "No simulation window opened.");
        }

        private void ModuleButton_Click(object sender, EventArgs e)
        {
            Facade.PerformButtonClick(TabName, (string)((ToolStripItem)sender).Tag);
        }
    }
}
