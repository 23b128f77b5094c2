namespace Hoot
{
    partial class frmKnownWords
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmKnownWords));
            this.btnClearKnown = new System.Windows.Forms.Button();
            this.userIDLabel = new System.Windows.Forms.Label();
            this.lstKnownWords = new System.Windows.Forms.ListBox();
            this.userIDTextBox = new System.Windows.Forms.TextBox();
            this.lblUserName = new System.Windows.Forms.Label();
            this.lblTrigger = new System.Windows.Forms.Label();
            this.btnDeleteWords = new System.Windows.Forms.Button();
            this.numLetterWidth = new System.Windows.Forms.NumericUpDown();
            this.lblWidth = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.numLetterWidth)).BeginInit();
            this.SuspendLayout();
            // 
            // btnClearKnown
            // 
            this.btnClearKnown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClearKnown.AutoEllipsis = true;
            this.btnClearKnown.Location = new System.Drawing.Point(178, 374);
            this.btnClearKnown.Name = "btnClearKnown";
            this.btnClearKnown.Size = new System.Drawing.Size(146, 25);
            this.btnClearKnown.TabIndex = 11;
            this.btnClearKnown.Text = "Clear Known Words";
            this.btnClearKnown.UseVisualStyleBackColor = true;
            this.btnClearKnown.Click += new System.EventHandler(this.btnClearKnown_Click);
            // 
            // userIDLabel
            // 
            this.userIDLabel.AutoEllipsis = true;
            this.userIDLabel.AutoSize = true;
            this.userIDLabel.Location = new System.Drawing.Point(161, 367);
            this.userIDLabel.Name = "userIDLabel";
            this.userIDLabel.Size = new System.Drawing.Size(46, 13);
            this.userIDLabel.TabIndex = 19;
            this.userIDLabel.Text = "User ID:";
            this.userIDLabel.Visible = false;
            // 
            // lstKnownWords
            // 
            this.lstKnownWords.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lstKnownWords.ColumnWidth = 25;
            this.lstKnownWords.FormattingEnabled = true;
            this.lstKnownWords.Location = new System.Drawing.Point(15, 48);
            this.lstKnownWords.MultiColumn = true;
            this.lstKnownWords.Name = "lstKnownWords";
            this.lstKnownWords.SelectionMode = System.Windows.Forms.SelectionMode.MultiSimple;
            this.lstKnownWords.Size = new System.Drawing.Size(309, 316);
            this.lstKnownWords.TabIndex = 21;
            this.lstKnownWords.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.lstKnownWords_KeyPress);
            // 
            // userIDTextBox
            // 
            this.userIDTextBox.Location = new System.Drawing.Point(164, 383);
            this.userIDTextBox.Name = "userIDTextBox";
            this.userIDTextBox.Size = new System.Drawing.Size(48, 20);
            this.userIDTextBox.TabIndex = 20;
            this.userIDTextBox.Visible = false;
            // 
            // lblUserName
            // 
            this.lblUserName.AllowDrop = true;
            this.lblUserName.Font = new System.Drawing.Font("Trebuchet MS", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblUserName.Location = new System.Drawing.Point(15, 20);
            this.lblUserName.Name = "lblUserName";
            this.lblUserName.Size = new System.Drawing.Size(180, 27);
            this.lblUserName.TabIndex = 23;
            this.lblUserName.Text = "User Name";
            // 
            // lblTrigger
            // 
            this.lblTrigger.AutoSize = true;
            this.lblTrigger.Location = new System.Drawing.Point(1, 3);
            this.lblTrigger.Name = "lblTrigger";
            this.lblTrigger.Size = new System.Drawing.Size(40, 13);
            this.lblTrigger.TabIndex = 66;
            this.lblTrigger.Text = "Trigger";
            this.lblTrigger.Visible = false;
            this.lblTrigger.TextChanged += new System.EventHandler(this.lblTrigger_TextChanged);
            // 
            // btnDeleteWords
            // 
            this.btnDeleteWords.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnDeleteWords.AutoEllipsis = true;
            this.btnDeleteWords.BackColor = System.Drawing.Color.CornflowerBlue;
            this.btnDeleteWords.ForeColor = System.Drawing.Color.White;
            this.btnDeleteWords.Location = new System.Drawing.Point(15, 374);
            this.btnDeleteWords.Name = "btnDeleteWords";
            this.btnDeleteWords.Size = new System.Drawing.Size(117, 25);
            this.btnDeleteWords.TabIndex = 67;
            this.btnDeleteWords.Text = "Delete Word(s)";
            this.btnDeleteWords.UseVisualStyleBackColor = false;
            this.btnDeleteWords.Click += new System.EventHandler(this.btnDeleteKnown_Click);
            // 
            // numLetterWidth
            // 
            this.numLetterWidth.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.numLetterWidth.Location = new System.Drawing.Point(288, 24);
            this.numLetterWidth.Maximum = new decimal(new int[] {
            20,
            0,
            0,
            0});
            this.numLetterWidth.Minimum = new decimal(new int[] {
            4,
            0,
            0,
            0});
            this.numLetterWidth.Name = "numLetterWidth";
            this.numLetterWidth.Size = new System.Drawing.Size(36, 20);
            this.numLetterWidth.TabIndex = 68;
            this.numLetterWidth.Value = new decimal(new int[] {
            15,
            0,
            0,
            0});
            this.numLetterWidth.ValueChanged += new System.EventHandler(this.numLetterWidth_ValueChanged);
            // 
            // lblWidth
            // 
            this.lblWidth.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblWidth.AutoEllipsis = true;
            this.lblWidth.Location = new System.Drawing.Point(192, 26);
            this.lblWidth.Name = "lblWidth";
            this.lblWidth.Size = new System.Drawing.Size(99, 16);
            this.lblWidth.TabIndex = 69;
            this.lblWidth.Text = "Column Width";
            // 
            // frmKnownWords
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(336, 408);
            this.Controls.Add(this.lblUserName);
            this.Controls.Add(this.numLetterWidth);
            this.Controls.Add(this.btnDeleteWords);
            this.Controls.Add(this.lblTrigger);
            this.Controls.Add(this.btnClearKnown);
            this.Controls.Add(this.userIDLabel);
            this.Controls.Add(this.lstKnownWords);
            this.Controls.Add(this.userIDTextBox);
            this.Controls.Add(this.lblWidth);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmKnownWords";
            this.Text = "Known Words Manager";
            this.Load += new System.EventHandler(this.frmKnownWords_Load);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.frmKnownWords_HelpRequested);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.lstKnownWords_KeyPress);
            ((System.ComponentModel.ISupportInitialize)(this.numLetterWidth)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button btnClearKnown;
        private System.Windows.Forms.Label userIDLabel;
        private System.Windows.Forms.ListBox lstKnownWords;
        private System.Windows.Forms.TextBox userIDTextBox;
        private System.Windows.Forms.Label lblUserName;
        private System.Windows.Forms.Label lblTrigger;
        private System.Windows.Forms.Button btnDeleteWords;
        private System.Windows.Forms.NumericUpDown numLetterWidth;
        private System.Windows.Forms.Label lblWidth;
    }
}
