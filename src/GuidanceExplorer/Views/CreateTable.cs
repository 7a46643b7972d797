/*
 * A fixed-size dialog with two number boxes, each limited to 1–100 and starting at 2. OK and
 * Cancel close it through their DialogResult, and Enter and Escape press them. After it closes,
 * Rows and Cols read the boxes as integers.
 */
using System.Drawing;
using System.Windows.Forms;

namespace GuidanceExplorer.Views
{
    /// <summary>Asks for the number of rows and columns of a new table.</summary>
    public class CreateTable : Form
    {
        private readonly NumericUpDown _rows = new NumericUpDown();
        private readonly NumericUpDown _cols = new NumericUpDown();

        public CreateTable()
        {
            Text = "Insert Table";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MinimizeBox = false;
            MaximizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(220, 110);

            AddNumberBox("Rows:", _rows, 12);
            AddNumberBox("Columns:", _cols, 42);

            Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(52, 76) };
            Button cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new Point(133, 76) };
            Controls.Add(ok);
            Controls.Add(cancel);
            AcceptButton = ok;
            CancelButton = cancel;
        }

        public int Rows
        {
            // The cast loses nothing: the box keeps whole numbers (DecimalPlaces defaults to 0)
            // and the range fits in an int.
            get { return (int)_rows.Value; }
        }

        public int Cols
        {
            get { return (int)_cols.Value; }
        }

        /// <summary>
        /// Sets the shared limits and start value, then places the label 2 pixels below the box's
        /// top; the two calls use tops 12 and 42, so the rows sit 30 pixels apart.
        /// </summary>
        private void AddNumberBox(string caption, NumericUpDown box, int top)
        {
            box.Minimum = 1;
            box.Maximum = 100;
            box.Value = 2;
            box.Location = new Point(100, top);
            box.Width = 108;
            Controls.Add(new Label { Text = caption, Location = new Point(12, top + 2), AutoSize = true });
            Controls.Add(box);
        }
    }
}
