namespace GuidanceExplorerAddIn.Properties {
    using System.Drawing;
    using System.Globalization;
    using System.Resources;

    /// <summary>
    /// The strongly typed resources of Resources.resx: the toolbar images and the add-in's strings.
    /// </summary>
    internal class Resources {

        private static ResourceManager resourceMan;

        private static CultureInfo resourceCulture;

        internal static ResourceManager ResourceManager {
            get {
                if (resourceMan == null) {
                    resourceMan = new ResourceManager("GuidanceExplorerAddIn.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static CultureInfo Culture {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        /// <summary>The filter list's entry that clears every column filter.</summary>
        internal static string ResetFiltersGridHeaderText {
            get { return ResourceManager.GetString("ResetFiltersGridHeaderText", resourceCulture); }
        }

        internal static Bitmap Bold {
            get { return (Bitmap)ResourceManager.GetObject("Bold", resourceCulture); }
        }

        internal static Bitmap Copy {
            get { return (Bitmap)ResourceManager.GetObject("Copy", resourceCulture); }
        }

        internal static Bitmap CreateLink {
            get { return (Bitmap)ResourceManager.GetObject("CreateLink", resourceCulture); }
        }

        internal static Bitmap Cut {
            get { return (Bitmap)ResourceManager.GetObject("Cut", resourceCulture); }
        }

        internal static Bitmap Indent {
            get { return (Bitmap)ResourceManager.GetObject("Indent", resourceCulture); }
        }

        internal static Bitmap InsertPicture {
            get { return (Bitmap)ResourceManager.GetObject("InsertPicture", resourceCulture); }
        }

        internal static Bitmap Italic {
            get { return (Bitmap)ResourceManager.GetObject("Italic", resourceCulture); }
        }

        internal static Bitmap JustifyCenter {
            get { return (Bitmap)ResourceManager.GetObject("JustifyCenter", resourceCulture); }
        }

        internal static Bitmap JustifyLeft {
            get { return (Bitmap)ResourceManager.GetObject("JustifyLeft", resourceCulture); }
        }

        internal static Bitmap JustifyRight {
            get { return (Bitmap)ResourceManager.GetObject("JustifyRight", resourceCulture); }
        }

        internal static Bitmap List_Bullets {
            get { return (Bitmap)ResourceManager.GetObject("List_Bullets", resourceCulture); }
        }

        internal static Bitmap List_Numbered {
            get { return (Bitmap)ResourceManager.GetObject("List_Numbered", resourceCulture); }
        }

        internal static Bitmap Outdent {
            get { return (Bitmap)ResourceManager.GetObject("Outdent", resourceCulture); }
        }

        internal static Bitmap Paste {
            get { return (Bitmap)ResourceManager.GetObject("Paste", resourceCulture); }
        }

        internal static Bitmap Underline {
            get { return (Bitmap)ResourceManager.GetObject("Underline", resourceCulture); }
        }

        internal static Bitmap Undo {
            get { return (Bitmap)ResourceManager.GetObject("Undo", resourceCulture); }
        }
    }
}
