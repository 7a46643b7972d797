/*
 * Finds the node in a subtree whose FullPath equals a given path, searching depth-first and
 * returning null when nothing matches.
 */
using System;
using System.Windows.Forms;

namespace GuidanceExplorerAddIn.Controls
{
    public static class TreeNodeExtensions
    {
        public static TreeNode FindNodeByPath(this TreeNode node, string fullPath)
        {
            if (node.FullPath.Equals(fullPath))
            {
                return node;
            }

            // Descends only into nodes whose path prefixes the target, skipping branches that
            // cannot hold it.
            if (fullPath.StartsWith(node.FullPath))
            {
                foreach (TreeNode n in node.Nodes)
                {
                    var child = n.FindNodeByPath(fullPath);
                    if (child != null)
                        return child;
                }
            }

            return null;
        }
    }
}
