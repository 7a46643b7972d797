/*
 * Exercises the item editor and its helpers against the library that LoadLibrary reads: how
 * HtmlEditControl switches tabs and toolbar, how it treats links and image URLs, the pages
 * HtmlRenderService builds for read-only, editable, template and example views, HTML cleaning, and
 * the CreateTable, SpellingCheckerDialog and PickGuidanceItem dialogs. xUnit builds a new instance
 * for each test, so the fields give every test a freshly loaded Guidance and render service. Tests
 * that give a control a model service load their own storage for it. Handlers such as
 * webBrowser_Navigating are invoked by name through Call.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using GuidanceExplorer.Controls;
using GuidanceExplorer.Model;
using GuidanceExplorer.Services;
using GuidanceExplorer.Views;
using GuidanceExplorerAddIn.Views;
using Xunit;

namespace GuidanceExplorerAddIn.Tests
{
    public class EditorTests : WindowTest
    {
        private readonly HtmlRenderService render = new HtmlRenderService();
        private readonly Guidance guidance = LoadLibrary().Guidance;

        /// <summary>
        /// The cast holds for loaded items, since the storage service creates each item as a
        /// GuidanceItemFileReference.
        /// </summary>
        private GuidanceItemFileReference Item(string id)
        {
            return (GuidanceItemFileReference)guidance.Items[id];
        }

        private static string Read(Stream stream)
        {
            return new StreamReader(stream, Encoding.UTF8).ReadToEnd();
        }

        /// <summary>
        /// Looks only at direct children. Single throws when no control, or more than one, has the
        /// text, so this also checks that the caption is unique.
        /// </summary>
        private static T Button<T>(Control parent, string text) where T : Control
        {
            return parent.Controls.OfType<T>().Single(c => c.Text == text);
        }

        [Fact]
        public void ReadOnlyShowsTheEditorTabAloneAndEditableBringsBackTheRest()
        {
            HtmlEditControl editor = new HtmlEditControl { HtmlRenderService = render, ModelService = LoadLibrary() };
            Form form = new Form();
            form.Controls.Add(editor);
            form.Show();
            TabControl tabs = Find<TabControl>(editor);
            ToolStrip toolStrip = Find<ToolStrip>(editor);

            // Read-only is expected to leave only the Editor tab and hide the toolbar.
            editor.Initialize(Item("validate"), ReadProtection.ReadOnly);
            Assert.Equal(new[] { "Editor" }, tabs.TabPages.Cast<TabPage>().Select(p => p.Text));
            Assert.False(toolStrip.Visible);

            // Changing ReadProtection alone, without a new Initialize, must restore the Source,
            // Tests and Example tabs and show the toolbar, which is still expected to be disabled.
            editor.ReadProtection = ReadProtection.NoProtection;
            Assert.Equal(new[] { "Editor", "Source", "Tests", "Example" }, tabs.TabPages.Cast<TabPage>().Select(p => p.Text));
            Assert.True(toolStrip.Visible);
            Assert.False(toolStrip.Enabled);
        }

        [Fact]
        public void WebLinksAreCancelledSoTheEditedDocumentStays()
        {
            HtmlEditControl editor = new HtmlEditControl();
            foreach (string url in new[] { "http://example.com/a", "https://example.com/a" })
            {
                WebBrowserNavigatingEventArgs navigating = new WebBrowserNavigatingEventArgs(new System.Uri(url), "");
                Call(editor, "webBrowser_Navigating", Find<WebBrowser>(editor), navigating);
                // The URL is passed as the assertion message, so a failure names which scheme was
                // not cancelled.
                Assert.True(navigating.Cancel, url);
            }
        }

        [Fact]
        public void EachLocalImageUrlBecomesAPath()
        {
            Assert.Equal("<p><img src=\"tmp/a.png\"><img src=\"tmp/b.png\"></p>",
                Call(new HtmlEditControl(), "FindLocalImages", "<p><img src=\"file:///tmp/a.png\"><img src=\"file:///tmp/b.png\"></p>"));
        }

        [Fact]
        public void TheReadOnlyPageShowsTheImagesAndTheStylesheet()
        {
            GuidanceItemFileReference item = Item("validate");
            string page = Read(render.GetReadOnlyDocumentStream(item));

            // The image path comes from ImagesMapping, which the storage service builds from the
            // library file's folder; no |image| marker may remain in the page.
            Assert.Contains("<img src=\"" + item.ImagesMapping["flow.png"] + "\">", page);
            Assert.DoesNotContain("|image|", page);
            Assert.Contains("<link rel=\"stylesheet\" type=\"text/css\" href=\"" + item.CSSFile + "\">", page);
            // The read-only page must carry neither the editing script nor contenteditable.
            Assert.DoesNotContain("<script", page);
            Assert.DoesNotContain("contenteditable", page);
        }

        [Fact]
        public void TheEditablePageHasTheEditorsScript()
        {
            string page = Read(render.GetEditableDocumentStream(Item("validate")));

            Assert.StartsWith("<html><head><meta http-equiv=\"X-UA-Compatible\" content=\"IE=edge\">", page);
            Assert.Contains("<body contenteditable=\"true\"><h1>Validate input</h1><img src=", page);
            // Each editing command is expected as a script function with exactly these parameter
            // names, so renaming one in the page fails this test.
            foreach (string function in new[] { "insertCode()", "setHeading(level)", "setNormal()", "insertTable(rows, cols)", "getHref()",
                "insertLink(href, text)", "showError(word)", "replaceText(error, replacement)" })
            {
                Assert.Contains("function " + function, page);
            }
            Assert.Contains("window.external.HandleEvent(", page);
        }

        [Fact]
        public void TheTemplateAndExamplePagesShowTheItemsType()
        {
            // Template and example come from the item's type: validate's type has a template,
            // limit's type has an example, log's type has no template, and an item with no type at
            // all still gives an empty body rather than failing.
            Assert.Contains("<body><h1>Title</h1><h2>What to do</h2></body>", Read(render.GetReadOnlyTemplateStream(Item("validate"))));
            Assert.Contains("<body><h1>Validate input</h1></body>", Read(render.GetReadOnlyExampleStream(Item("limit"))));
            Assert.Contains("<body></body>", Read(render.GetReadOnlyTemplateStream(Item("log"))));
            Assert.Contains("<body></body>", Read(render.GetReadOnlyExampleStream(new GuidanceItemFileReference())));
        }

        [Fact]
        public void CleanHtmlLowersNamesAndQuotesValues()
        {
            // Tag and attribute names are expected in lower case and every value in double quotes,
            // whether it was single-quoted or bare; the space inside 'a b.png' is kept.
            Assert.Equal("<p class=\"note\">Text <img src=\"a b.png\" alt=\"x\"></p>", render.CleanHTML("<P CLASS=note>Text <IMG SRC='a b.png' ALT=x></P>"));
        }

        [Fact]
        public void CreateTableGivesTheChosenRowsAndColumns()
        {
            CreateTable dialog = new CreateTable();
            NumericUpDown[] boxes = dialog.Controls.OfType<NumericUpDown>().ToArray();
            // Relies on the first NumericUpDown being rows and the second columns, in the order of
            // the dialog's Controls.
            boxes[0].Value = 3;
            boxes[1].Value = 5;

            Assert.Equal(3, dialog.Rows);
            Assert.Equal(5, dialog.Cols);
        }

        [Fact]
        public void TheSpellingDialogReplacesOrIgnoresEachWordThenCloses()
        {
            Dictionary<string, List<string>> suggestions = new Dictionary<string, List<string>>
            {
                { "teh", new List<string> { "the", "ten" } },
                { "wrold", new List<string> { "world" } },
                { "qzx", new List<string>() }
            };
            // qzx has no suggestions, so once it becomes the current word the Replace button is
            // expected to be disabled.
            SpellingCheckerDialog dialog = new SpellingCheckerDialog(suggestions, suggestions.Keys.ToList());
            List<string> events = new List<string>();
            dialog.ReplaceError += (s, e) => events.Add("replace " + e.Error + " " + e.Replace);
            dialog.NextSpellingError += (s, e) => events.Add("next " + e.Error);
            dialog.Show();

            Button<Button>(dialog, "Replace").PerformClick();
            Button<Button>(dialog, "Ignore").PerformClick();
            Assert.False(Button<Button>(dialog, "Replace").Enabled);
            Button<Button>(dialog, "Ignore").PerformClick();

            // Replace is expected to use the first suggestion, "the"; after the last word the
            // dialog must hide itself.
            Assert.Equal(new[] { "replace teh the", "next wrold", "next qzx" }, events);
            Assert.False(dialog.Visible);
        }

        [Fact]
        public void PickGuidanceItemListsEveryItemAndReturnsTheChosenOnes()
        {
            PickGuidanceItem picker = new PickGuidanceItem { ModelService = LoadLibrary() };
            Form form = new Form();
            form.Controls.Add(picker);
            form.Show();
            ListBox list = Find<ListBox>(picker);

            // Items are expected in the order they were loaded from the library.
            Assert.Equal(new[] { "Validate input", "Encode output", "Log failures", "Limit size" }, list.Items.Cast<GuidanceItem>().Select(i => i.Title));
            list.SetSelected(1, true);
            list.SetSelected(3, true);
            // Multi-selection is expected, and GuidanceItems returns the selected items in list
            // order.
            Assert.Equal(new[] { "encode", "limit" }, picker.GuidanceItems.Select(i => i.Id));
            // OK sits in a FlowLayoutPanel, not directly in the picker, and clicking it sets the
            // DialogResult of the hosting form.
            Find<FlowLayoutPanel>(picker).Controls.OfType<Button>().Single(b => b.Text == "OK").PerformClick();
            Assert.Equal(DialogResult.OK, form.DialogResult);
        }
    }
}
