/*
 * Dialog that lets a user continue a timed refinement check, cancel it, or first test the
 * implementation process for divergence. Continue clears the static normalization flag on the
 * refinement assertion and closes the dialog with OK, while Cancel closes it with Cancel. Check
 * Divergence has no dialog result, so the dialog stays open while a divergence assertion runs
 * synchronously under the specification's shared-data lock and its outcome is shown in a message
 * box.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;
using OBLAVIK.Common;
using OBLAVIK.Common.Classes.Assertion;
using OBLAVIK.Common.Classes.DataStructure;
using OBLAVIK.Common.Classes.LTS;
using OBLAVIK.Common.Classes.ModuleInterface;
using OBLAVIK.Common.Classes.Ultility;
using OBLAVIK.RTS.Assertions;

namespace OBLAVIK.RTS.GUI
{
    public class DivergenceCheckForm : Form
    {
        private IContainer components;
        private Label label1;
        private Button Button_NoClock;
        private Button Button_Divergence;
        private Button Button_Cancel;
        private readonly RTSAssertionRefinementTime Assertion;
        private readonly SpecificationBase Spec;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            var resources = new ComponentResourceManager(typeof(DivergenceCheckForm));
            label1 = new Label();
            Button_NoClock = new Button();
            Button_Divergence = new Button();
            Button_Cancel = new Button();
            SuspendLayout();
            // 
            // label1
            // 
            label1.Location = new Point(12, 9);
            label1.Name = "label1";
            label1.Size = new Size(526, 45);
            label1.TabIndex = 0;
            label1.Text = resources.GetString("label1.Text");
            // 
            // Button_NoClock
            // 
            Button_NoClock.DialogResult = DialogResult.OK;
            Button_NoClock.Location = new Point(375, 77);
            Button_NoClock.Name = "Button_NoClock";
            Button_NoClock.Size = new Size(75, 23);
            Button_NoClock.TabIndex = 1;
            Button_NoClock.Text = "Continue";
            Button_NoClock.UseVisualStyleBackColor = true;
            Button_NoClock.Click += Button_NoClock_Click;
            // 
            // Button_Divergence
            // 
            Button_Divergence.Location = new Point(12, 77);
            Button_Divergence.Name = "Button_Divergence";
            Button_Divergence.Size = new Size(136, 23);
            Button_Divergence.TabIndex = 5;
            Button_Divergence.Text = "Check Divergence";
            Button_Divergence.UseVisualStyleBackColor = true;
            Button_Divergence.Click += Button_Divergence_Click;
            // 
            // Button_Cancel
            // 
            Button_Cancel.DialogResult = DialogResult.Cancel;
            Button_Cancel.Location = new Point(458, 77);
            Button_Cancel.Name = "Button_Cancel";
            Button_Cancel.Size = new Size(75, 23);
            Button_Cancel.TabIndex = 6;
            Button_Cancel.Text = "Cancel";
            Button_Cancel.UseVisualStyleBackColor = true;
            // 
            // DivergenceCheckForm
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AcceptButton = Button_NoClock;
            CancelButton = Button_Cancel;
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(557, 112);
            Controls.Add(Button_Cancel);
            Controls.Add(Button_Divergence);
            Controls.Add(Button_NoClock);
            Controls.Add(label1);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "DivergenceCheckForm";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Divergence Check";
            ResumeLayout(false);
        }

        public DivergenceCheckForm(RTSAssertionRefinementTime assertion, SpecificationBase spec)
        {
            InitializeComponent();
            Assertion = assertion;
            Spec = spec;
        }

        private void Button_NoClock_Click(object sender, EventArgs e)
        {
            // The OK result closes the dialog after this handler runs.
            RTSAssertionRefinementTime.ApplyNormalizationInTimedRefinementAssertion = false;
        }

        private void Button_Divergence_Click(object sender, EventArgs e)
        {
            // Returns without running when the lock cannot be taken, e.g. while a simulation or
            // parsing holds it.
            if (!Spec.GrabSharedDataLock())
            {
                MessageBox.Show("Please wait for the simulation or parsing finished before verification", "OBLAVIK 3",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            try
            {
                Spec.LockSharedData(true);
                
                RTSAssertionDivergence divAssertion =
                    new RTSAssertionDivergence(Assertion.ImplementationProcess);
                // The divergence check runs without fairness, and InternalStart runs it to
                // completion before the result is read.
                divAssertion.UIInitialize(this, Spec, FairnessType.None, true, false, false, false, false, false);
                divAssertion.InternalStart();
                
                // Divergence is reported as a warning that the timed check may not terminate; any
                // other result is reported as divergence free.
                if (divAssertion.VerificationResult == VerificationResultType.Invalid)
                {
                    MessageBox.Show(
                        "The model is divergent, the timed refinement checking may not terminate!",
                        "OBLAVIK 3");
                }
                else
                {
                    MessageBox.Show("The model is divergence free!", "OBLAVIK 3");
                }
            }
            catch (Exception)
            {
            }

            // Reached both after a normal run and after a caught exception, since the catch takes
            // every Exception.
            Spec.UnLockSharedData();
        }
    }
}
