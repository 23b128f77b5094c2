namespace Hoot
{
    partial class frmCombo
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmCombo));
            this.gbFilter = new System.Windows.Forms.GroupBox();
            this.chkIncludeSearch = new System.Windows.Forms.CheckBox();
            this.btnClearFilter = new System.Windows.Forms.Button();
            this.btnFilter = new System.Windows.Forms.Button();
            this.txtFilter = new System.Windows.Forms.TextBox();
            this.btnClearAll = new System.Windows.Forms.Button();
            this.btnNewWindow = new System.Windows.Forms.Button();
            this.btnClearSearch = new System.Windows.Forms.Button();
            this.btnClearBegin = new System.Windows.Forms.Button();
            this.btnClearEnd = new System.Windows.Forms.Button();
            this.cboMax = new System.Windows.Forms.ComboBox();
            this.cboMin = new System.Windows.Forms.ComboBox();
            this.lblEnd = new System.Windows.Forms.Label();
            this.cboEnd = new System.Windows.Forms.ComboBox();
            this.lblMin = new System.Windows.Forms.Label();
            this.lblMax = new System.Windows.Forms.Label();
            this.txtSearch = new System.Windows.Forms.TextBox();
            this.cboSearchType = new System.Windows.Forms.ComboBox();
            this.btnSearch = new System.Windows.Forms.Button();
            this.lblBegin = new System.Windows.Forms.Label();
            this.cboBegin = new System.Windows.Forms.ComboBox();
            this.lblParameters = new System.Windows.Forms.Label();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.pnlDetail.SuspendLayout();
            this.gbFilter.SuspendLayout();
            this.SuspendLayout();
            // 
            // lstResults
            // 
            this.lstResults.ItemHeight = 22;
            this.lstResults.Location = new System.Drawing.Point(238, 14);
            this.lstResults.Margin = new System.Windows.Forms.Padding(5);
            this.lstResults.MinimumSize = new System.Drawing.Size(175, 394);
            this.lstResults.Size = new System.Drawing.Size(505, 532);
            this.lstResults.SelectedIndexChanged += new System.EventHandler(this.lstResults_SelectedIndexChanged);
            // 
            // pnlDetail
            // 
            this.pnlDetail.Size = new System.Drawing.Size(189, 499);
            // 
            // lstExtensions
            // 
            this.lstExtensions.ItemHeight = 16;
            this.lstExtensions.Margin = new System.Windows.Forms.Padding(5);
            this.lstExtensions.Size = new System.Drawing.Size(169, 148);
            // 
            // lstHooks
            // 
            this.lstHooks.ItemHeight = 16;
            this.lstHooks.Margin = new System.Windows.Forms.Padding(5);
            this.lstHooks.MaximumSize = new System.Drawing.Size(271, 496);
            // 
            // lstBA
            // 
            this.lstBA.ItemHeight = 16;
            this.lstBA.Margin = new System.Windows.Forms.Padding(5);
            // 
            // gbFilter
            // 
            this.gbFilter.Controls.Add(this.chkIncludeSearch);
            this.gbFilter.Controls.Add(this.btnClearFilter);
            this.gbFilter.Controls.Add(this.btnFilter);
            this.gbFilter.Controls.Add(this.txtFilter);
            this.gbFilter.Location = new System.Drawing.Point(0, 312);
            this.gbFilter.Margin = new System.Windows.Forms.Padding(4);
            this.gbFilter.Name = "gbFilter";
            this.gbFilter.Padding = new System.Windows.Forms.Padding(4);
            this.gbFilter.Size = new System.Drawing.Size(232, 74);
            this.gbFilter.TabIndex = 85;
            this.gbFilter.TabStop = false;
            this.gbFilter.Text = "Filter";
            // 
            // chkIncludeSearch
            // 
            this.chkIncludeSearch.AutoSize = true;
            this.chkIncludeSearch.Checked = true;
            this.chkIncludeSearch.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkIncludeSearch.Location = new System.Drawing.Point(9, 54);
            this.chkIncludeSearch.Margin = new System.Windows.Forms.Padding(4);
            this.chkIncludeSearch.Name = "chkIncludeSearch";
            this.chkIncludeSearch.Size = new System.Drawing.Size(161, 21);
            this.chkIncludeSearch.TabIndex = 67;
            this.chkIncludeSearch.Text = "Include Search Term";
            this.chkIncludeSearch.UseVisualStyleBackColor = true;
            // 
            // btnClearFilter
            // 
            this.btnClearFilter.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClearFilter.Location = new System.Drawing.Point(137, 21);
            this.btnClearFilter.Margin = new System.Windows.Forms.Padding(4);
            this.btnClearFilter.Name = "btnClearFilter";
            this.btnClearFilter.Size = new System.Drawing.Size(21, 31);
            this.btnClearFilter.TabIndex = 66;
            this.btnClearFilter.Text = "X";
            this.btnClearFilter.UseVisualStyleBackColor = true;
            this.btnClearFilter.Click += new System.EventHandler(this.btnClearFilter_Click);
            // 
            // btnFilter
            // 
            this.btnFilter.AutoEllipsis = true;
            this.btnFilter.Location = new System.Drawing.Point(161, 21);
            this.btnFilter.Margin = new System.Windows.Forms.Padding(4);
            this.btnFilter.Name = "btnFilter";
            this.btnFilter.Size = new System.Drawing.Size(63, 31);
            this.btnFilter.TabIndex = 1;
            this.btnFilter.Text = "Filter";
            this.btnFilter.UseVisualStyleBackColor = true;
            this.btnFilter.Click += new System.EventHandler(this.btnFilter_Click);
            // 
            // txtFilter
            // 
            this.txtFilter.Font = new System.Drawing.Font("Ubuntu", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtFilter.Location = new System.Drawing.Point(8, 21);
            this.txtFilter.Margin = new System.Windows.Forms.Padding(4);
            this.txtFilter.Name = "txtFilter";
            this.txtFilter.Size = new System.Drawing.Size(125, 29);
            this.txtFilter.TabIndex = 0;
            this.toolTip1.SetToolTip(this.txtFilter, "Only show words using this rack");
            this.txtFilter.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtFilter_KeyPress);
            // 
            // btnClearAll
            // 
            this.btnClearAll.AutoEllipsis = true;
            this.btnClearAll.Location = new System.Drawing.Point(9, 393);
            this.btnClearAll.Margin = new System.Windows.Forms.Padding(4);
            this.btnClearAll.Name = "btnClearAll";
            this.btnClearAll.Size = new System.Drawing.Size(105, 31);
            this.btnClearAll.TabIndex = 76;
            this.btnClearAll.Text = "Clear All";
            this.btnClearAll.UseVisualStyleBackColor = true;
            this.btnClearAll.Click += new System.EventHandler(this.btnClearAll_Click);
            // 
            // btnNewWindow
            // 
            this.btnNewWindow.AutoEllipsis = true;
            this.btnNewWindow.Location = new System.Drawing.Point(117, 393);
            this.btnNewWindow.Margin = new System.Windows.Forms.Padding(4);
            this.btnNewWindow.Name = "btnNewWindow";
            this.btnNewWindow.Size = new System.Drawing.Size(108, 31);
            this.btnNewWindow.TabIndex = 77;
            this.btnNewWindow.Text = "New Window";
            this.btnNewWindow.UseVisualStyleBackColor = true;
            this.btnNewWindow.Click += new System.EventHandler(this.btnNewWindow_Click);
            // 
            // btnClearSearch
            // 
            this.btnClearSearch.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClearSearch.Location = new System.Drawing.Point(204, 76);
            this.btnClearSearch.Margin = new System.Windows.Forms.Padding(4);
            this.btnClearSearch.Name = "btnClearSearch";
            this.btnClearSearch.Size = new System.Drawing.Size(21, 31);
            this.btnClearSearch.TabIndex = 84;
            this.btnClearSearch.Text = "X";
            this.btnClearSearch.UseVisualStyleBackColor = true;
            this.btnClearSearch.Click += new System.EventHandler(this.btnClearSearch_Click);
            // 
            // btnClearBegin
            // 
            this.btnClearBegin.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClearBegin.Location = new System.Drawing.Point(204, 170);
            this.btnClearBegin.Margin = new System.Windows.Forms.Padding(4);
            this.btnClearBegin.Name = "btnClearBegin";
            this.btnClearBegin.Size = new System.Drawing.Size(21, 31);
            this.btnClearBegin.TabIndex = 83;
            this.btnClearBegin.Text = "X";
            this.btnClearBegin.UseVisualStyleBackColor = true;
            this.btnClearBegin.Click += new System.EventHandler(this.btnClearBegin_Click);
            // 
            // btnClearEnd
            // 
            this.btnClearEnd.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClearEnd.Location = new System.Drawing.Point(204, 209);
            this.btnClearEnd.Margin = new System.Windows.Forms.Padding(4);
            this.btnClearEnd.Name = "btnClearEnd";
            this.btnClearEnd.Size = new System.Drawing.Size(21, 31);
            this.btnClearEnd.TabIndex = 82;
            this.btnClearEnd.Text = "X";
            this.btnClearEnd.UseVisualStyleBackColor = true;
            this.btnClearEnd.Click += new System.EventHandler(this.btnClearEnd_Click);
            // 
            // cboMax
            // 
            this.cboMax.FormattingEnabled = true;
            this.cboMax.Location = new System.Drawing.Point(124, 134);
            this.cboMax.Margin = new System.Windows.Forms.Padding(4);
            this.cboMax.Name = "cboMax";
            this.cboMax.Size = new System.Drawing.Size(100, 24);
            this.cboMax.TabIndex = 72;
            this.cboMax.SelectedIndexChanged += new System.EventHandler(this.cboMax_SelectedIndexChanged);
            // 
            // cboMin
            // 
            this.cboMin.FormattingEnabled = true;
            this.cboMin.Location = new System.Drawing.Point(9, 134);
            this.cboMin.Margin = new System.Windows.Forms.Padding(4);
            this.cboMin.Name = "cboMin";
            this.cboMin.Size = new System.Drawing.Size(100, 24);
            this.cboMin.TabIndex = 71;
            this.cboMin.SelectedIndexChanged += new System.EventHandler(this.cboMin_SelectedIndexChanged);
            // 
            // lblEnd
            // 
            this.lblEnd.AutoEllipsis = true;
            this.lblEnd.Location = new System.Drawing.Point(1, 206);
            this.lblEnd.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblEnd.Name = "lblEnd";
            this.lblEnd.Size = new System.Drawing.Size(81, 36);
            this.lblEnd.TabIndex = 81;
            this.lblEnd.Text = "Ends with";
            this.lblEnd.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // cboEnd
            // 
            this.cboEnd.Font = new System.Drawing.Font("Ubuntu", 8.999999F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboEnd.FormattingEnabled = true;
            this.cboEnd.Items.AddRange(new object[] {
            "All",
            "A",
            "B",
            "C",
            "D",
            "E",
            "F",
            "G",
            "H",
            "I",
            "J",
            "K",
            "L",
            "M",
            "N",
            "O",
            "P",
            "Q",
            "R",
            "S",
            "T",
            "U",
            "V",
            "W",
            "X",
            "Y",
            "Z"});
            this.cboEnd.Location = new System.Drawing.Point(84, 209);
            this.cboEnd.Margin = new System.Windows.Forms.Padding(4);
            this.cboEnd.MaxDropDownItems = 13;
            this.cboEnd.Name = "cboEnd";
            this.cboEnd.Size = new System.Drawing.Size(117, 27);
            this.cboEnd.TabIndex = 74;
            this.cboEnd.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cboEnd_KeyPress);
            // 
            // lblMin
            // 
            this.lblMin.AutoEllipsis = true;
            this.lblMin.Location = new System.Drawing.Point(17, 117);
            this.lblMin.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblMin.Name = "lblMin";
            this.lblMin.Size = new System.Drawing.Size(96, 16);
            this.lblMin.TabIndex = 80;
            this.lblMin.Text = "Min Length";
            this.lblMin.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblMax
            // 
            this.lblMax.AutoEllipsis = true;
            this.lblMax.Location = new System.Drawing.Point(120, 117);
            this.lblMax.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblMax.Name = "lblMax";
            this.lblMax.Size = new System.Drawing.Size(101, 16);
            this.lblMax.TabIndex = 79;
            this.lblMax.Text = "Max Length";
            this.lblMax.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtSearch
            // 
            this.txtSearch.Font = new System.Drawing.Font("Ubuntu", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSearch.Location = new System.Drawing.Point(9, 76);
            this.txtSearch.Margin = new System.Windows.Forms.Padding(4);
            this.txtSearch.Name = "txtSearch";
            this.txtSearch.Size = new System.Drawing.Size(192, 29);
            this.txtSearch.TabIndex = 70;
            this.txtSearch.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSearch_KeyPress);
            // 
            // cboSearchType
            // 
            this.cboSearchType.Font = new System.Drawing.Font("Ubuntu", 9.749999F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboSearchType.ForeColor = System.Drawing.Color.DimGray;
            this.cboSearchType.FormattingEnabled = true;
            this.cboSearchType.Items.AddRange(new object[] {
            "Letter Count",
            "Anagrams"});
            this.cboSearchType.Location = new System.Drawing.Point(9, 30);
            this.cboSearchType.Margin = new System.Windows.Forms.Padding(4);
            this.cboSearchType.Name = "cboSearchType";
            this.cboSearchType.Size = new System.Drawing.Size(215, 29);
            this.cboSearchType.TabIndex = 69;
            this.cboSearchType.SelectedIndexChanged += new System.EventHandler(this.cboSearchType_SelectedIndexChanged);
            // 
            // btnSearch
            // 
            this.btnSearch.AutoEllipsis = true;
            this.btnSearch.BackColor = System.Drawing.Color.CornflowerBlue;
            this.btnSearch.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnSearch.ForeColor = System.Drawing.Color.White;
            this.btnSearch.Location = new System.Drawing.Point(39, 250);
            this.btnSearch.Margin = new System.Windows.Forms.Padding(4);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(164, 31);
            this.btnSearch.TabIndex = 75;
            this.btnSearch.Text = "Search";
            this.btnSearch.UseVisualStyleBackColor = false;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // lblBegin
            // 
            this.lblBegin.AutoEllipsis = true;
            this.lblBegin.Location = new System.Drawing.Point(1, 166);
            this.lblBegin.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblBegin.Name = "lblBegin";
            this.lblBegin.Size = new System.Drawing.Size(81, 36);
            this.lblBegin.TabIndex = 78;
            this.lblBegin.Text = "Begins with";
            this.lblBegin.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // cboBegin
            // 
            this.cboBegin.Font = new System.Drawing.Font("Ubuntu", 8.999999F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboBegin.FormattingEnabled = true;
            this.cboBegin.Items.AddRange(new object[] {
            "All",
            "A",
            "B",
            "C",
            "D",
            "E",
            "F",
            "G",
            "H",
            "I",
            "J",
            "K",
            "L",
            "M",
            "N",
            "O",
            "P",
            "Q",
            "R",
            "S",
            "T",
            "U",
            "V",
            "W",
            "X",
            "Y",
            "Z"});
            this.cboBegin.Location = new System.Drawing.Point(84, 170);
            this.cboBegin.Margin = new System.Windows.Forms.Padding(4);
            this.cboBegin.MaxDropDownItems = 13;
            this.cboBegin.Name = "cboBegin";
            this.cboBegin.Size = new System.Drawing.Size(117, 27);
            this.cboBegin.TabIndex = 73;
            this.cboBegin.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cboBegin_KeyPress);
            // 
            // lblParameters
            // 
            this.lblParameters.AutoSize = true;
            this.lblParameters.Location = new System.Drawing.Point(145, 10);
            this.lblParameters.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblParameters.Name = "lblParameters";
            this.lblParameters.Size = new System.Drawing.Size(81, 17);
            this.lblParameters.TabIndex = 86;
            this.lblParameters.Text = "Parameters";
            this.lblParameters.Visible = false;
            // 
            // frmCombo
            // 
            this.AcceptButton = this.btnSearch;
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.ClientSize = new System.Drawing.Size(757, 593);
            this.Controls.Add(this.lblParameters);
            this.Controls.Add(this.gbFilter);
            this.Controls.Add(this.btnClearAll);
            this.Controls.Add(this.btnNewWindow);
            this.Controls.Add(this.btnClearSearch);
            this.Controls.Add(this.btnClearBegin);
            this.Controls.Add(this.btnClearEnd);
            this.Controls.Add(this.cboMax);
            this.Controls.Add(this.cboMin);
            this.Controls.Add(this.lblEnd);
            this.Controls.Add(this.cboEnd);
            this.Controls.Add(this.lblMin);
            this.Controls.Add(this.lblMax);
            this.Controls.Add(this.txtSearch);
            this.Controls.Add(this.cboSearchType);
            this.Controls.Add(this.btnSearch);
            this.Controls.Add(this.lblBegin);
            this.Controls.Add(this.cboBegin);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(5);
            this.MinimumSize = new System.Drawing.Size(529, 500);
            this.Name = "frmCombo";
            this.Text = "Combination";
            this.Load += new System.EventHandler(this.frmCombo_Load);
            this.Shown += new System.EventHandler(this.frmCombo_Shown);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.frmCombo_HelpRequested);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.frmBasicSearches_KeyPress);
            this.Controls.SetChildIndex(this.lblTrigger, 0);
            this.Controls.SetChildIndex(this.lstResults, 0);
            this.Controls.SetChildIndex(this.cboBegin, 0);
            this.Controls.SetChildIndex(this.lblBegin, 0);
            this.Controls.SetChildIndex(this.btnSearch, 0);
            this.Controls.SetChildIndex(this.cboSearchType, 0);
            this.Controls.SetChildIndex(this.txtSearch, 0);
            this.Controls.SetChildIndex(this.lblMax, 0);
            this.Controls.SetChildIndex(this.lblMin, 0);
            this.Controls.SetChildIndex(this.cboEnd, 0);
            this.Controls.SetChildIndex(this.lblEnd, 0);
            this.Controls.SetChildIndex(this.cboMin, 0);
            this.Controls.SetChildIndex(this.cboMax, 0);
            this.Controls.SetChildIndex(this.btnClearEnd, 0);
            this.Controls.SetChildIndex(this.btnClearBegin, 0);
            this.Controls.SetChildIndex(this.btnClearSearch, 0);
            this.Controls.SetChildIndex(this.btnNewWindow, 0);
            this.Controls.SetChildIndex(this.btnClearAll, 0);
            this.Controls.SetChildIndex(this.gbFilter, 0);
            this.Controls.SetChildIndex(this.lblParameters, 0);
            this.Controls.SetChildIndex(this.pnlDetail, 0);
            this.pnlDetail.ResumeLayout(false);
            this.pnlDetail.PerformLayout();
            this.gbFilter.ResumeLayout(false);
            this.gbFilter.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.GroupBox gbFilter;
        private System.Windows.Forms.Button btnClearFilter;
        private System.Windows.Forms.Button btnFilter;
        private System.Windows.Forms.TextBox txtFilter;
        private System.Windows.Forms.Button btnClearAll;
        private System.Windows.Forms.Button btnNewWindow;
        private System.Windows.Forms.Button btnClearSearch;
        private System.Windows.Forms.Button btnClearBegin;
        private System.Windows.Forms.Button btnClearEnd;
        private System.Windows.Forms.ComboBox cboMax;
        private System.Windows.Forms.ComboBox cboMin;
        private System.Windows.Forms.Label lblEnd;
        private System.Windows.Forms.ComboBox cboEnd;
        private System.Windows.Forms.Label lblMin;
        private System.Windows.Forms.Label lblMax;
        private System.Windows.Forms.TextBox txtSearch;
        private System.Windows.Forms.ComboBox cboSearchType;
        private System.Windows.Forms.Button btnSearch;
        private System.Windows.Forms.Label lblBegin;
        private System.Windows.Forms.ComboBox cboBegin;
        protected System.Windows.Forms.Label lblParameters;
        private System.Windows.Forms.CheckBox chkIncludeSearch;
        private System.Windows.Forms.ToolTip toolTip1;
    }
}
