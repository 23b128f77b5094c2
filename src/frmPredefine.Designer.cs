namespace Hoot
  {
  partial class frmPredefine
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
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmPredefine));
      this.cboSearch = new System.Windows.Forms.ComboBox();
      this.cboGroup = new System.Windows.Forms.ComboBox();
      this.lblTitle = new System.Windows.Forms.Label();
      this.btnSearch = new System.Windows.Forms.Button();
      this.cboMax = new System.Windows.Forms.ComboBox();
      this.cboMin = new System.Windows.Forms.ComboBox();
      this.lblMin = new System.Windows.Forms.Label();
      this.lblMax = new System.Windows.Forms.Label();
      this.pnlDetail.SuspendLayout();
      this.SuspendLayout();
      // 
      // lstResults
      // 
      this.lstResults.ItemHeight = 22;
      this.lstResults.Location = new System.Drawing.Point(238, 14);
      this.lstResults.Margin = new System.Windows.Forms.Padding(5);
      this.lstResults.MinimumSize = new System.Drawing.Size(175, 394);
      this.lstResults.Size = new System.Drawing.Size(505, 532);
      // 
      // pnlDetail
      // 
      this.pnlDetail.Size = new System.Drawing.Size(189, 500);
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
      // cboSearch
      // 
      this.cboSearch.Font = new System.Drawing.Font("Ubuntu", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.cboSearch.FormattingEnabled = true;
      this.cboSearch.Location = new System.Drawing.Point(31, 78);
      this.cboSearch.Margin = new System.Windows.Forms.Padding(4);
      this.cboSearch.Name = "cboSearch";
      this.cboSearch.Size = new System.Drawing.Size(175, 29);
      this.cboSearch.TabIndex = 52;
      // 
      // cboGroup
      // 
      this.cboGroup.Font = new System.Drawing.Font("Ubuntu", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.cboGroup.FormattingEnabled = true;
      this.cboGroup.Location = new System.Drawing.Point(29, 38);
      this.cboGroup.Margin = new System.Windows.Forms.Padding(4);
      this.cboGroup.Name = "cboGroup";
      this.cboGroup.Size = new System.Drawing.Size(177, 29);
      this.cboGroup.TabIndex = 51;
      this.cboGroup.SelectedIndexChanged += new System.EventHandler(this.cboGroup_SelectedIndexChanged);
      // 
      // lblTitle
      // 
      this.lblTitle.AutoEllipsis = true;
      this.lblTitle.Font = new System.Drawing.Font("Ubuntu", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lblTitle.Location = new System.Drawing.Point(5, 312);
      this.lblTitle.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
      this.lblTitle.Name = "lblTitle";
      this.lblTitle.Size = new System.Drawing.Size(221, 65);
      this.lblTitle.TabIndex = 50;
      this.lblTitle.Text = "Title";
      this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      // 
      // btnSearch
      // 
      this.btnSearch.AutoEllipsis = true;
      this.btnSearch.BackColor = System.Drawing.Color.CornflowerBlue;
      this.btnSearch.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
      this.btnSearch.ForeColor = System.Drawing.Color.White;
      this.btnSearch.Location = new System.Drawing.Point(35, 225);
      this.btnSearch.Margin = new System.Windows.Forms.Padding(4);
      this.btnSearch.Name = "btnSearch";
      this.btnSearch.Size = new System.Drawing.Size(164, 31);
      this.btnSearch.TabIndex = 76;
      this.btnSearch.Text = "Search";
      this.btnSearch.UseVisualStyleBackColor = false;
      this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
      // 
      // cboMax
      // 
      this.cboMax.FormattingEnabled = true;
      this.cboMax.Location = new System.Drawing.Point(124, 192);
      this.cboMax.Margin = new System.Windows.Forms.Padding(4);
      this.cboMax.Name = "cboMax";
      this.cboMax.Size = new System.Drawing.Size(100, 24);
      this.cboMax.TabIndex = 82;
      this.cboMax.SelectedIndexChanged += new System.EventHandler(this.cboMax_SelectedIndexChanged);
      // 
      // cboMin
      // 
      this.cboMin.FormattingEnabled = true;
      this.cboMin.Location = new System.Drawing.Point(9, 192);
      this.cboMin.Margin = new System.Windows.Forms.Padding(4);
      this.cboMin.Name = "cboMin";
      this.cboMin.Size = new System.Drawing.Size(100, 24);
      this.cboMin.TabIndex = 81;
      this.cboMin.SelectedIndexChanged += new System.EventHandler(this.cboMin_SelectedIndexChanged);
      // 
      // lblMin
      // 
      this.lblMin.AutoEllipsis = true;
      this.lblMin.Location = new System.Drawing.Point(17, 175);
      this.lblMin.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
      this.lblMin.Name = "lblMin";
      this.lblMin.Size = new System.Drawing.Size(96, 16);
      this.lblMin.TabIndex = 84;
      this.lblMin.Text = "Min Length";
      this.lblMin.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      // 
      // lblMax
      // 
      this.lblMax.AutoEllipsis = true;
      this.lblMax.Location = new System.Drawing.Point(120, 175);
      this.lblMax.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
      this.lblMax.Name = "lblMax";
      this.lblMax.Size = new System.Drawing.Size(101, 16);
      this.lblMax.TabIndex = 83;
      this.lblMax.Text = "Max Length";
      this.lblMax.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      // 
      // frmPredefine
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
      this.ClientSize = new System.Drawing.Size(757, 593);
      this.Controls.Add(this.cboMax);
      this.Controls.Add(this.cboMin);
      this.Controls.Add(this.lblMin);
      this.Controls.Add(this.lblMax);
      this.Controls.Add(this.btnSearch);
      this.Controls.Add(this.cboSearch);
      this.Controls.Add(this.cboGroup);
      this.Controls.Add(this.lblTitle);
      this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
      this.Margin = new System.Windows.Forms.Padding(5);
      this.MinimumSize = new System.Drawing.Size(401, 500);
      this.Name = "frmPredefine";
      this.Text = "Predefined";
      this.Load += new System.EventHandler(this.frmPredefine_Load);
      this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.frmPredefine_HelpRequested);
      this.Controls.SetChildIndex(this.lblTrigger, 0);
      this.Controls.SetChildIndex(this.lstResults, 0);
      this.Controls.SetChildIndex(this.pnlDetail, 0);
      this.Controls.SetChildIndex(this.lblTitle, 0);
      this.Controls.SetChildIndex(this.cboGroup, 0);
      this.Controls.SetChildIndex(this.cboSearch, 0);
      this.Controls.SetChildIndex(this.btnSearch, 0);
      this.Controls.SetChildIndex(this.lblMax, 0);
      this.Controls.SetChildIndex(this.lblMin, 0);
      this.Controls.SetChildIndex(this.cboMin, 0);
      this.Controls.SetChildIndex(this.cboMax, 0);
      this.pnlDetail.ResumeLayout(false);
      this.pnlDetail.PerformLayout();
      this.ResumeLayout(false);
      this.PerformLayout();

      }

    #endregion
    private System.Windows.Forms.ComboBox cboSearch;
    private System.Windows.Forms.ComboBox cboGroup;
    private System.Windows.Forms.Label lblTitle;
    private System.Windows.Forms.Button btnSearch;
    private System.Windows.Forms.ComboBox cboMax;
    private System.Windows.Forms.ComboBox cboMin;
    private System.Windows.Forms.Label lblMin;
    private System.Windows.Forms.Label lblMax;
    }
  }
