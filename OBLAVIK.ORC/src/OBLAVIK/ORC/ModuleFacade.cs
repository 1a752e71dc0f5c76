/*
 * Connects the ORC module to the editor's GUI. Parsing stores the resulting Specification, and the
 * model checking and simulation windows are opened from that stored specification. Both Show
 * methods read the Specification field, so a successful ParseSpecification call must come first.
 * Each entry point checks a precondition and shows a warning box instead of acting when that check
 * fails.
 */
using System;
using System.Windows.Forms;
using OBLAVIK.ORC.ModelChecking;
using OBLAVIK.Common;
using OBLAVIK.Common.Classes.Assertion;
using OBLAVIK.Common.Classes.ModuleInterface;
using OBLAVIK.Common.GUI;

namespace OBLAVIK.ORC
{
    public sealed class ModuleFacade : ModuleFacadeBase
    {
        public Specification Specification;

        //constructor
        public ModuleFacade()
        {
        }

        public override SpecificationBase ParseSpecification(string text, string options, string fileName)
        {
            //Check Lock
            if (Ultility.Ultility.GrabSharedDataLock())
            {
                Specification = new Specification(text, options, fileName);
                return Specification;
            }

            MessageBox.Show("Please stop verification or simulation before parsing the model!", "OBLAVIK 2", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            return null;            
        }

        public override void ShowModelCheckingWindow(string tabName)
        {
            // Model checking requires at least one assertion in the parsed model.
            if (Specification.AssertionDatabase.Count > 0)
            {
                if (ModelCheckingForm.ModelCheckingFormInstance != null)
                {
                    DialogResult result =MessageBox.Show("Only one model checking window can be open at a time! Do you want to close the current one to open a new one?", "OBLAVIK 2", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);

                    if (result == DialogResult.Yes)
                    {
                        // After the close, the check below opens the new form only if
                        // ModelCheckingFormInstance is null again.
                        ModelCheckingForm.ModelCheckingFormInstance.Close();
                    } else
                        return;
                }

                if (ModelCheckingForm.ModelCheckingFormInstance == null)
                {
                    ModelCheckingForm form = new ModelCheckingForm(tabName, Specification, true, true);
                    form.Show();
                }
            }
            else
            {
                MessageBox.Show("Please input at least one assertion!", "OBLAVIK 2", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        public override string PrintLaTexString()
        {
            // The module produces no LaTeX and always returns the empty string.
            return "";
        }

        public override void ShowSimulationWindow(string tabName)
        {
            // Only processes returned by GetProcessNames can be simulated, so an empty list shows
            // a warning instead.
            if (Specification.GetProcessNames().Count > 0)
            {
                SimulationForm form = new SimulationForm();
                try
                {
                    form.SetSpec(tabName, Specification);
                    form.Show();
                }
                catch (Exception)
                {
                    // Any exception while setting up or showing the form closes it, and the
                    // exception is not reported further.
                    form.Close();
                }
            }
            else
            {
                MessageBox.Show("Please input at least one runnable process (process with no parameters)!", "OBLAVIK 2", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

 
        }

    }
}
