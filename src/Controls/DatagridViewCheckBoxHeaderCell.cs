/*
 * Header cells whose glyph is a check box: each click on the glyph flips the cell's own check,
 * tells subscribers the new state and repaints the cell so the box shows it.
 */
using System.Drawing;
using System.Windows.Forms;

namespace GuidanceExplorerAddIn.Controls
{
    public delegate void CheckBoxClickedHandler(bool state);

    /// <summary>A header with a check box; a click on it flips the check.</summary>
    public class DatagridViewCheckBoxHeaderCell : GlyphHeaderCell
    {
        private bool _checked;

        public event CheckBoxClickedHandler OnCheckBoxClicked;

        protected override void PaintGlyph(Graphics graphics, Rectangle glyphBounds)
        {
            ControlPaint.DrawCheckBox(graphics, glyphBounds, _checked ? ButtonState.Checked : ButtonState.Normal);
        }

        protected override void OnGlyphClick()
        {
            // The state flips before the event, so handlers get the new value: the first click on
            // an unchecked box reports true.
            _checked = !_checked;
            if (OnCheckBoxClicked != null)
            {
                OnCheckBoxClicked(_checked);
            }
            // Without this the box would keep its old drawing until the grid repaints the header
            // for some other reason.
            DataGridView.InvalidateCell(this);
        }
    }
}
