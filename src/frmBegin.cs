/*
 * Builds beginner study lists from the loaded word data and shows them in the search form
 * inherited from frmSearchBase. Each list button shows a localized title, stores the chosen
 * query's result in the shared resultSet (and letterSize where a length applies), and then
 * UpdateCounts binds that result to lstResults and refreshes the status and lexicon labels. A
 * second path, btnListView_Click, fills the detailed lvResults grid with hooks and two numeric
 * columns. Clicking a grid header sorts it through the nested ListViewItemComparer, using the last
 * clicked column remembered in sameColumn.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Hoot
{
    public partial class frmBegin : frmSearchBase
    {

        /// <summary>
        /// Display name of the current lexicon, reused by every place that rebuilds the lexicon
        /// label.
        /// </summary>
        private string searchedLexicon;
        /// <summary>
        /// Index of the last header clicked in lvResults, used to toggle the sort direction; it
        /// starts at 0.
        /// </summary>
        private int sameColumn;

        public frmBegin()
        {
            InitializeComponent();
        }

        private void frmBegin_Load(object sender, EventArgs e)
        {
            lblTitle.Text = rm.GetString("Title");
            // The lexicon name must be set before PopulateResources, because PopulateResources
            // writes it into lblLexicon.
            searchedLexicon = tblLexiconsTableAdapter.LexiconName(Properties.Settings.Default.Lexicon);
            PopulateResources();
            UpdateDisplay();
        }

        private void btn2Letter_Click(object sender, EventArgs e)
        {
            // The status runs before the query so that the searching message is drawn before a
            // possibly slow lookup.
            UpdateStatus("TwoLetter");
            letterSize = 2;
            resultSet = Letters.get_ByLetterCount(letterSize, LexWords.hootData);
            UpdateCounts();
        }

        private void btn3QZJXCV_Click(object sender, EventArgs e)
        {
            UpdateStatus("QZThrees");
            letterSize = 3;
            string letterSet = "QZJXCV";
            // Three-letter words limited to the letter set; minimum and maximum length are both
            // letterSize.
            resultSet = Letters.get_containsLetters(letterSet, LexWords.hootData, letterSize, letterSize);
            UpdateCounts();
        }

        private void btnQNotU_Click(object sender, EventArgs e)
        {
            UpdateStatus("QNotU");
            // No length is set here, so letterSize keeps the value from the last button that set
            // one.
            resultSet = SpecialLists.get_QNotU(LexWords.hootData);
            UpdateCounts();
        }

        private void btn4QZJX_Click(object sender, EventArgs e)
        {
            UpdateStatus("QZFours");
            letterSize = 4;
            string letterSet = "QZJX";
            resultSet = Letters.get_containsLetters(letterSet, LexWords.hootData, letterSize, letterSize);
            UpdateCounts();
        }

        private void btn3Letter_Click(object sender, EventArgs e)
        {
            UpdateStatus("ThreeLetter");
            letterSize = 3;
            resultSet = Letters.get_ByLetterCount(letterSize, LexWords.hootData);
            UpdateCounts();
        }

        private void btnVowelHeavy_Click(object sender, EventArgs e)
        {
            // The title key differs from the caption key "Vowels" that PopulateResources gives
            // this button.
            UpdateStatus("VowelHeavyWords");
            resultSet = SpecialLists.get_VowelHeavy(LexWords.hootData);
            UpdateCounts();
        }

        private void btnConsonantDumps_Click(object sender, EventArgs e)
        {
            UpdateStatus("Consonants");
            resultSet = SpecialLists.get_ConsonantDumps(LexWords.hootData);
            UpdateCounts();
        }

        private void btn4Letter_Click(object sender, EventArgs e)
        {
            UpdateStatus("FourLetter");
            letterSize = 4;
            resultSet = Letters.get_ByLetterCount(letterSize, LexWords.hootData);
            UpdateCounts();
        }

        private void btnCheat_Click(object sender, EventArgs e)
        {
            OpenSibling(new frmCheatSheet(LexWords.hootData));
        }

        private void UpdateStatus(string text)
        {
            // Refresh forces the status strip to repaint now, since the query that follows runs on
            // the UI thread before it could repaint.
            statusCount.Text = rm.GetString("Searching") + " . . .";
            statusStrip2.Refresh();
            lblTitle.Text = rm.GetString(text);
        }

        private void UpdateCounts()
        {
            // The count is read from the bound list's items, so it matches what is shown rather
            // than a separate tally.
            lstResults.DataSource = resultSet;
            statusCount.Text = string.Format("{0} {1}",
                lstResults.Items.Count.ToString(), rm.GetString("words"));
            // The name is read again from settings so that the label follows a lexicon change made
            // after the form loaded.
            searchedLexicon = tblLexiconsTableAdapter.LexiconName(Properties.Settings.Default.Lexicon);
            lblLexicon.Text = string.Format("{0}: {1}", rm.GetString("Lexicon"), searchedLexicon);
        }

        protected override void PopulateResources()
        {
            base.PopulateResources();
            Text = rm.GetString("BeginnersGuide");
            btn2Letter.Text = rm.GetString("TwoLetter");
            btn3Letter.Text = rm.GetString("ThreeLetter");
            btn4Letter.Text = rm.GetString("FourLetter");
            btn3QZJXCV.Text = rm.GetString("QZThrees");
            btn4QZJX.Text = rm.GetString("QZFours");
            btnQNotU.Text = rm.GetString("QNotU");
            btnVowelHeavy.Text = rm.GetString("Vowels");
            btnConsonantDumps.Text = rm.GetString("Consonants");
            lblLexicon.Text = string.Format("{0}: {1}",
                rm.GetString("Lexicon"), searchedLexicon);
        }

        protected override void UpdateDisplay()
        {
            base.UpdateDisplay();
        }

        private void btnListView_Click(object sender, EventArgs e)
        {
            // Builds its own result set of three-letter words with those letters, replacing
            // whatever a button had stored.
            resultSet = Letters.get_containsLetters("JQXZCV", LexWords.hootData, 3, 3);
            lvResults.Items.Clear();
            lvResults.BringToFront();
            // These two columns follow the four designer columns, so RP is column 4 and Score is
            // column 5; ListViewItemComparer compares columns above 3 as integers. They are added
            // on the first click only.
            if (lvResults.Columns.Count < 6)
            {
                lvResults.Columns.Add("RP");
                lvResults.Columns.Add("Score");
            }
            // The grid font is 90% of the hook font, so a 10 pt hook font gives 9 pt.
            lvResults.Font = new System.Drawing.Font(Properties.Settings.Default.usrHookFont.FontFamily, (float)(Properties.Settings.Default.usrHookFont.Size * 0.9));
            foreach (HookSet set in resultSet)
            {
                ListViewItem item = new ListViewItem();
                item.Font = Properties.Settings.Default.usrHookFont;
                // Item text is WordID, which sits in the narrow colHidden column; sub-items follow
                // in designer column order, then RP and Score.
                item.Text = set.WordID.ToString();
                item.SubItems.Add(set.Fhooks);
                item.SubItems.Add(set.Word.ToString());
                item.SubItems.Add(set.Bhooks.ToString());
                item.SubItems.Add(Probability.getRelProbable(set).ToString());
                item.SubItems.Add(ValueCalc.getValue(set).ToString());
                lvResults.Items.Add(item);
            }
            // Until a header has been clicked no ListViewItemSorter is set, so this sorts by item
            // text, the WordID string.
            lvResults.Sorting = SortOrder.Ascending;
            lvResults.Sort();
        }

        private void SetHeight(ListView listView, int height)
        {
            ImageList imageList = new ImageList();
            // A one-pixel-wide image of the given height makes each row at least that tall,
            // because the list fits rows to the small image height.
            imageList.ImageSize = new System.Drawing.Size(1, height);
            listView.SmallImageList = imageList;
        }

        private void lvResults_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            // Clicking the same column again flips the direction; a new column starts ascending.
            // Clicking column 2 twice gives ascending, then descending.
            if (e.Column == sameColumn)
            {
                lvResults.Sorting = (lvResults.Sorting == SortOrder.Ascending) ? SortOrder.Descending : SortOrder.Ascending;
            }
            else
            {
                lvResults.Sorting = SortOrder.Ascending;
                sameColumn = e.Column;
            }
            lvResults.Sort();
            // The comparer gets the column and the direction just chosen, so its inverted result
            // follows the toggle above.
            lvResults.ListViewItemSorter = new ListViewItemComparer(e.Column, lvResults.Sorting);
        }

        // Compares two ListViewItems by the text of a column, or numerically for the value columns.
        private class ListViewItemComparer : System.Collections.IComparer
        {
            /// <summary>
            /// Column index whose sub-item text is compared; 0 is the WordID text.
            /// </summary>
            private int col;
            private SortOrder order;
            public ListViewItemComparer()
            {
                col = 0;
                order = SortOrder.Ascending;
            }
            public ListViewItemComparer(int column, SortOrder order)
            {
                col = column;
                this.order = order;
            }
            public int Compare(object x, object y)
            {
                int returnVal = -1;
                // Columns above 3 (RP at 4, Score at 5) compare as integers. Others compare as
                // text, so a WordID of "10" sorts before "9".
                if (col > 3)
                    returnVal = ValueCompare(x, y);
                else
                    returnVal = String.Compare(((ListViewItem)x).SubItems[col].Text, ((ListViewItem)y).SubItems[col].Text);

                // Determine whether the sort order is descending.
                if (order == SortOrder.Descending)
                    // Invert the comparison result.
                    returnVal *= -1;
                // Descending negates the result, so -1 becomes 1 and equal items stay 0.
                return returnVal;
            }
            public int ValueCompare(object x, object y)
            {
                ListViewItem itemx = (ListViewItem)x;
                ListViewItem itemy = (ListViewItem)y;
                // int.Parse throws FormatException if a cell's text is not a whole number, so RP
                // and Score must be written as integers.
                if (int.Parse(itemx.SubItems[col].Text) < int.Parse(itemy.SubItems[col].Text))
                    return -1;
                else if (int.Parse(itemx.SubItems[col].Text) > int.Parse(itemy.SubItems[col].Text))
                    return 1;
                else return 0;
            }
        }

        private void frmBegin_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            // F1 on this form opens the beginners help page.
            Helpful.ShowHelp("beginners.html");
        }

    }
}
