namespace Hoot
{
    partial class frmBegin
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmBegin));
            this.btnCheat = new System.Windows.Forms.Button();
            this.btn4Letter = new System.Windows.Forms.Button();
            this.btnConsonantDumps = new System.Windows.Forms.Button();
            this.btnVowelHeavy = new System.Windows.Forms.Button();
            this.btn3Letter = new System.Windows.Forms.Button();
            this.btn4QZJX = new System.Windows.Forms.Button();
            this.lblTitle = new System.Windows.Forms.Label();
            this.btnQNotU = new System.Windows.Forms.Button();
            this.btn3QZJXCV = new System.Windows.Forms.Button();
            this.btn2Letter = new System.Windows.Forms.Button();
            this.lvResults = new System.Windows.Forms.ListView();
            this.colHidden = new System.Windows.Forms.ColumnHeader();
            this.colFrontHooks = new System.Windows.Forms.ColumnHeader();
            this.colWord = new System.Windows.Forms.ColumnHeader();
            this.colBackHooks = new System.Windows.Forms.ColumnHeader();
            this.btnListView = new System.Windows.Forms.Button();
            this.pnlDetail.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnCheat
            // 
            this.btnCheat.Location = new System.Drawing.Point(100, 247);
            this.btnCheat.Name = "btnCheat";
            this.btnCheat.Size = new System.Drawing.Size(48, 22);
            this.btnCheat.TabIndex = 58;
            this.btnCheat.Text = "Cheat";
            this.btnCheat.UseVisualStyleBackColor = true;
            this.btnCheat.Click += new System.EventHandler(this.btnCheat_Click);
            // 
            // btn4Letter
            // 
            this.btn4Letter.AutoEllipsis = true;
            this.btn4Letter.BackColor = System.Drawing.Color.CornflowerBlue;
            this.btn4Letter.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btn4Letter.ForeColor = System.Drawing.Color.White;
            this.btn4Letter.Location = new System.Drawing.Point(28, 220);
            this.btn4Letter.Name = "btn4Letter";
            this.btn4Letter.Size = new System.Drawing.Size(120, 25);
            this.btn4Letter.TabIndex = 56;
            this.btn4Letter.Text = "4 Letter Words";
            this.btn4Letter.UseVisualStyleBackColor = false;
            this.btn4Letter.Click += new System.EventHandler(this.btn4Letter_Click);
            // 
            // btnConsonantDumps
            // 
            this.btnConsonantDumps.AutoEllipsis = true;
            this.btnConsonantDumps.BackColor = System.Drawing.Color.CornflowerBlue;
            this.btnConsonantDumps.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnConsonantDumps.ForeColor = System.Drawing.Color.White;
            this.btnConsonantDumps.Location = new System.Drawing.Point(28, 192);
            this.btnConsonantDumps.Name = "btnConsonantDumps";
            this.btnConsonantDumps.Size = new System.Drawing.Size(120, 25);
            this.btnConsonantDumps.TabIndex = 55;
            this.btnConsonantDumps.Text = "Consonant Dumps";
            this.btnConsonantDumps.UseVisualStyleBackColor = false;
            this.btnConsonantDumps.Click += new System.EventHandler(this.btnConsonantDumps_Click);
            // 
            // btnVowelHeavy
            // 
            this.btnVowelHeavy.AutoEllipsis = true;
            this.btnVowelHeavy.BackColor = System.Drawing.Color.CornflowerBlue;
            this.btnVowelHeavy.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnVowelHeavy.ForeColor = System.Drawing.Color.White;
            this.btnVowelHeavy.Location = new System.Drawing.Point(28, 164);
            this.btnVowelHeavy.Name = "btnVowelHeavy";
            this.btnVowelHeavy.Size = new System.Drawing.Size(120, 25);
            this.btnVowelHeavy.TabIndex = 54;
            this.btnVowelHeavy.Text = "Vowel Heavy";
            this.btnVowelHeavy.UseVisualStyleBackColor = false;
            this.btnVowelHeavy.Click += new System.EventHandler(this.btnVowelHeavy_Click);
            // 
            // btn3Letter
            // 
            this.btn3Letter.AutoEllipsis = true;
            this.btn3Letter.BackColor = System.Drawing.Color.CornflowerBlue;
            this.btn3Letter.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btn3Letter.ForeColor = System.Drawing.Color.White;
            this.btn3Letter.Location = new System.Drawing.Point(28, 136);
            this.btn3Letter.Name = "btn3Letter";
            this.btn3Letter.Size = new System.Drawing.Size(120, 25);
            this.btn3Letter.TabIndex = 53;
            this.btn3Letter.Text = "3 Letter Words";
            this.btn3Letter.UseVisualStyleBackColor = false;
            this.btn3Letter.Click += new System.EventHandler(this.btn3Letter_Click);
            // 
            // btn4QZJX
            // 
            this.btn4QZJX.AutoEllipsis = true;
            this.btn4QZJX.BackColor = System.Drawing.Color.CornflowerBlue;
            this.btn4QZJX.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btn4QZJX.ForeColor = System.Drawing.Color.White;
            this.btn4QZJX.Location = new System.Drawing.Point(28, 108);
            this.btn4QZJX.Name = "btn4QZJX";
            this.btn4QZJX.Size = new System.Drawing.Size(120, 25);
            this.btn4QZJX.TabIndex = 52;
            this.btn4QZJX.Text = "4 Letter QZJX";
            this.btn4QZJX.UseVisualStyleBackColor = false;
            this.btn4QZJX.Click += new System.EventHandler(this.btn4QZJX_Click);
            // 
            // lblTitle
            // 
            this.lblTitle.AutoEllipsis = true;
            this.lblTitle.Font = new System.Drawing.Font("Ubuntu", 8.999999F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitle.Location = new System.Drawing.Point(4, 274);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(166, 53);
            this.lblTitle.TabIndex = 57;
            this.lblTitle.Text = "Title";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnQNotU
            // 
            this.btnQNotU.AutoEllipsis = true;
            this.btnQNotU.BackColor = System.Drawing.Color.CornflowerBlue;
            this.btnQNotU.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnQNotU.ForeColor = System.Drawing.Color.White;
            this.btnQNotU.Location = new System.Drawing.Point(28, 80);
            this.btnQNotU.Name = "btnQNotU";
            this.btnQNotU.Size = new System.Drawing.Size(120, 25);
            this.btnQNotU.TabIndex = 51;
            this.btnQNotU.Text = "Q not U";
            this.btnQNotU.UseVisualStyleBackColor = false;
            this.btnQNotU.Click += new System.EventHandler(this.btnQNotU_Click);
            // 
            // btn3QZJXCV
            // 
            this.btn3QZJXCV.AutoEllipsis = true;
            this.btn3QZJXCV.BackColor = System.Drawing.Color.CornflowerBlue;
            this.btn3QZJXCV.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btn3QZJXCV.ForeColor = System.Drawing.Color.White;
            this.btn3QZJXCV.Location = new System.Drawing.Point(28, 52);
            this.btn3QZJXCV.Name = "btn3QZJXCV";
            this.btn3QZJXCV.Size = new System.Drawing.Size(120, 25);
            this.btn3QZJXCV.TabIndex = 50;
            this.btn3QZJXCV.Text = "3 Letter QZJXCV";
            this.btn3QZJXCV.UseVisualStyleBackColor = false;
            this.btn3QZJXCV.Click += new System.EventHandler(this.btn3QZJXCV_Click);
            // 
            // btn2Letter
            // 
            this.btn2Letter.AutoEllipsis = true;
            this.btn2Letter.BackColor = System.Drawing.Color.CornflowerBlue;
            this.btn2Letter.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btn2Letter.ForeColor = System.Drawing.Color.White;
            this.btn2Letter.Location = new System.Drawing.Point(28, 24);
            this.btn2Letter.Name = "btn2Letter";
            this.btn2Letter.Size = new System.Drawing.Size(120, 25);
            this.btn2Letter.TabIndex = 49;
            this.btn2Letter.Text = "2 Letter Words";
            this.btn2Letter.UseVisualStyleBackColor = false;
            this.btn2Letter.Click += new System.EventHandler(this.btn2Letter_Click);
            // 
            // lvResults
            // 
            this.lvResults.AllowColumnReorder = true;
            this.lvResults.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lvResults.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colHidden,
            this.colFrontHooks,
            this.colWord,
            this.colBackHooks});
            this.lvResults.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lvResults.Location = new System.Drawing.Point(164, 65);
            this.lvResults.Name = "lvResults";
            this.lvResults.Size = new System.Drawing.Size(368, 350);
            this.lvResults.TabIndex = 59;
            this.lvResults.UseCompatibleStateImageBehavior = false;
            this.lvResults.View = System.Windows.Forms.View.Details;
            this.lvResults.Visible = false;
            this.lvResults.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.lvResults_ColumnClick);
            // 
            // colHidden
            // 
            this.colHidden.Width = 2;
            // 
            // colFrontHooks
            // 
            this.colFrontHooks.Text = "Front Hooks";
            this.colFrontHooks.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.colFrontHooks.Width = 85;
            // 
            // colWord
            // 
            this.colWord.Text = "Word";
            this.colWord.Width = 129;
            // 
            // colBackHooks
            // 
            this.colBackHooks.Text = "Back Hooks";
            this.colBackHooks.Width = 73;
            // 
            // btnListView
            // 
            this.btnListView.AutoEllipsis = true;
            this.btnListView.BackColor = System.Drawing.Color.CornflowerBlue;
            this.btnListView.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnListView.ForeColor = System.Drawing.Color.White;
            this.btnListView.Location = new System.Drawing.Point(7, 330);
            this.btnListView.Name = "btnListView";
            this.btnListView.Size = new System.Drawing.Size(120, 25);
            this.btnListView.TabIndex = 60;
            this.btnListView.Text = "List View";
            this.btnListView.UseVisualStyleBackColor = false;
            this.btnListView.Visible = false;
            this.btnListView.Click += new System.EventHandler(this.btnListView_Click);
            // 
            // frmBegin
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(568, 442);
            this.Controls.Add(this.btnListView);
            this.Controls.Add(this.btnCheat);
            this.Controls.Add(this.btn4Letter);
            this.Controls.Add(this.btnConsonantDumps);
            this.Controls.Add(this.btnVowelHeavy);
            this.Controls.Add(this.btn3Letter);
            this.Controls.Add(this.btn4QZJX);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.btnQNotU);
            this.Controls.Add(this.btn3QZJXCV);
            this.Controls.Add(this.btn2Letter);
            this.Controls.Add(this.lvResults);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmBegin";
            this.Load += new System.EventHandler(this.frmBegin_Load);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.frmBegin_HelpRequested);
            this.Controls.SetChildIndex(this.lvResults, 0);
            this.Controls.SetChildIndex(this.lblTrigger, 0);
            this.Controls.SetChildIndex(this.lstResults, 0);
            this.Controls.SetChildIndex(this.pnlDetail, 0);
            this.Controls.SetChildIndex(this.btn2Letter, 0);
            this.Controls.SetChildIndex(this.btn3QZJXCV, 0);
            this.Controls.SetChildIndex(this.btnQNotU, 0);
            this.Controls.SetChildIndex(this.lblTitle, 0);
            this.Controls.SetChildIndex(this.btn4QZJX, 0);
            this.Controls.SetChildIndex(this.btn3Letter, 0);
            this.Controls.SetChildIndex(this.btnVowelHeavy, 0);
            this.Controls.SetChildIndex(this.btnConsonantDumps, 0);
            this.Controls.SetChildIndex(this.btn4Letter, 0);
            this.Controls.SetChildIndex(this.btnCheat, 0);
            this.Controls.SetChildIndex(this.btnListView, 0);
            this.pnlDetail.ResumeLayout(false);
            this.pnlDetail.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Button btnCheat;
        private System.Windows.Forms.Button btn4Letter;
        private System.Windows.Forms.Button btnConsonantDumps;
        private System.Windows.Forms.Button btnVowelHeavy;
        private System.Windows.Forms.Button btn3Letter;
        private System.Windows.Forms.Button btn4QZJX;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Button btnQNotU;
        private System.Windows.Forms.Button btn3QZJXCV;
        private System.Windows.Forms.Button btn2Letter;
        private System.Windows.Forms.ListView lvResults;
        private System.Windows.Forms.Button btnListView;
        private System.Windows.Forms.ColumnHeader colWord;
        private System.Windows.Forms.ColumnHeader colBackHooks;
        private System.Windows.Forms.ColumnHeader colFrontHooks;
        private System.Windows.Forms.ColumnHeader colHidden;
    }
}
