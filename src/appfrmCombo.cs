/*
 * Runs a combined word-search window. The user picks a search type, enters letters, and sets a
 * length range and optional begin/end letters; results appear in the inherited lstResults.
 * cboSearchType_SelectedIndexChanged tidies the search text and presets the length combos.
 * btnSearch_Click turns the length combos into minLen and maxLen, then calls doSearch, which fills
 * resultSet and primaryTitle. After that it filters by prefix, suffix and length, and shows the
 * count and the title. PopulateResources rebuilds the localized length and search-type lists, plus
 * the English name table that saved-search load and save use to map a stored name to a combo
 * index; the trigger label can preset the type or open a saved search.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Linq;

namespace Hoot
    {
    public partial class appfrmCombo : frmSearchBase
        {
        #region variables initialize
        /// <summary>
        /// Word lengths (not combo indexes) used by the last search. btnSearch_Click and doSearch
        /// set them as SelectedIndex + 1, and translatePrimaryTitle reads them back.
        /// </summary>
        int minLen = 0;
        int maxLen = Flags.lenLimit;
        /// <summary>
        /// Window title for the current results. doSearch sets it, and btnSearch_Click appends any
        /// Begins/Ends filters to it, so it only starts fresh when doSearch reaches an assignment.
        /// </summary>
        string primaryTitle = "";
        System.Collections.Generic.List<HookSet> filterSet;
        /// <summary>
        /// Scratch list for the prefix and suffix filters in btnSearch_Click. It is replaced each
        /// time a filter runs.
        /// </summary>
        System.Collections.Generic.List<HookSet> letterFilter;
        /// <summary>
        /// Display name of the lexicon in the settings. Refreshed on load and after each doSearch
        /// so the lexicon label can be rebuilt in a new language.
        /// </summary>
        string searchedLexicon;

        /// <summary>
        /// English names of the search types, appended to by PopulateResources in searchtypes
        /// order; english is its array copy.
        /// </summary>
        private System.Collections.Generic.List<string> types = new System.Collections.Generic.List<string>();
        private string[] english;

        /// <summary>
        /// Last search spec read by popLoadSearch_Click or OpenSaved.
        /// </summary>
        SearchSpecs specs;
        #endregion

        #region constructors
        public appfrmCombo()
            {
            // The designer code also repositions and resizes inherited controls such as lstResults
            // and pnlDetail, and wires every event handler used below.
            InitializeComponent();
            }
        #endregion

        #region instance events
        private void appfrmCombo_Load(object sender, EventArgs e)
            {
            // Clears the text highlight in the search-type box so nothing shows as selected when
            // the form opens.
            cboSearchType.SelectionStart = 0;
            cboSearchType.SelectionLength = 0;

            HootDataSetTableAdapters.tblPrefixesTableAdapter prefixAdapter = new HootDataSetTableAdapters.tblPrefixesTableAdapter();
            // Loads the prefix table into the shared dataset so its rows can fill the Begins list
            // below.
            prefixAdapter.Fill
               (LexWords.hootData.tblPrefixes);
            cboBegin.Items.Clear();
            // A blank first entry lets the user choose no prefix. An empty cboBegin.Text means no
            // begin filter in btnSearch_Click.
            cboBegin.Items.Add("");
            foreach (System.Data.DataRow r
                     in LexWords.hootData.tblPrefixes.Rows)
                cboBegin.Items.Add(r["Prefix"]);
            cboBegin.DisplayMember = "Prefix";
            // Index -1 leaves the box empty instead of preselecting the blank entry or a prefix.
            cboBegin.SelectedIndex = -1;

            HootDataSetTableAdapters.tblSuffixesTableAdapter suffixAdapter = new HootDataSetTableAdapters.tblSuffixesTableAdapter();
            suffixAdapter.Fill
               (LexWords.hootData.tblSuffixes);
            cboEnd.Items.Clear();
            // Same blank entry for the Ends list; empty cboEnd.Text skips the suffix filter.
            cboEnd.Items.Add("");
            foreach (System.Data.DataRow r
                     in LexWords.hootData.tblSuffixes.Rows)
                cboEnd.Items.Add(r["Suffix"]);
            cboEnd.DisplayMember = "Suffix";
            cboEnd.SelectedIndex = -1;

            // The Load/Save search entries must be added before the context menu is used, because
            // their handlers depend on the english table that PopulateResources fills next.
            AddContextItems();

            searchedLexicon = tblLexiconsTableAdapter.LexiconName(Properties.Settings.Default.Lexicon);
            
            // Builds the length and search-type lists. Without this the combos are empty and
            // SelectedValue is null, so doSearch's switch would throw.
            PopulateResources();
            UpdateDisplay();
            }
        protected override void OnLoad(EventArgs e)
            {
            // Form.OnLoad raises Load, so appfrmCombo_Load runs here, before the control box is
            // hidden and the window is brought forward.
            base.OnLoad(e);

            ControlBox = false;

            WindowState = FormWindowState.Normal;
            this.BringToFront();
            }
        private void appfrmCombo_Shown(object sender, EventArgs e)
            {
            }
        private void cboSearchType_SelectedIndexChanged(object sender, EventArgs e)
            {
            // Re-enables the inputs that ByLetterCount, Compounds and CompoundAnagram disable, so
            // switching away from those types restores them.
            txtSearch.Enabled = true;
            cboMin.Enabled = true;
            cboMax.Enabled = true;
            // Pattern text may hold lowercase letters and symbols, so it is left alone. For every
            // other type the text keeps only letters and '?', uppercased, e.g. "ab-c?" becomes
            // "ABC?".
            if (cboSearchType.SelectedIndex !=
                cboSearchType.FindString(rm.GetString("Pattern")))
                {
                string replacement = "";
                string input = txtSearch.Text;
                for (int i = 0; i < input.Length; i++)
                    {
                    char c = input[i];
                    if (Char.IsLetter(c) || c == '?')
                        replacement += Char.ToUpper(c).ToString();
                    }
                txtSearch.Text = replacement;
                }
            // Each case presets the length combos for the chosen type. Index k in cboMin/cboMax
            // means a length of k + 1, so Flags.lenLimit - 1 selects the longest length.
            switch (cboSearchType.SelectedValue?.ToString())
                {
                // Letter-count searches use only the minimum length, so the text box and max combo
                // are blanked and disabled, and the min list is dropped open for a choice.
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
                case "CompoundAnagram":
                    // CompoundAnagram keeps the text box because doSearch needs its letters, but
                    // like Compounds it uses only the minimum length.
                    cboMax.Text = " ";
                    cboMax.Enabled = false;
                    cboMin.DroppedDown = true;
                    break;
                case "Inserts":
                    break;
                case "ContainsLetters":
                    break;
                case "ContainsAll":
                    // Raises the minimum to the length of the letters when it is below it. For
                    // "QUIZ" (length 4), a min index under 4 becomes index 3, i.e. at least 4
                    // letters, and max becomes the longest.
                    if (cboMin.SelectedIndex < txtSearch.Text.Length)
                        {
                        cboMin.SelectedIndex = txtSearch.Text.Length - 1;
                        cboMax.SelectedIndex = Flags.lenLimit - 1;
                        }
                    break;
                case "Begins":
                    // Same rule using the typed prefix length. For prefix "UN" the minimum becomes
                    // 2 letters.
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
                    // Index 1 is 2 letters, the lowest real length, because index 0 is the
                    // "AllWords" entry.
                    cboMin.SelectedIndex = 1;
                    cboMax.SelectedIndex = Flags.lenLimit - 1;
                    break;
                case "SubAnagrams":
                    // Caps the maximum at the number of letters given. For "RATES", a max index
                    // above 4 becomes 4, i.e. at most 5 letters, and the min resets to 2.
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
                    // Extensions must be longer than the base word, so the minimum is one more
                    // than its length. For "CAT" the min index becomes 3, i.e. 4 letters.
                    if (cboMin.SelectedIndex < txtSearch.Text.Length)
                        {
                        cboMin.SelectedIndex = txtSearch.Text.Length;
                        cboMax.SelectedIndex = Flags.lenLimit - 1;
                        }
                    break;
                case "Subwords":
                    // For "CAT", a max index above 3 becomes 3, so the maximum is 4 letters.
                    if (cboMax.SelectedIndex > txtSearch.Text.Length)
                        {
                        cboMax.SelectedIndex = txtSearch.Text.Length;
                        cboMin.SelectedIndex = 1;
                        }
                    break;
                case "BlankAnagrams":
                    // Index equal to the text length means exactly one more letter than typed.
                    // This matches doSearch, which appends a '?' blank before searching; "CAT"
                    // gives 4-letter results.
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
                    // An unknown value, or none (index -1), falls back to index 0, the heading
                    // entry.
                    cboSearchType.SelectedIndex = 0;
                    break;
                }
            }
        private void btnSearch_Click(object sender, EventArgs e)
            {
            // Closes any open drop-downs first, such as the min list that the type handler opens,
            // so the list does not stay over the results.
            cboMin.DroppedDown = false;
            cboBegin.DroppedDown = false;
            cboEnd.DroppedDown = false;

            string prefix = "";
            string suffix = "";

            // Turns indexes into lengths. A max index of 0 ("AllWords") gives maxLen 1, which is
            // read as no upper limit, i.e. Flags.lenLimit.
            minLen = cboMin.SelectedIndex + 1;
            maxLen = cboMax.SelectedIndex + 1;
            if (maxLen == 1) maxLen = Flags.lenLimit;
            statusCount.Text = rm.GetString("Searching") + " . . .";
            // Repaints the status strip now so the "Searching" text shows while doSearch runs.
            statusStrip2.Refresh();
            // doSearch returns early on missing input. In that case resultSet and primaryTitle
            // keep their values from the previous search and the rest of this method works on
            // them.
            doSearch();
            lblLexicon.Text = string.Format("{0}: {1}", rm.GetString("Lexicon"), tblLexiconsTableAdapter.LexiconName(Properties.Settings.Default.Lexicon));
            if (resultSet == null || resultSet.Count == 0)
                {
                // The list's DisplayMember is saved and put back around the rebind so the same
                // property stays displayed once new results are bound.
                string displaymember = lstResults.DisplayMember;
                lstResults.DataSource = resultSet;
                lstResults.DisplayMember = displaymember;
                lstResults.Refresh();
                statusCount.Text = rm.GetString("ListEmpty");
                this.Text = primaryTitle;
                }
            else
                {

                // begin/end filters
                if (!cboBegin.Text.Equals("") && cboSearchType.SelectedIndex != 5)
                    {
                    // Keeps only words starting with the chosen prefix, compared in upper case,
                    // then re-sorts by the word's text.
                    prefix = cboBegin.Text.ToUpper();
                    letterFilter = new System.Collections.Generic.List<HookSet>();
                    foreach (HookSet word in resultSet)
                        if (word.Word.ToString().StartsWith(prefix))
                            letterFilter.Add(word);

                    resultSet = letterFilter
                                .OrderBy(Word => Word.ToString())
                                .ToList();

                    // The filter is appended to the title, e.g. "Anagrams RATES Begins: S".
                    primaryTitle = primaryTitle + " " + rm.GetString("Begins") + ": " + prefix;
                    }
                // Indexes 5 and 6 are Begins and Ends; those searches have already used the prefix
                // or suffix as their search text, so it is not filtered on again.
                if (!cboEnd.Text.Equals("") && cboSearchType.SelectedIndex != 6)
                    {
                    suffix = cboEnd.Text.ToUpper();
                    letterFilter = new System.Collections.Generic.List<HookSet>();
                    foreach (HookSet word in resultSet)
                        if (word.Word.ToString().EndsWith(suffix))
                            letterFilter.Add(word);

                    resultSet = letterFilter
                                .OrderBy(Word => Word.ToString())
                                .ToList();

                    primaryTitle = primaryTitle + " " + rm.GetString("Ends") + ": " + suffix;
                    }
                // Final length filter using minLen and maxLen. doSearch has re-read these from the
                // combos, so they reflect any changes it made there.
                resultSet = Letters.get_MinMax(minLen, maxLen, resultSet);
                lstResults.DataSource = resultSet;
                this.Text = primaryTitle;
                // Index 0 is the heading and 1 is Pattern, so only the other types get a "(min-max
                // Letters)" suffix.
                if (cboSearchType.SelectedIndex > 1) this.Text = this.Text + " (" + minLen + "-" + maxLen + " "
                     + rm.GetString("Letters") + ")";
                // Selecting the first row fires lstResults_SelectedIndexChanged, which writes "1 /
                // n" to the status bar. The line after overwrites it with the word count.
                if (lstResults.Items.Count > 0) lstResults.SelectedIndex = 0;
                statusCount.Text = String.Format("{0} {1}", lstResults.Items.Count.ToString(),
                                    rm.GetString("words"));
                }
            }
        private void doSearch()
            {
            string searchText = txtSearch.Text;
            // Switches on the combo's value (the untranslated name key), not the localized display
            // text. Each case checks its input, calls one lookup that fills resultSet, and sets
            // primaryTitle.
            switch (cboSearchType.SelectedValue.ToString())
                {
                case "ByLetterCount":
                case "By Letter":
                    // minLen 1 comes from index 0 ("AllWords"), which gives no single length to
                    // list, so nothing is searched.
                    if (minLen == 1) return;
                    // Copies the chosen length into the max box's text; the line after then
                    // selects the longest length.
                    cboMax.Text = cboMin.Text;
                    resultSet = Letters.get_ByLetterCount(minLen, LexWords.hootData);
                    primaryTitle = minLen + " " + rm.GetString("Letters");
                    cboMax.SelectedIndex = Flags.lenLimit - 1;
                    break;
                case "Compounds":
                    // Compounds need at least 4 letters; a shorter minimum stops the search.
                    if (minLen < 4) return;
                    cboMax.Text = cboMin.Text;
                    resultSet = Extensions.get_Compound(minLen, LexWords.hootData);
                    primaryTitle = minLen + " " + rm.GetString("Compounds");
                    cboMax.SelectedIndex = Flags.lenLimit - 1;
                    break;
                case "CompoundAnagram":
                    // The result must be at least three letters longer than the given letters. For
                    // "CAT" the minimum must be 6 or more.
                    if (minLen < searchText.Length + 3) return;
                    cboMax.Text = cboMin.Text;
                    resultSet = Anagrams.get_CompoundAnagram(searchText, LexWords.hootData, minLen);
                    primaryTitle = minLen + " " + rm.GetString("CompoundAnagram");
                    break;
                case "Inserts":
                    if (searchText.Length == 0) return;
                    resultSet = Extensions.get_Inserts(searchText, LexWords.hootData);
                    primaryTitle = rm.GetString("Inserts") + " " + searchText;
                    break;
                case "ContainsLetters":
                    if (searchText.Length == 0) return;
                    resultSet = Letters.get_containsLetters(searchText, LexWords.hootData, minLen, maxLen);
                    primaryTitle = rm.GetString("ContainsLetters") + " " + searchText;
                    break;
                case "ContainsAll":
                    if (searchText.Length == 0) return;
                    // ContainsAll passes Flags.lenLimit as the length cap, whereas SuperAnagrams
                    // below passes the user's maxLen.
                    resultSet = Anagrams.get_superanagram(searchText, LexWords.hootData,
                                Flags.lenLimit);
                    primaryTitle = rm.GetString("ContainsAll") + " " + searchText;
                    break;
                case "Begins":
                    // A Begins search uses the Begins box when it holds text. That text moves into
                    // txtSearch and the box is cleared, so btnSearch_Click does not filter on it
                    // again.
                    if (!cboBegin.Text.Equals(""))
                        {
                        txtSearch.Text = cboBegin.Text;
                        cboBegin.Text = "";
                        }
                    else if (txtSearch.Text == "") return;
                    searchText = txtSearch.Text;
                    resultSet = BeginEnd.get_prefixWords(searchText, LexWords.hootData);
                    primaryTitle = rm.GetString("Begins") + " " + searchText;
                    break;
                case "Ends":
                    // Same handoff for Ends: the suffix box text becomes the search text and the
                    // box is cleared.
                    if (!cboEnd.Text.Equals(""))
                        {
                        txtSearch.Text = cboEnd.Text;
                        cboEnd.Text = "";
                        }
                    else if (txtSearch.Text == "") return;
                    searchText = txtSearch.Text;
                    resultSet = BeginEnd.get_suffixWords(searchText, LexWords.hootData);
                    primaryTitle = rm.GetString("Ends") + " " + searchText;
                    break;
                case "Anagrams":
                    if (searchText.Length == 0) return;
                    resultSet = Anagrams.get_anagrams(searchText, LexWords.hootData);
                    primaryTitle = rm.GetString("Anagrams") + " " + searchText;
                    break;
                case "SubAnagrams":
                    if (searchText.Length == 0) return;
                    resultSet = Anagrams.get_subanagrams(searchText, LexWords.hootData, minLen);
                    primaryTitle = rm.GetString("SubAnagrams") + " " + searchText;
                    break;
                case "SuperAnagrams":
                    if (searchText.Length == 0) return;
                    resultSet = Anagrams.get_superanagram(searchText, LexWords.hootData, maxLen);
                    primaryTitle = rm.GetString("SuperAnagrams") + " " + searchText;
                    break;
                case "Hooks":
                    if (searchText.Length == 0) return;
                    resultSet = Hooks.get_Hooks(searchText, LexWords.hootData);
                    primaryTitle = rm.GetString("Hooks") + " " + searchText;
                    break;
                case "AnagramHooks":
                    if (searchText.Length == 0) return;
                    resultSet = Hooks.get_AnagramHooks(searchText, LexWords.hootData);
                    primaryTitle = rm.GetString("AnagramHooks") + " " + searchText;
                    break;
                case "Extensions":
                    if (searchText.Length == 0) return;
                    resultSet = Extensions.get_Extensions(searchText, LexWords.hootData);
                    primaryTitle = rm.GetString("Extensions") + " " + searchText;
                    break;
                case "Subwords":
                    if (searchText.Length == 0) return;
                    resultSet = SubWords.get_subWords(searchText, LexWords.hootData);
                    primaryTitle = rm.GetString("Subwords") + " " + searchText;
                    break;
                case "BlankAnagrams":
                    if (searchText.Length == 0) return;
                    // Adds one '?' blank, so "CAT" becomes "CAT?" and the anagram lookup returns
                    // 4-letter words. The title shows the text with the blank.
                    searchText += "?";
                    resultSet = Anagrams.get_anagrams(searchText, LexWords.hootData);
                    primaryTitle = rm.GetString("BlankAnagrams") + " " + searchText;
                    break;
                case "Transpositions":
                    if (searchText.Length == 0) return;
                    resultSet = Anagrams.get_transpositions(searchText, LexWords.hootData);
                    primaryTitle = rm.GetString("Transpositions") + " " + searchText;
                    break;
                case "Misspells":
                    if (searchText.Length == 0) return;
                    resultSet = Anagrams.get_misspells(searchText, LexWords.hootData);
                    primaryTitle = rm.GetString("Misspells") + " " + searchText;
                    break;
                case "Pattern":
                    if (searchText.Length == 0) return;
                    // For Pattern, a max of 1 (from "AllWords") or the starting 0 means no cap.
                    if (maxLen < 2) maxLen = Flags.lenLimit;
                    resultSet = Pattern.get_pattern(searchText, maxLen, LexWords.hootData);
                    primaryTitle = rm.GetString("Pattern") + " " + searchText;
                    break;
                case "Conjugate":
                    if (searchText.Length == 0) return;
                    resultSet = French.verbConjugation(searchText, LexWords.hootData);
                    primaryTitle = rm.GetString("Conjugate") + " " + searchText;
                    break;
                // Heading and separator entries run no search and clear resultSet, so
                // btnSearch_Click shows an empty list.
                default:
                    resultSet = null;
                    break;
                }
            // Compound and Insert results show the "Special" member. Other types switch back to
            // "Hooks" only if the list was left on "Special", so any other display choice is kept.
            if (cboSearchType.SelectedValue.ToString().StartsWith("Compound")
                    | cboSearchType.SelectedValue.ToString().Equals("Inserts"))
                lstResults.DisplayMember = "Special";
            else
                if (lstResults.DisplayMember == "Special")
                lstResults.DisplayMember = "Hooks";
            // Re-reads the combos, picking up changes made in the switch, such as ByLetterCount
            // moving cboMax to the longest length.
            minLen = cboMin.SelectedIndex + 1;
            maxLen = cboMax.SelectedIndex + 1;
            searchedLexicon = tblLexiconsTableAdapter.LexiconName(Properties.Settings.Default.Lexicon);
            lblLexicon.Text = string.Format("{0}: {1}", rm.GetString("Lexicon"), searchedLexicon);
            }
        private void btnClearSearch_Click(object sender, EventArgs e)
            {
            txtSearch.Text = "";
            }
        private void cboMin_SelectedIndexChanged(object sender, EventArgs e)
            {
            // Index 0 is the "AllWords" label, not a minimum, so it becomes 2 letters. The max is
            // also widened to the longest length unless it is on "AllWords" itself.
            if (cboMin.SelectedIndex == 0)
                {
                cboMin.SelectedIndex = 1;
                if (cboMax.SelectedIndex > 0)
                    cboMax.SelectedIndex = Flags.lenLimit - 1;
                }
            }
        private void cboMax_SelectedIndexChanged(object sender, EventArgs e)
            {
            // Choosing "AllWords" as the maximum resets the whole range to 2 letters through the
            // longest length.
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
        private void btnClearAll_Click(object sender, EventArgs e)
            {
            // Index 0 is the "SearchType" heading; its change handler's default branch keeps it
            // there.
            cboSearchType.SelectedIndex = 0;
            txtSearch.Text = "";
            cboMin.SelectedIndex = 1;
            cboMax.SelectedIndex = Flags.lenLimit - 1;
            cboBegin.Text = "";
            cboEnd.Text = "";
            string displaymember = lstResults.DisplayMember;
            // Unbinds the results, keeping DisplayMember as btnSearch_Click does, and resets the
            // title, status and the base form's sort settings.
            resultSet = null;
            lstResults.DataSource = resultSet;
            lstResults.DisplayMember = displaymember;
            this.Text = rm.GetString("Combination");
            primaryTitle = "";
            statusCount.Text = rm.GetString("Waiting") + " . . .";
            sorttype = 0;
            sortdirection = 0;
            }
        private void btnNewWindow_Click(object sender, EventArgs e)
            {
            // Opens a further search window through the base form's OpenSibling.
            OpenSibling(new frmCombo());
            }
        private void lstResults_SelectedIndexChanged(object sender, EventArgs e)
            {
            // Makes the position 1-based. No selection (index -1) gives 0 and skips the update.
            int i = lstResults.SelectedIndex + 1;
            if (i > 0)
                {
                pnlDetail.Visible = false;
                int n = lstResults.Items.Count;
                // Shows the position in the list, e.g. "3 / 40".
                statusCount.Text =
                    string.Format("{0} / {1}", i.ToString(), n.ToString());
                HookSet s = (HookSet)lstResults.SelectedItem;
                // Builds the status-bar word statistics from a copy of the selected word's text.
                string currLetters = string.Copy(s.Word.ToString());
                string stats = StringUtils.statString(currLetters);
                statusWordStats.Text = stats;
                }
            }
        private void txtSearch_KeyPress(object sender, KeyPressEventArgs e)
            {
            // Characters allowed in Pattern text besides letters and control keys; anything else
            // is dropped.
            string exceptions = @"1234580*?.,^+[](|){}\~";
            // Enter runs the search straight from the text box.
            if (e.KeyChar == '\r')
                {
                btnSearch_Click(sender, e);
                }
            else if (cboSearchType.SelectedIndex ==
                cboSearchType.FindString(rm.GetString("Pattern")))
                {
                if (Char.IsLetter(e.KeyChar))
                    {
                    // In Pattern mode letters are uppercased except lowercase 'c' and 'v', which
                    // stay lowercase. An uppercase 'C' or 'V' stays as typed.
                    if (!("cv").Contains(e.KeyChar.ToString()))
                        e.KeyChar = Char.ToUpper(e.KeyChar);
                    }
                else if (!exceptions.Contains(e.KeyChar.ToString()))
                    e.Handled = !Char.IsControl(e.KeyChar);
                }
            else
                {
                // Other types accept letters (uppercased), '?' and control keys only, matching the
                // text clean-up in cboSearchType_SelectedIndexChanged.
                if (Char.IsLetter(e.KeyChar))
                    e.KeyChar = Char.ToUpper(e.KeyChar);
                else if (!(e.KeyChar == '?'))
                    e.Handled = !Char.IsControl(e.KeyChar);
                }
            }
        private void frmLetterCount_KeyPress(Object sender, KeyPressEventArgs e)
            {
            // Escape goes to greatEscape, which decides what to close.
            if (e.KeyChar == (char)Keys.Escape)
                greatEscape();
            }
        private void cboBegin_KeyPress(object sender, KeyPressEventArgs e)
            {
            // Prefix and suffix text is uppercased as typed because btnSearch_Click compares words
            // in upper case.
            if (Char.IsLetter(e.KeyChar))
                e.KeyChar = Char.ToUpper(e.KeyChar);
            }
        private void cboEnd_KeyPress(object sender, KeyPressEventArgs e)
            {
            if (Char.IsLetter(e.KeyChar))
                e.KeyChar = Char.ToUpper(e.KeyChar);
            }
        private void txtFilter_KeyPress(object sender, KeyPressEventArgs e)
            {
            // Same key rules as txtSearch outside Pattern mode: Enter searches, letters are
            // uppercased, '?' and control keys pass.
            if (e.KeyChar == '\r')
                {
                btnSearch_Click(sender, e);
                }
            else if (Char.IsLetter(e.KeyChar))
                e.KeyChar = Char.ToUpper(e.KeyChar);
            else if (!(e.KeyChar == '?'))
                e.Handled = !Char.IsControl(e.KeyChar);
            }
        private void frmBasicSearches_KeyPress(Object sender, KeyPressEventArgs e)
            {
            // The form's KeyPress handler, wired in the designer. Escape is the only key acted on.
            if (e.KeyChar == (char)Keys.Escape)
                greatEscape();
            }
        private void greatEscape()
            {
            // Escape works in stages: it first clears non-empty search text in the focused box,
            // then hides the detail panel, and only then closes the window.
            if (txtSearch.Focused && !txtSearch.Text.Equals(""))
                txtSearch.Text = "";
            else if (pnlDetail.Visible)
                pnlDetail.Visible = false;
            else
                Close();
            }
        #endregion
        #region methods
        protected override void PopulateResources()
            {
            // Called at load and, being an override, by the base form when the interface language
            // changes. It relabels controls and rebuilds the lists while keeping the current
            // selections.
            base.PopulateResources();
            this.Text = rm.GetString("Combination");
            // Index 0 is the heading, with no search title to translate.
            if (cboSearchType.SelectedIndex > 0) translatePrimaryTitle();
            btnSearch.Text = rm.GetString("Search");
            btnClearAll.Text = rm.GetString("ClearAll");
            lblBegin.Text = rm.GetString("Begins");
            lblEnd.Text = rm.GetString("Ends");
            lblMin.Text = rm.GetString("MinLen");
            lblMax.Text = rm.GetString("MaxLen");
            lblLexicon.Text = string.Format("{0}: {1}", rm.GetString("Lexicon"), searchedLexicon);

            // Entry k is the label for a length of k + 1, except entry 0, which is "AllWords".
            string[] letterLabels = { rm.GetString("AllWords"),
                    "2 "+rm.GetString("Letters"),"3 "+rm.GetString("Letters"),
                    "4 "+rm.GetString("Letters"),"5 "+rm.GetString("Letters"),
                    "6 "+rm.GetString("Letters"),"7 "+rm.GetString("Letters"),
                    "8 "+rm.GetString("Letters"),"9 "+rm.GetString("Letters"),
                    "10 "+rm.GetString("Letters"),"11 "+rm.GetString("Letters"),
                    "12 "+rm.GetString("Letters"),"13 "+rm.GetString("Letters"),
                    "14 "+rm.GetString("Letters"),"15 "+rm.GetString("Letters"),
                    "16 "+rm.GetString("Letters"),"17 "+rm.GetString("Letters"),
                    "18 "+rm.GetString("Letters"),"19 "+rm.GetString("Letters"),
                    "20 "+rm.GetString("Letters"),"21 "+rm.GetString("Letters")};

            System.Collections.Generic.List<string> letterList =
                new System.Collections.Generic.List<string>();
            System.Collections.Generic.List<string> maxletterList =
                new System.Collections.Generic.List<string>();
            // cboMin and cboMax both hold exactly Flags.lenLimit entries taken from letterLabels,
            // so index k means a length of k+1 and index 0 is the "AllWords" entry; letterLabels
            // has 21 entries, so lenLimit must not exceed 21 or this loop runs past the array.
            for (int i = 0; i < Flags.lenLimit; i++)
                {
                letterList.Add(letterLabels[i]);
                maxletterList.Add(letterLabels[i]);
                }
            // The first time through the combos have no items, so both start at index 0. Later
            // calls restore the previous selection after the data source is replaced.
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
            cboMin.DataSource = letterList;
            cboMax.DataSource = maxletterList;
            cboMin.SelectedIndex = minindex;
            cboMax.SelectedIndex = maxindex;

            // The combo's entries follow this order, so index 5 is Begins, 6 is Ends, and the
            // "Separator" entries fall to the default branches of the type handler and doSearch.
            string[] searchtypes = {"SearchType", "Pattern", "ByLetterCount",
				"ContainsLetters", "ContainsAll", "Begins",
                "Ends", "Separator", "Anagrams", "SubAnagrams", "SuperAnagrams",
                "Hooks","AnagramHooks", "Extensions", "Subwords", "BlankAnagrams",
                "Transpositions", "Misspells", "Separator", "Conjugate", "Compounds",
                "CompoundAnagram", "Inserts" };
            // Keeps the current search type across a rebuild. The heading, or no selection,
            // restores index 0.
            int searchindex = 0;
            if (cboSearchType.Items.Count > 0)
                if (cboSearchType.SelectedIndex > 0)
                    searchindex = cboSearchType.SelectedIndex;
            // Each entry has a "display" text shown to the user and a "name" key used as
            // SelectedValue. doSearch and the trigger label switch on that name.
            cboSearchType.DataSource = CultureCombo.comboList(searchtypes);
            cboSearchType.DisplayMember = "display";
            cboSearchType.ValueMember = "name";
            cboSearchType.SelectedIndex = searchindex;

            //Populate English controls for invariant CSV file for Load Search
            System.Globalization.CultureInfo englishculture =
                new System.Globalization.CultureInfo("en");
            foreach (string s in searchtypes)
                {
                // Each search type's text in English, in searchtypes order. A saved search stores
                // this text, so a file saved in one language can be loaded in another.
                types.Add(rm.GetString(s, englishculture));
                }
            english = types.ToArray();
            }
        private void AddContextItems()
            {
            // Add fill area to .contextMenuStrip1
            topSeparator = new ToolStripSeparator();
            popLoadSearch = new ToolStripMenuItem();
            popSaveSearch = new ToolStripMenuItem();

            //
            // topSeparator
            //
            this.topSeparator.Name = "Separator";
            this.topSeparator.Size = new System.Drawing.Size(162, 6);
            //
            // popLoadSearch
            //
            this.popLoadSearch.Name = "popLoadSearch";
            this.popLoadSearch.Size = new System.Drawing.Size(165, 22);
            this.popLoadSearch.Text = rm.GetString("LoadSearch");
            this.popLoadSearch.Click += new System.EventHandler(this.popLoadSearch_Click);
            //
            // popSaveSearch
            //
            this.popSaveSearch.Name = "popSaveSearch";
            this.popSaveSearch.Size = new System.Drawing.Size(165, 22);
            this.popSaveSearch.Text = rm.GetString("SaveSearch");
            this.popSaveSearch.Click += new System.EventHandler(this.popSaveSearch_Click);

            //contextMenuStrip1
            //
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] 
               { topSeparator, popLoadSearch, popSaveSearch });
            this.contextMenuStrip1.Size = new System.Drawing.Size(166, 534);
            }
        private void popLoadSearch_Click(object sender, EventArgs e)
            {
            // Utilities.LoadSearch returns null when nothing is loaded, and the form is then left
            // unchanged.
            specs = Utilities.LoadSearch();
            if (specs == null) return;
            // Array.IndexOf looks up the saved English name in english, which follows the same
            // order as the combo list, so the position found is also the combo index; a name it
            // can't find gives -1, which the change handler turns into the heading, and the other
            // fields are not restored.
            cboSearchType.SelectedIndex =
                Array.IndexOf(english, specs.searchtype);
            if (cboSearchType.SelectedIndex > 0)
                {
                txtSearch.Text = specs.letters;
                // Saved lengths are word lengths, so 1 is subtracted to get the combo index; a
                // saved 5 selects index 4.
                cboMin.SelectedIndex = specs.minLen - 1;
                cboMax.SelectedIndex = specs.maxLen - 1;
                cboBegin.Text = specs.prefix;
                cboEnd.Text = specs.suffix;
                }
            // The search runs even when the type was not found, using whatever else is on the
            // form.
            btnSearch_Click(this, EventArgs.Empty);
            }
        private void popSaveSearch_Click(object sender, EventArgs e)
            {
            // The heading (index 0), or no selection, has nothing to save.
            if (cboSearchType.SelectedIndex < 1) return;
            // This local specs is separate from the field that load uses; it only carries values
            // to Utilities.SaveSearch.
            SearchSpecs specs = new SearchSpecs();
            //collect current values of search parameters
            specs.searchtype = english[cboSearchType.SelectedIndex];
            specs.letters = txtSearch.Text;
            // Lengths are saved as word lengths (index + 1) and turned back into indexes on load.
            specs.minLen = cboMin.SelectedIndex + 1;
            specs.maxLen = cboMax.SelectedIndex + 1;
            specs.prefix = cboBegin.Text;
            specs.suffix = cboEnd.Text;

            Utilities.SaveSearch(specs);
            }
        protected override void lblFormTrigger_TextChanged(object sender, EventArgs e)
            {
            base.lblFormTrigger_TextChanged(sender, e);
            // The trigger text is a name key, and selecting that value switches the search type
            // and runs its change handler. "SavedSearch" instead loads the search whose reference
            // is in lblParameters and runs it.
            switch (lblTrigger.Text)
                {
                case "Pattern":
                    cboSearchType.SelectedValue = "Pattern";
                    break;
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
                case "Conjugate":
                    cboSearchType.SelectedValue = "Conjugate";
                    break;
                case "Compounds":
                    cboSearchType.SelectedValue = "Compounds";
                    break;
                case "CompoundAnagram":
                    cboSearchType.SelectedValue = "CompoundAnagram";
                    break;
                case "SavedSearch":
                    OpenSaved();
                    break;
                }
            // Resetting the text lets the same request set again later raise TextChanged again.
            // The nested event this raises matches no case and sets the same text, so it stops
            // there.
            lblTrigger.Text = "Trigger";
            }
        protected override void UpdateDisplay()
            {
            base.UpdateDisplay();
            }
        private void OpenSaved()
            {
            // Like popLoadSearch_Click, but passes the text in lblParameters to
            // Utilities.LoadSearch.
            specs = Utilities.LoadSearch(lblParameters.Text);
            if (specs == null) return;
            // Same lookup as popLoadSearch_Click: the saved English name gives the combo index,
            // and -1 if it is not in english.
            cboSearchType.SelectedIndex =
                Array.IndexOf(english, specs.searchtype);
            if (cboSearchType.SelectedIndex > 0)
                {
                txtSearch.Text = specs.letters;
                cboMin.SelectedIndex = specs.minLen - 1;
                cboMax.SelectedIndex = specs.maxLen - 1;
                cboBegin.Text = specs.prefix;
                cboEnd.Text = specs.suffix;
                }
            btnSearch_Click(this, EventArgs.Empty);
            }
        private void translatePrimaryTitle()
            {
            // Rebuilds the title in the current language from the current text and last
            // minLen/maxLen. Index 0 (heading) and 1 (Pattern) are skipped, as in btnSearch_Click.
            if (cboSearchType.SelectedIndex > 1)
                {
                string searchText = txtSearch.Text;
                switch (cboSearchType.SelectedValue.ToString())
                    {
                    case "ByLetterCount":
                    case "By Letter":
                        primaryTitle = minLen + " " + rm.GetString("Letters");
                        break;
                    case "Compounds":
                        primaryTitle = minLen + " " + rm.GetString("Compounds");
                        break;
                    case "ContainsLetters":
                        primaryTitle = rm.GetString("ContainsLetters") + " " + searchText;
                        break;
                    case "ContainsAll":
                        primaryTitle = rm.GetString("ContainsAll") + " " + searchText;
                        break;
                    case "Begins":
                        primaryTitle = rm.GetString("Begins") + " " + searchText;
                        break;
                    case "Ends":
                        primaryTitle = rm.GetString("Ends") + " " + searchText;
                        break;
                    case "Anagrams":
                        primaryTitle = rm.GetString("Anagrams") + " " + searchText;
                        break;
                    case "SubAnagrams":
                        primaryTitle = rm.GetString("SubAnagrams") + " " + searchText;
                        break;
                    case "SuperAnagrams":
                        primaryTitle = rm.GetString("SuperAnagrams") + " " + searchText;
                        break;
                    case "Hooks":
                        primaryTitle = rm.GetString("Hooks") + " " + searchText;
                        break;
                    case "AnagramHooks":
                        primaryTitle = rm.GetString("AnagramHooks") + " " + searchText;
                        break;
                    case "Extensions":
                        primaryTitle = rm.GetString("Extensions") + " " + searchText;
                        break;
                    case "Subwords":
                        primaryTitle = rm.GetString("Subwords") + " " + searchText;
                        break;
                    case "BlankAnagrams":
                        primaryTitle = rm.GetString("BlankAnagrams") + " " + searchText;
                        break;
                    case "Transpositions":
                        primaryTitle = rm.GetString("Transpositions") + " " + searchText;
                        break;
                    case "Misspells":
                        primaryTitle = rm.GetString("Misspells") + " " + searchText;
                        break;
                    case "Pattern":
                        primaryTitle = rm.GetString("Pattern") + " " + searchText;
                        break;
                    case "Conjugate":
                        primaryTitle = rm.GetString("Conjugate") + " " + searchText;
                        break;
                    }
                this.Text = primaryTitle;
                // Always adds the "(min-max Letters)" suffix, as btnSearch_Click does for these
                // types. Begins/Ends filter parts are not rebuilt.
                this.Text = this.Text + " (" + minLen + "-" + maxLen + " " + rm.GetString("Letters") + ")";
                }
            }
        #endregion

        private void appfrmCombo_HelpRequested(object sender, HelpEventArgs hlpevent)
            {
            // Opens the help page for this window when the user asks for help, e.g. with F1.
            Helpful.ShowHelp("combination.html");
            }
        }
    }
