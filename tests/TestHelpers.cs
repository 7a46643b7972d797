/*
 * Base for window tests: it points at the Libraries folder beside the test assembly, finds forms
 * and controls the code under test opened, reads grid columns, calls non-public members by
 * reflection, and disposes every open form after each test.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using GuidanceExplorerAddIn.Controls;
using GuidanceExplorerAddIn.Services.Implementations;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace GuidanceExplorerAddIn.Tests
{
    /// <summary>Closes every window a test opened, and reaches the controls inside them.</summary>
    public abstract class WindowTest : IDisposable
    {
        public static readonly string LibraryFolder = Path.Combine(Path.GetDirectoryName(typeof(WindowTest).Assembly.Location), "Libraries");

        protected static AddinModelStorageService LoadLibrary()
        {
            return new AddinModelStorageService(LibraryFolder);
        }

        protected static IEnumerable<Form> OpenForms()
        {
            // Copied to an array so that Dispose can close forms without changing the collection
            // being enumerated.
            return Application.OpenForms.Cast<Form>().ToArray();
        }

        protected static T Find<T>(Control parent) where T : Control
        {
            foreach (Control child in parent.Controls)
            {
                // Depth first: a child is tested before its own descendants, and the first match
                // in Controls order wins; null when none.
                T found = child as T ?? Find<T>(child);
                if (found != null)
                    return found;
            }
            return null;
        }

        /// <summary>The grid of the list window that is open.</summary>
        protected static FilteredGridView ListGrid()
        {
            // Takes the grid from the last open form that has one; throws
            // InvalidOperationException when no form does.
            return OpenForms().Select(f => Find<FilteredGridView>(f)).Last(g => g != null);
        }

        /// <summary>Calls a protected member, as the control itself would on a user's action.</summary>
        protected static object Call(object target, string method, params object[] args)
        {
            // Looks the method up by name only, so an overloaded name throws
            // AmbiguousMatchException.
            return target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(target, args);
        }

        protected static List<string> Column(DataGridView grid, string name)
        {
            // Convert.ToString turns a null cell value into an empty string.
            return grid.Rows.Cast<DataGridViewRow>().Select(r => Convert.ToString(r.Cells[name].Value)).ToList();
        }

        public void Dispose()
        {
            foreach (Form form in OpenForms())
                form.Dispose();
        }
    }
}
