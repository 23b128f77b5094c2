/*
 * Shows ready-made word lists drawn from LexWords.hootData, picked in two steps: the group combo
 * chooses which array of search names fills the search combo, and the Search button maps the
 * chosen name to a query and then trims the result to the lengths set in the min and max combos.
 * The result list, status strip, resource manager rm and resultSet come from frmSearchBase.
 * PopulateResources rebuilds every combo from localized strings while keeping the current choices
 * in grp and srch. UpdateCounts binds resultSet to the list and shows its count and the lexicon
 * name.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.Resources;

namespace Hoot
  {
  public partial class frmPredefine : frmSearchBase
    {
    string searchedLexicon;
    List<CultureCombo> searchOptions;
    /// <summary>
    /// Word length bounds for the last search; btnSearch_Click sets both from the min and max
    /// combos.
    /// </summary>
    int minLen = 0;
    int maxLen = Flags.lenLimit;
    /// <summary>
    /// Selected indexes of the group and search combos, kept so PopulateResources can restore them
    /// after it rebinds the combos.
    /// </summary>
    int grp = 0;
    int srch = 0;
    /// <summary>
    /// Each array lists the search names for one group. Every name is a case in btnSearch_Click and
    /// is also passed to rm.GetString by UpdateStatus. Index 0, "Select", has no case in that
    /// switch.
    /// </summary>
    string[] beginners = { "Select", "TwoLetter", "QZThrees", "QNotU",
        "QZFours", "ThreeLetter", "Vowels", "Consonants", "FourLetter"};

    string[] special = { "Select", "Vowels", "DoubleI", "DoubleU", "NoVowels",
        "Consonants", "QNotU", "Palins", "Semordnilaps", "NoHooks"};

    string[] highplays = { "Select", "HighFives", "HighFours", "JQXZFours", "JQXZFives",
        "HighEndFours", "HighEndFives", "HighEndSixes" };

    string[] french = { "Select", "TwoLetter", "ThreeLetter", "QNotU",  "Vowels", "Consonants" 
                       ,"JKQWXYZFours", "JKQWXYZFives" };
    public frmPredefine()
      {
      InitializeComponent();
      }

    private void frmPredefine_Load(object sender, EventArgs e)
      {
      // PopulateResources shows searchedLexicon in lblLexicon, so the name is read before it runs.
      searchedLexicon = tblLexiconsTableAdapter.LexiconName(Properties.Settings.Default.Lexicon);
      PopulateResources();
      UpdateCounts();

      grp = cboGroup.SelectedIndex;
      srch = cboSearch.SelectedIndex;

      }

    private void frmPredefine_Shown(object sender, EventArgs e)
      {
      cboSearch.DroppedDown = false;
      cboGroup.DroppedDown = false;
      }

    private void cboGroup_SelectedIndexChanged(object sender, EventArgs e)
      {
      // A group value with no case leaves searchOptions as it was, so the search combo is rebound
      // to the previous list.
      switch (cboGroup.SelectedValue.ToString())
        {
        case "Beginners":
          searchOptions = CultureCombo.comboList(beginners);
          break;
        case "Special":
          searchOptions = CultureCombo.comboList(special);
          break;
        case "HighPlays":
          searchOptions = CultureCombo.comboList(highplays);
          break;
        case "French":
          searchOptions = CultureCombo.comboList(french);
          break;

        }

      cboSearch.ValueMember = "name";
      cboSearch.DisplayMember = "display";
      cboSearch.DataSource = searchOptions;
      cboSearch.DroppedDown = false;
      // Index 0 is not stored here, because rebinding the groups in PopulateResources passes
      // through it; PopulateResources reads the group shown before it rebinds.
      if (cboGroup.SelectedIndex > 0) grp = cboGroup.SelectedIndex;
      }

    private void cboSearch_SelectedIndexChanged(object sender, EventArgs e)
      {
      }

    private void UpdateStatus(string text)
      {
      // Refresh repaints the status strip at once, so "Searching . . ." is visible while the query
      // below runs on the UI thread.
      statusCount.Text = rm.GetString("Searching") + " . . .";
      statusStrip2.Refresh();
      // The search name is also a resource key, so the title and window caption show its localized
      // text.
      lblTitle.Text = rm.GetString(text);
      this.Text = lblTitle.Text;
      }

    void UpdateCounts()
      {
      // Rebinding the list also sets the count shown next to it.
      lstResults.DataSource = resultSet;
      statusCount.Text = lstResults.Items.Count.ToString() + " " +
        rm.GetString("words");
      searchedLexicon = tblLexiconsTableAdapter.LexiconName(Properties.Settings.Default.Lexicon);

      lblLexicon.Text = rm.GetString("Lexicon") + ": " + searchedLexicon;
      }

    protected override void PopulateResources()
      {
      base.PopulateResources();
      Text =  rm.GetString("PredefinedLists");
      lblTitle.Text =  rm.GetString("Title");
      lblLexicon.Text = rm.GetString("Lexicon") + ": " + searchedLexicon;

      // Entry 0 is the all-words choice and entry i is the label for i+1 letters, so a combo index
      // maps to a length by adding one.
      string[] letters = { rm.GetString("AllWords"), "2 " + rm.GetString("Letters"), 
          "3 " + rm.GetString("Letters"), "4 " + rm.GetString("Letters"), "5 " + rm.GetString("Letters"), 
          "6 " + rm.GetString("Letters"), "7 " + rm.GetString("Letters"), "8 " + rm.GetString("Letters"),
          "9 " + rm.GetString("Letters"), "10 " + rm.GetString("Letters"), "11 " + rm.GetString("Letters"), 
          "12 " + rm.GetString("Letters"), "13 " + rm.GetString("Letters"), "14 " + rm.GetString("Letters"), 
          "15 " + rm.GetString("Letters"), "16 " + rm.GetString("Letters"), "17 " + rm.GetString("Letters"),
          "18 " + rm.GetString("Letters"), "19 " + rm.GetString("Letters"), "20 " + rm.GetString("Letters"),
          "21 " + rm.GetString("Letters")};

      List<string> minlist = new List<string>();
      List<string> maxlist = new List<string>();
      // Only the first Flags.lenLimit labels are used; the array has 21 entries, so lenLimit must
      // not exceed 21.
      for (int i = 0; i < Flags.lenLimit; i++)
        {
        minlist.Add(letters[i]);
        maxlist.Add(letters[i]);
        }
     
      int minSel = 0;
      int maxSel = 0;
      // Selections are read only when the combos already hold items, so the first call after
      // InitializeComponent keeps index 0.
      if (cboMin.Items.Count > 0)
        {
        minSel = cboMin.SelectedIndex;
        }
      if (cboMax.Items.Count > 0)
        {
        maxSel = cboMax.SelectedIndex;
        }
      cboMin.DataSource = minlist;
      cboMax.DataSource = maxlist;
      cboMin.SelectedIndex = minSel;
      if (cboMax.SelectedIndex > 0) cboMax.SelectedIndex = maxSel;

      string[] groups = { "Beginners",
            "Special", "HighPlays", "French" };

      List<CultureCombo> combolist = new List<CultureCombo>();
      foreach (string group in groups)
        combolist.Add(new CultureCombo() { name = group, display = rm.GetString(group) });

      // The group index is saved before DataSource is set, because rebinding raises
      // SelectedIndexChanged on the combo.
      if (cboGroup.Items.Count > 0) grp = cboGroup.SelectedIndex;
      cboGroup.ValueMember = "name";
      cboGroup.DisplayMember = "display";
      cboGroup.DataSource = combolist;
      cboGroup.SelectedIndex = grp;
      // Restoring the group index first refills cboSearch through its handler, so the saved search
      // index applies to that group's list.
      cboSearch.SelectedIndex = srch;

      }

    protected override void UpdateDisplay()
      {
      base.UpdateDisplay();
      }
    private void frmPredefine_HelpRequested(object sender, HelpEventArgs hlpevent)
      {
      Helpful.ShowHelp("predefined.html");
      }


    private void cboMin_SelectedIndexChanged(object sender, EventArgs e)
      {
      // The minimum cannot be all words, so it moves to index 1, which is 2 letters. Setting the
      // index raises this handler again, but with index 1 the branch is skipped.
      if (cboMin.SelectedIndex == 0)// Its the All Words selection;
        {
        cboMin.SelectedIndex = 1;
        if (cboMax.SelectedIndex > 0)
          cboMax.SelectedIndex = Flags.lenLimit - 1;
        }
      }

    private void cboMax_SelectedIndexChanged(object sender, EventArgs e)
      {
      // Picking all words for the maximum resets the range to the full span: minimum 2 letters,
      // maximum lenLimit letters.
      if (cboMax.SelectedIndex == 0)// Its the All Words selection;
        {
        cboMin.SelectedIndex = 1;
        cboMax.SelectedIndex = Flags.lenLimit - 1;
        }

      }


    private void btnSearch_Click(object sender, EventArgs e)
      {
      cboMin.DroppedDown = false;
      // With no search chosen the click does nothing, unless an earlier result exists; that result
      // is then filtered again by the current bounds, since no case below matches "Select".
      if (resultSet == null && cboSearch.SelectedIndex < 1) return;
      UpdateStatus(cboSearch.SelectedValue.ToString());
      switch (cboSearch.SelectedValue.ToString())
        {
        case "TwoLetter":
          resultSet = Letters.get_ByLetterCount(2, LexWords.hootData);
          break;
        case "QZThrees":
          resultSet = Letters.get_containsLetters("QZJXCV",LexWords.hootData,3,3);
          break;
        case "QNotU":
          resultSet = SpecialLists.get_QNotU(LexWords.hootData);
          break;
        case "QZFours":
          resultSet = Letters.get_containsLetters("QZJX", LexWords.hootData, 4,4);
          break;
        case "ThreeLetter":
          resultSet = Letters.get_ByLetterCount(3, LexWords.hootData);
          break;
        case "Vowels":
          resultSet = SpecialLists.get_VowelHeavy(LexWords.hootData);
          break;
        case "Consonants":
          resultSet = SpecialLists.get_ConsonantDumps(LexWords.hootData);
          break;
        case "FourLetter":
          resultSet = Letters.get_ByLetterCount(4, LexWords.hootData);
          break;
        case "DoubleI":
          resultSet = Pattern.get_pattern("*I*I*",Flags.lenLimit,LexWords.hootData);
          break;
        case "DoubleU":
          resultSet = Pattern.get_pattern("*U*U*",Flags.lenLimit, LexWords.hootData);
          break;
        case "NoVowels":
          resultSet = SpecialLists.get_NoVowel(LexWords.hootData);
          break;
        case "Palins":
          resultSet = SpecialLists.get_palins(LexWords.hootData);
          break;
        case "Semordnilaps":
          resultSet = SpecialLists.get_semos(LexWords.hootData);
          break;
        case "NoHooks":
          // The hook search needs the lexicon's hook index; without it the click stops after the
          // message and resultSet and the list stay as they were.
          if (tblLexiconsTableAdapter.CurrentIndexState(Properties.Settings.Default.Lexicon) == false)
            {
            string check = String.Format("Lexicon {0} has NOT been indexed for hooks.", tblLexiconsTableAdapter.LexiconName(Properties.Settings.Default.Lexicon));
            MessageBox.Show(check);
            return;
            }
          resultSet = Hooks.noHooks(LexWords.hootData);
          break;
        case "HighFours" :
          resultSet = SpecialLists.get_HighPlays("FHKVWY", "", 4, LexWords.hootData);
          break;
        case "HighFives":
          resultSet = SpecialLists.get_HighPlays("FHKVWY", "", 5, LexWords.hootData);
          break;
        case "JQXZFours":
          resultSet = SpecialLists.get_HighPlays("JQXZ", "", 4, LexWords.hootData);
          break;
        case "JQXZFives":
          resultSet = SpecialLists.get_HighPlays("JQXZ", "", 5, LexWords.hootData);
          break;
        case "HighEndFours" :
          resultSet = SpecialLists.get_HighEnds("FHKVWYJQXZ", "", 4, LexWords.hootData);
          break;
           case "HighEndFives" :
          resultSet = SpecialLists.get_HighEnds("FHKVWYJQXZ", "", 5, LexWords.hootData);
          break;
        case "HighEndSixes" :
          resultSet = SpecialLists.get_HighEnds("FHKVWYJQXZ", "",6, LexWords.hootData);
          break;
        case "JKQWXYZFours":
          resultSet = SpecialLists.get_HighPlays("JKQWXYZ", "", 4, LexWords.hootData);
          break;
        case "JKQWXYZFives":
          resultSet = SpecialLists.get_HighPlays("JKQWXYZ", "", 5, LexWords.hootData);
          break;

        }

      // minLen is updated only when a search is chosen. For example, cboMin index 1, the 2-letter
      // entry, gives minLen 2.
      if (cboSearch.SelectedIndex > 0) minLen = cboMin.SelectedIndex + 1;

      maxLen = cboMax.SelectedIndex + 1;
      // The all-words entry at index 0 gives 1, which stands for no upper bound and becomes
      // lenLimit; for example, index 4, the 5-letter entry, gives maxLen 5.
      if (maxLen == 1) maxLen = Flags.lenLimit;
        
      // The list returned from Letters.get_MinMax for these bounds replaces resultSet, and
      // UpdateCounts then shows it.
      resultSet = Letters.get_MinMax(minLen, maxLen, resultSet);
      UpdateCounts();

      }
      


    }

  }
