/*
 * Guidance items keyed by id, with a lookup that returns null instead of throwing when an id is
 * missing.
 */
using System.Collections.Generic;

namespace GuidanceExplorer.Model
{
    /// <summary>Guidance items by id.</summary>
    public class GuidanceItemCollection : Dictionary<string, GuidanceItem>
    {
        public static GuidanceItemCollection New()
        {
            return new GuidanceItemCollection();
        }

        public GuidanceItem FindItemById(string id)
        {
            GuidanceItem item;
            // A null id still throws, from TryGetValue.
            return TryGetValue(id, out item) ? item : null;
        }
    }
}
