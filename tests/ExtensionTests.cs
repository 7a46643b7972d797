/*
 * Checks two extension helpers: FindNodeByPath on a TreeView and on a TreeNode, and the one- and
 * two-type GetService forms on IServiceProvider, using a dictionary-backed provider.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using GuidanceExplorerAddIn.Controls;
using Microsoft.VisualStudio.Shell.Interop;
using Xunit;

namespace GuidanceExplorerAddIn.Tests
{
    public class ExtensionTests
    {
        /// <summary>
        /// Returns the object stored under the exact requested type, or null when that type has no
        /// entry.
        /// </summary>
        private class Provider : Dictionary<Type, object>, IServiceProvider
        {
            public object GetService(Type serviceType)
            {
                object service;
                return TryGetValue(serviceType, out service) ? service : null;
            }
        }

        private class Tracker : IVsTrackSelectionEx
        {
            public void OnSelectChange(Microsoft.VisualStudio.Shell.SelectionContainer container)
            {
            }
        }

        [Fact]
        public void FindNodeByPathFindsTheExactPathOnly()
        {
            TreeView tree = new TreeView();
            TreeNode root = tree.Nodes.Add("root");
            // The sibling names "ab" and "abc" show that each path segment must match a whole node
            // name, not a prefix.
            root.Nodes.Add("ab").Nodes.Add("x");
            TreeNode target = root.Nodes.Add("abc").Nodes.Add("d");
            tree.Nodes.Add("other");

            Assert.Same(target, tree.FindNodeByPath(@"root\abc\d"));
            // Called on a node, the path still starts with that node's own name.
            Assert.Same(target, root.FindNodeByPath(@"root\abc\d"));
            Assert.Same(tree.Nodes[1], tree.FindNodeByPath("other"));
            Assert.Null(tree.FindNodeByPath(@"root\abc\x"));
            Assert.Null(root.FindNodeByPath(@"root\ab\d"));
            Assert.Null(new TreeView().FindNodeByPath("root"));
        }

        [Fact]
        public void GetServiceLooksUpUnderTAndCastsToK()
        {
            Tracker tracker = new Tracker();
            // The same tracker is stored under both the interface and the service key, and a
            // string under typeof(string), so a lookup can find an object of the wrong type.
            Provider provider = new Provider { { typeof(IVsTrackSelectionEx), tracker }, { typeof(SVsTrackSelectionEx), tracker }, { typeof(string), "text" } };

            Assert.Same(tracker, provider.GetService<IVsTrackSelectionEx>());
            Assert.Null(provider.GetService<IServiceProvider>());
            // The two-type form looks up under the first type and casts to the second; "text" is
            // no IVsTrackSelectionEx, so it gives null instead of throwing.
            Assert.Same(tracker, provider.GetService<SVsTrackSelectionEx, IVsTrackSelectionEx>());
            Assert.Null(provider.GetService<string, IVsTrackSelectionEx>());
            Assert.Null(new Provider().GetService<SVsTrackSelectionEx, IVsTrackSelectionEx>());
        }
    }
}
