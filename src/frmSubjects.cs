/*
 * Browses named word lists. The user picks a category, then a list within it, and the list's words
 * for the current lexicon are shown with its source, author, credits and description. Choosing a
 * category rebuilds the list combo with a prompt entry at index 0 followed by that category's
 * lists. Choosing a real list fills `SubjectList`, sorts the words and binds them to `lstResults`.
 * `subj` remembers the index of the last list loaded so `PopulateResources` can select it again.
 * After an edit, and on an "UpdateCategories" trigger, the current list is reloaded or reselected.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Linq;
using System.Collections.Generic;
using Microsoft.VisualBasic;
using static System.Windows.Forms.DialogResult;

namespace Hoot
{
	public class frmSubjects : frmSearchBase
	{

		/// <summary>
		/// Binding item for `cboListSelect`; ID 0 is used only by the prompt entry.
		/// </summary>
		private class ListItem
		{
			public int ListID { get; set; }
			public string ListName { get; set; }
		}

	#region "Load form"

		public frmSubjects()
		{
			InitializeComponent();
		}

		private void frmSubjects_Load(object sender, EventArgs e)
		{
			// Both adapters must exist before `LoadCategories`. Binding the category combo raises
			// its `SelectedIndexChanged`, which calls `LoadSubjects`, which uses
			// `WordListsTableAdapter`.
			subjectListTableAdapter = new Hoot.HootDataSetTableAdapters.SubjectListTableAdapter();
			WordListsTableAdapter = new Hoot.HootDataSetTableAdapters.WordListsTableAdapter();

			LoadCategories();
			LoadSubjects();

			// Set before `PopulateResources` so the lexicon label shows the name.
			searchedLexicon = tblLexiconsTableAdapter.LexiconName(Hoot.Properties.Settings.Default.Lexicon);
			PopulateResources();
			UpdateDisplay();
		}

		private void LoadCategories()
		{
			// Load category list box
			tblListCategoriesTableAdapter = new Hoot.HootDataSetTableAdapters.tblListCategoriesTableAdapter();
			this.tblListCategoriesTableAdapter.Fill(LexWords.hootData.tblListCategories);

			// `DisplayMember` and `ValueMember` are set before `DataSource`, so the selection
			// events raised by binding already see `SelectedValue` as the `CategoryID`.
			// `LoadSubjects` casts that value to int.
			cboCategory.DisplayMember = "Category";
			cboCategory.ValueMember = "CategoryID";
			cboCategory.DataSource = LexWords.hootData.tblListCategories;

			cboCategory.Refresh();
			cboCategory.SelectedIndex = 0;
		}

		private void cboCategory_SelectedIndexChanged(object sender, EventArgs e)
		{
			LoadSubjects();
		}

		private void LoadSubjects()
		{
			// Load base list box

			WordListsTableAdapter.FillByCategoryID(LexWords.hootData.WordLists, (int)cboCategory.SelectedValue);
			// The remembered position belongs to the previous category's lists.
			subj = 0;

			// Real lists start at index 1, so index 0 always means "no list". Binding this list
			// raises `cboListSelect_SelectedIndexChanged`.
			List<ListItem> listItems = new List<ListItem>();
			listItems.Add(new ListItem { ListID = 0, ListName = rm.GetString("SubjectList") });
			foreach (DataRow dbrow in LexWords.hootData.WordLists)
				listItems.Add(new ListItem { ListID = (int)dbrow["ListID"], ListName = (string)dbrow["ListName"] });

			cboListSelect.DisplayMember = "ListName";
			cboListSelect.ValueMember = "ListID";
			cboListSelect.DataSource = listItems;
		}

	#endregion

	#region "Variables and controls"

		private Hoot.HootDataSetTableAdapters.SubjectListTableAdapter subjectListTableAdapter;
		private Hoot.HootDataSetTableAdapters.tblListCategoriesTableAdapter tblListCategoriesTableAdapter;
		private Hoot.HootDataSetTableAdapters.WordListsTableAdapter WordListsTableAdapter;

		private string searchedLexicon;
		private System.Windows.Forms.Button btnEdit;
		private System.Windows.Forms.Label listSourceLabel;
		private System.Windows.Forms.TextBox txtListSource;
		private System.Windows.Forms.Label listDescriptionLabel;
		private System.Windows.Forms.TextBox txtListDescription;
		private System.Windows.Forms.Label listCreditsLabel;
		private System.Windows.Forms.TextBox txtListCredits;
		private System.Windows.Forms.Label listAuthorLabel;
		private System.Windows.Forms.TextBox txtListAuthor;
		private System.Windows.Forms.ComboBox cboListSelect;
		private System.Windows.Forms.ComboBox cboCategory;
		/// <summary>
		/// Index of the last list loaded into the results; 0 means none.
		/// </summary>
		private int subj = 0;
		private System.ComponentModel.IContainer components = null;

	#endregion

	#region "Subject lists"

		private void cboListSelect_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// -1 occurs when the combo text matches no item.
			if (cboListSelect.SelectedIndex == -1)
				return;

			// The prompt clears the details and the result list.
			if (cboListSelect.SelectedIndex == 0)
			{
				txtListSource.Text = "";
				txtListCredits.Text = "";
				txtListAuthor.Text = "";
				txtListDescription.Text = "";
				lstResults.DataSource = null;
				lstResults.Refresh();
			}
			else
			{
				statusCount.Text = rm.GetString("Searching") + " . . .";
				statusStrip2.Refresh();

				// Lists are looked up by their displayed name and the lexicon in settings, not by
				// `ListID`.
				this.subjectListTableAdapter.FillByName(LexWords.hootData.SubjectList, Hoot.Properties.Settings.Default.Lexicon, cboListSelect.Text);
				resultSet = Conversions.dataToHookSet(LexWords.hootData.SubjectList);

				// Orders by `Length()` first, then by the word's string form within equal lengths.
				resultSet = resultSet
					.OrderBy(Word => Word.Length())
					.ThenBy(HookSet => HookSet.Word.ToString()).ToList();

				lstResults.ValueMember = "WordID";
				lstResults.DisplayMember = "Word";

				lstResults.DataSource = resultSet;

				// Next get the description from the description table
				foreach (DataRow dbrow in LexWords.hootData.WordLists)
				{
					// Takes the first `WordLists` row of the current category whose name matches
					// the selected text.
					if (dbrow["ListName"].ToString() == cboListSelect.Text)
					{
						// Fill in the list info
						txtListSource.Text = dbrow["ListSource"].ToString();
						txtListCredits.Text = dbrow["ListCredits"].ToString();
						txtListAuthor.Text = dbrow["ListAuthor"].ToString();
						txtListDescription.Text = dbrow["ListDescription"].ToString();
						break;
					}
				}

				statusCount.Text = String.Format("{0} {1}", lstResults.Items.Count.ToString(), rm.GetString("words"));
				searchedLexicon = tblLexiconsTableAdapter.LexiconName(Hoot.Properties.Settings.Default.Lexicon);
				lblLexicon.Text = String.Format("{0}: {1}", rm.GetString("Lexicon"), searchedLexicon);
				// Records the loaded list so `PopulateResources` can reselect it.
				if (cboListSelect.SelectedIndex > 0)
					subj = cboListSelect.SelectedIndex;
			}
		}

		private void btnSlideShow_Click(object sender, EventArgs e)
		{
			// The heading is the localized "SubjectList" text followed by the chosen list name.
			string heading = String.Format("{0} {1}", rm.GetString("SubjectList"), cboListSelect.Text);
			if (resultSet.Count > 0)
				this.OpenSibling(new frmSlideShow(heading, resultSet));
		}

		private void btnEdit_Click(object sender, EventArgs e)
		{
			// Index 0 is the prompt and -1 a typed name that is no list, so only a real list can be
			// edited.
			if (cboListSelect.SelectedIndex < 1)
				return;

			// `SelectedValue` is the `ListID` of the chosen item, which the editor receives.
			frmSubjectListEditor editor = new frmSubjectListEditor((int)cboListSelect.SelectedValue);
			// When the editor closes, the list shown here is reloaded so it reflects the edits.
			editor.FormClosing += new FormClosingEventHandler(editor_Closing);
			this.OpenSibling(editor);
		}

		private void editor_Closing(object sender, FormClosingEventArgs e)
		{
			this.Show();
			// Runs the selection handler directly, so the words and details are read again even
			// though the index has not changed.
			cboListSelect_SelectedIndexChanged(sender, e);
		}

	#endregion

	#region "Resources"

		protected override void PopulateResources()
		{
			base.PopulateResources();
			this.Text = rm.GetString("SubjectLists");
			btnEdit.Text = rm.GetString("Edit");
			listSourceLabel.Text = rm.GetString("ListSource") + ":";
			listAuthorLabel.Text = rm.GetString("ListAuthor") + ":";
			listCreditsLabel.Text = rm.GetString("ListCredits") + ":";
			listDescriptionLabel.Text = rm.GetString("ListDescription") + ":";
			lblLexicon.Text = String.Format("{0}: {1}", rm.GetString("Lexicon"), searchedLexicon);
			// Reselects the remembered list. This raises the selection handler only if the index
			// actually differs.
			if (subj > 0)
				cboListSelect.SelectedIndex = subj;
		}

	#endregion

	#region "Update display"

		protected override void UpdateDisplay()
		{
			base.UpdateDisplay();
		}

		/// <summary>
		/// The trigger label's text works as a message; it is reset to "Trigger" afterwards so the
		/// same message set again is a change and fires this handler again.
		/// </summary>
		protected override void lblFormTrigger_TextChanged(object sender, EventArgs e)
		{
			base.lblFormTrigger_TextChanged(sender, e);
			switch (lblTrigger.Text)
			{
				case "UpdateCategories":
					// The category and list shown stay chosen across the reload; a deleted list
					// leaves the prompt.
					object category = cboCategory.SelectedValue, list = cboListSelect.SelectedValue;
					// Rebinding the categories selects the first category and rebuilds its lists
					// through `cboCategory_SelectedIndexChanged`.
					LoadCategories();
					// Restoring the category rebuilds that category's lists, after which the list
					// is reselected by its ID.
					cboCategory.SelectedValue = category;
					cboListSelect.SelectedValue = list;
					// The saved ID matches no item when the list no longer exists, so the prompt
					// is selected instead.
					if (cboListSelect.SelectedIndex == -1)
						cboListSelect.SelectedIndex = 0;
					break;
			}
			lblTrigger.Text = "Trigger";
		}

	#endregion

	#region "Help"

		private void frmSubjects_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			Helpful.ShowHelp("named.html");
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSubjects));
			this.btnEdit = new System.Windows.Forms.Button();
			this.listSourceLabel = new System.Windows.Forms.Label();
			this.txtListSource = new System.Windows.Forms.TextBox();
			this.listDescriptionLabel = new System.Windows.Forms.Label();
			this.txtListDescription = new System.Windows.Forms.TextBox();
			this.listCreditsLabel = new System.Windows.Forms.Label();
			this.txtListCredits = new System.Windows.Forms.TextBox();
			this.listAuthorLabel = new System.Windows.Forms.Label();
			this.txtListAuthor = new System.Windows.Forms.TextBox();
			this.cboListSelect = new System.Windows.Forms.ComboBox();
			this.cboCategory = new System.Windows.Forms.ComboBox();
			this.pnlDetail.SuspendLayout();
			this.SuspendLayout();
			// 
			// btnEdit
			// 
			this.btnEdit.AutoEllipsis = true;
			this.btnEdit.BackColor = System.Drawing.Color.CornflowerBlue;
			this.btnEdit.ForeColor = System.Drawing.Color.White;
			this.btnEdit.Location = new System.Drawing.Point(103, 93);
			this.btnEdit.Name = "btnEdit";
			this.btnEdit.Size = new System.Drawing.Size(64, 21);
			this.btnEdit.TabIndex = 58;
			this.btnEdit.Text = "Edit";
			this.btnEdit.UseVisualStyleBackColor = false;
			this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
			// 
			// listSourceLabel
			// 
			this.listSourceLabel.AutoEllipsis = true;
			this.listSourceLabel.AutoSize = true;
			this.listSourceLabel.Location = new System.Drawing.Point(9, 106);
			this.listSourceLabel.Name = "listSourceLabel";
			this.listSourceLabel.Size = new System.Drawing.Size(63, 13);
			this.listSourceLabel.TabIndex = 55;
			this.listSourceLabel.Text = "List Source:";
			// 
			// txtListSource
			// 
			this.txtListSource.Location = new System.Drawing.Point(9, 120);
			this.txtListSource.MaxLength = 80;
			this.txtListSource.Multiline = true;
			this.txtListSource.Name = "txtListSource";
			this.txtListSource.Size = new System.Drawing.Size(157, 42);
			this.txtListSource.TabIndex = 57;
			this.txtListSource.TabStop = false;
			// 
			// listDescriptionLabel
			// 
			this.listDescriptionLabel.AutoEllipsis = true;
			this.listDescriptionLabel.AutoSize = true;
			this.listDescriptionLabel.Location = new System.Drawing.Point(9, 299);
			this.listDescriptionLabel.Name = "listDescriptionLabel";
			this.listDescriptionLabel.Size = new System.Drawing.Size(82, 13);
			this.listDescriptionLabel.TabIndex = 53;
			this.listDescriptionLabel.Text = "List Description:";
			// 
			// txtListDescription
			// 
			this.txtListDescription.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
			this.txtListDescription.Location = new System.Drawing.Point(9, 313);
			this.txtListDescription.Multiline = true;
			this.txtListDescription.Name = "txtListDescription";
			this.txtListDescription.Size = new System.Drawing.Size(157, 101);
			this.txtListDescription.TabIndex = 56;
			this.txtListDescription.TabStop = false;
			// 
			// listCreditsLabel
			// 
			this.listCreditsLabel.AutoEllipsis = true;
			this.listCreditsLabel.AutoSize = true;
			this.listCreditsLabel.Location = new System.Drawing.Point(9, 230);
			this.listCreditsLabel.Name = "listCreditsLabel";
			this.listCreditsLabel.Size = new System.Drawing.Size(61, 13);
			this.listCreditsLabel.TabIndex = 51;
			this.listCreditsLabel.Text = "List Credits:";
			// 
			// txtListCredits
			// 
			this.txtListCredits.Location = new System.Drawing.Point(9, 244);
			this.txtListCredits.MaxLength = 80;
			this.txtListCredits.Multiline = true;
			this.txtListCredits.Name = "txtListCredits";
			this.txtListCredits.Size = new System.Drawing.Size(157, 47);
			this.txtListCredits.TabIndex = 54;
			this.txtListCredits.TabStop = false;
			// 
			// listAuthorLabel
			// 
			this.listAuthorLabel.AutoEllipsis = true;
			this.listAuthorLabel.AutoSize = true;
			this.listAuthorLabel.Location = new System.Drawing.Point(9, 165);
			this.listAuthorLabel.Name = "listAuthorLabel";
			this.listAuthorLabel.Size = new System.Drawing.Size(60, 13);
			this.listAuthorLabel.TabIndex = 50;
			this.listAuthorLabel.Text = "List Author:";
			// 
			// txtListAuthor
			// 
			this.txtListAuthor.Location = new System.Drawing.Point(9, 179);
			this.txtListAuthor.MaxLength = 80;
			this.txtListAuthor.Multiline = true;
			this.txtListAuthor.Name = "txtListAuthor";
			this.txtListAuthor.Size = new System.Drawing.Size(157, 45);
			this.txtListAuthor.TabIndex = 52;
			this.txtListAuthor.TabStop = false;
			// 
			// cboListSelect
			// 
			this.cboListSelect.Font = new System.Drawing.Font("Ubuntu", 9.749999F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.cboListSelect.FormattingEnabled = true;
			this.cboListSelect.Location = new System.Drawing.Point(9, 63);
			this.cboListSelect.Name = "cboListSelect";
			this.cboListSelect.Size = new System.Drawing.Size(157, 25);
			this.cboListSelect.TabIndex = 49;
			this.cboListSelect.SelectedIndexChanged += new System.EventHandler(this.cboListSelect_SelectedIndexChanged);
			// 
			// cboCategory
			// 
			this.cboCategory.Font = new System.Drawing.Font("Ubuntu", 9.749999F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.cboCategory.FormattingEnabled = true;
			this.cboCategory.Location = new System.Drawing.Point(9, 31);
			this.cboCategory.Name = "cboCategory";
			this.cboCategory.Size = new System.Drawing.Size(157, 25);
			this.cboCategory.TabIndex = 59;
			this.cboCategory.SelectedIndexChanged += new System.EventHandler(this.cboCategory_SelectedIndexChanged);
			// 
			// frmSubjects
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.ClientSize = new System.Drawing.Size(568, 442);
			this.Controls.Add(this.cboCategory);
			this.Controls.Add(this.btnEdit);
			this.Controls.Add(this.listSourceLabel);
			this.Controls.Add(this.txtListSource);
			this.Controls.Add(this.listDescriptionLabel);
			this.Controls.Add(this.txtListDescription);
			this.Controls.Add(this.listCreditsLabel);
			this.Controls.Add(this.txtListCredits);
			this.Controls.Add(this.listAuthorLabel);
			this.Controls.Add(this.txtListAuthor);
			this.Controls.Add(this.cboListSelect);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "frmSubjects";
			this.Text = "Subject Lists";
			this.Load += new System.EventHandler(this.frmSubjects_Load);
			this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.frmSubjects_HelpRequested);
			this.Controls.SetChildIndex(this.lblTrigger, 0);
			this.Controls.SetChildIndex(this.cboListSelect, 0);
			this.Controls.SetChildIndex(this.txtListAuthor, 0);
			this.Controls.SetChildIndex(this.listAuthorLabel, 0);
			this.Controls.SetChildIndex(this.txtListCredits, 0);
			this.Controls.SetChildIndex(this.listCreditsLabel, 0);
			this.Controls.SetChildIndex(this.txtListDescription, 0);
			this.Controls.SetChildIndex(this.listDescriptionLabel, 0);
			this.Controls.SetChildIndex(this.txtListSource, 0);
			this.Controls.SetChildIndex(this.listSourceLabel, 0);
			this.Controls.SetChildIndex(this.btnEdit, 0);
			this.Controls.SetChildIndex(this.lstResults, 0);
			this.Controls.SetChildIndex(this.pnlDetail, 0);
			this.Controls.SetChildIndex(this.cboCategory, 0);
			this.pnlDetail.ResumeLayout(false);
			this.pnlDetail.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

	#endregion

	}
}
