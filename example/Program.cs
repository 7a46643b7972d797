// The start: Visual Studio's part and no more. It creates the tool window, gives it an environment
// that serves the selection tracker (a property grid, as the Properties window would show the
// selection), and shows the window beside that grid.
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using GuidanceExplorerAddIn.Windows;
using Microsoft.VisualStudio.Shell;
using Microsoft.VisualStudio.Shell.Interop;

namespace Example
{
    internal class Environment : IServiceProvider, IVsTrackSelectionEx
    {
        private readonly PropertyGrid properties;

        public Environment(PropertyGrid properties)
        {
            this.properties = properties;
        }

        public object GetService(Type serviceType)
        {
            return serviceType == typeof(SVsTrackSelectionEx) ? this : null;
        }

        public void OnSelectChange(SelectionContainer container)
        {
            properties.SelectedObjects = container.SelectedObjects.Cast<object>().ToArray();
        }
    }

    internal static class Program
    {
        [STAThread]
        private static void Main()
        {
            PropertyGrid properties = new PropertyGrid { Dock = DockStyle.Fill };
            GEWindow window = new GEWindow();
            window.Package = new Environment(properties);

            Control tree = (Control)window.Window;
            tree.Dock = DockStyle.Fill;
            SplitContainer split = new SplitContainer { Dock = DockStyle.Fill };
            split.Panel1.Controls.Add(tree);
            split.Panel2.Controls.Add(properties);

            Form form = new Form { Text = window.Caption, Size = new Size(700, 450) };
            form.Controls.Add(split);
            Application.Run(form);
        }
    }
}
