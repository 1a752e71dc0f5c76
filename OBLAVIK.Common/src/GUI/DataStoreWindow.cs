using System.Drawing;
using System.Windows.Forms;

namespace OBLAVIK.Common.GUI
{
    /// <summary>
    /// A window that shows a block of text (e.g. a synthesized specification) in one text box;
    /// the caller sets Text, Size and TextBox.Text, then shows it.
    /// </summary>
    public class DataStoreWindow : Form
    {
        private readonly TextBox textBox = new TextBox();

        public DataStoreWindow()
        {
            ClientSize = new Size(500, 400);
            textBox.Multiline = true;
            textBox.ScrollBars = ScrollBars.Both;
            textBox.WordWrap = false;
            textBox.ReadOnly = true;
            textBox.Font = new Font(FontFamily.GenericMonospace, 9F);
            textBox.Dock = DockStyle.Fill;
            Controls.Add(textBox);
        }

        public TextBox TextBox
        {
            get { return textBox; }
        }
    }
}
