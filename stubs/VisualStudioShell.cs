// Stand-in for the Visual Studio shell (the host program that loads the add-in): only the members
// that the add-in calls. It lets the tool window run outside Visual Studio; nothing here is the shell.
using System;
using System.Collections;
using System.Windows.Forms;
using Microsoft.VisualStudio.Shell.Interop;

namespace Microsoft.VisualStudio.Shell
{
    /// <summary>A tool window pane; services come from the given provider, else from its package.</summary>
    public class ToolWindowPane : IServiceProvider
    {
        private readonly IServiceProvider provider;

        public ToolWindowPane(IServiceProvider provider)
        {
            this.provider = provider;
        }

        public string Caption { get; set; }
        public int BitmapResourceID { get; set; }
        public int BitmapIndex { get; set; }

        /// <summary>The package that owns the pane; when it is a service provider it serves the pane.</summary>
        public object Package { get; set; }

        public virtual IWin32Window Window
        {
            get { return null; }
        }

        public object GetService(Type serviceType)
        {
            object service = provider != null ? provider.GetService(serviceType) : null;
            IServiceProvider package = Package as IServiceProvider;
            return service ?? (package != null ? package.GetService(serviceType) : null);
        }
    }

    /// <summary>The objects that a window hands to the selection tracker.</summary>
    public class SelectionContainer
    {
        public ICollection SelectedObjects { get; set; }
        public ICollection SelectableObjects { get; set; }
    }
}

namespace Microsoft.VisualStudio.Shell.Interop
{
    /// <summary>The service key of the selection tracker.</summary>
    public interface SVsTrackSelectionEx
    {
    }

    /// <summary>The selection tracker: told when a window's selection changes.</summary>
    public interface IVsTrackSelectionEx
    {
        void OnSelectChange(SelectionContainer container);
    }
}
