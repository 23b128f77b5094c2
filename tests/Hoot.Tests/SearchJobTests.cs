/*
 * Drives the search windows the way a user would. Each test opens the main window on a fresh copy
 * of the default database and sets the search type, letters, length and filter controls. It then
 * clicks the form's own buttons and reads back what the results list, list view or status strip
 * shows. Combo opens a window through the More Search menu and Other creates one directly as an
 * MDI child. AnsweringFile stands in for the user at the file and message dialogs that saving and
 * loading a search open. The expected words come from the default database, so a change to its
 * word list changes these results.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Hoot.Properties;
using Xunit;

using static Hoot.Tests.TestDb;

namespace Hoot.Tests
{
    /// <summary>
    /// The jobs of the search windows on the default database, each run through the form's own controls and handlers.
    /// </summary>
    public class SearchJobTests
    {
        static string Status(Form form, string name)
        {
            // The strip is found by name anywhere in the form, and then the item is found by name;
            // a missing item gives null and a NullReferenceException on Text.
            return Find<StatusStrip>(form, "statusStrip2").Items[name].Text;
        }

        /// <summary>A search window of the main window, opened by the button of the given search type.</summary>
        static frmCombo Combo(frmHootGold main, string button)
        {
            var menu = new frmMoreSearch();
            menu.Show(main);
            Click(menu, button);
            // The cast assumes the click left a frmCombo as the main window's active MDI child;
            // any other active child makes it throw.
            return (frmCombo)main.ActiveMdiChild;
        }

        /// <summary>Runs the action while each file dialog it opens is given the path and accepted, and each message box answered.</summary>
        internal static void AnsweringFile(string path, Action action)
        {
            // A Windows Forms timer ticks on the UI thread's message loop, which keeps running
            // inside a modal dialog's own loop, so the handler can reach the dialog that action is
            // blocked on.
            using (Timer timer = new Timer { Interval = 300 })
            {
                timer.Tick += (s, e) =>
                {
                    // ToList takes a snapshot because clicking a button closes the dialog and
                    // changes OpenForms while it is being walked.
                    foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                    {
                        // A combo box that accepts typing is taken as the file name box of a file
                        // dialog; a modal form without one is treated as a message box.
                        ComboBox name = box.Controls.OfType<ComboBox>().FirstOrDefault(c => c.DropDownStyle == ComboBoxStyle.DropDown);
                        if (name == null)
                        {
                            // A modal form with no accept button is skipped and stays open for the
                            // next tick.
                            box.AcceptButton?.PerformClick();
                            continue;
                        }
                        name.Text = path;
                        // First throws if the file dialog has neither a Save nor an Open button.
                        box.Controls.OfType<Button>().First(b => b.Text == "Save" || b.Text == "Open").PerformClick();
                    }
                };
                timer.Start();
                // The timer ticks every 300 ms only while action runs, and disposing it at the end
                // of the using block stops it, so dialogs opened later are not answered.
                action();
            }
        }

        /// <summary>
        /// Each row gives a search type, the letters typed, a minimum length (0 leaves the length
        /// box alone) and words that must be among the results; for example, ByLetterCount with
        /// length 2 sets the minimum box to index 1 and expects QI and ZA.
        /// </summary>
        [Theory]
        [InlineData("Pattern", "*U*U*", 0, "QUEUE UNIQUE UNUSUAL")]
        [InlineData("ByLetterCount", "", 2, "QI ZA")]
        [InlineData("ContainsLetters", "QZ", 0, "QI ZA QUIZ JAZZ")]
        [InlineData("ContainsAll", "QZ", 0, "QUIZ")]
        [InlineData("Begins", "PLAY", 0, "PLAYS PLAYED PLAYER PLAYERS PLAYING PLAYABLE")]
        [InlineData("Ends", "HER", 0, "BOTHER HIGHER PANTHER TEACHER")]
        [InlineData("Anagrams", "AELST", 0, "LEAST SLATE STALE STEAL TALES TEALS")]
        [InlineData("SubAnagrams", "ARST", 0, "AR AS AT TA ART RAT SAT ARTS RATS STAR TARS TSAR")]
        [InlineData("SuperAnagrams", "ARST", 0, "ARTS STARE STRAW MASTER")]
        [InlineData("Hooks", "AT", 0, "ATE BAT CAT EAT FAT HAT MAT OAT PAT QAT RAT SAT TAT VAT")]
        [InlineData("AnagramHooks", "TA", 0, "ATE BAT TAB TAX VAT")]
        [InlineData("Extensions", "PLAY", 0, "PLAYS PLAYED PLAYER REPLAY PLAYERS PLAYING REPLAYS PLAYABLE REPLAYED")]
        [InlineData("Subwords", "PANTHER", 0, "AN ER HE PA ANT HER PAN THE")]
        [InlineData("BlankAnagrams", "AERS", 0, "AREAS ARISE BEARS SPEAR YEARS")]
        [InlineData("Transpositions", "TRIAL", 0, "TRAIL")]
        [InlineData("Misspells", "CAT", 0, "BAT CAR CUT VAT")]
        [InlineData("Compounds", "", 7, "BED∙ROOM CAT∙FISH")]
        [InlineData("CompoundAnagram", "AT", 7, "AT+NICER=CERTAIN AT+LINES=SALIENT")]
        [InlineData("Inserts", "T", 0, "PAN∙T∙HER")]
        [InlineData("Conjugate", "PARLER", 0, "PARLER PARLONS PARLEZ PARLAIT")]
        public void EachSearchTypeFindsItsWords(string type, string input, int length, string expected)
        {
            // Conjugate rows run on lexicon 2, the French verbs lexicon, where PARLER's forms are
            // found; every other type runs on lexicon 1.
            using (var main = MainWindow(type == "Conjugate" ? 2 : 1))
            using (var form = new frmCombo { MdiParent = main })
            {
                form.Show();
                Find<ComboBox>(form, "cboSearchType").SelectedValue = type;
                Find<TextBox>(form, "txtSearch").Text = input;
                if (length > 0)
                    Find<ComboBox>(form, "cboMin").SelectedIndex = length - 1;
                Click(form, "btnSearch");
                // Subset checks the second set against the first, so each expected word must be
                // shown, while extra results are allowed and order and duplicates do not count.
                Assert.Subset(Shown(form).ToHashSet(), expected.Split(' ').ToHashSet());
            }
        }

        [Fact]
        public void ConjugateOfAnEntryTooShortForAVerbEndingDoesNothing()
        {
            using (var main = MainWindow(2))
            {
                frmCombo form = Combo(main, "btnConjugate");
                Find<TextBox>(form, "txtSearch").Text = "A";
                Click(form, "btnSearch");
                // A one-letter entry must leave the results list empty.
                Assert.Empty(Shown(form));
            }
        }

        [Fact]
        public void EachMoreSearchButtonOpensASearchWindowOfItsType()
        {
            // Each entry pairs a More Search button with the search type its window must preset,
            // separated by one space.
            string[] pairs = {
                "btnLetterCount ByLetterCount", "btnContainsLetter ContainsLetters", "btnContainsAll ContainsAll",
                "btnBegins Begins", "btnEnds Ends", "btnAnagrams Anagrams", "btnSubanagrams SubAnagrams",
                "btnSuperanagrams SuperAnagrams", "btnConjugate Conjugate", "btnHooks Hooks", "btnAnagramHooks AnagramHooks",
                "btnExtensions Extensions", "btnSubwords Subwords", "btnBlankAnagrams BlankAnagrams",
                "btnTranspositions Transpositions", "btnMisspells Misspells", "btnPattern Pattern", "btnCompounds Compounds" };
            using (var main = MainWindow())
                foreach (string[] pair in pairs.Select(p => p.Split(' ')))
                    Assert.Equal(pair[1], Find<ComboBox>(Combo(main, pair[0]), "cboSearchType").SelectedValue);
        }

        [Fact]
        public void BeginsEndsAndLengthNarrowTheResults()
        {
            using (var main = MainWindow())
            {
                frmCombo form = Combo(main, "btnExtensions");
                Find<TextBox>(form, "txtSearch").Text = "PLAY";
                // RE in the begin box keeps only the extensions of PLAY that start with RE.
                Find<ComboBox>(form, "cboBegin").Text = "RE";
                Click(form, "btnSearch");
                Assert.Equal(new[] { "REPLAY", "REPLAYS", "REPLAYED" }, Shown(form));
                // The end box narrows on top of the begin box, which is still set, so only
                // REPLAYED of the three remains.
                Find<ComboBox>(form, "cboEnd").Text = "ED";
                Click(form, "btnSearch");
                Assert.Equal(new[] { "REPLAYED" }, Shown(form));
                // Both boxes are cleared first so that length is the only narrowing: index 5 in
                // both the minimum and maximum boxes means exactly six letters, which keeps
                // PLAYED, PLAYER and REPLAY.
                Click(form, "btnClearBegin");
                Click(form, "btnClearEnd");
                Find<ComboBox>(form, "cboMin").SelectedIndex = 5;
                Find<ComboBox>(form, "cboMax").SelectedIndex = 5;
                Click(form, "btnSearch");
                Assert.Equal(new[] { "PLAYED", "PLAYER", "REPLAY" }, Shown(form));
            }
        }

        [Fact]
        public void RackFilterKeepsTheWordsOfTheRackUntilCleared()
        {
            using (var main = MainWindow())
            {
                frmCombo form = Combo(main, "btnSubanagrams");
                Find<TextBox>(form, "txtSearch").Text = "ARST";
                Click(form, "btnSearch");
                // ARST has the twelve subanagrams listed in the theory above.
                Assert.Equal(12, Shown(form).Length);
                Find<TextBox>(form, "txtFilter").Text = "TAR";
                // With the search letters left out, the filter keeps only the words that TAR alone
                // can make, so AS, SAT and every four-letter word drop out.
                Find<CheckBox>(form, "chkIncludeSearch").Checked = false;
                Click(form, "btnFilter");
                Assert.Equal(new[] { "AR", "AT", "TA", "ART", "RAT" }, Shown(form));
                Click(form, "btnClearFilter");
                // Clearing the filter brings back all twelve words without another click on
                // btnSearch.
                Assert.Equal(12, Shown(form).Length);
            }
        }

        [Fact]
        public void ASavedSearchLoadsBackAndRuns()
        {
            using (var main = MainWindow())
            {
                frmCombo form = Combo(main, "btnAnagrams");
                Find<TextBox>(form, "txtSearch").Text = "ARST";
                // TrimEnd removes the backslash that TestDb.Use appends to the user folder before
                // the file name is joined to it.
                string file = Path.Combine(Settings.Default.usrFolder.TrimEnd('\\'), "anagrams.txt");
                // Saving goes through the results list's context menu, and AnsweringFile fills its
                // save dialog with this path.
                AnsweringFile(file, () => Find<ListBox>(form, "lstResults").ContextMenuStrip.Items["popSaveSearch"].PerformClick());
                // The saved file records the letters on a Letters: line, which is the format the
                // next test writes by hand.
                Assert.Contains("Letters: ARST", File.ReadAllText(file));

                // The new-window button leaves a second frmCombo as the active child, so the load
                // runs in a different window.
                Click(form, "btnNewWindow");
                frmCombo other = (frmCombo)main.ActiveMdiChild;
                Assert.NotSame(form, other);
                AnsweringFile(file, () => Find<ListBox>(other, "lstResults").ContextMenuStrip.Items["popLoadSearch"].PerformClick());
                // Loading restores the search type and runs the search, so the five anagrams of
                // ARST appear without a click on btnSearch.
                Assert.Equal("Anagrams", Find<ComboBox>(other, "cboSearchType").SelectedValue);
                Assert.Equal(new[] { "ARTS", "RATS", "STAR", "TARS", "TSAR" }, Shown(other));
            }
        }

        [Fact]
        public void ASavedSearchBeyondTheLengthListLoadsWithTheLongestLength()
        {
            using (var main = MainWindow())
            {
                frmCombo form = Combo(main, "btnAnagrams");
                string file = Path.Combine(Settings.Default.usrFolder.TrimEnd('\\'), "long.txt");
                // A hand-written saved search whose MaxLen of 22 lies past the end of the length
                // list.
                File.WriteAllText(file, "SearchType: Anagrams\nLetters: AELST\nMinLen: 2\nMaxLen: 22\n");
                AnsweringFile(file, () => Find<ListBox>(form, "lstResults").ContextMenuStrip.Items["popLoadSearch"].PerformClick());
                // The maximum falls back to the last entry, index 20, instead of failing, and the
                // six anagrams of AELST are still shown.
                Assert.Equal(20, Find<ComboBox>(form, "cboMax").SelectedIndex);
                Assert.Equal(6, Shown(form).Length);
            }
        }

        /// <summary>A window of type T of the main window, its search type chosen and its letters typed.</summary>
        static T Other<T>(frmHootGold main, string type, string letters) where T : Form, new()
        {
            // Unlike Combo, the window is created directly, so any Form type with these control
            // names works; no search is run yet.
            var form = new T { MdiParent = main };
            form.Show();
            Find<ComboBox>(form, "cboSearchType").SelectedValue = type;
            Find<TextBox>(form, "txtSearch").Text = letters;
            return form;
        }

        [Fact]
        public void TheOtherCombinationWindowFiltersContainsAllByPrefixAndBeginsBySuffix()
        {
            using (var main = MainWindow())
            {
                // This is a ContainsAll search for QU with Q in the begin box; NotEmpty keeps the
                // All check from passing on an empty list.
                var form = Other<appfrmCombo>(main, "ContainsAll", "QU");
                Find<ComboBox>(form, "cboBegin").Text = "Q";
                Click(form, "btnSearch");
                Assert.NotEmpty(Shown(form));
                Assert.All(Shown(form), w => Assert.StartsWith("Q", w));
                Click(form, "btnClearBegin");
                Find<ComboBox>(form, "cboSearchType").SelectedValue = "Begins";
                Find<TextBox>(form, "txtSearch").Text = "PLAY";
                // Begins PLAY with ED in the end box keeps only PLAYED, because the begin box was
                // cleared and Q no longer applies.
                Find<ComboBox>(form, "cboEnd").Text = "ED";
                Click(form, "btnSearch");
                Assert.Equal(new[] { "PLAYED" }, Shown(form));
            }
        }

        [Fact]
        public void AFileThatIsNoSavedSearchLeavesTheOtherCombinationWindowsOnTheirHeading()
        {
            using (var main = MainWindow())
            {
                string file = Path.Combine(Settings.Default.usrFolder.TrimEnd('\\'), "words.txt");
                // These are plain words with no SearchType or Letters lines, so the file is not a
                // saved search.
                File.WriteAllText(file, "CAT\nDOG\n");
                foreach (Form form in new Form[] { new appfrmCombo { MdiParent = main }, new frmComboView { MdiParent = main } })
                {
                    form.Show();
                    AnsweringFile(file, () => Find<ListBox>(form, "lstResults").ContextMenuStrip.Items["popLoadSearch"].PerformClick());
                    // Index 0 is the heading of the type box, so a failed load must not pick a
                    // search type.
                    Assert.Equal(0, Find<ComboBox>(form, "cboSearchType").SelectedIndex);
                    // The same file passed as parameters together with the SavedSearch trigger
                    // must also leave the heading and an empty results list.
                    MDIUtils.SetParms(file, form);
                    MDIUtils.SetTrigger("SavedSearch", form);
                    Assert.Equal(0, Find<ComboBox>(form, "cboSearchType").SelectedIndex);
                    Assert.Empty(Shown(form));
                }
            }
        }

        [Fact]
        public void TheListViewWindowShowsTheRowsOfTheLastSearchOnly()
        {
            using (var main = MainWindow())
            {
                var view = Other<frmComboView>(main, "Anagrams", "AELST");
                ListView rows = Find<ListView>(view, "lvResults");
                // Switching to the list view before any search shows no rows.
                Click(view, "btnListView");
                Assert.Empty(rows.Items);
                Click(view, "btnSearch");
                Assert.Equal(6, rows.Items.Count);
                Find<TextBox>(view, "txtSearch").Text = "QQQ";
                // QQQ matches nothing, so the rows from the AELST search must be removed rather
                // than left in place.
                Click(view, "btnSearch");
                Assert.Empty(Shown(view));
                Assert.Empty(rows.Items);
            }
        }

        [Fact]
        public void StatusBarCountsTheWordsAndGivesTheSelectedWordsStatistics()
        {
            using (var main = MainWindow())
            {
                frmCombo form = Combo(main, "btnAnagrams");
                Find<TextBox>(form, "txtSearch").Text = "AELST";
                Click(form, "btnSearch");
                // After a search, the count item shows the total.
                Assert.Equal("6 words", Status(form, "statusCount"));
                // Selecting index 2 turns the count into a one-based position over the total, 3 /
                // 6, and fills the statistics item with a score.
                Find<ListBox>(form, "lstResults").SelectedIndex = 2;
                Assert.Equal("3 / 6", Status(form, "statusCount"));
                Assert.Contains("Score:", Status(form, "statusWordStats"));
                // The label names lexicon 1, which MainWindow loads by default.
                Assert.Equal("Lexicon: English Common", Status(form, "lblLexicon"));
            }
        }
    }
}
