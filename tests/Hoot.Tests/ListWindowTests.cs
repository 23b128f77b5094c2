/*
 * Opens each list window as an MDI child of a fresh main window on lexicon 1, or on lexicon 2 for
 * French lists. Each test sets the window's combo boxes and text boxes by name, clicks its buttons
 * and compares the words it lists. The statically imported TestDb helpers Find, Click, Shown and
 * MainWindow reach the controls and read the results. Open builds the window, and Close disposes
 * its main window at the end of each test. Most checks pair the words shown with the count the
 * window reports, so a list and its count must agree.
 */
using System.Linq;
using System.Windows.Forms;
using Hoot.Properties;
using Xunit;

using static Hoot.Tests.TestDb;

namespace Hoot.Tests
{
    /// <summary>
    /// The jobs of the list windows (predefined lists, beginners, stems, subjects, text files, query) on the default database.
    /// </summary>
    public class ListWindowTests
    {
        /// <summary>
        /// Reads the statusCount item of statusStrip2, which holds text such as "6 words".
        /// </summary>
        static string Count(Form form)
        {
            return Find<StatusStrip>(form, "statusStrip2").Items["statusCount"].Text;
        }

        /// <summary>The main window on the default database in the lexicon, with the window of type T open in it.</summary>
        static T Open<T>(int lexicon = 1) where T : Form, new()
        {
            // The new window is made an MDI child of the main window before it is shown.
            var main = MainWindow(lexicon);
            var form = new T { MdiParent = main };
            form.Show();
            return form;
        }

        static void Close(Form form)
        {
            // Disposing the main window takes the child window down with it.
            form.MdiParent.Dispose();
        }

        [Theory]
        [InlineData("Beginners", "TwoLetter", "QI ZA")]
        [InlineData("Beginners", "QZThrees", "ZAP BOX")]
        [InlineData("Beginners", "QNotU", "QI QAT QAID QOPH FAQIR TRANQ")]
        [InlineData("Beginners", "QZFours", "QUIZ JINX")]
        [InlineData("Beginners", "ThreeLetter", "CAT")]
        [InlineData("Beginners", "Vowels", "AQUA EERIE")]
        [InlineData("Beginners", "Consonants", "MY CRY")]
        [InlineData("Beginners", "FourLetter", "ARMY")]
        [InlineData("Special", "DoubleI", "MINI CIVIC")]
        [InlineData("Special", "DoubleU", "QUEUE UNIQUE")]
        [InlineData("Special", "NoVowels", "HM SHY")]
        [InlineData("Special", "Palins", "LEVEL RADAR")]
        [InlineData("Special", "Semordnilaps", "AT TA")]
        [InlineData("HighPlays", "HighFives", "EARTH")]
        [InlineData("HighPlays", "HighFours", "BACK")]
        [InlineData("HighPlays", "JQXZFours", "JAZZ QOPH")]
        [InlineData("HighPlays", "JQXZFives", "QUICK INDEX")]
        [InlineData("HighPlays", "HighEndFours", "FISH QUIZ")]
        [InlineData("HighPlays", "HighEndFives", "HEAVY WHIFF")]
        [InlineData("HighPlays", "HighEndSixes", "FOURTH KINDLY")]
        [InlineData("French", "Vowels", "AIMA AIMEE")]
        [InlineData("French", "JKQWXYZFives", "AIMEZ")]
        public void EachPredefinedListFindsItsWords(string group, string key, string expected)
        {
            // French lists are looked up in lexicon 2, and every other group in lexicon 1.
            var form = Open<frmPredefine>(group == "French" ? 2 : 1);
            Find<ComboBox>(form, "cboGroup").SelectedValue = group;
            Find<ComboBox>(form, "cboSearch").SelectedValue = key;
            Click(form, "btnSearch");
            // Every expected word must be shown, though more may be. The count text must be the
            // number shown followed by " words".
            Assert.Subset(Shown(form).ToHashSet(), expected.Split(' ').ToHashSet());
            Assert.Equal(Shown(form).Length + " words", Count(form));
            Close(form);
        }

        [Fact]
        public void PredefinedListsKeepTheLengthRangeAndCountWhatIsShown()
        {
            var form = Open<frmPredefine>();
            // A first search on the defaults runs before the list and length range change, so the
            // second search follows an earlier one on the same window.
            Click(form, "btnSearch");
            Find<ComboBox>(form, "cboSearch").SelectedValue = "QNotU";
            Find<ComboBox>(form, "cboMin").SelectedIndex = 3;
            Find<ComboBox>(form, "cboMax").SelectedIndex = 4;
            Click(form, "btnSearch");
            // Indexes 3 and 4 of the length boxes give 4 and 5 letters here. QI and QAT drop out,
            // and the six words left come shortest first, then alphabetically.
            Assert.Equal(new[] { "QAID", "QATS", "QOPH", "FAQIR", "QAIDS", "TRANQ" }, Shown(form));
            Assert.Equal("6 words", Count(form));
            Close(form);
        }

        [Fact]
        public void NoHooksAsksForTheHookIndexAndThenListsTheWordsWithoutHooks()
        {
            var form = Open<frmPredefine>();
            Find<ComboBox>(form, "cboGroup").SelectedValue = "Special";
            Find<ComboBox>(form, "cboSearch").SelectedValue = "NoHooks";
            // Without a hook index, the first search is answered through Answering and lists
            // nothing.
            TestDb.Answering(() => Click(form, "btnSearch"));
            Assert.Empty(Shown(form));
            var lexicons = new frmLexicons { MdiParent = form.MdiParent };
            lexicons.Show();
            lexicons.btnIndexHooks.PerformClick();
            // After hooks are indexed in a manager window on the same main window, the lexicon is
            // reloaded so the next search sees the new hooks.
            Program.LoadLexicon();
            Click(form, "btnSearch");
            Assert.Contains("QOPH", Shown(form));
            // QOPH has no hooks and is listed; AT has hooks and is not.
            Assert.DoesNotContain("AT", Shown(form));
            Close(form);
        }

        [Theory]
        [InlineData("btn2Letter", "QI ZA")]
        [InlineData("btn3QZJXCV", "ZAP BOX")]
        [InlineData("btnQNotU", "QI QAT QAID QOPH FAQIR TRANQ")]
        [InlineData("btn4QZJX", "QUIZ JINX")]
        [InlineData("btn3Letter", "CAT")]
        [InlineData("btnVowelHeavy", "AQUA EERIE")]
        [InlineData("btnConsonantDumps", "MY CRY")]
        [InlineData("btn4Letter", "ARMY")]
        public void EachBeginnersListFindsItsWords(string button, string expected)
        {
            var form = Open<frmBegin>();
            Click(form, button);
            // The buttons give the same lists as the Beginners group of the predefined window and
            // are checked the same way.
            Assert.Subset(Shown(form).ToHashSet(), expected.Split(' ').ToHashSet());
            Assert.Equal(Shown(form).Length + " words", Count(form));
            Close(form);
        }

        [Theory]
        [InlineData(1, "SATIRE RETAIN SATINE SALTER")]
        [InlineData(2, "ENDING REGAIN SINGER LEADER")]
        [InlineData(3, "RETAINS TEARING RELIANT")]
        [InlineData(4, "CERTAIN READING RESERVE")]
        public void EachStemSetListsItsStems(int set, string expected)
        {
            var form = Open<frmStemStudy>();
            Find<ComboBox>(form, "cboStemSet").SelectedIndex = set;
            Click(form, "btnSelect");
            // Both sides are sorted, so only which stems are listed matters, not their order.
            Assert.Equal(expected.Split(' ').OrderBy(w => w), Shown(form).OrderBy(w => w));
            Close(form);
        }

        [Fact]
        public void StemsShowTheirAlphagramsAndOpenTheirSlidesAndQuiz()
        {
            var form = Open<frmStemStudy>();
            Find<ComboBox>(form, "cboStemSet").SelectedIndex = 1;
            Click(form, "btnSelect");
            Click(form, "btnShowAlphagrams");
            // The first click swaps each stem for its alphagram, its letters in alphabetical order
            // (SATIRE gives AEIRST); the second click swaps back.
            Assert.Contains("AEIRST", Shown(form));
            Click(form, "btnShowAlphagrams");
            Assert.Contains("SATIRE", Shown(form));
            Click(form, "btnSlideShow");
            // Each button opens its window as the active MDI child of the same main window.
            Assert.IsType<frmSlideShow>(form.MdiParent.ActiveMdiChild);
            Click(form, "btnQuiz2");
            Assert.IsType<frmAnagramQuiz>(form.MdiParent.ActiveMdiChild);
            Close(form);
        }

        [Fact]
        public void SubjectListShowsItsWordsAndItsDetailsAndKeepsThemWhenTheWindowIsClicked()
        {
            var form = Open<frmSubjects>();
            Find<ComboBox>(form, "cboCategory").SelectedValue = 2;
            Find<ComboBox>(form, "cboListSelect").SelectedIndex = 1;
            Assert.Equal("Animals", Find<ComboBox>(form, "cboListSelect").Text);
            // The twelve words come shortest first and alphabetically within each length.
            Assert.Equal("ANT BEE CAT COW DOG FOX HEN OWL PIG GOAT HORSE SHEEP", string.Join(" ", Shown(form)));
            Assert.Equal("English Common lexicon", Find<TextBox>(form, "txtListSource").Text);
            Assert.Equal("", Find<TextBox>(form, "txtListCredits").Text);
            Assert.Equal("Default", Find<TextBox>(form, "txtListAuthor").Text);
            Assert.Equal("Farm and wild animals", Find<TextBox>(form, "txtListDescription").Text);
            // OnClick is protected, so it is called through reflection to act as a click on the
            // window itself; the chosen list and its words must survive it.
            typeof(Control).GetMethod("OnClick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                .Invoke(form, new object[] { System.EventArgs.Empty });
            Assert.Equal("Animals", Find<ComboBox>(form, "cboListSelect").Text);
            Assert.Equal(12, Shown(form).Length);
            Close(form);
        }

        [Fact]
        public void AnEditedSubjectListShowsWhenItsEditorCloses()
        {
            var form = Open<frmSubjects>();
            Find<ComboBox>(form, "cboCategory").SelectedValue = 2;
            Find<ComboBox>(form, "cboListSelect").SelectedIndex = 1;
            Click(form, "btnEdit");
            // The editor opens as the only frmSubjectListEditor among the main window's MDI
            // children.
            var editor = form.MdiParent.MdiChildren.OfType<frmSubjectListEditor>().Single();
            editor.txtWords.Text = "ZEBRA\r\nCAT";
            editor.btnSave.PerformClick();
            editor.Close();
            Assert.Equal("Animals", Find<ComboBox>(form, "cboListSelect").Text);
            // Once the editor closes, the subject window shows the saved words, CAT before ZEBRA,
            // with a matching count.
            Assert.Equal(new[] { "CAT", "ZEBRA" }, Shown(form));
            Assert.Equal("2 words", Count(form));
            Close(form);
        }

        [Fact]
        public void TextFileWordsAreSortedIntoValidAndInvalidAndTheInvalidSavedAndCopied()
        {
            var form = Open<frmTextfiles>();
            // The trailing backslash is trimmed so Path.Combine adds its own separator.
            string dir = Settings.Default.usrFolder.TrimEnd('\\');
            string file = System.IO.Path.Combine(dir, "words.txt");
            System.IO.File.WriteAllText(file, "cat\nxyzzy\ndog house\n");
            Find<TextBox>(form, "txtImportFile").Text = file;
            Find<RadioButton>(form, "OneWord").Checked = true;
            Click(form, "btnGetFile");
            // With OneWord only the first word of each line is checked, so "dog house" gives DOG
            // and XYZZY goes to the unlisted box.
            Assert.Equal(new[] { "CAT", "DOG" }, Shown(form));
            Assert.Equal(new[] { "XYZZY" }, Shown(form, "lstUnlisted"));
            Find<RadioButton>(form, "AllWord").Checked = true;
            Click(form, "btnGetFile");
            // AllWord checks every word, so HOUSE joins the list.
            Assert.Equal(new[] { "CAT", "DOG", "HOUSE" }, Shown(form));
            Find<TextBox>(form, "txtMyWord").Text = "ZOO\nQQQ";
            Click(form, "btnAddSingle");
            // Each line of txtMyWord is checked. ZOO lands among the three-letter words ahead of
            // HOUSE, and QQQ sorts before XYZZY in the unlisted list.
            Assert.Equal(new[] { "CAT", "DOG", "ZOO", "HOUSE" }, Shown(form));
            Assert.Equal(new[] { "QQQ", "XYZZY" }, Shown(form, "lstUnlisted"));

            var menu = Find<ListBox>(form, "lstUnlisted").ContextMenuStrip.Items;
            string saved = System.IO.Path.Combine(dir, "invalid.txt");
            SearchJobTests.AnsweringFile(saved, () => menu["popSaveUnlisted"].PerformClick());
            Assert.Equal(new[] { "QQQ", "XYZZY" }, System.IO.File.ReadAllLines(saved));
            SearchJobTests.AnsweringFile(saved, () => menu["popCopyUnlisted"].PerformClick());
            // Copying puts each unlisted word on the clipboard followed by CRLF, the last word
            // included.
            Assert.Equal("QQQ\r\nXYZZY\r\n", Clipboard.GetText());
            Close(form);
        }

        [Fact]
        public void TextFilesCheckAgainstTheNewLexiconAfterALexiconChange()
        {
            var form = Open<frmTextfiles>();
            Settings.Default.Lexicon = 2;
            // SetTrigger tells the main window about the lexicon change. New words are then
            // checked against lexicon 2, where PARLER is listed and CAT is not.
            MDIUtils.SetTrigger("ChangeLexicon", form.MdiParent);
            Find<TextBox>(form, "txtMyWord").Text = "PARLER\nCAT";
            Click(form, "btnAddSingle");
            Assert.Equal(new[] { "PARLER" }, Shown(form));
            Assert.Equal(new[] { "CAT" }, Shown(form, "lstUnlisted"));
            Close(form);
        }

        /// <summary>Adds a criteria row to the query: its join (after the first row), search type and parameter.</summary>
        static void Criteria(Form form, int row, string join, string type, string parameter)
        {
            // Each click adds a row. Its join and search-type combos are named JT and ST plus the
            // row number and are found anywhere under the form.
            Click(form, "btnAddCriteria");
            ((ComboBox)form.Controls.Find("JT" + row, true)[0]).SelectedValue = join;
            ((ComboBox)form.Controls.Find("ST" + row, true)[0]).SelectedValue = type;
            var table = Find<TableLayoutPanel>(form, "tableLayoutPanel1");
            // The parameter goes in column 3 of the criteria table, on the same row.
            table.GetControlFromPosition(3, row).Text = parameter;
        }

        [Fact]
        public void QueryRowsJoinByWhereExceptAndPlus()
        {
            var form = Open<frmQuery>();
            Assert.Equal("Query", form.Text);
            // Rows 0 and 1 keep five-letter words containing Q and U, row 2 takes away those
            // ending in E, and row 3 adds every word with a Z, whatever its length.
            Criteria(form, 0, "Where", "ByLetterCount", "5");
            Criteria(form, 1, "Where", "ContainsAll", "QU");
            Criteria(form, 2, "Except", "Ends", "E");
            Criteria(form, 3, "Plus", "ContainsLetters", "Z");
            Click(form, "btnListFilter");
            string[] shown = Shown(form);
            // QUART and QUICK pass the first rows, ZA and JAZZ come in through Plus, and QUEUE and
            // QUOTE are removed for ending in E.
            Assert.Subset(shown.ToHashSet(), new[] { "QUART", "QUICK", "ZA", "JAZZ" }.ToHashSet());
            Assert.DoesNotContain("QUEUE", shown);
            Assert.DoesNotContain("QUOTE", shown);
            Assert.Equal(shown.Length + " words", Find<Label>(form, "lblCount").Text);
            Close(form);
        }

        [Fact]
        public void ContainsAllInALaterRowKeepsTheExactAnagrams()
        {
            var form = Open<frmQuery>();
            Criteria(form, 0, "Where", "ByLetterCount", "5");
            // Among five-letter words, containing all of A, E, L, S and T leaves exactly the
            // anagrams of AELST, compared after sorting.
            Criteria(form, 1, "Where", "ContainsAll", "AELST");
            Click(form, "btnListFilter");
            Assert.Equal(new[] { "LEAST", "SLATE", "STALE", "STEAL", "TALES", "TEALS" }, Shown(form).OrderBy(w => w));
            Close(form);
        }
    }
}
