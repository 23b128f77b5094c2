namespace Hoot
{
    partial class frmDefinitions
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmDefinitions));
            this.txtFile = new System.Windows.Forms.TextBox();
            this.btnBrowse = new System.Windows.Forms.Button();
            this.txtProgress = new System.Windows.Forms.TextBox();
            this.btnDefList = new System.Windows.Forms.Button();
            this.cboLanguage = new System.Windows.Forms.ComboBox();
            this.txtLookup = new System.Windows.Forms.TextBox();
            this.btnLookup = new System.Windows.Forms.Button();
            this.txtDictionary = new System.Windows.Forms.TextBox();
            this.lblDictionary = new System.Windows.Forms.Label();
            this.gbFileFormat = new System.Windows.Forms.GroupBox();
            this.OneWord = new System.Windows.Forms.RadioButton();
            this.TabAndSpace = new System.Windows.Forms.RadioButton();
            this.lblTrigger = new System.Windows.Forms.Label();
            this.gbFileFormat.SuspendLayout();
            this.SuspendLayout();
            // 
            // txtFile
            // 
            this.txtFile.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtFile.Location = new System.Drawing.Point(12, 51);
            this.txtFile.Name = "txtFile";
            this.txtFile.Size = new System.Drawing.Size(201, 20);
            this.txtFile.TabIndex = 1;
            // 
            // btnBrowse
            // 
            this.btnBrowse.AutoEllipsis = true;
            this.btnBrowse.Location = new System.Drawing.Point(12, 21);
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.Size = new System.Drawing.Size(120, 25);
            this.btnBrowse.TabIndex = 2;
            this.btnBrowse.Text = "Browse";
            this.btnBrowse.UseVisualStyleBackColor = true;
            this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
            // 
            // txtProgress
            // 
            this.txtProgress.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtProgress.Location = new System.Drawing.Point(14, 168);
            this.txtProgress.Multiline = true;
            this.txtProgress.Name = "txtProgress";
            this.txtProgress.ReadOnly = true;
            this.txtProgress.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtProgress.Size = new System.Drawing.Size(260, 101);
            this.txtProgress.TabIndex = 73;
            this.txtProgress.Text = "Progress:\r\n";
            // 
            // btnDefList
            // 
            this.btnDefList.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDefList.AutoEllipsis = true;
            this.btnDefList.Location = new System.Drawing.Point(138, 21);
            this.btnDefList.Name = "btnDefList";
            this.btnDefList.Size = new System.Drawing.Size(133, 25);
            this.btnDefList.TabIndex = 74;
            this.btnDefList.Text = "Add Definitions";
            this.btnDefList.UseVisualStyleBackColor = true;
            this.btnDefList.Click += new System.EventHandler(this.btnDefList_Click);
            // 
            // cboLanguage
            // 
            this.cboLanguage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cboLanguage.FormattingEnabled = true;
            this.cboLanguage.Location = new System.Drawing.Point(219, 51);
            this.cboLanguage.Name = "cboLanguage";
            this.cboLanguage.Size = new System.Drawing.Size(51, 21);
            this.cboLanguage.TabIndex = 75;
            // 
            // txtLookup
            // 
            this.txtLookup.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.txtLookup.Location = new System.Drawing.Point(12, 292);
            this.txtLookup.Name = "txtLookup";
            this.txtLookup.Size = new System.Drawing.Size(136, 20);
            this.txtLookup.TabIndex = 76;
            this.txtLookup.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtLookup_KeyPress);
            // 
            // btnLookup
            // 
            this.btnLookup.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnLookup.AutoEllipsis = true;
            this.btnLookup.Location = new System.Drawing.Point(172, 292);
            this.btnLookup.Name = "btnLookup";
            this.btnLookup.Size = new System.Drawing.Size(99, 25);
            this.btnLookup.TabIndex = 77;
            this.btnLookup.Text = "Lookup";
            this.btnLookup.UseVisualStyleBackColor = true;
            this.btnLookup.Click += new System.EventHandler(this.btnLookup_Click);
            // 
            // txtDictionary
            // 
            this.txtDictionary.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtDictionary.Location = new System.Drawing.Point(73, 124);
            this.txtDictionary.Name = "txtDictionary";
            this.txtDictionary.Size = new System.Drawing.Size(197, 20);
            this.txtDictionary.TabIndex = 78;
            // 
            // lblDictionary
            // 
            this.lblDictionary.AutoEllipsis = true;
            this.lblDictionary.AutoSize = true;
            this.lblDictionary.Location = new System.Drawing.Point(13, 127);
            this.lblDictionary.Name = "lblDictionary";
            this.lblDictionary.Size = new System.Drawing.Size(54, 13);
            this.lblDictionary.TabIndex = 79;
            this.lblDictionary.Text = "Dictionary";
            // 
            // gbFileFormat
            // 
            this.gbFileFormat.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbFileFormat.Controls.Add(this.OneWord);
            this.gbFileFormat.Controls.Add(this.TabAndSpace);
            this.gbFileFormat.Location = new System.Drawing.Point(12, 77);
            this.gbFileFormat.Name = "gbFileFormat";
            this.gbFileFormat.Size = new System.Drawing.Size(259, 37);
            this.gbFileFormat.TabIndex = 80;
            this.gbFileFormat.TabStop = false;
            this.gbFileFormat.Text = "File Format";
            // 
            // OneWord
            // 
            this.OneWord.AutoSize = true;
            this.OneWord.Location = new System.Drawing.Point(6, 14);
            this.OneWord.Name = "OneWord";
            this.OneWord.Size = new System.Drawing.Size(87, 17);
            this.OneWord.TabIndex = 55;
            this.OneWord.TabStop = true;
            this.OneWord.Text = "One Per Line";
            this.OneWord.UseVisualStyleBackColor = true;
            // 
            // TabAndSpace
            // 
            this.TabAndSpace.AutoSize = true;
            this.TabAndSpace.Location = new System.Drawing.Point(113, 14);
            this.TabAndSpace.Name = "TabAndSpace";
            this.TabAndSpace.Size = new System.Drawing.Size(104, 17);
            this.TabAndSpace.TabIndex = 56;
            this.TabAndSpace.TabStop = true;
            this.TabAndSpace.Text = "Tab and Spaces";
            this.TabAndSpace.UseVisualStyleBackColor = true;
            // 
            // lblTrigger
            // 
            this.lblTrigger.AutoSize = true;
            this.lblTrigger.Location = new System.Drawing.Point(4, 5);
            this.lblTrigger.Name = "lblTrigger";
            this.lblTrigger.Size = new System.Drawing.Size(40, 13);
            this.lblTrigger.TabIndex = 81;
            this.lblTrigger.Text = "Trigger";
            this.lblTrigger.Visible = false;
            this.lblTrigger.TextChanged += new System.EventHandler(this.lblTrigger_TextChanged);
            // 
            // frmDefinitions
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(284, 324);
            this.Controls.Add(this.lblTrigger);
            this.Controls.Add(this.gbFileFormat);
            this.Controls.Add(this.lblDictionary);
            this.Controls.Add(this.txtDictionary);
            this.Controls.Add(this.btnLookup);
            this.Controls.Add(this.txtLookup);
            this.Controls.Add(this.cboLanguage);
            this.Controls.Add(this.btnDefList);
            this.Controls.Add(this.txtProgress);
            this.Controls.Add(this.btnBrowse);
            this.Controls.Add(this.txtFile);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MinimumSize = new System.Drawing.Size(300, 300);
            this.Name = "frmDefinitions";
            this.Text = "Add Definitions";
            this.Load += new System.EventHandler(this.frmDefinitions_Load);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.frmDefinitions_HelpRequested);
            this.gbFileFormat.ResumeLayout(false);
            this.gbFileFormat.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
