/*
 * Opens the guidance tool window against a fake environment and checks that selecting a checklist
 * node reports the checklist to the selection tracker and fills the list grid with its items.
 */
using System;
using System.Collections;
using System.Linq;
using System.Windows.Forms;
using GuidanceExplorer.Model;
using GuidanceExplorerAddIn.Windows;
using Microsoft.VisualStudio.Shell;
using Microsoft.VisualStudio.Shell.Interop;
using Xunit;

namespace GuidanceExplorerAddIn.Tests
{
    public class ToolWindowTests : WindowTest
    {
        /// <summary>The environment's part: serves the selection tracker and keeps what it was told.</summary>
        private class Environment : IServiceProvider, IVsTrackSelectionEx
        {
            public ICollection Selected;

            public object GetService(Type serviceType)
            {
                // Serves only the selection tracker; every other service request gets null.
                return serviceType == typeof(SVsTrackSelectionEx) ? this : null;
            }

            public void OnSelectChange(SelectionContainer container)
            {
                Selected = container.SelectedObjects;
            }
        }

        [Fact]
        public void SelectingAChecklistHandsItToTheTrackerAndListsItsItems()
        {
            GEWindow window = new GEWindow();
            Environment environment = new Environment();
            // The window gets the tracker through this provider, so selection changes land in
            // environment.Selected.
            window.Package = environment;

            Assert.Equal("Guidance Explorer", window.Caption);
            Assert.Same(window.TreeView, window.Window);
            TreeNode root = window.TreeView.Nodes.Cast<TreeNode>().Single();
            Assert.IsType<Guidance>(root.Tag);
            TreeNode checklistNode = root.Nodes.Cast<TreeNode>().Single();
            Assert.Equal("Release review", checklistNode.Text);

            // Selecting the node is the only action; the tracker update and the list window both
            // follow from it.
            window.TreeView.SelectedNode = checklistNode;

            Assert.Same(checklistNode.Tag, environment.Selected.Cast<object>().Single());
            // Titles come in checklist order, validate before log.
            Assert.Equal(new[] { "Validate input", "Log failures" }, Column(ListGrid(), "Title"));
        }
    }
}
