/*
 * The module's entry point for the editor. ParseSpecification builds a Specification while holding
 * the shared-data lock and keeps it in a field. The model-checking, LaTeX and simulation calls
 * then work on that last parsed Specification, so they depend on a parse having succeeded first.
 */
using System;

using OBLAVIK.NC.ModelChecking;
using OBLAVIK.RTS.GUI;
using OBLAVIK.Common.Classes.Assertion;
using OBLAVIK.Common.Classes.ModuleInterface;
using System.Windows.Forms;
using OBLAVIK.Common;
using OBLAVIK.Common.Classes.Ultility;

namespace OBLAVIK.NC
{
    public sealed class ModuleFacade : ModuleFacadeBase
    {
        public Specification Specification; 

        public ModuleFacade()
        {
           
        }
        /// <summary>
        /// Returns null after a warning when the lock cannot be taken. According to the message,
        /// that is the case while verification or simulation is running.
        /// </summary>
        public override SpecificationBase ParseSpecification(string text, string options, string fileName)
        {
            if (Ultility.GrabSharedDataLock())
            {
                Specification = new Specification(text, options, fileName);
                // The parse gives the lock back however it ends, but an empty model is not parsed:
                // the lock is given back here for it.
                Specification.UnLockSharedData();
                return Specification;
            }
            MessageBox.Show("Please stop verification or simulation before parsing the model!", "OBLAVIK 2", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            return null;
        }

        /// <summary>
        /// Opens nothing unless at least one assertion exists. If a model-checking window is
        /// already open, the user chooses between closing it and keeping it.
        /// </summary>
        public override void ShowModelCheckingWindow(string tabName)
        {
            if (Specification.AssertionDatabase.Count > 0)
            {
                if (OBLAVIK.Common.GUI.ModelCheckingForm.ModelCheckingFormInstance != null)
                {
                    if (MessageBox.Show("Only one model checking window can be open at a time! Do you want to close the current one to open a new one?", "OBLAVIK 2", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                    {
                        OBLAVIK.Common.GUI.ModelCheckingForm.ModelCheckingFormInstance.Close();
                    }
                    else
                    {
                        return;
                    }
                }

                // Checked again after the Close call, so a new form opens only once the shared
                // instance is null.
                if (OBLAVIK.Common.GUI.ModelCheckingForm.ModelCheckingFormInstance == null)
                {
                    RTSModelCheckingForm form = new RTSModelCheckingForm(tabName, Specification, true, true);
                    form.Show();
                }

            }
            else
            {
                MessageBox.Show("Please input at least one assertion!", "OBLAVIK 2", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

        }

        public override String PrintLaTexString()
        {
            return OBLAVIK.RTS.RTSUltility.RTSUltility.GenerateLaTexString(Specification);
        }

        public override void ShowSimulationWindow(string tabName)
        {
            // Requires at least one process name. If SetSpec or Show throws, the form is closed
            // and the exception is dropped, so no window appears and no error is shown.
            if (Specification.GetProcessNames().Count > 0)
            {
                OBLAVIK.Common.GUI.SimulationForm sim = new OBLAVIK.Common.GUI.SimulationForm();
                try
                {
                    sim.SetSpec(tabName, Specification);
                    sim.Show();
                }
                catch (Exception)
                {
                    sim.Close();
                }
            }
            else
            {
                MessageBox.Show("Please input at least one runnable process (process with no parameters)!", "OBLAVIK 2", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
    }
}
