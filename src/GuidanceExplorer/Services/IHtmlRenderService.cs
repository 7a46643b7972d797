using System.IO;
using GuidanceExplorer.Model;

namespace GuidanceExplorer.Services
{
    /// <summary>Builds the HTML pages (UTF-8 streams) that the item editor shows.</summary>
    public interface IHtmlRenderService
    {
        Stream GetReadOnlyDocumentStream(GuidanceItemFileReference item);
        Stream GetEditableDocumentStream(GuidanceItemFileReference item);
        Stream GetReadOnlyTemplateStream(GuidanceItemFileReference item);
        Stream GetReadOnlyExampleStream(GuidanceItemFileReference item);

        /// <summary>Well-formed markup: lower-case names, attribute values in double quotes.</summary>
        string CleanHTML(string html);
    }
}
