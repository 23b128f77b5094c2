using System.Linq;
using System.Windows.Forms;
using Hoot.Properties;
using Xunit;

namespace Hoot.Tests
{
    /// <summary>
    /// The jobs of the list windows (predefined lists, beginners, stems, subjects, text files, query) on the default database.
    /// </summary>
    public class ListWindowTests
    {
        static T Find<T>(Form form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true)[0];
        }

        static void Click(Form form, string name)
        {
            Find<Button>(form, name).PerformClick();
        }

        static string[] Shown(Form form, string list = "lstResults")
        {
            ListBox box = Find<ListBox>(form, list);
            return box.Items.Cast<object>().Select(i => box.GetItemText(i).Trim()).ToArray();
        }

        static string Count(Form form)
        {
            return Find<StatusStrip>(form, "statusStrip2").Items["statusCount"].Text;
        }

        /// <summary>The main window on the default database in the lexicon, with the window of type T open in it.</summary>
        static T Open<T>(int lexicon = 1) where T : Form, new()
        {
            TestDb.Use();
            Settings.Default.Lexicon = lexicon;
            DBManager.LoadDatabase();
            Program.LoadLexicon();
            var main = new frmHootGold();
            main.Show();
            var form = new T { MdiParent = main };
            form.Show();
            return form;
        }

        static void Close(Form form)
        {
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
            var form = Open<frmPredefine>(group == "French" ? 2 : 1);
            Find<ComboBox>(form, "cboGroup").SelectedValue = group;
            Find<ComboBox>(form, "cboSearch").SelectedValue = key;
            Click(form, "btnSearch");
            Assert.Subset(Shown(form).ToHashSet(), expected.Split(' ').ToHashSet());
            Assert.Equal(Shown(form).Length + " words", Count(form));
            Close(form);
        }

        [Fact]
        public void PredefinedListsKeepTheLengthRangeAndCountWhatIsShown()
        {
            var form = Open<frmPredefine>();
            Click(form, "btnSearch");
            Find<ComboBox>(form, "cboSearch").SelectedValue = "QNotU";
            Find<ComboBox>(form, "cboMin").SelectedIndex = 3;
            Find<ComboBox>(form, "cboMax").SelectedIndex = 4;
            Click(form, "btnSearch");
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
            TestDb.Answering(() => Click(form, "btnSearch"));
            Assert.Empty(Shown(form));
            var lexicons = new frmLexicons { MdiParent = form.MdiParent };
            lexicons.Show();
            lexicons.btnIndexHooks.PerformClick();
            Program.LoadLexicon();
            Click(form, "btnSearch");
            Assert.Contains("QOPH", Shown(form));
            Assert.DoesNotContain("AT", Shown(form));
            Close(form);
        }
    }
}
