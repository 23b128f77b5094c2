using System;
using System.Windows.Forms;
using Hoot.Properties;
using Hoot.HootDataSetTableAdapters;

namespace Hoot
{
    static class Program
    {
        /// <summary>
        /// Shows the splash while Start runs, then runs the main window.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            SplashForm.ShowSplashScreen();
            frmSplash.shown.WaitOne(10000);
            Start();
            SplashForm.CloseForm();
            Application.Run(new frmHootGold());
        }

        /// <summary>
        /// Everything before the main window, logged to the Boot form: the user folders, the
        /// database, the current lexicon's words, the probability table and the colours.
        /// </summary>
        internal static void Start()
        {
            Boot boot = new Boot();
            boot.Show();
            Flags.booting = true;
            Utilities.makeUsrFolders(Settings.Default.usrFolder);
            DBManager.LoadDatabase();
            LoadLexicon();
            // combs[k-1]: the ways to draw k tiles from the bag.
            for (int k = 1; k <= Probability.combs.Length; k++)
                Probability.combs[k - 1] = Probability.Combination(Tiles.tiles.tilecount, k);
            Utilities.VerifyColors();
            Flags.booting = false;
            boot.Close();
        }

        /// <summary>
        /// Fills LexWords.hootData.tblLexiconWords, which every search reads, with the words of
        /// the current lexicon, and tblDefinitions, which the search windows show definitions from.
        /// </summary>
        internal static void LoadLexicon()
        {
            new tblLexiconWordsTableAdapter().Fill(LexWords.hootData.tblLexiconWords, Settings.Default.Lexicon);
            new tblDefinitionsTableAdapter().Fill(LexWords.hootData.tblDefinitions);
        }
    }
}
