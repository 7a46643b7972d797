/*
 * Drives the windows that show guidance. ShowItems keeps a single list window, builds it on first
 * use or after it has been closed, and points its grid at the chosen tree node.
 * GuidanceItemOpened, wired to the grid's event, opens each requested item in a new form that
 * holds an HTML editor. The model service and the render service given to the constructor are
 * handed to the grid and to every editor, and each editor also gets this controller.
 */
using System.Drawing;
using System.Windows.Forms;
using GuidanceExplorer.Model;
using GuidanceExplorer.Services;
using GuidanceExplorer.Views;
using GuidanceExplorerAddIn.Controls;
using GuidanceExplorerAddIn.Services;
using GuidanceExplorerAddIn.Views;

namespace GuidanceExplorer
{
    /// <summary>
    /// Shows what the tree selects: a node's items in the list window, and each item that is
    /// opened in an editor window of its own.
    /// </summary>
    public class GEController
    {
        private readonly IHtmlRenderService _htmlRenderService;
        private Form _listWindow;
        private GEGridView _gridView;

        public GEController(IAddinModelStorageService modelService, IHtmlRenderService htmlRenderService)
        {
            ModelService = modelService;
            _htmlRenderService = htmlRenderService;
        }

        public IAddinModelStorageService ModelService { get; private set; }

        /// <summary>Shows the node's container (all guidance or a checklist) in the list window.</summary>
        public void ShowItems(TreeNode node)
        {
            // Closing a form shown with Show disposes it, so a closed window is rebuilt with a new
            // grid; otherwise the same window and grid are reused and only retargeted.
            if (_listWindow == null || _listWindow.IsDisposed)
            {
                StatusStrip statusStrip = new StatusStrip();
                ToolStripStatusLabel statusLabel = new ToolStripStatusLabel();
                statusStrip.Items.Add(statusLabel);

                _gridView = new GEGridView();
                _gridView.Dock = DockStyle.Fill;
                _gridView.ModelService = ModelService;
                _gridView.StatusLabel = statusLabel;
                // The handler is subscribed once per grid, so reusing the window does not add it
                // again.
                _gridView.GuidanceItemOpened += GuidanceItemOpened;

                _listWindow = new Form();
                _listWindow.Size = new Size(640, 400);
                // The grid is added before the status strip, so the strip docks at the bottom and
                // the grid fills the rest.
                _listWindow.Controls.Add(_gridView);
                _listWindow.Controls.Add(statusStrip);
            }

            _listWindow.Text = node.Text;
            _gridView.ParentNode = node;
            // A checklist node gets the checklist view with its check, title and note columns. Any
            // other tag, such as the root's Guidance, must be an IGuidanceItemContainer, or the
            // cast throws.
            Checklist checklist = node.Tag as Checklist;
            if (checklist != null)
            {
                _gridView.ShowChecklist(checklist);
            }
            else
            {
                _gridView.ShowContents((IGuidanceItemContainer)node.Tag, null);
            }
            // Show runs on every selection, so a window that was hidden comes back.
            _listWindow.Show();
        }

        /// <summary>Opens each item in an editor window, editable or read-only as the event says.</summary>
        public void GuidanceItemOpened(object sender, GuidanceItemFileReferenceEventArgs e)
        {
            // Each item gets a new form, even if that item is already open in another one.
            foreach (GuidanceItemFileReference item in e.Items)
            {
                HtmlEditControl editor = new HtmlEditControl();
                editor.Dock = DockStyle.Fill;
                editor.ModelService = ModelService;
                editor.HtmlRenderService = _htmlRenderService;
                editor.Controller = this;

                Form form = new Form();
                form.Text = item.Title;
                form.Size = new Size(780, 480);
                form.Controls.Add(editor);
                // The read protection from the event decides whether this editor opens the item
                // editable or read-only.
                editor.Initialize(item, e.ReadProtection);
                form.Show();
            }
        }
    }
}
