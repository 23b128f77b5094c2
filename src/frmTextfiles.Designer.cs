namespace Hoot
{
    partial class frmTextfiles
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmTextfiles));
            this.btnGetFile = new System.Windows.Forms.Button();
            this.gbFileFormat = new System.Windows.Forms.GroupBox();
            this.OneWord = new System.Windows.Forms.RadioButton();
            this.AllWord = new System.Windows.Forms.RadioButton();
            this.lblValidWordsFound = new System.Windows.Forms.Label();
            this.lblWordsNotValid = new System.Windows.Forms.Label();
            this.lblUnlistedCount = new System.Windows.Forms.Label();
            this.txtProgress = new System.Windows.Forms.TextBox();
            this.lstUnlisted = new System.Windows.Forms.ListBox();
            this.contextMenuStrip2 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.popSaveUnlisted = new System.Windows.Forms.ToolStripMenuItem();
            this.popCopyUnlisted = new System.Windows.Forms.ToolStripMenuItem();
            this.btnAddSingle = new System.Windows.Forms.Button();
            this.txtMyWord = new System.Windows.Forms.TextBox();
            this.btnFindFile = new System.Windows.Forms.Button();
            this.txtImportFile = new System.Windows.Forms.TextBox();
            this.lblParameters = new System.Windows.Forms.Label();
            this.btnClearLists = new System.Windows.Forms.Button();
            this.pnlDetail.SuspendLayout();
            this.gbFileFormat.SuspendLayout();
            this.contextMenuStrip2.SuspendLayout();
            this.SuspendLayout();
            // 
            // lstResults
            // 
            this.lstResults.Location = new System.Drawing.Point(175, 33);
            this.lstResults.Size = new System.Drawing.Size(380, 382);
            this.lstResults.Click += new System.EventHandler(this.lstResults_Click);
            // 
            // btnGetFile
            // 
            this.btnGetFile.AutoEllipsis = true;
            this.btnGetFile.BackColor = System.Drawing.Color.CornflowerBlue;
            this.btnGetFile.ForeColor = System.Drawing.Color.White;
            this.btnGetFile.Location = new System.Drawing.Point(79, 14);
            this.btnGetFile.Name = "btnGetFile";
            this.btnGetFile.Size = new System.Drawing.Size(94, 26);
            this.btnGetFile.TabIndex = 77;
            this.btnGetFile.Text = "Get File";
            this.btnGetFile.UseVisualStyleBackColor = false;
            this.btnGetFile.Click += new System.EventHandler(this.btnGetFile_Click);
            // 
            // gbFileFormat
            // 
            this.gbFileFormat.Controls.Add(this.OneWord);
            this.gbFileFormat.Controls.Add(this.AllWord);
            this.gbFileFormat.Location = new System.Drawing.Point(2, 64);
            this.gbFileFormat.Name = "gbFileFormat";
            this.gbFileFormat.Size = new System.Drawing.Size(171, 37);
            this.gbFileFormat.TabIndex = 76;
            this.gbFileFormat.TabStop = false;
            this.gbFileFormat.Text = "File Format";
            // 
            // OneWord
            // 
            this.OneWord.AutoSize = true;
            this.OneWord.Location = new System.Drawing.Point(6, 14);
            this.OneWord.Name = "OneWord";
            this.OneWord.Size = new System.Drawing.Size(74, 17);
            this.OneWord.TabIndex = 55;
            this.OneWord.TabStop = true;
            this.OneWord.Text = "One Word";
            this.OneWord.UseVisualStyleBackColor = true;
            // 
            // AllWord
            // 
            this.AllWord.AutoSize = true;
            this.AllWord.Location = new System.Drawing.Point(89, 14);
            this.AllWord.Name = "AllWord";
            this.AllWord.Size = new System.Drawing.Size(70, 17);
            this.AllWord.TabIndex = 56;
            this.AllWord.TabStop = true;
            this.AllWord.Text = "All Words";
            this.AllWord.UseVisualStyleBackColor = true;
            // 
            // lblValidWordsFound
            // 
            this.lblValidWordsFound.AutoEllipsis = true;
            this.lblValidWordsFound.AutoSize = true;
            this.lblValidWordsFound.BackColor = System.Drawing.Color.Transparent;
            this.lblValidWordsFound.Location = new System.Drawing.Point(178, 17);
            this.lblValidWordsFound.Name = "lblValidWordsFound";
            this.lblValidWordsFound.Size = new System.Drawing.Size(97, 13);
            this.lblValidWordsFound.TabIndex = 75;
            this.lblValidWordsFound.Text = "Valid Words Found";
            // 
            // lblWordsNotValid
            // 
            this.lblWordsNotValid.AutoEllipsis = true;
            this.lblWordsNotValid.AutoSize = true;
            this.lblWordsNotValid.BackColor = System.Drawing.Color.Transparent;
            this.lblWordsNotValid.Location = new System.Drawing.Point(6, 229);
            this.lblWordsNotValid.Name = "lblWordsNotValid";
            this.lblWordsNotValid.Size = new System.Drawing.Size(84, 13);
            this.lblWordsNotValid.TabIndex = 74;
            this.lblWordsNotValid.Text = "Words Not Valid";
            // 
            // lblUnlistedCount
            // 
            this.lblUnlistedCount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblUnlistedCount.AutoEllipsis = true;
            this.lblUnlistedCount.Location = new System.Drawing.Point(6, 394);
            this.lblUnlistedCount.Name = "lblUnlistedCount";
            this.lblUnlistedCount.Size = new System.Drawing.Size(160, 17);
            this.lblUnlistedCount.TabIndex = 73;
            this.lblUnlistedCount.Text = "List is Empty";
            // 
            // txtProgress
            // 
            this.txtProgress.Location = new System.Drawing.Point(188, 329);
            this.txtProgress.Multiline = true;
            this.txtProgress.Name = "txtProgress";
            this.txtProgress.ReadOnly = true;
            this.txtProgress.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtProgress.Size = new System.Drawing.Size(348, 60);
            this.txtProgress.TabIndex = 72;
            // 
            // lstUnlisted
            // 
            this.lstUnlisted.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.lstUnlisted.ContextMenuStrip = this.contextMenuStrip2;
            this.lstUnlisted.FormattingEnabled = true;
            this.lstUnlisted.Location = new System.Drawing.Point(3, 244);
            this.lstUnlisted.Name = "lstUnlisted";
            this.lstUnlisted.Size = new System.Drawing.Size(170, 147);
            this.lstUnlisted.TabIndex = 71;
            // 
            // contextMenuStrip2
            // 
            this.contextMenuStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.popSaveUnlisted,
            this.popCopyUnlisted});
            this.contextMenuStrip2.Name = "contextMenuStrip2";
            this.contextMenuStrip2.Size = new System.Drawing.Size(124, 48);
            // 
            // popSaveUnlisted
            // 
            this.popSaveUnlisted.Name = "popSaveUnlisted";
            this.popSaveUnlisted.Size = new System.Drawing.Size(123, 22);
            this.popSaveUnlisted.Text = "Save List";
            this.popSaveUnlisted.Click += new System.EventHandler(this.popSaveUnlisted_Click);
            // 
            // popCopyUnlisted
            // 
            this.popCopyUnlisted.Name = "popCopyUnlisted";
            this.popCopyUnlisted.Size = new System.Drawing.Size(123, 22);
            this.popCopyUnlisted.Text = "Copy List";
            this.popCopyUnlisted.Click += new System.EventHandler(this.popCopyUnlisted_Click);
            // 
            // btnAddSingle
            // 
            this.btnAddSingle.AutoEllipsis = true;
            this.btnAddSingle.BackColor = System.Drawing.Color.CornflowerBlue;
            this.btnAddSingle.ForeColor = System.Drawing.Color.White;
            this.btnAddSingle.Location = new System.Drawing.Point(3, 195);
            this.btnAddSingle.Name = "btnAddSingle";
            this.btnAddSingle.Size = new System.Drawing.Size(119, 26);
            this.btnAddSingle.TabIndex = 69;
            this.btnAddSingle.Text = "Add My Words";
            this.btnAddSingle.UseVisualStyleBackColor = false;
            this.btnAddSingle.Click += new System.EventHandler(this.btnAddSingle_Click);
            // 
            // txtMyWord
            // 
            this.txtMyWord.AllowDrop = true;
            this.txtMyWord.Location = new System.Drawing.Point(1, 108);
            this.txtMyWord.Multiline = true;
            this.txtMyWord.Name = "txtMyWord";
            this.txtMyWord.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtMyWord.Size = new System.Drawing.Size(171, 81);
            this.txtMyWord.TabIndex = 68;
            this.txtMyWord.DragDrop += new System.Windows.Forms.DragEventHandler(this.txtMyWord_DragDrop);
            this.txtMyWord.DragEnter += new System.Windows.Forms.DragEventHandler(this.txtMyWord_DragEnter);
            this.txtMyWord.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMyWord_KeyPress);
            // 
            // btnFindFile
            // 
            this.btnFindFile.AutoEllipsis = true;
            this.btnFindFile.BackColor = System.Drawing.Color.CornflowerBlue;
            this.btnFindFile.ForeColor = System.Drawing.Color.White;
            this.btnFindFile.Location = new System.Drawing.Point(2, 14);
            this.btnFindFile.Name = "btnFindFile";
            this.btnFindFile.Size = new System.Drawing.Size(73, 26);
            this.btnFindFile.TabIndex = 67;
            this.btnFindFile.Text = "Search";
            this.btnFindFile.UseVisualStyleBackColor = false;
            this.btnFindFile.Click += new System.EventHandler(this.btnFindFile_Click);
            // 
            // txtImportFile
            // 
            this.txtImportFile.AllowDrop = true;
            this.txtImportFile.Location = new System.Drawing.Point(2, 41);
            this.txtImportFile.MaxLength = 255;
            this.txtImportFile.Name = "txtImportFile";
            this.txtImportFile.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtImportFile.Size = new System.Drawing.Size(171, 20);
            this.txtImportFile.TabIndex = 70;
            // 
            // lblParameters
            // 
            this.lblParameters.AutoSize = true;
            this.lblParameters.Location = new System.Drawing.Point(81, 8);
            this.lblParameters.Name = "lblParameters";
            this.lblParameters.Size = new System.Drawing.Size(60, 13);
            this.lblParameters.TabIndex = 87;
            this.lblParameters.Text = "Parameters";
            this.lblParameters.Visible = false;
            // 
            // btnClearLists
            // 
            this.btnClearLists.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnClearLists.AutoEllipsis = true;
            this.btnClearLists.BackColor = System.Drawing.Color.CornflowerBlue;
            this.btnClearLists.ForeColor = System.Drawing.Color.White;
            this.btnClearLists.Location = new System.Drawing.Point(88, 394);
            this.btnClearLists.Name = "btnClearLists";
            this.btnClearLists.Size = new System.Drawing.Size(86, 21);
            this.btnClearLists.TabIndex = 88;
            this.btnClearLists.Text = "Clear Lists";
            this.btnClearLists.UseVisualStyleBackColor = false;
            this.btnClearLists.Click += new System.EventHandler(this.btnClearLists_Click);
            // 
            // frmTextfiles
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(568, 442);
            this.Controls.Add(this.btnClearLists);
            this.Controls.Add(this.txtProgress);
            this.Controls.Add(this.btnGetFile);
            this.Controls.Add(this.gbFileFormat);
            this.Controls.Add(this.lblValidWordsFound);
            this.Controls.Add(this.lblWordsNotValid);
            this.Controls.Add(this.lblUnlistedCount);
            this.Controls.Add(this.lstUnlisted);
            this.Controls.Add(this.btnAddSingle);
            this.Controls.Add(this.txtMyWord);
            this.Controls.Add(this.txtImportFile);
            this.Controls.Add(this.btnFindFile);
            this.Controls.Add(this.lblParameters);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmTextfiles";
            this.Load += new System.EventHandler(this.frmTextfiles_Load);
            this.Shown += new System.EventHandler(this.frmTextfiles_Shown);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.frmTextfiles_HelpRequested);
            this.Controls.SetChildIndex(this.lblParameters, 0);
            this.Controls.SetChildIndex(this.lblTrigger, 0);
            this.Controls.SetChildIndex(this.lstResults, 0);
            this.Controls.SetChildIndex(this.btnFindFile, 0);
            this.Controls.SetChildIndex(this.pnlDetail, 0);
            this.Controls.SetChildIndex(this.txtImportFile, 0);
            this.Controls.SetChildIndex(this.txtMyWord, 0);
            this.Controls.SetChildIndex(this.btnAddSingle, 0);
            this.Controls.SetChildIndex(this.lstUnlisted, 0);
            this.Controls.SetChildIndex(this.lblUnlistedCount, 0);
            this.Controls.SetChildIndex(this.lblWordsNotValid, 0);
            this.Controls.SetChildIndex(this.lblValidWordsFound, 0);
            this.Controls.SetChildIndex(this.gbFileFormat, 0);
            this.Controls.SetChildIndex(this.btnGetFile, 0);
            this.Controls.SetChildIndex(this.txtProgress, 0);
            this.Controls.SetChildIndex(this.btnClearLists, 0);
            this.pnlDetail.ResumeLayout(false);
            this.pnlDetail.PerformLayout();
            this.gbFileFormat.ResumeLayout(false);
            this.gbFileFormat.PerformLayout();
            this.contextMenuStrip2.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Button btnGetFile;
        private System.Windows.Forms.GroupBox gbFileFormat;
        private System.Windows.Forms.RadioButton OneWord;
        private System.Windows.Forms.RadioButton AllWord;
        private System.Windows.Forms.Label lblValidWordsFound;
        private System.Windows.Forms.Label lblWordsNotValid;
        private System.Windows.Forms.Label lblUnlistedCount;
        private System.Windows.Forms.TextBox txtProgress;
        private System.Windows.Forms.ListBox lstUnlisted;
        private System.Windows.Forms.Button btnAddSingle;
        private System.Windows.Forms.TextBox txtMyWord;
        private System.Windows.Forms.Button btnFindFile;
        private System.Windows.Forms.TextBox txtImportFile;
        protected System.Windows.Forms.Label lblParameters;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip2;
        private System.Windows.Forms.ToolStripMenuItem popSaveUnlisted;
        private System.Windows.Forms.ToolStripMenuItem popCopyUnlisted;
        private System.Windows.Forms.Button btnClearLists;
    }
}
