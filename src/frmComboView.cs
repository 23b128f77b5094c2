/*
 * Runs word searches against the shared lexicon data set and shows the results twice: in the
 * inherited list box and in a details ListView with hook, probability and score columns. A search
 * starts in cboSearchType_SelectedIndexChanged, which cleans the search text and presets the
 * length range. btnSearch_Click then turns the combo indexes into lengths, and doSearch picks a
 * search routine by the selected type's value and fills resultSet and primaryTitle.
 * btnSearch_Click goes on to apply the begin and end letters, the length range and the optional
 * rack filter, binds the list box, copies the rows into lvSet and redraws the ListView.
 * PopulateResources must run before any search or saved search, because it builds the type list
 * and the English name table. Saved searches store that English name, so a search saved in one UI
 * language can be loaded in another.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Hoot.HootDataSetTableAdapters;

namespace Hoot
{
    /// <summary>
    /// The search state lives in fields shared by the handlers. Other forms can drive this one by
    /// writing a search type key or a command into lblTrigger.
    /// </summary>
    public class frmComboView : frmSearchBase
    {
        public frmComboView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// base.OnLoad raises the Load event, so frmComboView_Load has already filled the combos
        /// before the control box is removed and the window is restored and raised.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // With no control box the title bar has no close button, so Escape through greatEscape
            // is the way out that this form offers.
            ControlBox = false;
            this.WindowState = FormWindowState.Normal;
            this.BringToFront();
        }

        /// <summary>
        /// Holds the last SearchSpecs read by popLoadSearch_Click or OpenSaved; null when loading
        /// was cancelled or failed.
        /// </summary>
        private SearchSpecs specs;
        /// <summary>
        /// Word lengths are one-based, taken as the combo's SelectedIndex + 1. Index 0 is the "all
        /// words" label, so the first real length entry (index 1) means 2 letters.
        /// </summary>
        private int minLen = 0;
        private int maxLen = Flags.lenLimit;
        /// <summary>
        /// Scratch list that collects the rows matching the begin or end letters before it replaces
        /// resultSet.
        /// </summary>
        private List<HookSet> letterFilter;
        /// <summary>
        /// The rack-filtered copy of resultSet, bound to the list box in place of resultSet
        /// whenever txtFilter has text.
        /// </summary>
        private List<HookSet> filterSet;
        /// <summary>
        /// The rows drawn by btnListView_Click. This is either the filtered or the unfiltered
        /// result list from the last search, and empty before any search or after an empty one.
        /// </summary>
        private List<HookSet> lvSet = new List<HookSet>();
        /// <summary>
        /// Name of the lexicon in settings at the last load or search, shown in lblLexicon.
        /// </summary>
        private string searchedLexicon;
        /// <summary>
        /// Window title base for the current search. btnSearch_Click appends the begin and end
        /// parts to it, and the filter and length range are added only to this.Text.
        /// </summary>
        private string primaryTitle = "";
        /// <summary>
        /// Index of the last ListView column clicked; it starts at 0, so a first click on column 0
        /// reverses the order rather than resetting it.
        /// </summary>
        private int sameColumn;
        /// <summary>
        /// Index of the column headed "Word", found by SortNormal.
        /// </summary>
        private int wordColumn;
        /// <summary>
        /// English text for each entry of the mode list, filled in PopulateResources.
        /// </summary>
        private List<string> types = new List<string>();
        /// <summary>
        /// Entry n is the English name of cboSearchType index n. Saving maps an index to a name
        /// through it, and loading maps the name back with Array.IndexOf.
        /// </summary>
        private string[] english;
        private ToolStripSeparator topSeparator;
        private ToolStripMenuItem popLoadSearch;
        private ToolStripMenuItem popSaveSearch;
        private Button btnListView;
        private ListView lvResults;
        private ColumnHeader colHidden;
        private ColumnHeader colFrontHooks;
        private ColumnHeader colWord;
        private ColumnHeader colBackHooks;
        private Label lblTitle;
        private GroupBox gbFilter;
        private CheckBox chkIncludeSearch;
        private Button btnClearFilter;
        private Button btnFilter;
        private TextBox txtFilter;
        private Button btnClearAll;
        private Button btnNewWindow;
        private Button btnClearSearch;
        private Button btnClearBegin;
        private Button btnClearEnd;
        private ComboBox cboMax;
        private ComboBox cboMin;
        private Label lblEnd;
        private ComboBox cboEnd;
        private Label lblMin;
        private Label lblMax;
        private TextBox txtSearch;
        private ComboBox cboSearchType;
        private Button btnSearch;
        private Label lblBegin;
        private ComboBox cboBegin;
        protected Label lblParameters;
        /// <summary>
        /// Container for designer components; Dispose releases it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Replaces the designer's placeholder letter items with a blank entry plus every prefix
        /// and suffix row from the database, then builds the context menu, localized texts and
        /// colours.
        /// </summary>
        private void frmComboView_Load(object sender, EventArgs e)
        {
            cboSearchType.SelectionStart = 0;
            cboSearchType.SelectionLength = 0;
            tblPrefixesTableAdapter tpTA = new tblPrefixesTableAdapter();
            // Fills the table inside the shared LexWords.hootData, so other code reading that data
            // set sees the same rows.
            tpTA.Fill(LexWords.hootData.tblPrefixes);
            cboBegin.Items.Clear();
            // The empty first entry lets the user pick "no prefix"; btnSearch_Click skips the
            // prefix filter when the text is empty.
            cboBegin.Items.Add("");
            foreach (DataRow prf in LexWords.hootData.tblPrefixes.Rows)
                cboBegin.Items.Add(prf["Prefix"]);
            cboBegin.DisplayMember = "Prefix";
            // Index -1 leaves the box blank, so no begin filter applies until the user chooses
            // one.
            cboBegin.SelectedIndex = -1;

            tblSuffixesTableAdapter tsTA = new tblSuffixesTableAdapter();
            tsTA.Fill(LexWords.hootData.tblSuffixes);
            cboEnd.Items.Clear();
            cboEnd.Items.Add ("");
            foreach (DataRow suf in LexWords.hootData.tblSuffixes.Rows)
                cboEnd.Items.Add(suf["Suffix"]);
            cboEnd.DisplayMember = "Suffix";
            cboEnd.SelectedIndex = -1;
            AddContextItems();
            // Set before PopulateResources, which writes this name into lblLexicon.
            searchedLexicon = tblLexiconsTableAdapter.LexiconName(Properties.Settings.Default.Lexicon);
            PopulateResources();
            UpdateDisplay();
            // The designer defines four columns: 0 is the hidden word ID, 1 front hooks, 2 word
            // and 3 back hooks. These two become indexes 4 and 5, which btnListView_Click fills
            // with numbers and ListViewItemComparer sorts as integers.
            this.lvResults.Columns.Add("RP");
            this.lvResults.Columns.Add("Score");
        }

        /// <summary>
        /// Runs on every type change, including those made from code, and every SelectedIndex it
        /// writes re-runs the min and max handlers. Each type gets its own text and length preset.
        /// Example: ContainsAll with "QUIZ" and min on index 1 moves min to index 3, which is 4
        /// letters, and max to the last entry.
        /// </summary>
        private void cboSearchType_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.txtSearch.Enabled = true;
            this.cboMin.Enabled = true;
            this.cboMax.Enabled = true;
            // Pattern searches keep their special characters. Every other type keeps only letters
            // and '?', uppercased, so "ab-c?" becomes "ABC?".
            if (!(cboSearchType.SelectedIndex == cboSearchType.FindString(rm.GetString("Pattern"))))
            {
                string bare = "";
                string input = txtSearch.Text;
                for (int n = 0; n < input.Length; n++)
                {
                    char c = input[n];
                    if (Char.IsLetter(c) || c == '?') bare += Char.ToUpper(c).ToString();
                }
                txtSearch.Text = bare;
            }

            // SelectedValue is the "name" member of the chosen item, so the cases match the
            // untranslated mode keys and not the displayed text.
            switch (cboSearchType.SelectedValue?.ToString())
            {
                // Letter-count searches take no letters. Max is blanked and disabled, and the min
                // dropdown opens so the user picks the single length.
                case "ByLetterCount":
                    txtSearch.Text = "";
                    txtSearch.Enabled = false;
                    cboMax.Text = " ";
                    cboMax.Enabled = false;
                    cboMin.DroppedDown = true;
                    break;
                case "Compounds":
                    txtSearch.Text = "";
                    txtSearch.Enabled = false;
                    cboMax.Text = " ";
                    cboMax.Enabled = false;
                    cboMin.DroppedDown = true;
                    break;
                // Keeps the search letters but asks only for a total length through the min combo;
                // doSearch requires it to be at least three more than the letter count.
                case "CompoundAnagram":
                    cboMax.Text = " ";
                    cboMax.Enabled = false;
                    cboMin.DroppedDown = true;
                    break;
                case "ContainsLetters":
                    break;
                case "ContainsAll":
                    // Raises the minimum to the word's own length. Example: "QUIZ" gives min index
                    // 3, which is 4 letters.
                    if (cboMin.SelectedIndex < txtSearch.Text.Length)
                    {
                        cboMin.SelectedIndex = txtSearch.Text.Length - 1;
                        cboMax.SelectedIndex = Flags.lenLimit - 1;
                    }
                    break;
                // Uses the length of the chosen prefix. Example: prefix "UN" gives min index 1,
                // which is 2 letters.
                case "Begins":
                    if (cboMin.SelectedIndex < cboBegin.Text.Length)
                    {
                        cboMin.SelectedIndex = cboBegin.Text.Length - 1;
                        cboMax.SelectedIndex = Flags.lenLimit - 1;
                    }
                    break;
                case "Ends":
                    if (cboMin.SelectedIndex < cboEnd.Text.Length)
                    {
                        cboMin.SelectedIndex = cboEnd.Text.Length - 1;
                        cboMax.SelectedIndex = Flags.lenLimit - 1;
                    }
                    break;
                case "Anagrams":
                    cboMin.SelectedIndex = 1;
                    cboMax.SelectedIndex = Flags.lenLimit - 1;
                    break;
                case "SubAnagrams":
                    // Caps the maximum at the rack length. Example: "STAR" with max on index 20
                    // drops max to index 3, which is 4 letters, and resets min to 2 letters.
                    if (cboMax.SelectedIndex > txtSearch.Text.Length - 1)
                    {
                        cboMax.SelectedIndex = txtSearch.Text.Length - 1;
                        cboMin.SelectedIndex = 1;
                    }
                    break;
                case "SuperAnagrams":
                    if (cboMin.SelectedIndex < txtSearch.Text.Length)
                    {
                        cboMin.SelectedIndex = txtSearch.Text.Length - 1;
                        cboMax.SelectedIndex = Flags.lenLimit - 1;
                    }
                    break;
                case "Hooks":
                    cboMin.SelectedIndex = 1;
                    cboMax.SelectedIndex = Flags.lenLimit - 1;
                    break;
                case "AnagramHooks":
                    cboMin.SelectedIndex = 1;
                    cboMax.SelectedIndex = Flags.lenLimit - 1;
                    break;
                case "Extensions":
                    // Sets min index to the text length, which is one letter more than the text.
                    // Example: "CAT" gives index 3, which is 4 letters.
                    if (cboMin.SelectedIndex < txtSearch.Text.Length)
                    {
                        cboMin.SelectedIndex = txtSearch.Text.Length;
                        cboMax.SelectedIndex = Flags.lenLimit - 1;
                    }
                    break;
                case "Subwords":
                    // Caps max at index text length. Example: "CAT" gives index 3, shown as 4
                    // letters.
                    if (cboMax.SelectedIndex > txtSearch.Text.Length)
                    {
                        cboMax.SelectedIndex = txtSearch.Text.Length;
                        cboMin.SelectedIndex = 1;
                    }
                    break;
                case "BlankAnagrams":
                    // Pins both ends to index text length, which is one letter longer than the
                    // text; doSearch adds one '?' blank. Example: "RATE" gives index 4, which is 5
                    // letters, to match "RATE?".
                    cboMin.SelectedIndex = txtSearch.Text.Length;
                    cboMax.SelectedIndex = txtSearch.Text.Length;
                    break;
                case "Transpositions":
                    cboMin.SelectedIndex = 1;
                    cboMax.SelectedIndex = Flags.lenLimit - 1;
                    break;
                case "Misspells":
                    cboMin.SelectedIndex = 1;
                    cboMax.SelectedIndex = Flags.lenLimit - 1;
                    break;
                case "Pattern":
                    cboMin.SelectedIndex = 1;
                    cboMax.SelectedIndex = Flags.lenLimit - 1;
                    break;
                case "Conjugate":
                    cboMin.SelectedIndex = 1;
                    cboMax.SelectedIndex = Flags.lenLimit - 1;
                    break;
                default:
                    // Any unknown value, including the "SearchType" placeholder and no selection
                    // (index -1), falls back to index 0.
                    cboSearchType.SelectedIndex = 0;
                    break;
            }                
        }

        /// <summary>
        /// Closes any dropdown the type handler opened, computes the length range, runs doSearch
        /// and then post-filters its results. doSearch's early returns leave resultSet and
        /// primaryTitle as the previous search left them, so the filters below then act on the
        /// earlier results.
        /// </summary>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            cboMin.DroppedDown = false;
            cboBegin.DroppedDown = false;
            cboEnd.DroppedDown = false;
            string suffix = "";
            string prefix = "";
            this.minLen = cboMin.SelectedIndex + 1;
            this.maxLen = cboMax.SelectedIndex + 1;
            // Max index 0 is the "all words" label, which gives maxLen 1; it is read as no upper
            // limit.
            if (this.maxLen == 1) this.maxLen = Flags.lenLimit;
            statusCount.Text = rm.GetString("Searching") + " . . .";
            // Refresh repaints the status strip at once, so "Searching" shows while the search
            // runs on the UI thread.
            statusStrip2.Refresh();
            doSearch();
            lblLexicon.Text = string.Format("{0}: {1}", rm.GetString("Lexicon"),
                                tblLexiconsTableAdapter.LexiconName(Properties.Settings.Default.Lexicon));
            if ((resultSet == null) || (resultSet.Count == 0))
            {
                // Rebinding the list box can clear DisplayMember, so it is saved and put back
                // around the new DataSource.
                string displayKeeper = lstResults.DisplayMember;
                lstResults.DataSource = resultSet;
                lstResults.DisplayMember = displayKeeper;
                lstResults.Refresh();
                statusCount.Text = rm.GetString("ListEmpty");
                this.Text = primaryTitle;
                // An empty lvSet makes the ListView redraw show no rows, so stale rows from the
                // previous search are cleared.
                lvSet = new List<HookSet>();
                btnListView_Click(sender, e);
            }
            else
            {
                // Index 4 is the "Begins" entry of the mode list. That search already used and
                // cleared cboBegin in doSearch, so the prefix is not applied a second time.
                if (!(cboBegin.Text == "") && !(cboSearchType.SelectedIndex == 4))
                {
                    prefix = cboBegin.Text.ToUpper();
                    letterFilter = new List<HookSet>();
                    foreach (HookSet item in resultSet)
                        if (item.Word.ToString().StartsWith(prefix)) letterFilter.Add(item);
                    // Filtering keeps the incoming order; this re-sorts the remaining rows
                    // alphabetically by word.
                    resultSet = letterFilter.OrderBy(Word => Word.ToString()).ToList();
                    primaryTitle += " " + rm.GetString("Begins") + ": " + prefix;
                }
                // Index 5 is the "Ends" entry, treated the same way as Begins above.
                if (!(cboEnd.Text == "") && !(cboSearchType.SelectedIndex == 5))
                {
                    suffix = cboEnd.Text.ToUpper();
                    letterFilter = new List<HookSet>();
                    foreach (HookSet item in resultSet)
                        if (item.Word.ToString().EndsWith(suffix)) letterFilter.Add(item);
                    resultSet = letterFilter.OrderBy(Word => Word.ToString()).ToList();
                    primaryTitle += " " + rm.GetString("Ends") + ": " + suffix;
                }
                // Trims to minLen..maxLen after doSearch has recomputed both from the combos.
                resultSet = Letters.get_MinMax(minLen, maxLen, resultSet);
                if (txtFilter.Text != "")
                {
                    string filterRack = txtFilter.Text;
                    // With the box checked the search letters join the filter rack. Example:
                    // filter "S" and search "RATE" give the rack "SRATE".
                    if (chkIncludeSearch.Checked) filterRack += txtSearch.Text;
                    filterSet = Anagrams.rackfilter(filterRack, resultSet);
                    filterSet = filterSet.OrderBy(Word => Word.ToString()).ToList();
                    this.Text = primaryTitle + " " + rm.GetString("Filter") + ": " + txtFilter.Text;
                    lstResults.DataSource = filterSet;
                    // ToList gives lvSet its own list, so later reassignments of filterSet or
                    // resultSet do not change the ListView rows.
                    lvSet = filterSet.ToList();
                }
                else
                {
                    lstResults.DataSource = resultSet;
                    this.Text = primaryTitle;
                    lvSet = resultSet.ToList();
                }
                // Index 0 is the placeholder and index 1 is a single-length search, so only other
                // types show a range such as "(2-15 Letters)".
                if (cboSearchType.SelectedIndex > 1) this.Text += " (" + minLen.ToString() + "-" + maxLen.ToString() + " " + rm.GetString("Letters") + ")";
                // Selecting the first row raises lstResults_SelectedIndexChanged, which writes "1
                // / n". The next line then replaces that with the total count.
                if (lstResults.Items.Count > 0) lstResults.SelectedIndex = 0;
                statusCount.Text = string.Format("{0} {1}", lstResults.Items.Count.ToString(), rm.GetString("words"));
                btnListView_Click(sender, e);
            }
        }

        /// <summary>
        /// Clears and rebuilds the ListView from lvSet. Each row holds the word ID in column 0,
        /// then front hooks, word, back hooks, relative probability and value. The sort then runs
        /// with whatever comparer a column click last installed.
        /// </summary>
        private void btnListView_Click(object sender, EventArgs e)
        {
            lvResults.Items.Clear();
            lvResults.BringToFront();
            // The control font is 90% of the user's hook font; each item then sets the full-size
            // font for itself.
            lvResults.Font = new Font(Properties.Settings.Default.usrHookFont.FontFamily,
                Properties.Settings.Default.usrHookFont.Size * 0.9f);
            foreach (HookSet hs in lvSet)
            {
                ListViewItem lvi = new ListViewItem();
                lvi.Font = Properties.Settings.Default.usrHookFont;
                lvi.Text = hs.WordID.ToString();
                lvi.SubItems.Add(hs.Fhooks);
                lvi.SubItems.Add(hs.Word.ToString());
                lvi.SubItems.Add(hs.Bhooks.ToString ());
                lvi.SubItems.Add(Probability.getRelProbable(hs).ToString());
                lvi.SubItems.Add(ValueCalc.getValue(hs).ToString());
                lvResults.Items.Add(lvi);
            }
            lvResults.Sorting = SortOrder.Ascending;
            lvResults.Sort();
        }

        /// <summary>
        /// Chooses the search routine from the type's value key and sets resultSet and
        /// primaryTitle. Each guard returns before anything changes when the input is too short, so
        /// the earlier results stay in place. After the switch it sets the list box display member
        /// and recomputes the lengths from the combos.
        /// </summary>
        private void doSearch()
        {
            string srchTxt = txtSearch.Text;
            switch (cboSearchType.SelectedValue.ToString())
            {
                case "ByLetterCount":
                case "By Letter":
                    // minLen 1 means the "all words" entry, which has no single length to search
                    // for.
                    if (minLen == 1) return;
                    this.cboMax.Text = cboMin.Text;
                    resultSet = Letters.get_ByLetterCount(minLen, LexWords.hootData);
                    primaryTitle = minLen.ToString() + " " + rm.GetString("Letters");
                    // Moves max back to the last entry, so the recomputed maxLen below is
                    // Flags.lenLimit and get_MinMax keeps every word of the chosen length.
                    this.cboMax.SelectedIndex = Flags.lenLimit - 1;
                    break;
                case "Compounds":
                    // Compound searches run only for lengths of 4 letters or more.
                    if (minLen < 4) return;
                    this.cboMax.Text = cboMin.Text;
                    resultSet = Extensions.get_Compound(minLen, LexWords.hootData);
                    primaryTitle = minLen.ToString() + " " + rm.GetString("Compounds");
                    this.cboMax.SelectedIndex = Flags.lenLimit - 1;
                    break;
                case "CompoundAnagram":
                    // The total length must exceed the letters by at least three. Example: "CAT"
                    // needs min length 6 or more.
                    if (minLen < srchTxt.Length + 3) return;
                    this.cboMax.Text = cboMin.Text;
                    resultSet = Anagrams.get_CompoundAnagram(srchTxt, LexWords.hootData, minLen);
                    primaryTitle = minLen.ToString() + " " + rm.GetString("CompoundAnagram");
                    break;
                case "ContainsLetters":
                    if (srchTxt.Length == 0) return;
                    resultSet = Letters.get_containsLetters(srchTxt, LexWords.hootData, minLen, maxLen);
                    primaryTitle = rm.GetString("ContainsLetters") + " " + srchTxt.ToString();
                    break;
                case "ContainsAll":
                    if (srchTxt.Length == 0) return;
                    // ContainsAll passes the full length limit, while SuperAnagrams passes the
                    // user's maxLen.
                    resultSet = Anagrams.get_superanagram(srchTxt, LexWords.hootData, Flags.lenLimit);
                    primaryTitle = rm.GetString("ContainsAll") + " " + srchTxt.ToString();
                    break;
                case "Begins":
                    // A chosen prefix replaces the search text and is then cleared from cboBegin.
                    // Without a prefix, the typed text is used as the prefix.
                    if (!(cboBegin.Text == ""))
                    {
                        txtSearch.Text = cboBegin.Text;
                        cboBegin.Text = "";
                    }
                    else if (txtSearch.Text == "") return;
                    srchTxt = txtSearch.Text;
                    resultSet = BeginEnd.get_prefixWords(srchTxt, LexWords.hootData);
                    primaryTitle = rm.GetString("Begins") + " " + srchTxt.ToString();
                    break;
                case "Ends":
                    if (!(cboEnd.Text == ""))
                    {
                        txtSearch.Text = cboEnd.Text;
                        cboEnd.Text = "";
                    }
                    else if (txtSearch.Text == "") return;
                    srchTxt = txtSearch.Text;
                    resultSet = BeginEnd.get_suffixWords(srchTxt, LexWords.hootData);
                    primaryTitle = rm.GetString("Ends") + " " + srchTxt.ToString();
                    break;
                case "Anagrams":
                    if (srchTxt.Length == 0) return;
                    resultSet = Anagrams.get_anagrams(srchTxt, LexWords.hootData);
                    primaryTitle = rm.GetString("Anagrams") + " " + srchTxt.ToString();
                    break;
                case "SubAnagrams":
                    if (srchTxt.Length == 0) return;
                    resultSet = Anagrams.get_subanagrams(srchTxt, LexWords.hootData, minLen);
                    primaryTitle = rm.GetString("SubAnagrams") + " " + srchTxt.ToString();
                    break;
                case "SuperAnagrams":
                    if (srchTxt.Length == 0) return;
                    resultSet = Anagrams.get_superanagram(srchTxt, LexWords.hootData, maxLen);
                    primaryTitle = rm.GetString("SuperAnagrams") + " " + srchTxt.ToString();
                    break;
                case "Hooks":
                    if (srchTxt.Length == 0) return;
                    resultSet = Hooks.get_Hooks(srchTxt, LexWords.hootData);
                    primaryTitle = rm.GetString("Hooks") + " " + srchTxt.ToString();
                    break;
                case "AnagramHooks":
                    if (srchTxt.Length == 0) return;
                    resultSet = Hooks.get_AnagramHooks(srchTxt, LexWords.hootData);
                    primaryTitle = rm.GetString("AnagramHooks") + " " + srchTxt.ToString();
                    break;
                case "Extensions":
                    if (srchTxt.Length == 0) return;
                    resultSet = Extensions.get_Extensions(srchTxt, LexWords.hootData);
                    primaryTitle = rm.GetString("Extensions") + " " + srchTxt.ToString();
                    break;
                case "Subwords":
                    if (srchTxt.Length == 0) return;
                    resultSet = SubWords.get_subWords(srchTxt, LexWords.hootData);
                    primaryTitle = rm.GetString("Subwords") + " " + srchTxt.ToString();
                    break;
                case "BlankAnagrams":
                    if (srchTxt.Length == 0) return;
                    // The trailing '?' adds one blank to the rack. Example: "RATE" is searched as
                    // "RATE?".
                    srchTxt += "?";
                    resultSet = Anagrams.get_anagrams(srchTxt, LexWords.hootData);
                    primaryTitle = rm.GetString("BlankAnagrams") + " " + srchTxt.ToString();
                    break;
                case "Transpositions":
                    if (srchTxt.Length == 0) return;
                    resultSet = Anagrams.get_transpositions(srchTxt, LexWords.hootData);
                    primaryTitle = rm.GetString("Transpositions") + " " + srchTxt.ToString();
                    break;
                case "Misspells":
                    if (srchTxt.Length == 0) return;
                    resultSet = Anagrams.get_misspells(srchTxt, LexWords.hootData);
                    primaryTitle = rm.GetString("Misspells") + " " + srchTxt.ToString();
                    break;
                case "Pattern":
                    if (srchTxt.Length == 0) return;
                    // A max of 1 letter or none means no limit for the pattern search.
                    if (maxLen < 2) maxLen = Flags.lenLimit;
                    resultSet = Pattern.get_pattern(srchTxt, maxLen, LexWords.hootData);
                    primaryTitle = rm.GetString("Pattern") + " " + srchTxt.ToString();
                    break;
                case "Conjugate":
                    if (srchTxt.Length == 0) return;
                    resultSet = French.verbConjugation(srchTxt, LexWords.hootData);
                    primaryTitle = rm.GetString("Conjugate") + " " + srchTxt.ToString();
                    break;
                default:
                    // A null resultSet sends btnSearch_Click into its empty-result branch.
                    resultSet = null;
                    break;
            }
            // Compounds and CompoundAnagram show the "Special" member. Other types switch back to
            // "Hooks" only if "Special" was showing, so any other chosen display is kept.
            if (cboSearchType.SelectedValue.ToString().StartsWith("Compound"))
                lstResults.DisplayMember = "Special";
            else if (lstResults.DisplayMember == "Special")
                lstResults.DisplayMember = "Hooks";
            // Recomputed because the letter-count and compound cases moved cboMax and the pattern
            // case may have changed maxLen.
            minLen = cboMin.SelectedIndex + 1;
            maxLen = cboMax.SelectedIndex + 1;
            this.searchedLexicon = tblLexiconsTableAdapter.LexiconName(Properties.Settings.Default.Lexicon);
            lblLexicon.Text = string.Format("{0}: {1}", rm.GetString("Lexicon"), searchedLexicon);
        }
       
        private void btnClearSearch_Click(object sender, EventArgs e)
        {
            txtSearch.Text = "";
        }

        /// <summary>
        /// Index 0 is not allowed as a minimum. It becomes 2 letters, and max widens to the last
        /// entry unless max is itself on index 0 or has no selection. Writing index 1 re-enters
        /// this handler, which then does nothing.
        /// </summary>
        private void cboMin_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cboMin.SelectedIndex == 0)
            {
                cboMin.SelectedIndex = 1;
                if (cboMax.SelectedIndex > 0)
                    cboMax.SelectedIndex = Flags.lenLimit - 1;
            }
        }

        /// <summary>
        /// Choosing the "all words" entry for max resets the whole range to 2..lenLimit.
        /// </summary>
        private void cboMax_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cboMax.SelectedIndex == 0)
            {
                cboMin.SelectedIndex = 1;
                cboMax.SelectedIndex = Flags.lenLimit - 1;
            }
        }

        private void btnClearBegin_Click(object sender, EventArgs e)
        {
            cboBegin.Text = "";
        }

        private void btnClearEnd_Click(object sender, EventArgs e)
        {
            cboEnd.Text = "";
        }

        /// <summary>
        /// Clears the filter text and rebinds the re-sorted unfiltered results. The sort type and
        /// direction are passed by ref, so reSort can update the shared sort state. lvSet and the
        /// ListView are not touched here.
        /// </summary>
        private void btnClearFilter_Click(object sender, EventArgs e)
        {
            txtFilter.Text = "";
            resultSet = SortList.reSort(resultSet, ref sorttype, ref sortdirection);
            lstResults.DataSource = resultSet;
            this.Text = primaryTitle;
        }

        /// <summary>
        /// Filters the current results by the rack in txtFilter, sorts them with the shared sort
        /// settings and binds them. It leaves resultSet unchanged, so clearing the filter restores
        /// the full list.
        /// </summary>
        private void btnFilter_Click(object sender, EventArgs e)
        {
            if (resultSet == null) return;
            if (txtFilter.Text.Length == 0) return;
            string filterRack = txtFilter.Text;
            if (chkIncludeSearch.Checked) filterRack += txtSearch.Text;
            filterSet = Anagrams.rackfilter(filterRack, resultSet);
            filterSet = SortList.reSort(filterSet, ref sorttype, ref sortdirection);
            this.Text = primaryTitle + " " + rm.GetString("Filter") + ": " + txtFilter.Text;
            if (cboSearchType.SelectedIndex > 1)
                this.Text += " (" + minLen.ToString() + "-" + maxLen.ToString() + " " + rm.GetString("Letters") + ")";
            lstResults.DataSource = filterSet;
        }

        private void btnClearAll_Click(object sender, EventArgs e)
        {
            // Index 0 re-runs the type handler, which lands in its default branch.
            this.cboSearchType.SelectedIndex = 0;
            this.txtSearch.Text = "";
            this.cboMin.SelectedIndex = 1;
            this.cboMax.SelectedIndex = Flags.lenLimit - 1;
            this.cboBegin.Text = "";
            this.cboEnd.Text = "";
            this.txtFilter.Text = "";
            // DisplayMember is preserved across the null rebind, as in btnSearch_Click.
            string displayKeeper = lstResults.DisplayMember;
            resultSet = null;
            lstResults.DataSource = resultSet;
            lstResults.DisplayMember = displayKeeper;
            this.Text = rm.GetString("Combination");
            this.primaryTitle = "";
            statusCount.Text = rm.GetString("Waiting") + " . . .";
            // Resets the shared sort state, so the next reSort starts from its zero settings.
            sorttype = 0;
            sortdirection = 0;
        }

        private void btnNewWindow_Click(object sender, EventArgs e)
        {
            // Opens a new frmCombo through the inherited OpenSibling.
            this.OpenSibling(new frmCombo());
        }

        /// <summary>
        /// idx is one-based, so no selection (-1) gives 0 and is skipped. Otherwise the status
        /// shows the position, such as "3 / 120", and statusWordStats shows the selected word's
        /// letter statistics.
        /// </summary>
        private void lstResults_SelectedIndexChanged(object sender, EventArgs e)
        {
            int idx = lstResults.SelectedIndex + 1;
            if (idx > 0)
            {
                pnlDetail.Visible = false;
                int total = lstResults.Items.Count;
                statusCount.Text = string.Format("{0} / {1}", idx, total);
                HookSet hs = (HookSet)lstResults.SelectedItem;
                string currLetters = string.Copy(hs.Word.ToString());
                string stats = StringUtils.statString(currLetters);
                statusWordStats.Text = stats;
            }
        }

        /// <summary>
        /// Enter runs the search. In Pattern mode, letters are uppercased except lowercase 'c' and
        /// 'v', which are kept as typed. Characters in nonAlpha pass, and anything else is dropped
        /// unless it is a control key such as Backspace. Other types allow only letters, which are
        /// uppercased, and '?'.
        /// </summary>
        private void txtSearch_KeyPress(object sender, KeyPressEventArgs e)
        {
            string nonAlpha = "1234580*?.^+[](|){}\\";
            if (e.KeyChar == '\r') // enter
            {
                btnSearch_Click(sender, e);
            }
            else if (cboSearchType.SelectedIndex == cboSearchType.FindString(rm.GetString("Pattern")))
            {
                if (Char.IsLetter(e.KeyChar))
                {
                    if (e.KeyChar != 'c' && e.KeyChar != 'v') e.KeyChar = Char.ToUpper(e.KeyChar);
                }
                else if (!nonAlpha.Contains(e.KeyChar.ToString()))
                {
                    e.Handled = !Char.IsControl(e.KeyChar);
                }
            }
            else
            {
                if (Char.IsLetter(e.KeyChar)) e.KeyChar = Char.ToUpper(e.KeyChar);
                else if (e.KeyChar != '?')
                {
                    e.Handled = !Char.IsControl(e.KeyChar);
                }
            }
        }

        private void frmLetterCount_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Escape goes to the same three-step handling as frmBasicSearches_KeyPress.
            if (e.KeyChar == (char)Keys.Escape) greatEscape();
        }

        private void cboBegin_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Uppercases typed letters so the prefix matches the uppercase comparison in
            // btnSearch_Click.
            if (Char.IsLetter(e.KeyChar)) e.KeyChar = Char.ToUpper(e.KeyChar);
        }

        private void cboEnd_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (Char.IsLetter(e.KeyChar)) e.KeyChar = Char.ToUpper(e.KeyChar);
        }

        private void txtFilter_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter runs the full search, which applies the filter text too. Other keys follow the
            // same rules as txtSearch outside Pattern mode.
            if (e.KeyChar == '\r') // enter
            {
                btnSearch_Click(sender, e);
            }
            else if (Char.IsLetter(e.KeyChar)) e.KeyChar = Char.ToUpper(e.KeyChar);
            else if (e.KeyChar != '?')
            {
                e.Handled = !Char.IsControl(e.KeyChar);
            }
        }

        private void frmBasicSearches_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Escape) greatEscape();
        }

        /// <summary>
        /// Each press does one thing, in order: clear a focused, non-empty search box, else hide
        /// the detail panel, else close the form. With text in the box and the panel open, three
        /// presses close the window.
        /// </summary>
        private void greatEscape()
        {
            if (txtSearch.Focused && txtSearch.Text != "")
                txtSearch.Text = "";
            else if (pnlDetail.Visible)
                pnlDetail.Visible = false;
            else
                this.Close();
        }

        /// <summary>
        /// Shows "Searching" and puts the localized text for the given resource key into lblTitle.
        /// </summary>
        private void UpdateStatus(string text)
        {
            statusCount.Text = rm.GetString("Searching") + " . . .";
            statusStrip2.Refresh();
            lblTitle.Text = rm.GetString(text);
        }

        /// <summary>
        /// Rebinds the list box to resultSet and shows its count and the current lexicon name.
        /// </summary>
        private void UpdateCounts()
        {
            lstResults.DataSource = resultSet;
            statusCount.Text = string.Format("{0} {1}", lstResults.Items.Count.ToString(), rm.GetString("words"));
            searchedLexicon = tblLexiconsTableAdapter.LexiconName(Properties.Settings.Default.Lexicon);
            lblLexicon.Text = string.Format("{0}: {1}", rm.GetString("Lexicon"), searchedLexicon);
        }
       
        /// <summary>
        /// Rebuilds every localized text and both data-bound combos. Rebinding a combo resets its
        /// selection, so the length and type indexes are saved first and restored after.
        /// </summary>
        protected override void PopulateResources()
        {
            base.PopulateResources();
            // Only re-titles once a real search type is chosen. translatePrimaryTitle itself also
            // skips index 1.
            if (cboSearchType.SelectedIndex > 0)
                translatePrimaryTitle();
            btnSearch.Text = rm.GetString("Search");
            btnFilter.Text = rm.GetString("Filter");
            btnClearAll.Text = rm.GetString("ClearAll");
            btnNewWindow.Text = rm.GetString("NewWindow");
            lblBegin.Text = rm.GetString("Begins");
            lblEnd.Text = rm.GetString("Ends");
            lblMin.Text = rm.GetString("MinLen");
            lblMax.Text = rm.GetString("MaxLen");
            gbFilter.Text = rm.GetString("Filter");
            statusCount.Text = rm.GetString("Waiting") + " . . .";
            lblLexicon.Text = string.Format("{0}: {1}", rm.GetString("Lexicon"), searchedLexicon);
            // Label n stands for n+1 letters, except label 0, which is the "all words" entry; so a
            // combo index plus one is a length.
            string[] letterLabels = new string[] {rm.GetString("AllWords"), "2 " + rm.GetString("Letters"), "3 " + rm.GetString("Letters"),
                                       "4 " + rm.GetString("Letters"), "5 " + rm.GetString("Letters"), "6 " + rm.GetString("Letters"),
                                       "7 " + rm.GetString("Letters"), "8 " + rm.GetString("Letters"), "9 " + rm.GetString("Letters"),
                                       "10 " + rm.GetString("Letters"), "11 " + rm.GetString("Letters"), "12 " + rm.GetString("Letters"),
                                       "13 " + rm.GetString("Letters"), "14 " + rm.GetString("Letters"), "15 " + rm.GetString("Letters"),
                                       "16 " + rm.GetString("Letters"), "17 " + rm.GetString("Letters"), "18 " + rm.GetString("Letters"),
                                       "19 " + rm.GetString("Letters"), "20 " + rm.GetString("Letters"), "21 " + rm.GetString("Letters")};
            List<string> lenList = new List<string>();
            // Takes the first Flags.lenLimit labels. The letterLabels array has 21 entries, so
            // Flags.lenLimit must not exceed 21.
            for (int n = 0; n < Flags.lenLimit; n++) lenList.Add(letterLabels[n]);
            // Empty combos on the first call keep both saved indexes at 0, and the change handlers
            // then turn index 0 into the full 2..lenLimit range.
            int minindex = 0;
            int maxindex = 0;
            if (cboMin.Items.Count > 0)
            {
                minindex = cboMin.SelectedIndex;
            }
            if (cboMax.Items.Count > 0)
            {
                maxindex = cboMax.SelectedIndex;
            }
            cboMin.DataSource = lenList;
            string[] lenListAsStrings = lenList.ToArray();
            // cboMax gets its own array. If both combos were bound to one list object, they would
            // share a binding position and moving one would move the other.
            cboMax.DataSource = lenListAsStrings;
            cboMin.SelectedIndex = minindex;
            cboMax.SelectedIndex = maxindex;

            // Order matters: the handlers test for index 0 (placeholder), index 1 (letter count),
            // index 4 (Begins) and index 5 (Ends). "Separator" appears twice as a divider.
            string[] mode = new string[] { "SearchType", "ByLetterCount", "ContainsLetters",
                                            "ContainsAll", "Begins", "Ends", "Separator", "Anagrams", "SubAnagrams", "SuperAnagrams", 
                                            "Hooks", "AnagramHooks", "Extensions", "Subwords", "BlankAnagrams", "Transpositions", 
                                           "Misspells", "Pattern", "Separator", "Conjugate",
                                           "Compounds", "CompoundAnagram"};
            int searchindex = 0;
            if (cboSearchType.Items.Count > 0)
                if (cboSearchType.SelectedIndex > 0)
                    searchindex = cboSearchType.SelectedIndex;
            // Each item pairs a "display" text with its key as "name"; the switch statements read
            // the name through SelectedValue.
            cboSearchType.DataSource = CultureCombo.comboList(mode);
            cboSearchType.DisplayMember = "display";
            cboSearchType.ValueMember = "name";
            cboSearchType.SelectedIndex = searchindex;
            // Reads each key in English whatever the UI culture, so english holds
            // culture-independent names for saving and loading searches.
            System.Globalization.CultureInfo cinfo = new System.Globalization.CultureInfo("en");
            foreach (string s in mode)
            {
                types.Add(rm.GetString(s, cinfo));
            }
            english = types.ToArray();
        }

        #region listview sorting
        /// <summary>
        /// A second click on the same column flips the direction, and a click on a new column sorts
        /// it ascending. Assigning a new comparer to ListViewItemSorter makes the ListView sort
        /// again with that column and direction.
        /// </summary>
        private void lvResults_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            // Determine whether the column is the same as the last column clicked.
            if (e.Column == sameColumn)
            {
                // Reverse the current sort direction for this column.
                if (lvResults.Sorting == SortOrder.Ascending)
                    lvResults.Sorting = SortOrder.Descending;
                else
                    lvResults.Sorting = SortOrder.Ascending;
            }
            else
            {
                // Set the column number that is to be sorted; default to ascending.
                lvResults.Sorting = SortOrder.Ascending;
                // Remembered so the next click on this column reverses the order.
                sameColumn = e.Column;
            }

            // Perform the sort with these new sort options.
            lvResults.Sort();
            // Set the ListViewItemSorter property to a new ListViewItemComparer 
            // object.
            lvResults.ListViewItemSorter = new ListViewItemComparer(e.Column, lvResults.Sorting);
        }

        // Implements the manual sorting of items by columns.
        private class ListViewItemComparer : System.Collections.IComparer
        {
            /// <summary>
            /// Column to compare; 0 is the word ID held in the item text.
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

            /// <summary>
            /// Columns 4 and 5, the probability and score columns added at load, compare as
            /// integers; all other columns compare as text. As text "10" sorts before "9", which
            /// the numeric path avoids for those two columns.
            /// </summary>
            public int Compare(object x, object y)
            {
                int compareResult;
                if (col > 3)
                    compareResult = ValueCompare(x, y);
                else
                    compareResult = String.Compare(((ListViewItem)x).SubItems[col].Text,
                                                    ((ListViewItem)y).SubItems[col].Text);
                // Calculate correct return value based on object comparison.
                if (order == SortOrder.Descending)
                    // Invert the comparison result.
                    compareResult *= -1;
                return compareResult;
            }

            /// <summary>
            /// Parses both cells as int each time it is called and returns -1, 1 or 0.
            /// </summary>
            public int ValueCompare(object x, object y)
            {
                // Cast the objects to be compared to ListViewItem objects.
                ListViewItem left = (ListViewItem)x;
                ListViewItem right = (ListViewItem)y;

                if (int.Parse(left.SubItems[col].Text) < int.Parse(right.SubItems[col].Text)) return -1;
                else if (int.Parse(left.SubItems[col].Text) > int.Parse(right.SubItems[col].Text)) return 1;
                return 0;
            }
        }

        /// <summary>
        /// Orders a column by text length first, then alphabetically, so "AX" comes before "ABE".
        /// SortNormal uses it for the word column.
        /// </summary>
        private class CustomLVIComparer : System.Collections.IComparer
        {
            private int col;
            private SortOrder order;

            public CustomLVIComparer()
            {
                col = 0;
                order = SortOrder.Ascending;
            }

            public CustomLVIComparer(int column, SortOrder order)
            {
                col = column;
                this.order = order;
            }

            public int Compare(object x, object y)
            {
                // The -1 start value is always replaced by NormalCompare's result.
                int compareResult = -1;
                compareResult = NormalCompare(x, y);
                // Calculate correct return value based on object comparison.
                if (order == SortOrder.Descending)
                    // Invert the comparison result.
                    compareResult *= -1;
                return compareResult;
            }

            public int NormalCompare(object x, object y)
            {
                int compareResult = 0;
                ListViewItem left = (ListViewItem)x;
                ListViewItem right = (ListViewItem)y;
                // Length decides first; String.Compare runs only for texts of equal length.
                if (left.SubItems[col].Text.Length < right.SubItems[col].Text.Length) compareResult = -1;
                if (left.SubItems[col].Text.Length > right.SubItems[col].Text.Length) compareResult = 1;
                if (compareResult == 0)
                {
                    compareResult = String.Compare(left.SubItems[col].Text, right.SubItems[col].Text);
                }
                return compareResult;
            }
        }
        #endregion

        /// <summary>
        /// Appends a separator and the Load and Save Search items to the inherited context menu and
        /// wires their click handlers.
        /// </summary>
        private void AddContextItems()
        {
            topSeparator = new ToolStripSeparator();
            popLoadSearch = new ToolStripMenuItem();
            popSaveSearch = new ToolStripMenuItem();
            //
            // topSeparator
            //
            topSeparator.Name = "Separator";
            topSeparator.Size = new Size(162, 6);
            //
            // popLoadSearch
            //
            popLoadSearch.Name = "popLoadSearch";
            popLoadSearch.Size = new Size(165, 22);
            popLoadSearch.Text = rm.GetString("LoadSearch");
            popLoadSearch.Click += new EventHandler(popLoadSearch_Click);
            //
            // popSaveSearch
            //
            popSaveSearch.Name = "popSaveSearch";
            popSaveSearch.Size = new Size(165, 22);
            popSaveSearch.Text = rm.GetString("SaveSearch");
            popSaveSearch.Click += new EventHandler(popSaveSearch_Click);
            //
            // context menu
            //
            contextMenuStrip1.Items.AddRange(new ToolStripItem[] { topSeparator, popLoadSearch, popSaveSearch });
            // Sets the menu size after adding the three items.
            contextMenuStrip1.Size = new Size(166, 534);
        }

        /// <summary>
        /// The search type is set first because its change handler rewrites the text and length
        /// combos. The saved values then overwrite those defaults. An unknown type gives index -1,
        /// which the change handler turns into the placeholder, and the fields are left alone.
        /// </summary>
        private void popLoadSearch_Click(object sender, EventArgs e)
        {
            specs = Utilities.LoadSearch();
            if (specs == null) return;
            cboSearchType.SelectedIndex = Array.IndexOf(english, specs.searchtype);
            if (cboSearchType.SelectedIndex > 0)
            {
                txtSearch.Text = specs.letters;
                // Stored lengths are one-based and combo indexes zero-based. Example: minLen 4
                // gives index 3.
                cboMin.SelectedIndex = specs.minLen - 1;
                cboMax.SelectedIndex = specs.maxLen - 1;
                cboBegin.Text = specs.prefix;
                cboEnd.Text = specs.suffix;
                txtFilter.Text = specs.filter;
            }
            // The search runs even when the saved type is unknown.
            btnSearch_Click(this, EventArgs.Empty);
        }

        private void popSaveSearch_Click(object sender, EventArgs e)
        {
            // Index 0 (placeholder) or no selection means there is nothing to save.
            if (cboSearchType.SelectedIndex < 1) return;
            SearchSpecs specs = new SearchSpecs();
            // Stores the English name, so the entry loads under any UI language.
            specs.searchtype = english[cboSearchType.SelectedIndex];
            specs.letters = txtSearch.Text;
            // Lengths are saved one-based, matching the way popLoadSearch_Click subtracts 1.
            specs.minLen = cboMin.SelectedIndex + 1;
            specs.maxLen = cboMax.SelectedIndex + 1;
            specs.prefix = cboBegin.Text;
            specs.suffix = cboEnd.Text;
            specs.filter = txtFilter.Text;
            Utilities.SaveSearch(specs);
        }

        /// <summary>
        /// A search type key written to lblTrigger selects that type by value, which runs the type
        /// handler. "SavedSearch" loads the search named in lblParameters, and "Normal" re-sorts
        /// the word column. The label is reset to "Trigger" after the base handler; that write
        /// raises this event again, but it matches no case.
        /// </summary>
        protected override void lblFormTrigger_TextChanged(object sender, EventArgs e)
        {
            switch (lblTrigger.Text)
            {
                case "ByLetterCount":
                    cboSearchType.SelectedValue = "ByLetterCount";
                    break;
                case "ContainsLetters":
                    cboSearchType.SelectedValue = "ContainsLetters";
                    break;
                case "ContainsAll":
                    cboSearchType.SelectedValue = "ContainsAll";
                    break;
                case "Begins":
                    cboSearchType.SelectedValue = "Begins";
                    break;
                case "Ends":
                    cboSearchType.SelectedValue = "Ends";
                    break;
                case "Anagrams":
                    cboSearchType.SelectedValue = "Anagrams";
                    break;
                case "SubAnagrams":
                    cboSearchType.SelectedValue = "SubAnagrams";
                    break;
                case "SuperAnagrams":
                    cboSearchType.SelectedValue = "SuperAnagrams";
                    break;
                case "Hooks":
                    cboSearchType.SelectedValue = "Hooks";
                    break;
                case "AnagramHooks":
                    cboSearchType.SelectedValue = "AnagramHooks";
                    break;
                case "Extensions":
                    cboSearchType.SelectedValue = "Extensions";
                    break;
                case "Subwords":
                    cboSearchType.SelectedValue = "Subwords";
                    break;
                case "BlankAnagrams":
                    cboSearchType.SelectedValue = "BlankAnagrams";
                    break;
                case "Transpositions":
                    cboSearchType.SelectedValue = "Transpositions";
                    break;
                case "Misspells":
                    cboSearchType.SelectedValue = "Misspells";
                    break;
                case "Pattern":
                    cboSearchType.SelectedValue = "Pattern";
                    break;
                case "Conjugate":
                    cboSearchType.SelectedValue = "Conjugate";
                    break;
                case "Compounds":
                    cboSearchType.SelectedValue = "Compounds";
                    break;
                case "SavedSearch":
                    OpenSaved();
                    break;
                case "Normal":
                    SortNormal();
                    lblTrigger.Text = "Trigger";
                    break;
            }
            base.lblFormTrigger_TextChanged(sender, e);
            lblTrigger.Text = "Trigger";
        }

        /// <summary>
        /// Sorts the "Word" column by length and then alphabetically. The header match is on the
        /// English designer text, and wordColumn keeps its previous value if no match is found.
        /// </summary>
        private void SortNormal()
        {
            // Relies on the English header text the designer sets; a translated header would not
            // match.
            for (int n = 0; n < lvResults.Columns.Count; n++)
                if (lvResults.Columns[n].Text == "Word")
                {
                    wordColumn = n;
                    break;
                }
            // Keeps lvResults' current direction.
            lvResults.ListViewItemSorter = new CustomLVIComparer(wordColumn, lvResults.Sorting);
            lvResults.Sort();
            lvResults.ListViewItemSorter = new CustomLVIComparer(wordColumn, lvResults.Sorting);
        }

        /// <summary>
        /// After the base styling, gives the two filter buttons the user's button colours.
        /// </summary>
        protected override void UpdateDisplay()
        {
            base.UpdateDisplay();
            btnFilter.BackColor = Properties.Settings.Default.usrBtnColor;
            btnFilter.ForeColor = Properties.Settings.Default.usrBtnFore;
            btnClearFilter.BackColor = Properties.Settings.Default.usrBtnColor;
            btnClearFilter.ForeColor = Properties.Settings.Default.usrBtnFore;
        }

        /// <summary>
        /// Does the same as popLoadSearch_Click but reads the search named by lblParameters. That
        /// label must be set before "SavedSearch" is written to lblTrigger.
        /// </summary>
        private void OpenSaved()
        {
            specs = Utilities.LoadSearch(lblParameters.Text);
            if (specs == null) return;
            cboSearchType.SelectedIndex = Array.IndexOf(english, specs.searchtype);
            if (cboSearchType.SelectedIndex > 0)
            {
                txtSearch.Text = specs.letters;
                cboMin.SelectedIndex = specs.minLen - 1;
                cboMax.SelectedIndex = specs.maxLen - 1;
                cboBegin.Text = specs.prefix;
                cboEnd.Text = specs.suffix;
                txtFilter.Text = specs.filter;
            }
            btnSearch_Click(this, EventArgs.Empty);
        }

        /// <summary>
        /// Rebuilds the title in the current language from the current search box, filter and
        /// length range, so it reflects the controls as they are now and not necessarily the text
        /// last searched.
        /// </summary>
        private void translatePrimaryTitle()
        {
            if (!(cboSearchType.SelectedIndex > 1)) return;
            string srchTxt = txtSearch.Text;
            switch (cboSearchType.SelectedValue.ToString())
            {
                case "By Letter":
                    primaryTitle = minLen.ToString() + " " + rm.GetString("Letters");
                    break;
                case "Compounds":
                    primaryTitle = minLen.ToString() + " " + rm.GetString("Compounds");
                    break;
                case "ContainsLetters":
                    primaryTitle = rm.GetString("ContainsLetters") + " " + srchTxt;
                    break;
                case "ContainsAll":
                    primaryTitle = rm.GetString("ContainsAll") + " " + srchTxt;
                    break;
                case "Begins":
                    primaryTitle = rm.GetString("Begins") + " " + srchTxt;
                    break;
                case "Ends":
                    primaryTitle = rm.GetString("Ends") + " " + srchTxt;
                    break;
                case "Anagrams":
                    primaryTitle = rm.GetString("Anagrams") + " " + srchTxt;
                    break;
                case "SubAnagrams":
                    primaryTitle = rm.GetString("SubAnagrams") + " " + srchTxt;
                    break;
                case "SuperAnagrams":
                    primaryTitle = rm.GetString("SuperAnagrams") + " " + srchTxt;
                    break;
                case "Hooks":
                    primaryTitle = rm.GetString("Hooks") + " " + srchTxt;
                    break;
                case "AnagramHooks":
                    primaryTitle = rm.GetString("AnagramHooks") + " " + srchTxt;
                    break;
                case "Extensions":
                    primaryTitle = rm.GetString("Extensions") + " " + srchTxt;
                    break;
                case "Subwords":
                    primaryTitle = rm.GetString("Subwords") + " " + srchTxt;
                    break;
                case "BlankAnagrams":
                    primaryTitle = rm.GetString("BlankAnagrams") + " " + srchTxt;
                    break;
                case "Transpositions":
                    primaryTitle = rm.GetString("Transpositions") + " " + srchTxt;
                    break;
                case "Misspells":
                    primaryTitle = rm.GetString("Misspells") + " " + srchTxt;
                    break;
                case "Pattern":
                    primaryTitle = rm.GetString("Pattern") + " " + srchTxt;
                    break;
                case "Conjugate":
                    primaryTitle = rm.GetString("Conjugate") + " " + srchTxt;
                    break;
            }
            this.Text = primaryTitle;
            // The filter part goes between the title and the length range, in the same layout
            // btnFilter_Click builds.
            if (!(txtFilter.Text == "")) this.Text = primaryTitle + " " + rm.GetString("Filter") + ": " + txtFilter.Text;
            this.Text = this.Text + " (" + minLen.ToString() + "-" + maxLen.ToString() + " " + rm.GetString("Letters") + ")";
        }

        private void lvResults_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        #region Windows designer generated code
        /// <summary>
        /// Releases the component container before the base form disposes its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and places the controls and wires their events. The letter items and the two
        /// search type items set here are placeholders; frmComboView_Load and PopulateResources
        /// replace them. Each SetChildIndex(..., 0) call brings that control to the front of the
        /// control list, so the last one called ends up on top.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnListView = new System.Windows.Forms.Button();
            this.lvResults = new System.Windows.Forms.ListView();
            this.colHidden = new System.Windows.Forms.ColumnHeader();
            this.colFrontHooks = new System.Windows.Forms.ColumnHeader();
            this.colWord = new System.Windows.Forms.ColumnHeader();
            this.colBackHooks = new System.Windows.Forms.ColumnHeader();
            this.lblTitle = new System.Windows.Forms.Label();
            this.gbFilter = new System.Windows.Forms.GroupBox();
            this.chkIncludeSearch = new System.Windows.Forms.CheckBox();
            this.btnClearFilter = new System.Windows.Forms.Button();
            this.btnFilter = new System.Windows.Forms.Button();
            this.txtFilter = new System.Windows.Forms.TextBox();
            this.btnClearAll = new System.Windows.Forms.Button();
            this.btnNewWindow = new System.Windows.Forms.Button();
            this.btnClearSearch = new System.Windows.Forms.Button();
            this.btnClearBegin = new System.Windows.Forms.Button();
            this.btnClearEnd = new System.Windows.Forms.Button();
            this.cboMax = new System.Windows.Forms.ComboBox();
            this.cboMin = new System.Windows.Forms.ComboBox();
            this.lblEnd = new System.Windows.Forms.Label();
            this.cboEnd = new System.Windows.Forms.ComboBox();
            this.lblMin = new System.Windows.Forms.Label();
            this.lblMax = new System.Windows.Forms.Label();
            this.txtSearch = new System.Windows.Forms.TextBox();
            this.cboSearchType = new System.Windows.Forms.ComboBox();
            this.btnSearch = new System.Windows.Forms.Button();
            this.lblBegin = new System.Windows.Forms.Label();
            this.cboBegin = new System.Windows.Forms.ComboBox();
            this.lblParameters = new System.Windows.Forms.Label();
            this.gbFilter.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnListView
            // 
            this.btnListView.AutoEllipsis = true;
            this.btnListView.BackColor = System.Drawing.Color.CornflowerBlue;
            this.btnListView.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnListView.ForeColor = System.Drawing.Color.White;
            this.btnListView.Location = new System.Drawing.Point(131, 200);
            this.btnListView.Name = "btnListView";
            this.btnListView.Size = new System.Drawing.Size(39, 25);
            this.btnListView.TabIndex = 62;
            this.btnListView.Text = "List View";
            this.btnListView.UseVisualStyleBackColor = false;
            this.btnListView.Click += new System.EventHandler(this.btnListView_Click);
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
            this.lvResults.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lvResults.FullRowSelect = true;
            this.lvResults.Location = new System.Drawing.Point(175, 15);
            this.lvResults.Name = "lvResults";
            this.lvResults.ShowItemToolTips = true;
            this.lvResults.Size = new System.Drawing.Size(380, 400);
            this.lvResults.TabIndex = 61;
            this.lvResults.UseCompatibleStateImageBehavior = false;
            this.lvResults.View = System.Windows.Forms.View.Details;
            this.lvResults.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.lvResults_ColumnClick);
            this.lvResults.SelectedIndexChanged += new System.EventHandler(this.lvResults_SelectedIndexChanged);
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
            // lblTitle
            // 
            this.lblTitle.AutoEllipsis = true;
            this.lblTitle.Font = new System.Drawing.Font("Ubuntu", 8.999999F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitle.Location = new System.Drawing.Point(5, 240);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(166, 53);
            this.lblTitle.TabIndex = 63;
            this.lblTitle.Text = "Title";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // gbFilter
            // 
            this.gbFilter.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.gbFilter.Controls.Add(this.chkIncludeSearch);
            this.gbFilter.Controls.Add(this.btnClearFilter);
            this.gbFilter.Controls.Add(this.btnFilter);
            this.gbFilter.Controls.Add(this.txtFilter);
            this.gbFilter.Location = new System.Drawing.Point(1, 324);
            this.gbFilter.Name = "gbFilter";
            this.gbFilter.Size = new System.Drawing.Size(174, 60);
            this.gbFilter.TabIndex = 102;
            this.gbFilter.TabStop = false;
            this.gbFilter.Text = "Filter";
            // 
            // chkIncludeSearch
            // 
            this.chkIncludeSearch.AutoSize = true;
            this.chkIncludeSearch.Checked = true;
            this.chkIncludeSearch.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkIncludeSearch.Location = new System.Drawing.Point(7, 44);
            this.chkIncludeSearch.Name = "chkIncludeSearch";
            this.chkIncludeSearch.Size = new System.Drawing.Size(125, 17);
            this.chkIncludeSearch.TabIndex = 67;
            this.chkIncludeSearch.Text = "Include Search Term";
            this.chkIncludeSearch.UseVisualStyleBackColor = true;
            // 
            // btnClearFilter
            // 
            this.btnClearFilter.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClearFilter.Location = new System.Drawing.Point(103, 17);
            this.btnClearFilter.Name = "btnClearFilter";
            this.btnClearFilter.Size = new System.Drawing.Size(16, 25);
            this.btnClearFilter.TabIndex = 66;
            this.btnClearFilter.Text = "X";
            this.btnClearFilter.UseVisualStyleBackColor = true;
            this.btnClearFilter.Click += new System.EventHandler(this.btnClearFilter_Click);
            // 
            // btnFilter
            // 
            this.btnFilter.AutoEllipsis = true;
            this.btnFilter.Location = new System.Drawing.Point(121, 17);
            this.btnFilter.Name = "btnFilter";
            this.btnFilter.Size = new System.Drawing.Size(47, 25);
            this.btnFilter.TabIndex = 1;
            this.btnFilter.Text = "Filter";
            this.btnFilter.UseVisualStyleBackColor = true;
            this.btnFilter.Click += new System.EventHandler(this.btnFilter_Click);
            // 
            // txtFilter
            // 
            this.txtFilter.Font = new System.Drawing.Font("Ubuntu", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtFilter.Location = new System.Drawing.Point(6, 17);
            this.txtFilter.Name = "txtFilter";
            this.txtFilter.Size = new System.Drawing.Size(95, 25);
            this.txtFilter.TabIndex = 0;
            this.txtFilter.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtFilter_KeyPress);
            // 
            // btnClearAll
            // 
            this.btnClearAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnClearAll.AutoEllipsis = true;
            this.btnClearAll.Location = new System.Drawing.Point(8, 390);
            this.btnClearAll.Name = "btnClearAll";
            this.btnClearAll.Size = new System.Drawing.Size(79, 25);
            this.btnClearAll.TabIndex = 93;
            this.btnClearAll.Text = "Clear All";
            this.btnClearAll.UseVisualStyleBackColor = true;
            this.btnClearAll.Click += new System.EventHandler(this.btnClearAll_Click);
            // 
            // btnNewWindow
            // 
            this.btnNewWindow.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnNewWindow.AutoEllipsis = true;
            this.btnNewWindow.Location = new System.Drawing.Point(89, 390);
            this.btnNewWindow.Name = "btnNewWindow";
            this.btnNewWindow.Size = new System.Drawing.Size(81, 25);
            this.btnNewWindow.TabIndex = 94;
            this.btnNewWindow.Text = "New Window";
            this.btnNewWindow.UseVisualStyleBackColor = true;
            this.btnNewWindow.Click += new System.EventHandler(this.btnNewWindow_Click);
            // 
            // btnClearSearch
            // 
            this.btnClearSearch.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClearSearch.Location = new System.Drawing.Point(153, 58);
            this.btnClearSearch.Name = "btnClearSearch";
            this.btnClearSearch.Size = new System.Drawing.Size(16, 25);
            this.btnClearSearch.TabIndex = 101;
            this.btnClearSearch.Text = "X";
            this.btnClearSearch.UseVisualStyleBackColor = true;
            this.btnClearSearch.Click += new System.EventHandler(this.btnClearSearch_Click);
            // 
            // btnClearBegin
            // 
            this.btnClearBegin.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClearBegin.Location = new System.Drawing.Point(153, 134);
            this.btnClearBegin.Name = "btnClearBegin";
            this.btnClearBegin.Size = new System.Drawing.Size(16, 25);
            this.btnClearBegin.TabIndex = 100;
            this.btnClearBegin.Text = "X";
            this.btnClearBegin.UseVisualStyleBackColor = true;
            this.btnClearBegin.Click += new System.EventHandler(this.btnClearBegin_Click);
            // 
            // btnClearEnd
            // 
            this.btnClearEnd.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClearEnd.Location = new System.Drawing.Point(153, 166);
            this.btnClearEnd.Name = "btnClearEnd";
            this.btnClearEnd.Size = new System.Drawing.Size(16, 25);
            this.btnClearEnd.TabIndex = 99;
            this.btnClearEnd.Text = "X";
            this.btnClearEnd.UseVisualStyleBackColor = true;
            this.btnClearEnd.Click += new System.EventHandler(this.btnClearEnd_Click);
            // 
            // cboMax
            // 
            this.cboMax.FormattingEnabled = true;
            this.cboMax.Location = new System.Drawing.Point(93, 105);
            this.cboMax.Name = "cboMax";
            this.cboMax.Size = new System.Drawing.Size(76, 21);
            this.cboMax.TabIndex = 89;
            this.cboMax.SelectedIndexChanged += new System.EventHandler(this.cboMax_SelectedIndexChanged);
            // 
            // cboMin
            // 
            this.cboMin.FormattingEnabled = true;
            this.cboMin.Location = new System.Drawing.Point(7, 105);
            this.cboMin.Name = "cboMin";
            this.cboMin.Size = new System.Drawing.Size(76, 21);
            this.cboMin.TabIndex = 88;
            this.cboMin.SelectedIndexChanged += new System.EventHandler(this.cboMin_SelectedIndexChanged);
            // 
            // lblEnd
            // 
            this.lblEnd.AutoEllipsis = true;
            this.lblEnd.Location = new System.Drawing.Point(1, 163);
            this.lblEnd.Name = "lblEnd";
            this.lblEnd.Size = new System.Drawing.Size(61, 29);
            this.lblEnd.TabIndex = 98;
            this.lblEnd.Text = "Ends with";
            this.lblEnd.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // cboEnd
            // 
            this.cboEnd.Font = new System.Drawing.Font("Ubuntu", 8.999999F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboEnd.FormattingEnabled = true;
            this.cboEnd.Items.AddRange(new object[] {
            "All",
            "A",
            "B",
            "C",
            "D",
            "E",
            "F",
            "G",
            "H",
            "I",
            "J",
            "K",
            "L",
            "M",
            "N",
            "O",
            "P",
            "Q",
            "R",
            "S",
            "T",
            "U",
            "V",
            "W",
            "X",
            "Y",
            "Z"});
            this.cboEnd.Location = new System.Drawing.Point(63, 166);
            this.cboEnd.MaxDropDownItems = 13;
            this.cboEnd.Name = "cboEnd";
            this.cboEnd.Size = new System.Drawing.Size(89, 24);
            this.cboEnd.TabIndex = 91;
            this.cboEnd.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cboEnd_KeyPress);
            // 
            // lblMin
            // 
            this.lblMin.AutoEllipsis = true;
            this.lblMin.Location = new System.Drawing.Point(13, 91);
            this.lblMin.Name = "lblMin";
            this.lblMin.Size = new System.Drawing.Size(72, 13);
            this.lblMin.TabIndex = 97;
            this.lblMin.Text = "Min Length";
            this.lblMin.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblMax
            // 
            this.lblMax.AutoEllipsis = true;
            this.lblMax.Location = new System.Drawing.Point(90, 91);
            this.lblMax.Name = "lblMax";
            this.lblMax.Size = new System.Drawing.Size(76, 13);
            this.lblMax.TabIndex = 96;
            this.lblMax.Text = "Max Length";
            this.lblMax.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtSearch
            // 
            this.txtSearch.Font = new System.Drawing.Font("Ubuntu", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSearch.Location = new System.Drawing.Point(7, 58);
            this.txtSearch.Name = "txtSearch";
            this.txtSearch.Size = new System.Drawing.Size(145, 25);
            this.txtSearch.TabIndex = 87;
            this.txtSearch.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSearch_KeyPress);
            // 
            // cboSearchType
            // 
            this.cboSearchType.Font = new System.Drawing.Font("Ubuntu", 9.749999F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboSearchType.ForeColor = System.Drawing.Color.DimGray;
            this.cboSearchType.FormattingEnabled = true;
            this.cboSearchType.Items.AddRange(new object[] {
            "Letter Count",
            "Anagrams"});
            this.cboSearchType.Location = new System.Drawing.Point(7, 20);
            this.cboSearchType.Name = "cboSearchType";
            this.cboSearchType.Size = new System.Drawing.Size(162, 25);
            this.cboSearchType.TabIndex = 86;
            this.cboSearchType.SelectedIndexChanged += new System.EventHandler(this.cboSearchType_SelectedIndexChanged);
            // 
            // btnSearch
            // 
            this.btnSearch.AutoEllipsis = true;
            this.btnSearch.BackColor = System.Drawing.Color.CornflowerBlue;
            this.btnSearch.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnSearch.ForeColor = System.Drawing.Color.White;
            this.btnSearch.Location = new System.Drawing.Point(29, 199);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(123, 25);
            this.btnSearch.TabIndex = 92;
            this.btnSearch.Text = "Search";
            this.btnSearch.UseVisualStyleBackColor = false;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // lblBegin
            // 
            this.lblBegin.AutoEllipsis = true;
            this.lblBegin.Location = new System.Drawing.Point(1, 131);
            this.lblBegin.Name = "lblBegin";
            this.lblBegin.Size = new System.Drawing.Size(61, 29);
            this.lblBegin.TabIndex = 95;
            this.lblBegin.Text = "Begins with";
            this.lblBegin.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // cboBegin
            // 
            this.cboBegin.Font = new System.Drawing.Font("Ubuntu", 8.999999F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboBegin.FormattingEnabled = true;
            this.cboBegin.Items.AddRange(new object[] {
            "All",
            "A",
            "B",
            "C",
            "D",
            "E",
            "F",
            "G",
            "H",
            "I",
            "J",
            "K",
            "L",
            "M",
            "N",
            "O",
            "P",
            "Q",
            "R",
            "S",
            "T",
            "U",
            "V",
            "W",
            "X",
            "Y",
            "Z"});
            this.cboBegin.Location = new System.Drawing.Point(63, 134);
            this.cboBegin.MaxDropDownItems = 13;
            this.cboBegin.Name = "cboBegin";
            this.cboBegin.Size = new System.Drawing.Size(89, 24);
            this.cboBegin.TabIndex = 90;
            this.cboBegin.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cboBegin_KeyPress);
            // 
            // lblParameters
            // 
            this.lblParameters.AutoSize = true;
            this.lblParameters.Location = new System.Drawing.Point(111, 9);
            this.lblParameters.Name = "lblParameters";
            this.lblParameters.Size = new System.Drawing.Size(60, 13);
            this.lblParameters.TabIndex = 103;
            this.lblParameters.Text = "Parameters";
            this.lblParameters.Visible = false;
            // 
            // frmComboView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(568, 442);
            this.Controls.Add(this.lblParameters);
            this.Controls.Add(this.gbFilter);
            this.Controls.Add(this.btnClearAll);
            this.Controls.Add(this.btnNewWindow);
            this.Controls.Add(this.btnClearSearch);
            this.Controls.Add(this.btnClearBegin);
            this.Controls.Add(this.btnClearEnd);
            this.Controls.Add(this.cboMax);
            this.Controls.Add(this.cboMin);
            this.Controls.Add(this.lblEnd);
            this.Controls.Add(this.cboEnd);
            this.Controls.Add(this.lblMin);
            this.Controls.Add(this.lblMax);
            this.Controls.Add(this.txtSearch);
            this.Controls.Add(this.cboSearchType);
            this.Controls.Add(this.btnSearch);
            this.Controls.Add(this.lblBegin);
            this.Controls.Add(this.cboBegin);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.btnListView);
            this.Controls.Add(this.lvResults);
            this.Name = "frmComboView";
            this.Text = "Combination ListView";
            this.Load += new System.EventHandler(this.frmComboView_Load);
            this.lstResults.SelectedIndexChanged += new System.EventHandler(this.lstResults_SelectedIndexChanged);
            this.Controls.SetChildIndex(this.lstResults, 0);
            this.Controls.SetChildIndex(this.lvResults, 0);
            this.Controls.SetChildIndex(this.btnListView, 0);
            this.Controls.SetChildIndex(this.lblTitle, 0);
            this.Controls.SetChildIndex(this.lblTrigger, 0);
            this.Controls.SetChildIndex(this.pnlDetail, 0);
            this.Controls.SetChildIndex(this.cboBegin, 0);
            this.Controls.SetChildIndex(this.lblBegin, 0);
            this.Controls.SetChildIndex(this.btnSearch, 0);
            this.Controls.SetChildIndex(this.cboSearchType, 0);
            this.Controls.SetChildIndex(this.txtSearch, 0);
            this.Controls.SetChildIndex(this.lblMax, 0);
            this.Controls.SetChildIndex(this.lblMin, 0);
            this.Controls.SetChildIndex(this.cboEnd, 0);
            this.Controls.SetChildIndex(this.lblEnd, 0);
            this.Controls.SetChildIndex(this.cboMin, 0);
            this.Controls.SetChildIndex(this.cboMax, 0);
            this.Controls.SetChildIndex(this.btnClearEnd, 0);
            this.Controls.SetChildIndex(this.btnClearBegin, 0);
            this.Controls.SetChildIndex(this.btnClearSearch, 0);
            this.Controls.SetChildIndex(this.btnNewWindow, 0);
            this.Controls.SetChildIndex(this.btnClearAll, 0);
            this.Controls.SetChildIndex(this.gbFilter, 0);
            this.Controls.SetChildIndex(this.lblParameters, 0);
            this.gbFilter.ResumeLayout(false);
            this.gbFilter.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
