/*
 * Builds a word query as rows of a table layout panel and runs it against the word list. Each row
 * holds a join combo in column 0, a search-type combo in column 1, a label in column 2, a
 * parameter text box in column 3 and a delete button in column 6, all cloned by reflection from
 * hidden template controls that the designer places on the form. The rowCounter field gives the
 * table row that the next added row will use. Choosing a search type fills that row's label and
 * text box. The filter button walks the rows in order, chains their results with Where, Except or
 * Plus, then shows the sorted words with their count and the elapsed time.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Linq;
using System.Diagnostics;
using System.Reflection;
using Hoot;


namespace Hoot
{
	public class frmQuery : frmHootBase
	{
		private System.Windows.Forms.Button btnAddCriteria;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
		private System.Windows.Forms.TextBox txtParameter;
		private System.Windows.Forms.ComboBox cboSearchType;
		private System.Windows.Forms.ListBox lstResults;
		private System.Windows.Forms.Button btnDeleter;
		private System.Windows.Forms.Label label1;
		/// <summary>
		/// Index of the next row to add; it only grows, because deleted rows keep their index.
		/// </summary>
		private Int32 rowCounter = 0;
		private String[] searches = new String[]
			{
					"SearchType"
					, "ByLetterCount"
					, "ContainsLetters"
					, "ContainsAll"
					, "Begins"
					, "Ends"
					, "Separator"
					, "Anagrams"
					, "SubAnagrams"
					, "SuperAnagrams"
					, "Hooks"
					, "AnagramHooks"
					, "Extensions"
					, "Subwords"
					, "BlankAnagrams"
					, "Transpositions"
					, "Misspells"
					, "Pattern"
					, "Separator"
					, "Conjugate"
					, "Compounds"
					, "CompoundAnagram"
			                        
				};
		/// <summary>
		/// Join choices; rows after row 0 combine their matches with the running result through one
		/// of these.
		/// </summary>
		private String[] joins = new String[]
			{
					"Where"
					, "Except"
					, "Plus"
			                        
				};
		private System.Windows.Forms.ComboBox cboJoinType;
		private System.Windows.Forms.Label lblCount;
		private System.Windows.Forms.Button btnListFilter;
		private System.Windows.Forms.Label lblTime;
		private System.Windows.Forms.Label lblParameter;

		public frmQuery()
		{
			InitializeComponent();
		}

		private void frmQuery_Load(object sender, EventArgs e)
		{
			// Adds an absolute 40-pixel row style next to the designer's single style, so
			// btnAddCriteria_Click always finds a style at index RowCount - 1.
			tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 40f));
			cboSearchType.DataSource = CultureCombo.comboList(searches);
			cboSearchType.DisplayMember = "display";
			cboSearchType.ValueMember = "name";
			// Leaves both template combos with no selection after binding.
			cboSearchType.SelectedIndex = -1;
			cboJoinType.DataSource = CultureCombo.comboList(joins);
			cboJoinType.DisplayMember = "display";
			cboJoinType.ValueMember = "name";
			cboJoinType.SelectedIndex = -1;
			lstResults.DisplayMember = "Word";
			lstResults.ValueMember = "WordID";
		}


		/// <summary>
		/// Adds one criteria row at rowCounter by cloning the join combo, the search combo and the
		/// delete button. The order matters: the style of the current last row is fixed at 40
		/// pixels and an AutoSize style is appended before the controls go in, and RowCount and
		/// rowCounter rise together afterwards. After the first click, for example, rowCounter is 1
		/// and RowCount is 2, which is what btnListFilter_Click relies on when it loops to RowCount
		/// - 1.
		/// </summary>
		private void btnAddCriteria_Click(object sender, EventArgs e)
		{
			tableLayoutPanel1.SuspendLayout();
			ComboBox newCombo = new ComboBox();
			copyControl(cboJoinType, newCombo);
			newCombo.Visible = true;
			String joinName = "JT" + rowCounter.ToString();

			Button newBtn = new Button();
			// The cloned button keeps the template's name; only its Click handler is wired here.
			copyControl(btnDeleter, newBtn);
			newBtn.Visible = true;
			newBtn.Click += new EventHandler(btnDeleter_Click);

			ComboBox cbo = new ComboBox();
			copyControl(cboSearchType, cbo);
			cbo.Visible = true;
			String searchName = "ST" + rowCounter.ToString();
			cbo.DataSource = CultureCombo.comboList(searches);
			cbo.DisplayMember = "display";
			cbo.ValueMember = "name";
			cbo.SelectedIndex = -1;
			cbo.Name = searchName;
			// Hooked after SelectedIndex is set to -1, so binding the list does not fire getSearch
			// on a combo with no selection.
			cbo.SelectedIndexChanged += new EventHandler(getSearch);
			newCombo.DataSource = CultureCombo.comboList(joins);
			newCombo.DisplayMember = "display";
			newCombo.ValueMember = "name";
			cboJoinType.SelectedIndex = -1;
			newCombo.Name = joinName;
			newCombo.SelectedIndexChanged += new EventHandler(cboJoinType_SelectedValueChanged);

			tableLayoutPanel1.RowStyles[tableLayoutPanel1.RowCount - 1].Height = 40f;
			tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.AutoSize));
			tableLayoutPanel1.Controls.Add(newCombo, 0, rowCounter);
			tableLayoutPanel1.Controls.Add(cbo, 1, rowCounter);
			tableLayoutPanel1.Controls.Add(newBtn, 6, rowCounter);
			tableLayoutPanel1.RowCount++;
			rowCounter++;
			tableLayoutPanel1.ResumeLayout();
		}

		/// <summary>
		/// Rebuilds the label and parameter cells of the row whose search type changed, finding
		/// that row from the combo's cell position.
		/// </summary>
		private void getSearch(Object sender, EventArgs e)
		{
			ComboBox searchCombo = (ComboBox)sender;
			TableLayoutPanelCellPosition current = tableLayoutPanel1.GetCellPosition(searchCombo);

			// The label and parameter cells are cleared first, so choosing another search type
			// replaces them instead of stacking controls in the same cell. Disposing a control
			// also takes it out of the table.
			tableLayoutPanel1.GetControlFromPosition(2, current.Row)?.Dispose();
			tableLayoutPanel1.GetControlFromPosition(3, current.Row)?.Dispose();
			Label newLabel = new Label();
			copyControl(lblParameter, newLabel);
			newLabel.Visible = true;
			newLabel.Name = "LB" + rowCounter.ToString();

			TextBox newtxtParameter = new TextBox();
			copyControl(txtParameter, newtxtParameter);
			newtxtParameter.Visible = true;
			newtxtParameter.Name = "TB" + rowCounter.ToString();
			// The text box goes in for every search type; other types than the four below get it
			// with no label and no key filter, since copyControl copies properties but not event
			// handlers.
			tableLayoutPanel1.Controls.Add(newtxtParameter, 3, current.Row);
			switch (searchCombo.SelectedValue.ToString())
			{
				case "ByLetterCount":  //Where, Except, Plus, ByLetterCount
					newLabel.Text = "Number of Letters";
					tableLayoutPanel1.Controls.Add(newLabel, 2, current.Row);
					newtxtParameter.KeyPress += new KeyPressEventHandler(NumerictxtParameter_KeyPress);
					break;
				case "ContainsLetters":  //ContainsLetters
					newLabel.Text = "Letters";
					tableLayoutPanel1.Controls.Add(newLabel, 2, current.Row);
					newtxtParameter.KeyPress += new KeyPressEventHandler(txtParameter_KeyPress);
					break;
				case "ContainsAll":  // ContainsAll
					newLabel.Text = "Letters";
					tableLayoutPanel1.Controls.Add(newLabel, 2, current.Row);
					newtxtParameter.KeyPress += new KeyPressEventHandler(txtParameter_KeyPress);
					break;
				case "Ends":  // Ends
					newLabel.Text = "Ending";
					tableLayoutPanel1.Controls.Add(newLabel, 2, current.Row);
					newtxtParameter.KeyPress += new KeyPressEventHandler(txtParameter_KeyPress);
					break;
			}
		}

		/// <summary>
		/// Runs the query row by row: row 0 searches the whole LexWords.hootData list, and later
		/// rows use their join. Where searches only the current result, Except removes the row's
		/// matches taken from the whole list, and Plus adds them, both compared with
		/// HookSetComparer. For example, row 0 ByLetterCount 5 then row 1 Except Ends S gives
		/// five-letter words that do not end in S.
		/// </summary>
		private void btnListFilter_Click(object sender, EventArgs e)
		{
			Stopwatch timeElapse = new Stopwatch();
			timeElapse.Start();
			List<HookSet> coll = new List<HookSet>();
			List<HookSet> secondColl = new List<HookSet>();
			for (Int32 curr = 0; curr < tableLayoutPanel1.RowCount - 1; curr++)
			{
				ComboBox SearchType = (ComboBox)tableLayoutPanel1.GetControlFromPosition(1, curr);
				// Rows removed by btnDeleter_Click have no control in column 1 and are skipped
				// here, as are rows with no search type chosen.
				if (SearchType == null || SearchType.SelectedItem == null)
				{
					continue;
				}
				String Parameter;
				ComboBox Joiner = (ComboBox)tableLayoutPanel1.GetControlFromPosition(0,curr);
				switch (SearchType.SelectedValue.ToString())
				{
					case "ByLetterCount":  //Where, Except, Plus, ByLetterCount
						Parameter = tableLayoutPanel1.GetControlFromPosition(3, curr).Text;
						// An empty parameter skips the row, leaving the running result unchanged.
						if (Parameter == "") { continue; }
						// If row 0 is deleted or skipped, the next row still goes through its join
						// against an empty list, so Except keeps it empty and Plus yields just
						// that row's matches.
						if (curr == 0)
						{
							coll = Letters.get_ByLetterCount(Int32.Parse(Parameter),LexWords.hootData);
						}
						else
						{
							switch (Joiner.SelectedValue.ToString())
							{
								case "Where":
									coll = Letters.get_ByLetterCount(Int32.Parse(Parameter), coll);
									break;
								case "Except":
									secondColl = Letters.get_ByLetterCount(Int32.Parse(Parameter), LexWords.hootData);
									coll = coll.Except(secondColl,new HookSetComparer()).ToList();
									break;
								case "Plus":
									secondColl = Letters.get_ByLetterCount(Int32.Parse(Parameter), LexWords.hootData);
									coll = coll.Union(secondColl,new HookSetComparer()).ToList();
									break;
							}
						}
						continue;
					case "ContainsLetters":  //ContainsLetters
						Parameter = tableLayoutPanel1.GetControlFromPosition(3, curr).Text;
						if (Parameter == "") { continue; }
						if (curr == 0)
						{
							coll = Letters.get_containsLetters(Parameter, LexWords.hootData);
						}
						else
						{
							switch (Joiner.SelectedValue.ToString())
							{
								case "Where":
									coll = Letters.get_containsLetters(Parameter, coll);
									break;
								case "Except":
									secondColl = Letters.get_containsLetters(Parameter, LexWords.hootData);
									coll = coll.Except(secondColl, new HookSetComparer()).ToList();
									break;
								case "Plus":
									secondColl = Letters.get_containsLetters(Parameter, LexWords.hootData);
									coll = coll.Union(secondColl, new HookSetComparer()).ToList();
									break;
							}
						}
						continue;
					case "ContainsAll":  // ContainsAll
						Parameter = tableLayoutPanel1.GetControlFromPosition(3, curr).Text;
						if (Parameter == "") { continue; }
						if (curr == 0)
						{
							// ContainsAll is answered by the superanagram search, bounded by
							// Flags.lenLimit.
							coll = Anagrams.get_superanagram(Parameter, LexWords.hootData, Flags.lenLimit);
						}
						else
						{
							switch (Joiner.SelectedValue.ToString())
							{
								case "Where":
									coll = Anagrams.get_superanagram(Parameter, coll, Flags.lenLimit);
									break;
								case "Except":
									secondColl = Anagrams.get_superanagram(Parameter, LexWords.hootData, Flags.lenLimit);
									coll = coll.Except(secondColl, new HookSetComparer()).ToList();
									break;
								case "Plus":
									secondColl = Anagrams.get_superanagram(Parameter, LexWords.hootData, Flags.lenLimit);
									coll = coll.Union(secondColl, new HookSetComparer()).ToList();
									break;
							}
						}
						continue;
					case "Ends":  // Ends
						Parameter = tableLayoutPanel1.GetControlFromPosition(3, curr).Text;
						if (Parameter == "") { continue; }
						if (curr == 0)
						{
							coll = BeginEnd.get_suffixWords(Parameter, LexWords.hootData);
						}
						else
						{
							switch (Joiner.SelectedValue.ToString())
							{
								case "Where":
									coll = BeginEnd.get_suffixWords(Parameter, coll);
									break;
								case "Except":
									secondColl = BeginEnd.get_suffixWords(Parameter, LexWords.hootData);
									coll = coll.Except(secondColl, new HookSetComparer()).ToList();
									break;
								case "Plus":
									secondColl = BeginEnd.get_suffixWords(Parameter, LexWords.hootData);
									coll = coll.Union(secondColl, new HookSetComparer()).ToList();
									break;
							}
						}
						continue;
				}
			}
			// Shortest words first, then alphabetical, so CAT and DOG come before APPLE.
			coll = coll.OrderBy(item => item.Word.Length).ThenBy(item => item.Word.ToString()).ToList();
			lstResults.DataSource = coll;
			lblCount.Text = String.Format("{0} words", coll.Count);
			timeElapse.Stop();
			TimeSpan tt = timeElapse.Elapsed;
			// Milliseconds are padded to three digits, so 1.234 s shows as 00:00:01.234.
			lblTime.Text = String.Format("{0:00}:{1:00}:{2:00}.{3:000}",tt.Hours,tt.Minutes,tt.Seconds,tt.Milliseconds);
		}

		/// <summary>
		/// Uppercases letters, lets '?' and control keys such as Backspace through, and suppresses
		/// every other key.
		/// </summary>
		private void txtParameter_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (Char.IsLetter(e.KeyChar))
				e.KeyChar = Char.ToUpper(e.KeyChar);
			else if (e.KeyChar != '?')
				e.Handled = !Char.IsControl(e.KeyChar);
		}

		/// <summary>
		/// Accepts only digits and control keys, so the text passed to Int32.Parse is typed as
		/// digits.
		/// </summary>
		private void NumerictxtParameter_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (!Char.IsDigit(e.KeyChar))
				e.Handled = !Char.IsControl(e.KeyChar);
		}

		/// <summary>
		/// Disposes every control in the clicked button's row across all seven columns and sets
		/// that row's style height to 0. The row index is not reused, so later rows keep their
		/// positions and rowCounter is not lowered.
		/// </summary>
		private void btnDeleter_Click(object sender, EventArgs e)
		{
			Button deleter = (Button)sender;
			TableLayoutPanelCellPosition upper = tableLayoutPanel1.GetCellPosition(deleter);
			for (Int32 curr = 0; curr < 7; curr++)
				tableLayoutPanel1.GetControlFromPosition(curr, upper.Row)?.Dispose();
			tableLayoutPanel1.RowStyles[upper.Row].Height = 0f;
			tableLayoutPanel1.Refresh();
		}

		private void cboJoinType_SelectedValueChanged(object sender, EventArgs e)
		{

		}

		/// <summary>
		/// Copies every public property that has a setter from the template to the clone, including
		/// Visible and Name, which is why callers set both afterwards. Both controls must have the
		/// same runtime type or an exception is thrown. WindowTarget is left out, and a setter that
		/// throws is caught so the remaining properties are still copied.
		/// </summary>
		private void copyControl(Control sourceControl, Control targetControl)
		{
			if (sourceControl.GetType() != targetControl.GetType())
			{
				throw new Exception("Incorrect control types");
			}
			foreach (PropertyInfo property in sourceControl.GetType().GetProperties())
			{
				Object val = property.GetValue(sourceControl, null);
				MethodInfo mset = property.GetSetMethod(true);
				if (mset != null)
				{
					try
					{
						if (property.Name != "WindowTarget")
							property.SetValue(targetControl, val, null);
					}
					catch (Exception ex)
					{
						if (ex.InnerException != null)
						{
							String msg = ex.InnerException.Message;
						}
					}
				}
			}
		}

		private void OnControlAdded(object sender, ControlEventArgs e)
		{
			if (e.Control != null)
			{
				int col = tableLayoutPanel1.GetPositionFromControl(e.Control).Column;
				int row = tableLayoutPanel1.GetPositionFromControl(e.Control).Row;
			}
		}

		#region Windows Form Designer generated code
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

		/// <summary>
		/// Sets up the form; the hidden txtParameter, cboSearchType, cboJoinType, btnDeleter and
		/// lblParameter serve only as templates for copyControl, and the table has seven columns
		/// matching the loop in btnDeleter_Click.
		/// </summary>
		private void InitializeComponent()
		{
			this.btnAddCriteria = new System.Windows.Forms.Button();
			this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
			this.txtParameter = new System.Windows.Forms.TextBox();
			this.cboSearchType = new System.Windows.Forms.ComboBox();
			this.lstResults = new System.Windows.Forms.ListBox();
			this.btnDeleter = new System.Windows.Forms.Button();
			this.label1 = new System.Windows.Forms.Label();
			this.cboJoinType = new System.Windows.Forms.ComboBox();
			this.lblCount = new System.Windows.Forms.Label();
			this.btnListFilter = new System.Windows.Forms.Button();
			this.lblTime = new System.Windows.Forms.Label();
			this.lblParameter = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// lblTrigger
			// 
			this.lblTrigger.ForeColor = System.Drawing.Color.Black;
			// 
			// btnAddCriteria
			// 
			this.btnAddCriteria.Location = new System.Drawing.Point(12, 12);
			this.btnAddCriteria.Name = "btnAddCriteria";
			this.btnAddCriteria.Size = new System.Drawing.Size(112, 35);
			this.btnAddCriteria.TabIndex = 0;
			this.btnAddCriteria.Text = "Add Criteria";
			this.btnAddCriteria.UseVisualStyleBackColor = true;
			this.btnAddCriteria.Click += new System.EventHandler(this.btnAddCriteria_Click);
			// 
			// tableLayoutPanel1
			// 
			this.tableLayoutPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
						| System.Windows.Forms.AnchorStyles.Right)));
			this.tableLayoutPanel1.AutoScroll = true;
			this.tableLayoutPanel1.AutoSize = true;
			this.tableLayoutPanel1.BackColor = System.Drawing.Color.White;
			this.tableLayoutPanel1.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
			this.tableLayoutPanel1.ColumnCount = 7;
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 43.9759F));
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 56.0241F));
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 69F));
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 47F));
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 72F));
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 48F));
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 42F));
			this.tableLayoutPanel1.Location = new System.Drawing.Point(15, 55);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			this.tableLayoutPanel1.RowCount = 1;
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel1.Size = new System.Drawing.Size(443, 40);
			this.tableLayoutPanel1.TabIndex = 68;
			this.tableLayoutPanel1.ControlAdded += new System.Windows.Forms.ControlEventHandler(this.OnControlAdded);
			// 
			// txtParameter
			// 
			this.txtParameter.Location = new System.Drawing.Point(561, 229);
			this.txtParameter.Name = "txtParameter";
			this.txtParameter.Size = new System.Drawing.Size(145, 20);
			this.txtParameter.TabIndex = 70;
			this.txtParameter.Visible = false;
			this.txtParameter.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtParameter_KeyPress);
			// 
			// cboSearchType
			// 
			this.cboSearchType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboSearchType.FormattingEnabled = true;
			this.cboSearchType.Location = new System.Drawing.Point(548, 202);
			this.cboSearchType.Name = "cboSearchType";
			this.cboSearchType.Size = new System.Drawing.Size(83, 21);
			this.cboSearchType.TabIndex = 71;
			this.cboSearchType.Visible = false;
			// 
			// lstResults
			// 
			this.lstResults.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
						| System.Windows.Forms.AnchorStyles.Right)));
			this.lstResults.FormattingEnabled = true;
			this.lstResults.Location = new System.Drawing.Point(464, 16);
			this.lstResults.Name = "lstResults";
			this.lstResults.Size = new System.Drawing.Size(280, 264);
			this.lstResults.TabIndex = 74;
			// 
			// btnDeleter
			// 
			this.btnDeleter.Location = new System.Drawing.Point(712, 226);
			this.btnDeleter.Name = "btnDeleter";
			this.btnDeleter.Size = new System.Drawing.Size(27, 23);
			this.btnDeleter.TabIndex = 75;
			this.btnDeleter.Text = "X";
			this.btnDeleter.UseVisualStyleBackColor = true;
			this.btnDeleter.Visible = false;
			this.btnDeleter.Click += new System.EventHandler(this.btnDeleter_Click);
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(592, 12);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(87, 54);
			this.label1.TabIndex = 76;
			this.label1.Text = "Only lettercount, Ends with, and contains letter works for now";
			this.label1.Visible = false;
			// 
			// cboJoinType
			// 
			this.cboJoinType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboJoinType.FormattingEnabled = true;
			this.cboJoinType.Location = new System.Drawing.Point(480, 202);
			this.cboJoinType.Name = "cboJoinType";
			this.cboJoinType.Size = new System.Drawing.Size(62, 21);
			this.cboJoinType.TabIndex = 77;
			this.cboJoinType.Visible = false;
			this.cboJoinType.SelectedValueChanged += new System.EventHandler(this.cboJoinType_SelectedValueChanged);
			// 
			// lblCount
			// 
			this.lblCount.Anchor = (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right));
			this.lblCount.Location = new System.Drawing.Point(464, 284);
			this.lblCount.Name = "lblCount";
			this.lblCount.Size = new System.Drawing.Size(54, 15);
			this.lblCount.TabIndex = 78;
			this.lblCount.Text = "List Count";
			// 
			// btnListFilter
			// 
			this.btnListFilter.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnListFilter.Location = new System.Drawing.Point(343, 14);
			this.btnListFilter.Name = "btnListFilter";
			this.btnListFilter.Size = new System.Drawing.Size(115, 31);
			this.btnListFilter.TabIndex = 79;
			this.btnListFilter.Text = "List Filtering";
			this.btnListFilter.UseVisualStyleBackColor = true;
			this.btnListFilter.Click += new System.EventHandler(this.btnListFilter_Click);
			// 
			// lblTime
			// 
			this.lblTime.Anchor = (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right));
			this.lblTime.Location = new System.Drawing.Point(623, 284);
			this.lblTime.Name = "lblTime";
			this.lblTime.Size = new System.Drawing.Size(120, 15);
			this.lblTime.TabIndex = 80;
			this.lblTime.Text = "lblTime";
			this.lblTime.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// lblParameter
			// 
			this.lblParameter.AutoSize = true;
			this.lblParameter.Location = new System.Drawing.Point(477, 236);
			this.lblParameter.Name = "lblParameter";
			this.lblParameter.Size = new System.Drawing.Size(65, 13);
			this.lblParameter.TabIndex = 81;
			this.lblParameter.Text = "lblParameter";
			this.lblParameter.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lblParameter.Visible = false;
			// 
			// frmQuery
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScroll = true;
			this.ClientSize = new System.Drawing.Size(772, 309);
			this.Controls.Add(this.cboSearchType);
			this.Controls.Add(this.lblParameter);
			this.Controls.Add(this.lblTime);
			this.Controls.Add(this.btnListFilter);
			this.Controls.Add(this.lblCount);
			this.Controls.Add(this.cboJoinType);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.btnDeleter);
			this.Controls.Add(this.txtParameter);
			this.Controls.Add(this.tableLayoutPanel1);
			this.Controls.Add(this.btnAddCriteria);
			this.Controls.Add(this.lstResults);
			this.Name = "frmQuery";
			this.Text = "Query";
			this.Load += new System.EventHandler(this.frmQuery_Load);
			this.Controls.SetChildIndex(this.lstResults, 0);
			this.Controls.SetChildIndex(this.btnAddCriteria, 0);
			this.Controls.SetChildIndex(this.tableLayoutPanel1, 0);
			this.Controls.SetChildIndex(this.txtParameter, 0);
			this.Controls.SetChildIndex(this.btnDeleter, 0);
			this.Controls.SetChildIndex(this.label1, 0);
			this.Controls.SetChildIndex(this.cboJoinType, 0);
			this.Controls.SetChildIndex(this.lblTrigger, 0);
			this.Controls.SetChildIndex(this.lblCount, 0);
			this.Controls.SetChildIndex(this.btnListFilter, 0);
			this.Controls.SetChildIndex(this.lblTime, 0);
			this.Controls.SetChildIndex(this.lblParameter, 0);
			this.Controls.SetChildIndex(this.cboSearchType, 0);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
