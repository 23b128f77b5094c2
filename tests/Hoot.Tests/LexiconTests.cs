/*
 * The tests click the forms' buttons and check what was written by reading the database again, not
 * by looking at the forms. Manager prepares each lexicon-manager test by loading the test database
 * and calling Program.Start before the form opens. Word and Value then read lexicon rows and
 * single values from whatever Settings.Default.Database points to. Buttons that raise modal boxes
 * are clicked inside AnsweringYes or TestDb.Answering, which answer those boxes while the click
 * runs.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Hoot.Properties;
using Hoot.HootDataSetTableAdapters;
using Mono.Data.Sqlite;
using Xunit;

namespace Hoot.Tests
{
    /// <summary>
    /// The lexicon manager, the subject list editor, the login and compacting, each on a copy of
    /// the default database.
    /// </summary>
    public class LexiconTests
    {
        /// <summary>
        /// The new form is shown and set to lexicon 1 before it is returned; callers dispose it
        /// through using.
        /// </summary>
        static frmLexicons Manager()
        {
            TestDb.Use();
            Program.Start();
            frmLexicons form = new frmLexicons();
            form.Show();
            form.cboLexicon.SelectedValue = 1;
            return form;
        }

        /// <summary>
        /// Fills lexicon 1's words into a new dataset and builds the HookSet for the one row
        /// matching word; [0] throws when the word is not in lexicon 1.
        /// </summary>
        static HookSet Word(string word)
        {
            HootDataSet ds = new HootDataSet();
            new tblLexiconWordsTableAdapter().Fill(ds.tblLexiconWords, 1);
            return Conversions.DataRowToHookSet(ds.tblLexiconWords.Select("Word = '" + word + "'")[0], ds);
        }

        /// <summary>
        /// Opens its own connection on Settings.Default.Database, so it sees what the program
        /// wrote. ExecuteScalar returns null when the query finds no row, which the delete check
        /// relies on.
        /// </summary>
        static object Value(string sql)
        {
            using (SqliteConnection conn = new SqliteConnection("Data Source=" + Settings.Default.Database))
            {
                conn.Open();
                return new SqliteCommand(sql, conn).ExecuteScalar();
            }
        }

        /// <summary>
        /// Runs the action while every modal box it opens is answered Yes (or yes), or No where its text starts with no.
        /// </summary>
        static void AnsweringYes(Action action, string no = null, DialogResult yes = DialogResult.Yes)
        {
            // The timer ticks every 100 ms while a modal loop pumps messages; setting DialogResult
            // on a modal form closes it with that answer.
            using (Timer timer = new Timer { Interval = 100 })
            {
                timer.Tick += (s, e) =>
                {
                    // Only the controls nested inside each box's direct controls are checked for
                    // text starting with no. When no is null, every box gets yes.
                    foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                        box.DialogResult = no != null && box.Controls.Cast<Control>().SelectMany(c => c.Controls.Cast<Control>()).Any(c => c.Text.StartsWith(no))
                            ? DialogResult.No : yes;
                };
                timer.Start();
                action();
            }
        }

        [Fact]
        public void HooksAreIndexedAndSortedAndInnerHooksSet()
        {
            using (frmLexicons form = Manager())
            {
                form.btnIndexHooks.PerformClick();
                // Front hooks come back as one string of lowercase letters, in alphabetical order
                // here, and AT's only back hook is e.
                Assert.Equal("bcefhmopqrstv", Word("AT").Fhooks);
                Assert.Equal("e", Word("AT").Bhooks);
                Assert.True(new tblLexiconsTableAdapter().CurrentIndexState(1));
                form.btnSortHooks.PerformClick();
                // Sorting leaves AT's already ordered front hooks as they were.
                Assert.Equal("bcefhmopqrstv", Word("AT").Fhooks);
                // Inner hooks on the small French lexicon: AIMAS less its last letter is AIMA.
                form.cboLexicon.SelectedValue = 2;
                form.btnInnerHooks.PerformClick();
                Assert.Equal(1, Convert.ToInt32(Value("SELECT InnerBack FROM tblLexiconWords WHERE LexiconID = 2 AND WordID = (SELECT WordID FROM Words WHERE Word = 'AIMAS')")));
            }
        }

        [Fact]
        public void ProbabilityAndPlayabilityAreStored()
        {
            // The small French lexicon (2), since playability compares every word with the others.
            using (frmLexicons form = Manager())
            {
                form.cboLexicon.SelectedValue = 2;
                form.btnIndexHooks.PerformClick();
                form.btnAddProbability.PerformClick();
                Assert.True(Lexicons.ProbCheck(2));
                // Playability raises modal boxes, answered Yes so the run goes to the end.
                AnsweringYes(() => form.btnAddPlayability.PerformClick());
                Assert.True(Lexicons.PlayCheck(2));
                Assert.Equal(0, Convert.ToInt32(Value("SELECT Count(*) FROM tblLexiconWords WHERE LexiconID = 2 AND (ProbFactor = 0 OR PlayFactor = 0)")));
                form.btnClearProbability.PerformClick();
                Assert.False(Lexicons.ProbCheck(2));
            }
        }

        [Fact]
        public void AddPlayabilityAfterAStoppedRunStartsAtTheFirstPassAgain()
        {
            using (frmLexicons form = Manager())
            {
                form.cboLexicon.SelectedValue = 2;
                form.btnIndexHooks.PerformClick();
                form.btnAddProbability.PerformClick();
                // The box reporting the finished first pass is answered No, stopping the run
                // there; every other box gets Yes.
                AnsweringYes(() => form.btnAddPlayability.PerformClick(), "Finished 1st Pass");
                // tempPlay is reset to 0, so the check below passes only if the second run fills
                // it again from the first pass.
                DBManager.tableCommand("UPDATE tblLexiconWords SET tempPlay = 0 WHERE LexiconID = 2;");
                AnsweringYes(() => form.btnAddPlayability.PerformClick(), "Finished 1st Pass");
                // Every word must have a tempPlay again and still no PlayFactor, since both runs
                // stopped after the first pass.
                Assert.Equal(0, Convert.ToInt32(Value("SELECT Count(*) FROM tblLexiconWords WHERE LexiconID = 2 AND (tempPlay = 0 OR PlayFactor <> 0)")));
            }
        }

        [Fact]
        public void CancelledExportsWriteNothing()
        {
            using (frmLexicons form = Manager())
            {
                // Every box, the file dialog included, is answered Cancel.
                AnsweringYes(() => form.btnExport.PerformClick(), null, DialogResult.Cancel);
                AnsweringYes(() => form.btnExportHooks.PerformClick(), null, DialogResult.Cancel);
                string stray = new tblLexiconsTableAdapter().LexiconName(1) + ".txt";
                bool written = File.Exists(stray);
                // The stray file, named after lexicon 1, is looked for in the working directory
                // and deleted before the assert, so a failing run leaves nothing behind.
                File.Delete(stray);
                Assert.False(written);
                // usrFolder is stored with backslashes; swapping them lets the path work on a
                // '/'-separated file system.
                Assert.Empty(Directory.GetFiles(Settings.Default.usrFolder.Replace('\\', '/') + "Lexicons"));
            }
        }

        [Fact]
        public void ExportWritesEveryWord()
        {
            using (frmLexicons form = Manager())
            {
                TestDb.Answering(() => form.btnExport.PerformClick());
                string file = Directory.GetFiles(Settings.Default.usrFolder.Replace('\\', '/') + "Lexicons").Single();
                string[] lines = File.ReadAllLines(file);
                // The one export file has 2001 lines, and a word's line carries a tab after the
                // word, as ZERO's does.
                Assert.Equal(2001, lines.Length);
                Assert.Contains(lines, l => l.StartsWith("ZERO\t"));
            }
        }

        [Fact]
        public void NewLexiconIsCreatedAndListedInAnOpenAddWordsWindow()
        {
            using (frmLexicons form = Manager())
            using (frmAddLexiconEntries words = new frmAddLexiconEntries())
            {
                words.Show();
                form.txtNewLexicon.Text = "My Words";
                form.btnNewLexicon.PerformClick();
                Assert.Equal(Lexicons.getLexID("My Words"), Convert.ToInt32(form.cboLexicon.SelectedValue));
                // With lexicons 1 and 2 already present, the new one gets ID 3, and the open
                // add-words window's lexicon list grows to three entries.
                Assert.Equal(3, Lexicons.getLexID("My Words"));
                Assert.Equal(3, TestDb.Find<ComboBox>(words, "cboLexicon").Items.Count);
            }
        }

        [Fact]
        public void SubjectListIsEdited()
        {
            TestDb.Use();
            using (frmSubjectListEditor form = new frmSubjectListEditor(1))
            {
                form.Show();
                form.txtCategory.Text = "Pets";
                form.btnAddCategory.PerformClick();
                form.txtAuthor.Text = "Tester";
                form.txtWords.Text = "cat\r\nDOG\r\nQQQ";
                AnsweringYes(() => form.btnSave.PerformClick());
                Assert.Equal("Tester", Value("SELECT ListAuthor FROM WordLists WHERE ListID = 1"));
                Assert.Equal(ListUtils.getListCat("Pets"), Convert.ToInt32(Value("SELECT CategoryID FROM WordLists WHERE ListID = 1")));
                // Of the three lines given, mixing case and including QQQ, only two end up stored
                // for list 1.
                Assert.Equal(2, Convert.ToInt32(Value("SELECT Count(*) FROM WordList WHERE ListID = 1")));
                AnsweringYes(() => form.btnDelete.PerformClick());
                // After the delete the list row is gone, so Value returns null.
                Assert.Null(Value("SELECT ListID FROM WordLists WHERE ListID = 1"));
            }
        }

        [Fact]
        public void SecondUserIsChosenAtLogin()
        {
            TestDb.Use();
            new tblUsersTableAdapter().Insert("Second");
            using (frmLogin form = new frmLogin())
            {
                form.Show();
                form.lstUsers.SelectedItem = "Second";
                form.btnLogin.PerformClick();
            }
            // Checked after the form is disposed: the login has stored the chosen user's ID in the
            // settings.
            Assert.Equal(new tblUsersTableAdapter().CurrentUserID("Second"), Settings.Default.User);
        }

        [Fact]
        public void CompactedDatabaseStillOpens()
        {
            string db = TestDb.Use();
            // CompactRepair reports success on the test file, which then still loads with both
            // lexicons.
            Assert.True(DBManager.CompactRepair(db));
            DBManager.LoadDatabase();
            Assert.Equal(2, LexWords.hootData.tblLexicons.Count);
        }
    }
}
