/*
 * Loads one WordLists row and its words, found by listID, into a two-column grid when the form
 * loads. The user can then save the edits, add a category or delete the list. Every SQL statement
 * goes through the one OleDbConnection field, which each handler opens and closes around its own
 * commands, and Command binds the '?' parameters in order. The category combo is bound to
 * tblListCategories, filled through a table adapter, and is refilled after a category is added.
 * Saving rewrites the row, deletes all of the list's WordList entries and re-inserts each typed
 * word that Words holds. On closing, every open form named frmSubjects gets an UpdateCategories
 * trigger.
 */
using System;
using System.Collections.Generic;
using System.Data.OleDb;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Hoot.Properties;

namespace Hoot
{
    /// <summary>
    /// Edits one subject list: its WordLists row and its words in WordList. It can also add a
    /// category and delete the list. On closing, the open subject windows reload their categories.
    /// </summary>
    public class frmSubjectListEditor : Form
    {
        /// <summary>
        /// Key of the WordLists row being edited.
        /// </summary>
        int listID;
        /// <summary>
        /// Name as last loaded or saved. Save uses it to tell whether the name changed, and Delete
        /// uses it to name the list to drop.
        /// </summary>
        string listName = "";
        internal TextBox txtName = new TextBox(), txtCategory = new TextBox(), txtSource = new TextBox(),
            txtCredits = new TextBox(), txtAuthor = new TextBox(), txtDescription = new TextBox(), txtWords = new TextBox();
        internal ComboBox cboCategory = new ComboBox();
        /// <summary>
        /// Set by AddButton in the constructor.
        /// </summary>
        internal Button btnAddCategory, btnSave, btnDelete;
        HootDataSet hootData = new HootDataSet();
        HootDataSetTableAdapters.tblListCategoriesTableAdapter tblListCategoriesTableAdapter = new HootDataSetTableAdapters.tblListCategoriesTableAdapter();
        OleDbConnection conn = new OleDbConnection(Settings.Default.HootConnectionString);

        public frmSubjectListEditor(int listID)
        {
            this.listID = listID;
            Name = "frmSubjectListEditor";
            Text = "Edit Subject List";
            ClientSize = new Size(420, 560);
            BackColor = Settings.Default.usrBgColor;
            // Two columns: AddRow and AddButton each add a caption and then a control, so each
            // pair fills one row.
            TableLayoutPanel grid = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, AutoScroll = true };
            cboCategory.DropDownStyle = ComboBoxStyle.DropDownList;
            txtDescription.Multiline = txtWords.Multiline = true;
            txtDescription.Height = 60;
            txtWords.Height = 200;
            txtWords.ScrollBars = ScrollBars.Vertical;
            AddRow(grid, "List Name", txtName);
            AddRow(grid, "Category", cboCategory);
            AddRow(grid, "New Category", txtCategory);
            btnAddCategory = AddButton(grid, "Add Category", btnAddCategory_Click);
            AddRow(grid, "List Source", txtSource);
            AddRow(grid, "List Credits", txtCredits);
            AddRow(grid, "List Author", txtAuthor);
            AddRow(grid, "List Description", txtDescription);
            AddRow(grid, "Words", txtWords);
            btnSave = AddButton(grid, "Save", btnSave_Click);
            btnDelete = AddButton(grid, "Delete List", btnDelete_Click);
            Controls.Add(grid);
            // The list is read in Load rather than in the constructor, so the controls exist
            // before they are filled.
            Load += (s, e) => LoadList();
            FormClosed += (s, e) =>
            {
                foreach (Form f in Application.OpenForms)
                    if (f.Name == "frmSubjects") MDIUtils.SetTrigger("UpdateCategories", f);
            };
        }

        private void AddRow(TableLayoutPanel grid, string label, Control field)
        {
            grid.Controls.Add(new Label { Text = label + ":", AutoSize = true, ForeColor = Settings.Default.usrTextColor });
            field.Width = 280;
            grid.Controls.Add(field);
        }

        private Button AddButton(TableLayoutPanel grid, string text, EventHandler click)
        {
            Button button = new Button { Text = text, Width = 120, BackColor = Settings.Default.usrBtnColor, ForeColor = Settings.Default.usrBtnFore };
            button.Click += click;
            // The blank label fills the caption column, so the button lines up under the fields.
            grid.Controls.Add(new Label());
            grid.Controls.Add(button);
            return button;
        }

        /// <summary>
        /// A command on the form's connection with its ? parameters in order.
        /// </summary>
        private OleDbCommand Command(string sql, params object[] values)
        {
            OleDbCommand command = new OleDbCommand(sql, conn);
            // The values must come in the order of the ? marks; every parameter gets the same
            // name, "?", so only its position tells them apart.
            foreach (object value in values)
                command.Parameters.AddWithValue("?", value);
            return command;
        }

        private void LoadCategories(int select)
        {
            tblListCategoriesTableAdapter.Fill(hootData.tblListCategories);
            cboCategory.DataSource = null;
            cboCategory.DisplayMember = "Category";
            cboCategory.ValueMember = "CategoryID";
            cboCategory.DataSource = hootData.tblListCategories;
            // select is a CategoryID; after loading, it is the list's own category, or 0 when no
            // row was found.
            cboCategory.SelectedValue = select;
        }

        private void LoadList()
        {
            conn.Open();
            // Stays 0 if no WordLists row has this listID, and then the fields stay empty.
            int category = 0;
            using (OleDbDataReader row = Command("SELECT ListName, CategoryID, ListSource, ListCredits, ListAuthor, ListDescription FROM WordLists WHERE ListID = ?;", listID).ExecuteReader())
                if (row.Read())
                {
                    txtName.Text = listName = row[0].ToString();
                    category = Convert.ToInt32(row[1]);
                    txtSource.Text = row[2].ToString();
                    txtCredits.Text = row[3].ToString();
                    txtAuthor.Text = row[4].ToString();
                    txtDescription.Text = row[5].ToString();
                }
            List<string> words = new List<string>();
            // The words come sorted and go into txtWords one per line, the same form Save reads
            // back.
            using (OleDbDataReader row = Command("SELECT Words.Word FROM WordList INNER JOIN Words ON WordList.WordID = Words.WordID WHERE WordList.ListID = ? ORDER BY Words.Word;", listID).ExecuteReader())
                while (row.Read())
                    words.Add(row[0].ToString());
            // The connection is closed before the categories are loaded, since LoadCategories
            // fills through its own table adapter.
            conn.Close();
            txtWords.Lines = words.ToArray();
            LoadCategories(category);
        }

        private void btnAddCategory_Click(object sender, EventArgs e)
        {
            string category = txtCategory.Text.Trim();
            // Nothing is added for a blank name, or when ListUtils.getListCat already gives a
            // value above 0 for it.
            if (category == "" || ListUtils.getListCat(category) > 0) return;
            conn.Open();
            Command("INSERT INTO tblListCategories (Category) VALUES (?);", category).ExecuteNonQuery();
            conn.Close();
            txtCategory.Text = "";
            // The same lookup, now run after the insert, gives the new category's value, which is
            // then selected.
            LoadCategories(ListUtils.getListCat(category));
        }

        /// <summary>
        /// Saves the list's details and replaces its words. Words the dictionary lacks are left out
        /// and named afterwards.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            string name = txtName.Text.Trim();
            // Saving needs a non-blank name and a selected category.
            if (name == "" || cboCategory.SelectedValue == null) return;
            // A changed name is refused when Lexicons.checkListName returns true. An unchanged
            // name skips the check, so the list's own name cannot block it.
            if (name != listName && Lexicons.checkListName(name)) return;
            List<string> missing = new List<string>();
            conn.Open();
            Command("UPDATE WordLists SET ListName = ?, CategoryID = ?, ListSource = ?, ListCredits = ?, ListAuthor = ?, ListDescription = ? WHERE ListID = ?;",
                name, cboCategory.SelectedValue, txtSource.Text, txtCredits.Text, txtAuthor.Text, txtDescription.Text, listID).ExecuteNonQuery();
            // All of the list's old WordList rows are removed, so the box's words replace them
            // rather than being merged.
            Command("DELETE FROM WordList WHERE ListID = ?;", listID).ExecuteNonQuery();
            // Lines are trimmed, upper-cased, blanks dropped and duplicates removed: " cat", "CAT"
            // and "" give one "CAT".
            foreach (string word in txtWords.Lines.Select(w => w.Trim().ToUpper()).Where(w => w != "").Distinct())
                if (Command("INSERT INTO WordList (ListID, WordID) SELECT ?, WordID FROM Words WHERE Word = ?;", listID, word).ExecuteNonQuery() == 0)
                    missing.Add(word);
            conn.Close();
            // Later saves and the delete now use the saved name.
            listName = name;
            if (missing.Count > 0)
                MessageBox.Show("Not in the dictionary: " + string.Join(", ", missing), Text);
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show(string.Format("Delete the list {0}?", listName), Text, MessageBoxButtons.YesNo) != DialogResult.Yes) return;
            // The form closes only when ListUtils.dropSubjectList returns true.
            if (ListUtils.dropSubjectList(listName, this)) Close();
        }
    }
}
