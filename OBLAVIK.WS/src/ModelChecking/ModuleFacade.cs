/*
 * Connects the model-checking module to the host GUI. It parses specification text into a
 * Specification kept in a field, opens the model-checking or simulation window for it, and adds a
 * toolbar button whose clicks run choreography synthesis checking. ParseSpecification must be
 * called before the window and button methods, which read that field.
 */
using System;
using System.Windows.Forms;
using OBLAVIK.Common;
using OBLAVIK.WS.ModelChecking;
using GUI = OBLAVIK.Common.GUI;

namespace OBLAVIK.ModelChecking
{
	public sealed class ModuleFacade : ModuleFacadeBase
	{
		private const String Synthesis = "Synthesis";
		public Specification Specification;

		public ModuleFacade ()
		{
		}

		public override SpecificationInterface ParseSpecification (String text, String options)
		{
			// The new specification replaces any earlier one and is returned as the interface the
			// host expects.
			this.Specification = new Specification (text, options, null);
			return this.Specification;
		}

		/// <summary>
		/// Show the model checking window
		/// </summary>
		/// <param name="tabName"></param>
        public override void ShowModelCheckingWindow(string tabName)
        {
            // The model-checking window opens only when there is at least one assertion and no
            // such window is already open, as tracked by ModelCheckingForm.InstanceNumber.
            if (Specification.Assertions.Count > 0)
            {
                if (GUI.ModelCheckingForm.InstanceNumber > 0)
                {
                    MessageBox.Show("Only one model checking window can be open at a time! Please close the current one to open a new one.", "OBLAVIK", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                else
                {
                    GUI.ModelCheckingForm modelCheckingForm = new GUI.ModelCheckingForm(tabName, Specification);
                    modelCheckingForm.Show();
                }
            }
            else
            {
                MessageBox.Show("Please input at least one assertion!", "OBLAVIK", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

		/// <summary>
		/// Show the simulation window
		/// </summary>
		/// <param name="tabName"></param>
        public override void ShowSimulationWindow(string tabName)
        {
            // Simulation needs at least one process without parameters, as listed by
            // GetProcessNames.
            if (Specification.GetProcessNames().Count > 0)
            {
                GUI.SimulationForm simulationForm = new GUI.SimulationForm();
                try
                {
                    simulationForm.SetSpec(tabName, Specification);
                    simulationForm.Show();
                }
                catch (Exception)
                {
                    // Any exception from SetSpec or Show closes the form and goes no further.
                    simulationForm.Close();
                }
            }
            else
            {
                MessageBox.Show("Please input at least one runnable process (process with no parameters)!", "OBLAVIK", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        public override void ToolbarInitialize(ToolStrip toolStrip, Toolbar_Button_Click_Delegate clickMethod)
        {
            ToolStripButton synthesisToolStripButton = new ToolStripButton();

            synthesisToolStripButton.Image = OBLAVIK.Common.Classes.Ultility.Ultility.GetImage(Synthesis);
            synthesisToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            // The Tag holds the same constant that PerformButtonClick compares against, and
            // magenta pixels in the image are drawn transparent.
            synthesisToolStripButton.Tag = Synthesis;
            synthesisToolStripButton.Size = new System.Drawing.Size(125, 22);
            synthesisToolStripButton.Text = "Choreography Synthesis";
            synthesisToolStripButton.ToolTipText = "Choreography Synthesis";
            synthesisToolStripButton.Click += new System.EventHandler(clickMethod);
            toolStrip.Items.Add(synthesisToolStripButton);
        }

        /// <summary>
        /// Performed when the corresponding toolbar button is clicked.
        /// </summary>
        /// <param name="button"></param>
        public override void PerformButtonClick(string tabName, string button)
        {
            // Buttons other than the synthesis button are ignored.
            if (button == Synthesis)
            {
                this.Specification.Chor.SynthesisChecking();
            }
        }
	}
}
