using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using OBLAVIK.Common.Classes.Assertion;
using OBLAVIK.Common.Classes.ModuleInterface;

namespace OBLAVIK.Common.GUI
{
    /// <summary>
    /// The model-checking window of a parsed specification: it lists the specification's
    /// assertions, verifies the selected one in the background with the options set here, and
    /// shows the result with its counterexample. Only one such window is open at a time
    /// (ModelCheckingFormInstance). Modules subclass it to pick the assertion their own way
    /// (ModuleSpecificCheckPassed).
    /// </summary>
    public class ModelCheckingForm : Form
    {
        /// <summary>The open model-checking window, or null.</summary>
        public static ModelCheckingForm ModelCheckingFormInstance;

        /// <summary>How many model-checking windows are open (0 or 1).</summary>
        public static int InstanceNumber
        {
            get { return ModelCheckingFormInstance == null ? 0 : 1; }
        }

        protected SpecificationBase Spec;

        /// <summary>The assertion to verify, chosen by ModuleSpecificCheckPassed.</summary>
        protected AssertionBase Assertion;

        // Column 0 shows the result, column 1 the number and column 2 the assertion, which is its
        // key in Spec.AssertionDatabase.
        protected ListView ListView_Assertions = new ListView();
        protected GroupBox GroupBox_Options = new GroupBox();
        protected ComboBox ComboBox_AdmissibleBehavior = new ComboBox();
        protected ComboBox ComboBox_VerificationEngine = new ComboBox();
        protected ComboBox ComboBox_Fairness = new ComboBox();
        protected CheckBox CheckBox_ShortestPath = new CheckBox();
        protected CheckBox CheckBox_PartialOrderReduction = new CheckBox();
        protected Button Button_Verify = new Button();
        protected Button Button_Stop = new Button();
        protected TextBox TextBox_Output = new TextBox();

        /// <summary>
        /// The row whose assertion is running, null when idle. While it is set, a change of
        /// selection does not re-initialize Assertion, and closing the window requests
        /// cancellation.
        /// </summary>
        private ListViewItem VerifyingItem;

        public ModelCheckingForm(string tabName, SpecificationBase spec)
            : this(tabName, spec, true, true)
        {
        }

        /// <summary>
        /// showFairness offers the fairness assumptions, showSearchOptions the search options
        /// (shortest witness trace, partial order reduction).
        /// </summary>
        public ModelCheckingForm(string tabName, SpecificationBase spec, bool showFairness, bool showSearchOptions)
        {
            Spec = spec;
            // Registered at once so that ShowModelCheckingWindow counts this window as open;
            // OnFormClosed clears it again.
            ModelCheckingFormInstance = this;
            Text = "Verification - " + tabName;
            ClientSize = new Size(620, 520);
            Font = new Font(FontFamily.GenericSansSerif, 8.25F);

            TextBox_Output.Name = "TextBox_Output";
            TextBox_Output.Multiline = true;
            TextBox_Output.ReadOnly = true;
            TextBox_Output.ScrollBars = ScrollBars.Both;
            TextBox_Output.WordWrap = false;
            TextBox_Output.Font = new Font(FontFamily.GenericMonospace, 9F);
            TextBox_Output.Dock = DockStyle.Fill;

            Panel buttons = new Panel();
            buttons.Dock = DockStyle.Top;
            buttons.Height = 34;
            Button_Verify.Name = "Button_Verify";
            Button_Verify.Text = "Verify";
            Button_Verify.Location = new Point(8, 5);
            Button_Verify.Click += Button_Verify_Click;
            Button_Stop.Name = "Button_Stop";
            Button_Stop.Text = "Stop";
            Button_Stop.Location = new Point(92, 5);
            Button_Stop.Enabled = false;
            Button_Stop.Click += Button_Stop_Click;
            buttons.Controls.Add(Button_Verify);
            buttons.Controls.Add(Button_Stop);

            GroupBox_Options.Name = "GroupBox_Options";
            GroupBox_Options.Text = "Options";
            GroupBox_Options.Dock = DockStyle.Top;
            GroupBox_Options.Height = 104;
            AddOption("Admissible Behavior", ComboBox_AdmissibleBehavior, 20, 16);
            AddOption("Verification Engine", ComboBox_VerificationEngine, 20, 44);
            ComboBox_AdmissibleBehavior.SelectedIndexChanged += ComboBox_AdmissibleBehavior_SelectedIndexChanged;
            AddOption("Fairness", ComboBox_Fairness, 20, 72);
            // Enum.GetValues gives one entry per member, but GetName returns a single name for
            // members that share a value, so the Contains check keeps such a name from being
            // listed twice.
            foreach (FairnessType fairness in Enum.GetValues(typeof(FairnessType)))
            {
                string name = Enum.GetName(typeof(FairnessType), fairness);
                if (!ComboBox_Fairness.Items.Contains(name))
                {
                    ComboBox_Fairness.Items.Add(name);
                }
            }
            // FairnessType needs at least one member; SelectedFairness parses the selected name
            // and so needs a selection.
            ComboBox_Fairness.SelectedIndex = 0;
            ComboBox_Fairness.Enabled = showFairness;
            CheckBox_ShortestPath.Text = "Shortest witness trace";
            CheckBox_ShortestPath.Location = new Point(420, 16);
            CheckBox_ShortestPath.Size = new Size(190, 22);
            CheckBox_ShortestPath.Enabled = showSearchOptions;
            CheckBox_PartialOrderReduction.Text = "Partial order reduction";
            CheckBox_PartialOrderReduction.Location = new Point(420, 44);
            CheckBox_PartialOrderReduction.Size = new Size(190, 22);
            CheckBox_PartialOrderReduction.Enabled = showSearchOptions;
            GroupBox_Options.Controls.Add(CheckBox_ShortestPath);
            GroupBox_Options.Controls.Add(CheckBox_PartialOrderReduction);

            ListView_Assertions.Name = "ListView_Assertions";
            ListView_Assertions.View = View.Details;
            ListView_Assertions.FullRowSelect = true;
            ListView_Assertions.HideSelection = false;
            ListView_Assertions.MultiSelect = false;
            ListView_Assertions.Dock = DockStyle.Top;
            ListView_Assertions.Height = 160;
            ListView_Assertions.Columns.Add("Result", 80);
            ListView_Assertions.Columns.Add("No.", 40);
            ListView_Assertions.Columns.Add("Assertion", 480);
            int number = 1;
            foreach (string assertion in Spec.AssertionDatabase.Keys)
            {
                // "?" marks an assertion not yet verified in this window.
                ListViewItem item = new ListViewItem(new string[] { "?", number.ToString(), assertion });
                ListView_Assertions.Items.Add(item);
                number++;
            }
            ListView_Assertions.SelectedIndexChanged += ListView_Assertions_SelectedIndexChanged;

            // Docked controls are laid out from the last added: the list on top, then the
            // options, the buttons, and the output filling the rest.
            Controls.Add(TextBox_Output);
            Controls.Add(buttons);
            Controls.Add(GroupBox_Options);
            Controls.Add(ListView_Assertions);

            if (ListView_Assertions.Items.Count > 0)
            {
                // The handler is attached above, so selecting the first row here already
                // initializes its assertion and fills the behaviour and engine lists.
                ListView_Assertions.Items[0].Selected = true;
            }
        }

        private void AddOption(string label, ComboBox comboBox, int x, int y)
        {
            Label text = new Label();
            text.Text = label;
            text.Location = new Point(x, y + 3);
            text.Size = new Size(120, 20);
            comboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBox.Location = new Point(x + 125, y);
            comboBox.Size = new Size(260, 21);
            GroupBox_Options.Controls.Add(text);
            GroupBox_Options.Controls.Add(comboBox);
        }

        /// <summary>
        /// Chooses the assertion to verify (Assertion) from the selected row; false stops the
        /// verification.
        /// </summary>
        protected virtual bool ModuleSpecificCheckPassed()
        {
            // Needs a selected row; callers check SelectedItems.Count before calling. Column 2
            // holds the AssertionDatabase key.
            this.Assertion = Spec.AssertionDatabase[ListView_Assertions.SelectedItems[0].SubItems[2].Text];
            return true;
        }

        private FairnessType SelectedFairness
        {
            // The items are names from Enum.GetName, so parsing one gives back its member.
            get { return (FairnessType)Enum.Parse(typeof(FairnessType), (string)ComboBox_Fairness.SelectedItem); }
        }

        private void InitializeAssertion()
        {
            // Both callers hold the specification's shared data while this runs.
            Assertion.UIInitialize(this, Spec, SelectedFairness, CheckBox_PartialOrderReduction.Checked, false, false, CheckBox_ShortestPath.Checked, false, true);
        }

        /// <summary>
        /// Offers the admissible behaviours and engines of the selected assertion, which it gives
        /// once it is initialized from the specification.
        /// </summary>
        private void ListView_Assertions_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Emptied first so that a row that cannot be initialized leaves no stale choices
            // behind.
            ComboBox_AdmissibleBehavior.Items.Clear();
            ComboBox_VerificationEngine.Items.Clear();
            // During a run the worker uses Assertion, so it is not re-chosen or re-initialized
            // here.
            if (ListView_Assertions.SelectedItems.Count == 0 || VerifyingItem != null || !ModuleSpecificCheckPassed())
            {
                return;
            }
            // Another job holds the specification; the lists stay empty.
            if (!Spec.GrabSharedDataLock())
            {
                return;
            }
            try
            {
                Spec.LockSharedData(true);
                InitializeAssertion();
                if (Assertion.ModelCheckingOptions != null)
                {
                    foreach (AddimissibleBehavior behavior in Assertion.ModelCheckingOptions.AddimissibleBehaviors)
                    {
                        ComboBox_AdmissibleBehavior.Items.Add(behavior.Name);
                    }
                }
            }
            catch (Exception ex)
            {
                // The message is shown instead of the options; the finally block still releases
                // the shared data.
                TextBox_Output.Text = ex.Message;
            }
            finally
            {
                Spec.UnLockSharedData();
            }
            // Done after the lock is released. The selection raises
            // ComboBox_AdmissibleBehavior_SelectedIndexChanged, which fills in the engines of that
            // behaviour.
            if (ComboBox_AdmissibleBehavior.Items.Count > 0)
            {
                ComboBox_AdmissibleBehavior.SelectedIndex = 0;
            }
        }

        private void ComboBox_AdmissibleBehavior_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBox_VerificationEngine.Items.Clear();
            if (Assertion == null || Assertion.ModelCheckingOptions == null || ComboBox_AdmissibleBehavior.SelectedIndex < 0)
            {
                return;
            }
            // The combo box lists AddimissibleBehaviors in order, so its index is also the
            // behaviour's index.
            foreach (string engine in Assertion.ModelCheckingOptions.AddimissibleBehaviors[ComboBox_AdmissibleBehavior.SelectedIndex].VerificationEngines)
            {
                ComboBox_VerificationEngine.Items.Add(engine);
            }
            if (ComboBox_VerificationEngine.Items.Count > 0)
            {
                ComboBox_VerificationEngine.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Verifies the selected assertion in a background thread, holding the specification's
        /// shared data until the run ends.
        /// </summary>
        private void Button_Verify_Click(object sender, EventArgs e)
        {
            if (ListView_Assertions.SelectedItems.Count == 0)
            {
                MessageBox.Show("Please select an assertion to verify!", "OBLAVIK", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (!ModuleSpecificCheckPassed())
            {
                return;
            }
            if (!Spec.GrabSharedDataLock())
            {
                MessageBox.Show("Please wait for the simulation or parsing finished before verification", "OBLAVIK", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // Set before the try so that Finish, which marks this row and releases the shared
            // data, has a row on the error path as well.
            VerifyingItem = ListView_Assertions.SelectedItems[0];
            try
            {
                Spec.LockSharedData(true);
                InitializeAssertion();
                // An empty combo box gives a null name here.
                Assertion.SelectedBahaviorName = (string)ComboBox_AdmissibleBehavior.SelectedItem;
                Assertion.SelectedEngineName = (string)ComboBox_VerificationEngine.SelectedItem;
            }
            catch (Exception ex)
            {
                // Finish releases the lock taken above and restores the buttons.
                Finish(ex);
                return;
            }

            VerifyingItem.SubItems[0].Text = "...";
            TextBox_Output.Text = "Verifying " + VerifyingItem.SubItems[2].Text + " ...";
            Button_Verify.Enabled = false;
            Button_Stop.Enabled = true;
            // The worker captures this local, not the field, so it runs the assertion initialized
            // above even if the field is reassigned.
            AssertionBase assertion = Assertion;
            Thread worker = new Thread(delegate ()
            {
                Exception error = null;
                try
                {
                    // The shared data stays held for the whole run; only Finish or the catch below
                    // releases it.
                    assertion.InternalStart();
                }
                catch (Exception ex)
                {
                    error = ex;
                }
                try
                {
                    // Finish touches controls, so it is marshalled to the UI thread. Once the
                    // window handle is gone, BeginInvoke throws, and the catch must release the
                    // shared data itself or the specification would stay locked.
                    BeginInvoke(new Action<Exception>(Finish), error);
                }
                catch (InvalidOperationException)
                {
                    // The window was closed during the run.
                    Spec.UnLockSharedData();
                }
            });
            // A background thread does not keep the process running once the application exits.
            worker.IsBackground = true;
            worker.Start();
        }

        private void Finish(Exception error)
        {
            // Releases the shared data held since Button_Verify_Click, on success and error alike.
            Spec.UnLockSharedData();
            if (error == null)
            {
                VerifyingItem.SubItems[0].Text = ResultText(Assertion.VerificationResult);
                // Line ends are first made "\n", then turned into Environment.NewLine, so mixed
                // endings are not doubled: "a\r\nb\nc" becomes "a\nb\nc", then "a\r\nb\r\nc" on
                // Windows.
                TextBox_Output.Text = Assertion.GetResultString().Replace("\r\n", "\n").Replace("\n", Environment.NewLine);
            }
            else
            {
                VerifyingItem.SubItems[0].Text = "ERROR";
                TextBox_Output.Text = "Verification failed: " + error.Message;
            }
            // From here on, selection changes may re-initialize the assertion again.
            VerifyingItem = null;
            Button_Stop.Enabled = false;
            Button_Verify.Enabled = true;
        }

        private static string ResultText(VerificationResultType result)
        {
            switch (result)
            {
                case VerificationResultType.VALID: return "VALID";
                case VerificationResultType.INVALID: return "INVALID";
                case VerificationResultType.WITHPROBABILITY: return "PROBABILITY";
                case VerificationResultType.OutOfMemory: return "OUT OF MEMORY";
                // Any other result shows as UNKNOWN.
                default: return "UNKNOWN";
            }
        }

        private void Button_Stop_Click(object sender, EventArgs e)
        {
            if (Assertion != null)
            {
                // This is only a request; the buttons come back when the worker ends and Finish
                // runs.
                Assertion.CancelRequested = true;
            }
        }

        /// <summary>A running verification is stopped, and the window is no longer the open one.</summary>
        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            // Cancellation is requested for the run. When the worker's BeginInvoke then fails, it
            // releases the shared data itself.
            if (VerifyingItem != null && Assertion != null)
            {
                Assertion.CancelRequested = true;
            }
            // Only this window unregisters itself, so a window registered since then stays
            // registered.
            if (ModelCheckingFormInstance == this)
            {
                ModelCheckingFormInstance = null;
            }
            base.OnFormClosed(e);
        }
    }
}
