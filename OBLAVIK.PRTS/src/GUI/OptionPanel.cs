/*
 * Builds the module's options page, one row per option. The constructor calls Flag, Number or Real
 * for each option, and the order of these calls is the order of the rows. Each helper creates a
 * control set to the option's current value and attaches a handler that writes each change back
 * through the given setter. Add places a label and the control side by side, using the Row counter
 * for the vertical position.
 */
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using OBLAVIK.Common.GUI;

namespace OBLAVIK.PRTS.GUI
{
    /// <summary>
    /// The module's page of the options dialog: one control for each option of Ultility, showing
    /// its value and setting it as the user changes it (the facade's WriteConfiguration then keeps
    /// it).
    /// </summary>
    public class OptionPanel : UserControl, OptionPanelInterface
    {
        /// <summary>
        /// Index of the next free row; Add uses it for the y position and then increments it.
        /// </summary>
        private int Row;

        public OptionPanel()
        {
            // Seven rows fit: the last label sits at y = 10 + 6 * 30 = 190, within the height of
            // 230.
            Size = new Size(420, 230);
            Flag("LINK_RTS", "Link to the real-time module", Ultility.Ultility.LINK_RTS, v => Ultility.Ultility.LINK_RTS = v);
            Flag("APPLY_DIGITIZATION", "Apply digitization", Ultility.Ultility.APPLY_DIGITIZATION, v => Ultility.Ultility.APPLY_DIGITIZATION = v);
            Flag("TAU_URGENT", "Tau transitions are urgent", Ultility.Ultility.TAU_URGENT, v => Ultility.Ultility.TAU_URGENT = v);
            Number("TIME_REFINEMENT_CLOCK_CEILING", "Timed refinement clock ceiling", Ultility.Ultility.TIME_REFINEMENT_CLOCK_CEILING, v => Ultility.Ultility.TIME_REFINEMENT_CLOCK_CEILING = v);
            Number("TIME_REFINEMENT_CLOCK_FLOOR", "Timed refinement clock floor", Ultility.Ultility.TIME_REFINEMENT_CLOCK_FLOOR, v => Ultility.Ultility.TIME_REFINEMENT_CLOCK_FLOOR = v);
            Real("DEFAULT_PRECISION", "Precision of the probabilities", Ultility.Ultility.DEFAULT_PRECISION, v => Ultility.Ultility.DEFAULT_PRECISION = v);
            Real("MAX_DIFFERENCE", "Maximum difference of value iteration", Ultility.Ultility.MAX_DIFFERENCE, v => Ultility.Ultility.MAX_DIFFERENCE = v);
        }

        private void Add(string text, Control control)
        {
            Label label = new Label();
            label.Text = text;
            // Rows are 30 pixels apart, e.g. the third row (Row = 2) puts its label at y = 70 and
            // its control at y = 68.
            label.Location = new Point(8, 10 + Row * 30);
            label.Size = new Size(240, 20);
            control.Location = new Point(255, 8 + Row * 30);
            control.Size = new Size(150, 20);
            Controls.Add(label);
            Controls.Add(control);
            Row++;
        }

        private void Flag(string name, string text, bool value, System.Action<bool> set)
        {
            CheckBox box = new CheckBox();
            box.Name = name;
            box.Checked = value;
            // The handler runs on every toggle, so the option changes at once and not when the
            // dialog closes.
            box.CheckedChanged += delegate { set(box.Checked); };
            Add(text, box);
        }

        private void Number(string name, string text, int value, System.Action<int> set)
        {
            NumericUpDown box = new NumericUpDown();
            box.Name = name;
            // Maximum is raised before Value is set, because Value must lie between Minimum (0 by
            // default) and Maximum (100 by default), and assigning a value outside that range
            // throws.
            box.Maximum = int.MaxValue;
            box.Value = value;
            // The cast drops no digits, since the control shows whole numbers by default.
            box.ValueChanged += delegate { set((int)box.Value); };
            Add(text, box);
        }

        private void Real(string name, string text, double value, System.Action<double> set)
        {
            TextBox box = new TextBox();
            box.Name = name;
            // The invariant culture makes a value such as 0.001 show with a dot whatever the
            // user's locale, matching the parse below.
            box.Text = value.ToString(CultureInfo.InvariantCulture);
            box.TextChanged += delegate
            {
                double number;
                // Text that does not parse, or a number that is zero or negative, leaves the
                // option at its last accepted value; e.g. "0" and "1e" are ignored, while "1e-6"
                // is accepted under NumberStyles.Float.
                if (double.TryParse(box.Text, NumberStyles.Float, CultureInfo.InvariantCulture, out number) && number > 0)
                {
                    set(number);
                }
            };
            Add(text, box);
        }
    }
}
