/*
 * Runs a combined word-search window. The user picks a search type, enters letters, length bounds,
 * an optional prefix or suffix and an optional filter rack, and Search sends these to a lexicon
 * query, then narrows the results and lists them. Load fills the prefix and suffix dropdowns, adds
 * load and save menu items, and builds the localized dropdowns through PopulateResources.
 * btnSearch_Click turns the length boxes into minLen and maxLen, calls doSearch to fill resultSet
 * and primaryTitle, then applies the begin, end, length and rack filters before binding
 * lstResults. Search types are switched on a fixed key held as the dropdown's ValueMember, while
 * saved searches store English type names that are mapped back through the english array.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Resources;
using System.Text;
using System.Windows.Forms;

namespace Hoot
{
    /// <summary>
    /// the primary search window
    /// </summary>
    public partial class frmCombo : frmSearchBase
    {
        /// <summary>
        /// Spec most recently read from a saved search; OpenSaved and popLoadSearch_Click copy its
        /// fields into the controls and then run a search.
        /// </summary>
        SearchSpecs specs;

        /// <summary>
        /// Length bounds in letters, always taken as the combo's SelectedIndex + 1 because row 0 is
        /// the AllWords label (index 4 gives 5 letters). maxLen starts at Flags.lenLimit, which
        /// means no upper cut.
        /// </summary>
        int minLen = 0;
        int maxLen = Flags.lenLimit;

        /// <summary>
        /// Scratch list rebuilt by each begin or end filter pass in btnSearch_Click before it is
        /// sorted back into resultSet.
        /// </summary>
        List<HookSet> letterFilter;

        /// <summary>
        /// Base caption text set by doSearch and translatePrimaryTitle; btnSearch_Click appends the
        /// begin and end filters to it, while the filter and length suffixes are added only to
        /// this.Text.
        /// </summary>
        string primaryTitle = "";
        /// <summary>
        /// Display name of the lexicon as of the last search or load, shown in lblLexicon; it must
        /// be set before PopulateResources runs because that method writes it into the label.
        /// </summary>
        string searchedLexicon;

        /// <summary>
        /// English names of the search types, collected in dropdown order so a dropdown index
        /// converts to a stored type name and back. Each PopulateResources call appends another
        /// full set; Array.IndexOf returns the first match, which lines up with the dropdown
        /// positions.
        /// </summary>
        List<string> types = new List<string>();
        string[] english;

        /// <summary>
        /// Context menu entries built by AddContextItems and added to the inherited
        /// contextMenuStrip1.
        /// </summary>
        private System.Windows.Forms.ToolStripSeparator topSeparator;
        private System.Windows.Forms.ToolStripMenuItem popLoadSearch;
        private System.Windows.Forms.ToolStripMenuItem popSaveSearch;

        public frmCombo()
        {
            InitializeComponent();
        }

        /// <summary>
        /// base.OnLoad raises Load, so this runs before the OnLoad override below hides the control
        /// box. The designer's A–Z items in the begin and end boxes are replaced here by rows from
        /// the prefix and suffix tables.
        /// </summary>
        private void frmCombo_Load(object sender, EventArgs e)
        {
            // Clears any text highlight the search-type box may show when the form opens.
            cboSearchType.SelectionStart = 0;
            cboSearchType.SelectionLength = 0;

            // populate the begin and end boxes
            HootDataSetTableAdapters.tblPrefixesTableAdapter pTA = new HootDataSetTableAdapters.tblPrefixesTableAdapter();
            // Fills the shared LexWords.hootData prefix table; the rows are then copied into
            // cboBegin as plain items.
            pTA.Fill(LexWords.hootData.tblPrefixes);
            cboBegin.Items.Clear();
            // The leading empty item lets the user pick "no prefix"; SelectedIndex -1 leaves the
            // box blank at start, and btnSearch_Click skips prefix filtering when the text is
            // empty.
            cboBegin.Items.Add("");
            foreach (DataRow dr in LexWords.hootData.tblPrefixes.Rows)
            {
                cboBegin.Items.Add(dr["Prefix"]);
            }
            cboBegin.DisplayMember = "Prefix";
            cboBegin.SelectedIndex = -1;

            HootDataSetTableAdapters.tblSuffixesTableAdapter sTA = new HootDataSetTableAdapters.tblSuffixesTableAdapter();
            sTA.Fill(LexWords.hootData.tblSuffixes);
            cboEnd.Items.Clear();
            // Same empty "no suffix" choice as the begin box; an empty cboEnd.Text skips suffix
            // filtering.
            cboEnd.Items.Add("");
            foreach (DataRow dr in LexWords.hootData.tblSuffixes.Rows)
            {
                cboEnd.Items.Add(dr["Suffix"]);
            }
            cboEnd.DisplayMember = "Suffix";
            cboEnd.SelectedIndex = -1;

            // Runs after the ResourceManager rm is usable, since the new menu texts come from
            // rm.GetString.
            AddContextItems();

            // Must come before PopulateResources, which formats searchedLexicon into lblLexicon.
            searchedLexicon = tblLexiconsTableAdapter.LexiconName(Properties.Settings.Default.Lexicon);

            PopulateResources();
            // Applies the user's button colours, including the filter buttons this form adds.
            UpdateDisplay();
        }

        /// <summary>
        /// Calls base.OnLoad first so frmCombo_Load has already filled the controls, then shows the
        /// window without a control box in normal state on top of its siblings.
        /// </summary>
        protected override void OnLoad(System.EventArgs e)
        {
            base.OnLoad(e);
            this.ControlBox = false;
            this.WindowState = FormWindowState.Normal;
            this.BringToFront();
        }

        private void frmCombo_Shown(object sender, EventArgs e)
        {}

        /// <summary>
        /// Prepares the inputs for the newly chosen search type: it re-enables controls that some
        /// types disable, strips the search text for non-Pattern types, then presets the length
        /// boxes so the next search starts from a sensible range.
        /// </summary>
        private void cboSearchType_SelectedIndexChanged(object sender, EventArgs e)
        {
            txtSearch.Enabled = true;
            cboMin.Enabled = true;
            // Compound types disable cboMax and blank its text to " "; on re-enabling, its text is
            // restored from the selected item so the box shows a real length again.
            if (!(cboMax.Enabled))
            {
                cboMax.Enabled = true;
                cboMax.Text = cboMax.Items[cboMax.SelectedIndex].ToString();
            }

            // force input to be pure letters or '?' if the search type isn't Pattern
            if (cboSearchType.SelectedIndex != cboSearchType.FindString(rm.GetString("Pattern")))
            {
                // Keeps only letters and '?', upper-cased: "ab-c?" becomes "ABC?". Pattern
                // searches skip this because they accept extra symbols.
                string filtered = "";
                string input = txtSearch.Text;
                for (int x = 0; x < input.Length; x++)
                {
                    char c = input[x];
                    if (Char.IsLetter(c) || c == '?')
                        filtered += Char.ToUpper(c);
                }
                txtSearch.Text = filtered;
            }

            // the Compounds types don't search letters
            // compound anagram uses the Minimum Length box to pass quantity
            if (cboSearchType.SelectedIndex > -1)
            {
                // Switches on the fixed key, not the display text, so it works in any UI language.
                switch (cboSearchType.SelectedValue.ToString())
                {
                    // No letters are used; cboMax is blanked to " " so btnSearch_Click finds no
                    // number there and copies the min text over, searching a single length. The
                    // min list drops open to prompt for it.
                    case "ByLetterCount":
                        txtSearch.Text = "";
                        txtSearch.Enabled = false;
                        cboMax.Text = " ";
                        cboMin.DroppedDown = true;
                        break;
                    // Like ByLetterCount, but cboMax is also disabled so only the min box carries
                    // the length.
                    case "Compounds":
                        txtSearch.Text = "";
                        txtSearch.Enabled = false;
                        cboMax.Text = " ";
                        cboMax.Enabled = false;
                        cboMin.DroppedDown = true;
                        break;
                    case "CompoundAnagram":
                        // Keeps the search letters, since this type combines them with the
                        // quantity given in the min box.
                        cboMax.Text = " ";
                        cboMax.Enabled = false;
                        cboMin.DroppedDown = true;
                        break;
                    case "Inserts":
                        break;
                    case "ContainsLetters":
                        // do nothing, keep the selected letter count
                        break;
                    // Raises the minimum to the letter count: with "ABC" and min index 1 (2
                    // letters) the index becomes 2, so minLen is 3. A larger minimum, such as
                    // index 3, is left alone.
                    case "ContainsAll":
                        // the search letters don't count as selected length
                        if (cboMin.SelectedIndex < txtSearch.Text.Length) // don't shorten the length
                            cboMin.SelectedIndex = txtSearch.Text.Length - 1;
                        break;
                    case "Begins":
                        // the search letters don't count as selected length
                        if (cboMin.SelectedIndex < cboBegin.Text.Length) // don't shorten the length
                            cboMin.SelectedIndex = cboBegin.Text.Length - 1;
                        break;
                    case "Ends":
                        // the search letters don't count as selected length
                        if (cboMin.SelectedIndex < cboEnd.Text.Length) // don't shorten the length
                            cboMin.SelectedIndex = cboEnd.Text.Length - 1;
                        break;
                    case "Anagrams":
                        // Row 1 is 2 letters and row Flags.lenLimit - 1 is the last row, so
                        // anagrams start with the full length range.
                        cboMin.SelectedIndex = 1;
                        cboMax.SelectedIndex = Flags.lenLimit - 1;
                        break;
                    case "SubAnagrams":
                        // Caps the maximum at the letter count: with "ABCDE" and max index 9 the
                        // index becomes 4 (5 letters) and the minimum resets to 2 letters. A
                        // smaller maximum is kept.
                        if (cboMax.SelectedIndex > txtSearch.Text.Length - 1)
                        {
                            cboMax.SelectedIndex = txtSearch.Text.Length - 1;
                            cboMin.SelectedIndex = 1;
                        }
                        break;
                    case "SuperAnagrams":
                        // With "ABC" and min index 1 the minimum becomes index 2 (3 letters) and
                        // the maximum moves to the last row.
                        if (cboMin.SelectedIndex < txtSearch.Text.Length) // don't shorten the length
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
                        // Index equals the letter count, so the minimum is one letter longer than
                        // the input: "CAT" gives index 3, that is 4 letters.
                        if (cboMin.SelectedIndex < txtSearch.Text.Length) // don't shorten the length
                        {
                            cboMin.SelectedIndex = txtSearch.Text.Length; // the search letters don't count as selected length
                            cboMax.SelectedIndex = Flags.lenLimit - 1;
                        }
                        break;
                    case "Subwords":
                        // With "CAT" and a larger maximum, the maximum becomes index 3 (4 letters)
                        // and the minimum 2 letters.
                        if (cboMax.SelectedIndex > txtSearch.Text.Length)
                        {
                            cboMax.SelectedIndex = txtSearch.Text.Length; // the search letters don't count as selected length
                            cboMin.SelectedIndex = 1;
                        }
                        break;
                    case "BlankAnagrams":
                        // Both bounds become the letter count plus one, matching the '?' that
                        // doSearch appends: "CAT" gives 4 letters on both sides.
                        cboMin.SelectedIndex = txtSearch.Text.Length; // the search letters don't count as selected length -- the blanks aren't processed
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
                    // The header and separator rows ("SearchType", "Separator") end up here and
                    // move the selection back to the first row.
                    default:
                        cboSearchType.SelectedIndex = 0;
                        break;
                }
            }
        }

        /// <summary>
        /// Runs one full search: reads the length bounds, calls doSearch, then applies the prefix,
        /// suffix, length and rack filters and updates the caption and status bar. Enter in the
        /// search or filter box and saved-search replay also come through here.
        /// </summary>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            // Closes any dropdown that cboSearchType_SelectedIndexChanged left open, so it does
            // not cover the results.
            cboMin.DroppedDown = false;
            cboBegin.DroppedDown = false;
            cboEnd.DroppedDown = false;

            int parse;
                                    
            string start = "";
            string end = "";

            // Goes on only when the first two characters of the min box parse as an integer, as
            // the "N Letters" labels do ("5 " trims to 5); otherwise the click does nothing.
            if (cboMin.Text.Length >= 2 && int.TryParse(cboMin.Text.Substring(0,2).Trim(), out parse))
            {
                // A blank (" ") or non-numeric max box, as left by the letter-count and compound
                // types, takes the min text so both bounds match.
                if (cboMax.Text.Length < 2 || !int.TryParse(cboMax.Text.Substring(0, 2).Trim(), out parse))
                    cboMax.Text = cboMin.Text;
                minLen = cboMin.SelectedIndex + 1;
                maxLen = cboMax.SelectedIndex + 1;
                // A maximum below the minimum is raised to it, and the max box is moved to match:
                // min 6, max 4 gives 6–6.
                if (maxLen < minLen)
                {
                    cboMax.SelectedIndex = cboMin.SelectedIndex;
                    maxLen = minLen;
                }
                // maxLen 1 can only come from the AllWords row, so it is read as the full limit.
                if (maxLen == 1) maxLen = Flags.lenLimit; // faster to not filter

                // Refreshing the status strip paints "Searching . . ." before the search blocks
                // the UI thread.
                statusCount.Text = rm.GetString("Searching") + " . . .";
                statusStrip2.Refresh();

                // Each case in doSearch returns early on input that is too short, leaving
                // resultSet as it was.
                doSearch();

                lblLexicon.Text = string.Format("{0}: {1}", rm.GetString("Lexicon"), tblLexiconsTableAdapter.LexiconName(Hoot.Properties.Settings.Default.Lexicon));

                // Rebinding can clear DisplayMember, so it is saved and put back to keep the
                // chosen display column for later results.
                if (resultSet == null || resultSet.Count == 0)
                {
                    string saveDisplayMember = lstResults.DisplayMember;
                    lstResults.DataSource = resultSet;
                    lstResults.DisplayMember = saveDisplayMember;
                    lstResults.Refresh();
                    statusCount.Text = rm.GetString("ListEmpty");
                    this.Text = primaryTitle;
                }
                else
                {
                    // Index 5 is "Begins" in the searchtypes order; that search has already used
                    // the prefix, so it is not filtered again.
                    if (cboBegin.Text != "" && cboSearchType.SelectedIndex != 5) // don't filter on search type begins
                    {
                        start = cboBegin.Text.ToUpper();
                        letterFilter = new List<HookSet>();
                        foreach (HookSet word in resultSet)
                        {
                            if (word.Word.ToString().StartsWith(start))
                                letterFilter.Add(word);
                        }
                        // Filtered words are re-sorted alphabetically by their word text.
                        resultSet = Enumerable.OrderBy(letterFilter, (HookSet Word) => Word.Word.ToString()).ToList();
                        // The filter is recorded in primaryTitle, so it stays in the caption after
                        // later filter changes.
                        primaryTitle += " " + rm.GetString("Begins") + ": " + start;
                    }
                    // Index 6 is "Ends"; suffix searches have already used the suffix.
                    if (cboEnd.Text != "" && cboSearchType.SelectedIndex != 6) // don't filter ends suffix results
                    {
                        end = cboEnd.Text.ToUpper();
                        letterFilter = new List<HookSet>();
                        foreach (HookSet word in resultSet)
                        {
                            if (word.Word.ToString().EndsWith(end))
                                letterFilter.Add(word);
                        }
                        resultSet = Enumerable.OrderBy(letterFilter, (HookSet Word) => Word.Word.ToString()).ToList();
                        primaryTitle += " " + rm.GetString("Ends") + ": " + end;
                    }

                    // The length window runs after the letter filters, on whatever they left.
                    resultSet = Letters.get_MinMax(minLen, maxLen, resultSet);

                    lstResults.DataSource = resultSet;

                    // apply the word filter, if any
                    if (txtFilter.Text != "")
                    {
                        // The rack is the filter letters plus, when the box is checked, the search
                        // letters: filter "ST" with search "AE" filters on "STAE".
                        string rackToFilter = txtFilter.Text;
                        if(chkIncludeSearch.Checked)
                            rackToFilter += txtSearch.Text;
                        // The filtered list goes into bf and is bound in place of resultSet, which
                        // keeps the unfiltered set for btnClearFilter_Click.
                        bf = Anagrams.rackfilter(rackToFilter, resultSet);
                        bf = Enumerable.OrderBy(bf, (HookSet Word) => Word.Word.ToString()).ToList();
                        this.Text = primaryTitle + " " + rm.GetString("Filter") + ": " + txtFilter.Text;
                        lstResults.DataSource = bf;
                    }
                    else
                        this.Text = primaryTitle;

                    // Index 0 is the header and 1 is Pattern; every later type gets a length range
                    // such as "(3-7 Letters)" in the caption.
                    if (cboSearchType.SelectedIndex > 1)
                    {
                        this.Text += " (" + minLen.ToString() + "-" + maxLen.ToString() + " " + rm.GetString("Letters") + ")";
                    }
                    // Selecting row 0 raises lstResults_SelectedIndexChanged, which writes "1 /
                    // N"; the next line then replaces that with the word count.
                    if (lstResults.Items.Count > 0)
                        lstResults.SelectedIndex = 0;
                    statusCount.Text = string.Format("{0} {1}", lstResults.Items.Count.ToString(), rm.GetString("words"));
                }
            }
        }

        /// <summary>
        /// Runs the query for the selected type, setting resultSet and primaryTitle. After a run
        /// that does not return early, it sets the list's display member and re-reads the length
        /// bounds and lexicon name.
        /// </summary>
        private void doSearch() // searchtype
        {
            string srchStr = txtSearch.Text;
            if (cboSearchType.SelectedIndex > -1)
            {
                switch (cboSearchType.SelectedValue.ToString())
                {
                    case "ByLetterCount":
                    case "By Letter":
                        // minLen 1 comes only from the AllWords row; a letter-count search needs a
                        // real length.
                        if (minLen == 1)
                            return;
                        resultSet = Letters.get_MinMax(minLen, maxLen, LexWords.hootData);
                        primaryTitle = minLen.ToString() + " " + rm.GetString("Letters");
                        break;
                    case "Compounds":
                        // Compound searches need at least 4 letters, so smaller minimums do
                        // nothing.
                        if (minLen < 4)
                            return;
                        // Mirrors the min box into the max box; the bounds are re-read from the
                        // boxes after the switch.
                        cboMax.Text = cboMin.Text;
                        resultSet = Extensions.get_Compound(minLen, LexWords.hootData);
                        primaryTitle = minLen.ToString() + " " + rm.GetString("Compounds");
                        break;
                    case "CompoundAnagram":
                        // The minimum must be at least three letters longer than the input: with
                        // "AB" it must be 5 or more.
                        if (minLen < (srchStr.Length + 3))
                            return;
                        cboMax.Text = cboMin.Text;
                        resultSet = Anagrams.get_CompoundAnagram(srchStr, LexWords.hootData, minLen);
                        primaryTitle = minLen.ToString() + " " + rm.GetString("CompoundAnagram");
                        break;
                    case "Inserts":
                        if (srchStr.Length == 0)
                            return;
                        resultSet = Extensions.get_Inserts(srchStr, LexWords.hootData);
                        primaryTitle = rm.GetString("Inserts") + " " + srchStr;
                        break;
                    case "ContainsLetters":
                        if (srchStr.Length == 0)
                            return;
                        resultSet = Letters.get_containsLetters(srchStr, LexWords.hootData, minLen, maxLen);
                        primaryTitle = rm.GetString("ContainsLetters") + " " + srchStr;
                        break;
                    case "ContainsAll":
                        if (srchStr.Length == 0)
                            return;
                        // Uses a superanagram search capped at Flags.lenLimit; btnSearch_Click
                        // applies the user's length window afterwards.
                        resultSet = Anagrams.get_superanagram(srchStr, LexWords.hootData, Flags.lenLimit);
                        primaryTitle = rm.GetString("ContainsAll") + " " + srchStr;
                        break;
                    case "Begins":
                        // A prefix chosen in cboBegin takes priority: it moves into txtSearch and
                        // the box is cleared, so btnSearch_Click does not filter on it again. With
                        // "UN" in the box, the search runs on "UN".
                        if (cboBegin.Text != "")
                        {
                            txtSearch.Text = cboBegin.Text;
                            cboBegin.Text = "";
                        }
                        else if (txtSearch.Text == "")
                            return;
                        srchStr = txtSearch.Text;
                        resultSet = BeginEnd.get_prefixWords(srchStr, LexWords.hootData);
                        primaryTitle = rm.GetString("Begins") + " " + srchStr;
                        break;
                    case "Ends":
                        // Same handover for a suffix from cboEnd.
                        if (cboEnd.Text != "")
                        {
                            txtSearch.Text = cboEnd.Text;
                            cboEnd.Text = "";
                        }
                        else if (txtSearch.Text == "")
                            return;
                        srchStr = txtSearch.Text;
                        resultSet = BeginEnd.get_suffixWords(srchStr, LexWords.hootData);
                        primaryTitle = rm.GetString("Ends") + " " + srchStr;
                        break;
                    case "Anagrams":
                        if (srchStr.Length == 0)
                            return;
                        resultSet = Anagrams.get_anagrams(srchStr, LexWords.hootData);
                        primaryTitle = rm.GetString("Anagrams") + " " + srchStr;
                        break;
                    case "SubAnagrams":
                        if (srchStr.Length == 0)
                            return;
                        resultSet = Anagrams.get_subanagrams(srchStr, LexWords.hootData, minLen);
                        primaryTitle = rm.GetString("SubAnagrams") + " " + srchStr;
                        break;
                    case "SuperAnagrams":
                        if (srchStr.Length == 0)
                            return;
                        // Here maxLen caps the superanagram length, unlike ContainsAll, which uses
                        // the global limit.
                        resultSet = Anagrams.get_superanagram(srchStr, LexWords.hootData, maxLen);
                        primaryTitle = rm.GetString("SuperAnagrams") + " " + srchStr;
                        break;
                    case "Hooks":
                        if (srchStr.Length == 0)
                            return;
                        resultSet = Hooks.get_Hooks(srchStr, LexWords.hootData);
                        primaryTitle = rm.GetString("Hooks") + " " + srchStr;
                        break;
                    case "AnagramHooks":
                        if (srchStr.Length == 0)
                            return;
                        resultSet = Hooks.get_AnagramHooks(srchStr, LexWords.hootData);
                        primaryTitle = rm.GetString("AnagramHooks") + " " + srchStr;
                        break;
                    case "Extensions":
                        if (srchStr.Length == 0)
                            return;
                        resultSet = Extensions.get_Extensions(srchStr, LexWords.hootData);
                        primaryTitle = rm.GetString("Extensions") + " " + srchStr;
                        break;
                    case "Subwords":
                        if (srchStr.Length == 0)
                            return;
                        resultSet = SubWords.get_subWords(srchStr, LexWords.hootData);
                        primaryTitle = rm.GetString("Subwords") + " " + srchStr;
                        break;
                    case "BlankAnagrams":
                        if (srchStr.Length == 0)
                            return;
                        // One blank is added to the letters: "CAT" becomes "CAT?", and the caption
                        // shows it.
                        srchStr = srchStr + "?";
                        resultSet = Anagrams.get_anagrams(srchStr, LexWords.hootData);
                        primaryTitle = rm.GetString("BlankAnagrams") + " " + srchStr;
                        break;
                    case "Transpositions":
                        if (srchStr.Length == 0)
                            return;
                        resultSet = Anagrams.get_transpositions(srchStr, LexWords.hootData);
                        primaryTitle = rm.GetString("Transpositions") + " " + srchStr;
                        break;
                    case "Misspells":
                        if (srchStr.Length == 0)
                            return;
                        resultSet = Anagrams.get_misspells(srchStr, LexWords.hootData);
                        primaryTitle = rm.GetString("Misspells") + " " + srchStr;
                        break;
                    case "Pattern":
                        if (srchStr.Length == 0)
                            return;

                        // Any maximum under 2 is replaced by the full limit before pattern
                        // matching.
                        if (maxLen < 2)
                            maxLen = Flags.lenLimit;
                        resultSet = Pattern.get_pattern(srchStr, maxLen, LexWords.hootData);
                        primaryTitle = rm.GetString("Pattern") + " " + srchStr;
                        break;
                    case "Conjugate":
                        // A verb needs at least its two-letter ending.
                        if (srchStr.Length < 2)
                            return;
                        resultSet = French.verbConjugation(srchStr, LexWords.hootData);
                        primaryTitle = rm.GetString("Conjugate") + " " + srchStr;
                        break;
                    default:
                        // Unknown keys give a null result, which btnSearch_Click shows as an empty
                        // list.
                        resultSet = null;
                        break;
                }
                // handle the compound display choice
                if (cboSearchType.SelectedValue.ToString().StartsWith("Compound") |
                    cboSearchType.SelectedValue.ToString().Equals("Inserts"))
                    lstResults.DisplayMember = "Special"; 
                else
                    if (lstResults.DisplayMember == "Special")
                        lstResults.DisplayMember = "Hooks";

                // update the globals
                minLen = cboMin.SelectedIndex + 1;
                // Re-reads the bounds from the boxes after the switch, so box changes made by the
                // cases above count in the length window btnSearch_Click applies next.
                maxLen = cboMax.SelectedIndex + 1;
                searchedLexicon = tblLexiconsTableAdapter.LexiconName(Hoot.Properties.Settings.Default.Lexicon);
                lblLexicon.Text = string.Format("{0}: {1}", rm.GetString("Lexicon"), searchedLexicon);
            }
        }

        private void btnClearSearch_Click(object sender, EventArgs e)
        {
            txtSearch.Text = "";
        }

        /// <summary>
        /// The AllWords row is not a valid minimum: it moves to 2 letters and, if the maximum was a
        /// set length, widens the maximum to the last row. Setting index 1 raises this event again,
        /// which then does nothing.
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
        /// Choosing AllWords as the maximum means the full range, from 2 letters to the last row.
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
        /// Drops the filter and shows the unfiltered resultSet again, re-sorted with the current
        /// sort type and direction.
        /// </summary>
        private void btnClearFilter_Click(object sender, EventArgs e)
        {
            txtFilter.Text = "";
            resultSet = SortList.reSort(resultSet, ref sorttype, ref sortdirection);
            lstResults.DataSource = resultSet;
            bf.Clear();
            this.Text = primaryTitle;
        }

        /// <summary>
        /// Filters the current results without a new search, using the same rack rule as
        /// btnSearch_Click; unlike that path, bf keeps the user's current sort rather than
        /// alphabetical order.
        /// </summary>
        private void btnFilter_Click(object sender, EventArgs e)
        {
            if (resultSet == null)
                return;
            if (txtFilter.Text.Length == 0)
                return;
            string rackToFilter = txtFilter.Text;
            if (chkIncludeSearch.Checked)
                rackToFilter += txtSearch.Text;
            bf = Anagrams.rackfilter(rackToFilter, resultSet);
            bf = SortList.reSort(bf, ref sorttype, ref sortdirection);
            this.Text = primaryTitle + " " + rm.GetString("Filter") + ": " + txtFilter.Text;
            if (cboSearchType.SelectedIndex > 1)
            {
                this.Text += " (" + minLen.ToString() + "-" + maxLen.ToString() + " " + rm.GetString("Letters") + ")";
            }
            lstResults.DataSource = bf;
        }

        private void btnClearAll_Click(object sender, EventArgs e)
        {
            // Selecting row 0 raises cboSearchType_SelectedIndexChanged before the other boxes are
            // reset here.
            cboSearchType.SelectedIndex = 0;
            txtSearch.Text = "";
            cboMin.SelectedIndex = 1;
            cboMax.SelectedIndex = Flags.lenLimit - 1;
            cboBegin.Text = "";
            cboEnd.Text = "";
            txtFilter.Text = "";

            // Keeps DisplayMember across the null rebind so the next results show the same column.
            string saveDisplayMember = lstResults.DisplayMember;
            resultSet = null;
            lstResults.DataSource = resultSet;
            lstResults.DisplayMember = saveDisplayMember;

            this.Text = rm.GetString("Combination");
            primaryTitle = "";

            statusCount.Text = rm.GetString("Waiting") + " . . .";

            // Sort state returns to its initial values so the next search is not re-sorted by an
            // earlier choice.
            sorttype = 0;
            sortdirection = 0;
        }

        private void btnNewWindow_Click(object sender, EventArgs e)
        {
            // Opens another independent search window through the inherited OpenSibling.
            OpenSibling(new frmCombo());
        }

        private void lstResults_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Position is 1-based and 0 means no selection, as after rebinding to an empty list.
            int position = lstResults.SelectedIndex + 1;
            if (position > 0)
            {
                pnlDetail.Visible = false;

                int searchCount = lstResults.Items.Count;
                statusCount.Text = string.Format("{0} / {1}", position, searchCount);
                HookSet currWord = (HookSet)lstResults.SelectedItem;
                // The word's letters give the statistics text shown in the status bar, and the
                // detail panel is hidden until asked for again.
                string currLetters = string.Copy(currWord.Word.ToString());
                string stats = StringUtils.statString(currLetters);
                statusWordStats.Text = stats;
            }
        }

        /// <summary>
        /// Enter runs the search. In Pattern mode letters are upper-cased except lowercase 'c' and
        /// 'v', the characters in DontConvert pass unchanged, and other non-control keys are
        /// blocked. In other modes only letters, '?' and control keys such as Backspace get
        /// through.
        /// </summary>
        private void txtSearch_KeyPress(object sender, KeyPressEventArgs e)
        {
            string DontConvert = "1234580*?.,^+[](|){}\\~";
            // force upper-case letters or '?', if search type isn't Pattern
            if (e.KeyChar == '\r')
            {
                btnSearch_Click(sender, e);

            }
            else if (cboSearchType.SelectedIndex == cboSearchType.FindString(rm.GetString("Pattern")))
            {
                if (Char.IsLetter(e.KeyChar))
                {
                    if (!("cv").Contains(e.KeyChar.ToString()))
                        e.KeyChar = Char.ToUpper(e.KeyChar);
                }
                else if (!DontConvert.Contains(e.KeyChar.ToString()))
                    e.Handled = !char.IsControl(e.KeyChar);
            }
            else
            {
                if (Char.IsLetter(e.KeyChar))
                    e.KeyChar = Char.ToUpper(e.KeyChar);
                else if (e.KeyChar != '?')
                    e.Handled = !char.IsControl(e.KeyChar); // not a letter or ?
            }
        }

        private void frmLetterCount_KeyPress(object sender, KeyPressEventArgs e)
        {
            // global form keystroke processing
            if (e.KeyChar == (char)Keys.Escape)
                greatEscape();
        }

        private void cboBegin_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (Char.IsLetter(e.KeyChar)) // letters are always capitalized
                e.KeyChar = Char.ToUpper(e.KeyChar);
        }

        private void cboEnd_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (Char.IsLetter(e.KeyChar)) // letters are always capitalized
                e.KeyChar = Char.ToUpper(e.KeyChar);
        }

        private void txtFilter_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                // Enter in the filter box runs the whole search, which applies the filter at the
                // end.
                btnSearch_Click(sender, e);
            }
            else if (Char.IsLetter(e.KeyChar))
                e.KeyChar = Char.ToUpper(e.KeyChar);
            else if (e.KeyChar != '?')
                e.Handled = !char.IsControl(e.KeyChar);
        }
        
        /// <summary>
        /// Form-level key handler wired in the designer; Escape goes to greatEscape.
        /// </summary>
        private void frmBasicSearches_KeyPress(object sender, KeyPressEventArgs e)
        {
            // global form keystroke processing
            if (e.KeyChar == (char)Keys.Escape)
                greatEscape();
        }
        
        /// <summary>
        /// Escape works in stages: it first clears a focused, non-empty search box, then hides the
        /// detail panel, and only then closes the window.
        /// </summary>
        private void greatEscape()
        {
            if (txtSearch.Focused && txtSearch.Text != "")
                txtSearch.Text = "";
            else if (pnlDetail.Visible == true)
                pnlDetail.Visible = false;
            else
                this.Close();
        }

        /// <summary>
        /// Re-applies the current UI language to the captions and rebuilds the length and
        /// search-type dropdowns, keeping their selected indexes across the rebinding.
        /// </summary>
        protected override void PopulateResources()
        {
            base.PopulateResources();

            this.Text = rm.GetString("Combination");
            // The caption is rebuilt only when a search type past the header row is chosen.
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
            chkIncludeSearch.Text = rm.GetString("IncludeSearchTerm");
            lblLexicon.Text = string.Format("{0}: {1}", rm.GetString("Lexicon"), searchedLexicon);

            // Row i means i+1 letters and row 0 is AllWords, matching the SelectedIndex + 1
            // conversion used throughout the form.
            string[] letterLabels = new string[] {
                rm.GetString("AllWords"),
                "2 " + rm.GetString("Letters"),
                "3 " + rm.GetString("Letters"),
                "4 " + rm.GetString("Letters"),
                "5 " + rm.GetString("Letters"),
                "6 " + rm.GetString("Letters"),
                "7 " + rm.GetString("Letters"),
                "8 " + rm.GetString("Letters"),
                "9 " + rm.GetString("Letters"),
                "10 " + rm.GetString("Letters"),
                "11 " + rm.GetString("Letters"),
                "12 " + rm.GetString("Letters"),
                "13 " + rm.GetString("Letters"),
                "14 " + rm.GetString("Letters"),
                "15 " + rm.GetString("Letters"),
                "16 " + rm.GetString("Letters"),
                "17 " + rm.GetString("Letters"),
                "18 " + rm.GetString("Letters"),
                "19 " + rm.GetString("Letters"),
                "20 " + rm.GetString("Letters"),
                "21 " + rm.GetString("Letters")
                    };

            List<string> minlist = new List<string>();
            List<string> maxlist = new List<string>();

            // Only the first Flags.lenLimit labels are used. letterLabels has 21 entries, so the limit
            // may not exceed 21.
            for (int x = 0; x < Flags.lenLimit; x++)
            {
                minlist.Add(letterLabels[x]);
                maxlist.Add(letterLabels[x]);
            }

            // Selections are read before the DataSource is replaced and restored afterwards; on
            // the first call the boxes are empty, so both start at row 0.
            int minLensel = 0;
            int maxLensel = 0;
            if (cboMin.Items.Count > 0)
            {
                minLensel = cboMin.SelectedIndex;
            }
            if (cboMax.Items.Count > 0)
            {
                maxLensel = cboMax.SelectedIndex;
            }
            cboMin.DataSource = minlist;
            cboMax.DataSource = maxlist;

            cboMin.SelectedIndex = minLensel;
            cboMax.SelectedIndex = maxLensel;
            
            // build the searchtype dropdown
            // since the display value depends on the UI language, we need a
            // static value that will be used for our switch
            // the dropdown's SelectedValue will be the staic value
            string[] searchtypes = new string[] {
                "SearchType",
                "Pattern",
                "ByLetterCount",
                "ContainsLetters",
                "ContainsAll",
                "Begins",
                "Ends",
                "Separator",
                "Anagrams",
                "SubAnagrams",
                "SuperAnagrams",
                "Hooks",
                "AnagramHooks",
                "Extensions",
                "Subwords",
                "BlankAnagrams",
                "Transpositions",
                "Misspells",
                "Separator",
                "Conjugate",
                "Compounds",
                "CompoundAnagram",
                "Inserts"
            };

            // Keeps the chosen search type across rebinding; the header row or no selection comes
            // back as row 0.
            int searchindex = 0;
            if (cboSearchType.Items.Count > 0)
                if (cboSearchType.SelectedIndex > 0)
                    searchindex = cboSearchType.SelectedIndex;

            // Items are bound with DisplayMember "display" and ValueMember "name", so
            // SelectedValue gives the fixed key used in every switch.
            cboSearchType.DataSource = CultureCombo.comboList(searchtypes);
            cboSearchType.DisplayMember = "display";
            cboSearchType.ValueMember = "name";
            cboSearchType.SelectedIndex = searchindex;

            // build the english list for switch or-ing
            CultureInfo cinfo = new CultureInfo("en");
            foreach (string s in searchtypes)
            {
                types.Add(rm.GetString(s, cinfo));
            }
            english = types.ToArray();
        }
        
        /// <summary>
        /// Appends a separator and the Load and Save Search items to the inherited context menu,
        /// with localized text and click handlers.
        /// </summary>
        private void AddContextItems()
        {
            this.topSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.popLoadSearch = new System.Windows.Forms.ToolStripMenuItem();
            this.popSaveSearch = new System.Windows.Forms.ToolStripMenuItem();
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
            // 
            // context menu
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.topSeparator,
            this.popLoadSearch,
            this.popSaveSearch});
            this.contextMenuStrip1.Size = new System.Drawing.Size(166, 534);
        }

        /// <summary>
        /// Replays a saved search named by lblParameters.Text, which must be set before the
        /// "SavedSearch" trigger arrives.
        /// </summary>
        private void OpenSaved()
        {
            specs = Utilities.LoadSearch(lblParameters.Text);
            if (specs == null)
                return;

            // An unknown type name gives -1, which leaves no type selected and skips the rest. A
            // match raises cboSearchType_SelectedIndexChanged, whose length presets are then
            // replaced by the saved values.
            cboSearchType.SelectedIndex = Array.IndexOf(english, specs.searchtype);
            if (cboSearchType.SelectedIndex != -1)
            {
                txtSearch.Text = specs.letters;
                // Saved lengths are letter counts, so they become indexes by subtracting 1.
                cboMin.SelectedIndex = specs.minLen - 1;
                // A saved maximum beyond the list is clamped to the last row: maxLen 20 with 15
                // rows gives index 14.
                if (cboMax.Items.Count > specs.maxLen - 1)
                    cboMax.SelectedIndex = specs.maxLen - 1;
                else
                    cboMax.SelectedIndex = cboMax.Items.Count - 1;
                cboBegin.Text = specs.prefix;
                cboEnd.Text =specs.suffix;
                txtFilter.Text = specs.filter;

                // Repaints the restored controls before the search starts.
                this.Refresh();
                btnSearch_Click(this, EventArgs.Empty);
            }
        }
        
        private void popLoadSearch_Click(object sender, EventArgs e)
        {
            // Clears any earlier filtered list before the new search is loaded.
            if (bf != null)
                bf.Clear();
            // Same replay as OpenSaved, except that Utilities.LoadSearch chooses the source with
            // no name given.
            specs = Utilities.LoadSearch();
            if (specs == null)
                return;

            cboSearchType.SelectedIndex = Array.IndexOf(english, specs.searchtype);
            if (cboSearchType.SelectedIndex != -1)
            {
                txtSearch.Text = specs.letters;
                cboMin.SelectedIndex = specs.minLen - 1;
                if (cboMax.Items.Count > specs.maxLen - 1)
                    cboMax.SelectedIndex = specs.maxLen - 1;
                else
                    cboMax.SelectedIndex = cboMax.Items.Count - 1;
                cboBegin.Text = specs.prefix;
                cboEnd.Text = specs.suffix;
                txtFilter.Text = specs.filter;

                this.Refresh();
                btnSearch_Click(this, EventArgs.Empty);
            }
        }

        private void popSaveSearch_Click(object sender, EventArgs e)
        {
            // Nothing is saved when the header row or no type is selected.
            if (cboSearchType.SelectedIndex < 1)
                return;
            SearchSpecs specs = new SearchSpecs();
            // The dropdown index picks the English type name, so the spec loads the same way under
            // any UI language.
            specs.searchtype = english[cboSearchType.SelectedIndex];
            specs.letters = txtSearch.Text;
            // Lengths are stored as letter counts (index + 1), the inverse of the conversion on
            // load.
            specs.minLen = cboMin.SelectedIndex + 1;
            specs.maxLen = cboMax.SelectedIndex + 1;
            specs.prefix = cboBegin.Text;
            specs.suffix = cboEnd.Text;
            specs.filter = txtFilter.Text;

            Utilities.SaveSearch(specs);
        }

        /// <summary>
        /// Other code writes a key into lblTrigger to drive this window; the key selects the
        /// matching search type, or "SavedSearch" replays a saved one. Putting the text back to
        /// "Trigger" raises this handler again, which then falls to the default case.
        /// </summary>
        protected override void lblFormTrigger_TextChanged(object sender, EventArgs e)
        {
            base.lblFormTrigger_TextChanged(sender, e);

            switch (lblTrigger.Text)
            {
                case "Pattern":
                    // Assigning SelectedValue selects the row whose fixed key matches and raises
                    // cboSearchType_SelectedIndexChanged.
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
                default:
                    // do nothing
                    break;
            }
            lblTrigger.Text = "Trigger";
        }
        
        /// <summary>
        /// Gives the filter buttons, which this form adds, the same user colours that the base form
        /// applies to its own controls.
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
        /// Rebuilds the caption in the current language from the search box and the stored bounds,
        /// using the same wording as doSearch. CompoundAnagram and Inserts have no case here and
        /// keep their existing primaryTitle.
        /// </summary>
        private void translatePrimaryTitle()
        {
            // The header and Pattern rows (index 0 and 1) leave the caption as PopulateResources
            // set it.
            if (cboSearchType.SelectedIndex <= 1)
                return;

            string srchStr = txtSearch.Text;
            switch (cboSearchType.SelectedValue.ToString())
            {
                case "ByLetterCount":
                    primaryTitle = minLen.ToString() + " " + rm.GetString("Letters");
                    break;
                case "Compounds":
                    primaryTitle = minLen.ToString() + " " + rm.GetString("Compounds");
                    break;
                case "ContainsLetters":
                    primaryTitle = rm.GetString("ContainsLetters") + " " + srchStr;
                    break;
                case "ContainsAll":
                    primaryTitle = rm.GetString("ContainsAll") + " " + srchStr;
                    break;
                case "Begins":
                    primaryTitle = rm.GetString("Begins") + " " + srchStr;
                    break;
                case "Ends":
                    primaryTitle = rm.GetString("Ends") + " " + srchStr;
                    break;
                case "Anagrams":
                    primaryTitle = rm.GetString("Anagrams") + " " + srchStr;
                    break;
                case "SubAnagrams":
                    primaryTitle = rm.GetString("SubAnagrams") + " " + srchStr;
                    break;
                case "SuperAnagrams":
                    primaryTitle = rm.GetString("SuperAnagrams") + " " + srchStr;
                    break;
                case "Hooks":
                    primaryTitle = rm.GetString("Hooks") + " " + srchStr;
                    break;
                case "AnagramHooks":
                    primaryTitle = rm.GetString("AnagramHooks") + " " + srchStr;
                    break;
                case "Extensions":
                    primaryTitle = rm.GetString("Extensions") + " " + srchStr;
                    break;
                case "Subwords":
                    primaryTitle = rm.GetString("Subwords") + " " + srchStr;
                    break;
                case "BlankAnagrams":
                    primaryTitle = rm.GetString("BlankAnagrams") + " " + srchStr;
                    break;
                case "Transpositions":
                    primaryTitle = rm.GetString("Transpositions") + " " + srchStr;
                    break;
                case "Misspells":
                    primaryTitle = rm.GetString("Misspells") + " " + srchStr;
                    break;
                case "Pattern":
                    primaryTitle = rm.GetString("Pattern") + " " + srchStr;
                    break;
                case "Conjugate":
                    primaryTitle = rm.GetString("Conjugate") + " " + srchStr;
                    break;
            }
            this.Text = primaryTitle;
            if (txtFilter.Text != "")
                this.Text = primaryTitle + " " + rm.GetString("Filter") + ": " + txtFilter.Text;
            // Unlike btnSearch_Click, the length range is always appended here, since index 0 and
            // 1 have already returned.
            this.Text += " (" + minLen.ToString() + "-" + maxLen.ToString() + " " + rm.GetString("Letters") + ")";
        }
        /// <summary>
        /// F1 or the help button opens the combination help page.
        /// </summary>
        private void frmCombo_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Helpful.ShowHelp("combination.html");
        }
    }
}
