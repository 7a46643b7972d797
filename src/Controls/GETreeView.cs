using System.IO;
using System.Windows.Forms;
using GuidanceExplorer;
using GuidanceExplorer.Model;
using GuidanceExplorer.Services;
using GuidanceExplorerAddIn.Services.Implementations;
using GuidanceExplorerAddIn.Windows;

namespace GuidanceExplorerAddIn.Controls
{
    /// <summary>
    /// The guidance tree of the tool window: a root node for all items and a child node per
    /// checklist, over the library files in the Libraries folder beside the add-in's assembly.
    /// A selected node goes to the window's selection and its items to the list window.
    /// </summary>
    public class GETreeView : TreeView
    {
        private readonly GEWindow _window;
        private readonly GEController _controller;

        public GETreeView(GEWindow window)
        {
            _window = window;
            string folder = Path.Combine(Path.GetDirectoryName(typeof(GETreeView).Assembly.Location), "Libraries");
            _controller = new GEController(new AddinModelStorageService(folder), new HtmlRenderService());

            Guidance guidance = _controller.ModelService.Guidance;
            TreeNode root = Nodes.Add("Guidance");
            root.Tag = guidance;
            foreach (Checklist checklist in guidance.Checklists)
            {
                root.Nodes.Add(checklist.Name).Tag = checklist;
            }
            root.Expand();
        }

        protected override void OnAfterSelect(TreeViewEventArgs e)
        {
            base.OnAfterSelect(e);
            _window.OnSelectionChange(new object[] { e.Node.Tag });
            _controller.ShowItems(e.Node);
        }
    }
}
