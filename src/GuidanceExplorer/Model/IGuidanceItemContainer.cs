using System.Collections.Generic;

namespace GuidanceExplorer.Model
{
    /// <summary>Something that holds guidance items and the columns to list them in.</summary>
    public interface IGuidanceItemContainer : IEnumerable<GuidanceItem>
    {
        ColumnCollection Columns { get; set; }
    }
}
