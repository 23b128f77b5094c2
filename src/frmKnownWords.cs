/*
 * Shows the current user's known words in a multi-column list box and lets the user delete
 * selected words or clear them all. Load creates the resource manager first, because
 * PopulateResources reads from it, then applies the colours, creates the table adapters and binds
 * the list through ShowKnownWords. Deletions go to the database through the known-words adapter
 * and are mirrored in knownList, the list box's data source. A hidden trigger label lets other
 * code ask the form to reload its text or colours by setting that label's Text.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Hoot.Properties;
using Hoot.HootDataSetTableAdapters;
using System.Reflection;
using System.Resources;

namespace Hoot
{
    public partial class frmKnownWords : Form
    {
        ResourceManager rm;
        HootDataSetTableAdapters.tblUserKnownWordsTableAdapter tblUserKnownWordsTableAdapter;
        HootDataSetTableAdapters.tblUsersTableAdapter tblUsersTableAdapter;
        HootDataSet knownWords;
        /// <summary>
        /// Holds the WordSet items the list box is bound to; deletions edit this list and then
        /// rebind a sorted copy of it.
        /// </summary>
        List<WordSet> knownList;

        public frmKnownWords()
        {
            InitializeComponent();
        }

        private void frmKnownWords_Load(object sender, EventArgs e)
        {
            Assembly thisAssembly = GetType().Assembly;
            rm = new ResourceManager("Hoot.Resources.Strings", thisAssembly);

            PopulateResources();
            UpdateDisplay();

            tblUserKnownWordsTableAdapter = new tblUserKnownWordsTableAdapter();
            tblUsersTableAdapter = new tblUsersTableAdapter();
            lblUserName.Text = tblUsersTableAdapter.CurrentUser(Settings.Default.User);

            ShowKnownWords();
        }

        private void ShowKnownWords()
        {
            // Reloads from the database for the current user on every call, so after ClearKnown
            // the list shows only what is still stored.
            knownWords = new HootDataSet();
            WordsTableAdapter wta = new WordsTableAdapter();
            wta.FillKnown(knownWords.Words, Settings.Default.User);
            knownList = new List<WordSet>();
            knownList = Conversions.dataToWordSet(knownWords.Words);
            lstKnownWords.DataSource = knownList;
            lstKnownWords.ValueMember = "WordID";
            lstKnownWords.DisplayMember = "Word";
            // Column width in pixels is the chosen letter count times the font size in points,
            // truncated to an int; with an 8.25-point font and the default of 15 letters that is
            // 15 × 8 = 120.
            lstKnownWords.ColumnWidth = (int)numLetterWidth.Value * (int)lstKnownWords.Font.SizeInPoints;
        }

        private void btnClearKnown_Click(object sender, EventArgs e)
        {
            if (Flags.readOnlyGet() == true)
            {
                MessageBox.Show(rm.GetString("DBReadOnly"));
                return;
            }
            string msg = rm.GetString("ClearKnownWordsMessage");
            string title = rm.GetString("ClearKnownWords");
            DialogResult choice = MessageBox.Show(msg, title, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Warning);

            // No and Cancel both leave the stored words untouched.
            if (choice != DialogResult.Yes) return;
            tblUserKnownWordsTableAdapter.ClearKnown(Settings.Default.User);
            ShowKnownWords();
        }

        private void numLetterWidth_ValueChanged(object sender, EventArgs e)
        {
            // Same formula as in ShowKnownWords; the control keeps the letter count between 4 and
            // 20.
            lstKnownWords.ColumnWidth = (int)numLetterWidth.Value * (int)lstKnownWords.Font.SizeInPoints;
        }

        private void btnDeleteKnown_Click(object sender, EventArgs e)
        {
            // Walks the selected indexes from last to first, deleting each word for the current
            // user and dropping it from knownList. A plain List raises no change notice, so the
            // list box keeps showing the old items and each index still points at the right entry
            // until the rebind below.
            for (int i = lstKnownWords.SelectedIndices.Count - 1; i >= 0; i--)
            {
                int index = lstKnownWords.SelectedIndices[i];
                WordSet ws = (WordSet)lstKnownWords.Items[index];
                tblUserKnownWordsTableAdapter.Delete(ws.WordID, Settings.Default.User);
                knownList.Remove((WordSet)lstKnownWords.Items[index]);
            }
            // ToList makes a new list, so assigning it as the data source rebinds the box to the
            // remaining words, sorted by their text.
            knownList = knownList.OrderBy(item => item.Word.ToString()).ToList();
            lstKnownWords.DataSource = knownList;
            lstKnownWords.ClearSelected();
            lstKnownWords.DisplayMember = "Word";
            lstKnownWords.Refresh();
        }

        private void PopulateResources()
        {
            Text = rm.GetString("KnownWords");
            btnClearKnown.Text = rm.GetString("ClearKnownWords");
            lblWidth.Text = rm.GetString("ColumnWidth");
            userIDLabel.Text = rm.GetString("UserID");
            btnDeleteWords.Text = rm.GetString("DeleteWords");
        }

        private void UpdateDisplay()
        {
            BackColor = Settings.Default.usrBgColor;
            foreach (Control c in this.Controls)
            {
                if (c is Button)
                {
                    c.BackColor = Settings.Default.usrBtnColor;
                    c.ForeColor = Settings.Default.usrBtnFore;
                }
                else if (c is Label || c is GroupBox || c is CheckBox || c is Panel)
                    c.ForeColor = Settings.Default.usrTextColor;
            }
            btnClearKnown.BackColor = Settings.Default.usrBtnColor;
            btnClearKnown.ForeColor = Settings.Default.usrBtnFore;
        }

        private void lblTrigger_TextChanged(object sender, EventArgs e)
        {
            switch (lblTrigger.Text)
            {
                case "ChangeLanguage":
                    PopulateResources();
                    break;

                case "UpdateDisplay":
                    UpdateDisplay();
                    break;
            }
            // Resetting the text fires TextChanged again, but "Trigger" matches no case, so the
            // reset stops there and the same request can be sent again later.
            lblTrigger.Text = "Trigger";
        }

        private void lstKnownWords_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Character 27 is Escape: the first press clears any selection, and a press with
            // nothing selected closes the form.
            if (e.KeyChar == (char)27)
            {
                if (lstKnownWords.SelectedItems.Count > 0)
                    lstKnownWords.ClearSelected();
                else
                Close();
            }
        }

        private void frmKnownWords_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Helpful.ShowHelp("tools.html");
        }
    }
}
