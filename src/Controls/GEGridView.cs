/*
 * Displays the guidance items of one container in a grid and lets the user filter, open, drag and
 * annotate them. ShowContents picks the column set, PrepareColumns rebuilds the grid columns in
 * Position order with special header cells, and PopulateList resolves each item to a file
 * reference through the model service and adds one row per distinct Id, tagged with that
 * reference. Per-column filter values live in the shared Column objects' AutoFilter: the filter
 * list writes them and ShowFilteredContents repopulates rows without rebuilding columns. While a
 * checklist is shown, the Checked and Note cells are read from it and written back to it as cells
 * change.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using GuidanceExplorer.Model;
using GuidanceExplorer.Views;
using GuidanceExplorerAddIn.Services;
using GuidanceExplorerAddIn.Resources;
using GuidanceExplorer;
using GuidanceExplorerAddIn.Services.Implementations;


namespace GuidanceExplorerAddIn.Controls
{
    public partial class GEGridView : UserControl
    {
        #region Properties
            /// <summary>
            /// Resolves items that are not already file references; it must be set before items of
            /// that kind are shown, filtered or opened.
            /// </summary>
            private IAddinModelStorageService _modelService;
            private bool _disableSelectedEvent = false;

            /// <summary>
            /// Column set behind the current grid; its Column objects also carry the AutoFilter
            /// values that PopulateList applies.
            /// </summary>
            private ColumnCollection _columns;
            /// <summary>
            /// Non-null only while a checklist is displayed, which switches on reading and writing
            /// of the Checked and Note cells.
            /// </summary>
            private Checklist _checklist;
            /// <summary>
            /// Container behind the current rows, reused by filtering, RefreshItems and
            /// GetUniqueValues.
            /// </summary>
            private IGuidanceItemContainer _itemsContainer;


            /// <summary>
            /// Passed unchanged to OpeningContextMenuListView subscribers.
            /// </summary>
            private TreeNode _parentNode;

            public TreeNode ParentNode
            {
                get { return _parentNode; }
                set { _parentNode = value; }
            }

            /// <summary>
            /// Optional; when set, it receives the row count after each display.
            /// </summary>
            private ToolStripStatusLabel _statusLabel;
            /// <summary>
            /// Grid index of the Note column, assigned by PrepareColumns and used to clear notes
            /// and to block drags from that column.
            /// </summary>
            private int NoteColumnIndex { get; set; }
        #endregion

        #region Public Methods

        public GEGridView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Write-only; the control reads it only when it resolves items.
        /// </summary>
        public IAddinModelStorageService ModelService
        {
            set { _modelService = value; }
        }

        public bool DisableSelectedEvent
        {
            set { _disableSelectedEvent = value; }
        }

        public ToolStripStatusLabel StatusLabel
        {
            set { _statusLabel = value; }
        }

        /// <summary>
        /// Raised on a double-click over a data row, carrying that row's file reference opened as
        /// Unprotected.
        /// </summary>
        public event EventHandler<GuidanceItemFileReferenceEventArgs> GuidanceItemOpened;

        /// <summary>
        /// Raised as the context menu opens, with the file references of the selected rows.
        /// </summary>
        public event EventHandler<GEListContextMenuEventArgs> OpeningContextMenuListView;

        public void ShowChecklist(Checklist checklist)
        {
            // ShowContents keeps this only while the checklist itself is shown, so checklist
            // handling ends when another container is shown.
            _checklist = checklist;
            ShowContents(checklist, checklist.Columns);
        }

        /// <summary>
        /// Requires an earlier ShowChecklist; otherwise _checklist is null and reading its Columns
        /// throws outside any handler.
        /// </summary>
        public void RefreshCheckList()
        {
            ShowContents(_checklist, this._checklist.Columns);
        }

        /// <summary>
        /// Leaves the columns and the stored container in place, so RefreshItems can rebuild the
        /// rows later.
        /// </summary>
        public void ClearDataGrid()
        {
            dataGridView.Rows.Clear();
        }

        /// <summary>
        /// Chooses columns in this order: the container's own, then columnCollection, then the
        /// guideline defaults. Rebuilding the columns through PrepareColumns clears every
        /// AutoFilter, so each call starts unfiltered.
        /// </summary>
        public void ShowContents(IGuidanceItemContainer itemsContainer, ColumnCollection columnCollection)
        {
            if (itemsContainer != _checklist) _checklist = null;
            try
            {
                dataGridView.Rows.Clear();

                // ShowChecklist passes the checklist's own Columns, so an empty checklist column
                // set always falls through to the defaults.
                if (itemsContainer.Columns == null || itemsContainer.Columns.Count == 0)
                {
                    if (columnCollection == null || columnCollection.Count == 0)
                    {
                        // The defaults are also stored on the container, so the next display of it
                        // takes the first branch.
                        _columns = itemsContainer.Columns = ColumnCollection.DefaultColumns(GuidanceType.New("guideline"));
                    }
                    else
                    {
                        _columns = columnCollection;
                    }
                }
                else
                {
                    _columns = itemsContainer.Columns;
                }

                // Columns must exist before PopulateList adds rows, because each row's values are
                // matched to columns by position.
                PrepareColumns(_columns);
                _itemsContainer = itemsContainer;
                PopulateList(itemsContainer, _columns);
            }
            catch (Exception e)
            {
                MessageBox.Show(e.ToString());
            }

            // Runs after the catch as well, so a failed display still reports however many rows
            // were added.
            if (this._statusLabel != null) _statusLabel.Text = String.Format("{0} items", dataGridView.Rows.Count);
        }

        /// <summary>
        /// Unlike ShowContents it skips PrepareColumns, so the AutoFilter values just chosen
        /// survive and the header cells stay as they are.
        /// </summary>
        private void ShowFilteredContents(IGuidanceItemContainer itemsContainer, ColumnCollection columnCollection)
        {
            try
            {
                dataGridView.Rows.Clear();
                _itemsContainer = itemsContainer;
                PopulateList(itemsContainer, _columns);
            }
            catch (Exception e)
            {
                MessageBox.Show(e.ToString());
            }

            if (this._statusLabel != null) _statusLabel.Text = String.Format("{0} items", dataGridView.Rows.Count);
        }

        /// <summary>
        /// Any failure, such as a column name not in the grid, is swallowed and the grid keeps its
        /// current order.
        /// </summary>
        public void SortGrid(string columnName, ListSortDirection direction)
        {
            try
            {

                DataGridViewColumn sortColumn = dataGridView.Columns[columnName];
                dataGridView.Sort(sortColumn, direction);
            }
            catch { }

        }
        #endregion

        #region Private methods for grid display
        /// <summary>
        /// Grid columns are added only for visible columns, in ascending Position, so grid indexes
        /// may differ from Position values when some columns are hidden.
        /// </summary>
        private void PrepareColumns(ColumnCollection columnCollection)
        {
            dataGridView.Columns.Clear();

            // SortedList.Add throws on a duplicate Position; ShowContents catches that and shows
            // the error.
            SortedList<int, Column> sortedCols = new SortedList<int, Column>(columnCollection.Count);
            foreach (Column col in columnCollection.Values)
            {
                // Resetting here clears any filter left from the container shown before.
                col.AutoFilter = string.Empty;
                sortedCols.Add(col.Position, col);
            }

            //add in specified columns
            foreach (Column col in sortedCols.Values)
            {
                if (col.Visible)
                {
                    int colIndex;

                    // Special case for boolean column
                    if (col.Field != null && col.Field.Type == FieldType.Boolean)
                    {
                        // The header checkbox sets every row at once through
                        // chkHeader_OnCheckBoxClicked.
                        DataGridViewCheckBoxColumn dgvCheckBox = new DataGridViewCheckBoxColumn();
                        DatagridViewCheckBoxHeaderCell headerCheckBox = new DatagridViewCheckBoxHeaderCell();
                        dgvCheckBox.HeaderCell = headerCheckBox;
                        headerCheckBox.OnCheckBoxClicked += new CheckBoxClickedHandler(chkHeader_OnCheckBoxClicked);
                        dgvCheckBox.Name = col.Source;
                        dgvCheckBox.HeaderText = col.Caption;
                        colIndex = dataGridView.Columns.Add(dgvCheckBox);
                    }

                    else if ("Note".Equals(col.Source))
                    {
                        // The Note test comes before the Text test, so a Note column gets the
                        // clear-notes header instead of a filter header.
                        DataGridViewTextBoxColumn dgvTextBox = new DataGridViewTextBoxColumn();
                        DatagridViewNotesHeaderCell headerNotes = new DatagridViewNotesHeaderCell();
                        dgvTextBox.HeaderCell = headerNotes;
                        headerNotes.OnClearNotesClicked += new ClearNotesClickedHandler(notesHeader_OnClearNotesClicked);
                        dgvTextBox.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                        dgvTextBox.Name = col.Source;
                        dgvTextBox.HeaderText = col.Caption;
                        colIndex = dataGridView.Columns.Add(dgvTextBox);
                        NoteColumnIndex = colIndex;
                    }

                    // Special case for text fields - support filtering
                    else if (col.Field != null && col.Field.Type == FieldType.Text)
                    {
                        //create a filter column for text - this column type will trigger a user dialog to select a filter value for this column
                        DataGridViewTextBoxColumn dgvTextBox = new DataGridViewTextBoxColumn();
                        // Tag links the grid column to its Column so the filter list can set that
                        // Column's AutoFilter.
                        DatagridViewFilterHeaderCell headerFilter = new DatagridViewFilterHeaderCell();
                        dgvTextBox.HeaderCell = headerFilter;
                        headerFilter.OnFilterColumnClicked += this.filterHeader_OnFilterColumnClicked;
                        dgvTextBox.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                        dgvTextBox.Name = col.Source;
                        dgvTextBox.HeaderText = col.Caption;
                        dgvTextBox.Tag = col;
                        colIndex = dataGridView.Columns.Add(dgvTextBox);
                    }

                    // Default processing of column
                    else
                    {
                        // Columns that are neither boolean, Note nor text get a plain text column
                        // named after Source.
                        colIndex = dataGridView.Columns.Add(col.Source, col.Caption);
                    }

                    // ReadOnly applies to all four kinds of column, so the check and note cells
                    // are editable only when the Column allows it.
                    dataGridView.Columns[colIndex].ReadOnly = !col.Editable;
                }
            }
        }


        #endregion

        #region Event Handlers

            private void OnSorting(object sender, EventArgs e)
            {
            }

            private void filterHeader_OnFocusLost(object sender,EventArgs e)
            {
                filterValueList.Visible = false;
            }

            /// <summary>
            /// Fills the hidden list box with the column's values and shows it just below the
            /// clicked header, where a selection applies the filter.
            /// </summary>
            private void filterHeader_OnFilterColumnClicked(object sender, EventArgs e)
            {
                DatagridViewFilterHeaderCell filterCell  = sender as DatagridViewFilterHeaderCell;
                if(filterCell != null)
                {
                    DataGridViewColumn col =this.dataGridView.Columns[filterCell.ColumnIndex];
                    filterValueList.Items.Clear();
                    // Removing before adding keeps exactly one LostFocus subscription however many
                    // times a header is clicked.
                    this.filterValueList.LostFocus -= new EventHandler(this.filterHeader_OnFocusLost);
                    this.filterValueList.LostFocus += new EventHandler(this.filterHeader_OnFocusLost);
                    //add the unique values returned from the guidance item file references
                    foreach (string value in this.GetUniqueValues(col))
                    {
                        this.filterValueList.Items.Add(value);
                    }

                    // Header cell bounds are relative to the grid, so the grid's Top is added to
                    // place the list under the header row.
                    this.filterValueList.Top = this.dataGridView.Top + filterCell.CellBounds.Height;
                    this.filterValueList.Left = filterCell.CellBounds.Left;
                    this.filterValueList.Visible = true;
                    this.filterValueList.Focus();
                    // Setting Tag last ties the list to this column; the selection handler returns
                    // early while Tag is null.
                    filterValueList.Tag = col;

                }
            }

            /// <summary>
            /// Index 0 is "(all)" and index 1 is the reset entry, as GetUniqueValues builds the
            /// list; any other entry becomes the column's filter.
            /// </summary>
            private void filterValueList_SelectedIndexChanged(object sender, EventArgs e)
            {

                DataGridViewColumn filterCol = filterValueList.Tag as DataGridViewColumn;
                if(filterCol==null)
                {
                    return;
                }

                if(filterValueList.SelectedIndex == 0)
                {
                    //the don't filter on this column option was selected, don't filter on this column
                    ((Column)filterCol.Tag).AutoFilter = null;
                }
                else
                {
                    string text = filterValueList.SelectedItem.ToString();


                    //selecting the secondary action reset all column filters
                    if(text.Equals(GuidanceExplorerAddIn.Properties.Resources.ResetFiltersGridHeaderText))
                    {
                        // Reset clears every column's filter, hidden ones included, not only the
                        // clicked one.
                        foreach (Column c in this._columns.Values)
                        {
                            c.AutoFilter = null;
                        }
                    }
                    else
                    {
                        ((Column)filterCol.Tag).AutoFilter = text;
                    }
                }

                // Tag is cleared before repopulating so the list is no longer tied to a column
                // until a header is clicked again.
                filterValueList.Visible = false;
                this.filterValueList.Tag = null;
                //refresh the view based on the autofilter settings enabled by the user
                this.ShowFilteredContents(this._itemsContainer, this._itemsContainer.Columns);
            } 
            /// <summary>
            /// Retuns a list of unique values present on the column parameter
            /// </summary>
            /// <param name="clickedColumn"></param>
            /// <returns></returns>
            private List<string> GetUniqueValues(DataGridViewColumn clickedColumn)
            {
                // Reads the whole container rather than the visible rows, so values that other
                // filters hide are still offered.
                List<string> uniqueItems = new List<string>();
                string val ;
                GuidanceItemFileReference fileRef = null;
                foreach (GuidanceItem item in _itemsContainer)
                {
                    fileRef = item as GuidanceItemFileReference;
                    if (fileRef == null)
                    {
                        fileRef = _modelService.Guidance.GetGuidanceItemFileReference(item);
                    }
                    // Items with no file reference are skipped, as PopulateList skips them.
                    if (fileRef == null) continue;
                    // The grid column's Name equals the Column's Source, so this reads the same
                    // field that EvaluateAutoFilter compares.
                    val = fileRef[clickedColumn.Name];
                    // Duplicates are removed case-sensitively while the filter matches ignoring
                    // case: "Web" and "web" both appear, and either shows both kinds of row.
                    if (!(string.IsNullOrEmpty(val)) && !(uniqueItems.Contains(val)))
                    {
                        uniqueItems.Add(val);
                    }
                }
                // Values are sorted before the two fixed entries go in, so those two always stay
                // first; for "b", "", "a", "b" the list becomes "(all)", the reset entry, "a",
                // "b".
                uniqueItems.Sort();

                uniqueItems.Insert(0,"(all)");
                //this item drives the reset all column filters
                uniqueItems.Insert(1, GuidanceExplorerAddIn.Properties.Resources.ResetFiltersGridHeaderText);
                return uniqueItems;
            }

            /// <summary>
            /// Confirmation is asked even when the grid is empty, since the row count is tested
            /// only after the answer.
            /// </summary>
            private void notesHeader_OnClearNotesClicked()
            {
                if (MessageBox.Show(AddinMessages.CONFIRM_CLEAR_ALL_NOTES, "",
                        MessageBoxButtons.YesNo) == DialogResult.Yes && dataGridView.Rows.Count > 0)
                {

                    foreach (DataGridViewRow row in dataGridView.Rows)
                    {
                        // Each assignment raises CellValueChanged, which in checklist mode stores
                        // an empty note for that item.
                        row.Cells[this.NoteColumnIndex].Value = "";
                    }
                }
            }

            /// <summary>
            /// Writes cell 0 of each row, the cell CellValueChanged treats as the check, so each
            /// change is also stored in the checklist.
            /// </summary>
            private void chkHeader_OnCheckBoxClicked(Boolean state)
            {
                foreach (DataGridViewRow row in dataGridView.Rows)
                {
                    row.Cells[0].Value = state;

                }
            }

            #endregion

        /// <summary>
        /// Items with no file reference are dropped, and only the first row for each Id is kept.
        /// </summary>
        private void PopulateList(IGuidanceItemContainer itemsCollection, ColumnCollection columnCollection)
        {
            // use a hash for keeping track of what we've added
            Dictionary<string, GuidanceItem> itemsAdded =
                new Dictionary<string, GuidanceItem>();

            //this set controls if we need to evaluate each item db row for the AutoFilter set
            bool useAutoFilter = false;
            // Scanning stops at the first column with a filter; if none has one, no item is tested
            // against filters.
            foreach (Column col in columnCollection.Values)
            {
                useAutoFilter |= !string.IsNullOrEmpty(col.AutoFilter);
                if (useAutoFilter)
                {
                    break;
                }
            }
            foreach (GuidanceItem i in itemsCollection)
            {
                GuidanceItemFileReference refItem = i as GuidanceItemFileReference;
                if (refItem == null)
                {
                    refItem = _modelService.Guidance.GetGuidanceItemFileReference(i);
                }

                if (refItem != null && !(itemsAdded.ContainsKey(refItem.Id)))
                {
                    //determine whether the current item should be added or ignored based on AutoFilter values set
                    //use AutoFilter evaluation only if at least 1 column has an AutoFilter value set
                    if (useAutoFilter==false || EvaluateAutoFilter(refItem, columnCollection))
                    {
                        object[] values = this.GetItemValues(refItem, columnCollection);
                        // Values come back in the same visible-Position order PrepareColumns used,
                        // so each value lands in its column.
                        int rowIndex = dataGridView.Rows.Add(values);
                        dataGridView.Rows[rowIndex].Tag = refItem;
                        itemsAdded.Add(refItem.Id, refItem);
                    }
                }
            }
            // After a refill the first row is selected, so double-click, drag and the context menu
            // have a selection.
            if(this.dataGridView.Rows.Count != 0)
            {
                this.dataGridView.ClearSelection();
                this.dataGridView.Rows[0].Selected = true;
            }
        }
        //evaluate the column AutoFielter values against the guidance item database record
        private bool EvaluateAutoFilter(GuidanceItemFileReference fileRef, ColumnCollection columnCollection)
        {
                //evaluate all autofilters Column.AutoFilter selected by the user and only show guidance items that 
                //match the user settings, empty autofilters mean unrestricted values
                foreach (Column col in columnCollection.Values)
                {
                    // Every non-empty filter must match, ignoring case; with Area "Security" set,
                    // a row whose Area is "security" passes and one with no Area fails.
                    if(!string.IsNullOrEmpty(col.AutoFilter)&& 
                        !(string.Equals(fileRef[col.Source],col.AutoFilter,StringComparison.InvariantCultureIgnoreCase)))
                    {
                        return false;
                    }
                }
            return true;
        }

        /// <summary>
        /// Opens the selected row's item when the double-click lands on a data row; any exception
        /// is shown in a message box.
        /// </summary>
        private void dataGridView_MouseDoubleClick(object sender, MouseEventArgs e)
        {

            try
            {
                DataGridView.HitTestInfo info = dataGridView.HitTest(e.X, e.Y);

                // HitTest gives -1 for the header row and empty space, so those double-clicks do
                // nothing.
                if (info.RowIndex >= 0)
                {
                    if (GuidanceItemOpened != null && dataGridView.SelectedRows.Count > 0)
                    {
                        // With full-row selection the clicked row is the selected one; its Tag was
                        // set by PopulateList.
                        GuidanceItem selectedItem = dataGridView.SelectedRows[0].Tag as GuidanceItem;

                        if (selectedItem != null)
                        {
                            // Row tags are already file references, so this usually returns the
                            // tag without asking the model service.
                            GuidanceItemFileReference fileRef = this.GetGuidanceItemFileReference(selectedItem);

                            GuidanceItemFileReferenceEventArgs args = new GuidanceItemFileReferenceEventArgs(new GuidanceItemFileReference[] { fileRef }, ReadProtection.Unprotected);
                            GuidanceItemOpened(this, args);
                        }

                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// Builds one row's values in the order PrepareColumns laid out the columns, that is
        /// visible columns by ascending Position.
        /// </summary>
        private object[] GetItemValues(GuidanceItem item, ColumnCollection columns)
        {
            // Named properties of the item type take priority; other sources fall back to the item
            // indexer.
            PropertyDescriptorCollection properties = TypeDescriptor.GetProperties(item.GetType());
            SortedList<int, Column> sortedCols = new SortedList<int, Column>(columns.Count);
            foreach (Column col in columns.Values)
            {
                if (col.Visible)
                {
                    sortedCols.Add(col.Position, col);
                }
            }

            object[] values = new object[sortedCols.Count];
            {
                int index = 0;
                foreach (Column col in sortedCols.Values)
                {
                    object value = null;
                    PropertyDescriptor prop = properties[col.Source];
                    if (prop != null)
                    {
                        // The property value is cast to string, so a property used as a column
                        // source must hold a string or null.
                        value = (string)prop.GetValue(item);
                    }
                    else
                    {
                        value = item[col.Source];
                    }
                    // In checklist mode the Checked and Note cells come from the checklist instead
                    // of the item, so edits saved by CellValueChanged reappear on refresh.
                    if (_checklist != null)
                    {
                        if (col.Source.Equals("Checked"))
                        {
                            value = _checklist.IsChecked(item.Id);
                        }
                        else if (col.Source.Equals("Note"))
                        {
                            value = _checklist.GetItemNotes(item.Id);
                        }
                    }

                    values[index++] = value;
                }
            }


            return values;
        }


        /// <summary>
        /// Saves checklist edits: a change in column 0 sets the item's check and a change in the
        /// Note column sets its notes.
        /// </summary>
        private void dataGridView_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {

            object oValue = this.dataGridView[e.ColumnIndex, e.RowIndex].Value;
            // do nothing when the lists are not editable
            GuidanceItem item = dataGridView.Rows[e.RowIndex].Tag as GuidanceItem;
            // Outside checklist mode, or for a cleared cell or untagged row, nothing is written.
            if (this._checklist != null && oValue != null && item != null)
            {
                // Column 0 is taken to be the check column, matching chkHeader_OnCheckBoxClicked;
                // its value is cast to bool.
                if (e.ColumnIndex == 0)
                {
                    this._checklist.SetCheck(item.Id, (bool)oValue);
                }
                else if(this.dataGridView.Columns[e.ColumnIndex].Name.Equals("Note"))
                {
                    this._checklist.SetItemNotes(item.Id,(string)oValue);
                }
            }
        }

        /// <summary>
        /// A single left click on a data row starts a Link drag of the selected items.
        /// </summary>
        private void dataGridView_MouseDown(object sender, MouseEventArgs e)
        {

            if (e.Button == MouseButtons.Left && e.Clicks == 1)
                {
                // In checklist mode a click on the check or Note column returns early, so the cell
                // can be toggled or edited instead of dragged.
                DataGridView.HitTestInfo info = dataGridView.HitTest(e.X, e.Y);

                // Disable drag if we are in checklist
                if (_checklist != null)
                {
                    // Disable dragging on checked or notes field
                    if (info.ColumnIndex == 0 || info.ColumnIndex == NoteColumnIndex) return;
                }

                    // Header and empty-area clicks have a negative row index and start no drag.
                    if (info.RowIndex >= 0)
                    {
                        // Items are keyed by Id; the Ids are distinct because PopulateList adds
                        // one row per Id.
                        GuidanceItemCollection refItems = GuidanceItemCollection.New();

                        foreach (DataGridViewRow row in dataGridView.SelectedRows)
                        {
                            GuidanceItem refItem = row.Tag as GuidanceItem;
                            if (refItem != null)
                                refItems.Add(refItem.Id, refItem);
                        }

                        // DoDragDrop does not return until the drag ends.
                        dataGridView.DoDragDrop(refItems, DragDropEffects.Link);
                    }
                }
        }

        /// <summary>
        /// Rebuilds rows with the current columns and filters; it requires an earlier ShowContents
        /// so the container is set.
        /// </summary>
        public void RefreshItems(GuidanceItem item)
        {
            dataGridView.Rows.Clear();
            PopulateList(this._itemsContainer, this._columns);
        }

        /// <summary>
        /// Returns the item itself when it is already a file reference, otherwise asks the model
        /// service.
        /// </summary>
        private GuidanceItemFileReference GetGuidanceItemFileReference(GuidanceItem item)
        {
            GuidanceItemFileReference refItem = item as GuidanceItemFileReference;

            if(refItem != null)
            {
                return refItem;
            }
            else
            {
                return _modelService.Guidance.GetGuidanceItemFileReference(item);
            }
        }
        /// <summary>
        /// The event is raised only when there are subscribers and at least one selected row.
        /// </summary>
        private void contextMenuStrip_Opening(object sender, CancelEventArgs e)
        {
            if (OpeningContextMenuListView != null )
            {
                if (dataGridView.SelectedRows.Count > 0)
                {
                    List<GuidanceItemFileReference> items = new List<GuidanceItemFileReference> (dataGridView.SelectedRows.Count);
                    GuidanceItemFileReference fileRef;
                    foreach (DataGridViewRow row in dataGridView.SelectedRows)
                    {
                        fileRef = row.Tag as GuidanceItemFileReference;
                        if(fileRef != null)
                        {
                            items.Add(fileRef);
                        }

                    }

                    // The Opening cancel args are passed on so a subscriber can cancel or fill the
                    // menu, along with the stored parent node.
                    this.OpeningContextMenuListView(sender, new GEListContextMenuEventArgs(e,items.ToArray(),this._parentNode));
                }
            }

        }


    }
}
