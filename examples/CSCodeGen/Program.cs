// CSCodeGen: a short example that opens OBLAVIK.CSP's "Generate C# program" dialog
// (CSCodeGenConfigForm), made for the CSP module's window, which is not in the repository. It parses
// a model file with the CSP module, opens the dialog on it, fills the program name, the start
// process and the output folder as a user would, presses OK, and prints each message box that the
// dialog shows and the files written.
//
//   CSCodeGen.exe <model file> <program name> <start process> <output folder>
//
// Exit code 0 when the dialog generated the program and closed, 1 otherwise.
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using OBLAVIK.Common;
using OBLAVIK.CSP.GUI;

namespace CSCodeGen
{
    public static class Program
    {
        [STAThread]
        public static int Main(string[] args)
        {
            if (args.Length != 4)
            {
                Console.WriteLine("Usage: CSCodeGen.exe <model file> <program name> <start process> <output folder>");
                return 2;
            }

            OBLAVIK.CSP.LTS.Specification spec;
            try
            {
                string file = Path.GetFullPath(args[0]);
                spec = (OBLAVIK.CSP.LTS.Specification)new OBLAVIK.CSP.ModuleFacade().ParseSpecification(File.ReadAllText(file), "", file);
            }
            catch (ParsingException ex)
            {
                Console.WriteLine("Parsing error at line " + ex.Line + ", column " + ex.CharPositionInLine + ": " + ex.Message);
                return 1;
            }
            Console.WriteLine("Parsed " + args[0] + ": processes " + string.Join(", ", spec.DefinitionDatabase.Keys));

            Application.EnableVisualStyles();
            CSCodeGenConfigForm dialog = new CSCodeGenConfigForm(spec);
            bool generated = false;
            dialog.Shown += delegate
            {
                Control.ControlCollection controls = dialog.Controls;
                controls["textBox_ProgName"].Text = args[1];
                controls["comboBox_startProcess"].Text = args[2];
                controls["textBox_OutputFolder"].Text = args[3];
                Button ok = (Button)controls["button_ok"];
                if (!ok.Enabled)
                {
                    Console.WriteLine("OK is disabled.");
                    dialog.Close();
                    return;
                }
                bool closing = false;
                dialog.FormClosing += delegate { closing = true; };
                WhileOpen(ok.PerformClick);
                // The dialog closes itself once the program is generated; else it stays open.
                generated = closing;
                if (!generated)
                {
                    dialog.Close();
                }
            };
            dialog.ShowDialog();

            string folder = Path.Combine(args[3], args[1]);
            if (generated && Directory.Exists(folder))
            {
                foreach (string path in Directory.GetFiles(folder, "*", SearchOption.AllDirectories))
                {
                    Console.WriteLine("File " + path);
                    if (!path.EndsWith(".dll"))
                    {
                        Console.WriteLine(File.ReadAllText(path));
                    }
                }
            }
            return generated ? 0 : 1;
        }

        /// <summary>Runs a click; each message box that it shows (modal, so the click waits for it) is printed and closed.</summary>
        private static void WhileOpen(Action click)
        {
            List<Form> before = new List<Form>();
            foreach (Form form in Application.OpenForms)
            {
                before.Add(form);
            }
            Timer timer = new Timer();
            timer.Interval = 100;
            timer.Tick += delegate
            {
                foreach (Form form in Application.OpenForms)
                {
                    if (form.Modal && !before.Contains(form))
                    {
                        before.Add(form);
                        // Under Mono a message box keeps its text in a field.
                        FieldInfo message = form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                        Console.WriteLine("Message box \"" + form.Text + "\": " + (message == null ? "" : message.GetValue(form)));
                        form.Close();
                        break;
                    }
                }
            };
            timer.Start();
            click();
            timer.Stop();
        }
    }
}
