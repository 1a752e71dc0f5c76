using System.Windows.Forms;

using OBLAVIK.Common.GUI;

using OBLAVIK.Common.Classes.ModuleInterface;

using OBLAVIK.RTS.LTS;

using Specification = OBLAVIK.CSP.LTS.Specification;



namespace OBLAVIK.RTS.GUI

{
    public class RTSModelCheckingForm : ModelCheckingForm

    {

        public RTSModelCheckingForm(string Name, Specification spec)

            : base(Name, spec)

        {         

            this.GroupBox_Options.Height = 77;

        }

        /// <summary>
        /// The window for the modules built on the real-time classes (nesC): the fairness and
        /// search options shown as asked.
        /// </summary>
        public RTSModelCheckingForm(string Name, SpecificationBase spec, bool showFairness, bool showSearchOptions)
            : base(Name, spec, showFairness, showSearchOptions)
        {
        }



        protected override bool ModuleSpecificCheckPassed()

        {

            // Uses the first selected row, so at least one row must be selected; the assertion is
            // looked up by its third column's text.
            this.Assertion = Spec.AssertionDatabase[ListView_Assertions.SelectedItems[0].SubItems[2].Text];

            return true;

        }

    }

}
