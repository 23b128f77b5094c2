/*
 * Maintains the per-lexicon word data in tblLexiconWords: front and back hooks, inner-word flags,
 * probability factors and playability ranks, plus text export and name lookups. Most routines load
 * the lexicon's rows into a HootDataSet, compute a value per word in memory, and then write it
 * back. Some write back with one OleDb UPDATE per word. Others write a tab-delimited file with a
 * schema.ini, let the Jet text driver import it into a working table, and copy from that table
 * with one joined UPDATE. The long-running routines report progress through the open frmLexicons
 * form. Playability shares static state: valueHooks must fill the letter tables before calcPlays
 * reads them, pass picks which columns are read and written, and nextSize lets ContinuePlay resume
 * a stopped run.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.IO;
using System.Linq;
using System.Media;
using System.Reflection;
using System.Resources;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Hoot.HootDataSetTableAdapters;

using System.Diagnostics;

namespace Hoot
{
    public class Lexicons
    {
        /// <summary>
        /// Per-letter hook weight, filled by valueHooks in a to z order and read by calcPlays at
        /// the letter's offset from 'A': the number of hook fields holding the letter times that
        /// letter's share of the tile bag.
        /// </summary>
        static	List<float>   letterProb = new List<float> ();
        /// <summary>
        /// Per-letter count of FrontHooks and BackHooks fields that contain the letter across the
        /// whole lexicon, in the same order and indexing as letterProb.
        /// </summary>
        static	List<int>     hookCount  = new List<int>   ();
        static	List<int>     letterCount= new List<int>   ();
        /// <summary>
        /// Words of the one length Analyze is working on; it is cleared and refilled for each
        /// length, rated by calcPlays and written by savePlays.
        /// </summary>
        static	List<Playability> studySet;
        /// <summary>
        /// Word length at which ContinuePlay resumes; Analyze sets it to the next length when the
        /// user stops, and 0 means nothing was recorded, which ContinuePlay treats as 2.
        /// </summary>
        static	int           nextSize = 0;
        /// <summary>
        /// 0 means the first playability pass, which reads ProbFactor and writes tempPlay. 1 means
        /// the second pass, which reads tempPlay and writes PlayFactor. Each Add Playability starts
        /// at 0; Continue Playability goes on in the pass that stopped.
        /// </summary>
        static  int           pass = 0;
        public  double  []    combs = new double[21];
        public	enum	step	{ prob, play }

        /// <summary>
        /// Builds front and back hooks for every word of the lexicon and stores them in
        /// tblLexiconWords. Returns the number of rows the final UPDATE changed, or 0 when the
        /// temp file cannot be written.
        /// </summary>
        public static int     index_Hooks(int Lexicon)
        {
            Assembly    assembly = typeof(Utilities).Assembly;
            // Localised prompts and messages come from the Hoot.Resources.Strings resources of the
            // assembly that holds Utilities.
            ResourceManager resMan = new ResourceManager("Hoot.Resources.Strings", assembly);
            // Times the whole run; the elapsed text is put in the progress line at the end.
            Stopwatch           timer = new System.Diagnostics.Stopwatch();
            timer.Start();
            HootDataSet         hayfield = new HootDataSet();
            HootDataSetTableAdapters.tblLexiconWordsTableAdapter
                                wordTable = new HootDataSetTableAdapters.tblLexiconWordsTableAdapter();
            // Loads only this lexicon's rows; the DataTable.Select calls below filter them by word
            // length in memory, with no further database trips.
            wordTable.Fill(hayfield.tblLexiconWords, Lexicon);

            //set status prompt
            Hoot.frmLexicons sourceForm=(Hoot.frmLexicons)Application.OpenForms["frmLexicons"];
            // The form is used without a null check, so frmLexicons must be open when this runs.
            sourceForm.progressText = resMan.GetString("Processing") + " . . .";

            // create DummyLex table
            string TempName = Properties.Settings.Default.usrFolder+"Temp\\DummyLex.txt";
            // The writer below opens in append mode, so a file left from an earlier run is deleted
            // first; this leaves one header line and no stale words.
            System.IO.File.Delete(TempName);
            StreamWriter Dummy = new StreamWriter(TempName, true);
            // This header matches ColNameHeader=True in schema.ini, so the import reads it as
            // column names and not as a word.
            Dummy.WriteLine("Word\tFrontHooks\tBackHooks");
            // Lengths 2 to 20 only: each length's hooks come from the words one letter longer, and
            // 21-letter words are handled separately below.
            for (int i=2; i < 21; i++)
            {
                sourceForm.progressText = string.Format(" {0} {1}",i,resMan.GetString("Letters"));
                sourceForm.txtProgress.Refresh();
                sourceForm.Refresh();

                string outerSelect = string.Format("Len(Word) = {0}", (i + 1));
                string innerSelect = string.Format("Len(Word) = {0}", i);
                // Every word of the current length starts with empty hook strings, and the scan
                // below appends letters to them.
                List<HookSet> words = new List<HookSet>();
                foreach (DataRow row in hayfield.tblLexiconWords.Select(innerSelect))
                    words.Add(Conversions.DataRowToEmptyHookSet(row, hayfield));
                foreach (DataRow row in hayfield.tblLexiconWords.Select(outerSelect))
                {
                    int wordID = (int)row[0];
                    string outerWord = row["Word"].ToString();
                    foreach (HookSet word in words)
                    {
                        // For the word AT and the longer word CAT, Substring(1) is AT, so C is
                        // added as a front hook. For ATE, the first two letters are AT, so E is
                        // added as a back hook. Each longer word can add at most one letter to
                        // each list.
                        if (word.Word.Equals(outerWord.Substring(1))) word.Fhooks += outerWord[0];
                        if (word.Word.Equals(outerWord.Substring(0,word.Word.Length))) word.Bhooks += outerWord[outerWord.Length-1];
                    }
                }
                foreach (HookSet word in words)
                {
                    // Hooks are lowercased and then passed through StringUtils.SortString, so the
                    // stored hooks are lowercase; valueHooks later searches them with lowercase
                    // letters.
                    word.Fhooks = StringUtils.SortString(word.Fhooks.ToLower());
                    word.Bhooks = StringUtils.SortString(word.Bhooks.ToLower());
                    // On a write failure the writer is closed and 0 is returned before any table
                    // is touched, so the database keeps its old hooks. The temp file stays and is
                    // deleted at the start of the next run.
                    try {Dummy.WriteLine(string.Format("{0}\t{1}\t{2}", word.Word, word.Fhooks, word.Bhooks)); }
                    catch (System.Exception Ex)
                    {
                        Dummy.Close();
                        System.Windows.Forms.MessageBox.Show(string.Format("{0}: {1}", resMan.GetString("ErrorSaving"), Ex));
                        return 0;
                    } 
                }
            }
            
            // Twenty-one-letter words have no longer words to scan, so they are written with the
            // hooks already stored for them rather than recomputed.
            List<HookSet> words21 = new List<HookSet>();
            foreach (DataRow row in hayfield.tblLexiconWords.Select("Len(Word) = 21"))
                words21.Add(Conversions.DataRowToHookSet(row, hayfield));
            foreach (HookSet word in words21) 
            {
                try { Dummy.WriteLine(string.Format("{0}\t{1}\t{2}", word.Word, word.Fhooks, word.Bhooks)); }
                catch (System.Exception Ex)
                {
                    Dummy.Close();
                    System.Windows.Forms.MessageBox.Show(string.Format("{0}: {1}", resMan.GetString("ErrorSaving"), Ex));
                    return 0;
                } 
            }
            // Closing flushes the file, which must be complete before the text driver reads it.
            Dummy.Close();
            
            // Dropping first removes a DummyLex left by an interrupted run, so the create can
            // succeed.
            DBManager.dropTable("DummyLex");
            // Word is declared UNIQUE, so each word has at most one row for the UPDATE join to
            // match.
            string tableDefinition = "DummyLex (Word TEXT(30) UNIQUE, FrontHooks TEXT(30), BackHooks TEXT(30));";
            DBManager.createTable(tableDefinition);
            sourceForm.progressText = "Created new table for DummyLex";

            // The Jet text driver reads schema.ini from the folder of the file it opens. The
            // section named after the file tells it the file has a header row and tab-separated
            // columns.
            string SchemaName = System.IO.Path.GetDirectoryName(TempName) + "\\schema.ini";
            System.IO.File.Delete(SchemaName);
            StreamWriter Schema = new StreamWriter(SchemaName);
            Schema.WriteLine("[" + System.IO.Path.GetFileName(TempName) + "]");
            Schema.WriteLine("ColNameHeader=True");
            Schema.WriteLine("Format=TabDelimited");
            Schema.WriteLine("Col1=Word Char Width 80");
            Schema.WriteLine("Col2=FrontHooks Char Width 80");
            Schema.WriteLine("Col3=BackHooks Char Width 80");
            Schema.Close();

            sourceForm.progressText = "Adding words to table DummyLex";

            // The bracketed Text source treats the temp folder as a database and the file as a
            // table, so all rows move in one statement; LEN(Word) < 22 keeps words of up to 21
            // letters.
            string SQLCommand1 = "INSERT INTO DummyLex "+
                                            "SELECT * FROM [Text;DATABASE=" + System.IO.Path.GetDirectoryName(TempName) + "\\]." + 
                                             "[" + System.IO.Path.GetFileName(TempName) + "] " +
                                            "WHERE LEN(Word) < 22;";

            DBManager.tableCommand(SQLCommand1);
            // Joins DummyLex to Words by word text and Words to tblLexiconWords by WordID, then
            // copies both hook columns into this lexicon's rows only; the count of changed rows
            // becomes the return value.
            string SQLCommand2 = "UPDATE tblLexicons INNER JOIN (DummyLex INNER JOIN (Words INNER JOIN tblLexiconWords " +
                "ON Words.WordID = tblLexiconWords.WordID) ON DummyLex.Word = Words.Word) ON tblLexicons.LexiconID = tblLexiconWords.LexiconID SET " +
                "tblLexiconWords.FrontHooks = [DummyLex].[FrontHooks], tblLexiconWords.BackHooks = [DummyLex].[BackHooks] WHERE " +
                "(([DummyLex].[Word]=[Words].[Word]) AND ([DummyLex].[Word]=[Words].[Word]) AND ((tblLexicons.LexiconID)="+ Lexicon +"));";
            int appended = DBManager.tableCommand(SQLCommand2);

            // Both temp files and the working table are removed once the update has run.
            System.IO.File.Delete(TempName);
            System.IO.File.Delete(SchemaName);
            DBManager.dropTable("DummyLex");

            timer.Stop();
            TimeSpan timeTaken = timer.Elapsed;
            // A run of 1 minute 5.25 seconds shows as 00:01:05.0250.
            string elapsed = string.Format("{0:00}:{1:00}:{2:00}.{3:0000}",
                    timeTaken.Hours,
                    timeTaken.Minutes,
                    timeTaken.Seconds,
                    timeTaken.Milliseconds);

            sourceForm.progressText = elapsed;
            sourceForm.progressText = resMan.GetString("Finished") + " . . .";
            return appended;
        }
        
        /// <summary>
        /// Marks each word of 3 to Flags.lenLimit letters with InnerFront (the word still stands
        /// after dropping its first letter) and InnerBack (after dropping its last letter), as
        /// judged by Judge.wordJudge against the loaded lexicon. On the first database error it
        /// shows the message, closes the connection and returns false; earlier rows stay changed
        /// and the lexicon's inner flag is not set.
        /// </summary>
        public static bool    AddInners(int Lexicon)
        {   // algorythm written such that it will apply to lexicons of any length
            Assembly    assembly = typeof(Utilities).Assembly;
            ResourceManager resMan = new ResourceManager("Hoot.Resources.Strings", assembly);
            // Words of 1 and 2 letters are left as they are.
            int         sizeStart = 3;
            Hoot.frmLexicons sourceForm = (Hoot.frmLexicons)Application.OpenForms["frmLexicons"];
            sourceForm.progressText = resMan.GetString("Processing") + " . . .";
            HootDataSet hayfield = new HootDataSet();
            HootDataSetTableAdapters.tblLexiconWordsTableAdapter
                            wordTable = new HootDataSetTableAdapters.tblLexiconWordsTableAdapter();
            wordTable.Fill(hayfield.tblLexiconWords, Lexicon);
            // One connection stays open for the whole loop and is closed on both the error path
            // and the normal end.
            OleDbConnection wordConn = new OleDbConnection(wordTable.ConnectionString);
            wordConn.Open();

            for (int i = sizeStart; i < Flags.lenLimit + 1; i++)
            {
                string select = string.Format("Len(Word) = {0}", i);
                foreach (DataRow row in hayfield.tblLexiconWords.Select(select))
                {
                    string word = row["Word"].ToString();
                    string wordID = row["WordID"].ToString();
                    // For CART, Substring(1) is ART and Substring(0, 3) is CAR.
                    bool innerFront = Judge.wordJudge(word.Substring(1), hayfield);
                    bool innerBack = Judge.wordJudge(word.Substring(0,word.Length-1), hayfield);

                    // The bool is formatted straight into the SQL text as True or False, one
                    // statement per column.
                    string innerFrontSql = string.Format("UPDATE tblLexiconWords SET InnerFront = {0} WHERE WordID = {1} AND LexiconID = {2};", innerFront, wordID, Lexicon);
                    string innerBackSql = string.Format("UPDATE tblLexiconWords SET InnerBack = {0} WHERE WordID = {1} AND LexiconID = {2};", innerBack, wordID, Lexicon);

                    try
                    {
                        OleDbCommand tblCommand = new OleDbCommand(innerFrontSql, wordConn);
                        tblCommand.ExecuteNonQuery();
                        tblCommand=new OleDbCommand(innerBackSql, wordConn);
                        tblCommand.ExecuteNonQuery();
                    }
                    catch (OleDbException Ex)
                    {
                        MessageBox.Show(string.Format("Error executing command {0}\r\nError code: {1}", "Inner", Ex));
                        wordConn.Close();
                        return false;
                    }
                    sourceForm.progressText = "Updated " + word;               
                }
            }
            wordConn.Close();
           
            // Reached only after every length has been written without error.
            flagInner(Lexicon, true);
            return true;
        }
 
        /// <summary>
        /// Reports whether probability factors have been set, by sampling one word: the row with
        /// the lowest WordID in the lexicon. It returns true only when that ProbFactor is above 0,
        /// so a lexicon reset by clearProbability reads as false. A missing row, a null factor or a
        /// failing query all land in the catch and return false.
        /// </summary>
        public static bool    ProbCheck(int LexiconID)
        {
            HootDataSetTableAdapters.tblLexiconWordsTableAdapter hLWTA = new HootDataSetTableAdapters.tblLexiconWordsTableAdapter();
            OleDbConnection wordConn = new OleDbConnection(hLWTA.Connection.ConnectionString);
            wordConn.Open();
            string sql = "SELECT Min(WordID) from tblLexiconWords WHERE LexiconID = " + LexiconID + ";";
            try
            {
                OleDbCommand tblCommand = new OleDbCommand(sql, wordConn);
                object wordID = tblCommand.ExecuteScalar();
                sql = "Select ProbFactor FROM tblLexiconWords WHERE WordID = " + wordID + " AND LexiconID = " + LexiconID + ";";
                tblCommand = new OleDbCommand(sql, wordConn);
                object Prob = tblCommand.ExecuteScalar();
                wordConn.Close();
                if ((int)Prob > 0) return true;
                return false;
            }
            catch
            {
                wordConn.Close();
                return false;
            }
        }

        /// <summary>
        /// Same sampling as ProbCheck, applied to PlayFactor, which savePlays writes only in the
        /// second playability pass; a lexicon that has finished just the first pass still reads as
        /// false.
        /// </summary>
        public static bool    PlayCheck(int LexiconID)
        {
            HootDataSetTableAdapters.tblLexiconWordsTableAdapter hLWTA = new HootDataSetTableAdapters.tblLexiconWordsTableAdapter();
            OleDbConnection wordConn = new OleDbConnection(hLWTA.Connection.ConnectionString);
            wordConn.Open();
            string sql = "SELECT Min(WordID) from tblLexiconWords WHERE LexiconID = " + LexiconID + ";";
            try
            {
                OleDbCommand tblCommand = new OleDbCommand(sql, wordConn);
                object wordID = tblCommand.ExecuteScalar();
                sql = "Select PlayFactor FROM tblLexiconWords WHERE WordID = " + wordID + " AND LexiconID = " + LexiconID + ";";
                tblCommand = new OleDbCommand(sql, wordConn);
                object Play = tblCommand.ExecuteScalar();
                wordConn.Close();
                if ((int)Play > 0) return true;
                return false;
            }
            catch
            {
                wordConn.Close();
                return false;
            }
        }

        /// <summary>
        /// Samples OPlayFactor through the fixed word AX rather than the lowest WordID. It returns
        /// false when AX is absent or its factor is not above 0, and also when either query fails.
        /// </summary>
        public static bool    OPlayCheck(int LexiconID)
        {
            HootDataSetTableAdapters.tblLexiconWordsTableAdapter hLWTA = new HootDataSetTableAdapters.tblLexiconWordsTableAdapter();
            OleDbConnection wordConn = new OleDbConnection(hLWTA.Connection.ConnectionString);
            wordConn.Open();
            string sql = "SELECT WordID FROM Words WHERE Word ='AX';";
            try
            {
                OleDbCommand tblCommand = new OleDbCommand(sql, wordConn);
                object wordID = tblCommand.ExecuteScalar();
                sql = "Select OPlayFactor FROM tblLexiconWords WHERE WordID = " + wordID + " AND LexiconID = " + LexiconID + ";";
                tblCommand = new OleDbCommand(sql, wordConn);
                object Opening = tblCommand.ExecuteScalar();
                wordConn.Close();
                if ((int)Opening > 0) return true;
                return false;
            }
            catch
            {
                wordConn.Close();
                return false;
            }
        }
   
        /// <summary>
        /// Sets ProbFactor for words of sizeStart to Flags.lenLimit letters by bulk import, one
        /// length at a time. Each word and its Probability.getRelProbable value go to a
        /// tab-delimited temp file, the text driver copies that file into the Prob table, and one
        /// joined UPDATE moves the factors into tblLexiconWords. Returns false after a write or
        /// update failure, true when every length is done.
        /// </summary>
        public static bool    addProbability(int Lexicon, int sizeStart)
        {   // pass through the words
            Assembly    assembly = typeof(Utilities).Assembly;
            ResourceManager resMan = new ResourceManager("Hoot.Resources.Strings", assembly);

            Hoot.frmLexicons sourceForm = (Hoot.frmLexicons)Application.OpenForms["frmLexicons"];
            sourceForm.progressText = resMan.GetString("Processing") + " . . .";
            sourceForm.txtProgress.Visible = true;
            sourceForm.txtProgress.BringToFront();
            sourceForm.txtProgress.Refresh();
            sourceForm.Refresh();

            // Create temp table
            sourceForm.progressText = "Creating temp table";
            // Prob is created once for the whole run, emptied between lengths and dropped at the
            // end.
            DBManager.tableCommand("CREATE TABLE Prob (Word CHAR(22) NOT NULL, ProbFactor INT);");
            string TempName = Properties.Settings.Default.usrFolder + "Temp\\Prob.txt";
            System.IO.File.Delete(TempName);
            string SchemaName = Properties.Settings.Default.usrFolder + "Temp\\schema.ini";
            // schema.ini sits in the same folder as Prob.txt so the text driver finds it. Without
            // append, the writer replaces any earlier schema.ini, including one left by
            // index_Hooks.
            StreamWriter Schema = new StreamWriter(SchemaName);
            Schema.WriteLine("[" + System.IO.Path.GetFileName(TempName) + "]");
            Schema.WriteLine("ColNameHeader=True");
            Schema.WriteLine("Format=TabDelimited");
            Schema.WriteLine("Col1=Word Char Width 80");
            Schema.WriteLine("Col2=ProbFactor SHORT ");
            Schema.Close();

            HootDataSet hayfield = new HootDataSet();
            HootDataSetTableAdapters.tblLexiconWordsTableAdapter wordTable = new HootDataSetTableAdapters.tblLexiconWordsTableAdapter();
            wordTable.Fill(hayfield.tblLexiconWords, Lexicon);
            OleDbConnection wordConn = new OleDbConnection(wordTable.ConnectionString);

            for (int i = sizeStart; i < Flags.lenLimit + 1; i++)
            {
                string select = string.Format("Len(Word) = {0}", i);
                // Append mode is safe because the file is deleted at the end of each length, so
                // every length starts a new file with its own header line.
                StreamWriter wordList = new StreamWriter(TempName, true);
                wordList.WriteLine("Word\tProbFactor"); 
                foreach (DataRow row in hayfield.tblLexiconWords.Select(select))
                {
                    string word = row["Word"].ToString();
                    string wordID = row["WordID"].ToString();
                    int relfreq = Probability.getRelProbable(word);
                    sourceForm.progressText = word;
                    // just append
                    try { wordList.WriteLine(string.Format("{0}\t{1}", word, relfreq.ToString())); }
                    catch (System.Exception Ex) 
                    {
                        wordList.Close();
                        System.Windows.Forms.MessageBox.Show(string.Format("{0}: {1}", resMan.GetString("ErrorWriting"), Ex));
                        return false;
                    } 
                }
                wordList.Close();
                // Clears rows from an earlier length or an interrupted run, so the join sees only
                // this length's words.
                DBManager.tableCommand("DELETE * FROM Prob;"); // harmless if empty
                string SQLCommand1 = "INSERT INTO Prob (Word, ProbFactor) " +
                                "SELECT Word, ProbFactor " +
                                "FROM [Text;DATABASE=" + System.IO.Path.GetDirectoryName(TempName) + "]." + "[" + System.IO.Path.GetFileName(TempName) + "]; ";
                DBManager.tableCommand(SQLCommand1);
 
                // Matches Prob rows to words by text and limits the change to this lexicon, so the
                // same word in other lexicons keeps its factor.
                string SQLCommand2 = string.Format("UPDATE Prob INNER JOIN (Words INNER JOIN tblLexiconWords " +
                    "ON Words.WordID = tblLexiconWords.WordID) " +
                    " ON Prob.Word = Words.Word SET tblLexiconWords.ProbFactor = Prob.ProbFactor " +
                    "WHERE (((Prob.Word)=[Words].[Word]) " + 
                    " AND ((tblLexiconWords.LexiconID)={0}))", Lexicon);
                wordConn.Open();
                try
                {
                    OleDbCommand tblCommand = new OleDbCommand(SQLCommand2, wordConn);
                    tblCommand.ExecuteNonQuery();
                }
                catch (OleDbException Ex)
                {
                    // On failure both temp files are removed and false is returned; lengths
                    // finished earlier keep their new factors.
                    MessageBox.Show(string.Format("Error executing command {0}\r\nError code: {1}", SQLCommand2, Ex));
                    System.IO.File.Delete(TempName);
                    System.IO.File.Delete(SchemaName);
                    wordConn.Close();
                    return false;
                }
                wordConn.Close();
                DBManager.tableCommand("DELETE * FROM Prob;"); // Empties the table
                System.IO.File.Delete(TempName); // to be resed in next loop
            }
            DBManager.tableCommand("DELETE * FROM Prob;"); // Empties the table
            // After the last length the table is emptied and dropped, and both temp files are
            // deleted.
            DBManager.dropTable("Prob");
            System.IO.File.Delete(TempName);
            System.IO.File.Delete(SchemaName);
            sourceForm.progressText = "Finished...";
            return true;
        }

        /// <summary>
        /// Sets ProbFactor for every row of the lexicon, whatever its length, with one UPDATE per
        /// word over a single open connection. It stops at the first failure with an error message
        /// and false; rows already updated keep their new values.
        /// </summary>
        public static bool    addProbability(int Lexicon)
        {   // using bloated nonquery, sets any size lexicon, slowly, all words, all at once
            Assembly    assembly = typeof(Utilities).Assembly;
            ResourceManager resMan = new ResourceManager("Hoot.Resources.Strings", assembly);

            Hoot.frmLexicons sourceForm = (Hoot.frmLexicons)Application.OpenForms["frmLexicons"];
            sourceForm.progressText = resMan.GetString("Processing") + " . . .";
            HootDataSet hayfield = new HootDataSet();
            HootDataSetTableAdapters.tblLexiconWordsTableAdapter wordTable = new HootDataSetTableAdapters.tblLexiconWordsTableAdapter();
            wordTable.Fill(hayfield.tblLexiconWords, Lexicon);
            // Connects with the application connection string from settings rather than the
            // adapter's.
            OleDbConnection wordConn = new OleDbConnection(Hoot.Properties.Settings.Default.HootConnectionString);
            wordConn.Open();
            sourceForm.txtProgress.Visible = true;
            sourceForm.txtProgress.BringToFront();
            sourceForm.txtProgress.Refresh();
            sourceForm.Refresh();

            foreach (DataRow row in hayfield.tblLexiconWords.Rows)
            {
                string word = row["Word"].ToString();
                string wordID = row["WordID"].ToString();
                // All three probability routines take the factor from Probability.getRelProbable,
                // so each of them writes the same value for a given word.
                int relprob = Probability.getRelProbable(word);
                string sql = string.Format("UPDATE tblLexiconWords SET ProbFactor = {0} WHERE WordID = {1} AND LexiconID = {2}", relprob, wordID, Lexicon);
                try
                {
                    OleDbCommand tblCommand = new OleDbCommand(sql, wordConn);
                    tblCommand.ExecuteNonQuery();
                }
                catch (System.Exception Ex)
                {
                    wordConn.Close();
                    System.Windows.Forms.MessageBox.Show(string.Format("{0}: {1}", resMan.GetString("ErrorSaving"), Ex));
                    return false;
                }
                sourceForm.progressText = "Updated " + word;
            }
            wordConn.Close();
            sourceForm.progressText = "Finished...";
            return true;
        }

        /// <summary>
        /// Resets ProbFactor to 0 for the whole lexicon in one UPDATE, after which ProbCheck
        /// reports false for it.
        /// </summary>
        public static bool    clearProbability(int Lexicon)
        {   // sets any size lexicon, all words, all at once
            Assembly    assembly = typeof(Utilities).Assembly;
            ResourceManager resMan = new ResourceManager("Hoot.Resources.Strings", assembly);

            Hoot.frmLexicons sourceForm = (Hoot.frmLexicons)Application.OpenForms["frmLexicons"];
            sourceForm.progressText = resMan.GetString("Processing") + " . . .";
            HootDataSet hayfield = new HootDataSet();
            HootDataSetTableAdapters.tblLexiconWordsTableAdapter wordTable = new HootDataSetTableAdapters.tblLexiconWordsTableAdapter();
            wordTable.Fill(hayfield.tblLexiconWords, Lexicon);
            OleDbConnection wordConn = new OleDbConnection(Hoot.Properties.Settings.Default.HootConnectionString);
            wordConn.Open();
            sourceForm.txtProgress.Visible = true;
            sourceForm.txtProgress.BringToFront();
            sourceForm.txtProgress.Refresh();
            sourceForm.Refresh();

            string sql = string.Format("UPDATE tblLexiconWords SET ProbFactor = 0 WHERE  LexiconID = {0}", Lexicon);
            try
            {
                OleDbCommand tblCommand = new OleDbCommand(sql, wordConn);
                tblCommand.ExecuteNonQuery();
            }
            catch (System.Exception Ex)
            {
                wordConn.Close();
                MessageBox.Show(string.Format("{0}: {1}", resMan.GetString("ErrorSaving"), Ex));
                return false;
            }
            wordConn.Close();
            sourceForm.progressText = "Finished...";
            return true;
        }

        /// <summary>
        /// Per-row variant limited by length: one UPDATE for each word of sizeStart to
        /// Flags.lenLimit letters, in length order. A run stopped by an error leaves shorter words
        /// updated and longer ones untouched.
        /// </summary>
        public static bool    NonqueryaddProbability(int Lexicon, int sizeStart)
        {   // using bloated nonqueries, slowly, selecting size, all at once
            Assembly    assembly = typeof(Utilities).Assembly;
            ResourceManager resMan = new ResourceManager("Hoot.Resources.Strings", assembly);
          
            Hoot.frmLexicons sourceForm = (Hoot.frmLexicons)Application.OpenForms["frmLexicons"];
            sourceForm.progressText = resMan.GetString("Processing") + " . . .";
            HootDataSet hayfield = new HootDataSet();
            HootDataSetTableAdapters.tblLexiconWordsTableAdapter wordTable = new HootDataSetTableAdapters.tblLexiconWordsTableAdapter();
            wordTable.Fill(hayfield.tblLexiconWords, Lexicon);
            OleDbConnection wordConn = new OleDbConnection(wordTable.ConnectionString);
            wordConn.Open();
            sourceForm.txtProgress.Visible = true;
            sourceForm.txtProgress.BringToFront();
            sourceForm.txtProgress.Refresh();
            sourceForm.Refresh();

            for (int i = sizeStart; i < Flags.lenLimit + 1; i++)
            {
                string select = string.Format("Len(Word) = {0}", i);
                foreach (DataRow row in hayfield.tblLexiconWords.Select(select))
                {
                    string word = row["Word"].ToString();
                    string wordID = row["WordID"].ToString();
                    int relprob = Probability.getRelProbable(word);

                    string sql = string.Format("UPDATE tblLexiconWords SET ProbFactor = {0} WHERE WordID = {1} AND LexiconID = {2};", relprob, wordID, Lexicon);
                    try
                    {
                        OleDbCommand tblCommand = new OleDbCommand(sql, wordConn);
                        //No need for StringBuilder--we're not modifying the same Adhoc command over and over, but we are not allowed to send an OleDbCommands collection.
                        tblCommand.ExecuteNonQuery();
                    }
                    catch (OleDbException Ex)
                    {
                        MessageBox.Show(string.Format("Error executing command {0}\r\nError code: {1}", sql, Ex));
                        wordConn.Close();
                        return false;
                    }
                    sourceForm.progressText = "Updated " + word;               
                }
            }
            wordConn.Close();
            sourceForm.progressText = "Finished...";
            return true;
        }

        /// <summary>
        /// Loads every lexicon row, finds the one whose LexiconID matches (IDs are compared as
        /// text), stores setting in LexiconHookIndex, saves that row and mirrors the value through
        /// Flags.hasHooksSet. With no matching row nothing changes; when the save throws, the
        /// message is shown and Flags is not updated.
        /// </summary>
        public static void   flagLexicon(int Lexicon, bool setting)
        {
            Assembly    hootAssy = typeof(Utilities).Assembly;
            ResourceManager resMan = new ResourceManager("Hoot.Resources.Strings", hootAssy);
            HootDataSet         hayfield = new HootDataSet();
            tblLexiconsTableAdapter
                                hLTA = new tblLexiconsTableAdapter();
            hLTA.Fill(hayfield.tblLexicons);
            
            foreach (DataRow row in hayfield.tblLexicons)
            {
                if (row["LexiconID"].ToString() == Lexicon.ToString())
                {
                    try
                    {
                        row["LexiconHookIndex"] = setting;
                        hLTA.Update(row);
                        Flags.hasHooksSet(setting);
                        break;
                    }
                    catch (System.Exception Ex) { MessageBox.Show(string.Format
                        ("{0}: {1}", resMan.GetString("UpdateFailed"), Ex)); }
                }
            }
            return;
        }

        /// <summary>
        /// Same lookup as flagLexicon, applied to LexiconInnerIndex and Flags.InnerSet; AddInners
        /// calls it with true once every inner flag is written.
        /// </summary>
        public static void   flagInner(int Lexicon, bool setting)
        {
            Assembly    hootAssy = typeof(Utilities).Assembly;
            ResourceManager resMan = new ResourceManager("Hoot.Resources.Strings", hootAssy);
            HootDataSet         hayfield = new HootDataSet();
            tblLexiconsTableAdapter
                                hLTA = new tblLexiconsTableAdapter();
            hLTA.Fill(hayfield.tblLexicons);

            foreach (DataRow row in hayfield.tblLexicons)
            {
                if (row["LexiconID"].ToString() == Lexicon.ToString())
                {
                    try
                    {
                        row["LexiconInnerIndex"] = setting;
                        hLTA.Update(row);
                        Flags.InnerSet(setting);
                        break;
                    }
                    catch (System.Exception Ex)
                    {
                        MessageBox.Show(string.Format
                        ("{0}: {1}", resMan.GetString("UpdateFailed"), Ex));
                    }
                }
            }
            return;
        }

        /// <summary>
        /// Writes the lexicon as a tab-separated text file of word, front hooks and back hooks, one
        /// line per row, under a header line that starts with //. The save dialog opens in the
        /// Lexicons folder with the lexicon's name. It returns false when the dialog is cancelled,
        /// an overwrite is declined or a write fails.
        /// </summary>
        public static bool    V1exportLexicon(int Lexicon)
        {   // word list with hooks
            Assembly    assembly = typeof(Utilities).Assembly;
            ResourceManager resMan = new ResourceManager("Hoot.Resources.Strings", assembly);

            Hoot.frmLexicons sourceForm = (Hoot.frmLexicons)Application.OpenForms["frmLexicons"];

            HootDataSet         dictionary = new HootDataSet();
            tblLexiconWordsTableAdapter
                                wordsAdapter = new tblLexiconWordsTableAdapter();
            wordsAdapter.Fill(dictionary.tblLexiconWords, Lexicon);
            tblLexiconsTableAdapter
                                LTA = new tblLexiconsTableAdapter();
            string              initialname = Properties.Settings.Default.usrFolder + "Lexicons\\";
            // CreateDirectory does nothing when the folder already exists, so the dialog always
            // has a valid starting folder.
            System.IO.Directory.CreateDirectory(initialname);
            string              filename = LTA.LexiconName(Lexicon) + ".txt";

            SaveFileDialog  saveDialog = new SaveFileDialog();
            saveDialog.InitialDirectory = initialname;
            saveDialog.DefaultExt = "txt";
            saveDialog.FileName = filename;
            // On Cancel nothing is written.
            if (saveDialog.ShowDialog() == DialogResult.Cancel) return false;
            filename = saveDialog.FileName;

            if (File.Exists(filename))
            {
                string message = string.Format("{0} {1}\r\n{2}?", filename, resMan.GetString("FileExists"), resMan.GetString("Overwrite"));
                string caption = "File Exists . . .";
                DialogResult result = MessageBox.Show(message, caption, MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                if (result == DialogResult.No) return false;
            }

            sourceForm.progressText = string.Format("{0} {1}", resMan.GetString("Creating"), filename);
            // Without append, StreamWriter replaces an existing file, which is why overwriting is
            // confirmed first.
            StreamWriter  writer = new StreamWriter(filename);
            writer.WriteLine("//Word\tFrontHooks\tBackHooks");
            sourceForm.progressText = string.Format("{0} {1}", resMan.GetString("ExportingWordsTo"), filename);
            sourceForm.txtProgress.Refresh();
            sourceForm.Refresh();

            foreach (DataRow row in dictionary.tblLexiconWords.Rows)
            {
                try { writer.WriteLine(string.Format("{0}\t{1}\t{2}",
                    row["Word"].ToString(),
                    row["FrontHooks"].ToString(),
                    row["BackHooks"].ToString())); }
                catch (System.Exception Ex)
                {
                    writer.Close();
                    MessageBox.Show(string.Format("{0}: {1}", resMan.GetString("ErrorSaving"), Ex));
                    return false;
                }
            }
            sourceForm.progressText = resMan.GetString("Finished") + " . . .";
            writer.Close();
            return true;
        }

        /// <summary>
        /// Full export, with the same file choice and overwrite check as V1exportLexicon but eight
        /// tab-separated columns per line: both hook strings, both inner flags, and the
        /// probability, playability and opening playability factors.
        /// </summary>
        public static bool    exportLexicon(int Lexicon)
        {   // word list, bells, whistles
            Assembly    assembly = typeof(Utilities).Assembly;
            ResourceManager resMan = new ResourceManager("Hoot.Resources.Strings", assembly);

            Hoot.frmLexicons sourceForm = (Hoot.frmLexicons)Application.OpenForms["frmLexicons"];

            HootDataSet dictionary = new HootDataSet();
            tblLexiconWordsTableAdapter
                        wordsAdapter = new tblLexiconWordsTableAdapter();
            wordsAdapter.Fill(dictionary.tblLexiconWords, Lexicon);
            tblLexiconsTableAdapter
                        LTA = new tblLexiconsTableAdapter();
            string      initialname = Properties.Settings.Default.usrFolder + "Lexicons\\";
            System.IO.Directory.CreateDirectory(initialname);
            string              filename = LTA.LexiconName(Lexicon) + ".txt";

            SaveFileDialog  saveDialog = new SaveFileDialog();
            saveDialog.InitialDirectory = initialname;
            saveDialog.DefaultExt = "txt";
            saveDialog.FileName = filename;
            if (saveDialog.ShowDialog() == DialogResult.Cancel) return false;
            filename = saveDialog.FileName;
            
            if (File.Exists(filename))
            {
                string message = string.Format("{0} {1}\r\n{2}?", filename, resMan.GetString("FileExists"), resMan.GetString("Overwrite"));
                string caption = "File Exists . . .";
                DialogResult result = MessageBox.Show(message, caption, MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                if (result == DialogResult.No) return false;
            }

            sourceForm.progressText = string.Format("{0} {1}", resMan.GetString("Creating"), filename);
             StreamWriter  writer = new StreamWriter(filename);
            writer.WriteLine("//Word\tFrontHooks\tBackHooks\tInnerFront\tInnerBack\tProbFactor\tPlayFactor\tOPlayFactor");
            sourceForm.progressText = string.Format("{0} {1}", resMan.GetString("ExportingWordsTo"), filename);
            sourceForm.txtProgress.Refresh();
            sourceForm.Refresh();

            foreach (DataRow row in dictionary.tblLexiconWords.Rows)
            {
                // Null database values come out as empty strings, so every line keeps eight
                // columns.
                string line = string.Format("{0}\t{1}\t{2}\t{3}\t{4}\t{5}\t{6}\t{7}",
                    row["Word"].ToString(),
                    row["FrontHooks"].ToString(),
                    row["BackHooks"].ToString(),
                 row["InnerFront"],
                   row["InnerBack"],
                   row["ProbFactor"].ToString(),
                   row["PlayFactor"].ToString(),
                   row["OPlayFactor"].ToString());

                try
                    {  writer.WriteLine(line); }
                catch (System.Exception Ex)
                {
                    writer.Close();
                    MessageBox.Show(string.Format("{0}: {1}", resMan.GetString("ErrorSaving"), Ex));
                    return false;
                }
            }
            
            sourceForm.progressText = resMan.GetString("Finished") + " . . .";
            writer.Close();
            return true;
        }

        /// <summary>
        /// Looks up a lexicon's ID by its exact name; OLE DB binds the ? placeholder by position,
        /// so the parameter name is only a label. The name must exist: with no matching row
        /// ExecuteScalar returns null and the cast to int throws.
        /// </summary>
        public static int     getLexID(string name)
        {
            int id = 0;

            HootDataSetTableAdapters.tblLexiconsTableAdapter  LTA = new HootDataSetTableAdapters.tblLexiconsTableAdapter();
            OleDbConnection LTAconn = new OleDbConnection(LTA.Connection.ConnectionString);
            LTAconn.Open();
            string sql = "SELECT [LexiconID] FROM tblLexicons WHERE [LexiconName] = ?;";
            OleDbCommand LTAcomm = new OleDbCommand(sql, LTAconn);
            LTAcomm.Parameters.AddWithValue("@LexiconName", name ?? string.Empty);
            id = (int)LTAcomm.ExecuteScalar();
            LTAconn.Close();

            return id;
        }

        /// <summary>
        /// Returns true, after telling the user, when a lexicon with this exact name already
        /// exists, and false otherwise; true means the name is taken.
        /// </summary>
        public static bool    checkLexName(string name)
        {
            HootDataSetTableAdapters.tblLexiconsTableAdapter  LTA = new HootDataSetTableAdapters.tblLexiconsTableAdapter();
            OleDbConnection LTAconn = new OleDbConnection(LTA.Connection.ConnectionString);
            LTAconn.Open();
            string sql = "SELECT [LexiconID] FROM tblLexicons WHERE [LexiconName] = ?;";
            OleDbCommand LTAcomm = new OleDbCommand(sql,LTAconn);
            LTAcomm.Parameters.AddWithValue("@LexiconName", name ?? string.Empty);
            if (LTAcomm.ExecuteScalar() != null)
            {
                MessageBox.Show(string.Format("{0} already exists as a lexicon", name));
                LTAconn.Close();
                return true;
            }
            LTAconn.Close();
            return false;
        }

        /// <summary>
        /// Same check as checkLexName, made against the list names in WordLists.
        /// </summary>
        public static bool    checkListName(string name)
        {
            HootDataSetTableAdapters.tblLexiconsTableAdapter  LTA = new HootDataSetTableAdapters.tblLexiconsTableAdapter();
            OleDbConnection LTAconn = new OleDbConnection(LTA.Connection.ConnectionString);
            LTAconn.Open();
            string sql = "SELECT [ListID] FROM WordLists WHERE [ListName] = ?;";
            OleDbCommand LTAcomm = new OleDbCommand(sql, LTAconn);
            LTAcomm.Parameters.AddWithValue("@ListName", name ?? string.Empty);
            if (LTAcomm.ExecuteScalar() != null)
            {
                MessageBox.Show(string.Format("{0} already exists as a list", name));
                LTAconn.Close();
                return true;
            }
            LTAconn.Close();
            return false;
        }

        /// <summary>
        /// Re-sorts the stored hook strings of every word and writes back only words with more than
        /// one front or back hook letter, since 0 or 1 letters are already in order. Returns 1 on
        /// success and 0 after the first failed update, leaving earlier rows changed.
        /// </summary>
        public static int     sort_HookLetters(int Lexicon)
        {
            Assembly    assembly = typeof(Utilities).Assembly;
            ResourceManager resMan = new ResourceManager("Hoot.Resources.Strings", assembly);
            HootDataSet         hayfield = new HootDataSet();
            HootDataSetTableAdapters.tblLexiconWordsTableAdapter
                                wordTable = new HootDataSetTableAdapters.tblLexiconWordsTableAdapter();
            wordTable.Fill(hayfield.tblLexiconWords, Lexicon);
            

            List<HookSet> words = new List<HookSet>();
            foreach (DataRow row in hayfield.tblLexiconWords.Rows)
                words.Add(Conversions.DataRowToHookSet(row, hayfield));
            foreach (HookSet word in words)
            {
                if (word.Fhooks.Length > 1) word.Fhooks = StringUtils.SortString(word.Fhooks);
                if (word.Bhooks.Length > 1) word.Bhooks = StringUtils.SortString(word.Bhooks);
            }

            OleDbConnection wordConn = new OleDbConnection(wordTable.Connection.ConnectionString);
            wordConn.Open();
            int count = words.Count;
            int position = 0;
            try
            {
                foreach (HookSet st in words)
                {
                    position++;
                    if (st.Bhooks.Length > 1 ||
                         st.Fhooks.Length > 1)
                    { 
                        // The hooks go in as positional parameters bound in the order of the two ?
                        // marks, so the FrontHooks value must be added first.
                        string sql = string.Format("UPDATE tblLexiconWords SET FrontHooks = ?, BackHooks = ? WHERE WordID = {0} AND LexiconID = {1} ",
                            st.WordID.ToString(), Lexicon);

                        OleDbCommand tblCommand = new OleDbCommand(sql, wordConn);
                        tblCommand.Parameters.AddWithValue("@FrontHooks", st.Fhooks);
                        tblCommand.Parameters.AddWithValue("@BackHooks", st.Bhooks);
                        tblCommand.ExecuteNonQuery();
                    }
                }
            }
            catch (System.Exception Ex)
            {
                System.Windows.Forms.MessageBox.Show(string.Format("{0}: ({1})", resMan.GetString("UpdateFailed"), Ex));
                wordConn.Close();
                return 0;
            }
            wordConn.Close();
            return 1;
        }

        /// <summary>
        /// Resumes a playability run the user stopped, at length nextSize in the pass that was
        /// running. For example, stopping after the 5-letter words of the first pass leaves
        /// nextSize at 6 and pass at 0, so the run resumes with 6-letter words in the first pass.
        /// </summary>
        public static bool    ContinuePlay(int LexiconID)
        {
            if (nextSize == 0) nextSize = 2;
            return addPlayability(LexiconID, nextSize, pass);
        }

        /// <summary>
        /// Starting at pass 1 makes this run read tempPlay and write PlayFactor.
        /// </summary>
        public static bool    PassTwo(int LexiconID, int sizeStart)
        {
            return addPlayability(LexiconID, sizeStart, 1);
        }
        /// <summary>
        /// Drives the two playability passes. It first rebuilds the letter hook tables, then
        /// Analyze rates each length from sizeStart upward in the pass startPass selects. When that
        /// completes, pass switches to 1 and, if the user agrees, Analyze runs again from 2-letter
        /// words using the tempPlay values just stored. Returns true only when that second run
        /// completes, after resetting pass to 0.
        /// </summary>
        public static bool    addPlayability(int LexiconID, int sizeStart, int startPass = 0)
        {   
            pass = startPass;
            Assembly    assembly = typeof(Utilities).Assembly;
            ResourceManager resMan = new ResourceManager("Hoot.Resources.Strings", assembly);
            Hoot.frmLexicons sourceForm = (Hoot.frmLexicons)Application.OpenForms["frmLexicons"];
            sourceForm.progressText = resMan.GetString("Processing") + " . . .";

            sourceForm.progressText = "Collecting Lexicon Information";
            // valueHooks must run before Analyze, because calcPlays reads letterProb and
            // hookCount.
            valueHooks(LexiconID); // get hook values
            
            //growing Size;
            if (Analyze(LexiconID, sizeStart))
            {
                pass = 1;
                DialogResult asker = MessageBoxEx.Show("Finished 1st Pass..\r\n" +
                    "Continue processing, Yes or No?",
                     "Caption", MessageBoxButtons.YesNo, MessageBoxIcon.None, MessageBoxDefaultButton.Button2, 60000);
                // Declining here keeps pass at 1 and records length 2, so ContinuePlay starts the
                // second pass again from the shortest words.
                if (asker == DialogResult.No) { nextSize = 2; return false; }
                
                if (!Analyze(LexiconID, 2)) return false;
                pass = 0;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Rates words one length at a time from sizeStart through Flags.lenLimit by filling
        /// studySet, running calcPlays, then savePlays. After each saved length it asks whether to
        /// go on; No records the next length in nextSize and returns false. Lengths with fewer than
        /// two words are passed over without a prompt. A failed save of two or more words returns
        /// false without recording a length. True means every length was processed.
        /// </summary>
        private static bool   Analyze(int LexiconID, int sizeStart)
        {   // current cannot run as background worker - dialogs not permitted
            HootDataSet hayfield = new HootDataSet();
            HootDataSetTableAdapters.tblLexiconWordsTableAdapter
                wordTable = new HootDataSetTableAdapters.tblLexiconWordsTableAdapter();
            wordTable.Fill(hayfield.tblLexiconWords, LexiconID);
            
            studySet = new List<Playability>();
            int size = sizeStart;
            while (size < Flags.lenLimit + 1)
            {
                studySet.Clear();
                string select = string.Format("Len(Word) = {0}", size);
                foreach (DataRow row in hayfield.tblLexiconWords.Select(select))
                    //fll with playability
                    studySet.Add(new Playability
                        ((int)row["WordID"],
                        row["Word"].ToString(),
                        Convert.ToInt32(row["ProbFactor"])));

                calcPlays(studySet, hayfield);

                if (savePlays(studySet, hayfield, LexiconID))
                {
                    System.Media.SystemSounds.Asterisk.Play();
                    DialogResult asker = MessageBoxEx.Show("Continue processing " +
                        (size + 1).ToString() + " letter words, Yes or No?", "Caption", MessageBoxButtons.YesNo, MessageBoxIcon.None, MessageBoxDefaultButton.Button2, 60000);
                    if (asker == DialogResult.No) { nextSize = size + 1; return false; }
                }
                else if (studySet.Count > 1) return false;
                size++;
            }
            return true;
        }

        /// <summary>
        /// Fills three raw ratings for each word: hRating from letter and hook-letter weights,
        /// pRating from parallel patterns and eRating from extensions; savePlays then scales them.
        /// Both letter loops index the letter tables at the offset from 'A', so the characters must
        /// be uppercase A to Z.
        /// </summary>
        private static void    calcPlays(List<Playability> studySet, HootDataSet PlaySet)
        {
            Hoot.frmLexicons sourceForm = (Hoot.frmLexicons)Application.OpenForms["frmLexicons"];
            
            foreach (Playability word in studySet)
            {
                
                float value = 0;
                int chars = 0;
                int hCount = 0;	// word front, back hook count
                int hbCount = 0;   // vull incl inner fron and back 
                foreach (char letter in word.Word)
                {
                    // For AT, hCount becomes hookCount[0] + hookCount[19], and value starts at
                    // letterProb[0] + letterProb[19].
                    hCount += hookCount[letter - 65];
                    value += letterProb[letter - 65];
                }
                string hooks = Hooks.get_FrontHookLetters(word.Word, PlaySet) +
                               Hooks.get_BackHookLetters(word.Word, PlaySet);
                // Each hook letter adds its weight to the same value, so a word with more or
                // heavier hooks rates higher; its hook counts go to hbCount, not hCount.
                foreach (char letter in hooks)
                {
                    chars = Tiles.tiles.chardist[letter - 65] - hooks.Count(x => x == letter);
                    hbCount += hookCount[letter - 65];
                    value += letterProb[letter - 65];
                }
                word.hCount = hCount;
                word.hbCount = hbCount;
                word.hRating = value;
                
                word.pRating = valueParallels(word.Word, PlaySet);

                word.eRating = valueExtensions(word.Word, PlaySet);

                sourceForm.progressText = "Calculating " + word.Word;
            }
            return;
        }

        /// <summary>
        /// Turns the raw ratings into a rank from 1 to 100 and writes it to tempPlay in pass 0 or
        /// to PlayFactor in pass 1. Returns false without writing when the set has fewer than two
        /// words, and on the first failed update.
        /// </summary>
        private static bool   savePlays(List<Playability> studySet, HootDataSet PlaySet, int LexiconID)
        {
            float maxh, maxp, maxx;
            if (studySet.Count > 1)
            {
                maxh = FindMaxValue(studySet, x => x.hRating);
                maxp = FindMaxValue(studySet, x => x.pRating);
                maxx = FindMaxValue(studySet, x => x.eRating);
            }
            else return false;
            foreach (Playability word in studySet)
            {   // weighting
                // Example: hRating 5 with maxh 10 gives (int)49.5 + 1 = 50. A largest rating of
                // 0 means every word has 0 there, and each gets 1.
                int hvalue = maxh == 0 ? 1 : (int)(word.hRating * 99 / maxh) + 1;
                int pvalue = maxp == 0 ? 1 : (int)(word.pRating * 99 / maxp) + 1;
                int xvalue = maxx == 0 ? 1 : (int)(word.eRating * 99 / maxx) + 1;
                // When no rating is negative, each of the three values lies between 1 and 100, so
                // Rank is at least 1 and the rescale below never divides by zero.
                word.Rank = (hvalue + pvalue + xvalue) / 3;
            }

            // rescale 99 % max
          
            int max = (int)FindMaxValue(studySet, x => x.Rank);
            
            HootDataSetTableAdapters.tblLexiconWordsTableAdapter
                wordTable = new HootDataSetTableAdapters.tblLexiconWordsTableAdapter();
            OleDbConnection wordConn = new OleDbConnection(wordTable.ConnectionString);
            wordConn.Open();
            foreach (Playability st in studySet)
            {
                // With ranks 40 and 80, max is 80: the top word becomes 80 * 99 / 80 + 1 = 100 and
                // the other about 50.
                st.Rank = st.Rank * 99 / max + 1;
                string sql = "";
                if (pass == 0) sql = string.Format("UPDATE tblLexiconWords SET tempPlay = {0} WHERE WordID = {1} AND LexiconID = {2}", st.Rank, st.WordID, LexiconID);
                if (pass == 1) sql = string.Format("UPDATE tblLexiconWords SET PlayFactor = {0} WHERE WordID = {1} AND LexiconID = {2}", st.Rank, st.WordID, LexiconID);                
                try
                {
                    OleDbCommand tblCommand = new OleDbCommand(sql, wordConn);
                    //No need for StringBuilder--we're not modifying the same Adhoc command over and over, but we are not allowed to send an OleDbCommands collection.
                    tblCommand.ExecuteNonQuery();
                }
                catch (OleDbException Ex)
                {
                    System.Windows.Forms.MessageBox.Show(string.Format("Error executing command {0}\r\nError code: {1}", sql, Ex));
                    wordConn.Close();
                    return false;
                }
            }
            wordConn.Close();
            return true;
        }

        /// <summary>
        /// Returns the largest projected value and throws on an empty list, which savePlays avoids
        /// by requiring two or more words. The start value, int.MinValue held as a float, lies
        /// below any rating, so the first item always replaces it.
        /// </summary>
        public static float   FindMaxValue<T>(List<T> list, Converter<T, float> projection)
        {
            if (list.Count == 0)
            {
                throw new InvalidOperationException("Empty list");
            }
            float max = int.MinValue;
            foreach (T item in list)
            {
                float value = projection(item);
                if (value > max)
                {
                    max = value;
                }
            }
            return max;
        }

        /// <summary>
        /// Rebuilds letterProb and hookCount for the whole lexicon, 26 entries each in a to z
        /// order. For each letter it counts FrontHooks fields plus BackHooks fields that contain
        /// it, so one word adds at most 2. Example: a letter found in 300 hook fields, holding 4 of
        /// 100 tiles, gets a weight of 300 * 4 / 100 = 12.
        /// </summary>
        static private void valueHooks(int LexiconID)
        {   // get hook values
            HootDataSet         hayfield = new HootDataSet();
            HootDataSetTableAdapters.tblLexiconWordsTableAdapter   
                                wordTable = new HootDataSetTableAdapters.tblLexiconWordsTableAdapter();
            wordTable.Fill(hayfield.tblLexiconWords, LexiconID);

            // Cleared first so that a second run does not append past the 26 entries calcPlays
            // indexes.
            letterProb.Clear();
            hookCount.Clear();
            float tileCount = Tiles.tiles.tilecount;
            for (int i = 0; i < 26; i++)
            {
                int count = 0;
                // Lowercase letters are searched because index_Hooks stores hooks in lowercase.
                char c = (char)(i + 97);
                foreach (DataRow row in hayfield.tblLexiconWords)
                {
                    string front = row["FrontHooks"].ToString();
                    if (front.Contains(c)) count += 1;
                    string back = row["BackHooks"].ToString();
                    if (back.Contains(c)) count += 1;
                }
                // tileCount is a float, so distribution / tileCount is a fraction and not an
                // integer quotient.
                float distribution = Tiles.tiles.chardist[c - 97];
                letterProb.Add(count * (distribution / tileCount));
                hookCount.Add(count);
            }
            return;
        }

        /// <summary>
        /// Adds valueWord over the back-parallel and front-parallel patterns Pattern builds for the
        /// word. Words of up to 3 letters count matches of up to 4 letters; longer words count
        /// matches one letter longer than themselves, so a 6-letter word counts matches of up to 7
        /// letters.
        /// </summary>
        static private float valueParallels(string word, HootDataSet PlaySet)
        {
   
            float value = 0;
             int wordlength = 4;
            if (word.Length > 3) wordlength = word.Length+1; // for qu
            // from Pattern
            string backparallel = Pattern.get_backparallel(word, PlaySet);
            value += valueWord(backparallel, wordlength, PlaySet);
            string frontparallel = Pattern.get_frontparallel(word, PlaySet);
            value += valueWord(frontparallel, wordlength, PlaySet);
            return value;
        }

        /// <summary>
        /// Sums the factor of every lexicon word of up to maxlength letters that matches a pattern
        /// in which ? stands for one letter and * for any run. For example, ?AT becomes ^.AT$ and
        /// matches CAT but not CHAT. Each match adds ProbFactor / 100 in the first pass or tempPlay
        /// / 100 in the second, so the second pass builds on the first pass's ranks.
        /// </summary>
        static private float valueWord(string word, int maxlength, HootDataSet hayfield)
        {
            string limit = string.Format("Len(Word) < {0}",maxlength+1);
            
            float count = 0;
            // The ^ and $ anchors force a whole-word match, so Matches finds at most one match per
            // word.
            string pattern = "^" + word.Replace('?', '.') + "$";   // use * as well
            pattern = pattern.Replace("*", ".*");
            Regex rgx = new Regex(pattern);
            MatchCollection match;
            foreach (DataRow row in hayfield.tblLexiconWords.Select(limit))
            {
                string text = row["Word"].ToString();
                match = rgx.Matches(text);
                if (match.Count == 1)
                {
                    if (pass == 0) count += Convert.ToSingle(row["ProbFactor"])/100;
                    if (pass == 1) count += Convert.ToSingle(row["tempPlay"])/100;
                }
            }
            return count;
        }

        /// <summary>
        /// Sums the factors of words that end with the word and of words that start with it, up to
        /// 6 letters longer, reading ProbFactor or tempPlay by pass as valueWord does. DataTable
        /// filters take * as the LIKE wildcard. For AT the limit is Len(Word) &lt; 9, so words of
        /// up to 8 letters count.
        /// </summary>
        static private float valueExtensions(string word, HootDataSet hayfield)
        {
            float value = 0;
            int wordlength = word.Length + 7; // 3-10 length - search for any larger
            string filter = string.Format("Word LIKE '*{0}'", word);
            filter += string.Format(" AND Len(Word) < {0}", wordlength);
            string filter2 = string.Format("Word LIKE '{0}*'", word);
            filter2 += string.Format(" AND Len(Word) < {0}", wordlength);
            foreach (DataRow row in hayfield.tblLexiconWords.Select(filter))
            {
                if (pass == 0) value += Convert.ToSingle(row["ProbFactor"])/100;
                if (pass == 1) value += Convert.ToSingle(row["tempPlay"])/100;
            }
            foreach (DataRow row in hayfield.tblLexiconWords.Select(filter2))
            {
                if (pass == 0) value += Convert.ToSingle(row["ProbFactor"])/100;
                if (pass == 1) value += Convert.ToSingle(row["tempPlay"])/100;
            }
            return value;
        }
    }
}
