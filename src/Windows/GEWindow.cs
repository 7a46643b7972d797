using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;

using Microsoft.VisualStudio.Shell;
using Microsoft.VisualStudio.Shell.Interop;
using Microsoft.Win32;
using GuidanceExplorerAddIn.Controls;

namespace GuidanceExplorerAddIn.Windows
{
    public class GEWindow : ToolWindowPane
    {
        private GETreeView treeView;
        private SelectionContainer selectionContainer;

        /// <summary>
        /// Passes a null service provider to the base class, so GetService here resolves through
        /// the package that owns the pane.
        /// </summary>
        public GEWindow() : base(null)
        {
            // Give the tool window a caption and an icon
            this.Caption = "Guidance Explorer";
            this.BitmapResourceID = 301;
            this.BitmapIndex = 1;

            // The tree view gets this pane so it can report selection back through
            // OnSelectionChange.
            treeView = new GETreeView(this);
            

            // Initialize the selection container
            selectionContainer = new SelectionContainer();
        }

        public GETreeView TreeView { get { return treeView; } }

        // This property returns the tree view control hosted by the tool window.
        public override IWin32Window Window
        {
            get
            {
                return treeView;
            }
        }

        // This method updates the SelectionContainer to include the newly selected nodes and asks the
        // IVsTrackSelectionEx interface to check for changes in the SelectionContainer.
        public virtual void OnSelectionChange(ICollection selectedObjects)
        {
            try
            {
                // Get the IVsTrackSelectionEx interface
                IVsTrackSelectionEx vsSelTracker = this.GetService(typeof(SVsTrackSelectionEx)) as IVsTrackSelectionEx;

                // If IVsTrackSelectionEx is available,
                if (vsSelTracker != null)
                {
                    // Update the selection container
                    selectionContainer.SelectedObjects = selectedObjects;

                    // The same collection serves as both selected and selectable objects, so the
                    // property browser can offer only the current selection.
                    selectionContainer.SelectableObjects = selectedObjects;

                    // Notify change, which causes us to be asked to redisplay property browser and task list where applicable.
                    vsSelTracker.OnSelectChange(selectionContainer);
                }
            }
            catch (Exception ex)
            {
                // Any failure is shown to the user as a message box instead of being thrown into
                // the environment.
                System.Windows.Forms.MessageBox.Show(ex.ToString());
            }
        }
    }
}
