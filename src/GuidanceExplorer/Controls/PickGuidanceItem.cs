/*
 * Shows a multi-select list of guidance items with OK and Cancel buttons. Setting ModelService
 * fills the list from the model's items, and a button sets the DialogResult of the form that holds
 * the control, which closes a form shown as a dialog. GuidanceItems then reads what the user
 * selected.
 */
using System.Linq;
using System.Windows.Forms;
using GuidanceExplorer.Model;
using GuidanceExplorer.Services;

namespace GuidanceExplorer.Controls
{
    /// <summary>Lets the user choose guidance items; OK and Cancel close the form that holds it.</summary>
    public class PickGuidanceItem : UserControl
    {
        private readonly ListBox _items = new ListBox();

        public PickGuidanceItem()
        {
            _items.Dock = DockStyle.Fill;
            _items.IntegralHeight = false;
            // MultiExtended lets the user select several items with Shift and Ctrl, and
            // GuidanceItems returns all of them.
            _items.SelectionMode = SelectionMode.MultiExtended;
            _items.DisplayMember = "Title";

            // Right-to-left flow puts Cancel, added first, at the right edge and OK to its left.
            FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, Height = 34 };
            Button cancel = new Button { Text = "Cancel" };
            cancel.Click += delegate { CloseForm(DialogResult.Cancel); };
            Button ok = new Button { Text = "OK" };
            ok.Click += delegate { CloseForm(DialogResult.OK); };
            buttons.Controls.Add(cancel);
            buttons.Controls.Add(ok);

            // The fill list is added before the bottom panel, so the panel docks first and the
            // list fills the space left above it.
            Controls.Add(_items);
            Controls.Add(buttons);
        }

        /// <summary>Lists every item of the model's guidance.</summary>
        public IModelStorageService ModelService
        {
            set
            {
                // Clearing first means a new model replaces the list instead of adding to it.
                _items.Items.Clear();
                foreach (GuidanceItem item in value.Guidance.Items.Values)
                {
                    _items.Items.Add(item);
                }
            }
        }

        /// <summary>The chosen items.</summary>
        public GuidanceItem[] GuidanceItems
        {
            // An empty array when nothing is selected.
            get { return _items.SelectedItems.Cast<GuidanceItem>().ToArray(); }
        }

        private void CloseForm(DialogResult result)
        {
            Form form = FindForm();
            // When the control is not on any form, the button does nothing.
            if (form != null)
            {
                form.DialogResult = result;
            }
        }
    }
}
