using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Hoot.Properties;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace Hoot.Tests
{
    /// <summary>
    /// Gives each test a copy of the default database and a user folder of its own.
    /// </summary>
    static class TestDb
    {
        public static string Use()
        {
            string dir = Path.Combine(Path.GetTempPath(), "hoot-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            string db = Path.Combine(dir, "Hoot.mdb");
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Hoot.mdb"), db);
            Settings.Default.usrFolder = dir + "\\";
            Utilities.makeUsrFolders(Settings.Default.usrFolder);
            Settings.Default.Database = db;
            Settings.Default.SetConnectionString();
            Settings.Default.Lexicon = 1;
            Settings.Default.User = 1;
            return db;
        }

        /// <summary>
        /// The default database in the lexicon, its words loaded, and the main window open.
        /// </summary>
        public static frmHootGold MainWindow(int lexicon = 1)
        {
            Use();
            Settings.Default.Lexicon = lexicon;
            DBManager.LoadDatabase();
            Program.LoadLexicon();
            var main = new frmHootGold();
            main.Show();
            return main;
        }

        public static T Find<T>(Form form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true)[0];
        }

        public static void Click(Form form, string name)
        {
            Find<Button>(form, name).PerformClick();
        }

        /// <summary>What a list of the form shows, one entry per line.</summary>
        public static string[] Shown(Form form, string list = "lstResults")
        {
            ListBox box = Find<ListBox>(form, list);
            return box.Items.Cast<object>().Select(i => box.GetItemText(i).Trim()).ToArray();
        }

        /// <summary>
        /// Runs the action while any message box that it opens is answered with its default button.
        /// </summary>
        public static void Answering(Action action)
        {
            using (Timer timer = new Timer { Interval = 300 })
            {
                timer.Tick += (s, e) =>
                {
                    foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                        box.AcceptButton?.PerformClick();
                };
                timer.Start();
                action();
            }
        }
    }
}
