using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using OBLAVIK.Common.Classes.ModuleInterface;
using OBLAVIK.Common.GUI;

namespace OBLAVIK.Common
{
    /// <summary>
    /// Base of every module facade: the object the GUI host creates for a module. The host parses
    /// a model through it, adds its toolbar buttons and example menu, and asks it to open the
    /// model-checking and simulation windows. Modules either override the parse and window
    /// methods themselves, or only say how to create their specification and model-checking
    /// window (InstanciateSpecification, InstanciateModelCheckingForm) and leave the rest here.
    /// </summary>
    public abstract class ModuleFacadeBase
    {
        /// <summary>Click handler that the host gives to ToolbarInitialize for the module's buttons.</summary>
        public delegate void Toolbar_Button_Click_Delegate(object sender, EventArgs e);

        /// <summary>Raised by ShowModel: the host opens the model text as a new document of the named module.</summary>
        public event Action<string, string> ModelShown;

        /// <summary>The specification built by the last parse.</summary>
        public SpecificationBase Specification { get; protected set; }

        /// <summary>The module's name, shown in menus and used to key its settings.</summary>
        public virtual string ModuleName
        {
            get { return GetType().Namespace; }
        }

        /// <summary>The module's icon; the art is not in the repository, so it is a blank placeholder.</summary>
        public virtual Image ModuleIcon
        {
            get { return new Bitmap(16, 16); }
        }

        /// <summary>
        /// Parses the model text into the module's specification and keeps it as Specification.
        /// A parse error is thrown as a ParsingException; null means the module refused to parse.
        /// </summary>
        public virtual SpecificationBase ParseSpecification(string text, string options, string fileName)
        {
            Specification = InstanciateSpecification(text, options, fileName);
            return Specification;
        }

        /// <summary>
        /// The older two-argument parse, overridden by modules whose specification is not a
        /// SpecificationBase; the host uses it when the three-argument parse gives nothing.
        /// </summary>
        public virtual SpecificationInterface ParseSpecification(string text, string options)
        {
            return null;
        }

        /// <summary>Creates the module's specification from the model text; null when the module parses by itself.</summary>
        protected virtual SpecificationBase InstanciateSpecification(string text, string options, string filePath)
        {
            return null;
        }

        /// <summary>Creates the model-checking window for the current Specification.</summary>
        protected virtual ModelCheckingForm InstanciateModelCheckingForm(string tabName)
        {
            return new ModelCheckingForm(tabName, Specification);
        }

        /// <summary>
        /// Opens the model-checking window for the last parsed specification. The specification
        /// must hold an assertion, and only one such window may be open at a time.
        /// </summary>
        public virtual void ShowModelCheckingWindow(string tabName)
        {
            if (Specification.AssertionDatabase.Count > 0)
            {
                if (ModelCheckingForm.ModelCheckingFormInstance != null)
                {
                    if (MessageBox.Show("Only one model checking window can be open at a time! Do you want to close the current one to open a new one?", "OBLAVIK", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                    {
                        ModelCheckingForm.ModelCheckingFormInstance.Close();
                    }
                    else
                    {
                        return;
                    }
                }

                if (ModelCheckingForm.ModelCheckingFormInstance == null)
                {
                    ModelCheckingForm form = InstanciateModelCheckingForm(tabName);
                    form.Show();
                }
            }
            else
            {
                MessageBox.Show("Please input at least one assertion!", "OBLAVIK", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>Opens the simulation window for the last parsed specification; it needs a runnable process.</summary>
        public virtual void ShowSimulationWindow(string tabName)
        {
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
                    form.Close();
                }
            }
            else
            {
                MessageBox.Show("Please input at least one runnable process (process with no parameters)!", "OBLAVIK", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>Hands a generated model (e.g. from the examples menu) to the host as a new document.</summary>
        public void ShowModel(string model, string moduleName)
        {
            if (ModelShown != null)
            {
                ModelShown(model, moduleName);
            }
        }

        /// <summary>The specification in LaTeX; modules without a printer give an empty text.</summary>
        public virtual string PrintLaTexString()
        {
            return "";
        }

        /// <summary>Adds the module's own buttons to the host's toolbar; each button's Tag names it for PerformButtonClick.</summary>
        public virtual void ToolbarInitialize(ToolStrip toolStrip, Toolbar_Button_Click_Delegate clickMethod)
        {
        }

        /// <summary>Runs the job of the module's toolbar button named by its Tag.</summary>
        public virtual void PerformButtonClick(string tabName, string button)
        {
        }

        /// <summary>Adds the module's examples to the host's Examples menu.</summary>
        public virtual void ExampleMenualToolbarInitialize(ToolStripMenuItem ExampleMenu)
        {
        }

        /// <summary>The kinds of model templates the module offers.</summary>
        public virtual List<string> GetTemplateTypes()
        {
            return new List<string>();
        }

        /// <summary>The templates of one kind: name to description.</summary>
        public virtual SortedList<string, string> GetTemplateNames(string type)
        {
            return new SortedList<string, string>();
        }

        /// <summary>The model text of a template.</summary>
        public virtual string GetTemplateModel(string templateName)
        {
            return "";
        }

        /// <summary>Loads the module's saved settings.</summary>
        public virtual void ReadConfiguration()
        {
        }

        /// <summary>Saves the module's settings.</summary>
        public virtual void WriteConfiguration()
        {
        }

        /// <summary>The module's page in the options dialog; null when it has none.</summary>
        public virtual OptionPanelInterface GetOptionPanel()
        {
            return null;
        }
    }
}
