/*
 * Connects one modeling module to the shared module host by overriding ModuleFacadeBase. The host
 * calls it to build a Specification from model text, to open a model-checking form bound to that
 * specification, to print LaTeX, to offer template models and an option panel, and to load and
 * save the module's settings. ModuleName ties these together: it is passed with each loaded
 * example to ShowModel, and it names the settings section used by ReadConfiguration and
 * WriteConfiguration. Every example menu handler follows one path: a modal ExampleForm collects
 * parameters, and only on OK is the generated model text handed to ShowModel. Settings live in
 * static members of Ultility.Ultility, so they are shared process-wide rather than per facade
 * instance.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using OBLAVIK.Common;
using OBLAVIK.Common.Ultility.ConfigSettings;
using System.Windows.Forms;
using OBLAVIK.Common.GUI;
using OBLAVIK.Common.Classes.ModuleInterface;
using OBLAVIK.PRTS.LTS;
using OBLAVIK.PRTS.GUI;
using OBLAVIK.PRTS.Ultility;

namespace OBLAVIK.PRTS
{
    /// <summary>
    /// Sealed, so the override set below is final for this module; renaming ModuleName also moves
    /// every option key under a new settings section, and later reads then look there.
    /// </summary>
    public sealed class ModuleFacade : ModuleFacadeBase
    {
		# region Necessary Overriding Markups
        /// <summary>
        /// Method to be overrided, store the name of the module.
        /// </summary>
        public override string ModuleName { get { return "Probabilistic Real-Time System Model"; } }
		#endregion
  
        #region Public Methods

		/// <summary>
		/// Does no work of its own beyond the base constructor.
		/// </summary>
		public ModuleFacade() : base()
		{			
		}
        #endregion

        #region Protected Methods

        /// <summary>
        /// This method creates a specification object according to the text. 
        /// </summary>
        protected override SpecificationBase InstanciateSpecification(string text, string options, string filePath)
        {
            // The three values go unchanged into this module's own Specification type, which the
            // casts in InstanciateModelCheckingForm and PrintLaTexString later rely on.
            return new Specification(text, options, filePath);
        }      

         /// <summary>
        /// This method is used for creating a Model Checking Form.
        /// </summary>
        protected override ModelCheckingForm InstanciateModelCheckingForm(string tabName)
        {
            // The as cast yields null instead of throwing when the current Specification is absent
            // or of another type, so in those cases the form is constructed with null.
            return new PRTSModelCheckingForm(tabName, this.Specification as Specification);
        }

 
         #endregion
        /// <summary>
        /// This method is used for printing the LaTex codes.
        /// </summary>
        public override string PrintLaTexString()
        {
            // Same cast as in InstanciateModelCheckingForm; a null spec is passed on to
            // GenerateLaTexString as it is.
            Specification spec = this.Specification as Specification;
            return Ultility.Ultility.GenerateLaTexString(spec);
        }

        public override void ExampleMenualToolbarInitialize(ToolStripMenuItem ExampleMenu)
        {
            // Top-level entry placed under the host's Examples menu; its caption repeats
            // ModuleName's text as a separate literal, so the two must be edited together to stay
            // alike.
            ToolStripMenuItem PRTSModuleNmaeItem = new ToolStripMenuItem("Probabilistic Real-Time System Model");
            // ModuleIcon comes from the base class, so this entry shows the same icon the host
            // uses for the module.
            PRTSModuleNmaeItem.Image = ModuleIcon;
            ExampleMenu.DropDownItems.AddRange(new ToolStripItem[] { PRTSModuleNmaeItem });

            //RTS Examples
              
            ToolStripMenuItem FischerProtocolMenuItem = new ToolStripMenuItem("Fischer's Mutual Exclusion Protocol");
            ToolStripMenuItem RailwayCrosingMenuItem = new ToolStripMenuItem("Railway Crosing");
            ToolStripMenuItem BridgeCrossingProblemMenuItem = new ToolStripMenuItem("Bridge Crossing Problem");
            ToolStripMenuItem TrainWayControlMenuItem = new ToolStripMenuItem("Railway Control System");
            
          
            ToolStripMenuItem PaceMakerMenuItem = new ToolStripMenuItem("Timed PaceMaker");
            ToolStripMenuItem LightControlMenuItem = new ToolStripMenuItem("Light Control System");

            ToolStripMenuItem ABPTimedMenuItem = new ToolStripMenuItem("Timed Alternating Bit Protocol ");
            ToolStripMenuItem CSMACDMenuItem = new ToolStripMenuItem("CSMA/CD Protocol");
            ToolStripMenuItem FDDIMenuItem = new ToolStripMenuItem("Fiber Distributed Data Interface Protocol");

            ToolStripMenuItem GambleMenuItem = new ToolStripMenuItem("Gambler's Problem");
            ToolStripMenuItem MultiLiftsMenuItem = new ToolStripMenuItem("Multi Lifts");

            ToolStripMenuItem PZ82MutualExlusionMenuItem = new ToolStripMenuItem("PZ82 Mutual Exclusion_pcsp");
            ToolStripMenuItem CSMACDMenuItemPCSP = new ToolStripMenuItem("CSMA/CD Protocol_pcsp");
            ToolStripMenuItem probDinnningPhilMenuItem = new ToolStripMenuItem("Probability Dining Philosophers_pcsp");
            ToolStripMenuItem consensusMenuItem = new ToolStripMenuItem("Consensus with Probability_pcsp");

            ToolStripMenuItem interruptcontruollerMenuItem = new ToolStripMenuItem("Interrupt Controller");
           
            // The order of this array is the order shown in the submenu; an item created above but
            // left out of it would never appear, even with its Click handler wired.
            PRTSModuleNmaeItem.DropDownItems.AddRange(new ToolStripItem[] {
                FischerProtocolMenuItem,RailwayCrosingMenuItem,BridgeCrossingProblemMenuItem,TrainWayControlMenuItem,
                PaceMakerMenuItem,LightControlMenuItem,ABPTimedMenuItem,CSMACDMenuItem,FDDIMenuItem,GambleMenuItem,MultiLiftsMenuItem,PZ82MutualExlusionMenuItem,CSMACDMenuItemPCSP,probDinnningPhilMenuItem,consensusMenuItem, interruptcontruollerMenuItem});

            // Only the items set here get a Name, so keyed lookups in the DropDownItems
            // collection, which match on Name, find these alone; the remaining items are reached
            // only through their Click handlers.
            FischerProtocolMenuItem.Name = "fischersProtocolToolStripMenuItem";
            FischerProtocolMenuItem.Click += new EventHandler(fischersProtocolToolStripMenuItem_Click);
           
            RailwayCrosingMenuItem.Name = "railwayCrosingToolStripMenuItem";
            RailwayCrosingMenuItem.Click += new EventHandler(railwayCrosingToolStripMenuItem_Click);

            BridgeCrossingProblemMenuItem.Name = "bridgeCrossingToolStripMenuItem";
            BridgeCrossingProblemMenuItem.Click += new EventHandler(bridgeCrossingToolStripMenuItem_Click_1);

            TrainWayControlMenuItem.Name = "railwayControlSystemToolStripMenuItem";
            TrainWayControlMenuItem.Click += new EventHandler(railwayControlSystemToolStripMenuItem_Click);

            PaceMakerMenuItem.Name = "paceMakerToolStripMenuItem1";
            PaceMakerMenuItem.Click += new EventHandler(paceMakerToolStripMenuItem1_Click);

            LightControlMenuItem.Name = "lightControlSystemToolStripMenuItem";
            LightControlMenuItem.Click += new EventHandler(lightControlSystemToolStripMenuItem_Click);

            ABPTimedMenuItem.Name = "alternatingBitProtocolTimedToolStripMenuItem";
            ABPTimedMenuItem.Click += new EventHandler(alternatingBitProtocolTimedToolStripMenuItem_Click);

            CSMACDMenuItem.Name = "cSMACDProtocolToolStripMenuItem";
            CSMACDMenuItem.Click += new EventHandler(cSMACDProtocolToolStripMenuItem_Click);

            FDDIMenuItem.Name = "fiberDistributedDataInterfaceProtocolToolStripMenuItem";
            FDDIMenuItem.Click += new EventHandler(fiberDistributedDataInterfaceProtocolToolStripMenuItem_Click);

            // From here on items are wired to their handlers without a Name.
            GambleMenuItem.Click += new EventHandler(GamblerProblemToolStripMenuItem_Click);
            MultiLiftsMenuItem.Click += new EventHandler(MultiLiftsToolStripMenuItem_Click);
            PZ82MutualExlusionMenuItem.Click += new EventHandler(PZ82MutualExclusionToolStripMenuItem_Click);
            CSMACDMenuItemPCSP.Click += new EventHandler(cSMACDToolStripMenuItem_Click);
            probDinnningPhilMenuItem.Click += new EventHandler(probDinningPhilToolStripMenuItem_Click);
            consensusMenuItem.Click += new EventHandler(consensusToolStripMenuItem_Click);

            interruptcontruollerMenuItem.Click += new EventHandler(interruptcontruollerToolStripMenuItem_Click);

        }

        private void interruptcontruollerToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The example identifier tells ExampleForm which example it is offering; ShowDialog
            // blocks until the dialog closes, so f.Number is read afterwards and carries what the
            // user entered before pressing OK.
            ExampleForm f = new ExampleForm(OBLAVIKExample.PRTS6);
            if (f.ShowDialog() == DialogResult.OK)
            {
                // On Cancel or any other result nothing is loaded; on OK the loader's model text
                // is opened under ModuleName.
                ShowModel(RTS.RTSUltility.Examples.LoadInterruptController(f.Number), ModuleName);
            }          
        }

        private void fischersProtocolToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ExampleForm f = new ExampleForm(OBLAVIKExample.PRTS75);
            if (f.ShowDialog() == DialogResult.OK)
            {
                // The Fischer model is built from the dialog's single number.
                ShowModel(RTS.RTSUltility.ExampleForICFEM_BDD.Fischer(f.Number), ModuleName);
            }
        }

        private void railwayCrosingToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ExampleForm f = new ExampleForm(OBLAVIKExample.PRTS77);
            if (f.ShowDialog() == DialogResult.OK)
            {
                // LoadRailwayCrosing takes no arguments, so the dialog only decides whether this
                // fixed model is opened; a number typed into it does not reach the model.
                ShowModel(Examples.LoadRailwayCrosing(), ModuleName);
            }
        }

        private void bridgeCrossingToolStripMenuItem_Click_1(object sender, EventArgs e)
        {
            ExampleForm f = new ExampleForm(OBLAVIKExample.PRTS7);
            if (f.ShowDialog() == DialogResult.OK)
            {
                // The bridge crossing loader takes one parameter, the dialog's Number.
                ShowModel(RTS.RTSUltility.Examples.LoadBridgeCrossingProblem(f.Number), ModuleName);
            }
        }

        private void railwayControlSystemToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ExampleForm f = new ExampleForm(OBLAVIKExample.PRTS78);
            if (f.ShowDialog() == DialogResult.OK)
            {
                // Same single-number pattern as the bridge crossing handler.
                ShowModel(RTS.RTSUltility.Examples.LoadTrainWayControl(f.Number), ModuleName);
            }
        }

        private void paceMakerToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            ExampleForm f = new ExampleForm(OBLAVIKExample.PRTS80);
            if (f.ShowDialog() == DialogResult.OK)
            {
                // LoadTimedPaceMaker takes no arguments, so only the OK choice matters here.
                ShowModel(Examples.LoadTimedPaceMaker(), ModuleName);
            }
        }

        private void lightControlSystemToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ExampleForm f = new ExampleForm(OBLAVIKExample.PRTS81);
            if (f.ShowDialog() == DialogResult.OK)
            {
                // Also a fixed model with no parameters, taken from the CSP examples rather than
                // the RTS ones.
                ShowModel(CSP.Ultility.Examples.Examples.LightControlSystem(), ModuleName);
            }
        }

        private void alternatingBitProtocolTimedToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ExampleForm f = new ExampleForm(OBLAVIKExample.PRTS83);
            if (f.ShowDialog() == DialogResult.OK)
            {
                // The timed alternating bit model is sized by the dialog's Number.
                ShowModel(CSP.Ultility.Examples.Examples.ABPTimedSystem(f.Number), ModuleName);
            }
        }

        private void cSMACDProtocolToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ExampleForm f = new ExampleForm(OBLAVIKExample.PRTS91);
            if (f.ShowDialog() == DialogResult.OK)
            {
                // Loads the RTS version of CSMA/CD; the menu's separate _pcsp item loads a
                // different model through cSMACDToolStripMenuItem_Click.
                ShowModel(RTS.RTSUltility.Examples.LoadCSMACD_RTS(f.Number), ModuleName);
            }
        }

        private void fiberDistributedDataInterfaceProtocolToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ExampleForm f = new ExampleForm(OBLAVIKExample.PRTS97);
            if (f.ShowDialog() == DialogResult.OK)
            {
                // One-parameter load, like the other RTS loaders above.
                ShowModel(RTS.RTSUltility.Examples.LoadFDDI(f.Number), ModuleName);
            }
        }

        private void simpleExample1ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ExampleForm f = new ExampleForm(OBLAVIKExample.PRTS85);
            if (f.ShowDialog() == DialogResult.OK)
            {
                // ProbabilityModel1 takes no arguments, so the dialog only confirms the load.
                ShowModel(CSP.Ultility.Examples.Examples.ProbabilityModel1(), ModuleName);
            }
        }

        private void simpleExample2ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ExampleForm f = new ExampleForm(OBLAVIKExample.PRTS86);
            if (f.ShowDialog() == DialogResult.OK)
            {
                // Same pattern as the first simple example, with ProbabilityModel2.
                ShowModel(CSP.Ultility.Examples.Examples.ProbabilityModel2(), ModuleName);
            }
        }

        private void GamblerProblemToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ExampleForm f = new ExampleForm(OBLAVIKExample.PRTS89);
            if (f.ShowDialog() == DialogResult.OK)
            {
                // Loader from this module's own Examples class, given the dialog's Number.
                ShowModel(Examples.LoadGamblerProblem(f.Number), ModuleName);
            }
        }

        private void PZ82MutualExclusionToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ExampleForm f = new ExampleForm(OBLAVIKExample.PRTS87);
            if (f.ShowDialog() == DialogResult.OK)
            {
                // The PZ82 model is built from the single dialog number.
                ShowModel(CSP.Ultility.Examples.Examples.ProbabilityModelPZMutualExlusion(f.Number), ModuleName);
            }
        }

        private void cSMACDToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ExampleForm f = new ExampleForm(OBLAVIKExample.PRTS90);
            if (f.ShowDialog() == DialogResult.OK)
            {
                // Two dialog values are passed, Number first and SizeNumber second, in the order
                // LoadProbabilityModelCSMACD takes them.
                ShowModel(Examples.LoadProbabilityModelCSMACD(f.Number, f.SizeNumber), ModuleName);
            }
        }

        private void probDinningPhilToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ExampleForm f = new ExampleForm(OBLAVIKExample.PRTS107);
            if (f.ShowDialog() == DialogResult.OK)
            {
                // The model (OBLAVIK.Common's) needs no fairness, so the dialog's Fair option is not used.
                ShowModel(Common.Examples.Examples.LoadProbDinningPhil(f.Number), ModuleName);
            }
        }

        private void consensusToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ExampleForm f = new ExampleForm(OBLAVIKExample.PRTS98);
            if (f.ShowDialog() == DialogResult.OK)
            {
                // As with CSMA/CD above, Number and SizeNumber are passed in that order.
                ShowModel(Common.Examples.Examples.LoadProbConsensus(f.Number, f.SizeNumber), ModuleName);
            }
        }

        private void MultiLiftsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ExampleForm f = new ExampleForm(OBLAVIKExample.PRTS105);
            if (f.ShowDialog() == DialogResult.OK)
            {
                // The lift system of OBLAVIK.RTS takes the three dialog numbers (floors, lifts, users) in
                // this order; the dialog's Fair option is not used.
                ShowModel(RTS.RTSUltility.Examples.LoadLiftSystem(f.Number, f.SizeNumber, f.ThirdNumber), ModuleName);
            }
        }
  

        /// <summary>
        /// This method returns a list of template types that this module support.
        /// </summary>
        /// <returns>a list of template types</returns>
        public override List<string> GetTemplateTypes()
        {
            // Two types are offered, but GetTemplateNames fills only Assertions, so choosing
            // Others lists no templates.
            List<string> result = new List<string>();
            result.Add("Assertions");
            result.Add("Others");
            return result;
        }

        /// <summary>
        /// This method returns a list of template names that this module support for each type.
        /// </summary>
        /// <returns>a list of template names</returns>
        public override SortedList<string, string> GetTemplateNames(string type)
        {
            // Keys are the exact names GetTemplateModel matches on, and values are the display
            // text; SortedList keeps entries ordered by key, and Add would throw ArgumentException
            // on a repeated key.
            SortedList<string, string> result = new SortedList<string, string>();
            // Any other type, including Others or null, returns the empty list.
            if (type == "Assertions")
            {
                result.Add("Deadlock Checking", "Deadlock Checking");
                result.Add("LTL Checking", "Linear Temparal Logic (LTL) Checking");
                result.Add("Reachability Checking", "Reachability Checking");
                result.Add("Refinement Checking", "Refinement Checking");
            }
            return result;
        }

        /// <summary>
        /// This method return the template's model according to certain name.
        /// </summary>
        public override string GetTemplateModel(string templateName)
        {
            // Name matching is exact and case-sensitive; an unknown or null name matches no branch
            // and yields an empty string.
            System.Text.StringBuilder result = new System.Text.StringBuilder();

            if (templateName == "Deadlock Checking")
            {
                // Each template is a small complete model ending in an #assert line of the kind
                // its name describes.
                result.AppendLine("P(i) = (a -> Skip) timeout[5](b -> P(i));");
                result.AppendLine("Q() = b -> Wait[10]; Q();");
                result.AppendLine("System() = P(0) ||| Q();");
                result.AppendLine("#assert System() deadlockfree;");
            }
            else if (templateName == "LTL Checking")
            {
                result.AppendLine("P(i) = (a -> Skip) timeout[5](b -> P(i));");
                result.AppendLine("Q() = b -> Wait[10]; Q();");
                result.AppendLine("System() = P(0) ||| Q();");
                result.AppendLine("#assert System() |= []<>b;");
            }
            else if (templateName == "Reachability Checking")
            {
                // The reachability template's goal is x == 10, which needs Q to advance its index
                // at least ten times from Q(0).
                result.AppendLine("var x = 0;");
                result.AppendLine("P(i) = a -> Skip;");
                result.AppendLine("Q(i) = b.i{x=i;} -> Q(i+1);");
                result.AppendLine("System() = P(0) ||| Q(0);");
                result.AppendLine("#define goal x == 10;");
                result.AppendLine("#assert System() reaches goal;");
            }
            else if (templateName == "Refinement Checking")
            {
                result.AppendLine("////////////////The Model//////////////////");
                // N is fixed at 2, and the hidden event set in Implementation lists events for
                // indices 0 and 1 by hand, so a change of N also needs that set edited.
                result.AppendLine("#define N 2;");
                result.AppendLine("Phil(i) = get.i.(i+1)%N -> get.i.i -> eat.i -> put.i.(i+1)%N -> put.i.i -> Phil(i);");
                result.AppendLine("Fork(x) = get.x.x -> put.x.x -> Fork(x) [] get.(x-1)%N.x -> put.(x-1)%N.x -> Fork(x);");
                result.AppendLine("College() = ||x:{0..N-1}@(Phil(x)||Fork(x));");
                // The \\ in the C# literal becomes a single backslash in the generated model text.
                result.AppendLine("Implementation() = College() \\ {get.0.0,get.0.1,put.0.0,put.0.1,eat.1,get.1.1,get.1.0,put.1.1,put.1.0};");
                result.AppendLine("Specification() = eat.0 -> Specification();");
                result.AppendLine("////////////////The Properties//////////////////");
                // Each refinement is asserted in both directions and in three forms, plain, <F>
                // and <FD>, giving six assertions.
                result.AppendLine("#assert Implementation() refines Specification();");
                result.AppendLine("#assert Specification() refines Implementation();");
                result.AppendLine("#assert Implementation() refines <F> Specification();");
                result.AppendLine("#assert Specification() refines <F> Implementation();");
                result.AppendLine("#assert Implementation() refines <FD> Specification();");
                result.AppendLine("#assert Specification() refines <FD> Implementation();");
            }

            return result.ToString();
        }

    

        public override void ReadConfiguration()
        {
            // The flag's current value, turned into text, is the default: a field holding true
            // passes "True", and a stored "False" gives false. The case-sensitive == test turns
            // any text other than exactly "True", such as "true", into false.
            Ultility.Ultility.LINK_RTS = Settings.GetOption(ModuleName, "LINK_RTS", (Ultility.Ultility.LINK_RTS).ToString()) == "True";
         
            Ultility.Ultility.APPLY_DIGITIZATION = Settings.GetOption(ModuleName, "APPLY_DIGITIZATION", (Ultility.Ultility.APPLY_DIGITIZATION).ToString()) == "True";

            Ultility.Ultility.TAU_URGENT = Settings.GetOption(ModuleName, "TAU_URGENT", (Ultility.Ultility.TAU_URGENT).ToString()) == "True";

            // Unlike the flags, these pass the field itself as the default and assign the result
            // straight back, so the GetOption overload used here returns the field's own type.
            Ultility.Ultility.TIME_REFINEMENT_CLOCK_CEILING = Settings.GetOption(ModuleName, "TIME_REFINEMENT_CLOCK_CEILING", Ultility.Ultility.TIME_REFINEMENT_CLOCK_CEILING);
          
            Ultility.Ultility.TIME_REFINEMENT_CLOCK_FLOOR = Settings.GetOption(ModuleName, "TIME_REFINEMENT_CLOCK_FLOOR", Ultility.Ultility.TIME_REFINEMENT_CLOCK_FLOOR);

            Ultility.Ultility.DEFAULT_PRECISION = Settings.GetOption(ModuleName, "DEFAULT_PRECISION", Ultility.Ultility.DEFAULT_PRECISION);

            Ultility.Ultility.MAX_DIFFERENCE = Settings.GetOption(ModuleName, "MAX_DIFFERENCE", Ultility.Ultility.MAX_DIFFERENCE);
        
        }

        public override void WriteConfiguration()
        {
            // Writes the same keys ReadConfiguration reads; a key renamed in only one of the two
            // methods would stop round-tripping. bool.ToString gives "True" or "False", which
            // matches the == "True" test on reading.
            Settings.SetOption(ModuleName, "LINK_RTS", Ultility.Ultility.LINK_RTS.ToString());
         
            Settings.SetOption(ModuleName, "APPLY_DIGITIZATION", Ultility.Ultility.APPLY_DIGITIZATION.ToString());

            Settings.SetOption(ModuleName, "TAU_URGENT", Ultility.Ultility.TAU_URGENT.ToString());

            Settings.SetOption(ModuleName, "TIME_REFINEMENT_CLOCK_CEILING", Ultility.Ultility.TIME_REFINEMENT_CLOCK_CEILING.ToString());
        
            Settings.SetOption(ModuleName, "TIME_REFINEMENT_CLOCK_FLOOR", Ultility.Ultility.TIME_REFINEMENT_CLOCK_FLOOR.ToString());

            // Passed without ToString, unlike the clock bounds above, so this SetOption call takes
            // the field's value directly.
            Settings.SetOption(ModuleName, "DEFAULT_PRECISION", Ultility.Ultility.DEFAULT_PRECISION);

            Settings.SetOption(ModuleName, "MAX_DIFFERENCE", Ultility.Ultility.MAX_DIFFERENCE);
        }

        public override OBLAVIK.Common.GUI.OptionPanelInterface GetOptionPanel()
        {
            // A new panel is built on every call, and this method keeps no reference to it.
            return new OBLAVIK.PRTS.GUI.OptionPanel();
        }

    }
}
