using System;
using System.Collections.Generic;

namespace GuidanceExplorer.Model
{
    /// <summary>
    /// One piece of guidance: its id, type, HTML content and its named fields (Title, Category and
    /// whatever else the library gives it). Field names are case-insensitive.
    /// </summary>
    public class GuidanceItem
    {
        private readonly Dictionary<string, string> _fields = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

        public string Id { get; set; }

        public GuidanceType GuidanceType { get; set; }

        /// <summary>The HTML of the item; stored images are written as |image|key.</summary>
        public string Content { get; set; }

        public string Title
        {
            get { return this["Title"]; }
            set { this["Title"] = value; }
        }

        /// <summary>The value of a field, or null when the item has no such field.</summary>
        public string this[string field]
        {
            get
            {
                string value;
                return _fields.TryGetValue(field, out value) ? value : null;
            }
            set { _fields[field] = value; }
        }
    }

    /// <summary>
    /// An item loaded from a library file, with the stylesheet and the image files that its
    /// content refers to.
    /// </summary>
    public class GuidanceItemFileReference : GuidanceItem
    {
        public GuidanceItemFileReference()
        {
            ImagesMapping = new Dictionary<string, string>();
        }

        public string CSSFile { get; set; }

        /// <summary>Image key (as in |image|key) to the path of the local image file.</summary>
        public Dictionary<string, string> ImagesMapping { get; private set; }
    }
}
