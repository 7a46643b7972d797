using System.Drawing;
using System.Windows.Forms;

namespace GuidanceExplorerAddIn.Controls
{
    public delegate void ClearNotesClickedHandler();

    /// <summary>A header with a clear glyph; a click on it asks for every note to be cleared.</summary>
    public class DatagridViewNotesHeaderCell : GlyphHeaderCell
    {
        public event ClearNotesClickedHandler OnClearNotesClicked;

        protected override void PaintGlyph(Graphics graphics, Rectangle glyphBounds)
        {
            ControlPaint.DrawCaptionButton(graphics, glyphBounds, CaptionButton.Close, ButtonState.Flat);
        }

        protected override void OnGlyphClick()
        {
            if (OnClearNotesClicked != null)
            {
                OnClearNotesClicked();
            }
        }
    }
}
