namespace GuidanceExplorerAddIn.Views
{
    partial class HtmlEditControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HtmlEditControl));
            this.tabControl = new System.Windows.Forms.TabControl();
            this.tabBrowserPage = new System.Windows.Forms.TabPage();
            this.webBrowser = new System.Windows.Forms.WebBrowser();
            this.tabHTMLPage = new System.Windows.Forms.TabPage();
            this.textBox = new System.Windows.Forms.TextBox();
            this.tabTemplatePage = new System.Windows.Forms.TabPage();
            this.templateBrowser = new System.Windows.Forms.WebBrowser();
            this.tabExamplePage = new System.Windows.Forms.TabPage();
            this.exampleBrowser = new System.Windows.Forms.WebBrowser();
            this.toolStrip = new System.Windows.Forms.ToolStrip();
            this.tsbCut = new System.Windows.Forms.ToolStripButton();
            this.tsbCopy = new System.Windows.Forms.ToolStripButton();
            this.tsbPaste = new System.Windows.Forms.ToolStripButton();
            this.tsbUndo = new System.Windows.Forms.ToolStripButton();
            this.tsbBold = new System.Windows.Forms.ToolStripButton();
            this.tsbItalic = new System.Windows.Forms.ToolStripButton();
            this.tsbUnderline = new System.Windows.Forms.ToolStripButton();
            this.tsbJustifyLeft = new System.Windows.Forms.ToolStripButton();
            this.tsbJustifyCenter = new System.Windows.Forms.ToolStripButton();
            this.tsbJustifyRight = new System.Windows.Forms.ToolStripButton();
            this.tsbNumbered = new System.Windows.Forms.ToolStripButton();
            this.tsbBulleted = new System.Windows.Forms.ToolStripButton();
            this.tsbCreateLink = new System.Windows.Forms.ToolStripButton();
            this.tsbInsertItemLink = new System.Windows.Forms.ToolStripButton();
            this.tsbInsertImage = new System.Windows.Forms.ToolStripButton();
            this.tsbInsertTable = new System.Windows.Forms.ToolStripButton();
            this.tsbAddPRE = new System.Windows.Forms.ToolStripButton();
            this.SpellCheck = new System.Windows.Forms.ToolStripButton();
            this.tsbH1 = new System.Windows.Forms.ToolStripButton();
            this.tsbH2 = new System.Windows.Forms.ToolStripButton();
            this.tsbH3 = new System.Windows.Forms.ToolStripButton();
            this.tsbNormal = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.panel = new System.Windows.Forms.Panel();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbOutdent = new System.Windows.Forms.ToolStripButton();
            this.tsbIndent = new System.Windows.Forms.ToolStripButton();
            this.tabControl.SuspendLayout();
            this.tabBrowserPage.SuspendLayout();
            this.tabHTMLPage.SuspendLayout();
            this.tabTemplatePage.SuspendLayout();
            this.tabExamplePage.SuspendLayout();
            this.toolStrip.SuspendLayout();
            this.panel.SuspendLayout();
            this.SuspendLayout();
            // 
            // tsbCut
            // 
            this.tsbCut.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbCut.Image = global::GuidanceExplorerAddIn.Properties.Resources.Cut;
            this.tsbCut.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbCut.Name = "tsbCut";
            this.tsbCut.Size = new System.Drawing.Size(23, 22);
            this.tsbCut.Text = "Cut";
            this.tsbCut.Click += new System.EventHandler(this.tsbCut_Click);
            // 
            // tsbCopy
            // 
            this.tsbCopy.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbCopy.Image = global::GuidanceExplorerAddIn.Properties.Resources.Copy;
            this.tsbCopy.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbCopy.Name = "tsbCopy";
            this.tsbCopy.Size = new System.Drawing.Size(23, 22);
            this.tsbCopy.Text = "Copy";
            this.tsbCopy.Click += new System.EventHandler(this.tsbCopy_Click);
            // 
            // tsbPaste
            // 
            this.tsbPaste.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbPaste.Image = global::GuidanceExplorerAddIn.Properties.Resources.Paste;
            this.tsbPaste.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbPaste.Name = "tsbPaste";
            this.tsbPaste.Size = new System.Drawing.Size(23, 22);
            this.tsbPaste.Text = "Paste";
            this.tsbPaste.Click += new System.EventHandler(this.tsbPaste_Click);
            // 
            // tsbUndo
            // 
            this.tsbUndo.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbUndo.Image = global::GuidanceExplorerAddIn.Properties.Resources.Undo;
            this.tsbUndo.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbUndo.Name = "tsbUndo";
            this.tsbUndo.Size = new System.Drawing.Size(23, 22);
            this.tsbUndo.Text = "Undo";
            this.tsbUndo.Click += new System.EventHandler(this.tsbUndo_Click);
            // 
            // tsbBold
            // 
            this.tsbBold.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbBold.Image = global::GuidanceExplorerAddIn.Properties.Resources.Bold;
            this.tsbBold.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbBold.Name = "tsbBold";
            this.tsbBold.Size = new System.Drawing.Size(23, 22);
            this.tsbBold.Text = "Bold";
            this.tsbBold.Click += new System.EventHandler(this.tsbBold_Click);
            // 
            // tsbItalic
            // 
            this.tsbItalic.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbItalic.Image = global::GuidanceExplorerAddIn.Properties.Resources.Italic;
            this.tsbItalic.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbItalic.Name = "tsbItalic";
            this.tsbItalic.Size = new System.Drawing.Size(23, 22);
            this.tsbItalic.Text = "Italic";
            this.tsbItalic.Click += new System.EventHandler(this.tsbItalic_Click);
            // 
            // tsbUnderline
            // 
            this.tsbUnderline.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbUnderline.Image = global::GuidanceExplorerAddIn.Properties.Resources.Underline;
            this.tsbUnderline.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbUnderline.Name = "tsbUnderline";
            this.tsbUnderline.Size = new System.Drawing.Size(23, 22);
            this.tsbUnderline.Text = "Underline";
            this.tsbUnderline.Click += new System.EventHandler(this.tsbUnderline_Click);
            // 
            // tsbJustifyLeft
            // 
            this.tsbJustifyLeft.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbJustifyLeft.Image = global::GuidanceExplorerAddIn.Properties.Resources.JustifyLeft;
            this.tsbJustifyLeft.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbJustifyLeft.Name = "tsbJustifyLeft";
            this.tsbJustifyLeft.Size = new System.Drawing.Size(23, 22);
            this.tsbJustifyLeft.Text = "Align Left";
            this.tsbJustifyLeft.Click += new System.EventHandler(this.tsbJustifyLeft_Click);
            // 
            // tsbJustifyCenter
            // 
            this.tsbJustifyCenter.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbJustifyCenter.Image = global::GuidanceExplorerAddIn.Properties.Resources.JustifyCenter;
            this.tsbJustifyCenter.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbJustifyCenter.Name = "tsbJustifyCenter";
            this.tsbJustifyCenter.Size = new System.Drawing.Size(23, 22);
            this.tsbJustifyCenter.Text = "Align Center";
            this.tsbJustifyCenter.Click += new System.EventHandler(this.tsbJustifyCenter_Click);
            // 
            // tsbJustifyRight
            // 
            this.tsbJustifyRight.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbJustifyRight.Image = global::GuidanceExplorerAddIn.Properties.Resources.JustifyRight;
            this.tsbJustifyRight.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbJustifyRight.Name = "tsbJustifyRight";
            this.tsbJustifyRight.Size = new System.Drawing.Size(23, 22);
            this.tsbJustifyRight.Text = "Align Right";
            this.tsbJustifyRight.Click += new System.EventHandler(this.tsbJustifyRight_Click);
            // 
            // tsbNumbered
            // 
            this.tsbNumbered.CheckOnClick = true;
            this.tsbNumbered.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbNumbered.Image = global::GuidanceExplorerAddIn.Properties.Resources.List_Numbered;
            this.tsbNumbered.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbNumbered.Name = "tsbNumbered";
            this.tsbNumbered.Size = new System.Drawing.Size(23, 22);
            this.tsbNumbered.Text = "Numbering";
            this.tsbNumbered.Click += new System.EventHandler(this.tsbNumbered_Click);
            // 
            // tsbBulleted
            // 
            this.tsbBulleted.CheckOnClick = true;
            this.tsbBulleted.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbBulleted.Image = global::GuidanceExplorerAddIn.Properties.Resources.List_Bullets;
            this.tsbBulleted.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbBulleted.Name = "tsbBulleted";
            this.tsbBulleted.Size = new System.Drawing.Size(23, 22);
            this.tsbBulleted.Text = "Bullets";
            this.tsbBulleted.Click += new System.EventHandler(this.tsbBulleted_Click);
            // 
            // tsbCreateLink
            // 
            this.tsbCreateLink.BackColor = System.Drawing.SystemColors.Control;
            this.tsbCreateLink.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbCreateLink.Image = global::GuidanceExplorerAddIn.Properties.Resources.CreateLink;
            this.tsbCreateLink.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbCreateLink.Name = "tsbCreateLink";
            this.tsbCreateLink.Size = new System.Drawing.Size(23, 22);
            this.tsbCreateLink.Text = "Create Link";
            this.tsbCreateLink.Click += new System.EventHandler(this.tsbCreateLink_Click);
            // 
            // tsbInsertItemLink
            // 
            this.tsbInsertItemLink.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbInsertItemLink.Image = ((System.Drawing.Image)(resources.GetObject("tsbInsertItemLink.Image")));
            this.tsbInsertItemLink.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbInsertItemLink.Name = "tsbInsertItemLink";
            this.tsbInsertItemLink.Size = new System.Drawing.Size(23, 22);
            this.tsbInsertItemLink.Text = "Insert item link";
            this.tsbInsertItemLink.Click += new System.EventHandler(this.tsbInsertItemLink_Click);
            // 
            // tsbInsertImage
            // 
            this.tsbInsertImage.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbInsertImage.Image = global::GuidanceExplorerAddIn.Properties.Resources.InsertPicture;
            this.tsbInsertImage.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbInsertImage.Name = "tsbInsertImage";
            this.tsbInsertImage.Size = new System.Drawing.Size(23, 22);
            this.tsbInsertImage.Text = "Insert Image";
            this.tsbInsertImage.ToolTipText = "Insert Image";
            this.tsbInsertImage.Click += new System.EventHandler(this.tsbInsertImage_Click);
            // 
            // tsbInsertTable
            // 
            this.tsbInsertTable.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbInsertTable.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbInsertTable.Name = "tsbInsertTable";
            this.tsbInsertTable.Size = new System.Drawing.Size(37, 22);
            this.tsbInsertTable.Text = "Table";
            this.tsbInsertTable.Click += new System.EventHandler(this.tsbInsertTable_Click);
            // 
            // tsbAddPRE
            // 
            this.tsbAddPRE.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbAddPRE.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbAddPRE.Name = "tsbAddPRE";
            this.tsbAddPRE.Size = new System.Drawing.Size(36, 22);
            this.tsbAddPRE.Text = "Code";
            this.tsbAddPRE.ToolTipText = "Insert Code Region";
            this.tsbAddPRE.Click += new System.EventHandler(this.tsbAddPRE_Click);
            // 
            // SpellCheck
            // 
            this.SpellCheck.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.SpellCheck.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.SpellCheck.Name = "SpellCheck";
            this.SpellCheck.Size = new System.Drawing.Size(62, 22);
            this.SpellCheck.Text = "SpellCheck";
            this.SpellCheck.Click += new System.EventHandler(this.SpellCheck_Click);
            // 
            // tsbH1
            // 
            this.tsbH1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbH1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbH1.Name = "tsbH1";
            this.tsbH1.Size = new System.Drawing.Size(24, 22);
            this.tsbH1.Text = "H1";
            this.tsbH1.Click += new System.EventHandler(this.tsbH1_Click);
            // 
            // tsbH2
            // 
            this.tsbH2.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbH2.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbH2.Name = "tsbH2";
            this.tsbH2.Size = new System.Drawing.Size(24, 22);
            this.tsbH2.Text = "H2";
            this.tsbH2.Click += new System.EventHandler(this.tsbH2_Click);
            // 
            // tsbH3
            // 
            this.tsbH3.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbH3.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbH3.Name = "tsbH3";
            this.tsbH3.Size = new System.Drawing.Size(24, 22);
            this.tsbH3.Text = "H3";
            this.tsbH3.Click += new System.EventHandler(this.tsbH3_Click);
            // 
            // tsbNormal
            // 
            this.tsbNormal.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbNormal.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbNormal.Name = "tsbNormal";
            this.tsbNormal.Size = new System.Drawing.Size(44, 22);
            this.tsbNormal.Text = "Normal";
            this.tsbNormal.Click += new System.EventHandler(this.tsbNormal_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(6, 25);
            // 
            // panel
            // 
            this.panel.Controls.Add(this.tabControl);
            this.panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel.Location = new System.Drawing.Point(0, 25);
            this.panel.Name = "panel";
            this.panel.Size = new System.Drawing.Size(756, 392);
            this.panel.TabIndex = 0;
            // 
            // tabControl
            // 
            this.tabControl.Controls.Add(this.tabBrowserPage);
            this.tabControl.Controls.Add(this.tabHTMLPage);
            this.tabControl.Controls.Add(this.tabTemplatePage);
            this.tabControl.Controls.Add(this.tabExamplePage);
            this.tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl.Location = new System.Drawing.Point(0, 0);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new System.Drawing.Size(756, 392);
            this.tabControl.TabIndex = 0;
            this.tabControl.Click += new System.EventHandler(this.tabControl_Click);
            // 
            // tabBrowserPage
            // 
            this.tabBrowserPage.Controls.Add(this.webBrowser);
            this.tabBrowserPage.Location = new System.Drawing.Point(4, 22);
            this.tabBrowserPage.Name = "tabBrowserPage";
            this.tabBrowserPage.Padding = new System.Windows.Forms.Padding(3);
            this.tabBrowserPage.Size = new System.Drawing.Size(748, 366);
            this.tabBrowserPage.TabIndex = 0;
            this.tabBrowserPage.Text = "Editor";
            this.tabBrowserPage.UseVisualStyleBackColor = true;
            // 
            // webBrowser
            // 
            this.webBrowser.Dock = System.Windows.Forms.DockStyle.Fill;
            this.webBrowser.Location = new System.Drawing.Point(3, 3);
            this.webBrowser.MinimumSize = new System.Drawing.Size(20, 20);
            this.webBrowser.Name = "webBrowser";
            this.webBrowser.Size = new System.Drawing.Size(742, 360);
            this.webBrowser.TabIndex = 0;
            this.webBrowser.DocumentCompleted += new System.Windows.Forms.WebBrowserDocumentCompletedEventHandler(this.webBrowser_DocumentCompleted);
            // 
            // tabHTMLPage
            // 
            this.tabHTMLPage.Controls.Add(this.textBox);
            this.tabHTMLPage.Location = new System.Drawing.Point(4, 22);
            this.tabHTMLPage.Name = "tabHTMLPage";
            this.tabHTMLPage.Padding = new System.Windows.Forms.Padding(3);
            this.tabHTMLPage.Size = new System.Drawing.Size(748, 366);
            this.tabHTMLPage.TabIndex = 1;
            this.tabHTMLPage.Text = "Source";
            this.tabHTMLPage.UseVisualStyleBackColor = true;
            // 
            // textBox
            // 
            this.textBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBox.Location = new System.Drawing.Point(3, 3);
            this.textBox.Multiline = true;
            this.textBox.Name = "textBox";
            this.textBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBox.Size = new System.Drawing.Size(742, 360);
            this.textBox.TabIndex = 0;
            // 
            // tabTemplatePage
            // 
            this.tabTemplatePage.Controls.Add(this.templateBrowser);
            this.tabTemplatePage.Location = new System.Drawing.Point(4, 22);
            this.tabTemplatePage.Name = "tabTemplatePage";
            this.tabTemplatePage.Padding = new System.Windows.Forms.Padding(3);
            this.tabTemplatePage.Size = new System.Drawing.Size(748, 366);
            this.tabTemplatePage.TabIndex = 2;
            this.tabTemplatePage.Text = "Tests";
            this.tabTemplatePage.UseVisualStyleBackColor = true;
            // 
            // templateBrowser
            // 
            this.templateBrowser.Dock = System.Windows.Forms.DockStyle.Fill;
            this.templateBrowser.Location = new System.Drawing.Point(3, 3);
            this.templateBrowser.MinimumSize = new System.Drawing.Size(20, 20);
            this.templateBrowser.Name = "templateBrowser";
            this.templateBrowser.Size = new System.Drawing.Size(742, 360);
            this.templateBrowser.TabIndex = 0;
            // 
            // tabExamplePage
            // 
            this.tabExamplePage.Controls.Add(this.exampleBrowser);
            this.tabExamplePage.Location = new System.Drawing.Point(4, 22);
            this.tabExamplePage.Name = "tabExamplePage";
            this.tabExamplePage.Padding = new System.Windows.Forms.Padding(3);
            this.tabExamplePage.Size = new System.Drawing.Size(748, 366);
            this.tabExamplePage.TabIndex = 3;
            this.tabExamplePage.Text = "Example";
            this.tabExamplePage.UseVisualStyleBackColor = true;
            // 
            // exampleBrowser
            // 
            this.exampleBrowser.Dock = System.Windows.Forms.DockStyle.Fill;
            this.exampleBrowser.Location = new System.Drawing.Point(3, 3);
            this.exampleBrowser.MinimumSize = new System.Drawing.Size(20, 20);
            this.exampleBrowser.Name = "exampleBrowser";
            this.exampleBrowser.Size = new System.Drawing.Size(742, 360);
            this.exampleBrowser.TabIndex = 0;
            // 
            // toolStrip
            // 
            this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbCut,
            this.tsbCopy,
            this.tsbPaste,
            this.toolStripSeparator4,
            this.tsbUndo,
            this.toolStripSeparator3,
            this.tsbBold,
            this.tsbItalic,
            this.tsbUnderline,
            this.toolStripSeparator1,
            this.tsbJustifyLeft,
            this.tsbJustifyCenter,
            this.tsbJustifyRight,
            this.toolStripSeparator2,
            this.tsbNumbered,
            this.tsbBulleted,
            this.tsbOutdent,
            this.tsbIndent,
            this.toolStripSeparator7,
            this.tsbCreateLink,
            this.tsbInsertItemLink,
            this.tsbInsertImage,
            this.toolStripSeparator5,
            this.tsbInsertTable,
            this.tsbAddPRE,
            this.SpellCheck,
            this.tsbH1,
            this.tsbH2,
            this.tsbH3,
            this.tsbNormal});
            this.toolStrip.Location = new System.Drawing.Point(0, 0);
            this.toolStrip.Name = "toolStrip";
            this.toolStrip.Size = new System.Drawing.Size(756, 25);
            this.toolStrip.TabIndex = 1;
            this.toolStrip.Text = "toolStrip1";
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbOutdent
            // 
            this.tsbOutdent.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbOutdent.Image = global::GuidanceExplorerAddIn.Properties.Resources.Outdent;
            this.tsbOutdent.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbOutdent.Name = "tsbOutdent";
            this.tsbOutdent.Size = new System.Drawing.Size(23, 22);
            this.tsbOutdent.Text = "Decrease Indent";
            this.tsbOutdent.Click += new System.EventHandler(this.tsbOutdent_Click);
            // 
            // tsbIndent
            // 
            this.tsbIndent.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbIndent.Image = global::GuidanceExplorerAddIn.Properties.Resources.Indent;
            this.tsbIndent.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbIndent.Name = "tsbIndent";
            this.tsbIndent.Size = new System.Drawing.Size(23, 22);
            this.tsbIndent.Text = "Increase Indent";
            this.tsbIndent.Click += new System.EventHandler(this.tsbIndent_Click);
            // 
            // HtmlEditControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel);
            this.Controls.Add(this.toolStrip);
            this.Name = "HtmlEditControl";
            this.Size = new System.Drawing.Size(756, 417);
            this.tabControl.ResumeLayout(false);
            this.tabBrowserPage.ResumeLayout(false);
            this.tabHTMLPage.ResumeLayout(false);
            this.tabHTMLPage.PerformLayout();
            this.tabTemplatePage.ResumeLayout(false);
            this.tabExamplePage.ResumeLayout(false);
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            this.panel.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.ToolStripButton tsbBold;
        private System.Windows.Forms.ToolStripButton tsbItalic;
        private System.Windows.Forms.ToolStripButton tsbUnderline;
        private System.Windows.Forms.ToolStripButton tsbJustifyLeft;
        private System.Windows.Forms.ToolStripButton tsbJustifyCenter;
        private System.Windows.Forms.ToolStripButton tsbJustifyRight;
        private System.Windows.Forms.ToolStripButton tsbNumbered;
        private System.Windows.Forms.ToolStripButton tsbBulleted;
        private System.Windows.Forms.ToolStripButton tsbCut;
        private System.Windows.Forms.ToolStripButton tsbCopy;
        private System.Windows.Forms.ToolStripButton tsbPaste;
        private System.Windows.Forms.ToolStripButton tsbUndo;
        private System.Windows.Forms.TextBox textBox;
        private System.Windows.Forms.ToolStripButton tsbAddPRE;
        private System.Windows.Forms.TabControl tabControl;
        private System.Windows.Forms.TabPage tabBrowserPage;
        private System.Windows.Forms.WebBrowser templateBrowser;
        private System.Windows.Forms.WebBrowser exampleBrowser;
        private System.Windows.Forms.ToolStrip toolStrip;
        private System.Windows.Forms.ToolStripButton tsbInsertImage;
        private System.Windows.Forms.ToolStripButton tsbCreateLink;
        private System.Windows.Forms.ToolStripButton tsbInsertTable;
        private System.Windows.Forms.ToolStripButton tsbInsertItemLink;
        private System.Windows.Forms.TabPage tabHTMLPage;
        private System.Windows.Forms.TabPage tabTemplatePage;
        private System.Windows.Forms.TabPage tabExamplePage;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        private System.Windows.Forms.ToolStripButton tsbOutdent;
        private System.Windows.Forms.ToolStripButton tsbIndent;
        private System.Windows.Forms.WebBrowser webBrowser;
        private System.Windows.Forms.ToolStripButton SpellCheck;
        private System.Windows.Forms.Panel panel;
        private System.Windows.Forms.ToolStripButton tsbH1;
        private System.Windows.Forms.ToolStripButton tsbH2;
        private System.Windows.Forms.ToolStripButton tsbH3;
        private System.Windows.Forms.ToolStripButton tsbNormal;

    }
}
