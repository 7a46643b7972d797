using System.Drawing;
using System.Windows.Forms;

namespace GuidanceExplorerAddIn.Controls
{
    /// <summary>
    /// A column header cell that draws a glyph at its right edge and acts on a click
    /// on it; elsewhere the header keeps its usual behaviour.
    /// </summary>
    public abstract class GlyphHeaderCell : DataGridViewColumnHeaderCell
    {
        protected const int GlyphSize = 14;

        protected GlyphHeaderCell()
        {
            Style.Padding = new Padding(0, 0, GlyphSize + 4, 0);
        }

        /// <summary>The cell's rectangle in the grid, as last painted.</summary>
        public Rectangle CellBounds { get; private set; }

        /// <summary>The glyph's rectangle within a cell of the given size.</summary>
        private static Rectangle GetGlyphBounds(Size cellSize)
        {
            return new Rectangle(cellSize.Width - GlyphSize - 3, (cellSize.Height - GlyphSize) / 2, GlyphSize, GlyphSize);
        }

        protected abstract void PaintGlyph(Graphics graphics, Rectangle glyphBounds);

        protected abstract void OnGlyphClick();

        protected override void Paint(Graphics graphics, Rectangle clipBounds, Rectangle cellBounds, int rowIndex,
            DataGridViewElementStates dataGridViewElementState, object value, object formattedValue, string errorText,
            DataGridViewCellStyle cellStyle, DataGridViewAdvancedBorderStyle advancedBorderStyle, DataGridViewPaintParts paintParts)
        {
            base.Paint(graphics, clipBounds, cellBounds, rowIndex, dataGridViewElementState, value, formattedValue,
                errorText, cellStyle, advancedBorderStyle, paintParts);
            CellBounds = cellBounds;
            Rectangle glyph = GetGlyphBounds(cellBounds.Size);
            glyph.Offset(cellBounds.Location);
            PaintGlyph(graphics, glyph);
        }

        /// <summary>Acts when the click, given in the cell's coordinates, falls on the glyph.</summary>
        internal void OnHeaderMouseClick(DataGridViewCellMouseEventArgs e)
        {
            Size cellSize = new Size(OwningColumn.Width, DataGridView.ColumnHeadersHeight);
            if (GetGlyphBounds(cellSize).Contains(e.Location))
            {
                OnGlyphClick();
            }
        }
    }
}
