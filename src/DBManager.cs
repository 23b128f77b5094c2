/*
 * Keeps the application's OLE DB database in step with the schema the code expects, and copies,
 * backs up and compacts the database file. setDatabase is the entry point when a database is
 * chosen. It stores the path, flags read-only locations, then calls setDBVersion, updateDatabase
 * when the stored version is below currentDB, and finally setPatchVersion. Those three must run in
 * that order: the version read fills the static dbversion that the update test uses, and the patch
 * reads the 'Uncategorized' category row that the update creates. Nearly all SQL goes through
 * tableValue (scalar reads) or tableCommand (statements). Each call opens and closes its own
 * connection and returns -1 on an OleDbException, so a failed step does not stop the steps after
 * it.
 */
using System;
using System.IO;
using System.Data.OleDb;
using System.Reflection;
using System.Windows.Forms;

using Hoot.Properties;
using System.Resources;

namespace Hoot
{
  public static class DBManager
  {
    /// <summary>
    /// Holds the highest VersionNumber read by setDBVersion, or -1 when that query failed.
    /// updateDatabase sets it to 2 once it finishes.
    /// </summary>
    public static int dbversion;
    /// <summary>
    /// The schema version the code expects. setDatabase runs updateDatabase whenever dbversion is
    /// below this value.
    /// </summary>
    public static int currentDB = 2; // set to version 2 for Hoot 2.
    /// <summary>
    /// Reads the stored schema version into dbversion and creates the version table when the read
    /// fails.
    /// </summary>
    public static void setDBVersion()
    {
      Utilities.BootAction("Setting Database version ");
      Utilities.BootAction("Connection String is " + Hoot.Properties.Settings.Default.HootConnectionString);
      string sqlstring;
      sqlstring = "SELECT Max(VersionNumber) from tblVersions";
      try
      {
        // tableValue turns any OleDbException into -1, so the catch below only sees other
        // exceptions, such as a failed conversion of the query result.
        dbversion = tableValue(sqlstring);
      }
      catch (Exception e)
      {
        MessageBox.Show(e.ToString());
      }
      if (dbversion == 1) dbversion = 1; // no VersionNO table yet, but a database
      // After the table is created and seeded with 1, dbversion is left at -1 rather than set to
      // 1. The caller's test dbversion < currentDB is still true, so updateDatabase runs next.
      if (dbversion == -1) // no table or database
      {
        sqlstring = "CREATE TABLE tblVersions (VersionID AUTOINCREMENT PRIMARY KEY, VersionNumber INT UNIQUE)";
        tableCommand(sqlstring);
        sqlstring = "INSERT INTO tblVersions (VersionNumber) VALUES (1);";
        tableCommand(sqlstring);
      }
    }
    /// <summary>
    /// Creates and seeds the patch table when it cannot be read, then applies the next patch level.
    /// When the table already exists, no patch is applied here.
    /// </summary>
    public static void setPatchVersion()
    {
      int patch = 0;
      Utilities.LogAction("Setting Patch version");
      string sqlstring = "SELECT Max(PatchNumber) from tblPatches";
      patch = tableValue(sqlstring);
      // The read-only check below is the whole body of this if, so tables are created only when
      // the query failed and the database file is in a writable place.
      if (patch == -1) // table doesn't exist
      if (!IsInReadOnly(Hoot.Properties.Settings.Default.Database))
      {
        sqlstring = "CREATE TABLE tblPatches (PatchID AUTOINCREMENT PRIMARY KEY, PatchNumber INT UNIQUE)";
        tableCommand(sqlstring);
        sqlstring = "INSERT INTO tblPatches (PatchNumber) VALUES (1);";
        tableCommand(sqlstring);
        patch = 1; // set patch to number that has already been applied -- DB is filled with default Hoot
        // Example: the seed row records patch 1, so applyPatch receives 2 and runs the shared case
        // body.
        applyPatch(patch + 1); // call applyPatch with the next patch-level number
      }
    }
    /// <summary>
    /// Reads the patch level over one connection it opens itself. It creates the patch table when
    /// the read fails with the code checked below, and then always calls applyPatch with the level
    /// after the one read. For example, a stored maximum of 3 calls applyPatch(4), which matches no
    /// case and does nothing.
    /// </summary>
    public static void xsetPatchVersion() // leaving this here to check old code
    {
      var assembly = typeof(Utilities).Assembly;
      var rm = new ResourceManager("Hoot.Resources.Strings", assembly);
      int patch = 0;
      Utilities.LogAction("Setting Patch version");
      var adLex = new HootDataSetTableAdapters.tblLexiconsTableAdapter();
      var cnHoot = new OleDbConnection(adLex.Connection.ConnectionString);
      cnHoot.Open();
      string sqlstring = "SELECT Max(PatchNumber) from tblPatches";
      try
      {
        var cmdP = new OleDbCommand(sqlstring, cnHoot);
        var oResult = cmdP.ExecuteScalar();
        patch = Convert.ToInt32(oResult);
      }
      catch (System.Data.OleDb.OleDbException ex)
      {
        // The warning is shown only while currentDB is above 1. Its text comes from the string
        // resources, so it depends on the current UI culture.
        if (currentDB > 1) MessageBox.Show(String.Format("tblPatches {0}?\r\n{1}: {2}",rm.GetString("TableMissing"),rm.GetString("ErrorCode"),ex));
        if (ex.ErrorCode.Equals(-2147217865))
        {
          // Table doesn't exist
          Console.WriteLine("Missing table: error {0}", ex);
          if (!IsInReadOnly(Hoot.Properties.Settings.Default.Database))
          {
            sqlstring = "CREATE TABLE tblPatches (PatchID AUTOINCREMENT PRIMARY KEY, PatchNumber INT UNIQUE)";
            var cmdT = new OleDbCommand(sqlstring, cnHoot);
            int iResult = cmdT.ExecuteNonQuery();
            sqlstring = "INSERT INTO tblPatches (PatchNumber) VALUES (1);";
            cmdT = new OleDbCommand(sqlstring, cnHoot);
            iResult = cmdT.ExecuteNonQuery();
          }
            // patch is set to 1 even when the file is read-only and no table was created, so
            // applyPatch(2) still runs below.
            patch = 1; // set patch to number that has already been applied -- DB is filled with default Hoot
        }
        cnHoot.Close();
      }
      cnHoot.Close();
      applyPatch(patch+1); // call applyPatch with the next patch-level number
    }
    /// <summary>
    /// Applies schema changes for one patch level. Levels 1 and 2 share a single body and every
    /// other level does nothing. Each statement goes through tableCommand, so one that fails is
    /// reported or ignored and the rest still run.
    /// </summary>
    private static void applyPatch(int patch)
    {
      switch (patch)
      {
        case 1:
        case 2:
          tableCommand("ALTER TABLE WordList DROP COLUMN CategoryID;");
          // The category ID must be looked up before the column is added, because it is written
          // into the column's DEFAULT clause.
          int UnCat = ListUtils.getListCat("Uncategorized");
          tableCommand("ALTER TABLE WordLists ADD COLUMN CategoryID INT DEFAULT " + UnCat + " NOT NULL;");
          // The update runs only for a positive ID, so an ID of 0 or -1 never reaches the rows.
          if (UnCat > 0) tableCommand("UPDATE WordLists SET CategoryID = " + UnCat + " WHERE CategoryID IS NULL;");
          // The foreign key is added after the column exists and its rows point at the default
          // category, so existing lists link to a real category row.
          tableCommand("ALTER TABLE WordLists ADD CONSTRAINT CatLink FOREIGN KEY (CategoryID) REFERENCES tblListCategories (CategoryID);");
          tableCommand("ALTER TABLE tblLexicons ALTER COLUMN LexLanguage NCHAR VARYING (8) WITH COMPRESSION;");
          tableCommand("ALTER TABLE tblPrefixes ALTER COLUMN PrefixLanguage NCHAR VARYING (8) WITH COMPRESSION DEFAULT '' NOT NULL;");
          tableCommand("ALTER TABLE tblSuffixes ALTER COLUMN SuffixLanguage NCHAR VARYING (8) WITH COMPRESSION DEFAULT '' NOT NULL;");
          tableCommand("ALTER TABLE tblLexicons ALTER COLUMN LexiconSource NCHAR VARYING (255) WITH COMPRESSION;");
          tableCommand("ALTER TABLE tblLexicons ALTER COLUMN LexiconStuff NCHAR VARYING (255) WITH COMPRESSION;");
          tableCommand("ALTER TABLE WordLists ALTER COLUMN ListCredits NCHAR VARYING (255) WITH COMPRESSION;");
          tableCommand("ALTER TABLE WordLists ALTER COLUMN ListSource NCHAR VARYING (255) WITH COMPRESSION;");
          tableCommand("ALTER TABLE WordLists ALTER COLUMN ListLink NCHAR VARYING (255) WITH COMPRESSION;");
          tableCommand("ALTER TABLE tblListCategories ALTER COLUMN Category NCHAR VARYING (255) WITH COMPRESSION UNIQUE NOT NULL;");
          // Loads every category row into the shared LexWords.hootData dataset, trims surrounding
          // spaces from each name, and writes the changed rows back through the same adapter.
          var adLists = new HootDataSetTableAdapters.tblListCategoriesTableAdapter();
          adLists.Fill(LexWords.hootData.tblListCategories);
          foreach(System.Data.DataRow row in LexWords.hootData.tblListCategories.Rows)
          {
            row["Category"] = row["Category"].ToString().Trim();
          }
          adLists.Update(LexWords.hootData.tblListCategories);
          break;
        default: break;
      }
    }
    /// <summary>
    /// Upgrades a database whose version is below 2. It runs only after the user agrees and a
    /// backup has been attempted. It adds the definition tables, the language, inner-hook,
    /// probability, playability and anagram columns and the list category table, then records
    /// version 2.
    /// </summary>
    public static void updateDatabase()
    {
      if (dbversion < 2)
      {
        int count = 0;
        string sqlstring = String.Format("SELECT Count(*) AS CountOfEntries FROM tblLexiconWords;");
        count = tableValue(sqlstring);
        // The estimate uses integer division by 200000 plus one. For example, 450000 rows gives
        // 450000 / 200000 = 2, then 2 + 1 = 3 minutes, and any count under 200000 gives 1 minute.
        string message = "Your database must be updated before runnning this version of Hoot.\r\n" +
          "Estimated time requirement to update database is " + (((count / 200000) + 1)) + " minutes. The current database will be backed up before proceeding.\r\n"
          + "Press OK to continue, Cancel to quit";
        DialogResult result = MessageBox.Show(message, "Database Update", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
        if (result == DialogResult.Cancel)
        {
          Application.Exit();
          // Environment.Exit ends the process at once, so nothing after this point runs when the
          // user cancels.
          Environment.Exit(0);
        }
        if (!BackupDatabase())
        {
          string mess = "Hoot was unable to backup the database.\r\nPress OK to continue without a backup, Cancel to quit";
          // Button2 makes Cancel the default, so pressing Enter quits instead of continuing
          // without a backup.
          DialogResult dr = MessageBox.Show(mess, "Backup Failure", MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2);
          if (dr == DialogResult.Cancel) { Application.Exit(); Environment.Exit(0); }
        }
        // Show progress form
        var frm = new frmProgress("Database Update", 300, 300);
        frm.Show();
        frm.progressText = "Updating database tables";
        // Add definition tables
        frm.progressText = "Creating tables for Definitions . . .";
        string[] tablestrings;
        // These tables are created before the constraints below because each foreign key must
        // reference a table that already exists.
        tablestrings = new string[]{
          "CREATE TABLE DefinitionFile (Word NCHAR VARYING (20), Definition NCHAR VARYING (255) WITH COMPRESSION)",
          "CREATE TABLE tblDefinitions (DefinitionID AUTOINCREMENT PRIMARY KEY, Definition NCHAR VARYING (255) WITH COMPRESSION UNIQUE)",
          "CREATE TABLE tblWordDefinitions (WordDefID AUTOINCREMENT PRIMARY KEY, WordID INT, DictionaryID INT, DefinitionID INT)",
          "CREATE TABLE tblDictionaries (DictionaryID AUTOINCREMENT PRIMARY KEY, Dictionary NCHAR VARYING (255) WITH COMPRESSION, Lang NCHAR VARYING (10))"
        };
        foreach (string tablestring in tablestrings)
        {
          tableCommand(tablestring);
        }
        frm.progressText = "Adding Constraints . . .";
        string[] constraintstrings;
        // The last constraint lets a word pair with one definition only once per dictionary.
        constraintstrings = new string[]{
          "ALTER TABLE tblWordDefinitions ADD CONSTRAINT SeeWord FOREIGN KEY (WordID) REFERENCES Words (WordID)",
          "ALTER TABLE tblWordDefinitions ADD CONSTRAINT SeeDefn FOREIGN KEY (DefinitionID) REFERENCES tblDefinitions (DefinitionID)",
          "ALTER TABLE tblWordDefinitions ADD CONSTRAINT Special UNIQUE (WordID, DictionaryID, DefinitionID)"
        };
        foreach (string constraintstring in constraintstrings)
        {
          tableCommand(constraintstring);
        }
        Utilities.LogAction("Updating database to version 2");
        frm.progressText = "Found " + count + " lexicon entries in database.";
        frm.progressText = "Estimated time requirement: " + (((count / 200000) + 1)) + " minutes.\r\n";

        frm.progressText = "Adding field for definitions";
        // DEFAULT 0 NOT NULL gives every existing lexicon row a definition ID of 0 without a
        // separate update.
        tableCommand("ALTER TABLE tblLexiconWords ADD COLUMN DefinitionID INT DEFAULT 0 NOT NULL;");

        frm.progressText = "Linking definitions to lexicon language";
        tableCommand("ALTER TABLE tblLexicons ADD COLUMN LexLanguage NCHAR VARYING (8) WITH COMPRESSION;");
        // Lexicons created before this column existed are all marked as English.
        tableCommand("UPDATE tblLexicons SET LexLanguage = 'en' WHERE LexLanguage IS NULL;");

        frm.progressText = "Adding language setting to prefixes and suffixes";
        tableCommand("ALTER TABLE tblPrefixes ADD COLUMN PrefixLanguage NCHAR VARYING (8) WITH COMPRESSION DEFAULT '' NOT NULL;");
        tableCommand("UPDATE tblPrefixes SET PrefixLanguage = 'en' WHERE PrefixLanguage = '';");
        // The single-column unique constraint is replaced by one on (Prefix, PrefixLanguage), so
        // the same prefix may appear once for each language. The suffix steps below follow the
        // same order.
        tableCommand("ALTER TABLE tblPrefixes DROP CONSTRAINT Prefix UNIQUE;");
        tableCommand("ALTER TABLE tblPrefixes ADD CONSTRAINT PreLang UNIQUE (Prefix, PrefixLanguage);");
        tableCommand("ALTER TABLE tblSuffixes ADD COLUMN SuffixLanguage NCHAR VARYING (8) WITH COMPRESSION DEFAULT '' NOT NULL;");
        tableCommand("UPDATE tblSuffixes SET SuffixLanguage = 'en' WHERE SuffixLanguage = '';");
        tableCommand("ALTER TABLE tblSuffixes DROP CONSTRAINT Suffix UNIQUE;");
        tableCommand("ALTER TABLE tblSuffixes ADD CONSTRAINT SufLang UNIQUE (Suffix, SuffixLanguage);");

        frm.progressText = "Adding fields for inner hooks";
        tableCommand("ALTER TABLE tblLexiconWords ADD COLUMN InnerFront BIT;");
        tableCommand("ALTER TABLE tblLexiconWords ADD COLUMN InnerBack BIT;");
        frm.progressText = "Initializing inner hooks to false . . . ";
        tableCommand("UPDATE tblLexiconWords SET InnerFront = FALSE WHERE InnerFront IS NULL;");
        tableCommand("UPDATE tblLexiconWords SET InnerBack = FALSE WHERE InnerBack IS NULL;");
        // This column has DEFAULT FALSE NOT NULL, so the update after it only catches rows the
        // default did not fill.
        tableCommand("ALTER TABLE tblLexicons ADD COLUMN LexiconInnerIndex BIT DEFAULT FALSE NOT NULL;");
        tableCommand("UPDATE tblLexicons SET LexiconInnerIndex = FALSE WHERE LexiconInnerIndex IS NULL;");

        frm.progressText = "Adding fields for probability factors";
        tableCommand("ALTER TABLE tblLexiconWords ADD COLUMN ProbFactor INT DEFAULT 0 NOT NULL;");
        frm.progressText = "Initializing probability factors to 0 . . . ";
        tableCommand("UPDATE tblLexiconWords SET ProbFactor = 0 WHERE ProbFactor IS NULL;");

        frm.progressText = "Adding fields for playability factors";
        // Three integer columns are added in turn, each with default 0.
        tableCommand("ALTER TABLE tblLexiconWords ADD COLUMN tempPlay INT DEFAULT 0 NOT NULL;");
        tableCommand("ALTER TABLE tblLexiconWords ADD COLUMN PlayFactor INT DEFAULT 0 NOT NULL;");
        tableCommand("ALTER TABLE tblLexiconWords ADD COLUMN OPlayFactor INT DEFAULT 0 NOT NULL;");
        frm.progressText = "Initializing playability factors to 0 . . . ";
        frm.progressText = "Please wait . . ";
        // too slow here: too many rows to update;
        // can dramatically increase speed by running updates before adding columns
        // with default 0 and not null constraints
        tableCommand("UPDATE tblLexiconWords SET tempPlay = 0 WHERE tempPlay IS NULL;");
        tableCommand("UPDATE tblLexiconWords SET PlayFactor = 0 WHERE PlayFactor IS NULL;");
        tableCommand("UPDATE tblLexiconWords SET OPlayFactor = 0 WHERE OPlayFactor IS NULL;");

        frm.progressText = "Adding fields for Anagram counts";
        tableCommand("ALTER TABLE tblLexiconWords ADD COLUMN Anagrams INT DEFAULT 0 NOT NULL;");
        frm.progressText = "Initializing counts to 0 . . . ";
        tableCommand("UPDATE tblLexiconWords SET Anagrams = 0 WHERE Anagrams IS NULL;");

        frm.progressText = "Modifying Lexicon table properties";
        tableCommand("ALTER TABLE tblLexicons ALTER COLUMN LexiconSource NCHAR VARYING (255) WITH COMPRESSION;");
        tableCommand("ALTER TABLE tblLexicons ALTER COLUMN LexiconStuff NCHAR VARYING (255) WITH COMPRESSION;");

        frm.progressText = "Modifying Subject list properties";
        tableCommand("ALTER TABLE WordLists ALTER COLUMN ListCredits NCHAR VARYING (255) WITH COMPRESSION;");
        tableCommand("ALTER TABLE WordLists ALTER COLUMN ListDescription MEMO;");
        tableCommand("ALTER TABLE WordLists ALTER COLUMN ListSource NCHAR VARYING (255) WITH COMPRESSION;");
        tableCommand("ALTER TABLE WordLists ALTER COLUMN ListLink NCHAR VARYING (255) WITH COMPRESSION;");

        frm.progressText = "Creating category table for Subject lists";
        // applyPatch looks up the 'Uncategorized' row inserted here and uses its ID as the default
        // category for word lists.
        tableCommand("CREATE TABLE tblListCategories (CategoryID AUTOINCREMENT PRIMARY KEY, Category NCHAR VARYING (255) WITH COMPRESSION UNIQUE NOT NULL);");
        tableCommand("INSERT INTO tblListCategories (Category) VALUES ('Uncategorized');");

        // dbversion is set before the insert so the new version row and the in-memory value both
        // read 2.
        dbversion = 2;

        // Update version
        tableCommand("INSERT INTO tblVersions (VersionNumber) VALUES (" + dbversion + ");");
        frm.progressText = "Finished updating database to version 2";
        // Blocks the calling thread for 10000 ms, which is 10 seconds, with the final progress
        // text shown, then closes the form.
        System.Threading.Thread.Sleep(10000);
        frm.Close();
      }
    }
    /// <summary>
    /// Resolves the database path from settings and checks the file exists, then makes sure the
    /// selected lexicon is present. It finishes by loading the lexicon and user tables into the
    /// shared LexWords.hootData dataset.
    /// </summary>
    public static void LoadDatabase()
    {// Sets connection to database.
      var assembly = typeof(Utilities).Assembly;
      var rm = new ResourceManager("Hoot.Resources.Strings", assembly);
      // File Exists Check
      string filename = "";
      // A path holding the |DataDirectory| placeholder has it replaced by the executable's folder,
      // and the expanded path is saved back to settings.
      if (Hoot.Properties.Settings.Default.Database.Contains("|DataDirectory|"))
      {
        string strWorkPath = System.IO.Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath);
        filename = Hoot.Properties.Settings.Default.Database.Replace("|DataDirectory|",strWorkPath);
        Hoot.Properties.Settings.Default.Database = filename;
        Hoot.Properties.Settings.Default.Save();
      }
      else
        filename = Hoot.Properties.Settings.Default.Database;
      // A missing file is reported, logged and handed to
      // ConnectionStringBuilder.RestoreConnection. The lexicon check below still runs afterwards.
      if (!File.Exists(filename))
      {
        MessageBox.Show(filename + rm.GetString("DBNotFound") + ".\r\n" + rm.GetString("ReloadingDefaultDB") + ".");
        Utilities.LogAction(filename + rm.GetString("DBNotFound"));
        ConnectionStringBuilder.RestoreConnection();
      }
      else
      {
        ConnectionStringBuilder.ResetConnection(Hoot.Properties.Settings.Default.Database);
      }

      Utilities.LogAction("Connecting to " + Hoot.Properties.Settings.Default.Database);
      // Lexicon check
      bool found = false;
      HootDataSetTableAdapters.tblLexiconsTableAdapter adapter = new HootDataSetTableAdapters.tblLexiconsTableAdapter();
      adapter.Fill(LexWords.hootData.tblLexicons);
      // Sets found when any row's LexiconID equals the Lexicon setting. The loop does not stop
      // early, and a duplicate match changes nothing.
      foreach (System.Data.DataRow dr in LexWords.hootData.tblLexicons){
        if ((int)dr["LexiconID"] == Hoot.Properties.Settings.Default.Lexicon) found = true;
      }
      if (!found)
      {
        // With no lexicon rows at all, the default database connection is restored. Otherwise the
        // first row's ID becomes the selected lexicon.
        if (LexWords.hootData.tblLexicons.Count == 0)
        {
          MessageBox.Show(rm.GetString("NoLexicons") + ".\r\n" + rm.GetString("ReloadingDefaultDB") + ".");
          ConnectionStringBuilder.RestoreConnection();
        }
        else
        {
          MessageBoxEx.Show(rm.GetString("NotExistLexicon") + ".\r\n" + rm.GetString("LoadingFirstLexicon") + ".", 5000);
          // Only the in-memory setting changes here. Nothing in this method saves it.
          Hoot.Properties.Settings.Default.Lexicon = (int)LexWords.hootData.tblLexicons[0]["LexiconID"];
        }
      }
      // Users are loaded after the lexicon handling, over the connection that handling leaves in
      // place.
      HootDataSetTableAdapters.tblUsersTableAdapter usersAdapter = new HootDataSetTableAdapters.tblUsersTableAdapter();
      usersAdapter.Fill(LexWords.hootData.tblUsers);
    }
    /// <summary>
    /// Copies a database file to targetPath, creating the target folder first. The user sees timed
    /// notices before and after the copy.
    /// </summary>
    public static bool CopyDatabase(string sourcePath, string targetPath)
    {
      // Copies a database to a target
      var assembly = typeof(Utilities).Assembly;
      var rm = new ResourceManager("Hoot.Resources.Strings", assembly);
      MessageBoxEx.Show(rm.GetString("CopyingDatabase") + " . . . ", 5000);
        if (!Directory.Exists(Path.GetDirectoryName(targetPath))) Directory.CreateDirectory(Path.GetDirectoryName(targetPath));
        string copySource = sourcePath;
        // For an empty source, Hoot.mdb in the executable's folder is copied if it exists.
        // Otherwise Hoot.accdb from that folder is used, whether or not it exists.
        if (copySource == "") // empty string means default Hoot database
        {
        	string strWorkPath = System.IO.Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath);
          string fileName = "";
          if (File.Exists(strWorkPath + @"\Hoot.mdb")) fileName = "Hoot.mdb";
          else fileName = "Hoot.accdb";
        	copySource = strWorkPath + @"\" + fileName;
        }
       	try
		{
			// With UIOption.AllDialogs, the Visual Basic CopyFile shows progress and overwrite
			// prompts. A user cancel throws an exception, which the catch below turns into a false
			// return.
			Microsoft.VisualBasic.FileIO.FileSystem.CopyFile(copySource, targetPath,
				Microsoft.VisualBasic.FileIO.UIOption.AllDialogs);              
        	MessageBoxEx.Show(String.Format("{0} {1})", rm.GetString("FinishedCopying"), targetPath), 5000);
        }
        catch (Exception e)
        {
          MessageBoxEx.Show(String.Format("{0} {1} ({2})", rm.GetString("ErrorCopying"), targetPath, e), 30000);
          return false;
        }
      return true;
    }
    /// <summary>
    /// Copies the database currently named in settings.
    /// </summary>
    public static bool CopyDatabase(string targetPath) 
    {
      // Copies a database to a target
      string sourcePath = Hoot.Properties.Settings.Default.Database;
      return CopyDatabase(sourcePath, targetPath);
    }
    /// <summary>
    /// Copies the current database to a given path, reporting the result in a message box that
    /// waits for the user. Returns false when the copy throws.
    /// </summary>
    public static bool BackupDatabase(string targetPath) 
    {
      var assembly = typeof(Utilities).Assembly;
      var rm = new ResourceManager("Hoot.Resources.Strings", assembly);
      // Copies a database to a target
      string sourcePath = Hoot.Properties.Settings.Default.Database;
      if (!Directory.Exists(Path.GetDirectoryName(targetPath))) Directory.CreateDirectory(Path.GetDirectoryName(targetPath));
      try
      {
        Microsoft.VisualBasic.FileIO.FileSystem.CopyFile(sourcePath, targetPath,
        Microsoft.VisualBasic.FileIO.UIOption.AllDialogs);

        MessageBox.Show(String.Format("{0} {1})", rm.GetString("FinishedCopying"), targetPath));
      }
      catch (Exception e)
      {
          MessageBox.Show(String.Format("{0} {1} ({2})", rm.GetString("ErrorCopying"), targetPath, e));
        return false;
      }
      return true;
    }
    /// <summary>
    /// Copies the current database into a Backups folder under usrFolder, with a timestamp in the
    /// file name. Returns false when the copy throws, and updateDatabase relies on that result to
    /// ask whether to continue.
    /// </summary>
    public static bool BackupDatabase() 
    {
      DateTime dt = DateTime.Now;
      // usrFolder is joined with no separator, so it must end in a backslash. For example,
      // usrFolder D:\Hoot\ and database Hoot.accdb give D:\Hoot\Backups\Hoot followed by a
      // yyMMdd-hhmm stamp and .accdb.
      string targetPath = Hoot.Properties.Settings.Default.usrFolder + "Backups" + @"\"
        + Path.GetFileNameWithoutExtension(Hoot.Properties.Settings.Default.Database)
        + dt.ToString("yyMMdd-hhmm")
        + Path.GetExtension(Hoot.Properties.Settings.Default.Database);
      var assembly = typeof(Utilities).Assembly;
      var rm = new ResourceManager("Hoot.Resources.Strings", assembly);
      // Copies a database to a target
      string sourcePath = Hoot.Properties.Settings.Default.Database;
      if (!Directory.Exists(Path.GetDirectoryName(targetPath))) Directory.CreateDirectory(Path.GetDirectoryName(targetPath));
      try
      {
        Microsoft.VisualBasic.FileIO.FileSystem.CopyFile(sourcePath, targetPath,
        Microsoft.VisualBasic.FileIO.UIOption.AllDialogs);

        MessageBoxEx.Show(String.Format("{0} {1})", rm.GetString("FinishedCopying"), targetPath), 5000);
      }
      catch (Exception e)
      {
        MessageBoxEx.Show(String.Format("{0} {1} ({2})", rm.GetString("ErrorCopying"), targetPath, e), 5000);
        return false;
      }
      return true;
    }
    /// <summary>
    /// Compacts and repairs an Access file through the Access COM application. The output goes to a
    /// temporary file, which then replaces the original. Returns true on success and false when any
    /// step throws.
    /// </summary>
    public static bool CompactRepair(string accessFile)
    {
      // call using ( @ "somefile.mdb"
      // note that we need a .accdb file(2010, 2007) or .mdb file (2003) to pass in!
      var assembly = typeof(Utilities).Assembly;
      var rm = new ResourceManager("Hoot.Resources.Strings", assembly);
      // The temporary file sits next to the original and keeps its extension, so the copy back
      // stays in the same folder and format.
      string tempFileName = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(accessFile),
                                        System.IO.Path.GetRandomFileName() + System.IO.Path.GetExtension(accessFile)
                                        );

      string cnscore = ConnectionStringBuilder.MakeConnectionString(accessFile);
      string cntemp = ConnectionStringBuilder.MakeConnectionString(tempFileName);
      Microsoft.Office.Interop.Access.Application accessApp
        = new Microsoft.Office.Interop.Access.Application();
      try
      {
        // The third argument, false, turns off logging. The overwrite copy must follow the
        // compaction, and the delete runs only after the copy succeeds.
        accessApp.CompactRepair(accessFile, tempFileName, false);
        System.IO.File.Copy(tempFileName, accessFile, true);
        System.IO.File.Delete(tempFileName);
      }
      catch (Exception e)
      {
        // On failure the user sees the error for 30000 ms, which is 30 seconds, and Access is
        // closed and its COM object released before returning false.
        MessageBoxEx.Show(String.Format("{0} {1} ({2})", rm.GetString("ErrorCompacting"), accessFile, e), 30000);
        accessApp.Quit(Microsoft.Office.Interop.Access.AcQuitOption.acQuitSaveAll);
        if (accessApp != null && System.Runtime.InteropServices.Marshal.IsComObject(accessApp)) System.Runtime.InteropServices.Marshal.ReleaseComObject(accessApp);
        accessApp = null;
        return false;
      }
      // Quitting and releasing the COM object on success mirrors the failure path, so an Access
      // process is not left running either way.
      accessApp.Quit(Microsoft.Office.Interop.Access.AcQuitOption.acQuitSaveAll);
      if (accessApp != null && System.Runtime.InteropServices.Marshal.IsComObject(accessApp)) System.Runtime.InteropServices.Marshal.ReleaseComObject(accessApp);
      accessApp = null;
      return true;
    }
    /// <summary>
    /// Switches the application to the database at path and prepares it for use. Settings are saved
    /// before and after the connection string is rebuilt from the new path. The read-only flag is
    /// cleared, then set again if the file's location is read-only, and finally the version and
    /// patch steps run.
    /// </summary>
    public static void setDatabase(string path)
    {
      var assembly = typeof(Utilities).Assembly;
      var rm = new ResourceManager("Hoot.Resources.Strings", assembly);
      Hoot.Properties.Settings.Default.Database = path;
      Hoot.Properties.Settings.Default.Save();
      Hoot.Properties.Settings.Default.SetConnectionString();
      Hoot.Properties.Settings.Default.Save();
      // Clearing the flag first stops a read-only mark from a previously selected database
      // carrying over.
      Flags.readOnlySet(false);
      // check if read only and warn the user
      if (IsInReadOnly(path))
      {
        Flags.readOnlySet(true);
        string text = rm.GetString("DBMyDocumentsMessage");
        string title = rm.GetString("DBReadOnly");
      	DialogResult result = MessageBox.Show(text, title,
                                 MessageBoxButtons.YesNoCancel, MessageBoxIcon.Warning);
      	// Yes offers to copy the database somewhere writable and switch to that copy. Any other
      	// choice, or a copy that fails, keeps the read-only database and shows a tip.
      	if (result == DialogResult.Yes)
      	{
        	SaveFileDialog dlg = new SaveFileDialog();
					dlg.DefaultExt = Path.GetExtension(Hoot.Properties.Settings.Default.Database);
					dlg.InitialDirectory = Hoot.Properties.Settings.Default.usrFolder;
					dlg.FileName = "Hoot." + dlg.DefaultExt;
					// && short-circuits, so CopyDatabase runs only when the user confirms the
					// dialog. The connection is reset only when that copy also succeeds.
					if (dlg.ShowDialog() == DialogResult.OK && CopyDatabase(dlg.FileName))
					{
						// Copy the database to the new location and change
						// settings to the copied database
						ConnectionStringBuilder.ResetConnection(dlg.FileName);
						Flags.readOnlySet(false);
					} else MessageBox.Show(rm.GetString("DBCopyTip"));
				}
				else MessageBox.Show(rm.GetString("DBCopyTip"));
			}
			// Update if needed
			setDBVersion();
			// setDBVersion must come first because it fills dbversion for this comparison.
			// setPatchVersion comes last because its patch reads the category table that
			// updateDatabase creates.
			if (dbversion < currentDB) updateDatabase();
			setPatchVersion();
    }
    /// <summary>
    /// Runs the same schema statements as the shared patch body in applyPatch, without the
    /// category-trimming step. Each goes through tableCommand, so one that fails does not stop the
    /// rest.
    /// </summary>
    private static void DBOops()
    {
      tableCommand("ALTER TABLE WordList DROP COLUMN CategoryID;");
      int UnCat = ListUtils.getListCat("Uncategorized");
      tableCommand("ALTER TABLE WordLists ADD COLUMN CategoryID INT DEFAULT " + UnCat + " NOT NULL;");
      if (UnCat > 0) tableCommand("UPDATE WordLists SET CategoryID = " + UnCat + " WHERE CategoryID IS NULL;");
      tableCommand("ALTER TABLE WordLists ADD CONSTRAINT CatLink FOREIGN KEY (CategoryID) REFERENCES tblListCategories (CategoryID);");
      tableCommand("ALTER TABLE tblLexicons ALTER COLUMN LexLanguage NCHAR VARYING (8) WITH COMPRESSION;");
      tableCommand("ALTER TABLE tblPrefixes ALTER COLUMN PrefixLanguage NCHAR VARYING (8) WITH COMPRESSION DEFAULT '' NOT NULL;");
      tableCommand("ALTER TABLE tblSuffixes ALTER COLUMN SuffixLanguage NCHAR VARYING (8) WITH COMPRESSION DEFAULT '' NOT NULL;");
      tableCommand("ALTER TABLE tblLexicons ALTER COLUMN LexiconSource NCHAR VARYING (255) WITH COMPRESSION;");
      tableCommand("ALTER TABLE tblLexicons ALTER COLUMN LexiconStuff NCHAR VARYING (255) WITH COMPRESSION;");
      tableCommand("ALTER TABLE WordLists ALTER COLUMN ListCredits NCHAR VARYING (255) WITH COMPRESSION;");
      tableCommand("ALTER TABLE WordLists ALTER COLUMN ListSource NCHAR VARYING (255) WITH COMPRESSION;");
      tableCommand("ALTER TABLE WordLists ALTER COLUMN ListLink NCHAR VARYING (255) WITH COMPRESSION;");
      tableCommand("ALTER TABLE tblListCategories ALTER COLUMN Category NCHAR VARYING (255) WITH COMPRESSION UNIQUE NOT NULL);");
    }
    /// <summary>
    /// Tests whether the file can be opened for read and write with no sharing. A successful open
    /// is closed at once in the finally block and counts as unlocked.
    /// </summary>
    private static bool IsFileLocked(FileInfo file)
    {
      FileStream stream = null;
      try
      {
        // FileNotFoundException derives from IOException, so a missing file also returns true.
        stream = file.Open(FileMode.Open, FileAccess.ReadWrite, FileShare.None);
      }
      catch (IOException)
      {
        //the file is unavailable because it is:
        //still being written to
        //or being processed by another thread
        //or does not exist (has already been processed)
        return true;
      }
      finally
      {
        if (stream != null)
          stream.Close();
      }
      //file is not locked
      return false;
    }
    /// <summary>
    /// Returns true when the file has the read-only attribute, or when its folder or any folder
    /// above it is marked read-only. The user's Documents folder is exempt, and so is C:\Users for
    /// the parent folders. Both exemptions are exact string matches on FullName.
    /// </summary>
    public static bool IsInReadOnly(string file)
    {
      string myDocuments = System.Environment.GetFolderPath(
          System.Environment.SpecialFolder.Personal);
      FileInfo fileInfo = new FileInfo(file);
      // A read-only file returns true before any folder is examined.
      if(fileInfo.Attributes.HasFlag(FileAttributes.ReadOnly)) return true; // file read-only
      DirectoryInfo d = new DirectoryInfo(Path.GetDirectoryName(file));
      // The file's own folder is excused only when it is exactly the Documents folder, and
      // C:\Users is not excused at this step.
      if (d.Attributes.HasFlag(FileAttributes.ReadOnly))
      {
        // check for MyDocs first, because on some Win7 systems MyDocs is R/O
        if(d.FullName != myDocuments) return true;
      }
      // Still here, start hunting the parents!
      // we're going to check it's containing directories, as well
      while(d.Parent != null)
      {
        // Walks up one folder per pass until the folder above the one just checked has no parent,
        // which is the root. A file in the root folder has no parent folders to check.
        DirectoryInfo p = new DirectoryInfo(Path.GetDirectoryName(d.FullName));
        // Example: for D:\Games\Hoot\Hoot.accdb, this step checks D:\Games and then D:\, and the
        // loop ends because D:\ has no parent.
        if(p.Attributes.HasFlag(FileAttributes.ReadOnly))
          if(p.FullName != myDocuments && p.FullName != @"C:\Users") return true;
        d = p;
      }
      return false;
    }
    /// <summary>
    /// Runs CREATE TABLE followed by the given text, over a connection built from the lexicon
    /// adapter's connection string. On an OleDbException it shows a timed notice for codes 3010 and
    /// 3012 and a message box for any other code, then closes the connection and returns.
    /// </summary>
    public static void createTable(string properties)
    {
      HootDataSetTableAdapters.tblLexiconsTableAdapter adHoot = new HootDataSetTableAdapters.tblLexiconsTableAdapter();
      var cnHoot = new OleDbConnection(adHoot.Connection.ConnectionString);
      cnHoot.Open();
      string sqlstring;
      try
      {
        sqlstring = "CREATE TABLE " + properties;
        OleDbCommand cmd3 = new OleDbCommand(sqlstring, cnHoot);
        int iResult = cmd3.ExecuteNonQuery();
      }
      catch (System.Data.OleDb.OleDbException ex)
      {
        if(ex.ErrorCode == 3010 || ex.ErrorCode == 3012) MessageBoxEx.Show(String.Format("Table already exists"), 5000);
        else MessageBox.Show(String.Format("Error creating table {0}\r\nError code: {1}", properties, ex));
        cnHoot.Close();
        return;
      }
      cnHoot.Close();
      cnHoot.Close();
    }
    /// <summary>
    /// Drops the named table over its own connection. Any exception is swallowed after the
    /// connection is closed, so the caller cannot tell a dropped table from a failure.
    /// </summary>
    public static void dropTable(string tableName)
    {
      HootDataSetTableAdapters.tblLexiconsTableAdapter adHoot = new HootDataSetTableAdapters.tblLexiconsTableAdapter();
      var cnHoot = new OleDbConnection(adHoot.Connection.ConnectionString);
      cnHoot.Open();
      string sqlstring;
      try
      {
        sqlstring = "DROP TABLE " + tableName;
        OleDbCommand cmd3 = new OleDbCommand(sqlstring, cnHoot);
        int iResult = cmd3.ExecuteNonQuery();
      }
      catch { cnHoot.Close(); return;}
      cnHoot.Close();
    }
    /// <summary>
    /// Runs one non-query statement over the connection string in settings. Returns the affected
    /// row count from ExecuteNonQuery, or -1 on an OleDbException.
    /// </summary>
    public static int tableCommand(string sqlString)
    {
      int iResult = -1;
      // When the database type is not Access, nothing runs and -1 is returned.
      if (Flags.databaseType == (int)Data.dbType.access) // MS Access
      {
        var cnHoot = new OleDbConnection(Settings.Default.HootConnectionString);
        cnHoot.Open();
        try
        {
          OleDbCommand cmd = new OleDbCommand(sqlString, cnHoot);
          iResult = cmd.ExecuteNonQuery();
        }
        catch (System.Data.OleDb.OleDbException ex)
        {
          Utilities.LogAction("Error code: " + ex.ErrorCode.ToString());
          string str = String.Format("Error executing command {0}\r\nError code: {1}\r\n{2}", sqlString, ex.ErrorCode.ToString(), ex);
          // The listed codes are only logged. Any other code also shows the statement and
          // exception in a message box. Either way the result is -1.
          switch(ex.ErrorCode)
          {
            case -2147217900:     //  tblLexicons table doesn't exist
            case -2147217865:
            case -2147217887:     // column not found in morph extension
            case -2147467259:     // database engine could not find 'xx' in the object's collection because it doesn't exist.
            case 3010:
            case 3012:
              break;
            default: MessageBox.Show(str); break;
          }
          cnHoot.Close();
          return -1; 
        }
        cnHoot.Close();
      }
      return iResult;
    }

    /// <summary>
    /// Runs one scalar query and returns its value converted to int, or -1 when the query throws an
    /// OleDbException. setDBVersion, setPatchVersion and updateDatabase treat -1 as a missing table
    /// or database.
    /// </summary>
    public static int tableValue(string sqlString)
    {
    	Utilities.BootAction("tableValue: Flags.databasetype = access?: " + Flags.databaseType + "=" + (int)Data.dbType.access);
    	int iResult = -1;
      // The type is forced to Access before it is tested, so the branch below always runs and
      // tableCommand sees Access afterwards too.
      Flags.databaseType = (int)Data.dbType.access;
      if (Flags.databaseType == (int)Data.dbType.access) // access
      {
        // Set Connection: we hope this is already set but we can't be sure
        HootDataSetTableAdapters.tblLexiconsTableAdapter adHoot = new HootDataSetTableAdapters.tblLexiconsTableAdapter();
        var cnHoot = new OleDbConnection(adHoot.Connection.ConnectionString);
        Utilities.BootAction("tableValue connection is " +adHoot.Connection.ConnectionString);
        cnHoot.Open();
        try
        {
          OleDbCommand cmd = new OleDbCommand(sqlString, cnHoot);
          var oResult = cmd.ExecuteScalar();
          // Convert.ToInt32 gives 0 for a null result, which ExecuteScalar returns when the query
          // yields no rows.
          iResult = Convert.ToInt32(oResult);
        }
        catch (System.Data.OleDb.OleDbException ex)
        {
          Utilities.BootAction("Error code: " + ex.ErrorCode.ToString());
          Utilities.LogAction("Error code: " + ex.ErrorCode.ToString());
          string str = String.Format("Error executing command {0}\r\nError code: {1}\r\n{2}", sqlString, ex.ErrorCode.ToString(), ex);
          switch(ex.ErrorCode)
          {
            case -2147217900:     //  tblLexicons table doesn't exist
            case -2147217865:
            case -2147217887:     // column not found in morph extension
            case -2147467259:     // database engine could not find 'xx' in the object's collection because it doesn't exist.
              break;
            default: MessageBox.Show(str); break;
          }
          cnHoot.Close();
          // The listed codes return -1 silently. Any other code shows a message box first and then
          // also returns -1.
          return -1; // if this isn't a table or database, just return -1
        }
        cnHoot.Close();
      }
      return iResult;
    }
  }
}
