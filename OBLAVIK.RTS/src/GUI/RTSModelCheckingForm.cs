using System.Windows.Forms;

using OBLAVIK.Common.GUI;

using OBLAVIK.Common.Classes.ModuleInterface;

using OBLAVIK.RTS.Assertions;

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

            TrackCheckedRow();

        }

        /// <summary>
        /// The row that the window has chosen the assertion of on its selection (the check runs
        /// then too, before this is set); a check for the same row again is one before a
        /// verification.
        /// </summary>
        private ListViewItem CheckedRow;

        private ListViewItem SelectedRow()
        {
            return ListView_Assertions.SelectedItems.Count > 0 ? ListView_Assertions.SelectedItems[0] : null;
        }

        /// <summary>
        /// The window for the modules built on the real-time classes (nesC): the fairness and
        /// search options shown as asked.
        /// </summary>
        public RTSModelCheckingForm(string Name, SpecificationBase spec, bool showFairness, bool showSearchOptions)
            : base(Name, spec, showFairness, showSearchOptions)
        {
            TrackCheckedRow();
        }

        private void TrackCheckedRow()
        {
            ListView_Assertions.SelectedIndexChanged += delegate { CheckedRow = SelectedRow(); };
            CheckedRow = SelectedRow();
        }



        protected override bool ModuleSpecificCheckPassed()

        {

            // Uses the first selected row, so at least one row must be selected; the assertion is
            // looked up by its third column's text.
            this.Assertion = Spec.AssertionDatabase[ListView_Assertions.SelectedItems[0].SubItems[2].Text];

            // Before a timed refinement is verified, the user decides on the divergence of the
            // implementation: Continue (or after Check Divergence) verifies, Cancel does not.
            if (Assertion is RTSAssertionRefinementTime && CheckedRow != null && SelectedRow() == CheckedRow)
            {
                using (DivergenceCheckForm form = new DivergenceCheckForm((RTSAssertionRefinementTime)Assertion, Spec))
                {
                    return form.ShowDialog(this) == DialogResult.OK;
                }
            }

            return true;

        }

    }

}
