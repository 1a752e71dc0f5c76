/*
 * Lets the user step through the states of a parsed specification in a Windows Forms window.
 * Choosing a process starts a trace at that process's initial configuration. Each step adds one of
 * the enabled successor configurations to the trace, and Back drops the last one. Every change
 * goes through Show. Show computes the successors of the trace's last configuration while holding
 * the specification's shared-data lock, and only after that succeeds does it replace Trace,
 * Enabled and the three display controls. SetSpec must come first: it supplies Spec and fills the
 * process list, whose first selection runs Reset.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using OBLAVIK.Common.Classes.LTS;
using OBLAVIK.Common.Classes.ModuleInterface;

namespace OBLAVIK.Common.GUI
{
    /// <summary>
    /// The simulation window of a parsed specification: it starts a process of the specification
    /// (SimulationInitialization) and steps through the moves of its configurations
    /// (MakeOneMove), one chosen or random event at a time, keeping the trace so far.
    /// </summary>
    public class SimulationForm : Form
    {
        /// <summary>
        /// Set by SetSpec; it supplies the lock and the initial configurations.
        /// </summary>
        private SpecificationBase Spec;
        /// <summary>
        /// Configurations from the initial one to the current one. Index 0 is the initial
        /// configuration, and Back never removes it.
        /// </summary>
        private readonly List<ConfigurationBase> Trace = new List<ConfigurationBase>();
        /// <summary>
        /// Successors of Trace's last configuration, in the order MakeOneMove gave them.
        /// ListBox_Enabled holds one item per entry in the same order, so a list-box index is also
        /// an index here.
        /// </summary>
        private readonly List<ConfigurationBase> Enabled = new List<ConfigurationBase>();
        private readonly Random Random = new Random();

        private readonly ComboBox ComboBox_Process = new ComboBox();
        private readonly ListBox ListBox_Trace = new ListBox();
        private readonly ListBox ListBox_Enabled = new ListBox();
        private readonly TextBox TextBox_State = new TextBox();
        private readonly Button Button_Reset = new Button();
        private readonly Button Button_Step = new Button();
        private readonly Button Button_Random = new Button();
        private readonly Button Button_Back = new Button();

        public SimulationForm()
        {
            ClientSize = new Size(620, 440);
            Font = new Font(FontFamily.GenericSansSerif, 8.25F);

            Panel top = new Panel();
            top.Dock = DockStyle.Top;
            top.Height = 34;
            Label label = new Label();
            label.Text = "Process";
            label.Location = new Point(8, 9);
            label.Size = new Size(50, 20);
            ComboBox_Process.Name = "ComboBox_Process";
            ComboBox_Process.DropDownStyle = ComboBoxStyle.DropDownList;
            ComboBox_Process.Location = new Point(60, 6);
            ComboBox_Process.Size = new Size(200, 21);
            // Choosing another process throws away the current trace and starts over from that
            // process.
            ComboBox_Process.SelectedIndexChanged += delegate { Reset(); };
            AddButton(top, Button_Reset, "Button_Reset", "Reset", 270, delegate { Reset(); });
            // SelectedIndex is -1 when nothing is selected, and Step ignores it.
            AddButton(top, Button_Step, "Button_Step", "Step", 350, delegate { Step(ListBox_Enabled.SelectedIndex); });
            // With three enabled moves, Random.Next(3) gives 0, 1 or 2, which is the index Step
            // takes.
            AddButton(top, Button_Random, "Button_Random", "Random", 430, delegate { if (Enabled.Count > 0) Step(Random.Next(Enabled.Count)); });
            AddButton(top, Button_Back, "Button_Back", "Back", 510, delegate { Back(); });
            top.Controls.Add(label);
            top.Controls.Add(ComboBox_Process);

            GroupBox trace = new GroupBox();
            trace.Text = "Trace";
            trace.Dock = DockStyle.Left;
            trace.Width = 300;
            ListBox_Trace.Name = "ListBox_Trace";
            ListBox_Trace.Dock = DockStyle.Fill;
            ListBox_Trace.IntegralHeight = false;
            trace.Controls.Add(ListBox_Trace);

            GroupBox enabled = new GroupBox();
            enabled.Text = "Enabled events (double-click to take one)";
            enabled.Dock = DockStyle.Fill;
            ListBox_Enabled.Name = "ListBox_Enabled";
            ListBox_Enabled.Dock = DockStyle.Fill;
            ListBox_Enabled.IntegralHeight = false;
            ListBox_Enabled.DoubleClick += delegate { Step(ListBox_Enabled.SelectedIndex); };
            enabled.Controls.Add(ListBox_Enabled);

            TextBox_State.Name = "TextBox_State";
            TextBox_State.Multiline = true;
            TextBox_State.ReadOnly = true;
            TextBox_State.ScrollBars = ScrollBars.Vertical;
            TextBox_State.Dock = DockStyle.Bottom;
            TextBox_State.Height = 90;
            TextBox_State.Font = new Font(FontFamily.GenericMonospace, 9F);

            // Docked controls are laid out from the last added.
            Controls.Add(enabled);
            // Following that order, the top panel spans the full width, the state box spans the
            // bottom, the trace takes the left of what remains, and the enabled events fill the
            // rest.
            Controls.Add(trace);
            Controls.Add(TextBox_State);
            Controls.Add(top);
        }

        /// <summary>
        /// Every button gets the same size, 75 by 23, at y 5. The x values 270, 350, 430 and 510
        /// leave a 5-pixel gap between buttons.
        /// </summary>
        private static void AddButton(Panel panel, Button button, string name, string text, int x, EventHandler click)
        {
            button.Name = name;
            button.Text = text;
            button.Location = new Point(x, 5);
            button.Size = new Size(75, 23);
            button.Click += click;
            panel.Controls.Add(button);
        }

        /// <summary>Simulates the specification's runnable processes, starting with the first.</summary>
        public void SetSpec(string tabName, SpecificationBase spec)
        {
            // Spec is set before the combo box is filled, because selecting an entry fires Reset,
            // which uses Spec. The spec needs at least one process name: setting SelectedIndex to
            // 0 on an empty combo box throws ArgumentOutOfRangeException.
            Spec = spec;
            Text = "Simulation - " + tabName;
            ComboBox_Process.Items.Clear();
            foreach (string process in spec.GetProcessNames())
            {
                ComboBox_Process.Items.Add(process);
            }
            // Selecting the first process starts its simulation.
            ComboBox_Process.SelectedIndex = 0;
        }

        /// <summary>Runs one job on the specification while holding its shared data; false if another job holds it.</summary>
        private bool WithSharedData(Action job)
        {
            // If the grab fails, the user is told and the job never runs, so the caller keeps its
            // state unchanged.
            if (!Spec.GrabSharedDataLock())
            {
                MessageBox.Show("Please wait for the verification or parsing finished before simulation", "OBLAVIK", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            try
            {
                Spec.LockSharedData(false);
                job();
                return true;
            }
            finally
            {
                // The lock is released even when the job throws; the exception still reaches the
                // caller.
                Spec.UnLockSharedData();
            }
        }

        /// <summary>Starts again from the initial configuration of the chosen process.</summary>
        private void Reset()
        {
            ConfigurationBase initial = null;
            string process = (string)ComboBox_Process.SelectedItem;
            // With no process selected, the short-circuit returns before the lock is tried.
            if (process == null || !WithSharedData(delegate { initial = Spec.SimulationInitialization(process); }))
            {
                return;
            }
            Show(new List<ConfigurationBase> { initial });
        }

        /// <summary>Takes the enabled move at the index.</summary>
        private void Step(int index)
        {
            if (index < 0 || index >= Enabled.Count)
            {
                return;
            }
            // The candidate trace is a copy, so Trace stays as it was if Show cannot get the lock.
            // For example, Trace [s0, s1] with Enabled[2] = s2 gives [s0, s1, s2].
            List<ConfigurationBase> trace = new List<ConfigurationBase>(Trace);
            trace.Add(Enabled[index]);
            Show(trace);
        }

        /// <summary>Undoes the last move.</summary>
        private void Back()
        {
            if (Trace.Count > 1)
            {
                // A trace of three configurations becomes its first two. The successors of the new
                // last one are computed again, not remembered.
                Show(Trace.GetRange(0, Trace.Count - 1));
            }
        }

        /// <summary>Makes trace the current one and shows its last configuration with its moves; nothing changes if another job holds the specification.</summary>
        private void Show(List<ConfigurationBase> trace)
        {
            // The trace is never empty: Reset passes one configuration, Step adds one, and Back
            // keeps at least one.
            ConfigurationBase current = trace[trace.Count - 1];
            List<ConfigurationBase> moves = new List<ConfigurationBase>();
            // The successors are computed before any field changes. If the lock is refused, the
            // window keeps showing the old trace.
            if (!WithSharedData(delegate { moves.AddRange(current.MakeOneMove()); }))
            {
                return;
            }

            // The lists are refilled in place because the fields are readonly.
            Trace.Clear();
            Trace.AddRange(trace);
            Enabled.Clear();
            Enabled.AddRange(moves);
            ListBox_Enabled.Items.Clear();
            foreach (ConfigurationBase move in Enabled)
            {
                ListBox_Enabled.Items.Add(move.GetDisplayEvent());
            }
            if (ListBox_Enabled.Items.Count > 0)
            {
                // The first move is preselected, so Step works without a click.
                ListBox_Enabled.SelectedIndex = 0;
            }

            ListBox_Trace.Items.Clear();
            foreach (ConfigurationBase step in Trace)
            {
                ListBox_Trace.Items.Add(step.GetDisplayEvent());
            }
            // Selecting the last item scrolls the trace to the current configuration.
            ListBox_Trace.SelectedIndex = ListBox_Trace.Items.Count - 1;

            // The state text shows the ID, then the global environment only when it is not null,
            // then a note when no move is enabled.
            TextBox_State.Text = "State: " + current.GetID()
                + (current.GlobalEnv == null ? "" : Environment.NewLine + current.GlobalEnv)
                + (Enabled.Count == 0 ? Environment.NewLine + "No event is enabled (deadlock or termination)." : "");
        }
    }
}
