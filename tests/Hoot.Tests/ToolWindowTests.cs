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
    }
}
