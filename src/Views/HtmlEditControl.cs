/*
 * Hosts an HTML editor for one guidance item, built on a WebBrowser plus a Source text tab and two
 * read-only preview browsers. Initialize loads the item through the render service in read-only or
 * editable form. The control is the browser's scripting object, so script in the loaded page can
 * call its public members; HandleEvent uses this to push the selection state back to the toolbar.
 * Toolbar clicks either run browser editing commands or call script functions by name in the page.
 * GetHtml builds the markup to store: cleaned by the render service, with local image paths turned
 * into "|image|" placeholders. HtmlRenderService and ModelService must be set before Initialize,
 * because Initialize calls the render service at once.
 */
using System;
using System.Windows.Forms;
using System.IO;
using GuidanceExplorer;
using GuidanceExplorer.Model;
using GuidanceExplorer.Services;
using GuidanceExplorerAddIn.Services;
using System.Runtime.InteropServices;
using GuidanceExplorer.Views;
using System.Collections.Generic;
using Microsoft.Office.Interop.Word;
using GuidanceExplorer.Controls;

namespace GuidanceExplorerAddIn.Views
{
	[ComVisible(true)]
	public partial class HtmlEditControl : UserControl
	{
		/// <summary>
		/// Used to resolve "ruleid" and "ruledisplay" links and handed to the item picker.
		/// </summary>
		IAddinModelStorageService _modelService;
		/// <summary>
		/// Supplies the document streams for all three browsers and cleans the markup in GetHtml.
		/// </summary>
		IHtmlRenderService _htmlRenderService;
		/// <summary>
		/// Item being edited. Initialize sets it, and the ReadProtection setter, GetHtml and
		/// CSSPath all read it.
		/// </summary>
		GuidanceItemFileReference _guidanceItem = null;
        /// <summary>
        /// Baseline for HasChanged: the GetHtml result captured at the first DocumentCompleted.
        /// </summary>
        private string _oldHtml = null;
        
		/// <summary>
		/// Write-only. It must be set before Initialize or before ReadProtection reloads the
		/// editable stream.
		/// </summary>
		public IHtmlRenderService HtmlRenderService
		{
			set
			{
				_htmlRenderService = value;
			}
		}
		public IAddinModelStorageService ModelService
		{
			set 
			{
				_modelService = value;
			}
		}
        /// <summary>
        /// Read only by the "ruledisplay" branch of webBrowser_Navigating, which asks it to open
        /// another item.
        /// </summary>
        public GEController Controller { private get; set; }

		public HtmlEditControl()
		{
            InitializeComponent();
		}

		ReadProtection _readProtection;
		 
        public void Initialize(GuidanceItemFileReference guidanceItem, ReadProtection readProtection)
        {
            // Must be assigned before ReadProtection, because that setter may reload _guidanceItem
            // into the browser.
            _guidanceItem = guidanceItem;

            ReadProtection = readProtection;

            // This hands page script access to the control's public members, which is why the
            // class carries ComVisible(true).
            webBrowser.ObjectForScripting = this;
            webBrowser.Navigating += new WebBrowserNavigatingEventHandler(webBrowser_Navigating);

            webBrowser.IsWebBrowserContextMenuEnabled = false;
            exampleBrowser.IsWebBrowserContextMenuEnabled = false;
            templateBrowser.IsWebBrowserContextMenuEnabled = false;
            // The toolbar stays disabled until page script first calls HandleEvent.
            toolStrip.Enabled = false;

            // Any ReadProtection value other than these two throws, after the setter above has
            // already changed the tabs.
            if (readProtection == ReadProtection.ReadOnly)
                webBrowser.DocumentStream = _htmlRenderService.GetReadOnlyDocumentStream(guidanceItem);
            else if (readProtection == ReadProtection.NoProtection)
                webBrowser.DocumentStream = _htmlRenderService.GetEditableDocumentStream(guidanceItem);
            else
                throw new NotImplementedException();

            // The Tests and Example previews are always loaded read-only, whatever the protection
            // level.
            templateBrowser.DocumentStream = _htmlRenderService.GetReadOnlyTemplateStream(guidanceItem);
            exampleBrowser.DocumentStream = _htmlRenderService.GetReadOnlyExampleStream(guidanceItem);
        }

        public bool HasChanged
        {
            get
            {
                // Before the first DocumentCompleted, _oldHtml is null, so this reports a change.
                // After that it compares the output of GetHtml with the same output taken at load.
                return !(string.Compare(_oldHtml, GetHtml()) == 0);
            }
        }
        /// <summary>
        /// Runs on every navigation in the editor browser and chooses a branch by URL scheme;
        /// schemes it does not handle navigate normally.
        /// </summary>
        void webBrowser_Navigating(object sender, WebBrowserNavigatingEventArgs e)
        {
            GuidanceItem guidanceItem = null;

            // HTTP and HTTPS links are cancelled here and opened in a new window, so the edited
            // document is not replaced.
            if (e.Url.Scheme == Uri.UriSchemeHttp || e.Url.Scheme == Uri.UriSchemeHttps)
            {
                e.Cancel = true;
                WebBrowser wb = (WebBrowser)sender;
                wb.Navigate(e.Url, true);
            }
            else if (e.Url.Scheme == "ruleid")
            {
                // A "ruleid" link loads the target item read-only into this same editor browser.
                // If the lookup returns null, or the item is not a file reference, the navigation
                // is simply cancelled.
                e.Cancel = true;
                string idUri = e.Url.AbsolutePath;
                guidanceItem = _modelService.FindItemById(idUri);
                if (guidanceItem != null)
                {
                    GuidanceItemFileReference fileReference = guidanceItem as GuidanceItemFileReference;

                    if (fileReference != null)
                    {
                        webBrowser.DocumentStream = _htmlRenderService.GetReadOnlyDocumentStream(fileReference);
                    }
                }
            }
            else if(e.Url.Scheme == "ruledisplay")
            {
                // A "ruledisplay" link, such as those inserted by tsbInsertItemLink_Click, leaves
                // the editor in place and asks the Controller to open the item read-only.
                e.Cancel = true;
                string idUri = e.Url.AbsolutePath;
                guidanceItem = _modelService.Guidance.Items.FindItemById(idUri);

                GuidanceItemFileReference fileReference = _modelService.Guidance.GetGuidanceItemFileReference(guidanceItem);
                Controller.GuidanceItemOpened(this, new GuidanceItemFileReferenceEventArgs(new GuidanceItemFileReference[] { fileReference }, ReadProtection.ReadOnly));
            }
             else if (e.Url.Scheme == "file")
             {
                 
                 // A file URL whose extension matches one of five image types (case ignored) is
                 // cancelled, and the image is inserted as an img element. Any other file URL
                 // navigates normally.
                 string ext = Path.GetExtension(e.Url.AbsolutePath);
                 if (string.Compare(ext, ".bmp", true) == 0 || 
                     string.Compare(ext, ".gif", true) == 0 ||
                     string.Compare(ext, ".jpg", true) == 0 || 
                     string.Compare(ext, ".jpeg", true) == 0 ||
                     string.Compare(ext, ".png", true) == 0)
                 {
                     e.Cancel = true;
                     // URL-decoded, so "%20" becomes a space; recording the path lets GetHtml turn
                     // it into a placeholder.
                     string imagePath = System.Web.HttpUtility.UrlDecode(e.Url.AbsolutePath);
                     _newImages.Add(imagePath);

                     HtmlElement element = webBrowser.Document.CreateElement("img");
                     element.SetAttribute("src", imagePath);
                     // The new element is appended as a child of whichever element currently has
                     // focus, not placed at the caret.
                     webBrowser.Document.ActiveElement.AppendChild(element);
                 }
                 
             }
        }

        /// <summary>
        /// Local image file paths added while editing; GetHtml replaces each one with "|image|"
        /// plus its file name. Entries come from image navigation, Insert Image and
        /// FindLocalImages, and only FindLocalImages skips paths already present.
        /// </summary>
        private List<string> _newImages = new List<string>();

        /// <summary>
        /// ReadOnly strips the control down to the Editor tab with no toolbar. Any other value
        /// restores the three tabs and reloads the editable stream, but only when exactly one tab
        /// is left. On a new control that still has all four tabs, setting NoProtection changes
        /// nothing here.
        /// </summary>
        public ReadProtection ReadProtection
		{
			get
			{
				return _readProtection;
			}
			set
			{
				_readProtection = value;

				if (_readProtection == ReadProtection.ReadOnly)
				{
					// Selecting Editor first ensures the tab that remains is the selected one.
					tabControl.SelectedIndex = 0;
					tabControl.TabPages.Remove(tabHTMLPage);
					tabControl.TabPages.Remove(tabTemplatePage);
					tabControl.TabPages.Remove(tabExamplePage);
					toolStrip.Visible = false;
				}
				else
				{
					if (tabControl.TabPages.Count == 1)
					{
						tabControl.TabPages.Add(tabHTMLPage);
						tabControl.TabPages.Add(tabTemplatePage);
						tabControl.TabPages.Add(tabExamplePage);
						toolStrip.Visible = true;
						webBrowser.DocumentStream = _htmlRenderService.GetEditableDocumentStream(_guidanceItem);
					}
				}
			}
		}

        /// <summary>
        /// Returns "" while the document has no body. Otherwise it takes the Source text when that
        /// tab is selected, else the browser body, then cleans it, normalizes image src values and
        /// swaps image paths for placeholders.
        /// </summary>
        public string GetHtml()
        {
            string retHtml ="";

            if (webBrowser.Document.Body != null)
            {
                // Index 1 is the Source tab only while all four tabs are present; in ReadOnly mode
                // index 0 is the only tab.
                if(tabControl.SelectedIndex==1)
                {
                    retHtml = textBox.Text;
                }
                else
                {
                    retHtml = webBrowser.Document.Body.InnerHtml;
                }

                retHtml = _htmlRenderService.CleanHTML(retHtml);

                retHtml = FindLocalImages(retHtml);

                // Plain text replacement, e.g. with "C:\pics\a.png" in _newImages, every
                // occurrence of that string becomes "|image|a.png".
                foreach (string newImage in _newImages)
                {
                    retHtml = retHtml.Replace(newImage, "|image|" + Path.GetFileName(newImage));
                }

                // Paths already known to the item (mapping values) are turned back into their keys
                // in the same placeholder form.
                foreach (KeyValuePair<string,string> kv in _guidanceItem.ImagesMapping)
                {
                    retHtml = retHtml.Replace(kv.Value, "|image|" + kv.Key);
                }
            }
            return retHtml;
        }

         


        /// <summary>
        /// For each "&lt;img", case ignored, the first src="..." found after it is taken and its
        /// file URL prefix removed. Every occurrence of the original src text in the whole string
        /// is then replaced by the bare path. Paths of existing files that are not yet listed are
        /// added to _newImages.
        /// </summary>
        private string FindLocalImages(string retHtml)
        {
            string imgTag = @"<img";
            string srcTag = "src=\"";

            int imgIndex = retHtml.ToLower().IndexOf(imgTag);

            while (imgIndex != -1)
            {
                // The search is not bounded by the tag's end, so an img without a double-quoted
                // src takes the src of a later element.
                int srcIndex = retHtml.ToLower().IndexOf(srcTag, imgIndex);
                if (srcIndex == -1)
                    break;
                int quoteIndex = retHtml.IndexOf("\"", srcIndex + srcTag.Length);
                if (quoteIndex == -1)
                    break;

                if (srcIndex < quoteIndex)
                {
                    string src = retHtml.Substring(srcIndex + srcTag.Length, quoteIndex - srcIndex - srcTag.Length);

                    if (src.Length > 0)
                    {
                        // Converting to local path
                        string path = src;
                        path = path.Replace("file:///", "");
                        path = path.Replace("file:\\\\", "");
                        path = path.Replace("file://", "");
                        path = path.Replace("FILE:///", "");
                        path = path.Replace("FILE:\\\\", "");
                        path = path.Replace("FILE://", "");

                        retHtml = retHtml.Replace(src, path);

                        if (!_newImages.Contains(path))
                        {
                            try
                            {
                                // Any exception from the existence check is swallowed, and that
                                // path is simply not recorded.
                                if (File.Exists(path))
                                {
                                    _newImages.Add(path);
                                }
                            }
                            catch { }

                           
                        }
                    }
                }
                // Searching resumes after this "<img", not after the old closing quote, which may
                // lie past the next image once prefixes are stripped. Math.Min keeps the start
                // index within the shortened string.
                imgIndex = retHtml.ToLower().IndexOf(imgTag, Math.Min(imgIndex + imgTag.Length, retHtml.Length));
            }
            return retHtml;
        }


         

        /// <summary>
        /// Called from page script as the selection changes. Each flag sets one button: the checked
        /// state for formatting, alignment and list buttons, and the enabled state for clipboard,
        /// undo and image insertion.
        /// </summary>
        public void HandleEvent(bool cut, bool copy, bool paste,
                               bool undo, bool redo,
                               bool bold, bool italic, bool underline,
                               bool left, bool center, bool right,
                               bool ordered, bool unordered, bool insertImage, bool createLink, string format)
        {
            toolStrip.Enabled = true;
            
            tsbBold.Checked = bold;
            tsbItalic.Checked = italic;
            tsbUnderline.Checked = underline;

            tsbCut.Enabled = cut;
            tsbCopy.Enabled = copy;
            tsbPaste.Enabled = paste;
            tsbUndo.Enabled = undo;

            tsbJustifyLeft.Checked = left;
            tsbJustifyRight.Checked = right;
            tsbJustifyCenter.Checked = center;

            tsbNumbered.Checked = ordered;
            tsbBulleted.Checked = unordered;

            tsbInsertImage.Enabled = insertImage;

           
        }

        /// <summary>
        /// Buttons from here through Undo pass MSHTML command names to ExecCommand, acting on the
        /// current selection in the editable document.
        /// </summary>
        private void tsbBold_Click(object sender, EventArgs e)
        {
            webBrowser.Document.ExecCommand("Bold", false, null);
        }

        private void tsbItalic_Click(object sender, EventArgs e)
        {
            webBrowser.Document.ExecCommand("Italic", false, null);
        }

        private void tsbUnderline_Click(object sender, EventArgs e)
        {
            webBrowser.Document.ExecCommand("Underline", false, null);
        }

        private void tsbIndent_Click(object sender, EventArgs e)
        {
            webBrowser.Document.ExecCommand("Indent", false, null);
        }

        private void tsbOutdent_Click(object sender, EventArgs e)
        {
            webBrowser.Document.ExecCommand("Outdent", false, null);
        }

        private void tsbJustifyLeft_Click(object sender, EventArgs e)
        {
            webBrowser.Document.ExecCommand("JustifyLeft", false, null);
        }

        private void tsbJustifyCenter_Click(object sender, EventArgs e)
        {
            webBrowser.Document.ExecCommand("JustifyCenter", false, null);
        }

        private void tsbJustifyRight_Click(object sender, EventArgs e)
        {
            webBrowser.Document.ExecCommand("JustifyRight", false, null);
        }

        private void tsbNumbered_Click(object sender, EventArgs e)
        {
            webBrowser.Document.ExecCommand("InsertOrderedList", false, null);
        }

        private void tsbBulleted_Click(object sender, EventArgs e)
        {
            webBrowser.Document.ExecCommand("InsertUnorderedList", false, null);
        }

        private void tsbCut_Click(object sender, EventArgs e)
        {
            webBrowser.Document.ExecCommand("Cut", false, null);
        }

        private void tsbCopy_Click(object sender, EventArgs e)
        {
            webBrowser.Document.ExecCommand("Copy", false, null);
        }

        private void tsbPaste_Click(object sender, EventArgs e)
        {
            webBrowser.Document.ExecCommand("Paste", false, null);
        }

        private void tsbUndo_Click(object sender, EventArgs e)
        {
            // Unlike the other commands, Undo passes true for showing UI.
            webBrowser.Document.ExecCommand("Undo", true, null);
        }

        private void tsbRedo_Click(object sender, EventArgs e)
        {
            webBrowser.Document.ExecCommand("Redo", true, null);
        }

        private void tsbAddPRE_Click(object sender, EventArgs e)
        {
            // insertCode, setHeading, setNormal, insertTable, insertLink, getHref, showError and
            // replaceText are script functions called by name in the loaded page.
            webBrowser.Document.InvokeScript("insertCode");
        }

        private void tsbH1_Click(object sender, EventArgs e)
        {
            // The heading level is passed to the script as a string, "1" to "3".
            webBrowser.Document.InvokeScript("setHeading", new object[] { "1" });
        }

        private void tsbH2_Click(object sender, EventArgs e)
        {
            webBrowser.Document.InvokeScript("setHeading", new object[] { "2" });
        }

        private void tsbH3_Click(object sender, EventArgs e)
        {
            webBrowser.Document.InvokeScript("setHeading", new object[] { "3" });
        }

        private void tsbNormal_Click(object sender, EventArgs e)
        {
            webBrowser.Document.InvokeScript("setNormal");
        }


        private void tsbInsertTable_Click(object sender, EventArgs e)
        {
            CreateTable ct = new CreateTable();

            // A table is inserted only when the dialog returns OK, using its row and column
            // counts.
            if (ct.ShowDialog() == DialogResult.OK)
            {
                webBrowser.Document.InvokeScript("insertTable", new object[] { ct.Rows, ct.Cols });
            }
        }

        private void tsbInsertImage_Click(object sender, EventArgs e)
        {
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.CheckFileExists = true;
            ofd.CheckPathExists = true;
            ofd.RestoreDirectory = true;

            ofd.Filter = "Image files |*.jpg;*.gif;*.png;*.bmp";
            if(ofd.ShowDialog()==DialogResult.OK)
            {
                // The file is recorded before insertion, so GetHtml can later swap its full path
                // for a placeholder.
                _newImages.Add(ofd.FileName);
                webBrowser.Document.ExecCommand("InsertImage", false, ofd.FileName);
            }
            
        }

        private void tsbCreateLink_Click(object sender, EventArgs e)
        {
            // showUI true lets the browser show its own link dialog to collect the URL.
            webBrowser.Document.ExecCommand("CreateLink", true, null);
        }

        /// <summary>
        /// Set while the Source tab holds text that may need copying back into the editor.
        /// </summary>
        private bool _copied;

        private void tabControl_Click(object sender, EventArgs e)
        {
            // _copied becomes true when the Source tab is shown, and the next return to the Editor
            // validates and copies the source back, then resets it.
            if (tabControl.SelectedIndex == 0)//Editor
            {
                toolStrip.Enabled = true;
                if (_copied)
                {
                    // If the source contains a forbidden element, ValidateHtml selects Source
                    // again. The handler then returns with _copied still true, so the next switch
                    // to Editor validates again.
                    if (ValidateHtml(true))
                        return;
                    _copied = false;
                }

                webBrowser.Focus();
            }
            else if (tabControl.SelectedIndex == 1)//HTML Source
            {
                _copied = true;
                toolStrip.Enabled = false;

                // Refreshing the text box from the live body on each visit to Source keeps it in
                // step with edits made in the Editor.
                if (textBox.Text != webBrowser.Document.Body.InnerHtml)
                { 
                    textBox.Text = webBrowser.Document.Body.InnerHtml;
                }
            }
            else
            {
                // The Tests and Example tabs are read-only previews, so the toolbar is disabled
                // there.
                toolStrip.Enabled = false;
            }
        }


        /// <summary>
        /// Returns true when a SCRIPT or OBJECT element is found, and leaves the Source tab
        /// selected so it can be corrected. Returns false otherwise. The text box is searched
        /// while the Source tab is selected and before it is copied back on a change of tabs.
        /// </summary>
        public bool ValidateHtml(bool changingTabs)
        {
            // Snapshot of the body taken before any checks; it is assigned back to the body when
            // the DOM check finds a forbidden element.
            string currentHTML = webBrowser.Document.Body.InnerHtml;

            if (tabControl.SelectedIndex == 1 || changingTabs)//the validation checks the source code
            {
                if (textBox.Text.IndexOf("<script", StringComparison.InvariantCultureIgnoreCase) != -1)
                {
                    MessageBox.Show("A SCRIPT element was found in the HTML code, which is forbidden, please change the HTML to avoid such element.",
                        Messages.GUIDANCE_EXPLORER, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    tabControl.SelectedIndex = 1;
                    return true;
                }
                else if (textBox.Text.IndexOf("<object", StringComparison.InvariantCultureIgnoreCase) != -1)
                {
                    MessageBox.Show("A OBJECT element was found in the HTML code, which is forbidden, please change the HTML to avoid such element.",
                        Messages.GUIDANCE_EXPLORER, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    tabControl.SelectedIndex = 1;
                    return true;
                }
            }

            // The live browser DOM is checked after the text box, whatever tab is selected.
            HtmlElementCollection hec = webBrowser.Document.Body.GetElementsByTagName("script");
            if (hec != null && hec.Count > 0)
            {
                webBrowser.Document.Body.InnerHtml = currentHTML;
                MessageBox.Show("A SCRIPT element was found in the HTML code, which is forbidden, please change the HTML to avoid such element.",
                    Messages.GUIDANCE_EXPLORER, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                tabControl.SelectedIndex = 1;
                return true;
            }

            hec = webBrowser.Document.Body.GetElementsByTagName("object");
            if (hec != null && hec.Count > 0)
            {
                webBrowser.Document.Body.InnerHtml = currentHTML;
                MessageBox.Show("An OBJECT element was found in the HTML code, which is forbidden, please change the HTML to avoid such element.", 
                    Messages.GUIDANCE_EXPLORER, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                tabControl.SelectedIndex = 1;
                return true;
            }

            // Source text is copied into the editor only during a tab change that has landed on
            // Editor, which is how tabControl_Click calls this.
            if (changingTabs && tabControl.SelectedIndex == 0 && webBrowser.Document.Body.InnerHtml != textBox.Text)
            {
                webBrowser.Document.Body.InnerHtml = textBox.Text;
            }

            return false;
        }


        /// <summary>
        /// Exposes the same list instance; assigning a new list changes which paths later GetHtml
        /// calls replace.
        /// </summary>
        public List<string> NewImages
        {
            get { return _newImages; }
            set { _newImages = value; }
        }
   
        /// <summary>
        /// Reads and writes the item's CSSFile. It returns null without an item, and the setter
        /// ignores null, missing files, and the case of no item.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public string CSSPath
        {
            get
            {
                if (_guidanceItem != null)
                    return _guidanceItem.CSSFile;

                return null;
            }
            set
            {
                if (value != null && File.Exists(value))
                {

                    if(_guidanceItem!=null)
                        _guidanceItem.CSSFile = value;

                }
            }
        }

        private void tsbInsertItemLink_Click(object sender, EventArgs e)
        {
            // The script's return value is not used here.
            webBrowser.Document.InvokeScript("getHref");

            PickGuidanceItem picker = new PickGuidanceItem();
            picker.ModelService = _modelService;


            // The picker is hosted in a plain Form created for this call, 668 by 479.
            Form pickerForm = new Form();
            pickerForm.Controls.Add(picker);
            picker.Dock = DockStyle.Fill;
            pickerForm.MinimizeBox = false;
            pickerForm.MaximizeBox = true;
            

            pickerForm.Size = new System.Drawing.Size(668, 479);


            if (pickerForm.ShowDialog() == DialogResult.OK)
            {
                foreach (GuidanceItem gi in picker.GuidanceItems)
                {
                    // Each chosen item becomes a "ruledisplay:<id>" link with its title plus a
                    // newline; webBrowser_Navigating later routes clicks on it to the Controller.
                    webBrowser.Document.InvokeScript("insertLink", new object[]{ string.Format("ruledisplay:{0}",gi.Id),gi.Title+"\n"});
                }
            }
            // A form shown with ShowDialog is not disposed when it closes, so it is disposed here.
            pickerForm.Dispose();
        }

        private void SpellCheck_Click(object sender, EventArgs e)
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                
                // Only the body's plain text is checked, so markup is not passed to Word.
                string textToCheck = webBrowser.Document.Body.InnerText;


                // Starts Word through Office interop and adds a visible document holding the text,
                // set to US English, whose SpellingErrors collection gives the misspelled ranges.
                ApplicationClass word = new ApplicationClass();


                object missing = System.Reflection.Missing.Value;
                object visible = true;
                object doNotSaveChanges = false;
                object language = WdLanguageID.wdEnglishUS;
                Document doc = word.Documents.Add(ref missing, ref missing, ref missing, ref visible);
                doc.Words.First.InsertBefore(textToCheck);
                doc.Content.LanguageID = WdLanguageID.wdEnglishUS;

                ProofreadingErrors spellingErrors = doc.SpellingErrors;

                List<string> incorrectWords = new List<string>(spellingErrors.Count);
                Dictionary<string, List<string>> dict = new Dictionary<string, List<string>>(spellingErrors.Count);
                if (spellingErrors.Count > 0)
                {
                    foreach (Range error in spellingErrors)
                    {
                        // Each distinct misspelled word is kept once, in order of first
                        // appearance, together with Word's suggestions for it.
                        if (!incorrectWords.Contains(error.Text))
                        {
                            SpellingSuggestions si = word.GetSpellingSuggestions(error.Text, ref missing,
                                            ref missing, ref language, ref missing, ref missing, ref missing,
                                            ref missing, ref missing, ref missing, ref missing, ref missing,
                                            ref missing, ref missing);
                            List<string> suggestions = new List<string>(si.Count);


                            // Word's suggestion collection is indexed from 1, so the loop runs
                            // from 1 to Count inclusive.
                            for (int i = 1; i <= si.Count; i++)
                            {
                                suggestions.Add(si[i].Name);
                            }


                            dict.Add(error.Text, suggestions);
                            incorrectWords.Add(error.Text);
                        }
                    }
                }
                else
                {
                    // With no errors, Word is closed without saving and the user is told the check
                    // is done; the finally block still resets the cursor.
                    word.Quit(ref doNotSaveChanges, ref missing, ref missing);
                    MessageBox.Show("The spelling check is completed", "Spell Checker", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                this.Cursor = Cursors.Default;

                // The first misspelled word is highlighted before the dialog opens; the dialog
                // then drives further highlights and replacements through the two handlers below.
                webBrowser.Document.InvokeScript("showError", new object[]{ incorrectWords[0]});
                SpellingCheckerDialog sd = new SpellingCheckerDialog(dict, incorrectWords);
                sd.NextSpellingError += new EventHandler<NextSpellingErrorEventArgs>(dialog_NextSpellingError);
                sd.ReplaceError += new EventHandler<ReplaceErrorEventArgs>(dialog_ReplaceError);
                sd.ShowDialog();

                // Word is closed without saving only after the user has closed the spelling
                // dialog.
                word.Quit(ref doNotSaveChanges, ref missing, ref missing);
            }
            finally 
	        {
                this.Cursor = Cursors.Default;
	        }
            
        }

        private void dialog_ReplaceError(object sender, ReplaceErrorEventArgs e)
        {
            // Passes the misspelled text and its replacement to the page's replaceText script.
            webBrowser.Document.InvokeScript("replaceText", new object[] { e.Error, e.Replace });
        }

        private void dialog_NextSpellingError(object sender, NextSpellingErrorEventArgs e)
        {
            webBrowser.Document.InvokeScript("showError", new object[]{ e.Error});
        }

        /// <summary>
        /// Only the first completed load sets the baseline; later loads such as ruleid navigation
        /// or a ReadProtection reload keep the original snapshot.
        /// </summary>
        private void webBrowser_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            if (_oldHtml == null)
                _oldHtml = GetHtml();
        }
	}
}
