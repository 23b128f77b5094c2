/*
 * Lists stem words for one of four preset sets, chosen by letter count and stem type, and lets the
 * user study the result. Load fills the stems table into the shared dataset and puts the combo box
 * on its prompt. Picking a set only records `letterCount` and `stemType`. `btnSelect_Click` then
 * reads them to query, bind and title `resultSet`. The slide show and quiz buttons pass that
 * `resultSet` and `titletext` to sibling forms, so they do nothing until a Select has produced
 * words.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using static System.Windows.Forms.DialogResult;

namespace Hoot
{
	public class frmStemStudy : frmSearchBase
	{

	#region "Load form"

		public frmStemStudy()
		{
			InitializeComponent();
		}

		private void frmStemStudy_Load(object sender, EventArgs e)
		{
			tblStemsTableAdapter = new Hoot.HootDataSetTableAdapters.tblStemsTableAdapter();
			// Loads the stems table into `LexWords.hootData`, the dataset that `btnSelect_Click`
			// later hands to `get_Stems`.
			tblStemsTableAdapter.Fill(LexWords.hootData.tblStems);
			// Index 0 is the "Select . . ." prompt, whose case in
			// `cboStemSet_SelectedIndexChanged` leaves the defaults of 6 letters and type 1 in
			// place.
			cboStemSet.SelectedIndex = 0;
			PopulateResources();
			UpdateDisplay();
			// `PopulateResources` has just written the label while `searchedLexicon` was still
			// null, so the lexicon name is fetched here and the label written again.
			searchedLexicon = tblLexiconsTableAdapter.LexiconName(Hoot.Properties.Settings.Default.Lexicon);
			lblLexicon.Text = String.Format("{0}: {1}", rm.GetString("Lexicon"), searchedLexicon);
		}

	#endregion

	#region "Variables and controls"

		private string searchedLexicon;
		private Hoot.HootDataSetTableAdapters.tblStemsTableAdapter tblStemsTableAdapter;
		private System.Windows.Forms.Button btnQuiz;
		private System.Windows.Forms.Button btnShowAlphagrams;
		private System.Windows.Forms.ComboBox cboStemSet;
		private System.Windows.Forms.Button btnSelect;
		private System.Windows.Forms.Button btnSlideShow;
		private System.Windows.Forms.Label lblNotice;
		private System.Windows.Forms.Button btnQuiz2;
		/// <summary>
		/// Stays empty until a Select builds the heading that the slide show and quizzes receive.
		/// </summary>
		private string titletext = "";
		/// <summary>
		/// This field and `stemType` are written by `cboStemSet_SelectedIndexChanged` and read by
		/// `btnSelect_Click`; their defaults match combo index 1.
		/// </summary>
		private int letterCount = 6;
		private int stemType = 1;
		private System.ComponentModel.IContainer components = null;

	#endregion

	#region "Stems"

		private void btnSelect_Click(object sender, System.EventArgs e)
		{
			// -1 (nothing chosen) and 0 (the prompt) run no search.
			if (cboStemSet.SelectedIndex < 1)
				return;

			statusCount.Text = rm.GetString("Searching") + " . . .";
			// Repaints the status strip so "Searching" shows before the query runs on this thread.
			statusStrip2.Refresh();

			// Only indexes 1 to 4 query; any other index binds whatever `resultSet` already holds.
			if (cboStemSet.SelectedIndex < 5)
				resultSet = Anagrams.get_Stems(LexWords.hootData, letterCount, stemType);

			lstResults.DataSource = resultSet;
			statusCount.Text = String.Format("{0} {1}", lstResults.Items.Count, rm.GetString("words"));
			lstResults.ClearSelected();
			// For example, index 4 (7 letters, type 2) gives "7-Letter Type 2 Stems".
			titletext = string.Format("{0}-Letter Type {1} Stems", letterCount, stemType);
			searchedLexicon = tblLexiconsTableAdapter.LexiconName(Hoot.Properties.Settings.Default.Lexicon);
			lblLexicon.Text = String.Format("{0}: {1}", rm.GetString("Lexicon"), searchedLexicon);
		}

		private void btnSlideShow_Click(object sender, System.EventArgs e)
		{
			// The slide show opens only with a non-empty result from an earlier Select.
			if ((resultSet == null))
				return;
			if (resultSet.Count == 0)
				return;
			this.OpenSibling(new frmSlideShow(titletext, resultSet, 13));
		}

		private void cboStemSet_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Maps the combo index to a letter count and stem type; for example, index 3 gives 7
			// letters and type 1. Cases 0 and 5 keep the previous values.
			switch (cboStemSet.SelectedIndex)
			{
				case 0:
					break;
				case 1:
					letterCount = 6;
					stemType = 1;
					break;
				case 2:
					letterCount = 6;
					stemType = 2;
					break;
				case 3:
					letterCount = 7;
					stemType = 1;
					break;
				case 4:
					letterCount = 7;
					stemType = 2;
					break;
				case 5:
					break;
			}
		}

		private void btnShowAlphagrams_Click(object sender, EventArgs e)
		{
			statusCount.Text = rm.GetString("Loading") + " . . .";
			statusStrip2.Refresh();
			lstResults.ValueMember = "WordID";
			// The button's own caption holds the toggle state. `PopulateResources` sets it to the
			// localized "Alphagrams", so the first click switches the list to alphagrams and
			// relabels the button "Word".
			if (btnShowAlphagrams.Text == rm.GetString("Alphagrams"))
			{
				lstResults.DisplayMember = "Alphagram";
				btnShowAlphagrams.Text = rm.GetString("Word");
			}
			else
			{
				lstResults.DisplayMember = "Word";
				btnShowAlphagrams.Text = rm.GetString("Alphagrams");
			}
			lstResults.Refresh();
			statusCount.Text = string.Format("{0} {1}", lstResults.Items.Count.ToString(), rm.GetString("words"));
		}

		private void btnQuiz_Click(object sender, System.EventArgs e)
		{
			// Opens the quiz only with a non-empty result from an earlier Select.
			if ((resultSet == null))
				return;
			if (resultSet.Count == 0)
				return;
			this.OpenSibling(new frmAnagramQuiz(titletext, resultSet, LexWords.hootData, 13));
		}

		private void btnQuiz2_Click(object sender, System.EventArgs e)
		{
			if ((resultSet == null))
				return;
			if (resultSet.Count == 0)
				return;
			this.OpenSibling(new frmAnagramQuiz(titletext, resultSet, LexWords.hootData, 13));
		}

	#endregion

	#region "Resources"

		/// <summary>
		/// Runs from Load before `searchedLexicon` is set, so the label written here shows an empty
		/// lexicon name until Load rewrites it.
		/// </summary>
		protected override void PopulateResources()
		{
			base.PopulateResources();
			this.Text = rm.GetString("Stems");
			btnSelect.Text = rm.GetString("Select");
			btnShowAlphagrams.Text = rm.GetString("Alphagrams");
			btnSlideShow.Text = rm.GetString("BlankAnagrams");
			btnQuiz.Text = rm.GetString("Quiz");
			lblLexicon.Text = String.Format("{0}: {1}", rm.GetString("Lexicon"), searchedLexicon);
		}

	#endregion

	#region "Update display"

		protected override void UpdateDisplay()
		{
			base.UpdateDisplay();
		}

	#endregion

	#region "Help"

		private void frmStemStudy_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			Helpful.ShowHelp("stems.html");
		}

	#endregion

	#region "Designer"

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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmStemStudy));
			this.btnQuiz = new System.Windows.Forms.Button();
			this.btnShowAlphagrams = new System.Windows.Forms.Button();
			this.cboStemSet = new System.Windows.Forms.ComboBox();
			this.btnSelect = new System.Windows.Forms.Button();
			this.btnSlideShow = new System.Windows.Forms.Button();
			this.lblNotice = new System.Windows.Forms.Label();
			this.btnQuiz2 = new System.Windows.Forms.Button();
			this.pnlDetail.SuspendLayout();
			this.SuspendLayout();
			// 
			// btnQuiz
			// 
			this.btnQuiz.AutoEllipsis = true;
			this.btnQuiz.BackColor = System.Drawing.Color.CornflowerBlue;
			this.btnQuiz.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnQuiz.ForeColor = System.Drawing.Color.White;
			this.btnQuiz.Location = new System.Drawing.Point(47, 171);
			this.btnQuiz.Name = "btnQuiz";
			this.btnQuiz.Size = new System.Drawing.Size(120, 25);
			this.btnQuiz.TabIndex = 63;
			this.btnQuiz.Text = "BA Quiz";
			this.btnQuiz.UseVisualStyleBackColor = false;
			this.btnQuiz.Visible = false;
			this.btnQuiz.Click += new System.EventHandler(this.btnQuiz_Click);
			// 
			// btnShowAlphagrams
			// 
			this.btnShowAlphagrams.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
			this.btnShowAlphagrams.AutoEllipsis = true;
			this.btnShowAlphagrams.BackColor = System.Drawing.Color.CornflowerBlue;
			this.btnShowAlphagrams.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnShowAlphagrams.ForeColor = System.Drawing.Color.White;
			this.btnShowAlphagrams.Location = new System.Drawing.Point(24, 348);
			this.btnShowAlphagrams.Name = "btnShowAlphagrams";
			this.btnShowAlphagrams.Size = new System.Drawing.Size(120, 25);
			this.btnShowAlphagrams.TabIndex = 62;
			this.btnShowAlphagrams.Text = "Show Alphagrams";
			this.btnShowAlphagrams.UseVisualStyleBackColor = false;
			this.btnShowAlphagrams.Click += new System.EventHandler(this.btnShowAlphagrams_Click);
			// 
			// cboStemSet
			// 
			this.cboStemSet.AllowDrop = true;
			this.cboStemSet.Font = new System.Drawing.Font("Ubuntu", 9.749999F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.cboStemSet.FormattingEnabled = true;
			this.cboStemSet.Items.AddRange(new object[] {
				"Select . . .",
				"6 Letter Stems (Top)",
				"6 Letter Stems (Other)",
				"7 Letter Stems (Top)",
				"7 Letter Stems (Other)"});
			this.cboStemSet.Location = new System.Drawing.Point(10, 17);
			this.cboStemSet.Name = "cboStemSet";
			this.cboStemSet.Size = new System.Drawing.Size(157, 25);
			this.cboStemSet.TabIndex = 58;
			this.cboStemSet.SelectedIndexChanged += new System.EventHandler(this.cboStemSet_SelectedIndexChanged);
			// 
			// btnSelect
			// 
			this.btnSelect.AutoEllipsis = true;
			this.btnSelect.BackColor = System.Drawing.Color.CornflowerBlue;
			this.btnSelect.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnSelect.ForeColor = System.Drawing.Color.White;
			this.btnSelect.Location = new System.Drawing.Point(24, 44);
			this.btnSelect.Name = "btnSelect";
			this.btnSelect.Size = new System.Drawing.Size(120, 25);
			this.btnSelect.TabIndex = 59;
			this.btnSelect.Text = "Select";
			this.btnSelect.UseVisualStyleBackColor = false;
			this.btnSelect.Click += new System.EventHandler(this.btnSelect_Click);
			// 
			// btnSlideShow
			// 
			this.btnSlideShow.AutoEllipsis = true;
			this.btnSlideShow.BackColor = System.Drawing.Color.CornflowerBlue;
			this.btnSlideShow.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnSlideShow.ForeColor = System.Drawing.Color.White;
			this.btnSlideShow.Location = new System.Drawing.Point(25, 80);
			this.btnSlideShow.Name = "btnSlideShow";
			this.btnSlideShow.Size = new System.Drawing.Size(120, 25);
			this.btnSlideShow.TabIndex = 60;
			this.btnSlideShow.Text = "Blank Anagrams";
			this.btnSlideShow.UseVisualStyleBackColor = false;
			this.btnSlideShow.Click += new System.EventHandler(this.btnSlideShow_Click);
			// 
			// lblNotice
			// 
			this.lblNotice.AutoEllipsis = true;
			this.lblNotice.ForeColor = System.Drawing.Color.DarkRed;
			this.lblNotice.Location = new System.Drawing.Point(26, 331);
			this.lblNotice.Name = "lblNotice";
			this.lblNotice.Size = new System.Drawing.Size(119, 60);
			this.lblNotice.TabIndex = 61;
			this.lblNotice.Text = "Note that not all stems shown are valid words in the Lexicon.";
			this.lblNotice.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.lblNotice.Visible = false;
			// 
			// btnQuiz2
			// 
			this.btnQuiz2.BackColor = System.Drawing.Color.CornflowerBlue;
			this.btnQuiz2.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnQuiz2.ForeColor = System.Drawing.Color.White;
			this.btnQuiz2.Location = new System.Drawing.Point(25, 111);
			this.btnQuiz2.Name = "btnQuiz2";
			this.btnQuiz2.Size = new System.Drawing.Size(120, 25);
			this.btnQuiz2.TabIndex = 64;
			this.btnQuiz2.Text = "BA Quiz";
			this.btnQuiz2.UseVisualStyleBackColor = false;
			this.btnQuiz2.Click += new System.EventHandler(this.btnQuiz2_Click);
			// 
			// frmStemStudy
			// 
			this.AcceptButton = this.btnSelect;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.ClientSize = new System.Drawing.Size(568, 442);
			this.Controls.Add(this.btnQuiz2);
			this.Controls.Add(this.btnQuiz);
			this.Controls.Add(this.btnShowAlphagrams);
			this.Controls.Add(this.cboStemSet);
			this.Controls.Add(this.btnSelect);
			this.Controls.Add(this.btnSlideShow);
			this.Controls.Add(this.lblNotice);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "frmStemStudy";
			this.Load += new System.EventHandler(this.frmStemStudy_Load);
			this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.frmStemStudy_HelpRequested);
			this.Controls.SetChildIndex(this.lblTrigger, 0);
			this.Controls.SetChildIndex(this.lblNotice, 0);
			this.Controls.SetChildIndex(this.btnSlideShow, 0);
			this.Controls.SetChildIndex(this.btnSelect, 0);
			this.Controls.SetChildIndex(this.cboStemSet, 0);
			this.Controls.SetChildIndex(this.btnShowAlphagrams, 0);
			this.Controls.SetChildIndex(this.btnQuiz, 0);
			this.Controls.SetChildIndex(this.lstResults, 0);
			this.Controls.SetChildIndex(this.pnlDetail, 0);
			this.Controls.SetChildIndex(this.btnQuiz2, 0);
			this.pnlDetail.ResumeLayout(false);
			this.pnlDetail.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

	#endregion

	}
}
