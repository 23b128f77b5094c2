/*
 * Reads word definitions from text files and from the lexicon database. GetSpaceDefs and
 * GetTabDefs parse a file into DefSet pairs of word and definition, and GetTabDefs expands
 * shorthand headwords through ShortCutWords. The database lookups each open their own OleDb
 * connection from the lexicon table adapter's connection string. They first call tryDictionary, so
 * a database where tblDictionaries cannot be queried gets a fixed message instead of a query.
 * TALookup instead filters the in-memory tblDefinitions table of LexWords.hootData. Read errors
 * are shown in a message box, and the result built so far is returned.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;
using System.Data;
using System.Windows.Forms;
using System.Resources;
using System.Reflection;


namespace Hoot
{
    class Definitions
    {
        /// <summary>
        /// Parses a space-separated definition text file for word and definition
        /// </summary>
        /// <param name="InFile">Full path to text</param>
        /// <returns>Returns a List of DefSets containing word and definition</returns>
        public static List<DefSet> GetSpaceDefs(string InFile)
        {
            //Load in string resources
            Assembly thisExe = typeof(Utilities).Assembly;
            // The ErrorReading message text comes from the Strings resource of the assembly that
            // holds Utilities.
            ResourceManager rm = new ResourceManager("Hoot.Resources.Strings", thisExe);
            List<DefSet> arDef = new List<DefSet>();
            // The reader is opened before the try, so a missing or unreadable file throws to the
            // caller instead of reaching the message box.
            StreamReader sr = new StreamReader(InFile);

            try
            {
                //Loop thru all lines in the file
                using (sr)
                {
                    char first = (char)sr.Peek();
                    // When the file starts with a tab (character code 9), its first line is read
                    // and skipped as a header; the trimmed copy is not used further.
                    if (first == 9)
                    {
                        string header = sr.ReadLine();
                        header = header.Substring(3, header.Length - 3);
                    }

                    do
                    {
                        string line = "";
                        string word = "";
                        string definition = "";
                        // ReadToEnd consumes the rest of the stream, so EndOfStream is true
                        // afterwards and the do-while body runs once.
                        string f = sr.ReadToEnd();
                        // Splitting on both CR and LF with empty entries removed handles Windows
                        // and Unix line endings alike.
                        string[] lines = f.Split(new char[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);
                        foreach (string subline in lines)
                        {
                            line = subline;
                            line = line.Trim();

                            //No empty lines please
                            if (line.Length == 0)
                                continue;

                            // A line with no space holds no definition and is skipped.
                            int sep = line.IndexOf(' ');
                            if (sep < 0)
                                continue;
                            // The definition keeps the whole line, headword included: "cat a small
                            // feline" gives word "CAT" with that full text as its definition.
                            definition = line;
                            word = line.Substring(0, sep);
                            word = word.ToUpper();


                            arDef.Add(new DefSet(word, definition));
                        }
                    } while (!sr.EndOfStream);
                }
            }
            catch (Exception err)
            {
                // After an error, the DefSets parsed so far are returned. The reader is closed
                // again below, which a StreamReader allows.
                sr.Close();
                MessageBox.Show(String.Format("{0} {1} ({2})", rm.GetString("ErrorReading"), InFile, err));
            }

            sr.Close();
            return arDef;
        }

        /// <summary>
        /// Parses a tab-separated text file for name and definition
        /// </summary>
        /// <param name="InFile">Full path to text</param>
        /// <returns>Returns a List of DefSets containing word and definition</returns>
        public static List<DefSet> GetTabDefs(string InFile)
        {
            //Load in string resources
            Assembly thisExe = typeof(Utilities).Assembly;
            ResourceManager rm = new ResourceManager("Hoot.Resources.Strings", thisExe);
            List<DefSet> arDef = new List<DefSet>();
            StreamReader sr = new StreamReader(InFile);

            try
            {
                //Loop thru all lines in the file
                using (sr)
                {
                    // Uses the same header handling as GetSpaceDefs: a leading tab marks a first
                    // line that is skipped.
                    char first = (char)sr.Peek();
                    if (first == 9)
                    {
                        string header = sr.ReadLine();
                        header = header.Substring(3, header.Length - 3);
                    }

                    do
                    {
                        string line = "";
                        string definition = "";
                        // As in GetSpaceDefs, ReadToEnd takes the whole rest of the file, so the
                        // loop body runs once.
                        string f = sr.ReadToEnd();
                        string[] lines = f.Split(new char[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);
                        foreach (string subline in lines)
                        {
                            line = subline;
                            line = line.Trim();
                            if (line.Length == 0)
                                continue;

                            // A line with no tab holds no definition and is skipped.
                            int sep = line.IndexOf('\t');
                            if (sep < 0)
                                continue;
                            // Text after the first tab is the definition; any later tabs stay
                            // inside it.
                            definition = line.Substring(sep + 1, line.Length - (sep + 1));
                            // Apostrophes become periods, and definitions longer than 255
                            // characters are cut to 255.
                            definition = definition.Replace("'", ".");
                            if (definition.Length > 255) definition = definition.Substring(0, 255);
                            line = line.Substring(0, sep);
                            // The headword field is uppercased, so every word built from it is
                            // uppercase.
                            line = line.ToUpper();

                            string[] words;

                            // A field containing "(" is shorthand for several forms and goes to
                            // ShortCutWords. Otherwise each space-separated piece gets its own
                            // DefSet, so "CAT DOG\tpets" yields CAT and DOG, both with "pets". Two
                            // spaces in a row give an empty piece, which is added as well.
                            if (line.Contains('('))
                            {
                                words = ShortCutWords(line);
                            }
                            else
                                words = line.Split(new char[] { ' ' });
                            foreach (string s in words)
                                arDef.Add(new DefSet(s, definition));
                        }
                    } while (!sr.EndOfStream);
                }
            }
            catch (Exception err)
            {
                sr.Close();
                MessageBox.Show(String.Format("{0} {1} ({2})", rm.GetString("ErrorReading"), InFile, err));
            }

            sr.Close();
            return arDef;
        }

        /// <summary>
        /// Expands shorthand such as "HOPE(S,/ING)" into HOPE, HOPES and HOPING. The stem is the
        /// text before the first "(", and any candidate of 22 or more characters is left out.
        /// </summary>
        public static string[] ShortCutWords(string phrase)
        {
            List<string> words = new List<string>();
            // The caller only passes phrases that contain "(", so IndexOf does not return -1 here.
            string front = phrase.Substring(0, phrase.IndexOf('('));
            if (front.Length < 22)
                words.Add(front);



            string[] parts = phrase.Split(new char[] { '(', ')' });
            // Only the first parenthesised group is read; text after ')' is ignored.
            // An empty ending, as from "(S,)", is dropped.
            string[] endings = parts[1].Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
            foreach (string end in endings)
            {
                // A leading "/" drops one letter from the end of the stem before the ending is
                // appended, and "//" drops two, so "CRISIS(//ES)" gives CRISIS and CRISES. Endings
                // without a slash are appended to the whole stem, as "S" gives HOPES.
                if (end[0] == '/')
                {
                    int mod = 1;
                    if (end[1] == '/')
                        mod++;
                    string front2 = front.Substring(0, front.Length - mod);
                    string end2 = end.Substring(mod, end.Length - mod);
                    if ((front2 + end2).Length < 22)
                        words.Add(front2 + end2);
                }
                else
                    if ((front + end).Length < 22)
                    words.Add(front + end);
            }

            return words.ToArray();
        }


        /// <summary>
        /// Returns true when the SELECT on tblDictionaries runs, even if that table holds no rows,
        /// and false on any OleDbException.
        /// </summary>
        public static bool tryDictionary()
        {
            HootDataSetTableAdapters.tblLexiconsTableAdapter ta = new HootDataSetTableAdapters.tblLexiconsTableAdapter();
            // A separate connection is built from the table adapter's connection string and opened
            // before the try, so a failure to open throws to the caller.
            System.Data.OleDb.OleDbConnection oConn = new System.Data.OleDb.OleDbConnection(ta.Connection.ConnectionString);
            oConn.Open();
            string sqlSelect = "SELECT DictionaryID from tblDictionaries;";
            System.Data.OleDb.OleDbCommand oSelCmd = new System.Data.OleDb.OleDbCommand(sqlSelect, oConn);
            try
            {
                // The value from ExecuteScalar is discarded; only whether the query throws
                // matters.
                oSelCmd.ExecuteScalar();

            }
            catch (System.Data.OleDb.OleDbException ex)
            {
                // Error code -2147217865 returns false without a message; any other OleDb error
                // code is shown in a message box first.
                if (ex.ErrorCode != -2147217865)
                    MessageBox.Show(String.Format("Error {0}", ex.ErrorCode));
                        oConn.Close();
                return false;
            }
            
                        oConn.Close();
            return true;
        }

        /// <summary>
        /// Retrieves the definitions of a word from the HootData Source
        /// </summary>
        /// <param name="word">Word to look up</param>
        /// <returns>Returns a string containing all the definitions of the specified word</returns>
        public static string Lookup(string word)
        {
            //Load in string resources
            Assembly thisExe = typeof(Utilities).Assembly;
            ResourceManager rm = new ResourceManager("Hoot.Resources.Strings", thisExe);
            // Returns a fixed message before opening a connection when tryDictionary fails.
            if (!tryDictionary())
                return "There are no definitions in the database.";

            string def = "";
            HootDataSetTableAdapters.tblLexiconsTableAdapter ta =
                new HootDataSetTableAdapters.tblLexiconsTableAdapter();
            System.Data.OleDb.OleDbConnection oConn =
                new System.Data.OleDb.OleDbConnection(ta.Connection.ConnectionString);
            oConn.Open();
            string sqlSelect = "SELECT tblDefinitions.Definition, tblDictionaries.Dictionary, tblDictionaries.Lang ";
            sqlSelect += "FROM (Words INNER JOIN (tblDefinitions ";
            sqlSelect += "INNER JOIN tblWordDefinitions ON tblDefinitions.DefinitionID = tblWordDefinitions.DefinitionID) ON Words.WordID = tblWordDefinitions.WordID) ";
            sqlSelect += "INNER JOIN tblDictionaries ON tblWordDefinitions.DictionaryID = tblDictionaries.DictionaryID ";
            // OleDb binds "?" placeholders by position, not by name, so the single AddWithValue
            // below fills this one whatever its "@word" name says.
            sqlSelect += "WHERE (((Words.Word)=?))";

            try
            {
                System.Data.OleDb.OleDbCommand oSelCmd = new System.Data.OleDb.OleDbCommand(sqlSelect, oConn);
                oSelCmd.Parameters.AddWithValue("@word", word);
                System.Data.OleDb.OleDbDataReader oRs = oSelCmd.ExecuteReader();
                // Each matching row adds its definition, then a tabbed line with dictionary name
                // and language, with CRLF between entries. No rows gives "No definition for WORD".
                if (oRs.HasRows)
                {
                    while (oRs.Read())
                    {
                        if (def != "")
                            def += "\r\n";
                        def += String.Format("{0}\r\n\t\t - {1} ({2})", oRs.GetString(0), oRs.GetString(1), oRs.GetString(2));
                    }
                }
                else
                {
                    def = "No definition for " + word;
                }
            }
            catch (System.Data.OleDb.OleDbException err)
            {
                // On a query error the connection is closed here and again below; closing an
                // already closed OleDbConnection does nothing. The def built so far is returned.
                oConn.Close();
                MessageBox.Show(String.Format("{0} ({1})", rm.GetString("ErrorReading"), err));
            }

            oConn.Close();
            return def;
        }

        /// <summary>
        /// Retrieves definition for just the hookedword without whole word
        /// </summary>
        /// <param name="word"></param>
        /// <returns></returns>
        public static string AltLookup(string word)
        {
            //Load in string resources
            Assembly thisExe = typeof(Utilities).Assembly;
            ResourceManager rm = new ResourceManager("Hoot.Resources.Strings", thisExe);
            if (!tryDictionary())
                return "There are no definitions in the database.";

            string def = "";
            HootDataSetTableAdapters.tblLexiconsTableAdapter ta = 
                new HootDataSetTableAdapters.tblLexiconsTableAdapter();
            System.Data.OleDb.OleDbConnection oConn =
                new System.Data.OleDb.OleDbConnection(ta.Connection.ConnectionString);
            oConn.Open();
            string sqlSelect = "SELECT tblDefinitions.Definition ";
            sqlSelect += "FROM (Words INNER JOIN (tblDefinitions ";
            sqlSelect += "INNER JOIN tblWordDefinitions ON tblDefinitions.DefinitionID = tblWordDefinitions.DefinitionID) ON Words.WordID = tblWordDefinitions.WordID) ";
            sqlSelect += "INNER JOIN tblDictionaries ON tblWordDefinitions.DictionaryID = tblDictionaries.DictionaryID ";
            sqlSelect += "WHERE (((Words.Word)=?))";

            try
            {
                System.Data.OleDb.OleDbCommand oSelCmd = new System.Data.OleDb.OleDbCommand(sqlSelect, oConn);
                oSelCmd.Parameters.AddWithValue("@word", word);
                System.Data.OleDb.OleDbDataReader oRs = oSelCmd.ExecuteReader();
                if (oRs.HasRows)
                {
                    while (oRs.Read())
                    {
                        if (def != "")
                            def += "\r\n";
                        string tdef = oRs.GetString(0);
                        // Everything up to and including the first space of each definition is
                        // dropped, and the looked-up word is put in front, so "CAT a small feline"
                        // becomes "CAT - a small feline". With no space, IndexOf gives -1, so the
                        // whole definition is kept.
                        def += String.Format("{0} - {1}",
                            word, tdef.Substring(tdef.IndexOf(" ")+1));
                    }
                }
                else
                {
                    // With no rows the result is "WORD (not defined)", the same form TALookup
                    // returns.
                    def = word + " (not defined)";
                }
            }
            catch (System.Data.OleDb.OleDbException err)
            {
                oConn.Close();
                MessageBox.Show(String.Format("{0} ({1})", rm.GetString("ErrorReading"), err));
            }

            oConn.Close();
            return def;
        }


        /// <summary>
        /// trying a local table in HootData dataset
        /// </summary>
        /// <param name="word"></param>
        /// <returns></returns>
        public static string TALookup(string word)
        {
            string def = "";
            // Apostrophes are doubled for DataTable expression syntax, so a word containing one
            // matches instead of ending the string literal early.
            string filter = " Word = '" + (word == null ? null : word.Replace("'", "''")) + "'";
            foreach (DataRow dr in LexWords.hootData.tblDefinitions.Select(filter))
            {
                string rdef = dr["Definition"].ToString();
                if (def != "")
                    def += "\r\n";
                // The headword and a space are removed only when the definition starts with them:
                // for CAT, "CAT a small feline" gives "CAT - a small feline", while "feline" gives
                // "CAT - feline".
                def += String.Format("{0} - {1}",
                    word, rdef.StartsWith(word + " ") ? rdef.Substring(word.Length + 1) : rdef);
                
            }
            // No matching rows yields "WORD (not defined)".
            if (def == "")
                def = word + " (not defined)";

            return def;
        }


        /// <summary>
        /// LookUp returns definintions for word in specific language
        /// </summary>
        /// <param name="word"></param>
        /// <param name="language"></param>
        /// <returns></returns>
        public static string Lookup(string word, string language)
        {
            //Load in string resources
            Assembly thisExe = typeof(Utilities).Assembly;
            ResourceManager rm = new ResourceManager("Hoot.Resources.Strings", thisExe);
            if (!tryDictionary())
                return "There are no definitions in the database.";

            string def = "";
            HootDataSetTableAdapters.tblLexiconsTableAdapter ta = new HootDataSetTableAdapters.tblLexiconsTableAdapter();
            System.Data.OleDb.OleDbConnection oConn = new System.Data.OleDb.OleDbConnection(ta.Connection.ConnectionString);
            oConn.Open();
            string sqlSelect = "SELECT tblDefinitions.Definition, tblDictionaries.Dictionary, tblDictionaries.Lang ";
            sqlSelect += "FROM (Words INNER JOIN (tblDefinitions ";
            sqlSelect += "INNER JOIN tblWordDefinitions ON tblDefinitions.DefinitionID = tblWordDefinitions.DefinitionID) ON Words.WordID = tblWordDefinitions.WordID) ";
            sqlSelect += "INNER JOIN tblDictionaries ON tblWordDefinitions.DictionaryID = tblDictionaries.DictionaryID ";
            // Parameters must be added in the order of the "?" marks, word before language, since
            // OleDb binds them by position.
            sqlSelect += "WHERE (((Words.Word)=?) AND ((tblDictionaries.Lang)=?))";

            try
            {
                System.Data.OleDb.OleDbCommand oSelCmd = new System.Data.OleDb.OleDbCommand(sqlSelect, oConn);
                oSelCmd.Parameters.AddWithValue("@word", word);
                oSelCmd.Parameters.AddWithValue("@language", language);
                System.Data.OleDb.OleDbDataReader oRs = oSelCmd.ExecuteReader();
                if (oRs.HasRows)
                {
                    while (oRs.Read())
                    {
                        if (def != "")
                            def += "\r\n";
                        def += String.Format("{0}\r\n\t\t - {1} ({2})"
                            , oRs.GetString(0), oRs.GetString(1), oRs.GetString(2));
              
                    }
                }
                else
                {
                    def = "No definition for " + word;
                }
            }
            catch (System.Data.OleDb.OleDbException err)
            {
                oConn.Close();
                MessageBox.Show(String.Format("{0} ({1})", rm.GetString("ErrorReading"), err));
            }

            oConn.Close();
            return def;
        }

        /// <summary>
        /// Returns null when tryDictionary fails. Otherwise it returns the definition text of every
        /// row the joined query returns, not filtered by any word, and writes each one to the
        /// console.
        /// </summary>
        public static List<string> noDefinitions()
        {
            Assembly thisExe = typeof(Utilities).Assembly;
            ResourceManager rm = new ResourceManager("Hoot.Resources.Strings", thisExe);
            List<string> baddefs = new List<string>();
            if (!tryDictionary())
                return null;

            string def = "";
            HootDataSetTableAdapters.tblLexiconsTableAdapter ta = new HootDataSetTableAdapters.tblLexiconsTableAdapter();
            System.Data.OleDb.OleDbConnection oConn = new System.Data.OleDb.OleDbConnection(ta.Connection.ConnectionString);
            oConn.Open();
            string sqlSelect = "SELECT tblDefinitions.Definition, tblDictionaries.Dictionary, tblDictionaries.Lang ";
            sqlSelect += "FROM (Words INNER JOIN (tblDefinitions ";
            sqlSelect += "INNER JOIN tblWordDefinitions ON tblDefinitions.DefinitionID = tblWordDefinitions.DefinitionID) ON Words.WordID = tblWordDefinitions.WordID) ";
            sqlSelect += "INNER JOIN tblDictionaries ON tblWordDefinitions.DictionaryID = tblDictionaries.DictionaryID ";

            try
            {
                System.Data.OleDb.OleDbCommand oSelCmd = new System.Data.OleDb.OleDbCommand(sqlSelect, oConn);
                System.Data.OleDb.OleDbDataReader oRs = oSelCmd.ExecuteReader();
                if (oRs.HasRows)
                {
                    while (oRs.Read())
                    {

                        if (def == "")
                        {
                            baddefs.Add(oRs.GetString(0));
                            Console.WriteLine(oRs.GetString(0));
                        }

                    }
                }
            }
            catch (System.Data.OleDb.OleDbException err)
            {
                oConn.Close();
                MessageBox.Show(String.Format("{0} ({1})", rm.GetString("ErrorReading"), err));
            }

            oConn.Close();
            return baddefs;
        }
    }
}
