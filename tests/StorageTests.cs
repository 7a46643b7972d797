/*
 * Checks how AddinModelStorageService reads the Libraries folder into a Guidance model, and how
 * that model and a Checklist answer lookups. The first test walks one loaded library end to end:
 * item order, field lookup, content, style and image paths, shared guidance types and its single
 * checklist. The others cover a folder that does not exist, lookup by id, and a checklist built in
 * memory.
 */
using System.IO;
using System.Linq;
using GuidanceExplorer.Model;
using GuidanceExplorerAddIn.Services.Implementations;
using Xunit;

namespace GuidanceExplorerAddIn.Tests
{
    public class StorageTests : WindowTest
    {
        [Fact]
        public void ReadsItemsTypesAndChecklistsOfTheLibraryFiles()
        {
            Guidance guidance = LoadLibrary().Guidance;

            // Assert.Equal compares sequences in order, so the keys must come back in exactly this
            // order, not merely as this set.
            Assert.Equal(new[] { "validate", "encode", "log", "limit" }, guidance.Items.Keys);
            GuidanceItemFileReference item = (GuidanceItemFileReference)guidance.Items["validate"];
            Assert.Equal("Validate input", item.Title);
            // The indexer also answers the title field under its lowercase name, while "id" gives
            // null even though the item has an id.
            Assert.Equal("Validate input", item["title"]);
            Assert.Equal("Input", item["Category"]);
            Assert.Null(item["id"]);
            Assert.Contains("|image|flow.png", item.Content);
            Assert.Equal(Path.Combine(LibraryFolder, "styles", "guidance.css"), item.CSSFile);
            Assert.Equal(Path.Combine(LibraryFolder, "images", "flow.png"), item.ImagesMapping["flow.png"]);
            Assert.Equal("<h1>Title</h1><h2>What to do</h2>", item.GuidanceType.Template);
            // Two items of the same type share one GuidanceType instance, not equal copies.
            Assert.Same(item.GuidanceType, guidance.Items["limit"].GuidanceType);
            Assert.Null(guidance.Items["log"].GuidanceType.Template);

            Checklist checklist = guidance.Checklists.Single();
            Assert.Equal("Release review", checklist.Name);
            Assert.Equal(new[] { guidance.Items["validate"], guidance.Items["log"] }, checklist);
            Assert.True(checklist.IsChecked("validate"));
            Assert.False(checklist.IsChecked("log"));
            Assert.Equal("Reviewed", checklist.GetItemNotes("validate"));
            // An id the checklist does not hold gives an empty note, not null.
            Assert.Equal("", checklist.GetItemNotes("missing"));
        }

        [Fact]
        public void AMissingFolderGivesEmptyGuidance()
        {
            Guidance guidance = new AddinModelStorageService(Path.Combine(LibraryFolder, "none")).Guidance;

            // A missing folder is not an error: both the items and the checklists come back empty.
            Assert.Empty(guidance);
            Assert.Empty(guidance.Checklists);
        }

        [Fact]
        public void ItemsAreFoundByIdAndResolvedToTheirFileReference()
        {
            AddinModelStorageService storage = LoadLibrary();
            GuidanceItem loaded = storage.Guidance.Items["encode"];

            Assert.Same(loaded, storage.FindItemById("encode"));
            Assert.Null(storage.FindItemById("unknown"));
            Assert.Null(storage.Guidance.Items.FindItemById("unknown"));
            // A plain GuidanceItem is resolved through its id to the loaded file reference.
            Assert.Same(loaded, storage.Guidance.GetGuidanceItemFileReference(new GuidanceItem { Id = "encode" }));
            Assert.Null(storage.Guidance.GetGuidanceItemFileReference(new GuidanceItem { Id = "unknown" }));
            GuidanceItemFileReference other = new GuidanceItemFileReference { Id = "encode" };
            // An item that already is a file reference is returned as given, even when it was
            // never loaded.
            Assert.Same(other, storage.Guidance.GetGuidanceItemFileReference(other));
        }

        [Fact]
        public void AChecklistKeepsAChecksAndANotePerItem()
        {
            Checklist checklist = new Checklist("New");

            Assert.False(checklist.IsChecked("a"));
            Assert.Equal("", checklist.GetItemNotes("a"));
            checklist.SetCheck("a", true);
            checklist.SetItemNotes("a", "done");
            // Unchecking keeps the note, so checks and notes are stored apart for each item.
            checklist.SetCheck("a", false);
            Assert.False(checklist.IsChecked("a"));
            Assert.Equal("done", checklist.GetItemNotes("a"));
            Assert.False(checklist.IsChecked("b"));
            // A new checklist starts with Checked, Title and Note in Position order, with Title
            // read-only and Note editable.
            Assert.Equal(new[] { "Checked", "Title", "Note" }, checklist.Columns.Values.OrderBy(c => c.Position).Select(c => c.Source));
            Assert.Equal(FieldType.Boolean, checklist.Columns["Checked"].Field.Type);
            Assert.False(checklist.Columns["Title"].Editable);
            Assert.True(checklist.Columns["Note"].Editable);
        }
    }
}
