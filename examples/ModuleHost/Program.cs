// ModuleHost: a short example standing in for the GUI host that loads the module facades (that
// program is not in the repository). It does the host's part and no more: given a module's
// facade class (assembly path + type name) and a model file, it creates the facade, adds the
// facade's toolbar buttons and examples menu, calls its parse, and opens its model-checking and
// simulation windows on request.
//
//   ModuleHost.exe <facade assembly> <facade type> <model file> [-o options] [-e item[=n1,n2,...]] [-t template]
//                  [-p [option=value,...]] [-m] [-v] [-s] [-b button] [-l] [-x seconds]
//     -o options  module options passed to the parse (default none)
//     -e item     before the parse: click the Examples menu item with that text, fill the example
//                 dialog's numbers with n1, n2, ... (if given) and press its OK
//     -t template print the module's templates, and put the named template's model in the editor
//     -p options  before the parse: show the module's option panel, set the named options (the controls'
//                 names) to the values given, print the options and press OK
//     -m          open the model-checking window after the parse
//     -v          with -m: verify every assertion in that window and print each result (a dialog that
//                 the window raises before a verification is printed and accepted)
//     -s          open the simulation window after the parse
//     -b button   after the parse: click the module's toolbar button with that text, answer Yes/OK to
//                 a question box it raises, and print each window it opens
//     -l          print the module's LaTeX export of the parsed model
//     -x seconds  close the host after that many seconds (unattended runs)
// Like the GUI program, the host reads the module's configuration when it loads the facade and writes
// it when it closes.
using System;
using System.Collections.Generic;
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
                Console.WriteLine("Usage: ModuleHost.exe <facade assembly> <facade type> <model file> [-o options] [-e item[=n1,n2,...]] [-t template] [-p [option=value,...]] [-m] [-v] [-s] [-b button] [-l] [-x seconds]");
                return 2;
            }

            string options = "", example = null, template = null, button = null, optionValues = null;
            bool modelChecking = false, verify = false, simulation = false, latex = false;
            int closeAfter = -1;
            for (int i = 3; i < args.Length; i++)
            {
                switch (args[i])
                {
                    case "-o": options = args[++i]; break;
                    case "-m": modelChecking = true; break;
                    case "-v": verify = true; break;
                    case "-s": simulation = true; break;
                    case "-e": example = args[++i]; break;
                    case "-t": template = args[++i]; break;
                    case "-p": optionValues = i + 1 < args.Length && !args[i + 1].StartsWith("-") ? args[++i] : ""; break;
                    case "-b": button = args[++i]; break;
                    case "-l": latex = true; break;
                    case "-x": closeAfter = int.Parse(args[++i]); break;
                    default:
                        Console.WriteLine("Unknown switch: " + args[i]);
                        return 2;
                }
            }

            ModuleFacadeBase facade = (ModuleFacadeBase)Activator.CreateInstance(Assembly.LoadFrom(args[0]).GetType(args[1], true));
            facade.ReadConfiguration();
            AppDomain.CurrentDomain.ProcessExit += delegate { facade.WriteConfiguration(); };
            Application.EnableVisualStyles();
            HostForm host = new HostForm(facade, args[2], options, example != null || template != null);
            host.Shown += delegate
            {
                // Started first, so that a message box left open by the module does not keep the host running.
                if (closeAfter >= 0)
                {
                    Timer timer = new Timer();
                    timer.Interval = Math.Max(1, closeAfter * 1000);
                    timer.Tick += delegate
                    {
                        if (!host.Busy)
                        {
                            Environment.Exit(host.ExitCode);
                        }
                    };
                    timer.Start();
                }
                if ((optionValues != null && !host.ShowOptions(optionValues)) || (example != null && !host.ClickExample(example)) || (template != null && !host.ShowTemplates(template)))
                {
                    Environment.Exit(host.ExitCode);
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
                if (parsed && button != null && !host.ClickButton(button))
                {
                    Environment.Exit(host.ExitCode);
                }
                if (parsed && latex)
                {
                    Console.WriteLine(facade.PrintLaTexString());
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
        private readonly ToolStrip ToolStrip = new ToolStrip();
        private readonly ToolStripMenuItem Examples = new ToolStripMenuItem("Examples");
        private readonly ToolStripStatusLabel Status = new ToolStripStatusLabel();
        private readonly string Options;
        private string FileName;

        public int ExitCode;

        /// <summary>Whether the host is waiting for a verification (-v) or a dialog (-e, -b) that it started.</summary>
        public bool Busy;

        /// <param name="generated">whether the model comes from the module (-e, -t), so that the file may not exist yet</param>
        public HostForm(ModuleFacadeBase facade, string fileName, string options, bool generated)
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
            Editor.Text = generated && !File.Exists(FileName) ? "" : File.ReadAllText(FileName);
            Controls.Add(Editor);

            ToolStrip toolStrip = ToolStrip;
            toolStrip.Items.Add(new ToolStripButton("Parse", null, delegate { Parse(); }));
            toolStrip.Items.Add(new ToolStripButton("Verification", null, delegate { if (Parse()) OpenModelChecking(false); }));
            toolStrip.Items.Add(new ToolStripButton("Simulation", null, delegate { if (Parse()) OpenSimulation(); }));
            toolStrip.Items.Add(new ToolStripSeparator());
            Facade.ToolbarInitialize(toolStrip, ModuleButton_Click);
            Controls.Add(toolStrip);

            MenuStrip menu = new MenuStrip();
            ToolStripMenuItem examples = Examples;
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
                Report("Parsing error at line " + ex.Line + ", column " + ex.CharPositionInLine + ": " + ex.Message);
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
                WhileOpen(verifyButton.PerformClick, Accept);
                Busy = true;
                // The window verifies in the background and enables its button again when done.
                while (!verifyButton.Enabled)
                {
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(10);
                }
                Busy = false;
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

        /// <summary>Clicks the module's toolbar button with that text (-b) and prints the windows the click opens.</summary>
        public bool ClickButton(string text)
        {
            ToolStripItem button = Find(ToolStrip.Items, text);
            if (button == null)
            {
                return Missing("toolbar button", text);
            }
            Report("Clicked the toolbar button " + text + ".");
            WhileOpen(button.PerformClick, delegate (Form dialog)
            {
                PrintWindow(dialog);
                // A user who accepts answers a question box with Yes, a message with OK.
                foreach (Control control in dialog.Controls)
                {
                    string answer = control.Text.Replace("&", "");
                    if (control is Button && (answer == "Yes" || answer == "OK"))
                    {
                        ((Button)control).PerformClick();
                        return;
                    }
                }
                dialog.Close();
            });
            return true;
        }

        /// <summary>Clicks the Examples menu item "text[=n1,n2,...]" (-e): fills the example dialog's numbers and presses its OK.</summary>
        public bool ClickExample(string item)
        {
            string[] parts = item.Split(new char[] { '=' }, 2);
            ToolStripItem menuItem = Find(Examples.DropDownItems, parts[0]);
            if (menuItem == null)
            {
                return Missing("Examples menu item", parts[0]);
            }
            Report("Clicked the Examples menu item " + parts[0] + ".");
            WhileOpen(menuItem.PerformClick, delegate (Form dialog)
            {
                if (dialog is ExampleForm && parts.Length > 1)
                {
                    string[] values = parts[1].Split(',');
                    int next = 0;
                    foreach (Control control in dialog.Controls)
                    {
                        if (control is NumericUpDown && control.Visible && next < values.Length)
                        {
                            ((NumericUpDown)control).Value = decimal.Parse(values[next++]);
                        }
                    }
                }
                PrintWindow(dialog);
                if (dialog.AcceptButton != null)
                {
                    dialog.AcceptButton.PerformClick();
                }
                else
                {
                    dialog.Close();
                }
            });
            return true;
        }

        /// <summary>A dialog raised before a verification: printed and accepted (its accept button, else Yes/OK).</summary>
        private static void Accept(Form dialog)
        {
            PrintWindow(dialog);
            if (dialog.AcceptButton != null)
            {
                dialog.AcceptButton.PerformClick();
                return;
            }
            foreach (Control control in dialog.Controls)
            {
                string answer = control.Text.Replace("&", "");
                if (control is Button && (answer == "Yes" || answer == "OK"))
                {
                    ((Button)control).PerformClick();
                    return;
                }
            }
            dialog.Close();
        }

        /// <summary>
        /// Shows the module's option panel (-p) in an options dialog, sets the options "name=value,..."
        /// (the panel's controls by name: a check box, a number or a text), prints them and presses OK.
        /// </summary>
        public bool ShowOptions(string values)
        {
            Control panel = Facade.GetOptionPanel() as Control;
            if (panel == null)
            {
                return Missing("option panel", "");
            }
            Form dialog = new Form();
            dialog.Text = "Options - " + Facade.ModuleName;
            dialog.ClientSize = new System.Drawing.Size(panel.Width, panel.Height + 40);
            Button ok = new Button();
            ok.Text = "OK";
            ok.DialogResult = DialogResult.OK;
            ok.Location = new System.Drawing.Point(panel.Width - 90, panel.Height + 8);
            dialog.Controls.Add(panel);
            dialog.Controls.Add(ok);
            dialog.AcceptButton = ok;
            bool known = true;
            WhileOpen(delegate { dialog.ShowDialog(this); }, delegate (Form form)
            {
                foreach (string assignment in values.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
                {
                    string[] pair = assignment.Split(new char[] { '=' }, 2);
                    Control[] found = panel.Controls.Find(pair[0], true);
                    if (found.Length == 0 || pair.Length < 2)
                    {
                        known = false;
                        Report("The option panel has no option " + pair[0] + ".");
                        continue;
                    }
                    if (found[0] is CheckBox)
                    {
                        ((CheckBox)found[0]).Checked = bool.Parse(pair[1]);
                    }
                    else if (found[0] is NumericUpDown)
                    {
                        ((NumericUpDown)found[0]).Value = decimal.Parse(pair[1], System.Globalization.CultureInfo.InvariantCulture);
                    }
                    else
                    {
                        found[0].Text = pair[1];
                    }
                }
                Console.WriteLine("Window \"" + form.Text + "\":");
                foreach (Control control in panel.Controls)
                {
                    if (control.Name.Length > 0)
                    {
                        Console.WriteLine(control.Name + " = " + (control is CheckBox ? ((CheckBox)control).Checked.ToString() : control is NumericUpDown ? ((NumericUpDown)control).Value.ToString() : control.Text));
                    }
                }
                ok.PerformClick();
            });
            if (!known)
            {
                ExitCode = 2;
            }
            return known;
        }

        /// <summary>Prints the module's template types and names (-t), and puts the named template's model in the editor.</summary>
        public bool ShowTemplates(string name)
        {
            bool found = false;
            foreach (string type in Facade.GetTemplateTypes())
            {
                foreach (KeyValuePair<string, string> template in Facade.GetTemplateNames(type))
                {
                    Console.WriteLine("Template " + type + " / " + template.Key + ": " + template.Value);
                    found |= template.Key == name;
                }
            }
            if (!found)
            {
                return Missing("template", name);
            }
            Editor.Text = Facade.GetTemplateModel(name);
            Report("Opened the template " + name + ".");
            return true;
        }

        private bool Missing(string what, string text)
        {
            Report("The module offers no " + what + " " + text + ".");
            ExitCode = 2;
            return false;
        }

        private static ToolStripItem Find(ToolStripItemCollection items, string text)
        {
            foreach (ToolStripItem item in items)
            {
                if (item.Text == text)
                {
                    return item;
                }
                ToolStripDropDownItem menu = item as ToolStripDropDownItem;
                ToolStripItem found = menu == null ? null : Find(menu.DropDownItems, text);
                if (found != null)
                {
                    return found;
                }
            }
            return null;
        }

        /// <summary>Runs a click; a dialog that it opens (modal, so the click waits for it) is handed to answer; windows left open are printed.</summary>
        private void WhileOpen(Action click, Action<Form> answer)
        {
            List<Form> before = OpenForms();
            Timer timer = new Timer();
            timer.Interval = 100;
            timer.Tick += delegate
            {
                foreach (Form form in OpenForms())
                {
                    if (form.Modal && !before.Contains(form))
                    {
                        before.Add(form);
                        answer(form);
                    }
                }
            };
            timer.Start();
            Busy = true;
            click();
            Busy = false;
            timer.Stop();
            foreach (Form form in OpenForms())
            {
                if (!before.Contains(form))
                {
                    PrintWindow(form);
                }
            }
        }

        private static List<Form> OpenForms()
        {
            List<Form> forms = new List<Form>();
            foreach (Form form in Application.OpenForms)
            {
                forms.Add(form);
            }
            return forms;
        }

        /// <summary>Prints a window's title and the text it shows.</summary>
        private static void PrintWindow(Form form)
        {
            List<string> texts = new List<string>();
            // A message box draws its text itself (under Mono it keeps it in a field).
            FieldInfo message = form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
            if (message != null)
            {
                texts.Add((string)message.GetValue(form));
            }
            CollectTexts(form.Controls, texts);
            Console.WriteLine("Window \"" + form.Text + "\":" + Environment.NewLine + string.Join(Environment.NewLine, texts));
        }

        private static void CollectTexts(Control.ControlCollection controls, List<string> texts)
        {
            foreach (Control control in controls)
            {
                if ((control is Label || control is TextBoxBase) && control.Visible && control.Text.Length > 0)
                {
                    texts.Add(control.Text);
                }
                CollectTexts(control.Controls, texts);
            }
        }

        private void ModuleButton_Click(object sender, EventArgs e)
        {
            Facade.PerformButtonClick(TabName, (string)((ToolStripItem)sender).Tag);
        }
    }
}
