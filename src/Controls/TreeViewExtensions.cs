/*
 * Extends the tree view with a path lookup that searches each root node's subtree in order and
 * returns the first match, or null.
 */
using System.Windows.Forms;

namespace GuidanceExplorerAddIn.Controls
{
    public static class TreeViewExtensions
    {
        public static TreeNode FindNodeByPath(this TreeView treeView, string fullPath)
        {
            foreach (TreeNode root in treeView.Nodes)
            {
                var node = root.FindNodeByPath(fullPath);
                if(node != null)
                    return node;
            }

            return null;
        }
    }
}
