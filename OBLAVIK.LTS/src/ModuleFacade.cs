/*
 * Plugs the labeled transition system module into the host's module framework by overriding hooks
 * of ModuleFacadeBase. The base class calls the two factory methods to turn model text into a
 * specification and to open a model-checking tab for it. ExampleMenualToolbarInitialize builds a
 * submenu in which each item opens an ExampleForm dialog. When the user confirms, the matching
 * Examples generator produces model text, and ShowModel receives that text together with this
 * module's name. GetTemplateTypes, GetTemplateNames and GetTemplateModel form a three-step lookup:
 * from category, to template key, to the XML text of a starter model.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using OBLAVIK.Common.Classes.ModuleInterface;
using OBLAVIK.Common.GUI;
using OBLAVIK.Common;
using OBLAVIK.LTS;
using OBLAVIK.LTS.LTS;
using OBLAVIK.LTS.Ultility.Examples;

namespace OBLAVIK.LTS
{
    /// <summary>
    /// The class declares no fields of its own. Everything it reads beyond its parameters, such as
    /// Specification, ModuleIcon and ShowModel, comes from ModuleFacadeBase, and its behavior lies
    /// in the overrides and private helpers below.
    /// </summary>
    public sealed class ModuleFacade : ModuleFacadeBase
    {
        #region Icon/Example
        /// <summary>
        /// Every ShowModel call in this class passes this value as its second argument, so all
        /// generated examples are handed over tagged with this same string.
        /// </summary>
        public override string ModuleName
        {
            get { return "Labeled Transition Systems"; }
        }

        /// <summary>
        /// Factory hook the base class calls with the model text, option string and file path. All
        /// three pass through unchanged to the LTS Specification constructor, and any exception
        /// that constructor throws reaches the caller because nothing here catches it.
        /// </summary>
        protected override SpecificationBase InstanciateSpecification(string text, string options, string filePath)
        {
            // The full namespace pins the LTS Specification type, since several OBLAVIK namespaces
            // are imported above.
            return new OBLAVIK.LTS.LTS.Specification(text, options, filePath);
        }

        /// <summary>
        /// Builds the form for a new model-checking tab named tabName and hands it the facade's
        /// Specification as it stands at this moment. A later assignment of a different object to
        /// Specification does not change the reference this form already holds.
        /// </summary>
        protected override ModelCheckingForm InstanciateModelCheckingForm(string tabName)
        {
            ModelCheckingForm newCSPForm = new ModelCheckingForm(tabName, this.Specification);
            return newCSPForm;
        }

        /// <summary>
        /// Builds the module's whole example menu: one submenu is attached to ExampleMenu, then
        /// each Add helper appends one item to it. AddRange appends to the end, so the order of the
        /// calls below is the order the user sees. The comment headings group the calls only in the
        /// source.
        /// </summary>
        public override void ExampleMenualToolbarInitialize(ToolStripMenuItem ExampleMenu)
        {
            ToolStripMenuItem LTSExample = new ToolStripMenuItem("LTS Module Examples");
            // The submenu shows the module icon supplied by the base class.
            LTSExample.Image = ModuleIcon;
            ExampleMenu.DropDownItems.AddRange(new ToolStripItem[] { LTSExample });
           
            //---DeadLock free search problem
            AddBridgeCrossing(LTSExample);
            AddWolfGoatCabbageProblem(LTSExample);
            AddMissionaryCannibalProblem(LTSExample);
            AddShuntingGame(LTSExample);
            AddSlidingGame(LTSExample);
            AddKnightTour(LTSExample);

            //---Readers Writers
            AddReaderWriter(LTSExample);

            //---Lights Off Game
            AddLightOffGame(LTSExample);

            //---CSP Examples
            AddDijkstra(LTSExample);
            AddPeterson(LTSExample);
            AddBakery(LTSExample);
            AddLeaderElectionInCompleteGraph(LTSExample);
            AddDininigPhilosopher(LTSExample);
            AddKeylessCar(LTSExample);
            AddMilner(LTSExample);
            AddSemaphore(LTSExample);
            // Called last, so Ringing in New Year is the bottom entry of the submenu.
            AddRinging(LTSExample);
        }

        
        #region CSP Example
        /// <summary>
        /// Every AddX helper follows the same steps: create an item with its display text, set a
        /// Name, subscribe its Click handler, and append it to the submenu passed in from
        /// ExampleMenualToolbarInitialize.
        /// </summary>
        private void AddShuntingGame(ToolStripMenuItem CSPExample)
        {
            ToolStripMenuItem shuntingGameToolStripMenuItem = new ToolStripMenuItem("Shunting Game");
            shuntingGameToolStripMenuItem.Name = "shuntingGameToolStripMenuItem";
            // The subscribed handler is the only link between this menu entry and its model
            // generator.
            shuntingGameToolStripMenuItem.Click += new EventHandler(shuntingGameToolStripMenuItem_Click);
            CSPExample.DropDownItems.AddRange(new ToolStripItem[] { shuntingGameToolStripMenuItem });
        }

        /// <summary>
        /// Every click handler has this shape. It opens a modal ExampleForm configured with an
        /// OBLAVIKExample value, and only a DialogResult.OK result leads to a model being generated
        /// and shown. Cancelling or closing the dialog does nothing. The shunting generator takes
        /// no arguments, so nothing entered on the form is read here.
        /// </summary>
        private void shuntingGameToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ExampleForm exampleFrom = new ExampleForm(OBLAVIKExample.ShuntingGame);
            // ShowDialog blocks until the dialog closes, so the generator call below runs only
            // after the user's values are final.
            if (exampleFrom.ShowDialog() == DialogResult.OK)
            {
                // The generated model text and ModuleName go together to the base class's
                // ShowModel.
                ShowModel(Examples.Shunting(), ModuleName);
            }
        }

        private void AddSlidingGame(ToolStripMenuItem CSPExample)
        {
            ToolStripMenuItem slidingGameToolStripMenuItem = new ToolStripMenuItem("Sliding Game");
            slidingGameToolStripMenuItem.Name = "slidingGameToolStripMenuItem";
            slidingGameToolStripMenuItem.Click += new EventHandler(slidingGameToolStripMenuItem_Click);
            CSPExample.DropDownItems.AddRange(new ToolStripItem[] { slidingGameToolStripMenuItem });
        }

        /// <summary>
        /// The value of Number is read only after OK and is the sole argument to the generator. No
        /// range check is made here, so the accepted values are decided by ExampleForm and
        /// Examples.SlidingGame.
        /// </summary>
        private void slidingGameToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ExampleForm exampleFrom = new ExampleForm(OBLAVIKExample.SlidingGame);
            if (exampleFrom.ShowDialog() == DialogResult.OK)
            {
                ShowModel(Examples.SlidingGame(exampleFrom.Number), ModuleName);
            }
        }

        private void AddWolfGoatCabbageProblem(ToolStripMenuItem CSPExample)
        {
            ToolStripMenuItem wolfGoatCabbageToolStripMenuItem = new ToolStripMenuItem("Wolf Goat Cabbage Problem");
            // This Name string is also given to the Missionaries and Bridge Crossing items. Those
            // items are told apart by their text and Click handlers, not by Name.
            wolfGoatCabbageToolStripMenuItem.Name = "CabbageToolStripMenuItem";
            wolfGoatCabbageToolStripMenuItem.Click += new EventHandler(WolfGoatCabbageToolStripMenuItem_Click);
            CSPExample.DropDownItems.AddRange(new ToolStripItem[] { wolfGoatCabbageToolStripMenuItem });
        }

        private void WolfGoatCabbageToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The enum value tells ExampleForm which example it is being opened for.
            ExampleForm exampleFrom = new ExampleForm(OBLAVIKExample.WCGProblem);
            if (exampleFrom.ShowDialog() == DialogResult.OK)
            {
                // Takes no arguments, so the same model is produced whatever the dialog held.
                ShowModel(Examples.WolfGoatCabbageProblem(), ModuleName);
            }
        }

        private void AddMissionaryCannibalProblem(ToolStripMenuItem CSPExample)
        {
            // In ToolStripMenuItem text a single & marks the following letter as a keyboard
            // mnemonic. Writing && displays one literal ampersand, so the item reads "Missionaries
            // & Cannibals Problem".
            ToolStripMenuItem cabbageToolStripMenuItem = new ToolStripMenuItem("Missionaries && Cannibals Problem");
            cabbageToolStripMenuItem.Name = "CabbageToolStripMenuItem";
            cabbageToolStripMenuItem.Click += new EventHandler(MissionaryCannibalToolStripMenuItem_Click);
            CSPExample.DropDownItems.AddRange(new ToolStripItem[] { cabbageToolStripMenuItem });
        }

        private void MissionaryCannibalToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ExampleForm exampleFrom = new ExampleForm(OBLAVIKExample.MassionaryCannibalsProblem);
            if (exampleFrom.ShowDialog() == DialogResult.OK)
            {
                ShowModel(Examples.MissionaryCannibal(), ModuleName);
            }
        }

        /// <summary>
        /// Called first by ExampleMenualToolbarInitialize, so Bridge Crossing is the top entry of
        /// the submenu.
        /// </summary>
        private void AddBridgeCrossing(ToolStripMenuItem CSPExample)
        {
            ToolStripMenuItem cabbageToolStripMenuItem = new ToolStripMenuItem("Bridge Crossing Problem");
            cabbageToolStripMenuItem.Name = "CabbageToolStripMenuItem";
            cabbageToolStripMenuItem.Click += new EventHandler(BridgeCrossingToolStripMenuItem_Click);
            CSPExample.DropDownItems.AddRange(new ToolStripItem[] { cabbageToolStripMenuItem });
        }

        private void BridgeCrossingToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ExampleForm exampleFrom = new ExampleForm(OBLAVIKExample.Crossing);
            if (exampleFrom.ShowDialog() == DialogResult.OK)
            {
                // The size comes from the dialog's Number. For example, if the user enters 4 and
                // presses OK, the model shown is the one returned by
                // Examples.BridgeCrossingProblem(4).
                ShowModel(Examples.BridgeCrossingProblem(exampleFrom.Number), ModuleName);
            }
        }

        private void AddReaderWriter(ToolStripMenuItem CSPExample)
        {
            ToolStripMenuItem readerAndWriterToolStripMenuItem = new ToolStripMenuItem("Readers and Writers");
            readerAndWriterToolStripMenuItem.Name = "ReaderAndWriterToolStripMenuItem";
            readerAndWriterToolStripMenuItem.Click += new EventHandler(ReaderWriterToolStripMenuItem_Click);
            CSPExample.DropDownItems.AddRange(new ToolStripItem[] { readerAndWriterToolStripMenuItem });
        }

        private void ReaderWriterToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ExampleForm exampleFrom = new ExampleForm(OBLAVIKExample.ReaderAndWriter);
            if (exampleFrom.ShowDialog() == DialogResult.OK)
            {
                // As with the other parameterized examples, Number is passed through unchanged to
                // the generator.
                ShowModel(Examples.ReaderWriter(exampleFrom.Number), ModuleName);
            }
        }

        private void AddLightOffGame(ToolStripMenuItem CSPExample)
        {
            // The display text and the Light Off handler are what make this the Light Off entry.
            // Its local variable and Name match those of the readers and writers item above.
            ToolStripMenuItem readerAndWriterToolStripMenuItem = new ToolStripMenuItem("Light Off Game");
            readerAndWriterToolStripMenuItem.Name = "ReaderAndWriterToolStripMenuItem";
            readerAndWriterToolStripMenuItem.Click += new EventHandler(LightOffGameToolStripMenuItem_Click);
            CSPExample.DropDownItems.AddRange(new ToolStripItem[] { readerAndWriterToolStripMenuItem });
        }

        private void LightOffGameToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ExampleForm exampleFrom = new ExampleForm(OBLAVIKExample.LightOffGame);
            if (exampleFrom.ShowDialog() == DialogResult.OK)
            {
                // No argument is passed, so the dialog serves only as a confirmation step for this
                // example.
                ShowModel(Examples.LightOffGame(), ModuleName);
            }
        }

        private void AddPeterson(ToolStripMenuItem CSPExample)
        {
            ToolStripMenuItem petersonToolStripMenuItem = new ToolStripMenuItem("Peterson Algorithm");
            petersonToolStripMenuItem.Name = "petersonToolStripMenuItem";
            petersonToolStripMenuItem.Click += new EventHandler(petersonToolStripMenuItem_Click);
            CSPExample.DropDownItems.AddRange(new ToolStripItem[] { petersonToolStripMenuItem });
        }

        private void petersonToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ExampleForm exampleFrom = new ExampleForm(OBLAVIKExample.Peterson);
            if (exampleFrom.ShowDialog() == DialogResult.OK)
            {
                // Number goes unchanged to Examples.Peterson. Any limit on it is enforced in
                // ExampleForm or the generator, not here.
                ShowModel(Examples.Peterson(exampleFrom.Number), ModuleName);
            }
        }

        private void AddLeaderElectionInCompleteGraph(ToolStripMenuItem CSPExample)
        {
            ToolStripMenuItem leaderElectionToolStripMenuItem = new ToolStripMenuItem("Leader Election In Complete Graph");
            leaderElectionToolStripMenuItem.Name = "leaderElectionToolStripMenuItem";
            leaderElectionToolStripMenuItem.Click += new EventHandler(leaderElectionInCGToolStripMenuItem_Click);
            CSPExample.DropDownItems.AddRange(new ToolStripItem[] { leaderElectionToolStripMenuItem });
        }

        private void leaderElectionInCGToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ExampleForm exampleFrom = new ExampleForm(OBLAVIKExample.LeaderElectionInCompleteGraph);
            if (exampleFrom.ShowDialog() == DialogResult.OK)
            {
                // The size of the complete graph is whatever Number the dialog returns after OK.
                ShowModel(Examples.LeaderElectionInCompleteGraph(exampleFrom.Number), ModuleName);
            }
        }

        /// <summary>
        /// A single menu entry serves both dining philosopher variants. The choice between them is
        /// made inside the dialog, not in the menu.
        /// </summary>
        private void AddDininigPhilosopher(ToolStripMenuItem CSPExample)
        {
            ToolStripMenuItem diningPhilosopherToolStripMenuItem = new ToolStripMenuItem("Dining Philosopher");
            diningPhilosopherToolStripMenuItem.Name = "diningPhilospherToolStripMenuItem";
            diningPhilosopherToolStripMenuItem.Click += new EventHandler(diningPhilosopherToolStripMenuItem_Click);

            CSPExample.DropDownItems.AddRange(new ToolStripItem[] { diningPhilosopherToolStripMenuItem });

           
        }

        /// <summary>
        /// This is the only handler with a branch. After OK it asks the form which variant the user
        /// chose. True selects the deadlock-free generator and false the plain one, and both
        /// receive the same Number. For example, Number 5 with the deadlock-free choice yields
        /// DiningPhilosopherFreeDeadlock(5), otherwise DiningPhilosopher(5).
        /// </summary>
        private void diningPhilosopherToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ExampleForm exampleFrom = new ExampleForm(OBLAVIKExample.DiningPhilosopher);
            if (exampleFrom.ShowDialog() == DialogResult.OK)
            {
                if (exampleFrom.IsDiningPhylospherDeadlockFree())
                {
                    ShowModel(Examples.DiningPhilosopherFreeDeadlock(exampleFrom.Number), ModuleName);
                }
                else
                {
                    ShowModel(Examples.DiningPhilosopher(exampleFrom.Number), ModuleName);
                }
            }
        }

        private void AddKeylessCar(ToolStripMenuItem CSPExample)
        {
            ToolStripMenuItem keylessCarToolStripMenuItem = new ToolStripMenuItem("Keyless Car System");
            // This Name string is not taken from the item's text. The Click wiring on the next
            // line is what binds the entry to the keyless car generator.
            keylessCarToolStripMenuItem.Name = "diningPhilospherFreeDeadlockToolStripMenuItem";
            keylessCarToolStripMenuItem.Click += new EventHandler(keylessCarToolStripMenuItem_Click);

            CSPExample.DropDownItems.AddRange(new ToolStripItem[] { keylessCarToolStripMenuItem });
        }

        private void keylessCarToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ExampleForm exampleFrom = new ExampleForm(OBLAVIKExample.KeylessCar);
            if (exampleFrom.ShowDialog() == DialogResult.OK)
            {
                // The dialog's Number is the only input the keyless car model receives.
                ShowModel(Examples.KeylessCar(exampleFrom.Number), ModuleName);
            }
        }

        private void AddMilner(ToolStripMenuItem CSPExample)
        {
            ToolStripMenuItem milnerToolStripMenuItem = new ToolStripMenuItem("Milner's Scheduler");
            milnerToolStripMenuItem.Name = "milnerToolStripMenuItem";
            milnerToolStripMenuItem.Click += new EventHandler(milnerToolStripMenuItem_Click);
            CSPExample.DropDownItems.AddRange(new ToolStripItem[] { milnerToolStripMenuItem });
        }

        private void milnerToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ExampleForm exampleFrom = new ExampleForm(OBLAVIKExample.Milner);
            if (exampleFrom.ShowDialog() == DialogResult.OK)
            {
                // The value of Number goes straight to Examples.Milner, whose parameter decides
                // the scheduler's size.
                ShowModel(Examples.Milner(exampleFrom.Number), ModuleName);
            }
        }

        private void AddDijkstra(ToolStripMenuItem CSPExample)
        {
            ToolStripMenuItem dijkstraToolStripMenuItem = new ToolStripMenuItem("Dijkstra's Mutual Exclution Algorithm");
            dijkstraToolStripMenuItem.Name = "dijkstraToolStripMenuItem";
            dijkstraToolStripMenuItem.Click += new EventHandler(dijkstraToolStripMenuItem_Click);
            CSPExample.DropDownItems.AddRange(new ToolStripItem[] { dijkstraToolStripMenuItem });
        }

        private void dijkstraToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ExampleForm exampleFrom = new ExampleForm(OBLAVIKExample.Dijkstra);
            if (exampleFrom.ShowDialog() == DialogResult.OK)
            {
                // Passes the dialog's Number to the Dijkstra generator without adjustment.
                ShowModel(Examples.Dijkstra(exampleFrom.Number), ModuleName);
            }
        }

        private void AddBakery(ToolStripMenuItem CSPExample)
        {
            ToolStripMenuItem bakeryToolStripMenuItem = new ToolStripMenuItem("Bakery Algorithm");
            bakeryToolStripMenuItem.Name = "bakeryToolStripMenuItem";
            bakeryToolStripMenuItem.Click += new EventHandler(bakeryToolStripMenuItem_Click);
            CSPExample.DropDownItems.AddRange(new ToolStripItem[] { bakeryToolStripMenuItem });
        }

        /// <summary>
        /// This is the only generator with two inputs. Number and SizeNumber both come from the
        /// same dialog and are passed in that order, so Number 3 with SizeNumber 4 becomes
        /// Examples.Bakery(3, 4). Swapping the arguments would change which value feeds which
        /// parameter.
        /// </summary>
        private void bakeryToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ExampleForm exampleFrom = new ExampleForm(OBLAVIKExample.Bakery);
            if (exampleFrom.ShowDialog() == DialogResult.OK)
            {
                ShowModel(Examples.Bakery(exampleFrom.Number, exampleFrom.SizeNumber), ModuleName);
            }
        }

        private void AddKnightTour(ToolStripMenuItem CSPExample)
        {
            ToolStripMenuItem knightTourToolStripMenuItem = new ToolStripMenuItem("Knight Tour");
            knightTourToolStripMenuItem.Name = "knightTourToolStripMenuItem";
            knightTourToolStripMenuItem.Click += new EventHandler(knightTourToolStripMenuItem_Click);
            CSPExample.DropDownItems.AddRange(new ToolStripItem[] { knightTourToolStripMenuItem });
        }

        private void knightTourToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ExampleForm exampleFrom = new ExampleForm(OBLAVIKExample.KnightTour);
            if (exampleFrom.ShowDialog() == DialogResult.OK)
            {
                // The value of Number comes straight from the dialog, so any bound on the board
                // size lies in ExampleForm or Examples.KnightTour.
                ShowModel(Examples.KnightTour(exampleFrom.Number), ModuleName);
            }
        }

        private void AddSemaphore(ToolStripMenuItem CSPExample)
        {
            ToolStripMenuItem semaphoreToolStripMenuItem = new ToolStripMenuItem("Semaphore");
            semaphoreToolStripMenuItem.Name = "semaphoreToolStripMenuItem";
            semaphoreToolStripMenuItem.Click += new EventHandler(semaphoreToolStripMenuItem_Click);
            CSPExample.DropDownItems.AddRange(new ToolStripItem[] { semaphoreToolStripMenuItem });
        }

        private void semaphoreToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ExampleForm exampleFrom = new ExampleForm(OBLAVIKExample.Semaphore);
            if (exampleFrom.ShowDialog() == DialogResult.OK)
            {
                // Like the other single-parameter examples, only Number is read from the dialog.
                ShowModel(Examples.Semaphore(exampleFrom.Number), ModuleName);
            }
        }

        private void AddRinging(ToolStripMenuItem CSPExample)
        {
            ToolStripMenuItem ringingToolStripMenuItem = new ToolStripMenuItem("Ringing in New Year");
            ringingToolStripMenuItem.Name = "ringingToolStripMenuItem";
            ringingToolStripMenuItem.Click += new EventHandler(ringingToolStripMenuItem_Click);
            CSPExample.DropDownItems.AddRange(new ToolStripItem[] { ringingToolStripMenuItem });
        }

        private void ringingToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ExampleForm exampleFrom = new ExampleForm(OBLAVIKExample.Ringing);
            if (exampleFrom.ShowDialog() == DialogResult.OK)
            {
                // No parameter is read, so the dialog is only a confirmation before the fixed
                // model is shown.
                ShowModel(Examples.Ringing(), ModuleName);
            }
        }
        #endregion
        #endregion

        /// <summary>
        /// First step of the template lookup. It returns the category strings that GetTemplateNames
        /// compares against, and these literals must stay identical to the ones tested there or
        /// that category comes back empty. A new list is built on every call, so a caller may
        /// modify it without affecting later calls.
        /// </summary>
        public override List<string> GetTemplateTypes()
        {
            List<string> templateTypes = new List<string>();
            templateTypes.Add("Assertions");
            templateTypes.Add("Others");

            return templateTypes;
        }

        /// <summary>
        /// Maps a category to its templates as key and caption pairs. The key is the exact string
        /// GetTemplateModel tests, and the value is the text to display. SortedList orders entries
        /// by key whatever the insertion order, and Add throws ArgumentException on a duplicate
        /// key. An unknown or null type matches neither test and returns an empty list instead of
        /// failing.
        /// </summary>
        public override SortedList<string, string> GetTemplateNames(string type)
        {
            SortedList<string, string> templateNames = new SortedList<string, string>();

            if (type == "Assertions")
            {
                templateNames.Add("Deadlock Checking", "Deadlock Checking");
                // This is the only entry whose caption differs from its key. The short key is the
                // one GetTemplateModel matches on.
                templateNames.Add("LTL Checking", "Linear Temparal Logic (LTL) Checking");
                templateNames.Add("Reachability Checking", "Reachability Checking");
                // Refinement Checking has no dedicated block in GetTemplateModel, so asking for it
                // yields the default one-state skeleton.
                templateNames.Add("Refinement Checking", "Refinement Checking");
                
            }
            else if (type == "Others")
            {
                // Linearizability Checking also has no dedicated block in GetTemplateModel, so it
                // gets the default skeleton.
                templateNames.Add("Linearizability Checking", "Linearizability Checking");
            }
            return templateNames;
        }

        /// <summary>
        /// Returns the XML text of a starter model for a key from GetTemplateNames. The three named
        /// blocks and the final catch-all are mutually exclusive: the last condition is the
        /// negation of the first three, so exactly one block appends and the result is never empty.
        /// Refinement Checking, Linearizability Checking, unknown strings and null all fall into
        /// the catch-all. AppendLine ends each piece with Environment.NewLine.
        /// </summary>
        public override string GetTemplateModel(string templateName)
        {
            StringBuilder tempTxt = new StringBuilder();
            

            // Deadlock sample. P takes event a from State 1 to State 2 and has no link out of
            // State 2, while Q loops on b. The declaration composes the two processes with ||| and
            // asserts that the composed System is deadlockfree.
            if (templateName == "Deadlock Checking")
            {
                tempTxt.AppendLine("<LTS>");
                // The names P and Q used here must match the Process Name attributes below. The
                // empty Parameter attributes correspond to the empty argument lists in P() and
                // Q().
                tempTxt.AppendLine("  <Declaration>System = P() ||| Q();");
                // The closing Declaration tag sits on this same line, so the declaration text is
                // exactly these two lines.
                tempTxt.AppendLine("#assert System() deadlockfree;</Declaration>");
                tempTxt.AppendLine("  <Processes>");
                tempTxt.AppendLine("    <Process Name=\"P\" Parameter=\"\" Zoom=\"1\">");
                tempTxt.AppendLine("      <States>");
                // Init="True" marks the starting state, and each process in these templates has
                // exactly one such state. Invariant is empty, and the urgent and committed flags
                // are both False.
                tempTxt.AppendLine("        <State Name=\"State 1\" Init=\"True\" Invariant=\"\" IsUrgent=\"False\" IsCommitted=\"False\">");
                // The Position values and the nested Label Position are drawing coordinates for
                // the state and its caption.
                tempTxt.AppendLine("          <Position X=\"1\" Y=\"1\" Width=\"0.2\" />");
                tempTxt.AppendLine("          <Label>");
                tempTxt.AppendLine("            <Position X=\"0.9\" Y=\"1.3\" Width=\"0.5\" />");
                tempTxt.AppendLine("          </Label>");
                tempTxt.AppendLine("        </State>");
                tempTxt.AppendLine("        <State Name=\"State 2\" Init=\"False\" Invariant=\"\" IsUrgent=\"False\" IsCommitted=\"False\">");
                tempTxt.AppendLine("          <Position X=\"2.3\" Y=\"1\" Width=\"0.2\" />");
                tempTxt.AppendLine("          <Label>");
                tempTxt.AppendLine("            <Position X=\"2.2\" Y=\"1.3\" Width=\"0.5\" />");
                tempTxt.AppendLine("          </Label>");
                tempTxt.AppendLine("        </State>");
                tempTxt.AppendLine("      </States>");
                tempTxt.AppendLine("      <Links>");
                tempTxt.AppendLine("        <Link>");
                tempTxt.AppendLine("          <From>State 1</From>");
                tempTxt.AppendLine("          <To>State 2</To>");
                // Each link writes all of Select, ClockGuard, Guard, Program and ClockReset even
                // when they are empty. Here all are empty, so the a transition carries no guard
                // and no update.
                tempTxt.AppendLine("          <Select></Select>");
                tempTxt.AppendLine("          <Event>a</Event>");
                tempTxt.AppendLine("          <ClockGuard>");
                tempTxt.AppendLine("          </ClockGuard>");
                tempTxt.AppendLine("          <Guard>");
                tempTxt.AppendLine("          </Guard>");
                tempTxt.AppendLine("          <Program>");
                tempTxt.AppendLine("          </Program>");
                tempTxt.AppendLine("          <ClockReset>");
                tempTxt.AppendLine("          </ClockReset>");
                tempTxt.AppendLine("          <Label>");
                tempTxt.AppendLine("            <Position X=\"1.6\" Y=\"0.9\" Width=\"0.1\" />");
                tempTxt.AppendLine("          </Label>");
                tempTxt.AppendLine("        </Link>");
                tempTxt.AppendLine("      </Links>");
                tempTxt.AppendLine("    </Process>");
                tempTxt.AppendLine("    <Process Name=\"Q\" Parameter=\"\" Zoom=\"1\">");
                tempTxt.AppendLine("      <States>");
                tempTxt.AppendLine("        <State Name=\"State 1\" Init=\"True\" Invariant=\"\" IsUrgent=\"False\" IsCommitted=\"False\">");
                tempTxt.AppendLine("          <Position X=\"1\" Y=\"1.31\" Width=\"0.2\" />");
                tempTxt.AppendLine("          <Label>");
                tempTxt.AppendLine("            <Position X=\"0.9\" Y=\"1.61\" Width=\"0.5\" />");
                tempTxt.AppendLine("          </Label>");
                tempTxt.AppendLine("        </State>");
                tempTxt.AppendLine("      </States>");
                tempTxt.AppendLine("      <Links>");
                tempTxt.AppendLine("        <Link>");
                tempTxt.AppendLine("          <From>State 1</From>");
                // From and To name the same state, which makes the b link a self-loop that Q can
                // take again and again.
                tempTxt.AppendLine("          <To>State 1</To>");
                tempTxt.AppendLine("          <Select></Select>");
                tempTxt.AppendLine("          <Event>b</Event>");
                tempTxt.AppendLine("          <ClockGuard>");
                tempTxt.AppendLine("          </ClockGuard>");
                tempTxt.AppendLine("          <Guard>");
                tempTxt.AppendLine("          </Guard>");
                tempTxt.AppendLine("          <Program>");
                tempTxt.AppendLine("          </Program>");
                tempTxt.AppendLine("          <ClockReset>");
                tempTxt.AppendLine("          </ClockReset>");
                // The two Nail positions are bend points for the self-loop. Because both ends of
                // the link are the same state, these points give the drawn edge a path away from
                // it.
                tempTxt.AppendLine("          <Nail>");
                tempTxt.AppendLine("            <Position X=\"1.4\" Y=\"0.61\" Width=\"0.1\" />");
                tempTxt.AppendLine("          </Nail>");
                tempTxt.AppendLine("          <Nail>");
                tempTxt.AppendLine("            <Position X=\"0.8\" Y=\"0.61\" Width=\"0.1\" />");
                tempTxt.AppendLine("          </Nail>");
                tempTxt.AppendLine("          <Label>");
                tempTxt.AppendLine("            <Position X=\"1.1\" Y=\"0.4\" Width=\"0.1\" />");
                tempTxt.AppendLine("          </Label>");
                tempTxt.AppendLine("        </Link>");
                tempTxt.AppendLine("      </Links>");
                tempTxt.AppendLine("    </Process>");
                tempTxt.AppendLine("  </Processes>");
                tempTxt.AppendLine("</LTS>");
            }

            // LTL sample. It uses the same P and Q as the deadlock sample with slightly different
            // layout coordinates, and only the assertion changes.
            if (templateName == "LTL Checking")
            {
                tempTxt.AppendLine("<LTS>");
                tempTxt.AppendLine("  <Declaration>System = P() ||| Q();");
                // Angle brackets must be escaped inside XML, so &lt;&gt; is stored here and reads
                // back as <>. The formula is therefore []<>b, the LTL property that b always
                // eventually occurs. Q's b self-loop is the only link carrying b.
                tempTxt.AppendLine("#assert System() |= []&lt;&gt;b;");
                // Here the closing Declaration tag is on its own line, so the declaration text
                // ends with a line break after the assertion.
                tempTxt.AppendLine("</Declaration>");
                tempTxt.AppendLine("  <Processes>");
                tempTxt.AppendLine("    <Process Name=\"P\" Parameter=\"\" Zoom=\"1\">");
                tempTxt.AppendLine("      <States>");
                tempTxt.AppendLine("        <State Name=\"State 1\" Init=\"True\" Invariant=\"\" IsUrgent=\"False\" IsCommitted=\"False\">");
                tempTxt.AppendLine("          <Position X=\"1\" Y=\"1\" Width=\"0.2\" />");
                tempTxt.AppendLine("          <Label>");
                tempTxt.AppendLine("            <Position X=\"0.9\" Y=\"1.3\" Width=\"0.5\" />");
                tempTxt.AppendLine("          </Label>");
                tempTxt.AppendLine("        </State>");
                tempTxt.AppendLine("        <State Name=\"State 2\" Init=\"False\" Invariant=\"\" IsUrgent=\"False\" IsCommitted=\"False\">");
                tempTxt.AppendLine("          <Position X=\"2.3\" Y=\"1\" Width=\"0.2\" />");
                tempTxt.AppendLine("          <Label>");
                tempTxt.AppendLine("            <Position X=\"2.2\" Y=\"1.3\" Width=\"0.5\" />");
                tempTxt.AppendLine("          </Label>");
                tempTxt.AppendLine("        </State>");
                tempTxt.AppendLine("      </States>");
                tempTxt.AppendLine("      <Links>");
                tempTxt.AppendLine("        <Link>");
                tempTxt.AppendLine("          <From>State 1</From>");
                tempTxt.AppendLine("          <To>State 2</To>");
                tempTxt.AppendLine("          <Select></Select>");
                tempTxt.AppendLine("          <Event>a</Event>");
                tempTxt.AppendLine("          <ClockGuard>");
                tempTxt.AppendLine("          </ClockGuard>");
                tempTxt.AppendLine("          <Guard>");
                tempTxt.AppendLine("          </Guard>");
                tempTxt.AppendLine("          <Program>");
                tempTxt.AppendLine("          </Program>");
                tempTxt.AppendLine("          <ClockReset>");
                tempTxt.AppendLine("          </ClockReset>");
                tempTxt.AppendLine("          <Label>");
                tempTxt.AppendLine("            <Position X=\"1.7\" Y=\"0.9\" Width=\"0.1\" />");
                tempTxt.AppendLine("          </Label>");
                tempTxt.AppendLine("        </Link>");
                tempTxt.AppendLine("      </Links>");
                tempTxt.AppendLine("    </Process>");
                tempTxt.AppendLine("    <Process Name=\"Q\" Parameter=\"\" Zoom=\"1\">");
                tempTxt.AppendLine("      <States>");
                tempTxt.AppendLine("        <State Name=\"State 1\" Init=\"True\" Invariant=\"\" IsUrgent=\"False\" IsCommitted=\"False\">");
                tempTxt.AppendLine("          <Position X=\"1\" Y=\"1.3\" Width=\"0.2\" />");
                tempTxt.AppendLine("          <Label>");
                tempTxt.AppendLine("            <Position X=\"0.9\" Y=\"1.6\" Width=\"0.5\" />");
                tempTxt.AppendLine("          </Label>");
                tempTxt.AppendLine("        </State>");
                tempTxt.AppendLine("      </States>");
                tempTxt.AppendLine("      <Links>");
                tempTxt.AppendLine("        <Link>");
                tempTxt.AppendLine("          <From>State 1</From>");
                tempTxt.AppendLine("          <To>State 1</To>");
                tempTxt.AppendLine("          <Select></Select>");
                tempTxt.AppendLine("          <Event>b</Event>");
                tempTxt.AppendLine("          <ClockGuard>");
                tempTxt.AppendLine("          </ClockGuard>");
                tempTxt.AppendLine("          <Guard>");
                tempTxt.AppendLine("          </Guard>");
                tempTxt.AppendLine("          <Program>");
                tempTxt.AppendLine("          </Program>");
                tempTxt.AppendLine("          <ClockReset>");
                tempTxt.AppendLine("          </ClockReset>");
                tempTxt.AppendLine("          <Nail>");
                tempTxt.AppendLine("            <Position X=\"1.4\" Y=\"0.6\" Width=\"0.1\" />");
                tempTxt.AppendLine("          </Nail>");
                tempTxt.AppendLine("          <Nail>");
                tempTxt.AppendLine("            <Position X=\"0.8\" Y=\"0.6\" Width=\"0.1\" />");
                tempTxt.AppendLine("          </Nail>");
                tempTxt.AppendLine("          <Label>");
                tempTxt.AppendLine("            <Position X=\"1.1\" Y=\"0.4\" Width=\"0.1\" />");
                tempTxt.AppendLine("          </Label>");
                tempTxt.AppendLine("        </Link>");
                tempTxt.AppendLine("      </Links>");
                tempTxt.AppendLine("    </Process>");
                tempTxt.AppendLine("  </Processes>");
                tempTxt.AppendLine("</LTS>");
            }

            // Reachability sample built around a counter. x starts at 0, every b step of Q runs x
            // = x + 1, and goal is x == 10, so the assertion asks whether a state with x equal to
            // 10 can be reached. Following b steps only, x goes 0, 1, 2 and equals 10 after the
            // tenth b.
            if (templateName == "Reachability Checking")
            {
                tempTxt.AppendLine("<LTS>");
                // The variable x is declared at the top of the declaration and is used by both the
                // goal definition and Q's Program element.
                tempTxt.AppendLine("  <Declaration>var x = 0;");
                tempTxt.AppendLine("System = P() ||| Q();");
                tempTxt.AppendLine("#define goal x == 10;");
                tempTxt.AppendLine("#assert System() reaches goal;");
                tempTxt.AppendLine("</Declaration>");
                tempTxt.AppendLine("  <Processes>");
                tempTxt.AppendLine("    <Process Name=\"P\" Parameter=\"\" Zoom=\"1\">");
                tempTxt.AppendLine("      <States>");
                tempTxt.AppendLine("        <State Name=\"State 1\" Init=\"True\" Invariant=\"\" IsUrgent=\"False\" IsCommitted=\"False\">");
                tempTxt.AppendLine("          <Position X=\"1\" Y=\"1\" Width=\"0.2\" />");
                tempTxt.AppendLine("          <Label>");
                tempTxt.AppendLine("            <Position X=\"0.9\" Y=\"1.3\" Width=\"0.5\" />");
                tempTxt.AppendLine("          </Label>");
                tempTxt.AppendLine("        </State>");
                tempTxt.AppendLine("        <State Name=\"State 2\" Init=\"False\" Invariant=\"\" IsUrgent=\"False\" IsCommitted=\"False\">");
                tempTxt.AppendLine("          <Position X=\"2.3\" Y=\"1\" Width=\"0.2\" />");
                tempTxt.AppendLine("          <Label>");
                tempTxt.AppendLine("            <Position X=\"2.2\" Y=\"1.3\" Width=\"0.5\" />");
                tempTxt.AppendLine("          </Label>");
                tempTxt.AppendLine("        </State>");
                tempTxt.AppendLine("      </States>");
                tempTxt.AppendLine("      <Links>");
                tempTxt.AppendLine("        <Link>");
                tempTxt.AppendLine("          <From>State 1</From>");
                tempTxt.AppendLine("          <To>State 2</To>");
                tempTxt.AppendLine("          <Select></Select>");
                tempTxt.AppendLine("          <Event>a</Event>");
                tempTxt.AppendLine("          <ClockGuard>");
                tempTxt.AppendLine("          </ClockGuard>");
                tempTxt.AppendLine("          <Guard>");
                tempTxt.AppendLine("          </Guard>");
                tempTxt.AppendLine("          <Program>");
                tempTxt.AppendLine("          </Program>");
                tempTxt.AppendLine("          <ClockReset>");
                tempTxt.AppendLine("          </ClockReset>");
                tempTxt.AppendLine("          <Label>");
                tempTxt.AppendLine("            <Position X=\"1.6\" Y=\"0.9\" Width=\"0.1\" />");
                tempTxt.AppendLine("          </Label>");
                tempTxt.AppendLine("        </Link>");
                tempTxt.AppendLine("      </Links>");
                tempTxt.AppendLine("    </Process>");
                tempTxt.AppendLine("    <Process Name=\"Q\" Parameter=\"\" Zoom=\"1\">");
                tempTxt.AppendLine("      <States>");
                tempTxt.AppendLine("        <State Name=\"State 1\" Init=\"True\" Invariant=\"\" IsUrgent=\"False\" IsCommitted=\"False\">");
                tempTxt.AppendLine("          <Position X=\"1.29\" Y=\"1.46\" Width=\"0.2\" />");
                tempTxt.AppendLine("          <Label>");
                tempTxt.AppendLine("            <Position X=\"1.2\" Y=\"1.7\" Width=\"0.5\" />");
                tempTxt.AppendLine("          </Label>");
                tempTxt.AppendLine("        </State>");
                tempTxt.AppendLine("      </States>");
                tempTxt.AppendLine("      <Links>");
                tempTxt.AppendLine("        <Link>");
                tempTxt.AppendLine("          <From>State 1</From>");
                tempTxt.AppendLine("          <To>State 1</To>");
                tempTxt.AppendLine("          <Select></Select>");
                tempTxt.AppendLine("          <Event>b</Event>");
                tempTxt.AppendLine("          <ClockGuard>");
                tempTxt.AppendLine("          </ClockGuard>");
                tempTxt.AppendLine("          <Guard>");
                tempTxt.AppendLine("          </Guard>");
                // This is the only non-empty Program in any template. It is the update that moves
                // x toward the goal.
                tempTxt.AppendLine("          <Program>x = x + 1;</Program>");
                tempTxt.AppendLine("          <ClockReset>");
                tempTxt.AppendLine("          </ClockReset>");
                tempTxt.AppendLine("          <Nail>");
                tempTxt.AppendLine("            <Position X=\"1.69\" Y=\"0.76\" Width=\"0.1\" />");
                tempTxt.AppendLine("          </Nail>");
                tempTxt.AppendLine("          <Nail>");
                tempTxt.AppendLine("            <Position X=\"1.09\" Y=\"0.76\" Width=\"0.1\" />");
                tempTxt.AppendLine("          </Nail>");
                tempTxt.AppendLine("          <Label>");
                tempTxt.AppendLine("            <Position X=\"1\" Y=\"0.6\" Width=\"0.9\" />");
                tempTxt.AppendLine("          </Label>");
                tempTxt.AppendLine("        </Link>");
                tempTxt.AppendLine("      </Links>");
                tempTxt.AppendLine("    </Process>");
                tempTxt.AppendLine("  </Processes>");
                tempTxt.AppendLine("</LTS>");
            }

            // Catch-all block, written as a negated test rather than else so that it runs for
            // every name none of the three independent ifs matched. A new named block needs its
            // name added to this condition as well; otherwise both blocks would append and the
            // text would hold two LTS roots.
            if (templateName != "Deadlock Checking" && templateName != "LTL Checking" && templateName != "Reachability Checking" )
            {
                tempTxt.AppendLine("<LTS>");
                // The declaration is empty, with no System and no assertion, so the user supplies
                // both.
                tempTxt.AppendLine("  <Declaration>");
                tempTxt.AppendLine("  </Declaration>");
                tempTxt.AppendLine("  <Processes>");
                // The skeleton's single process is P1, with one initial state.
                tempTxt.AppendLine("    <Process Name=\"P1\" Parameter=\"\" Zoom=\"1\">");
                tempTxt.AppendLine("      <States>");
                tempTxt.AppendLine("        <State Name=\"State 1\" Init=\"True\" Invariant=\"\" IsUrgent=\"False\" IsCommitted=\"False\">");
                tempTxt.AppendLine("          <Position X=\"1\" Y=\"1\" Width=\"0.2\" />");
                tempTxt.AppendLine("          <Label>");
                tempTxt.AppendLine("            <Position X=\"0.9\" Y=\"1.3\" Width=\"0.5\" />");
                tempTxt.AppendLine("          </Label>");
                tempTxt.AppendLine("        </State>");
                tempTxt.AppendLine("      </States>");
                // A self-closing Links element, so the skeleton process has no transitions.
                tempTxt.AppendLine("      <Links />");
                tempTxt.AppendLine("    </Process>");
                tempTxt.AppendLine("  </Processes>");
                tempTxt.AppendLine("</LTS>");
            }
            
            // Exactly one block ran, so the returned text holds one LTS root element.
            return tempTxt.ToString();
        }
    }
}
