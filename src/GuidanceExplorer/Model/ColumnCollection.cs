using System.Collections.Generic;

namespace GuidanceExplorer.Model
{
    /// <summary>The columns of an item list, by source (the item field that a column shows).</summary>
    public class ColumnCollection : Dictionary<string, Column>
    {
        /// <summary>The columns used where neither a container nor its caller has any.</summary>
        public static ColumnCollection DefaultColumns(GuidanceType guidanceType)
        {
            ColumnCollection columns = new ColumnCollection();
            columns.Add("Title", FieldType.Text, 0, false);
            columns.Add("Category", FieldType.Text, 1, false);
            return columns;
        }

        /// <summary>Adds a visible column captioned with its source.</summary>
        public void Add(string source, FieldType type, int position, bool editable)
        {
            Add(source, new Column
            {
                Source = source,
                Caption = source,
                Position = position,
                Visible = true,
                Editable = editable,
                Field = new Field { Name = source, Type = type }
            });
        }
    }
}
