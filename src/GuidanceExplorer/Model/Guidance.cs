using System.Collections;
using System.Collections.Generic;

namespace GuidanceExplorer.Model
{
    /// <summary>All loaded guidance: every item and every checklist.</summary>
    public class Guidance : IGuidanceItemContainer
    {
        public Guidance()
        {
            Items = GuidanceItemCollection.New();
            Checklists = new List<Checklist>();
        }

        public GuidanceItemCollection Items { get; private set; }

        public List<Checklist> Checklists { get; private set; }

        public ColumnCollection Columns { get; set; }

        /// <summary>
        /// The item itself when it is a file reference, else the loaded file reference with its
        /// id, else null.
        /// </summary>
        public GuidanceItemFileReference GetGuidanceItemFileReference(GuidanceItem item)
        {
            return item as GuidanceItemFileReference ?? Items.FindItemById(item.Id) as GuidanceItemFileReference;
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
