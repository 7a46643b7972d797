using System.Collections;
using System.Collections.Generic;

namespace GuidanceExplorer.Model
{
    /// <summary>
    /// A named list of items, each with a check and a note. Its columns are the check box, the
    /// title and the note.
    /// </summary>
    public class Checklist : IGuidanceItemContainer
    {
        private readonly Dictionary<string, bool> _checks = new Dictionary<string, bool>();
        private readonly Dictionary<string, string> _notes = new Dictionary<string, string>();

        public Checklist(string name)
        {
            Name = name;
            Items = GuidanceItemCollection.New();
            Columns = new ColumnCollection();
            Columns.Add("Checked", FieldType.Boolean, 0, true);
            Columns.Add("Title", FieldType.Text, 1, false);
            Columns.Add("Note", FieldType.Text, 2, true);
        }

        public string Name { get; set; }

        public GuidanceItemCollection Items { get; private set; }

        public ColumnCollection Columns { get; set; }

        public bool IsChecked(string id)
        {
            bool check;
            return _checks.TryGetValue(id, out check) && check;
        }

        public void SetCheck(string id, bool check)
        {
            _checks[id] = check;
        }

        /// <summary>The item's note, or an empty string when it has none.</summary>
        public string GetItemNotes(string id)
        {
            string notes;
            return _notes.TryGetValue(id, out notes) ? notes : string.Empty;
        }

        public void SetItemNotes(string id, string notes)
        {
            _notes[id] = notes;
        }

        public IEnumerator<GuidanceItem> GetEnumerator()
        {
            return Items.Values.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
