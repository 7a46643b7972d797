using System;
using System.ComponentModel;
using System.Windows.Forms;
using GuidanceExplorer.Model;

namespace GuidanceExplorerAddIn.Controls
{
    /// <summary>
    ///  Event args class for displaying and canceling a context menu.
    /// </summary>
    public class GEListContextMenuEventArgs: EventArgs
    {
        /// <summary>
        /// Gets the event's CancelEventArgs object.  You can pass it to the
        /// `e.Cancel` propery to cancel the context menu display.
        /// </summary>
        /// <value>The CancelEventArgs object used with the event.</value>
        public CancelEventArgs Cancel { get; private set; }

        /// <summary>
        /// If the event is triggered by right clicking items in the GEListView,
        /// This method returns an array of the corresponding guidance items.
        /// </summary>
        /// <value>An array of the guidance items that have been right clicked.</value>
        public GuidanceItemFileReference[] SelectedItems { get; private set; }

        /// <summary>
        /// Gets the tree node that triggered the context menu event if applicable.
        /// </summary>
        /// <value>The tree node triggers the context menu event.</value>
        public TreeNode ParentNode { get; private set; }

        /// <summary>
        /// Constructs the event args using an input CancelEventArgs object and an
        /// array of right-clicked guidance items.
        /// </summary>
        /// <param name="cancelEventArgs">The CancelEventArgs object input to the event.</param>
        /// <param name="items">An array of right-clicked guidance items.</param>
        public GEListContextMenuEventArgs(CancelEventArgs cancelEventArgs, GuidanceItemFileReference[] items)
        {
            // ParentNode stays null here, so handlers must treat a null ParentNode as a
            // right-click that came from the list rather than from a tree node.
            Cancel = cancelEventArgs;
            SelectedItems = items;
            // Cancel is the caller's own CancelEventArgs object, so setting Cancel.Cancel in a
            // handler is seen by whoever raised the event.
            ParentNode = null;
        }
        /// <summary>
        /// Constructs the event args using an input CancelEventArgs object, an
        /// array of right-clicked guidance items, and the tree node that trigged the
        /// context menu event.
        /// </summary>
        /// <param name="cancelEventArgs">The CancelEventArgs object input to the event.</param>
        /// <param name="items">An array of right-clicked guidance items.</param>
        /// <param name="parent">The tree node that trigged the context menu event.</param>
        public GEListContextMenuEventArgs(CancelEventArgs cancelEventArgs, GuidanceItemFileReference[] items, TreeNode parent)
        {
            // SelectedItems is stored as given and is not copied or checked, so it may be null or
            // empty if the caller passes that.
            Cancel = cancelEventArgs;
            SelectedItems = items;
            ParentNode = parent;
        }
    }
}
