using System.IO;
using System.Linq;
using System.Windows.Forms;
using Hoot.Properties;
using Xunit;

namespace Hoot.Tests
{
    /// <summary>
    /// The jobs of the tool windows, each run through the form's own controls and handlers.
    /// </summary>
    public class ToolWindowTests
    {
        static T Find<T>(Form form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true)[0];
        }

        static void Click(Form form, string name)
        {
            Find<Button>(form, name).PerformClick();
        }

        static int Count(string sql)
        {
            return DBManager.tableValue(sql);
        }

        /// <summary>A main window stand-in: an MDI parent with the trigger label that children set.</summary>
        static Form Parent()
        {
            var parent = new Form { IsMdiContainer = true };
            parent.Controls.Add(new Label { Name = "lblTrigger" });
            parent.Show();
            return parent;
        }

        static T Child<T>(Form parent) where T : Form, new()
        {
            var child = new T { MdiParent = parent };
            child.Show();
            return child;
        }

        /// <summary>Types the key into the control, as the keyboard would.</summary>
        static void Type(Control control, char key)
        {
            var msg = Message.Create(control.Handle, 0x0102, (System.IntPtr)key, System.IntPtr.Zero);
            typeof(Control).GetMethod("WndProc", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                .Invoke(control, new object[] { msg });
        }

        [Fact]
        public void KnownWordsAreListedDeletedAndCleared()
        {
            TestDb.Use();
            DBManager.tableCommand("INSERT INTO tblUserKnownWords (UserID, WordID) SELECT 1, WordID FROM Words WHERE Word IN ('ZOO', 'CAT', 'DOG');");
            DBManager.tableCommand("INSERT INTO tblUserKnownWords (UserID, WordID) SELECT 2, WordID FROM Words WHERE Word = 'EAR';");
            using (var form = new frmKnownWords())
            {
                form.Show();
                var list = Find<ListBox>(form, "lstKnownWords");
                Assert.Equal(new[] { "CAT", "DOG", "ZOO" }, list.Items.Cast<WordSet>().Select(w => w.Word));

                list.SetSelected(0, true);
                list.SetSelected(2, true);
                Click(form, "btnDeleteWords");
                Assert.Equal(new[] { "DOG" }, list.Items.Cast<WordSet>().Select(w => w.Word));
                Assert.Equal(1, Count("SELECT Count(*) FROM tblUserKnownWords WHERE UserID = 1"));

                Flags.readOnlySet(true);
                TestDb.Answering(() => Click(form, "btnClearKnown"));
                Assert.Equal(1, list.Items.Count);

                Flags.readOnlySet(false);
                TestDb.Answering(() => Click(form, "btnClearKnown"));
                Assert.Equal(0, list.Items.Count);
                Assert.Equal(0, Count("SELECT Count(*) FROM tblUserKnownWords WHERE UserID = 1"));
                Assert.Equal(1, Count("SELECT Count(*) FROM tblUserKnownWords WHERE UserID = 2"));
            }
        }
    
        [Fact]
        public void UsersAreAddedSwitchedAndDeletedWithTheirData()
        {
            TestDb.Use();
            using (var parent = Parent())
            {
                var editor = Child<frmUserEditor>(parent);
                Find<TextBox>(editor, "txtUser").Text = "Tester";
                Click(editor, "btnAddUser");
                Click(editor, "btnLogin");
                int id = Count("SELECT UserID FROM tblUsers WHERE UserName = 'Tester'");
                Assert.True(id > 1);
                Assert.Equal(id, Settings.Default.User);
                Assert.Equal("ChangeUser", Find<Label>(parent, "lblTrigger").Text);
                Assert.True(editor.IsDisposed);

                DBManager.tableCommand("INSERT INTO tblUserKnownWords (UserID, WordID) VALUES (" + id + ", 1);");
                DBManager.tableCommand("INSERT INTO tblChecklists (UserID, Task) VALUES (" + id + ", 'Study');");
                editor = Child<frmUserEditor>(parent);
                var users = Find<ListBox>(editor, "lstUsers");
                users.SetSelected(users.FindStringExact("Tester"), true);
                TestDb.Answering(() => Click(editor, "btnDelete"));
                Assert.Equal(new[] { "Player" }, users.Items.Cast<object>().Select(u => u.ToString()));
                Assert.Equal(0, Count("SELECT Count(*) FROM tblUserKnownWords WHERE UserID = " + id)
                    + Count("SELECT Count(*) FROM tblChecklists WHERE UserID = " + id));

                Type(Find<TextBox>(editor, "txtUser"), (char)27);
                Assert.True(editor.IsDisposed);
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
            form.txtProgress.Clear();
            Click(form, "btnLookup");
            return form.txtProgress.Text;
        }

        [Fact]
        public void DefinitionFilesOfBothFormatsAreLoadedAndLookedUp()
        {
            TestDb.Use();
            string spaced = Settings.Default.usrFolder + "spaced.txt", tabbed = Settings.Default.usrFolder + "tabbed.txt";
            File.WriteAllLines(spaced, new[] { "CAT a small domesticated feline", "ZYZZYVA a tropical weevil" });
            File.WriteAllLines(tabbed, new[] { "DOG(S,GED)\ta domesticated canine", "QUOKKA\ta small wallaby" });
            using (var parent = Parent())
            {
                var form = Child<frmDefinitions>(parent);
                AddDefinitions(form, spaced, "Spaced", "OneWord");
                Assert.Equal("ChangeLexicon", Find<Label>(parent, "lblTrigger").Text);
                AddDefinitions(form, tabbed, "Tabbed", "TabAndSpace");

                Assert.Contains("CAT a small domesticated feline\r\n\t\t - Spaced (en)", LookUp(form, "CAT"));
                Assert.Contains("ZYZZYVA a tropical weevil\r\n\t\t - Spaced (en)", LookUp(form, "ZYZZYVA"));
                Assert.Contains("a domesticated canine\r\n\t\t - Tabbed (en)", LookUp(form, "DOGGED"));
                Assert.Contains("a small wallaby\r\n\t\t - Tabbed (en)", LookUp(form, "QUOKKA"));
                Assert.Contains("No definition for EAR", LookUp(form, "EAR"));
                Assert.Equal(0, Count("SELECT Count(*) FROM DefinitionFile"));

                new HootDataSetTableAdapters.tblDefinitionsTableAdapter().Fill(LexWords.hootData.tblDefinitions);
                Assert.Equal("CAT - a small domesticated feline", new HookSet("CAT").Definition);
                Assert.Equal("DOGS - a domesticated canine", new HookSet("DOGS").Definition);
            }
        }
    
        /// <summary>Clicks a control that has no PerformClick, as the mouse would.</summary>
        static void Press(Control control)
        {
            typeof(Control).GetMethod("OnClick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                .Invoke(control, new object[] { System.EventArgs.Empty });
        }

        /// <summary>
        /// Runs the action while any dialog that it opens is answered with its OK (or Open, Save) button,
        /// which common dialogs under Mono do not make their accept button.
        /// </summary>
        static void Choosing(System.Action action)
        {
            using (var timer = new Timer { Interval = 300 })
            {
                timer.Tick += (s, e) =>
                {
                    foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                        Buttons(box).FirstOrDefault(b => new[] { "OK", "&Open", "&Save", "Open", "Save" }.Contains(b.Text))?.PerformClick();
                };
                timer.Start();
                action();
            }
        }

        static System.Collections.Generic.IEnumerable<Button> Buttons(Control control)
        {
            return control.Controls.Cast<Control>().SelectMany(c => c is Button ? new[] { (Button)c } : Buttons(c));
        }

        /// <summary>Gets a field of the form, such as the choice waiting in one of its dialogs.</summary>
        static T Field<T>(Form form, string name)
        {
            return (T)form.GetType().GetField(name, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(form);
        }

        [Fact]
        public void DisplaySettingsArePreviewedSavedAndSentToOpenWindows()
        {
            TestDb.Use();
            using (var parent = Parent())
            {
                var form = Child<frmDisplaySettings>(parent);
                var panel = Find<Panel>(form, "pnlDisplay");
                var list = Find<ListBox>(form, "lstDesign");
                var hooks = Find<Button>(form, "btnHookPreview");

                Press(Find<Label>(form, "tileThree"));
                Assert.Equal(Find<Panel>(form, "thmThree").BackColor, panel.BackColor);
                Assert.Equal(Find<Button>(form, "btnThree").BackColor, hooks.BackColor);

                Field<ColorDialog>(form, "palette").Color = System.Drawing.Color.Navy;
                Choosing(() => Click(form, "btnBgColor"));
                Assert.Equal(System.Drawing.Color.Navy, panel.BackColor);
                Choosing(() => Click(form, "btnBtnText"));
                Assert.Equal(System.Drawing.Color.Navy, hooks.ForeColor);

                var typeset = Field<FontDialog>(form, "typeset");
                typeset.Font = new System.Drawing.Font("DejaVu Sans", 14);
                Choosing(() => Click(form, "btnListFont"));
                Assert.Equal(14, list.Font.Size);
                typeset.Font = new System.Drawing.Font("DejaVu Sans Mono", 9);
                Choosing(() => Click(form, "btnHookFont"));
                Assert.Equal(14, list.Font.Size);
                hooks.PerformClick();
                Assert.Equal("Hooks", list.DisplayMember);
                Assert.Equal(9, list.Font.Size);
                hooks.PerformClick();
                Assert.Equal(14, list.Font.Size);

                Click(form, "btnResetSettings");
                Assert.Equal(System.Drawing.Color.PeachPuff, panel.BackColor);
                Assert.Equal(System.Drawing.Color.CornflowerBlue, hooks.BackColor);
                Assert.Equal(12, list.Font.Size);

                Settings.Default.usrBgColor = System.Drawing.Color.Gray;
                Find<Label>(form, "lblTrigger").Text = "UpdateDisplay";
                Assert.Equal(System.Drawing.Color.Gray, form.BackColor);

                Press(Find<Panel>(form, "thmThree"));
                Click(form, "btnSaveDesign");
                Assert.Equal(Find<Panel>(form, "thmThree").BackColor, Settings.Default.usrBgColor);
                Assert.Equal(Find<Button>(form, "btnThree").BackColor, Settings.Default.usrBtnColor);
                Assert.Equal(12, Settings.Default.usrFont.Size);
                Assert.Equal(Settings.Default.usrBgColor, form.BackColor);
                Assert.Equal("UpdateDisplay", Find<Label>(parent, "lblTrigger").Text);
            }
        }
    }
}
