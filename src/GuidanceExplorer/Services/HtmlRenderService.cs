/*
 * Turns a file-referenced guidance item into a complete HTML page held in a UTF-8 MemoryStream.
 * The body is the item's content with image keys replaced by file paths, or its type's template or
 * example. Each page links the item's stylesheet. Only the editable document page gets the IE=edge
 * meta tag, a contenteditable body and the embedded editor script. CleanHTML separately reparses
 * markup with HtmlAgilityPack.
 */
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Web;
using GuidanceExplorer.Model;
using HtmlAgilityPack;

namespace GuidanceExplorer.Services
{
    public class HtmlRenderService : IHtmlRenderService
    {
        /// <summary>
        /// The functions that the editor invokes on the editable page, and the selection handler
        /// that reports the toolbar state to the editor's HandleEvent, in its parameter order.
        /// </summary>
        private const string EditorScript = @"
var savedRange = null;
function currentRange() { var s = window.getSelection(); return s.rangeCount > 0 ? s.getRangeAt(0) : null; }
function select(range) { var s = window.getSelection(); s.removeAllRanges(); s.addRange(range); }
function enabled(c) { try { return document.queryCommandEnabled(c); } catch (e) { return false; } }
function state(c) { try { return document.queryCommandState(c); } catch (e) { return false; } }
function currentBlock() {
  var r = currentRange(), n = r ? r.startContainer : null;
  while (n && n != document.body && (n.nodeType != 1 || window.getComputedStyle(n).display.indexOf('inline') == 0)) n = n.parentNode;
  return n && n.tagName ? n.tagName : 'BODY';
}
function notify() {
  window.external.HandleEvent(enabled('Cut'), enabled('Copy'), enabled('Paste'), enabled('Undo'), enabled('Redo'),
    state('Bold'), state('Italic'), state('Underline'), state('JustifyLeft'), state('JustifyCenter'), state('JustifyRight'),
    state('InsertOrderedList'), state('InsertUnorderedList'), enabled('InsertImage'), enabled('CreateLink'), currentBlock());
}
document.onselectionchange = notify;
function insertNode(node, range) {
  range = range || currentRange();
  if (!range) { document.body.appendChild(node); return; }
  range.deleteContents(); range.insertNode(node); range.setStartAfter(node); range.collapse(true); select(range);
}
function insertCode() {
  var r = currentRange(), pre = document.createElement('pre');
  if (r) pre.appendChild(r.extractContents());
  insertNode(pre, r);
}
function setHeading(level) { document.execCommand('FormatBlock', false, '<h' + level + '>'); }
function setNormal() { document.execCommand('FormatBlock', false, '<p>'); }
function insertTable(rows, cols) {
  var table = document.createElement('table');
  table.border = 1;
  for (var i = 0; i < rows; i++) { var tr = table.insertRow(-1); for (var j = 0; j < cols; j++) tr.insertCell(-1).innerHTML = '&nbsp;'; }
  insertNode(table);
}
function getHref() { var r = currentRange(); savedRange = r ? r.cloneRange() : null; }
function insertLink(href, text) {
  var a = document.createElement('a');
  a.href = href; a.appendChild(document.createTextNode(text));
  insertNode(a, savedRange); savedRange = null;
}
function textNodes() { var w = document.createTreeWalker(document.body, 4, null, false), list = []; while (w.nextNode()) list.push(w.currentNode); return list; }
function wordPattern(word, flags) { return new RegExp('\\b' + word.replace(/[.*+?^${}()|[\]\\]/g, '\\$&') + '\\b', flags); }
function showError(word) {
  var nodes = textNodes(), pattern = wordPattern(word, '');
  for (var i = 0; i < nodes.length; i++) {
    var m = pattern.exec(nodes[i].nodeValue);
    if (m) { var r = document.createRange(); r.setStart(nodes[i], m.index); r.setEnd(nodes[i], m.index + word.length); select(r); nodes[i].parentNode.scrollIntoView(); return; }
  }
}
function replaceText(error, replacement) {
  var nodes = textNodes(), pattern = wordPattern(error, 'g');
  for (var i = 0; i < nodes.length; i++) nodes[i].nodeValue = nodes[i].nodeValue.replace(pattern, replacement);
}
";

        public Stream GetReadOnlyDocumentStream(GuidanceItemFileReference item)
        {
            return Page(item, Content(item), false);
        }

        public Stream GetEditableDocumentStream(GuidanceItemFileReference item)
        {
            return Page(item, Content(item), true);
        }

        public Stream GetReadOnlyTemplateStream(GuidanceItemFileReference item)
        {
            // When the item has no guidance type, the body is null; StringBuilder.Append adds
            // nothing for null, so the page has only its head and an empty body.
            return Page(item, item.GuidanceType != null ? item.GuidanceType.Template : null, false);
        }

        public Stream GetReadOnlyExampleStream(GuidanceItemFileReference item)
        {
            return Page(item, item.GuidanceType != null ? item.GuidanceType.Example : null, false);
        }

        public string CleanHTML(string html)
        {
            HtmlDocument document = new HtmlDocument();
            // With original case off, tag and attribute names come out in lower case.
            document.OptionOutputOriginalCase = false;
            // Every attribute value is written in double quotes on output.
            document.GlobalAttributeValueQuote = AttributeValueQuote.DoubleQuote;
            document.LoadHtml(html);
            // The document node's outer HTML is the whole reparsed markup.
            return document.DocumentNode.OuterHtml;
        }

        /// <summary>The item's content with each |image|key turned into the image file's path.</summary>
        private static string Content(GuidanceItemFileReference item)
        {
            // Null content counts as empty, so Replace always has a string to work on.
            string content = item.Content ?? "";
            foreach (KeyValuePair<string, string> image in item.ImagesMapping)
            {
                // An ordinal, plain-text replace of every occurrence: with key logo mapped to
                // img/logo.png, each |image|logo becomes img/logo.png.
                content = content.Replace("|image|" + image.Key, image.Value);
            }
            return content;
        }

        /// <summary>A whole page with the item's stylesheet; an editable one has the editor's script.</summary>
        private static Stream Page(GuidanceItemFileReference item, string body, bool editable)
        {
            StringBuilder page = new StringBuilder("<html><head>");
            if (editable)
            {
                // The editor script uses window.getSelection and DOM ranges, which need the
                // browser control's newest document mode; this tag asks for it.
                page.Append("<meta http-equiv=\"X-UA-Compatible\" content=\"IE=edge\">");
            }
            page.Append("<meta http-equiv=\"Content-Type\" content=\"text/html; charset=utf-8\">");
            if (!string.IsNullOrEmpty(item.CSSFile))
            {
                // The path is attribute-encoded, so quotes or ampersands in it cannot end the href
                // value early.
                page.Append("<link rel=\"stylesheet\" type=\"text/css\" href=\"").Append(HttpUtility.HtmlAttributeEncode(item.CSSFile)).Append("\">");
            }
            if (editable)
            {
                // The script defines the functions the editor calls and reports each selection
                // change through window.external.HandleEvent.
                page.Append("<script type=\"text/javascript\">").Append(EditorScript).Append("</script>");
            }
            // The body is appended as raw HTML, not encoded.
            page.Append(editable ? "</head><body contenteditable=\"true\">" : "</head><body>").Append(body).Append("</body></html>");
            // The bytes are UTF-8 to match the charset meta tag, and the new stream starts at
            // position zero.
            return new MemoryStream(Encoding.UTF8.GetBytes(page.ToString()));
        }
    }
}
