namespace Hoot
{
    partial class frmAnalysis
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
            this.btnAnalyze = new System.Windows.Forms.Button();
            this.txtProgress = new System.Windows.Forms.TextBox();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnContinueAnalysis = new System.Windows.Forms.Button();
            this.lvAnalysis = new System.Windows.Forms.ListView();
            this.iWord = new System.Windows.Forms.ColumnHeader();
            this.ihCount = new System.Windows.Forms.ColumnHeader();
            this.ihRating = new System.Windows.Forms.ColumnHeader();
            this.ipCount = new System.Windows.Forms.ColumnHeader();
            this.ipRating = new System.Windows.Forms.ColumnHeader();
            this.ieCount = new System.Windows.Forms.ColumnHeader();
            this.ieRating = new System.Windows.Forms.ColumnHeader();
            this.iRating = new System.Windows.Forms.ColumnHeader();
            this.iRank = new System.Windows.Forms.ColumnHeader();
            this.chkNonStop = new System.Windows.Forms.CheckBox();
            this.btnProbability = new System.Windows.Forms.Button();
            this.btnContinueProbability = new System.Windows.Forms.Button();
            this.btnPass2 = new System.Windows.Forms.Button();
            this.btnAddInners = new System.Windows.Forms.Button();
            this.ihbCount = new System.Windows.Forms.ColumnHeader();
            this.cboLexicon = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            // 
            // btnAnalyze
            // 
            this.btnAnalyze.Location = new System.Drawing.Point(17, 24);
            this.btnAnalyze.Name = "btnAnalyze";
            this.btnAnalyze.Size = new System.Drawing.Size(66, 44);
            this.btnAnalyze.TabIndex = 0;
            this.btnAnalyze.Text = "Analyze Playability";
            this.btnAnalyze.UseVisualStyleBackColor = true;
            this.btnAnalyze.Click += new System.EventHandler(this.btnAnalyze_Click);
            // 
            // txtProgress
            // 
            this.txtProgress.Location = new System.Drawing.Point(20, 126);
            this.txtProgress.Multiline = true;
            this.txtProgress.Name = "txtProgress";
            this.txtProgress.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtProgress.Size = new System.Drawing.Size(209, 247);
            this.txtProgress.TabIndex = 2;
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(836, 345);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(69, 37);
            this.btnSave.TabIndex = 4;
            this.btnSave.Text = "Save";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnContinueAnalysis
            // 
            this.btnContinueAnalysis.Location = new System.Drawing.Point(163, 24);
            this.btnContinueAnalysis.Name = "btnContinueAnalysis";
            this.btnContinueAnalysis.Size = new System.Drawing.Size(66, 44);
            this.btnContinueAnalysis.TabIndex = 6;
            this.btnContinueAnalysis.Text = "Continue Analysis";
            this.btnContinueAnalysis.UseVisualStyleBackColor = true;
            this.btnContinueAnalysis.Click += new System.EventHandler(this.btnContinueAnalysis_Click);
            // 
            // lvAnalysis
            // 
            this.lvAnalysis.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lvAnalysis.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.iWord,
            this.ihCount,
            this.ihbCount,
            this.ihRating,
            this.ipCount,
            this.ipRating,
            this.ieCount,
            this.ieRating,
            this.iRating,
            this.iRank});
            this.lvAnalysis.Location = new System.Drawing.Point(247, 30);
            this.lvAnalysis.Name = "lvAnalysis";
            this.lvAnalysis.Size = new System.Drawing.Size(658, 309);
            this.lvAnalysis.TabIndex = 7;
            this.lvAnalysis.UseCompatibleStateImageBehavior = false;
            this.lvAnalysis.View = System.Windows.Forms.View.Details;
            this.lvAnalysis.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.lvAnalysis_ColumnClick);
            // 
            // iWord
            // 
            this.iWord.Text = "Word";
            this.iWord.Width = 103;
            // 
            // ihCount
            // 
            this.ihCount.Text = "hCount";
            // 
            // ihRating
            // 
            this.ihRating.Text = "hRating";
            // 
            // ipCount
            // 
            this.ipCount.Text = "pCount";
            // 
            // ipRating
            // 
            this.ipRating.Text = "pRating";
            // 
            // ieCount
            // 
            this.ieCount.Text = "eCount";
            // 
            // ieRating
            // 
            this.ieRating.Text = "eRating";
            // 
            // iRating
            // 
            this.iRating.Text = "Rating";
            // 
            // iRank
            // 
            this.iRank.Text = "Rank";
            // 
            // chkNonStop
            // 
            this.chkNonStop.AutoSize = true;
            this.chkNonStop.Location = new System.Drawing.Point(89, 8);
            this.chkNonStop.Name = "chkNonStop";
            this.chkNonStop.Size = new System.Drawing.Size(68, 17);
            this.chkNonStop.TabIndex = 8;
            this.chkNonStop.Text = "NonStop";
            this.chkNonStop.UseVisualStyleBackColor = true;
            // 
            // btnProbability
            // 
            this.btnProbability.Location = new System.Drawing.Point(17, 71);
            this.btnProbability.Name = "btnProbability";
            this.btnProbability.Size = new System.Drawing.Size(66, 44);
            this.btnProbability.TabIndex = 9;
            this.btnProbability.Text = "Add Probability";
            this.btnProbability.UseVisualStyleBackColor = true;
            this.btnProbability.Click += new System.EventHandler(this.btnProbability_Click);
            // 
            // btnContinueProbability
            // 
            this.btnContinueProbability.Location = new System.Drawing.Point(90, 71);
            this.btnContinueProbability.Name = "btnContinueProbability";
            this.btnContinueProbability.Size = new System.Drawing.Size(66, 44);
            this.btnContinueProbability.TabIndex = 10;
            this.btnContinueProbability.Text = "Continue Probability";
            this.btnContinueProbability.UseVisualStyleBackColor = true;
            this.btnContinueProbability.Click += new System.EventHandler(this.btnContinueProbability_Click);
            // 
            // btnPass2
            // 
            this.btnPass2.Location = new System.Drawing.Point(90, 24);
            this.btnPass2.Name = "btnPass2";
            this.btnPass2.Size = new System.Drawing.Size(66, 44);
            this.btnPass2.TabIndex = 11;
            this.btnPass2.Text = "Analyze Pass 2";
            this.btnPass2.UseVisualStyleBackColor = true;
            this.btnPass2.Click += new System.EventHandler(this.btnPass2_Click);
            // 
            // btnAddInners
            // 
            this.btnAddInners.Location = new System.Drawing.Point(163, 71);
            this.btnAddInners.Name = "btnAddInners";
            this.btnAddInners.Size = new System.Drawing.Size(66, 44);
            this.btnAddInners.TabIndex = 12;
            this.btnAddInners.Text = "Add Inner Hooks";
            this.btnAddInners.UseVisualStyleBackColor = true;
            this.btnAddInners.Click += new System.EventHandler(this.btnAddInners_Click);
            // 
            // ihbCount
            // 
            this.ihbCount.Text = "hbCount";
            // 
            // cboLexicon
            // 
            this.cboLexicon.FormattingEnabled = true;
            this.cboLexicon.Location = new System.Drawing.Point(248, 345);
            this.cboLexicon.Name = "cboLexicon";
            this.cboLexicon.Size = new System.Drawing.Size(175, 21);
            this.cboLexicon.TabIndex = 13;
            // 
            // frmAnalysis
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(917, 394);
            this.Controls.Add(this.cboLexicon);
            this.Controls.Add(this.btnAddInners);
            this.Controls.Add(this.btnPass2);
            this.Controls.Add(this.btnContinueProbability);
            this.Controls.Add(this.btnProbability);
            this.Controls.Add(this.chkNonStop);
            this.Controls.Add(this.lvAnalysis);
            this.Controls.Add(this.btnContinueAnalysis);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.txtProgress);
            this.Controls.Add(this.btnAnalyze);
            this.Name = "frmAnalysis";
            this.Text = "frmAnalysis";
            this.Load += new System.EventHandler(this.frmAnalysis_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Button btnAnalyze;
        private System.Windows.Forms.TextBox txtProgress;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnContinueAnalysis;
        private System.Windows.Forms.ListView lvAnalysis;
        private System.Windows.Forms.ColumnHeader iWord;
        private System.Windows.Forms.ColumnHeader ihCount;
        private System.Windows.Forms.ColumnHeader ihRating;
        private System.Windows.Forms.ColumnHeader ipCount;
        private System.Windows.Forms.ColumnHeader ipRating;
        private System.Windows.Forms.ColumnHeader ieCount;
        private System.Windows.Forms.ColumnHeader ieRating;
        private System.Windows.Forms.ColumnHeader iRating;
        private System.Windows.Forms.ColumnHeader iRank;
        private System.Windows.Forms.CheckBox chkNonStop;
        private System.Windows.Forms.Button btnProbability;
        private System.Windows.Forms.Button btnContinueProbability;
        private System.Windows.Forms.Button btnPass2;
        private System.Windows.Forms.Button btnAddInners;
        private System.Windows.Forms.ColumnHeader ihbCount;
        private System.Windows.Forms.ComboBox cboLexicon;
    }
}
