/*
 * Builds one Guidance from a folder of XML library files, all at construction: files are read in
 * sorted path order, each file's types and items are added at once, and its checklist elements are
 * set aside. Types are shared by name through one dictionary, so every type element and item
 * naming the same type, in any file, ends on one GuidanceType object. Checklists are built only
 * after all files are read, so each entry is resolved by FindItemById against the full item set.
 * After the constructor returns, this class writes nothing more to Guidance.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using GuidanceExplorer.Model;

namespace GuidanceExplorerAddIn.Services.Implementations
{
    /// <summary>
    /// Reads the guidance from every library file (*.xml) in a folder: the item types with their
    /// template and example, the items with their fields, content, stylesheet and images, and the
    /// checklists. Paths in a library file are relative to that file. A missing folder gives empty
    /// guidance.
    /// </summary>
    public class AddinModelStorageService : IAddinModelStorageService
    {
        /// <summary>
        /// One GuidanceType per name across all files. Type elements and item type attributes both
        /// go through FindType, so an item may name a type before its type element is read, or with
        /// none at all.
        /// </summary>
        private readonly Dictionary<string, GuidanceType> _types = new Dictionary<string, GuidanceType>();
        /// <summary>
        /// Held until every file is read, then resolved in the order the files were read.
        /// </summary>
        private readonly List<XElement> _checklists = new List<XElement>();

        public AddinModelStorageService(string folder)
        {
            Guidance = new Guidance();
            // When the folder is missing, no file is read, _checklists stays empty and Guidance
            // keeps its empty collections.
            if (Directory.Exists(folder))
            {
                // Sorting makes the read order independent of the order in which the file system
                // lists the files.
                foreach (string file in Directory.GetFiles(folder, "*.xml").OrderBy(f => f))
                {
                    ReadLibrary(file);
                }
            }
            // Checklists are read last, so that they may name items of any library file.
            foreach (XElement element in _checklists)
            {
                ReadChecklist(element);
            }
        }

        public Guidance Guidance { get; private set; }

        public GuidanceItem FindItemById(string id)
        {
            return Guidance.Items.FindItemById(id);
        }

        private void ReadLibrary(string file)
        {
            // The full folder path is the base for css and image paths, so they resolve against
            // the library file and not the working directory: folder /lib and css "style.css" give
            // /lib/style.css. Path.Combine returns an already rooted second path unchanged.
            string folder = Path.GetDirectoryName(Path.GetFullPath(file));
            XElement library = XDocument.Load(file).Root;
            // A library without a css attribute gives null here, so its items keep no CSSFile.
            string css = (string)library.Attribute("css");

            foreach (XElement type in library.Elements("type"))
            {
                // When several type elements share a name, each overwrites the template and
                // example of the same object, so the last one read wins; a missing element gives
                // null.
                GuidanceType guidanceType = FindType((string)type.Attribute("name"));
                guidanceType.Template = (string)type.Element("template");
                guidanceType.Example = (string)type.Element("example");
            }

            foreach (XElement element in library.Elements("item"))
            {
                GuidanceItemFileReference item = new GuidanceItemFileReference();
                item.Id = (string)element.Attribute("id");
                item.GuidanceType = FindType((string)element.Attribute("type"));
                item.Content = (string)element.Element("content");
                if (css != null)
                {
                    item.CSSFile = Path.Combine(folder, css);
                }
                // Every other attribute becomes a field under its local name: an attribute x="1"
                // sets item["x"] to "1".
                foreach (XAttribute field in element.Attributes().Where(a => a.Name != "id" && a.Name != "type"))
                {
                    item[field.Name.LocalName] = field.Value;
                }
                foreach (XElement image in element.Elements("image"))
                {
                    // Keyed by the key attribute; a repeated key overwrites the earlier path.
                    // Path.Combine throws ArgumentNullException when the file attribute is
                    // missing.
                    item.ImagesMapping[(string)image.Attribute("key")] = Path.Combine(folder, (string)image.Attribute("file"));
                }
                Guidance.Items[item.Id] = item;
            }

            // Not read now, since entries may name items from files that have not been read yet.
            _checklists.AddRange(library.Elements("checklist"));
        }

        /// <summary>Entries that name no loaded item are left out.</summary>
        private void ReadChecklist(XElement element)
        {
            // The checklist is added even when none of its entries matches a loaded item.
            Checklist checklist = new Checklist((string)element.Attribute("name"));
            foreach (XElement entry in element.Elements("entry"))
            {
                GuidanceItem item = FindItemById((string)entry.Attribute("id"));
                if (item != null)
                {
                    checklist.Items[item.Id] = item;
                    // A missing checked attribute casts to null and becomes false; XML booleans
                    // accept "true", "false", "1" and "0". A missing note becomes an empty string.
                    checklist.SetCheck(item.Id, (bool?)entry.Attribute("checked") ?? false);
                    checklist.SetItemNotes(item.Id, (string)entry.Attribute("note") ?? string.Empty);
                }
            }
            Guidance.Checklists.Add(checklist);
        }

        /// <summary>
        /// A null name gives a null type, so an item without a type attribute has no GuidanceType.
        /// Names are compared exactly, so "Rule" and "rule" make two types.
        /// </summary>
        private GuidanceType FindType(string name)
        {
            GuidanceType type;
            if (name == null)
            {
                return null;
            }
            if (!_types.TryGetValue(name, out type))
            {
                type = GuidanceType.New(name);
                _types.Add(name, type);
            }
            return type;
        }
    }
}
