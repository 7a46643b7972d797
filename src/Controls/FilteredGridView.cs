using System.Windows.Forms;

namespace GuidanceExplorerAddIn.Controls
{
    /// <summary>
    /// A grid that hands each column header click to the header cell, so that the cell's glyph
    /// acts on it wherever the grid does not call the cell itself (as on Mono).
    /// </summary>
    public class FilteredGridView : DataGridView
    {
        protected override void OnColumnHeaderMouseClick(DataGridViewCellMouseEventArgs e)
        {
            base.OnColumnHeaderMouseClick(e);
            GlyphHeaderCell cell = Columns[e.ColumnIndex].HeaderCell as GlyphHeaderCell;
            if (cell != null)
            {
                cell.OnHeaderMouseClick(e);
            }
        }
    }
}
