/*
 * Drives the list grid through GEController: each test puts a container (the whole Guidance, a
 * Checklist or an ItemList) in a TreeNode's Tag, lets ShowItems show it, and then inspects the
 * FilteredGridView and the GEGridView that holds it. Covered are how columns are chosen and
 * stored, the header-glyph filter list, sorting, checklist write-back, refreshing, and the
 * double-click and context-menu events. xUnit builds a fresh instance for each test, so every test
 * gets its own storage and controller and may change Guidance.Items or checklist state freely.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using GuidanceExplorer;
using GuidanceExplorer.Model;
using GuidanceExplorer.Services;
using GuidanceExplorer.Views;
using GuidanceExplorerAddIn.Controls;
using GuidanceExplorerAddIn.Services.Implementations;
using Xunit;

namespace GuidanceExplorerAddIn.Tests
{
    public class GridTests : WindowTest
    {
        /// <summary>A container that may hold one item more than once.</summary>
        private class ItemList : List<GuidanceItem>, IGuidanceItemContainer
        {
            /// <summary>
            /// Stays null unless set, which lets tests check whether the grid stores columns on the
            /// container.
            /// </summary>
            public ColumnCollection Columns { get; set; }
        }

        private readonly AddinModelStorageService storage = LoadLibrary();
        private readonly GEController controller;

        public GridTests()
        {
            controller = new GEController(storage, new HtmlRenderService());
        }

        private Guidance Guidance
        {
            get { return storage.Guidance; }
        }

        /// <summary>
        /// ListGrid is expected to find the grid that ShowItems has just shown.
        /// </summary>
        private FilteredGridView Show(object container)
        {
            controller.ShowItems(new TreeNode("node") { Tag = container });
            return ListGrid();
        }

        /// <summary>
        /// The cast throws when the grid is not hosted directly in a GEGridView.
        /// </summary>
        private static GEGridView GridView(DataGridView grid)
        {
            return (GEGridView)grid.Parent;
        }

        private static void ClickHeaderGlyph(FilteredGridView grid, string column)
        {
            DataGridViewColumn col = grid.Columns[column];
            // The click lands 8 pixels inside the header's right edge, where the filter glyph
            // sits, at half the header's height: a column 100 pixels wide is clicked at x 92.
            Call(grid, "OnColumnHeaderMouseClick", new DataGridViewCellMouseEventArgs(col.Index, -1, col.Width - 8, grid.ColumnHeadersHeight / 2,
                new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0)));
        }

        [Fact]
        public void ShowContentsListsEachItemOnceInColumnOrder()
        {
            GuidanceItem validate = Guidance.Items["validate"];
            ColumnCollection columns = ColumnCollection.DefaultColumns(null);
            columns["Title"].Position = 2;
            // validate appears twice, log is a bare item with only an id, and unknown matches no
            // loaded item.
            ItemList items = new ItemList { validate, new GuidanceItem { Id = "log" }, validate, new GuidanceItem { Id = "unknown" } };
            FilteredGridView grid = Show(new ItemList());
            ToolStripStatusLabel status = Find<StatusStrip>(grid.FindForm()).Items.OfType<ToolStripStatusLabel>().Single();

            GridView(grid).ShowContents(items, columns);

            Assert.Equal(new[] { "Category", "Title" }, grid.Columns.Cast<DataGridViewColumn>().Select(c => c.Name));
            // Rows are resolved by id against the loaded guidance: the bare "log" item shows its
            // loaded title, the duplicate is shown once and the unknown id is dropped, giving the
            // status "2 items".
            Assert.Equal(new[] { "Validate input", "Log failures" }, Column(grid, "Title"));
            // Columns given to ShowContents are used, but not stored on the container.
            Assert.Null(items.Columns);
            Assert.Equal("2 items", status.Text);
        }

        [Fact]
        public void TheDefaultColumnsAreStoredOnAContainerWithoutColumns()
        {
            FilteredGridView grid = Show(Guidance);

            // A container without columns receives the default set, ordered by Position.
            Assert.Equal(new[] { "Title", "Category" }, Guidance.Columns.Values.OrderBy(c => c.Position).Select(c => c.Source));
            Assert.Equal(new[] { "Title", "Category" }, grid.Columns.Cast<DataGridViewColumn>().Select(c => c.Name));
            Assert.Equal(4, grid.Rows.Count);
            Assert.True(grid.Columns["Title"].ReadOnly);
        }

        [Fact]
        public void TheFilterListsTheValuesAndKeepsTheMatchingRows()
        {
            FilteredGridView grid = Show(Guidance);
            ListBox values = Find<ListBox>(GridView(grid));

            ClickHeaderGlyph(grid, "Category");
            Assert.True(values.Visible);
            // The list opens with the two fixed entries, then each distinct value, compared
            // case-sensitively, so "input" and "Input" are separate; index 4 is "Input".
            Assert.Equal(new[] { "(all)", "(reset all filters)", "Auditing", "input", "Input", "Output" }, values.Items.Cast<string>());
            values.SelectedIndex = 4;
            Assert.Equal(new[] { "Validate input", "Limit size" }, Column(grid, "Title"));
            // Choosing a value closes the list.
            Assert.False(values.Visible);

            ClickHeaderGlyph(grid, "Title");
            values.SelectedItem = "Limit size";
            // Filters on different columns combine: Category Input and Title "Limit size" leave
            // one row.
            Assert.Equal(new[] { "Limit size" }, Column(grid, "Title"));

            ClickHeaderGlyph(grid, "Title");
            values.SelectedIndex = 0;
            // "(all)" clears only the Title filter, so the Category filter still leaves two rows.
            Assert.Equal(new[] { "Validate input", "Limit size" }, Column(grid, "Title"));

            ClickHeaderGlyph(grid, "Title");
            values.SelectedIndex = 1;
            // "(reset all filters)" clears every column, bringing back all four rows.
            Assert.Equal(4, grid.Rows.Count);
        }

        [Fact]
        public void GivenColumnsFilterResetAndRefreshAContainerWithoutColumns()
        {
            ItemList items = new ItemList { Guidance.Items["validate"], Guidance.Items["encode"], new GuidanceItem { Id = "unknown" } };
            FilteredGridView grid = Show(new ItemList());
            ListBox values = Find<ListBox>(GridView(grid));
            GridView(grid).ShowContents(items, ColumnCollection.DefaultColumns(null));

            ClickHeaderGlyph(grid, "Category");
            // Only values of the shown items are listed, here just Input and Output.
            Assert.Equal(new[] { "(all)", "(reset all filters)", "Input", "Output" }, values.Items.Cast<string>());
            values.SelectedItem = "Output";
            // Refreshing keeps the active filter.
            GridView(grid).RefreshItems(null);
            Assert.Equal(new[] { "Encode output" }, Column(grid, "Title"));

            ClickHeaderGlyph(grid, "Title");
            values.SelectedIndex = 1;
            Assert.Equal(new[] { "Validate input", "Encode output" }, Column(grid, "Title"));
        }

        [Fact]
        public void AClickBesideTheGlyphDoesNotOpenTheFilter()
        {
            FilteredGridView grid = Show(Guidance);

            // Clicked 2 pixels from the header's left edge, away from the glyph.
            Call(grid, "OnColumnHeaderMouseClick", new DataGridViewCellMouseEventArgs(0, -1, 2, 2, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0)));

            Assert.False(Find<ListBox>(GridView(grid)).Visible);
        }

        [Fact]
        public void SortGridOrdersByTheNamedColumn()
        {
            FilteredGridView grid = Show(Guidance);

            GridView(grid).SortGrid("Title", ListSortDirection.Ascending);
            Assert.Equal(new[] { "Encode output", "Limit size", "Log failures", "Validate input" }, Column(grid, "Title"));
            GridView(grid).SortGrid("Category", ListSortDirection.Descending);
            Assert.Equal(new[] { "Output", "Input", "input", "Auditing" }, Column(grid, "Category"));
            // An unknown column name leaves the current order unchanged.
            GridView(grid).SortGrid("Unknown", ListSortDirection.Ascending);
            Assert.Equal(new[] { "Output", "Input", "input", "Auditing" }, Column(grid, "Category"));
        }

        [Fact]
        public void AChecklistShowsAndWritesBackChecksAndNotes()
        {
            Checklist checklist = Guidance.Checklists.Single();
            FilteredGridView grid = Show(checklist);

            Assert.Equal(new[] { "Checked", "Title", "Note" }, grid.Columns.Cast<DataGridViewColumn>().Select(c => c.Name));
            // Values come from the checklist entries in the library: validate is checked with the
            // note "Reviewed", and log is unchecked with no note.
            Assert.Equal(new[] { "True", "False" }, Column(grid, "Checked"));
            Assert.Equal(new[] { "Reviewed", "" }, Column(grid, "Note"));

            grid["Checked", 1].Value = true;
            grid["Note", 1].Value = "Logged";
            // Editing a grid cell is expected to write straight back to the checklist.
            Assert.True(checklist.IsChecked("log"));
            Assert.Equal("Logged", checklist.GetItemNotes("log"));

            ClickHeaderGlyph(grid, "Checked");
            // The first click on the Checked header glyph checks every row.
            Assert.Equal(new[] { "True", "True" }, Column(grid, "Checked"));
            ClickHeaderGlyph(grid, "Checked");
            // A second click clears every check.
            Assert.False(checklist.IsChecked("validate") || checklist.IsChecked("log"));

            checklist.SetItemNotes("validate", "Changed");
            // RefreshCheckList rereads notes that were changed on the checklist outside the grid.
            GridView(grid).RefreshCheckList();
            Assert.Equal(new[] { "Changed", "Logged" }, Column(grid, "Note"));

            grid = Show(Guidance);
            grid["Title", 1].Value = "Encoded";
            // Row 1 of the Guidance grid is encode, which is not in the checklist, so editing its
            // title leaves the checklist untouched.
            Assert.False(checklist.IsChecked("encode"));
        }

        [Fact]
        public void RefreshItemsShowsTheContainersCurrentItems()
        {
            FilteredGridView grid = Show(Guidance);
            Guidance.Items.Remove("log");

            GridView(grid).RefreshItems(null);

            // RefreshItems(null) rereads the container, so the removed item disappears.
            Assert.Equal(3, grid.Rows.Count);
        }

        [Fact]
        public void ADoubleClickOpensTheSelectedItemInAnEditorWindow()
        {
            FilteredGridView grid = Show(Guidance);
            List<GuidanceItemFileReferenceEventArgs> opened = new List<GuidanceItemFileReferenceEventArgs>();
            GridView(grid).GuidanceItemOpened += (s, e) => opened.Add(e);
            grid.ClearSelection();
            grid.Rows[1].Selected = true;
            Rectangle cell = grid.GetCellDisplayRectangle(0, 1, false);

            // The point lies 5 pixels inside the first cell of row 1, which holds encode.
            Call(grid, "OnMouseDoubleClick", new MouseEventArgs(MouseButtons.Left, 2, cell.X + 5, cell.Y + 5, 0));

            Assert.Same(Guidance.Items["encode"], opened.Single().Items.Single());
            // Opened items are expected as Unprotected, and their editor form, titled with the
            // item's title, shows all four tabs.
            Assert.Equal(ReadProtection.Unprotected, opened.Single().ReadProtection);
            Form editor = OpenForms().Single(f => f.Text == "Encode output");
            Assert.Equal(4, Find<TabControl>(editor).TabPages.Count);
        }

        [Fact]
        public void OpeningTheContextMenuRaisesTheEventWithTheSelectedItems()
        {
            TreeNode node = new TreeNode("all") { Tag = Guidance };
            controller.ShowItems(node);
            FilteredGridView grid = ListGrid();
            List<GEListContextMenuEventArgs> raised = new List<GEListContextMenuEventArgs>();
            GridView(grid).OpeningContextMenuListView += (s, e) => raised.Add(e);
            // Row 0 is still selected from the start, so selecting row 2 adds log to validate.
            grid.Rows[2].Selected = true;

            Call(grid.ContextMenuStrip, "OnOpening", new CancelEventArgs());

            // Ids are sorted before comparing, so the order in which selected rows are reported
            // does not matter.
            Assert.Equal(new[] { "log", "validate" }, raised.Single().SelectedItems.Select(i => i.Id).OrderBy(i => i));
            Assert.Same(node, raised.Single().ParentNode);
        }
    }
}
