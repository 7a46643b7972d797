namespace GuidanceExplorer.Model
{
    /// <summary>A column of an item list.</summary>
    public class Column
    {
        public string Source { get; set; }
        public string Caption { get; set; }
        public int Position { get; set; }
        public bool Visible { get; set; }
        public bool Editable { get; set; }

        /// <summary>The value that the user filters this column on; empty or null for none.</summary>
        public string AutoFilter { get; set; }

        public Field Field { get; set; }
    }

    public class Field
    {
        public string Name { get; set; }
        public FieldType Type { get; set; }
    }

    public enum FieldType
    {
        Text,
        Boolean
    }
}
