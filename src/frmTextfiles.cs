/*
 * Compares words from a text file or from typed text against the word list of the current lexicon.
 * Words found in the lexicon go to lstResults through resultSet, and all others go to lstUnlisted
 * through newWords. When the form is shown, PrepLexiconList loads the lexicon words into
 * LexWordList, and AssignWordsToLists reads that list, so it must be loaded before any import.
 * Results build up over several imports until Clear Lists replaces both lists. Other forms drive
 * this one by setting lblTrigger, either to open a file or to reload the lexicon.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Linq;

namespace Hoot
{
    public partial class frmTextfiles : frmSearchBase
    {
        /// <summary>
        /// Name of the current lexicon, shown in lblLexicon; PrepLexiconList and AssignWordsToLists
        /// refresh it.
        /// </summary>
        string searchedLexicon = "";
        /// <summary>
        /// Every word of the current lexicon as HookSets; AssignWordsToLists compares imported
        /// words against it.
        /// </summary>
        List<HookSet> LexWordList;
        /// <summary>
        /// Words not found in the lexicon, kept deduplicated and sorted, bound to lstUnlisted; null
        /// until the first import or clear.
        /// </summary>
        private List<HookSet> newWords;
        private OpenFileDialog opener;

        /// <summary>
        /// Reading returns the whole log, but each assignment appends one timestamped line instead
        /// of replacing the text.
        /// </summary>
        private string progressText
        {
            get { return txtProgress.Text; }
            set
            {
                string line = DateTime.Now.ToShortTimeString() + " " + value + "\r\n";
                txtProgress.AppendText(line);
            }
        }

        public frmTextfiles()
        {
            InitializeComponent();
           
        }

        private void frmTextfiles_Load(object sender, EventArgs e)
        {
            lstResults.ValueMember = "WordID";
            lstUnlisted.ValueMember = "WordID";
            lstResults.DisplayMember = "Word";
            lstUnlisted.DisplayMember = "Word";
            opener = new OpenFileDialog();
            // The setting is joined directly to "Lists\", so it must already end with a path
            // separator.
            opener.InitialDirectory = Properties.Settings.Default.usrFolder + @"Lists\";
            PopulateResources();
            UpdateDisplay();

        }

        private void frmTextfiles_Shown(object sender, EventArgs e)
        {
            // Paints the form first, because the lexicon load that follows runs on the UI thread
            // and blocks redrawing.
            this.Refresh();
            progressText = "Loading words in lexicon. Please wait...";
            PrepLexiconList();
        }

        private void btnFindFile_Click(object sender, EventArgs e)
        {
            if (opener.ShowDialog() == DialogResult.OK) txtImportFile.Text = opener.FileName;
        }
        private void btnGetFile_Click(object sender, EventArgs e)
        {
            string importString = txtImportFile.Text;
            if (!System.IO.File.Exists(importString))
            {
                MessageBox.Show(String.Format("{0} not found . . .", importString));
                return;
            }
            List<HookSet> importedWords = new List<HookSet>();
            // Unbinds the unlisted list while the file is read; DisplayMember is set again so its
            // items still show their Word.
            lstUnlisted.DataSource = null;
            lstUnlisted.DisplayMember = "Word";
            statusCount.Text = rm.GetString("Loading") + " . . .";
            statusStrip2.Refresh();
            txtProgress.Visible = true;
            progressText = "Reading " + importString;
            // The method does not return here, so with no format chosen importedWords stays empty
            // and the lists keep what they already held.
            if (!AllWord.Checked && !OneWord.Checked) MessageBox.Show("Please select All Words or One per line.");
            if (AllWord.Checked) importedWords = ListUtils.GetAllHookList(importString);
            if (OneWord.Checked) importedWords = ListUtils.GetFirstHookList(importString);
            progressText = String.Format("Found {0} words in {1}", importedWords.Count, importString);
            AssignWordsToLists(importedWords, importString);
        }

        private void btnAddSingle_Click(object sender, EventArgs e)
        {
            // An empty box does nothing; the box is cleared afterwards so the same words are not
            // submitted again.
            if (txtMyWord.Text == "") return;
            List<HookSet> myList = ListUtils.GetMyHookList(txtMyWord.Text);
            AssignWordsToLists(myList, "My Words");
            txtMyWord.Text = "";
        }

        private void btnSlideShow_Click(object sender, EventArgs e)
        {
            if (resultSet.Count > 0) OpenSibling(new frmSlideShow(txtImportFile.Text, resultSet));
        }

        private void lstResults_Click(object sender, EventArgs e)
        {
            txtProgress.Visible = false;
        }



        private void btnClearLists_Click(object sender, EventArgs e)
        {
            txtMyWord.Clear();
            txtImportFile.Clear();
            // DataSource must be cleared before Items.Clear, since WinForms does not allow Items
            // to change while a list is bound; the member names are then set again.
            lstResults.DataSource = null;
            lstResults.Items.Clear();
            lstResults.ValueMember = "WordID";
            lstResults.DisplayMember = "Word";
            lstUnlisted.DataSource = null;
            lstUnlisted.Items.Clear();
            lstUnlisted.DisplayMember = "Word";
            lstUnlisted.ValueMember = "WordID";
            // Fresh empty lists mean the next import starts over instead of adding to the earlier
            // results.
            resultSet = new List<HookSet>();
            newWords = new List<HookSet>();
        }

        private void txtMyWord_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Letters are turned to upper case as they are typed; other keys pass through
            // unchanged.
            if (char.IsLetter(e.KeyChar)) e.KeyChar = Char.ToUpper(e.KeyChar);
        }

        private void txtMyWord_DragDrop(object sender, DragEventArgs e)
        {
            // A dropped text replaces the box contents rather than adding to them.
            txtMyWord.Text = e.Data.GetData(DataFormats.Text).ToString();
        }

        private void txtMyWord_DragEnter(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(DataFormats.Text)) e.Effect = DragDropEffects.Copy;
            else e.Effect = DragDropEffects.None;
        }

        private void OpenFromRecent(object sender, EventArgs e)
        {
            // The path comes from lblParameters, and the One Word format is forced before the file
            // is loaded.
            txtImportFile.Text = lblParameters.Text;
            OneWord.Checked = true;
            btnGetFile_Click(sender, e);
        }

        private void PrepLexiconList()
        {
            //get lexicon name
            searchedLexicon = tblLexiconsTableAdapter.LexiconName(Properties.Settings.Default.Lexicon);
            //Create the list of existing words in the Lexicon
            LexWordList = new List<HookSet>();
            // Converts the tblLexiconWords table into HookSets so they can be compared with
            // HookSetComparer.
            LexWordList = Conversions.dataToHookSet(LexWords.hootData.Tables["tblLexiconWords"]);
            progressText = string.Format("Loaded {0} words from the lexicon", LexWordList.Count);
        }

        /// <summary>
        /// Splits wordList by comparing it with LexWordList. Example: lexicon {CAT, DOG}, input
        /// {CAT, ZZZ, CAT}. BadWord becomes {ZZZ}, UsableSet {CAT}, and ExistingWords {CAT}. These
        /// are added to the results of earlier calls and deduplicated.
        /// </summary>
        private void AssignWordsToLists(List<HookSet> wordList, string InFile)
        {

            HootDataSetTableAdapters.tblLexiconsTableAdapter lexAdapter = new HootDataSetTableAdapters.tblLexiconsTableAdapter();
            progressText = String.Format("There are {0} words in {1}", LexWordList.Count, lexAdapter.LexiconName(Properties.Settings.Default.Lexicon));
            // On the first call, or after a form that never cleared, the lists start empty.
            if (resultSet == null)
            {
                resultSet = new List<HookSet>();
                lstResults.Items.Clear();
            }
            if (newWords == null)
            {
                newWords = new List<HookSet>();
                lstUnlisted.Items.Clear();
            }
            var newWordSet = from e in wordList select e;
            var oldWordSet = from e in LexWordList select e;
            // Except returns distinct elements, so a word repeated in the input counts once.
            var BadWord = newWordSet.Except(oldWordSet, new HookSetComparer());
            newWords.AddRange(BadWord);
            newWords = newWords.Distinct(new HookSetComparer()).ToList();
            progressText = String.Format("Found {0} new words in {1}", newWords.Count, InFile);

            var UsableSet = newWordSet.Except(BadWord, new HookSetComparer());
            // Intersect yields elements of the first sequence, so resultSet holds the lexicon's
            // own HookSet objects rather than the imported ones.
            var ExistingWords = oldWordSet.Intersect(UsableSet, new HookSetComparer());
            resultSet.AddRange(ExistingWords);
            resultSet = resultSet.Distinct(new HookSetComparer()).ToList();
            // Sorted by length and then alphabetically, so "ZA" comes before "ABC".
            resultSet = resultSet.OrderBy(WordSet => WordSet.Word.ToString().Length).ThenBy(WordSet => WordSet.Word.ToString()).ToList();
            progressText = String.Format("Found {0} existing words in {1}", resultSet.Count, InFile);
            // ToList has made a new list object, so the ListBox is bound again to show it.
            lstResults.DataSource = resultSet;
            lstResults.ClearSelected();
            lstResults.Refresh();

            newWords = newWords.OrderBy(WordSet => WordSet.Word.ToString().Length).ThenBy(WordSet => WordSet.Word.ToString()).ToList();
            lstUnlisted.DataSource = newWords;
            lstUnlisted.ClearSelected();
            lstUnlisted.Refresh();
            // The count is read from the bound ListBox, which matches newWords after this binding.
            lblUnlistedCount.Text = string.Format("{0} {1}", lstUnlisted.Items.Count.ToString(), rm.GetString("words"));

            searchedLexicon = lexAdapter.LexiconName(Properties.Settings.Default.Lexicon);
            lblLexicon.Text = String.Format("{0}: {1}", rm.GetString("Lexicon"), searchedLexicon);
        }




        protected override void lblFormTrigger_TextChanged(object sender, EventArgs e)
        {
            base.lblFormTrigger_TextChanged(sender, e);
            // "Textfile" opens the file whose path is in lblParameters, and "LoadLexicon" reloads
            // the lexicon words. The label is then reset to "Trigger", so setting the same command
            // again raises TextChanged again. The reset itself raises the handler once more and
            // falls into the default case.
            switch (lblTrigger.Text)
            {
                case "Textfile":
                    OpenFromRecent(sender, e);
                    break;
                case "LoadLexicon":
                    PrepLexiconList();
                    break;
                default:
                    break;
            }
            lblTrigger.Text = "Trigger";
        }

        protected override void PopulateResources()
        {
            base.PopulateResources();
            this.Text = rm.GetString("TextFileLists");
            btnAddSingle.Text = rm.GetString("AddMyWords");
            btnFindFile.Text = rm.GetString("Search");
            btnGetFile.Text = rm.GetString("GetFile");
            lblValidWordsFound.Text = rm.GetString("ValidWordsFound");
            lblUnlistedCount.Text = rm.GetString("ListEmpty");
            lblWordsNotValid.Text = rm.GetString("WordsNotValid");
            OneWord.Text = rm.GetString("OnePerLine");
            AllWord.Text = rm.GetString("AllWords");
            gbFileFormat.Text = rm.GetString("FileFormat");
            lblLexicon.Text = string.Format("{0}: {1}", rm.GetString("Lexicon"), searchedLexicon);
        }

        protected override void UpdateDisplay()
        {
            base.UpdateDisplay();
        }

        private void frmTextfiles_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Helpful.ShowHelp("textfile.html");
        }

        private void popSaveUnlisted_Click(object sender, EventArgs e)
        {
            // Saves the whole unlisted list, not only the selected items.
            ListUtils.SaveList(newWords);
        }

        private void popCopyUnlisted_Click(object sender, EventArgs e)
        {
            // Copies the whole unlisted list, not only the selected items.
            ListUtils.CopyList(newWords);
        }

        private void lstUnlisted_MouseDown(object sender, MouseEventArgs e)
        {
            // Any mouse button pressed on the list starts a drag of the whole unlisted list, not
            // only the clicked item. Before the first load or clear there is no list to drag.
            if (newWords == null) return;
            lstUnlisted.DoDragDrop(newWords, DragDropEffects.Copy | DragDropEffects.Move);

        }

    }
}
