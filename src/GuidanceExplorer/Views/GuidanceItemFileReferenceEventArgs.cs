using System;
using GuidanceExplorer.Model;

namespace GuidanceExplorer.Views
{
    /// <summary>The items to open, and whether they open editable or read-only.</summary>
    public class GuidanceItemFileReferenceEventArgs : EventArgs
    {
        public GuidanceItemFileReferenceEventArgs(GuidanceItemFileReference[] items, ReadProtection readProtection)
        {
            Items = items;
            ReadProtection = readProtection;
        }

        public GuidanceItemFileReference[] Items { get; private set; }

        public ReadProtection ReadProtection { get; private set; }
    }
}
