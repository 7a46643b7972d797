using System;
using System.Drawing;
using System.Windows.Forms;

namespace GuidanceExplorerAddIn.Controls
{
    /// <summary>A header with a drop-down glyph; a click on it asks for the column's filter values.</summary>
    public class DatagridViewFilterHeaderCell : GlyphHeaderCell
    {
        public event EventHandler OnFilterColumnClicked;

        protected override void PaintGlyph(Graphics graphics, Rectangle glyphBounds)
        {
            ControlPaint.DrawComboButton(graphics, glyphBounds, ButtonState.Flat);
        }

        protected override void OnGlyphClick()
        {
            if (OnFilterColumnClicked != null)
            {
                OnFilterColumnClicked(this, EventArgs.Empty);
            }
        }
    }
}
