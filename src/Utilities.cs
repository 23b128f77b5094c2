/*
 * Gathers static helpers used across the program: boot and general logging, a guard that keeps
 * text and tile colors visible against the background, known-word lookups, saving and loading
 * searches as text files, and closing or surfacing forms. Paths are built by appending directly to
 * Properties.Settings.Default.usrFolder, so that setting is expected to end with a backslash.
 * makeUsrFolders creates the Searches folder that both search dialogs start in.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using System.IO;
using System.Resources;
using System.Reflection;


namespace Hoot
{    
    class Utilities
    {
        /// <summary>
        /// Empty until the first boot message arrives; BootAction then fills in the log path and
        /// uses this empty check so the creation note appears only once.
        /// </summary>
        static public string bootLog = "";
        /// <summary>
        /// Does nothing unless Flags.booting is set, and expects an open form named "Boot". Each
        /// message is shown through that form's progressText and appended, with a short time stamp,
        /// to hootboot.Log in the user's Personal folder. The file is opened and closed on each
        /// call, so every line reaches the disk at once.
        /// </summary>
        public static void BootAction(string message)
        {
            if (!Flags.booting) return;
            Boot bootForm = (Boot)Application.OpenForms["Boot"];
            if (bootLog == "")
            {
                bootLog = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\hootboot.Log";
                bootForm.progressText = DateTime.Now.ToShortTimeString() + " Creating " + bootLog;
            }
            bootForm.progressText = DateTime.Now.ToShortTimeString() + " " + message;
            StreamWriter newLog = new StreamWriter(bootLog, true);
            newLog.WriteLine(DateTime.Now.ToShortTimeString() + " " + message);
            newLog.Close();
        }
        /// <summary>
        /// Appends one time-stamped line to hoot.log in the user folder; append mode creates the
        /// file if it is absent.
        /// </summary>
        public static void LogAction(string message)
        {
            string logfile = Properties.Settings.Default.usrFolder + "hoot.log";
            StreamWriter newLog = new StreamWriter(logfile, true);
            newLog.WriteLine(DateTime.Now.ToShortTimeString() + " " + message);
            newLog.Close();
        }
        /// <summary>
        /// Repairs colors that would be invisible. When the text or tile color equals the
        /// background, it becomes black, or white if the background is itself black. For example,
        /// white text on white becomes black, and black tiles on black become white. Settings are
        /// saved only when something changed.
        /// </summary>
        public static void VerifyColors()
        {
            if (Properties.Settings.Default.usrTextColor == Properties.Settings.Default.usrBgColor)
            {
                if (Properties.Settings.Default.usrBgColor != Color.Black)
                    Properties.Settings.Default.usrTextColor = Color.Black;
                else
                    Properties.Settings.Default.usrTextColor = Color.White;
                Properties.Settings.Default.Save();
            }
            if (Properties.Settings.Default.usrTileColor == Properties.Settings.Default.usrBgColor)
            {
                if (Properties.Settings.Default.usrBgColor != Color.Black)
                    Properties.Settings.Default.usrTileColor = Color.Black;
                else
                    Properties.Settings.Default.usrTileColor = Color.White;
                Properties.Settings.Default.Save();
            }
        }
        /// <summary>
        /// Returns true when FindWord returns a value for this word and the current user, and false
        /// when it returns null.
        /// </summary>
        public static bool wordKnown(int WordID)
        {
            HootDataSetTableAdapters.tblUserKnownWordsTableAdapter adp = new HootDataSetTableAdapters.tblUserKnownWordsTableAdapter();
            if (adp.FindWord(WordID, Properties.Settings.Default.User) == null)
                return false;
            else
                return true;
        }
        /// <summary>
        /// Returns FindWord's value for this word and user as an int. Call it only for words that
        /// wordKnown reports as known, because unboxing a null result throws.
        /// </summary>
        public static int wordKnownID(int WordID)
        {
            HootDataSetTableAdapters.tblUserKnownWordsTableAdapter adp = new HootDataSetTableAdapters.tblUserKnownWordsTableAdapter();
            return (int)adp.FindWord(WordID, Properties.Settings.Default.User);
        }
        /// <summary>
        /// Asks the user for a search file, starting in the Searches folder, and returns null on
        /// any result other than OK. Otherwise the chosen path is parsed by the overload below.
        /// </summary>
        public static SearchSpecs LoadSearch()
        {
            string searchFile = "";
            OpenFileDialog loadFile = new OpenFileDialog();
            loadFile.DefaultExt = "txt";

            loadFile.InitialDirectory = Properties.Settings.Default.usrFolder + "Searches\\";
            if (loadFile.ShowDialog() == DialogResult.OK)
                searchFile = loadFile.FileName;
            else
                return null;
            return LoadSearch(searchFile);
        }

        /// <summary>
        /// Reads Key: value lines into a new SearchSpecs. The recognized keys are SearchType,
        /// Letters, MinLen, MaxLen, Prefix, Suffix and Filter, matched exactly and
        /// case-sensitively. Other keys and lines without a colon are ignored, and a repeated key
        /// keeps its last value. A read or number error shows a message and returns the specs
        /// filled so far.
        /// </summary>
        public static SearchSpecs LoadSearch(string searchFile)
        {
            Assembly myAssembly = typeof(Utilities).Assembly;
            ResourceManager resMgr = new ResourceManager("Hoot.Resources.Strings", myAssembly);
            SearchSpecs Specs = new SearchSpecs();
            StreamReader SearchD = new StreamReader(searchFile);
            try
            {
                using (SearchD)
                {
                    char aChar = (char)SearchD.Peek();
                    // A first line that starts with '/' is read and dropped, so it is never parsed
                    // as a setting.
                    if (aChar == '/')
                    {
                        string firstline = SearchD.ReadLine();
                        firstline = firstline.Substring(Math.Min(3, firstline.Length));
                    }
                    do
                    {
                        string lineread = "";
                        string value = "";
                        string key = "";
                        // ReadToEnd consumes the rest of the stream, so the surrounding loop body
                        // runs once.
                        string Alltext = SearchD.ReadToEnd();
                        string[] lines = Alltext.Split(new char[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);
                        foreach (string line in lines)
                        {
                            lineread = line;
                            lineread = lineread.Trim();
                            if (lineread.Length == 0)
                            {
                                continue;
                            }
                            // Only the first colon splits the line, so a value may itself contain
                            // colons; for example, "Filter: a:b" gives the key Filter and the
                            // value a:b.
                            int pos = lineread.IndexOf(':');
                            if (pos == -1)
                            {
                                continue;
                            }
                            value = lineread.Substring(pos + 1, lineread.Length - (pos + 1));
                            value = value.Trim();
                            // The key is not trimmed, so a space before the colon, as in "MinLen :
                            // 5", leaves the key unmatched.
                            key = lineread.Substring(0, pos);
                            if (key == "SearchType") Specs.searchtype = value;
                            if (key == "Letters") Specs.letters = value;
                            // int.Parse throws on a non-numeric value, which ends the parse
                            // through the catch below.
                            if (key == "MinLen") Specs.minLen = int.Parse(value);
                            if (key == "MaxLen") Specs.maxLen = int.Parse(value);
                            if (key == "Prefix") Specs.prefix = value;
                            if (key == "Suffix") Specs.suffix = value;
                            if (key == "Filter") Specs.filter = value;
                        }
                    } while (!(SearchD.EndOfStream));
                }
            }
            catch (Exception err)
            {
                SearchD.Close();
                MessageBox.Show(String.Format("{0} {1} ({2})", resMgr.GetString("ErrorReading"), searchFile, err));
            }
            SearchD.Close();
            return Specs;
        }

        /// <summary>
        /// Writes a search in the Key: value format that LoadSearch reads, then records the path as
        /// a recent item. The Searches folder is created if needed and the dialog opens there. An
        /// existing file is replaced only after the user answers Yes to the overwrite prompt.
        /// </summary>
        public static void SaveSearch(SearchSpecs specs)
        {
            Assembly myAssembly = typeof(Utilities).Assembly;
            ResourceManager resMgr = new ResourceManager("Hoot.Resources.Strings", myAssembly);
            // Nothing is saved when letters are missing, except for a LetterCount search.
            if (specs.searchtype!="LetterCount" && specs.letters == null)
                return;
            string folder = Properties.Settings.Default.usrFolder + "Searches\\";
            Directory.CreateDirectory(folder);
            SaveFileDialog saveFile = new SaveFileDialog();
            saveFile.InitialDirectory = folder;
            saveFile.DefaultExt = "txt";
            string searchFile = "";
            if (saveFile.ShowDialog() != DialogResult.Cancel)
            {
                searchFile = saveFile.FileName;
                if (searchFile == "")
                    return;
                if (File.Exists(searchFile))
                {
                    string mess = String.Format("{0} {1}\r\n{2}?", searchFile, resMgr.GetString("FileExists"), resMgr.GetString("Overwrite"));
                    string dtitle = resMgr.GetString("File Exists") + " . . .";
                    DialogResult result = MessageBox.Show(mess, dtitle, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);
                    if (result == DialogResult.No)
                        return; 
                }
                StreamWriter newSearch = new StreamWriter(searchFile);
                try
                {
                    // SearchType is always written; the other keys are written only when set. A
                    // zero MinLen or MaxLen is therefore left out and reads back as the default 0.
                    newSearch.WriteLine ("SearchType: {0}", specs.searchtype);
                    if (specs.letters!=null) newSearch.WriteLine ("Letters: {0}", specs.letters);
                    if (specs.minLen!=0)     newSearch.WriteLine ("MinLen: {0}", specs.minLen);
                    if (specs.maxLen!=0)     newSearch.WriteLine ("MaxLen: {0}", specs.maxLen);
                    if (specs.prefix!=null)  newSearch.WriteLine ("Prefix: {0}", specs.prefix);
                    if (specs.suffix!=null)  newSearch.WriteLine ("Suffix: {0}", specs.suffix);
                    if (specs.filter!=null)  newSearch.WriteLine ("Filter: {0}", specs.filter);
                }
                catch (Exception ex)
                {
                    newSearch.Close();
                    MessageBox.Show(String.Format("{0} {1} ({2})", resMgr.GetString("ErrorCopying"), searchFile, ex));
                }
                newSearch.Close();
                // The saved path, tagged SavedSearch, is passed to RecentItems.AddRecentItem and
                // RecentItems.OrbInsertRecentItem.
                RecentItem rc = new RecentItem("SavedSearch", searchFile);
                RecentItems.AddRecentItem(rc);
                RecentItems.OrbInsertRecentItem(rc);
            }
        }
        /// <summary>
        /// Closes every open form except frmOpening. The loop walks from the end because closing a
        /// form removes it from Application.OpenForms, which would shift the indexes in a forward
        /// loop.
        /// </summary>
        public static void CloseAll()
        {
            for (int i = Application.OpenForms.Count-1; i >= 0; i--)
            {
                if (Application.OpenForms[i].Name != "frmOpening")
                    Application.OpenForms[i].Close();
            }
        }
        /// <summary>
        /// Makes the open form named frmHootGold visible and gives it focus; that form must already
        /// be open.
        /// </summary>
        public static void goHome()
        {
            frmHootGold homeForm = (frmHootGold)Application.OpenForms["frmHootGold"];
            homeForm.Visible = true;
            homeForm.Focus();
        }

        /// <summary>
        /// Creates the base folder and its Temp, Lexicons, Lists, Searches, Backups and Challenges
        /// subfolders. CreateDirectory leaves existing folders as they are, so repeated calls do no
        /// harm. basefolder must end with a backslash because subfolder names are appended
        /// directly: a base of X\ gives X\Temp\.
        /// </summary>
        public static void makeUsrFolders(string basefolder)
        {
            Directory.CreateDirectory(basefolder);
            Directory.CreateDirectory(basefolder + "Temp\\");
            Directory.CreateDirectory(basefolder + "Lexicons\\");
            Directory.CreateDirectory(basefolder + "Lists\\");
            Directory.CreateDirectory(basefolder + "Searches\\");
            Directory.CreateDirectory(basefolder + "Backups\\");
            Directory.CreateDirectory(basefolder + "Challenges\\");
        }
    }
}
