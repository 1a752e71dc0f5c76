using System.Windows.Forms;

using OBLAVIK.Common.GUI.ModelChecker;

using OBLAVIK.Common.Classes.ModuleInterface;

using OBLAVIK.RTS.LTS;



namespace OBLAVIK.RTS.GUI

{
    public class RTSModelCheckingForm : ModelCheckingForm

    {

        public RTSModelCheckingForm(string Name, Specification spec)

            : base(Name, spec)

        {         

            this.GroupBox_Options.Height = 77;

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
