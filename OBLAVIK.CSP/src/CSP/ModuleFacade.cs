/*
 * Binds the CSP module into the GUI host. It gives the module's name, builds the module's
 * Specification from model text, and fills the example menu with four submenus. Each example item
 * opens a dialog for that example, and only after OK does it run a generator on the dialog's
 * numbers. The generated model text then goes to ShowModel together with the module name.
 */
using System;
using System.Windows.Forms;
using OBLAVIK.Common;
using OBLAVIK.Common.Classes.ModuleInterface;
using OBLAVIK.Common.GUI;
using OBLAVIK.CSP.Ultility.Examples;

namespace OBLAVIK.CSP
{
    /// <summary>
    /// The CSP module as the GUI host loads it: it parses a CSP# model into the module's
    /// Specification, opens the framework's model-checking and simulation windows on it, and offers
    /// the module's example models (untimed ones; the timed and probabilistic ones are the PRTS
    /// module's).
    /// </summary>
    public sealed class ModuleFacade : ModuleFacadeBase
    {
        /// <summary>
        /// This name is also passed to ShowModel with each example model shown from the menu below.
        /// </summary>
        public override string ModuleName
        {
            get { return "CSP Model"; }
        }

        /// <summary>
        /// The options and file path go straight to the Specification constructor, which parses
        /// only non-empty text, so empty text yields an empty specification.
        /// </summary>
        protected override SpecificationBase InstanciateSpecification(string text, string options, string filePath)
        {
            return new OBLAVIK.CSP.LTS.Specification(text, options, filePath);
        }

        /// <summary>
        /// One submenu for each class of example generators; each item asks for the generator's
        /// numbers and shows the model it writes.
        /// </summary>
        public override void ExampleMenualToolbarInitialize(ToolStripMenuItem ExampleMenu)
        {
            // Submenus and items appear in the order of these calls, since Menu and Add append to
            // their parent's drop-down list.
            ToolStripMenuItem examples = Menu(ExampleMenu, "CSP Module Examples");
            // Each lambda reads the form's fields only once the dialog has closed with OK; for
            // example, ABPSystem gets whatever Number the user entered.
            Add(examples, "Alternating Bit Protocol", OBLAVIKExample.CSPAlternatingBit, form => Examples.ABPSystem(form.Number));
            Add(examples, "Two Phase Commit Protocol", OBLAVIKExample.CSPTwoPhaseCommit, form => Examples.TPCP(form.Number, form.IsFair));
            // Generators without parameters ignore the form, yet the dialog still opens and must
            // be accepted first.
            Add(examples, "Minesweeper", OBLAVIKExample.CSPMinesweeper, form => Examples.MineSweeper());
            Add(examples, "Hanoi Tower", OBLAVIKExample.CSPHanoiTower, form => Examples.HanoiTower(form.Number));
            Add(examples, "Telecom Service System", OBLAVIKExample.CSPTelecomService, form => Examples.TelecomServiceSystem(form.Number));
            Add(examples, "Flash Memory Device Driver", OBLAVIKExample.CSPFlashMemory, form => Examples.FlashMemoryDeviceDriver());
            Add(examples, "SSL Protocol", OBLAVIKExample.CSPSSL, form => Examples.SSLExmaple());

            ToolStripMenuItem beem = Menu(ExampleMenu, "BEEM Examples");
            // Telephony and Telephony (E) share one OBLAVIKExample value, so they open the same
            // dialog and differ only in the generator they run.
            Add(beem, "Telephony", OBLAVIKExample.CSPTelephony, form => ExamplesBEEM.Telephony(form.Number, form.SizeNumber, form.ThirdNumber));
            Add(beem, "Telephony (E)", OBLAVIKExample.CSPTelephony, form => ExamplesBEEM.TelephonyE(form.Number, form.SizeNumber, form.ThirdNumber));
            Add(beem, "Train Gate", OBLAVIKExample.CSPTrainGate, form => ExamplesBEEM.Traingate(form.Number, form.SizeNumber));
            Add(beem, "Production Cell", OBLAVIKExample.CSPProductionCell, form => ExamplesBEEM.Production_cell(form.Number, form.SizeNumber));

            ToolStripMenuItem codeGeneration = Menu(ExampleMenu, "Code Generation Examples");
            Add(codeGeneration, "Electronic Gate System", OBLAVIKExample.CSPElectronicGate, form => ExamplesCodeGeneration.EGS());
            Add(codeGeneration, "Peterson Algorithm", OBLAVIKExample.CSPPeterson, form => ExamplesCodeGeneration.PetersonAlgo(form.Number));
            Add(codeGeneration, "Hardware API", OBLAVIKExample.CSPHardwareAPI, form => ExamplesCodeGeneration.HardwareAPI());

            ToolStripMenuItem bdd = Menu(ExampleMenu, "BDD Examples");
            Add(bdd, "Linked List", OBLAVIKExample.CSPLinkedList, form => ExamplesForBDD.LinkedList(form.Number, form.SizeNumber, form.ThirdNumber));
            Add(bdd, "Sieve of Eratosthenes", OBLAVIKExample.CSPSieve, form => ExamplesForBDD.SieveofEratosthenes(form.Number));
            Add(bdd, "Factorial", OBLAVIKExample.CSPFactorial, form => ExamplesForBDD.Factorial(form.Number));
            Add(bdd, "Biggest Divisor", OBLAVIKExample.CSPBiggestDivisor, form => ExamplesForBDD.BiggestDivisor(form.Number, form.SizeNumber));
            // Each BDD variant reuses the OBLAVIKExample value of its plain counterpart, so the
            // dialog is the same and only the generated model differs.
            Add(bdd, "Alternating Bit Protocol (BDD)", OBLAVIKExample.CSPAlternatingBit, form => ExamplesForBDD.AlternatingBit(form.Number));
            Add(bdd, "Two Phase Commit Protocol (BDD)", OBLAVIKExample.CSPTwoPhaseCommit, form => ExamplesForBDD.TPCP(form.Number, form.IsFair));
            Add(bdd, "Minesweeper (BDD)", OBLAVIKExample.CSPMinesweeper, form => ExamplesForBDD.MineSweeper());
            Add(bdd, "Hanoi Tower (BDD)", OBLAVIKExample.CSPHanoiTower, form => ExamplesForBDD.HanoiTower(form.Number));
            Add(bdd, "Telecom Service System (BDD)", OBLAVIKExample.CSPTelecomService, form => ExamplesForBDD.TelecomServiceSystem(form.Number));
            Add(bdd, "SSL Protocol (BDD)", OBLAVIKExample.CSPSSL, form => ExamplesForBDD.SSLExmaple());
        }

        private ToolStripMenuItem Menu(ToolStripMenuItem parent, string text)
        {
            ToolStripMenuItem menu = new ToolStripMenuItem(text);
            // Every submenu carries the module's icon.
            menu.Image = ModuleIcon;
            parent.DropDownItems.Add(menu);
            return menu;
        }

        /// <summary>
        /// The item opens the example's dialog and, after OK, shows the model the generator writes
        /// with the numbers given there.
        /// </summary>
        private void Add(ToolStripMenuItem menu, string text, OBLAVIKExample example, Func<ExampleForm, string> model)
        {
            ToolStripMenuItem item = new ToolStripMenuItem(text);
            // A new ExampleForm is built on every click.
            item.Click += delegate
            {
                ExampleForm form = new ExampleForm(example);
                // On any result other than OK, the generator never runs and nothing is shown.
                if (form.ShowDialog() == DialogResult.OK)
                {
                    // The generator runs here, on the accepted form, and its text is shown under
                    // this module's name.
                    ShowModel(model(form), ModuleName);
                }
            };
            menu.DropDownItems.Add(item);
        }
    }
}
