/*
 * Drives the tool windows opened from the main window's ribbon: known words, lexicon choice,
 * users, subjects, definition files, display settings, the about box and word import. Each test
 * starts the program on a fresh database copy through Main, opens a window with Open, works its
 * controls, and then checks both the window and the database through Count. Choosing accepts the
 * dialogs that buttons open and returns the texts of the message boxes. PressKey, Press and Field
 * reach protected handlers and private fields through reflection.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Hoot.Properties;
using Xunit;

using static Hoot.Tests.TestDb;

namespace Hoot.Tests
{
    /// <summary>
    /// The jobs of the tool windows, each run through the form's own controls and handlers.
    /// </summary>
    public class ToolWindowTests
    {
        static int Count(string sql)
        {
            // Returns the query's single value as an int; it is used both for counts and for the
            // UserID lookup below.
            return DBManager.tableValue(sql);
        }

        /// <summary>Starts the program on a copy of the default database and shows its main window.</summary>
        static frmHootGold Main()
        {
            TestDb.Use();
            // Program.Start loads the lexicon and probabilities, in place of the LoadDatabase and
            // LoadLexicon pair that TestDb.MainWindow calls.
            Program.Start();
            var main = new frmHootGold();
            main.Show();
            return main;
        }

        /// <summary>Opens a tool window from the main window's Tools menu.</summary>
        static T Open<T>(frmHootGold main, string command) where T : Form
        {
            // Ribbon items are matched by their visible text, so a renamed item makes First throw.
            var tools = (ToolStripDropDownButton)main.ribbonMain.Items.Cast<ToolStripItem>().First(i => i.Text == "Tools");
            tools.DropDownItems.Cast<ToolStripItem>().First(i => i.Text == command).PerformClick();
            // The last child of that type is taken to be the window the command has just opened.
            return main.MdiChildren.OfType<T>().Last();
        }

        /// <summary>Types the key into the control, as the keyboard would.</summary>
        static void PressKey(Control control, char key)
        {
            // Reading Handle creates the control's window if it has none yet; the key goes in the
            // first message parameter and the second is zero.
            var msg = Message.Create(control.Handle, 0x0102, (IntPtr)key, IntPtr.Zero);
            // WndProc is protected, so reflection is used to have the control process the message
            // as it would a keystroke.
            typeof(Control).GetMethod("WndProc", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(control, new object[] { msg });
        }

        /// <summary>Clicks a control that has no PerformClick, as the mouse would.</summary>
        static void Press(Control control)
        {
            // OnClick is protected; calling it raises the Click handlers of labels and panels,
            // which have no PerformClick.
            typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(control, new object[] { EventArgs.Empty });
        }

        /// <summary>
        /// Runs the action while any dialog that it opens is answered with its accept button, or its OK
        /// (Open, Save) button, which common dialogs under Mono do not make their accept button.
        /// Returns the text of each message box answered.
        /// </summary>
        internal static List<string> Choosing(Action action)
        {
            var seen = new List<Form>();
            var texts = new List<string>();
            using (var timer = new Timer { Interval = 300 })
            {
                timer.Tick += (s, e) =>
                {
                    foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                    {
                        // Only message box forms have this private field; for other dialogs it is
                        // null.
                        var text = box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                        // seen stops a box's text from being recorded again while it stays open
                        // across several ticks.
                        if (text != null && !seen.Contains(box))
                            texts.Add((string)text.GetValue(box));
                        // The accept button is clicked, or failing that the first nested button
                        // captioned OK, Open or Save, with or without its ampersand; a dialog with
                        // neither is left open.
                        seen.Add(box);
                        ((Button)box.AcceptButton ?? All<Button>(box).FirstOrDefault(b => new[] { "OK", "&Open", "&Save", "Open", "Save" }.Contains(b.Text)))?.PerformClick();
                    }
                };
                timer.Start();
                action();
            }
            // The texts are in the order the boxes were first seen.
            return texts;
        }

        static IEnumerable<T> All<T>(Control control) where T : Control
        {
            // Searches depth first, and a control that matches is not searched for children of its
            // own.
            return control.Controls.Cast<Control>().SelectMany(c => c is T ? new[] { (T)c } : All<T>(c));
        }

        /// <summary>Gets a field of the form, such as the choice waiting in one of its dialogs.</summary>
        static T Field<T>(Form form, string name)
        {
            // An unknown field name makes GetField return null, so GetValue throws a
            // NullReferenceException.
            return (T)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        [Fact]
        public void KnownWordsAreListedDeletedAndCleared()
        {
            using (var main = Main())
            {
                // User 1 knows three words and user 2 knows one, so the test can check that
                // clearing touches only the current user.
                DBManager.tableCommand("INSERT INTO tblUserKnownWords (UserID, WordID) SELECT 1, WordID FROM Words WHERE Word IN ('ZOO', 'CAT', 'DOG');");
                DBManager.tableCommand("INSERT INTO tblUserKnownWords (UserID, WordID) SELECT 2, WordID FROM Words WHERE Word = 'EAR';");
                var form = Open<frmKnownWords>(main, "Known words");
                var list = Find<ListBox>(form, "lstKnownWords");
                // Only user 1's words are listed, in alphabetical order.
                Assert.Equal(new[] { "CAT", "DOG", "ZOO" }, list.Items.Cast<WordSet>().Select(w => w.Word));

                list.SetSelected(0, true);
                // Selecting CAT and ZOO and deleting them leaves only DOG, both in the list and in
                // the table.
                list.SetSelected(2, true);
                Click(form, "btnDeleteWords");
                Assert.Equal(new[] { "DOG" }, list.Items.Cast<WordSet>().Select(w => w.Word));
                Assert.Equal(1, Count("SELECT Count(*) FROM tblUserKnownWords WHERE UserID = 1"));

                Flags.readOnlySet(true);
                // With the read-only flag set, clearing leaves the list unchanged.
                TestDb.Answering(() => Click(form, "btnClearKnown"));
                Assert.Equal(1, list.Items.Count);

                Flags.readOnlySet(false);
                TestDb.Answering(() => Click(form, "btnClearKnown"));
                Assert.Equal(0, list.Items.Count);
                Assert.Equal(0, Count("SELECT Count(*) FROM tblUserKnownWords WHERE UserID = 1"));
                // User 2's row survives the clear.
                Assert.Equal(1, Count("SELECT Count(*) FROM tblUserKnownWords WHERE UserID = 2"));
            }
        }

        [Fact]
        public void TheLexiconChosenInTheRibbonIsLoadedAndKeptForTheNextStart()
        {
            using (var main = Main())
            {
                Assert.Equal("English Common", main.cboLexicon.Text);
                DBManager.tableCommand("INSERT INTO tblLexicons (LexiconName) VALUES ('Marsupials');");
                // OnDropDown is protected; raising it makes the box reload the lexicon names,
                // which now include the inserted one.
                typeof(ToolStripComboBox).GetMethod("OnDropDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(main.cboLexicon, new object[] { EventArgs.Empty });
                Assert.Equal(new[] { "English Common", "French Verbs", "Marsupials" }, main.cboLexicon.Items.Cast<string>());
                main.cboLexicon.SelectedIndex = 1;
                // Committing index 1 loads lexicon 2, whose words include PARLONS.
                typeof(ComboBox).GetMethod("OnSelectionChangeCommitted", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(main.cboLexicon.ComboBox, new object[] { EventArgs.Empty });
                Assert.True(InLexicon("PARLONS"));
                // Reload drops the in-memory settings and reads the saved ones, so the check
                // proves that the choice was saved.
                Settings.Default.Reload();
                Assert.Equal(2, Settings.Default.Lexicon);
            }
        }

        [Fact]
        public void UsersAreAddedSwitchedAndDeletedWithTheirData()
        {
            using (var main = Main())
            {
                // The user logged in is kept for the next start.
                Settings.Default.Save();
                var editor = Open<frmUserEditor>(main, "Users");
                Find<TextBox>(editor, "txtUser").Text = "Tester";
                Click(editor, "btnAddUser");
                // Count is used here to read the new user's ID.
                int id = Count("SELECT UserID FROM tblUsers WHERE UserName = 'Tester'");
                DBManager.tableCommand("INSERT INTO tblUserKnownWords (UserID, WordID) VALUES (" + id + ", 1);");
                DBManager.tableCommand("INSERT INTO tblChecklists (UserID, Task) VALUES (" + id + ", 'Study');");
                // Logging in as Tester saves the user setting, closes the editor and shows
                // Tester's checklist in the main window's list view.
                Click(editor, "btnLogin");
                Settings.Default.Reload();
                Assert.Equal(id, Settings.Default.User);
                Assert.Equal(new[] { "Study" }, All<ListView>(main).Single().Items.Cast<ListViewItem>().Select(i => i.Text));
                Assert.True(editor.IsDisposed);

                editor = Open<frmUserEditor>(main, "Users");
                var users = Find<ListBox>(editor, "lstUsers");
                users.SetSelected(users.FindStringExact("Tester"), true);
                // Answering confirms the delete prompt, and the user's known words and checklist
                // rows are deleted along with the user.
                TestDb.Answering(() => Click(editor, "btnDelete"));
                Assert.Equal(new[] { "Player" }, users.Items.Cast<object>().Select(u => u.ToString()));
                Assert.Equal(0, Count("SELECT Count(*) FROM tblUserKnownWords WHERE UserID = " + id)
                    + Count("SELECT Count(*) FROM tblChecklists WHERE UserID = " + id));

                // Tester, who was logged in, is gone, so closing the editor asks for a login.
                using (var timer = new Timer { Interval = 300 })
                {
                    timer.Tick += (s, e) =>
                    {
                        foreach (var login in Application.OpenForms.OfType<frmLogin>().ToList())
                        {
                            // The first user in the login list is chosen, and the final check
                            // expects user 1.
                            login.lstUsers.SelectedIndex = 0;
                            login.btnLogin.PerformClick();
                        }
                    };
                    timer.Start();
                    // The key sent to the name box closes the editor, which opens the login window
                    // that the timer answers.
                    PressKey(Find<TextBox>(editor, "txtUser"), (char)27);
                }
                Assert.True(editor.IsDisposed);
                Assert.Equal(1, Settings.Default.User);
            }
        }

        [Fact]
        public void SubjectsReloadAfterAShorterCategoryAndEditIgnoresATypedName()
        {
            using (var main = Main())
            {
                main.ribbonMain.Items.Cast<ToolStripItem>().First(i => i.Text == "Subjects").PerformClick();
                var form = main.MdiChildren.OfType<frmSubjects>().Single();
                var lists = Find<ComboBox>(form, "cboListSelect");
                // Category 2 and its second list are chosen, then category 1, whose list is
                // shorter, so the selected index no longer fits.
                Find<ComboBox>(form, "cboCategory").SelectedValue = 2;
                lists.SelectedIndex = 1;
                Find<ComboBox>(form, "cboCategory").SelectedValue = 1;
                // Writing the trigger label starts the window's ChangeLanguage handling, which
                // must reset the list choice to the first entry.
                Find<Label>(form, "lblTrigger").Text = "ChangeLanguage";
                Assert.Equal(0, lists.SelectedIndex);

                // A Z typed into the list box is not taken as a list name, so Edit opens no list
                // editor.
                PressKey(lists, 'Z');
                Click(form, "btnEdit");
                Assert.Empty(main.MdiChildren.OfType<frmSubjectListEditor>());
            }
        }

        /// <summary>Adds the file, typed into the path box, as a new dictionary in the given format.</summary>
        static void AddDefinitions(frmDefinitions form, string file, string dictionary, string format)
        {
            Find<TextBox>(form, "txtFile").Text = file;
            Find<TextBox>(form, "txtDictionary").Text = dictionary;
            Find<RadioButton>(form, format).Checked = true;
            Click(form, "btnDefList");
        }

        static string LookUp(frmDefinitions form, string word)
        {
            Find<TextBox>(form, "txtLookup").Text = word;
            // The progress box is cleared first so the returned text comes from this lookup alone.
            form.txtProgress.Clear();
            Click(form, "btnLookup");
            return form.txtProgress.Text;
        }

        [Fact]
        public void DefinitionFilesOfBothFormatsAreLoadedAndLookedUp()
        {
            var main = Main();
            string spaced = Settings.Default.usrFolder + "spaced.txt", tabbed = Settings.Default.usrFolder + "tabbed.txt";
            // OneWord format: the word, a space and then the definition.
            File.WriteAllLines(spaced, new[] { "CAT a small domesticated feline", "ZYZZYVA a tropical weevil" });
            // TabAndSpace format: the word with its endings in brackets, a tab and then the
            // definition.
            File.WriteAllLines(tabbed, new[] { "DOG(S,GED)\ta domesticated canine", "QUOKKA\ta small wallaby" });
            using (main)
            {
                var form = Open<frmDefinitions>(main, "Definitions");
                AddDefinitions(form, spaced, "Spaced", "OneWord");
                AddDefinitions(form, tabbed, "Tabbed", "TabAndSpace");

                Assert.Contains("CAT a small domesticated feline\r\n\t\t - Spaced (en)", LookUp(form, "CAT"));
                Assert.Contains("ZYZZYVA a tropical weevil\r\n\t\t - Spaced (en)", LookUp(form, "ZYZZYVA"));
                // DOGGED is found through the GED ending of DOG(S,GED) and gets that entry's
                // definition.
                Assert.Contains("a domesticated canine\r\n\t\t - Tabbed (en)", LookUp(form, "DOGGED"));
                Assert.Contains("a small wallaby\r\n\t\t - Tabbed (en)", LookUp(form, "QUOKKA"));
                Assert.Contains("No definition for EAR", LookUp(form, "EAR"));
                // The DefinitionFile table is empty after both loads.
                Assert.Equal(0, Count("SELECT Count(*) FROM DefinitionFile"));

                // The main window reloaded the lexicon on "ChangeLexicon": the search windows show these.
                Assert.Equal("CAT - a small domesticated feline", new HookSet("CAT").Definition);
                Assert.Equal("DOGS - a domesticated canine", new HookSet("DOGS").Definition);
            }
        }
    
        [Fact]
        public void DisplaySettingsArePreviewedSavedAndSentToOpenWindows()
        {
            using (var main = Main())
            {
                var search = new frmCombo { MdiParent = main };
                search.Show();
                var words = new List<HookSet> { new HookSet("CAT") };
                // The slide and tiny show windows have no MDI parent, so the test closes them
                // itself at the end.
                var slides = new frmSlideShow("Slides", words);
                var tiny = new frmTinyShow("Tiny", words);
                slides.Show();
                tiny.Show();
                var form = Open<frmDisplaySettings>(main, "Display");
                var panel = Find<Panel>(form, "pnlDisplay");
                var list = Find<ListBox>(form, "lstDesign");
                var hooks = Find<Button>(form, "btnHookPreview");

                // Clicking the third tile previews its theme: the panel takes the theme panel's
                // colour and the hook button takes the theme button's colour.
                Press(Find<Label>(form, "tileThree"));
                Assert.Equal(Find<Panel>(form, "thmThree").BackColor, panel.BackColor);
                Assert.Equal(Find<Button>(form, "btnThree").BackColor, hooks.BackColor);

                // The colour dialog's choice is set in advance and Choosing accepts the dialog, so
                // Navy is the colour the buttons apply.
                Field<ColorDialog>(form, "palette").Color = Color.Navy;
                Choosing(() => Click(form, "btnBgColor"));
                Assert.Equal(Color.Navy, panel.BackColor);
                Choosing(() => Click(form, "btnBtnText"));
                Assert.Equal(Color.Navy, hooks.ForeColor);

                var typeset = Field<FontDialog>(form, "typeset");
                typeset.Font = new Font("DejaVu Sans", 14);
                // The list font changes to 14 points at once.
                Choosing(() => Click(form, "btnListFont"));
                Assert.Equal(14, list.Font.Size);
                typeset.Font = new Font("DejaVu Sans Mono", 9);
                // The hook font is kept separate, so the list stays at 14 points until the hook
                // preview is turned on.
                Choosing(() => Click(form, "btnHookFont"));
                Assert.Equal(14, list.Font.Size);
                // The preview button switches the list to showing hooks in the hook font, and a
                // second click switches it back.
                hooks.PerformClick();
                Assert.Equal("Hooks", list.DisplayMember);
                Assert.Equal(9, list.Font.Size);
                hooks.PerformClick();
                Assert.Equal(14, list.Font.Size);

                // Reset restores the default colours and the 12-point list font.
                Click(form, "btnResetSettings");
                Assert.Equal(Color.PeachPuff, panel.BackColor);
                Assert.Equal(Color.CornflowerBlue, hooks.BackColor);
                Assert.Equal(12, list.Font.Size);

                Settings.Default.usrBgColor = Color.Gray;
                // The UpdateDisplay trigger recolours the form from the settings.
                Find<Label>(form, "lblTrigger").Text = "UpdateDisplay";
                Assert.Equal(Color.Gray, form.BackColor);

                Press(Find<Panel>(form, "thmThree"));
                // Saving writes the theme's colours and the 12-point font to the settings and
                // gives the open search and show windows the saved background.
                Click(form, "btnSaveDesign");
                Assert.Equal(Find<Panel>(form, "thmThree").BackColor, Settings.Default.usrBgColor);
                Assert.Equal(Find<Button>(form, "btnThree").BackColor, Settings.Default.usrBtnColor);
                Assert.Equal(12, Settings.Default.usrFont.Size);
                Assert.Equal(Settings.Default.usrBgColor, form.BackColor);
                foreach (Form shown in new Form[] { search, slides, tiny })
                    Assert.Equal(Settings.Default.usrBgColor, shown.BackColor);
                slides.Close();
                tiny.Close();
            }
        }
    
        /// <summary>
        /// Mono's shell launch here opens neither a document nor a web address (it never starts
        /// xdg-open), so both buttons take their failure path.
        /// </summary>
        [Fact]
        public void AboutShowsTheVersionsAndReportsWhatItCannotOpen()
        {
            using (var main = Main())
            using (var about = new frmAbout())
            {
                about.Show();
                // The version text has three numbers, a revision and the database version.
                Assert.Matches(@"^Version \d+\.\d+\.\d+ \(Revision \d+\) DB:2$", Find<TextBox>(about, "txtVersion").Text);
                var shown = Choosing(() => { Click(about, "btnChangeLog"); Click(about, "btnWebLink"); });
                // Both buttons fail, and each reports its failure in a message box that Choosing
                // accepts and records in order.
                Assert.Equal(new[] { "log.txt not found", "Cannot find the specified file" }, shown);
            }
        }
    
        /// <summary>Adds the words of the file, or the typed words when there is no file, to the current lexicon.</summary>
        static List<string> AddWords(frmAddLexiconEntries form, string file, string words, string format)
        {
            Find<RadioButton>(form, format).Checked = true;
            Find<TextBox>(form, "txtImportFile").Text = file;
            Find<TextBox>(form, "txtMyWord").Text = words;
            // An empty file path means the typed words are added with btnAddSingle; otherwise the
            // file is imported.
            return Choosing(() => Click(form, file == "" ? "btnAddSingle" : "btnAddLexicon"));
        }

        static bool InLexicon(string word)
        {
            // Searches the lexicon table loaded in memory, not the database.
            return LexWords.hootData.tblLexiconWords.Any(r => (string)r["Word"] == word);
        }

        [Fact]
        public void WordFilesAndTypedWordsAreAddedToTheLexicon()
        {
            using (var main = Main())
            {
                var form = Open<frmAddLexiconEntries>(main, "Add words");
                string lines = Settings.Default.usrFolder + "lines.txt", all = Settings.Default.usrFolder + "all.txt";
                File.WriteAllLines(lines, new[] { "QUOKKA a small wallaby", "WOMBAT(S) a burrower", "CAT" });
                File.WriteAllLines(all, new[] { "NUMBAT BILBY(/IES)", "dingo" });

                Flags.readOnlySet(true);
                // Read-only mode refuses the import with a single message and adds nothing.
                Assert.Single(AddWords(form, lines, "", "OneWord"));
                Assert.False(InLexicon("QUOKKA"));
                Flags.readOnlySet(false);

                // Now the import gives two messages and leaves one file in the user folder's
                // Backups.
                Assert.Equal(2, AddWords(form, lines, "", "OneWord").Count);
                Assert.Single(Directory.GetFiles(Settings.Default.usrFolder + "Backups"));
                // AllWord format takes every token on a line as a word: BILBY(/IES) also adds
                // BILBIES, and the lower-case dingo is stored as DINGO.
                AddWords(form, all, "", "AllWord");
                // Typed words go one per line.
                AddWords(form, "", "EMU\r\nKOALA", "OneWord");
                foreach (string word in new[] { "QUOKKA", "WOMBAT", "WOMBATS", "CAT", "NUMBAT", "BILBY", "BILBIES", "DINGO", "EMU", "KOALA" })
                    Assert.True(InLexicon(word), word);
                // OneWord format takes only the first word of each line, so no word from a
                // definition, such as SMALL, is added.
                Assert.False(InLexicon("SMALL"));
                // CAT, which the lexicon already has, is not added a second time.
                Assert.Equal(1, Count("SELECT Count(*) FROM Words WHERE Word = 'CAT'"));

                DBManager.tableCommand("INSERT INTO tblLexicons (LexiconName) VALUES ('Marsupials');");
                // The UpdateLexicons trigger reloads the lexicon box, which then lists the third
                // lexicon that was just inserted.
                Find<Label>(form, "lblTrigger").Text = "UpdateLexicons";
                Assert.Equal(3, Find<ComboBox>(form, "cboLexicon").Items.Count);

                // Mono has no help viewer for the help file, and says so.
                var help = Choosing(() => typeof(Control).GetMethod("OnHelpRequested", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(form, new object[] { new HelpEventArgs(Point.Empty) }));
                // OnHelpRequested is raised through reflection, and Single requires that exactly
                // one message box was shown.
                Assert.StartsWith("The help viewer could not load", help.Single());
            }
        }
    }
}
