using System.Windows.Forms;
using System;
using System.Drawing;

namespace Hoot 
    {
    partial class appfrmCombo
        {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private ToolStripSeparator topSeparator;
        private ToolStripMenuItem popLoadSearch;
        private ToolStripMenuItem popSaveSearch;
        private Button btnClearAll;
        private Button btnClearSearch;
        private Button btnClearBegin;
        private Button btnClearEnd;
        private ComboBox cboMax;
        private ComboBox cboMin;
        private Label lblEnd;
        private ComboBox cboEnd;
        private Label lblMin;
        private Label lblMax;
        private TextBox txtSearch;
        private ComboBox cboSearchType;
        private Button btnSearch;
        private Label lblBegin;
        private ComboBox cboBegin;
        protected Label lblParameters;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(appfrmCombo));
            this.btnClearAll = new System.Windows.Forms.Button();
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
            this.pnlDetail.SuspendLayout();
            this.SuspendLayout();
            // 
            // lstResults
            // 
            this.lstResults.Location = new System.Drawing.Point(7, 124);
            this.lstResults.Size = new System.Drawing.Size(273, 292);
            this.lstResults.SelectedIndexChanged += new System.EventHandler(this.lstResults_SelectedIndexChanged);
            // 
            // pnlDetail
            // 
            this.pnlDetail.Location = new System.Drawing.Point(113, 155);
            this.pnlDetail.Size = new System.Drawing.Size(167, 249);
            // 
            // lblDefinition
            // 
            this.lblDefinition.Size = new System.Drawing.Size(149, 45);
            // 
            // lstExtensions
            // 
            this.lstExtensions.Location = new System.Drawing.Point(15, 268);
            this.lstExtensions.Size = new System.Drawing.Size(128, 4);
            // 
            // btnClearAll
            // 
            this.btnClearAll.AutoEllipsis = true;
            this.btnClearAll.Location = new System.Drawing.Point(76, 84);
            this.btnClearAll.Name = "btnClearAll";
            this.btnClearAll.Size = new System.Drawing.Size(54, 25);
            this.btnClearAll.TabIndex = 76;
            this.btnClearAll.Text = "Clear All";
            this.btnClearAll.UseVisualStyleBackColor = true;
            this.btnClearAll.Click += new System.EventHandler(this.btnClearAll_Click);
            // 
            // btnClearSearch
            // 
            this.btnClearSearch.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClearSearch.Location = new System.Drawing.Point(114, 53);
            this.btnClearSearch.Name = "btnClearSearch";
            this.btnClearSearch.Size = new System.Drawing.Size(16, 25);
            this.btnClearSearch.TabIndex = 84;
            this.btnClearSearch.Text = "X";
            this.btnClearSearch.UseVisualStyleBackColor = true;
            this.btnClearSearch.Click += new System.EventHandler(this.btnClearSearch_Click);
            // 
            // btnClearBegin
            // 
            this.btnClearBegin.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClearBegin.Location = new System.Drawing.Point(264, 51);
            this.btnClearBegin.Name = "btnClearBegin";
            this.btnClearBegin.Size = new System.Drawing.Size(16, 25);
            this.btnClearBegin.TabIndex = 83;
            this.btnClearBegin.Text = "X";
            this.btnClearBegin.UseVisualStyleBackColor = true;
            this.btnClearBegin.Click += new System.EventHandler(this.btnClearBegin_Click);
            // 
            // btnClearEnd
            // 
            this.btnClearEnd.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClearEnd.Location = new System.Drawing.Point(264, 83);
            this.btnClearEnd.Name = "btnClearEnd";
            this.btnClearEnd.Size = new System.Drawing.Size(16, 25);
            this.btnClearEnd.TabIndex = 82;
            this.btnClearEnd.Text = "X";
            this.btnClearEnd.UseVisualStyleBackColor = true;
            this.btnClearEnd.Click += new System.EventHandler(this.btnClearEnd_Click);
            // 
            // cboMax
            // 
            this.cboMax.FormattingEnabled = true;
            this.cboMax.Location = new System.Drawing.Point(215, 24);
            this.cboMax.Name = "cboMax";
            this.cboMax.Size = new System.Drawing.Size(64, 21);
            this.cboMax.TabIndex = 72;
            this.cboMax.SelectedIndexChanged += new System.EventHandler(this.cboMax_SelectedIndexChanged);
            // 
            // cboMin
            // 
            this.cboMin.FormattingEnabled = true;
            this.cboMin.Location = new System.Drawing.Point(148, 24);
            this.cboMin.Name = "cboMin";
            this.cboMin.Size = new System.Drawing.Size(64, 21);
            this.cboMin.TabIndex = 71;
            this.cboMin.SelectedIndexChanged += new System.EventHandler(this.cboMin_SelectedIndexChanged);
            // 
            // lblEnd
            // 
            this.lblEnd.AutoEllipsis = true;
            this.lblEnd.Location = new System.Drawing.Point(139, 81);
            this.lblEnd.Name = "lblEnd";
            this.lblEnd.Size = new System.Drawing.Size(39, 29);
            this.lblEnd.TabIndex = 81;
            this.lblEnd.Text = "Ends";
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
            this.cboEnd.Location = new System.Drawing.Point(178, 84);
            this.cboEnd.MaxDropDownItems = 13;
            this.cboEnd.Name = "cboEnd";
            this.cboEnd.Size = new System.Drawing.Size(84, 24);
            this.cboEnd.TabIndex = 74;
            this.cboEnd.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cboEnd_KeyPress);
            // 
            // lblMin
            // 
            this.lblMin.AutoEllipsis = true;
            this.lblMin.Location = new System.Drawing.Point(135, 10);
            this.lblMin.Name = "lblMin";
            this.lblMin.Size = new System.Drawing.Size(72, 13);
            this.lblMin.TabIndex = 80;
            this.lblMin.Text = "Min";
            this.lblMin.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblMax
            // 
            this.lblMax.AutoEllipsis = true;
            this.lblMax.Location = new System.Drawing.Point(212, 10);
            this.lblMax.Name = "lblMax";
            this.lblMax.Size = new System.Drawing.Size(76, 13);
            this.lblMax.TabIndex = 79;
            this.lblMax.Text = "Max";
            this.lblMax.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtSearch
            // 
            this.txtSearch.Font = new System.Drawing.Font("Ubuntu", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSearch.Location = new System.Drawing.Point(7, 53);
            this.txtSearch.Name = "txtSearch";
            this.txtSearch.Size = new System.Drawing.Size(106, 25);
            this.txtSearch.TabIndex = 70;
            this.txtSearch.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSearch_KeyPress);
            // 
            // cboSearchType
            // 
            this.cboSearchType.BackColor = System.Drawing.Color.Linen;
            this.cboSearchType.Font = new System.Drawing.Font("Ubuntu", 9.749999F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboSearchType.ForeColor = System.Drawing.Color.DimGray;
            this.cboSearchType.FormattingEnabled = true;
            this.cboSearchType.Items.AddRange(new object[] {
            "Letter Count",
            "Anagrams"});
            this.cboSearchType.Location = new System.Drawing.Point(7, 24);
            this.cboSearchType.Name = "cboSearchType";
            this.cboSearchType.Size = new System.Drawing.Size(135, 25);
            this.cboSearchType.TabIndex = 69;
            this.cboSearchType.SelectedIndexChanged += new System.EventHandler(this.cboSearchType_SelectedIndexChanged);
            // 
            // btnSearch
            // 
            this.btnSearch.AutoEllipsis = true;
            this.btnSearch.BackColor = System.Drawing.Color.CornflowerBlue;
            this.btnSearch.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnSearch.ForeColor = System.Drawing.Color.White;
            this.btnSearch.Location = new System.Drawing.Point(7, 84);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(55, 25);
            this.btnSearch.TabIndex = 75;
            this.btnSearch.Text = "Search";
            this.btnSearch.UseVisualStyleBackColor = false;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // lblBegin
            // 
            this.lblBegin.AutoEllipsis = true;
            this.lblBegin.Location = new System.Drawing.Point(139, 49);
            this.lblBegin.Name = "lblBegin";
            this.lblBegin.Size = new System.Drawing.Size(39, 29);
            this.lblBegin.TabIndex = 78;
            this.lblBegin.Text = "Begins";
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
            this.cboBegin.Location = new System.Drawing.Point(178, 52);
            this.cboBegin.MaxDropDownItems = 13;
            this.cboBegin.Name = "cboBegin";
            this.cboBegin.Size = new System.Drawing.Size(84, 24);
            this.cboBegin.TabIndex = 73;
            this.cboBegin.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cboBegin_KeyPress);
            // 
            // lblParameters
            // 
            this.lblParameters.AutoSize = true;
            this.lblParameters.Location = new System.Drawing.Point(70, 8);
            this.lblParameters.Name = "lblParameters";
            this.lblParameters.Size = new System.Drawing.Size(60, 13);
            this.lblParameters.TabIndex = 86;
            this.lblParameters.Text = "Parameters";
            this.lblParameters.Visible = false;
            // 
            // appfrmCombo
            // 
            this.AcceptButton = this.btnSearch;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(292, 442);
            this.Controls.Add(this.lblParameters);
            this.Controls.Add(this.btnClearAll);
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
            this.Name = "appfrmCombo";
            this.Text = "Combination";
            this.Load += new System.EventHandler(this.appfrmCombo_Load);
            this.Shown += new System.EventHandler(this.appfrmCombo_Shown);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.appfrmCombo_HelpRequested);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.frmBasicSearches_KeyPress);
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
            this.Controls.SetChildIndex(this.btnClearAll, 0);
            this.Controls.SetChildIndex(this.lblParameters, 0);
            this.Controls.SetChildIndex(this.pnlDetail, 0);
            this.Controls.SetChildIndex(this.lblTrigger, 0);
            this.Controls.SetChildIndex(this.lstResults, 0);
            this.pnlDetail.ResumeLayout(false);
            this.pnlDetail.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
    }
