/*
 * Checks how DBManager backs up the database, deals with a database in a read-only folder, and
 * loads one kept at the file-system root. Each test works on the database path that TestDb.Use
 * hands back. While a call runs, the program's modal boxes are answered from a Windows Forms timer
 * that fires inside their message loops. The local CopyingTo does this for the read-only warning
 * and the save dialog, while TestDb.Answering and ToolWindowTests.Choosing wrap the other calls
 * that raise boxes. The tests then read Settings.Default.Database, Flags.readOnlyGet and the files
 * on disk to see which database ended up in use.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Resources;
using System.Windows.Forms;
using Hoot.Properties;
using Xunit;

namespace Hoot.Tests
{
    public class DBManagerTests
    {
        /// <summary>
        /// Runs the action, answering Yes to the first read-only warning and No to any later one,
        /// naming path in the dialog that saves the copy, and any other box with its default button.
        /// </summary>
        static void CopyingTo(string path, Action action)
        {
            // The warning is recognised by its title, read from the program assembly's own Strings
            // resource, so the match follows whatever text that resource holds.
            string title = new ResourceManager("Hoot.Resources.Strings", typeof(Utilities).Assembly).GetString("DBReadOnly");
            var warnings = new List<Form>();
            // This Windows Forms timer ticks on the test thread, so its handler runs only while a
            // modal box opened by action pumps messages; disposing it at the end of the block
            // stops it.
            using (var timer = new Timer { Interval = 300 })
            {
                timer.Tick += (s, e) =>
                {
                    foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                    {
                        if (box.Text == title && !warnings.Contains(box)) warnings.Add(box);
                        foreach (ComboBox name in box.Controls.OfType<ComboBox>().Where(c => c.Text == "Hoot.mdb")) name.Text = path;
                        // Only warnings after the first get No. The first warning (index 0) and
                        // every other box (index -1) are accepted through their AcceptButton, and
                        // a box without one is left alone.
                        if (warnings.IndexOf(box) > 0) box.DialogResult = DialogResult.No;
                        else ((Button)box.AcceptButton)?.PerformClick();
                    }
                };
                timer.Start();
                action();
            }
        }

        [Fact]
        public void BackupCopiesTheDatabaseIntoTheBackupsFolder()
        {
            string db = TestDb.Use();
            DBManager.LoadDatabase();
            bool done = false;
            TestDb.Answering(() => done = DBManager.BackupDatabase());
            Assert.True(done);
            string[] backups = Directory.GetFiles(Path.Combine(Path.GetDirectoryName(db), "Backups"));
            Assert.Single(backups);
            Assert.Matches(@"^Hoot\d{6}-\d{4}\.mdb$", Path.GetFileName(backups[0]));
            Assert.Equal(File.ReadAllBytes(db), File.ReadAllBytes(backups[0]));
        }

        [Fact]
        public void ReadOnlyDatabaseIsCopiedToAWritablePlaceAndUsedFromThere()
        {
            string db = TestDb.Use();
            string folder = Path.Combine(Path.GetDirectoryName(db), "ReadOnly");
            string locked = Path.Combine(folder, "Hoot.mdb");
            Directory.CreateDirectory(folder);
            File.Move(db, locked);
            new DirectoryInfo(folder).Attributes = FileAttributes.ReadOnly;
            try
            {
                // A copy that fails, here into a folder where no file can be made, keeps the
                // read-only database in use.
                Settings.Default.Database = locked;
                CopyingTo("/proc/Hoot.mdb", () => DBManager.LoadDatabase());
                Assert.Equal(locked, Settings.Default.Database);
                Assert.True(Flags.readOnlyGet());

                ToolWindowTests.Choosing(() => DBManager.LoadDatabase());
                // Backslashes become slashes before GetFullPath, so a Windows-style stored path
                // compares equal to db on a file system that separates with '/'.
                Assert.Equal(db, Path.GetFullPath(Settings.Default.Database.Replace('\\', '/')));
                Assert.False(Flags.readOnlyGet());
                Assert.Equal(File.ReadAllBytes(locked), File.ReadAllBytes(db));
                Assert.Equal(2, DBManager.tableValue("SELECT Count(*) FROM tblLexicons"));
            }
            finally
            {
                // Clearing the attribute in finally leaves the folder writable even when an
                // assertion above fails.
                new DirectoryInfo(folder).Attributes = FileAttributes.Normal;
            }
        }

        [Fact]
        public void DatabaseInTheRootFolderLoads()
        {
            string db = TestDb.Use();
            // The copy sits directly under the root and is named after the test folder: for a db
            // of /tmp/t1/Hoot.mdb it is /t1.mdb.
            string root = Path.Combine(Path.GetPathRoot(db), Path.GetFileName(Path.GetDirectoryName(db)) + ".mdb");
            File.Copy(db, root);
            try
            {
                Settings.Default.Database = root;
                DBManager.LoadDatabase();
                Assert.Equal(root, Settings.Default.Database);
                Assert.False(Flags.readOnlyGet());
            }
            finally
            {
                File.Delete(root);
            }
        }
    }
}
