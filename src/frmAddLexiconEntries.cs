/*
 * Adds words to an existing lexicon, taking them either from a chosen file or from a list typed
 * into the form. Both buttons first settle on a source file in LexFile. SaveFilteredList then
 * parses that file into a temp file and a log, and AddWords runs four steps in order: MakeLexTable
 * loads the temp file into a scratch table, ReadWords compares it with the Words table,
 * AddNewWords inserts only the unseen words into Words, and AddLexiconWords links the matching
 * words to the chosen lexicon. The steps pass their results through fields such as FilterFile,
 * LexTable and newWords, so they must run in this order, and any step returning false stops the
 * rest. Progress is shown by appending time-stamped lines through progressText.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.IO;

namespace Hoot
{
    /// <summary>
    /// rm, lblTrigger and the PopulateResources/UpdateDisplay hooks used here are not declared in
    /// this class and come from frmHootBase.
    /// </summary>
    public class frmAddLexiconEntries : frmHootBase
    {
        // Lexicon globals
        HootDataSetTableAdapters.tblLexiconsTableAdapter tblLexiconsTableAdapter = new HootDataSetTableAdapters.tblLexiconsTableAdapter();
        /// <summary>
        /// Stays 0 until AddLexiconWords looks the ID up by lexicon name.
        /// </summary>
        private int LexID = 0;
        /// <summary>
        /// Source file for SaveFilteredList: the path from txtImportFile, or Temp\MYWORDS.tmp when
        /// adding the typed list.
        /// </summary>
        private string LexFile = "";
        private string LexName = "";
        /// <summary>
        /// Used both as the scratch table name and as the base of the filtered file name
        /// (ADDITIONS.tmp), and concatenated straight into SQL, so it must stay a plain Jet
        /// identifier.
        /// </summary>
        private string LexTable = "ADDITIONS";
        /// <summary>
        /// Set by SaveFilteredList and read back by MakeLexTable, so SaveFilteredList must run
        /// first.
        /// </summary>
        private string FilterFile = "";
        private string LexSchema = "";

        // Import globals
        private OpenFileDialog opener;
        /// <summary>
        /// Words parsed from LexFile; cleared once they are written to FilterFile.
        /// </summary>
        private List<WordSet> importList;
        private List<WordSet> allWordList;
        /// <summary>
        /// allWordList and lexWordList are filled and then cleared inside ReadWords; newWords
        /// outlives it and is consumed by AddNewWords.
        /// </summary>
        private List<WordSet> lexWordList;
        private List<WordSet> newWords;

        public string progressText
        {
            get
            {
                return txtProgress.Text;
            }
            // Setting appends instead of replacing, so the box keeps a running log; setting
            // "Finished . . ." adds a line such as "3:45 PM Finished . . ." followed by CRLF.
            set
            {
                String val = DateTime.Now.ToShortTimeString() + " " + value + "\r\n";
                txtProgress.AppendText(val);
            }
        }
    
        /// <summary>
        /// One dataset for the form's life: tblLexicons feeds the combo box and Words is filled in
        /// ReadWords.
        /// </summary>
        HootDataSet hootData;
        /// <summary>
        /// Shares the table adapter's connection string; AddLexiconWords opens and closes it around
        /// a single query.
        /// </summary>
        OleDbConnection jetplane;
    
        HootDataSetTableAdapters.WordsTableAdapter wordsTableAdapter;

        public frmAddLexiconEntries()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The dataset and lexicon table must be filled before the combo box is bound, and the
        /// adapters must exist before any button can run the pipeline.
        /// </summary>
        private void frmAddLexiconEntries_Load(object sender, EventArgs e)
        {
            // Startup routines
            opener = new OpenFileDialog();

            // Load datatable once
            hootData = new HootDataSet();

            // Fill Lexicon and Words tables
            tblLexiconsTableAdapter.Fill(hootData.tblLexicons);

            // set up combobox
            cboLexicon.DataSource = hootData.tblLexicons;
            // LexName takes the display text, and AddLexiconWords later looks the ID up by this
            // name.
            cboLexicon.DisplayMember = "LexiconName";
            cboLexicon.ValueMember = "LexiconID";
		
            // load the main Words table
            wordsTableAdapter = new HootDataSetTableAdapters.WordsTableAdapter();

            // set up other database paths
            jetplane = new OleDbConnection(tblLexiconsTableAdapter.Connection.ConnectionString);

            // Called directly so LexName holds the initial selection even if binding raised no
            // change event.
            cboLexicon_SelectedIndexChanged(sender, e);

        }

        // Set the selected lexicon
        private void cboLexicon_SelectedIndexChanged(object sender, EventArgs e)
        {
            // While the box is unbound or empty, LexName keeps its previous value.
            if (cboLexicon.SelectedValue == null) return;
            LexName = cboLexicon.Text;
        }
        #region Form Functions

        protected override void PopulateResources()
        {
            base.PopulateResources();

            // Set the program's text for all controls
            this.Text = rm.GetString("Lexicons");
            chkHooksIndexed.Text = rm.GetString("IndexHooks");
            chkInnersIndexed.Text = rm.GetString("IndexInners");
            chkProbability.Text = rm.GetString("AddProbability");
            lblSelectLexicon.Text = rm.GetString("SelectLexicon");
        }

        /// <summary>
        /// Restyles only the controls one level inside the top-level group boxes; gbFileFormat's
        /// radio buttons, cboLexicon, lblSelectLexicon and the three check boxes are left as they
        /// are.
        /// </summary>
        protected override void UpdateDisplay()
        {
            base.UpdateDisplay();

            foreach (Control c in this.Controls)
            {
                if (c is GroupBox)
                {
                    foreach (Control s in c.Controls)
                        if (s is Button)
                        {
                            s.BackColor = Hoot.Properties.Settings.Default.usrBtnColor;
                            s.ForeColor = Hoot.Properties.Settings.Default.usrBtnFore;
                        }
                        else if (s is Label | s is CheckBox | s is ComboBox)
                            s.ForeColor = Hoot.Properties.Settings.Default.usrTextColor;
                }
            }
        }

        /// <summary>
        /// Other forms send commands by setting lblTrigger's text to a command name; unknown names
        /// are ignored.
        /// </summary>
        private void lblTrigger_TextChanged(object sender, EventArgs e)
        {
            switch (lblTrigger.Text)
            {
                case "ChangeLanguage":
                    PopulateResources();
                    break;
                case "UpdateDisplay":
                    UpdateDisplay();
                    break;
                case "UpdateLexicons":
                    // Re-reads lexicon names so the combo box picks up lexicons changed elsewhere.
                    tblLexiconsTableAdapter.Fill(hootData.tblLexicons);
                    break;
            }
            // Resetting raises TextChanged again, but "Trigger" matches no case, so the handler
            // stops there.
            lblTrigger.Text = "Trigger";
        }

        /// <summary>
        /// The base resets the label after this, so the commands are handled here rather than by a
        /// second TextChanged handler, which would see only "Trigger".
        /// </summary>
        protected override void lblFormTrigger_TextChanged(object sender, EventArgs e)
        {
            lblTrigger_TextChanged(sender, e);
        }

        private void frmLexicons_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Helpful.ShowHelp("lexicons.html");
        }
        #endregion
        #region Import Button Functions
        private void btnFindFile_Click(object sender, EventArgs e)
        {
            // usrFolder is concatenated without a separator, so it is expected to end with one.
            string dir = Hoot.Properties.Settings.Default.usrFolder + "Lexicons\\";

            opener.InitialDirectory = dir;

            // Only the path is stored here; the file is not read until a button starts the import.
            if (opener.ShowDialog() == DialogResult.OK)
                txtImportFile.Text = opener.FileName;
        }

        /// <summary>
        /// Guards run in this order: read-only database, empty path, no lexicon, no format; then a
        /// confirmation and an optional backup.
        /// </summary>
        private void btnAddLexicon_Click(object sender, EventArgs e)
        {
            if (Flags.readOnlyGet())
            {
                MessageBox.Show(rm.GetString("DBReadOnlyMessage"), rm.GetString("DBReadOnly"));
                return;
            }
            // Check for lexicon selected
            if (txtImportFile.Text == "") return;
            if (cboLexicon.SelectedValue == null)
                return;
            if (!AllWord.Checked && !OneWord.Checked)
            {
                MessageBox.Show(rm.GetString("SelectFormat"), rm.GetString("FileFormat"));
                return;
            }

            // Properly confirm this action
            String query = "Are you sure you want to add words to lexicon " + LexName + "?";
            DialogResult result = MessageBox.Show(query, "Add Words?", MessageBoxButtons.YesNo);
            if (result == DialogResult.No) return;
            result = MessageBox.Show("Do you want to backup the database before beginning?", "Backup?", MessageBoxButtons.YesNoCancel);
            if (result == DialogResult.Cancel) return;
            if (result == DialogResult.Yes)
            {
                // A failed backup aborts before anything is written.
                if (!DBManager.BackupDatabase()) return;
            }

            Utilities.LogAction("Adding words to " + cboLexicon.Text);

            // Set LexFile to the text box
            LexFile = txtImportFile.Text;

            // AddWords runs only if the filtered file was written.
            if (SaveFilteredList())
                AddWords();
            
        }

        /// <summary>
        /// Does the same as btnAddLexicon_Click without the path check, writing the typed list to a
        /// temp file that goes through the same pipeline, so the chosen file format still controls
        /// how the lines are parsed.
        /// </summary>
        private void btnAddSingle_Click(object sender, EventArgs e)
        {
            if (Flags.readOnlyGet())
            {
                MessageBox.Show(rm.GetString("DBReadOnlyMessage"), rm.GetString("DBReadOnly"));
                return;
            }
            // Check for lexicon selected
            if (cboLexicon.SelectedValue == null)
                return;
            if (!AllWord.Checked && !OneWord.Checked)
            {
                MessageBox.Show(rm.GetString("SelectFormat"), rm.GetString("FileFormat"));
                return;
            }

            // Properly confirm this action
            String query = "Are you sure you want to add words to lexicon " + LexName + "?";
            DialogResult result = MessageBox.Show(query, "Add Words?", MessageBoxButtons.YesNo);
            if (result == DialogResult.No) return;
            result = MessageBox.Show("Do you want to backup the database before beginning?", "Backup?", MessageBoxButtons.YesNoCancel);
            if (result == DialogResult.Cancel) return;
            if (result == DialogResult.Yes)
            {
                if (!DBManager.BackupDatabase()) return;
            }

            Utilities.LogAction("Adding words to " + cboLexicon.Text);

            // Create the temporary file
            progressText = "Creating temporary file for " + LexName;

            String dir = Hoot.Properties.Settings.Default.usrFolder + "Temp\\";
            // Creates the Temp folder if it is missing, so the delete and write that follow have a
            // directory to work in.
            Directory.CreateDirectory(dir);
            LexFile = dir + "MYWORDS.tmp";

            // Remove existing
            File.Delete(LexFile);

            // Open a stream to write this file
            StreamWriter writer = new StreamWriter(LexFile);

            // Split the input on newlines
            String[] words = txtMyWord.Text.Split(new char[] { '\r', '\n' });
            foreach (String word in words)
            {
                try
                {
                    writer.WriteLine(word);
                }
                catch (Exception ex)
                {
                    writer.Close();
                    MessageBox.Show(String.Format("{0} {1} ({2})", rm.GetString("ErrorSaving"), LexFile, ex));
                }
            }
            // Closing flushes the file before SaveFilteredList reads it.
            writer.Close();

            if (SaveFilteredList())
                AddWords();

        }
        #endregion



        // Add Validated Words to Lexicon
        private Boolean AddWords()
        {
            if (MakeLexTable()) 
                if (ReadWords()) 
                    if (AddNewWords()) 
                        if (AddLexiconWords())
                            {
                                progressText = "Finished . . .";
                                Utilities.LogAction("Finished adding words to " + cboLexicon.Text);
                                return true;
                            }
            return false;
        }

 
       // This saves a file of all valid words for use in other lexicons
        private Boolean SaveFilteredList()
        {
            // Collect the list of words from the file
            importList = new List<WordSet>();

            // The radio buttons share gbFileFormat, so at most one of these calls replaces the
            // empty list.
            if (AllWord.Checked) importList = ListUtils.GetAllWordList(LexFile);
            if (OneWord.Checked) importList = ListUtils.GetFirstWordList(LexFile);

            // Save out a copy of the words to a temp file
            progressText = "Creating filtered file for " + LexName;

            String dir = Hoot.Properties.Settings.Default.usrFolder + "Temp\\";
            Directory.CreateDirectory(dir);
            // For example usrFolder + "Temp\ADDITIONS.tmp", the file MakeLexTable queries as a
            // text table.
            FilterFile = dir + LexTable + ".tmp";

            // Remove existing
            File.Delete(FilterFile);

            if (ListUtils.listToFile(importList, FilterFile))
            {
                // This counts parsed words; no database rows have been added yet.
                progressText = String.Format("Added {0} words to Dictionary.", importList.Count);
                txtProgress.Refresh();
            }
            else
                return false;

            // create a log file here in the extra files location
            String logname = Hoot.Properties.Settings.Default.usrFolder + LexName + ".log";
            if (ListUtils.listToLog(importList, logname))
            {
                progressText = String.Format("Logging {0} additions to {1}.", importList.Count, LexName);
                txtProgress.Refresh();
            }

            // Clean up
            importList.Clear();

            return true;
        }

        //
        // This loads all the validated words into a temporary lexicon table
        //
        private Boolean MakeLexTable()
        {
            // Make sure there's no extraneous data
            DBManager.dropTable(LexTable);

            // Create a new table
            String tableName = LexTable + " (Word TEXT(30) UNIQUE);";
            DBManager.createTable(tableName);
            progressText = "Created new table for " + LexName;

            // Import the words to table
            progressText = "Adding words to table " + LexName;

            String sql = "INSERT INTO " + LexTable + " (Word) SELECT DISTINCT Word";
            // Jet's Text driver treats the folder as the database and the file as the table; with
            // HDR=Yes the file's first line supplies the column names, so the file must start with
            // a "Word" header. For C:\H\Temp\ADDITIONS.tmp this gives DATABASE=C:\H\Temp\ and
            // table [ADDITIONS.tmp].
            sql += " FROM [Text; HDR=Yes; DATABASE=" + Path.GetDirectoryName(FilterFile) + "\\]." + "[" + Path.GetFileName(FilterFile) + "]";
            // Keeps words of up to 21 characters: a 21-letter word is inserted and a 22-letter one
            // is dropped.
            sql += " WHERE LEN(Word) < 22;";

            int result = DBManager.tableCommand(sql);
            // tableCommand returns the rows affected, and -1 is treated as failure.
            if (result == -1)    // Error
                return false;

            progressText = String.Format("Added {0} words to table {1}", result, LexName);
                
            return true;
        }


        /// <summary>
        /// Always returns true; database errors raised while reading propagate to the button
        /// handler.
        /// </summary>
        private Boolean ReadWords()
        {
            // Pull existing words and lexicon ids; Get count of additions after add
            wordsTableAdapter.Fill(hootData.Words);

            // Get the list of current words from DataTable
            allWordList = new List<WordSet>();
            allWordList = Conversions.dataToWordSet(hootData.Words);
            progressText = String.Format("There are {0} words in Dictionary", allWordList.Count);

            // Get the list of additions words
            // Pull the new list from the database
            // Read each word and add to a wordset to use in export

            lexWordList = new List<WordSet>();
            String strSQL = "SELECT Word from " + LexTable + ";";

            // This local connection hides the field of the same name and is opened and closed
            // here.
            OleDbConnection jetplane = new OleDbConnection(tblLexiconsTableAdapter.Connection.ConnectionString);
            jetplane.Open();

            progressText = "Getting list of words in " + LexName;

            OleDbCommand goose = new OleDbCommand(strSQL, jetplane);
            OleDbDataReader myReader = goose.ExecuteReader();
            while (myReader.Read())
            {
                string curWord = myReader.GetString(0);

                WordSet nextWord = new WordSet(curWord);
                lexWordList.Add(nextWord);
            }

            jetplane.Close();

            progressText = String.Format("There are {0} new words in {1}", lexWordList.Count, LexName);

            // Find only the unique items present in the additions, but not the dictionary
            newWords = new List<WordSet>();

            //http://stackoverflow.com/questions/2350940/compare-two-listt-objects-for-differences
            IEnumerable<WordSet> addedWords = lexWordList.Except(allWordList, new WordSetComparer());

            // Send the added words to a list
            newWords = addedWords.ToList();
            progressText = String.Format("Found {0} new words in {1}", newWords.Count, LexName);

            // Sort by length and then alphabetically
            if (newWords.Count > 0)
                newWords = newWords.OrderBy(item => item.Word.ToString().Length).ThenBy(item => item.Word.ToString()).ToList();
     
            // Clean house
            allWordList.Clear();
            // Frees the two large lists; only newWords is needed by AddNewWords.
            lexWordList.Clear();
                    
            return true;
        }

        //
        // The following block finalizes the addition process
        //
        private Boolean AddNewWords()
        {        
            // Save out a copy of the new words to a temp file for adding into wordlist
            progressText = "Creating filtered file for " + LexName;

            String dir = Hoot.Properties.Settings.Default.usrFolder + "Temp\\";
            Directory.CreateDirectory(dir);
            String ffile = dir + "NewWords.tmp";

            // Uses the same header-row file format that the text query below relies on.
            if (ListUtils.listToFile(newWords, ffile))
            {
                progressText = String.Format("Added {0} words to Dictionary.", newWords.Count);
                txtProgress.Refresh();
            }
            else
                return false;

  
            // Add new words to table
            progressText = "Adding words to table " + LexName;

            // Insert the validated temporary words into the wordlist
            String sql = "INSERT INTO Words (Word) SELECT DISTINCT Word FROM [Text; HDR=Yes; DATABASE=" + Path.GetDirectoryName(ffile) + "\\]." + "[" + Path.GetFileName(ffile) + "]";
            sql += " ;";

            int result = DBManager.tableCommand(sql);
            // On failure the temp file is left in place.
            if (result == -1)    //Error
                return false;

            progressText = String.Format("Added {0} words to Dictionary", result);
            txtProgress.Refresh();

            // Clean up file
            if (File.Exists(ffile))
                    File.Delete(ffile);
    
           return true;
        }

        //
        // Match words to lexicon, but only if new (prevent duplication)
        //
        private Boolean AddLexiconWords()
        {
            progressText = "Creating lexicon entries for " + LexName;

            // Get the LexID
            jetplane.Open();
            String sql1 = "SELECT [LexiconID] FROM tblLexicons WHERE [LexiconName] = ?;";
 
            OleDbCommand pterry = new OleDbCommand(sql1, jetplane);
            // OleDb binds ? placeholders by position, so the parameter name does not matter, only
            // the order.
            pterry.Parameters.AddWithValue("@LexiconName", cboLexicon.Text);
            // Relies on cboLexicon.Text matching a LexiconName row in tblLexicons.
            LexID = (int)pterry.ExecuteScalar();
            jetplane.Close();

            // All words greater than 1 letter
            String sql2 = "INSERT INTO tblLexiconWords ( LexiconID, WordID ) ";
            sql2 += "SELECT " + LexID + ", Words.WordID ";
            sql2 += "FROM Words INNER JOIN " + LexTable + " ON Words.Word = " + LexTable + ".Word ";
            // Single-letter words are never linked to the lexicon, even though they may have been
            // added to Words, and words already linked to it are left out.
            sql2 += "WHERE (((Len([Words.Word]))>1)) ";
            // Skips words already linked, so re-importing the same file creates 0 entries.
            sql2 += "AND Words.WordID NOT IN (SELECT WordID FROM tblLexiconWords WHERE LexiconID = " + LexID + ") ";
            sql2 += "ORDER BY Words.WordID;";

            int result = DBManager.tableCommand(sql2);
            if (result == -1)    // Error
                return false;
        
            progressText = String.Format("Created {0} lexicon entries for {1} ", result, LexName);
            txtProgress.Refresh();
 
            // Reload the current lexicon on changes to database
            if (LexName == tblLexiconsTableAdapter.LexiconName(Properties.Settings.Default.Lexicon))
            {
                // Asks the parent form to reload the lexicon that is currently active, since its
                // word list just changed.
                MDIUtils.SetTrigger("ChangeLexicon", ParentForm);
                progressText = "Reloading modified lexicon";
            }
    
            return true;
        }

 
        #region Designer shenanigans

        /// <summary>
        /// Holds toolTip1 so Dispose can release it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private GroupBox gbFileFormat;
        private RadioButton OneWord;
        private RadioButton AllWord;
        private TextBox txtImportFile;
        private Button btnFindFile;
        private Button btnAddLexicon;
        private Label lblSelectLexicon;
        private ComboBox cboLexicon;
        private CheckBox chkInnersIndexed;
        private CheckBox chkHooksIndexed;
        private CheckBox chkProbability;
        private Button btnAddSingle;
        private TextBox txtMyWord;
        private GroupBox groupBox1;
        private GroupBox groupBox2;
        public TextBox txtProgress;
        private ToolTip toolTip1;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout; the DisplayMember set here is replaced with "LexiconName" in the Load
        /// handler, and the three index/probability check boxes start disabled.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmAddLexiconEntries));
            this.gbFileFormat = new System.Windows.Forms.GroupBox();
            this.OneWord = new System.Windows.Forms.RadioButton();
            this.AllWord = new System.Windows.Forms.RadioButton();
            this.txtImportFile = new System.Windows.Forms.TextBox();
            this.btnFindFile = new System.Windows.Forms.Button();
            this.btnAddLexicon = new System.Windows.Forms.Button();
            this.lblSelectLexicon = new System.Windows.Forms.Label();
            this.cboLexicon = new System.Windows.Forms.ComboBox();
            this.chkInnersIndexed = new System.Windows.Forms.CheckBox();
            this.chkHooksIndexed = new System.Windows.Forms.CheckBox();
            this.chkProbability = new System.Windows.Forms.CheckBox();
            this.btnAddSingle = new System.Windows.Forms.Button();
            this.txtMyWord = new System.Windows.Forms.TextBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.txtProgress = new System.Windows.Forms.TextBox();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.gbFileFormat.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblTrigger
            // 
            this.lblTrigger.ForeColor = System.Drawing.Color.Black;
            this.lblTrigger.Location = new System.Drawing.Point(14, 16);
            // 
            // gbFileFormat
            // 
            this.gbFileFormat.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbFileFormat.Controls.Add(this.OneWord);
            this.gbFileFormat.Controls.Add(this.AllWord);
            this.gbFileFormat.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbFileFormat.Location = new System.Drawing.Point(6, 74);
            this.gbFileFormat.Name = "gbFileFormat";
            this.gbFileFormat.Size = new System.Drawing.Size(214, 37);
            this.gbFileFormat.TabIndex = 75;
            this.gbFileFormat.TabStop = false;
            this.gbFileFormat.Text = "File Format";
            // 
            // OneWord
            // 
            this.OneWord.AutoSize = true;
            this.OneWord.Location = new System.Drawing.Point(6, 14);
            this.OneWord.Name = "OneWord";
            this.OneWord.Size = new System.Drawing.Size(87, 17);
            this.OneWord.TabIndex = 55;
            this.OneWord.TabStop = true;
            this.OneWord.Text = "One Per Line";
            this.OneWord.UseVisualStyleBackColor = true;
            // 
            // AllWord
            // 
            this.AllWord.AutoSize = true;
            this.AllWord.Location = new System.Drawing.Point(122, 14);
            this.AllWord.Name = "AllWord";
            this.AllWord.Size = new System.Drawing.Size(70, 17);
            this.AllWord.TabIndex = 56;
            this.AllWord.TabStop = true;
            this.AllWord.Text = "All Words";
            this.AllWord.UseVisualStyleBackColor = true;
            // 
            // txtImportFile
            // 
            this.txtImportFile.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtImportFile.Font = new System.Drawing.Font("Ubuntu", 9.749999F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtImportFile.Location = new System.Drawing.Point(3, 15);
            this.txtImportFile.MaxLength = 255;
            this.txtImportFile.Name = "txtImportFile";
            this.txtImportFile.Size = new System.Drawing.Size(278, 22);
            this.txtImportFile.TabIndex = 74;
            // 
            // btnFindFile
            // 
            this.btnFindFile.Location = new System.Drawing.Point(3, 43);
            this.btnFindFile.Name = "btnFindFile";
            this.btnFindFile.Size = new System.Drawing.Size(62, 25);
            this.btnFindFile.TabIndex = 73;
            this.btnFindFile.Text = "Browse";
            this.btnFindFile.UseVisualStyleBackColor = true;
            this.btnFindFile.Click += new System.EventHandler(this.btnFindFile_Click);
            // 
            // btnAddLexicon
            // 
            this.btnAddLexicon.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAddLexicon.Location = new System.Drawing.Point(199, 43);
            this.btnAddLexicon.Name = "btnAddLexicon";
            this.btnAddLexicon.Size = new System.Drawing.Size(82, 25);
            this.btnAddLexicon.TabIndex = 72;
            this.btnAddLexicon.Text = "Add File";
            this.btnAddLexicon.UseVisualStyleBackColor = true;
            this.btnAddLexicon.Click += new System.EventHandler(this.btnAddLexicon_Click);
            // 
            // lblSelectLexicon
            // 
            this.lblSelectLexicon.AutoEllipsis = true;
            this.lblSelectLexicon.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSelectLexicon.Location = new System.Drawing.Point(8, 19);
            this.lblSelectLexicon.Name = "lblSelectLexicon";
            this.lblSelectLexicon.Size = new System.Drawing.Size(125, 19);
            this.lblSelectLexicon.TabIndex = 110;
            this.lblSelectLexicon.Text = "Select Lexicon";
            // 
            // cboLexicon
            // 
            this.cboLexicon.DisplayMember = "LexiconID";
            this.cboLexicon.Font = new System.Drawing.Font("Ubuntu", 9.749999F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboLexicon.FormattingEnabled = true;
            this.cboLexicon.Location = new System.Drawing.Point(11, 39);
            this.cboLexicon.Name = "cboLexicon";
            this.cboLexicon.Size = new System.Drawing.Size(155, 25);
            this.cboLexicon.TabIndex = 109;
            this.cboLexicon.ValueMember = "LexiconID";
            this.cboLexicon.SelectedIndexChanged += new System.EventHandler(this.cboLexicon_SelectedIndexChanged);
            // 
            // chkInnersIndexed
            // 
            this.chkInnersIndexed.AutoEllipsis = true;
            this.chkInnersIndexed.Enabled = false;
            this.chkInnersIndexed.Location = new System.Drawing.Point(112, 63);
            this.chkInnersIndexed.Name = "chkInnersIndexed";
            this.chkInnersIndexed.Size = new System.Drawing.Size(98, 36);
            this.chkInnersIndexed.TabIndex = 112;
            this.chkInnersIndexed.Text = "Index Inners";
            this.toolTip1.SetToolTip(this.chkInnersIndexed, "Not yet functional");
            this.chkInnersIndexed.UseVisualStyleBackColor = true;
            // 
            // chkHooksIndexed
            // 
            this.chkHooksIndexed.AutoEllipsis = true;
            this.chkHooksIndexed.Enabled = false;
            this.chkHooksIndexed.Location = new System.Drawing.Point(12, 66);
            this.chkHooksIndexed.Name = "chkHooksIndexed";
            this.chkHooksIndexed.Size = new System.Drawing.Size(108, 31);
            this.chkHooksIndexed.TabIndex = 111;
            this.chkHooksIndexed.Text = "Index Hooks";
            this.toolTip1.SetToolTip(this.chkHooksIndexed, "Not yet functional");
            this.chkHooksIndexed.UseVisualStyleBackColor = true;
            // 
            // chkProbability
            // 
            this.chkProbability.AutoEllipsis = true;
            this.chkProbability.Enabled = false;
            this.chkProbability.Location = new System.Drawing.Point(221, 63);
            this.chkProbability.Name = "chkProbability";
            this.chkProbability.Size = new System.Drawing.Size(101, 36);
            this.chkProbability.TabIndex = 113;
            this.chkProbability.Text = "Add Probability";
            this.toolTip1.SetToolTip(this.chkProbability, "Not yet functional");
            this.chkProbability.UseVisualStyleBackColor = true;
            // 
            // btnAddSingle
            // 
            this.btnAddSingle.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnAddSingle.AutoEllipsis = true;
            this.btnAddSingle.BackColor = System.Drawing.Color.CornflowerBlue;
            this.btnAddSingle.ForeColor = System.Drawing.Color.White;
            this.btnAddSingle.Location = new System.Drawing.Point(44, 301);
            this.btnAddSingle.Name = "btnAddSingle";
            this.btnAddSingle.Size = new System.Drawing.Size(119, 26);
            this.btnAddSingle.TabIndex = 115;
            this.btnAddSingle.Text = "Add My Words";
            this.btnAddSingle.UseVisualStyleBackColor = false;
            this.btnAddSingle.Click += new System.EventHandler(this.btnAddSingle_Click);
            // 
            // txtMyWord
            // 
            this.txtMyWord.AllowDrop = true;
            this.txtMyWord.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)));
            this.txtMyWord.Location = new System.Drawing.Point(9, 20);
            this.txtMyWord.Multiline = true;
            this.txtMyWord.Name = "txtMyWord";
            this.txtMyWord.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtMyWord.Size = new System.Drawing.Size(154, 266);
            this.txtMyWord.TabIndex = 114;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.txtImportFile);
            this.groupBox1.Controls.Add(this.btnFindFile);
            this.groupBox1.Controls.Add(this.btnAddLexicon);
            this.groupBox1.Controls.Add(this.gbFileFormat);
            this.groupBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox1.Location = new System.Drawing.Point(11, 105);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(296, 118);
            this.groupBox1.TabIndex = 118;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Add From File";
            // 
            // groupBox2
            // 
            this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)));
            this.groupBox2.Controls.Add(this.txtMyWord);
            this.groupBox2.Controls.Add(this.btnAddSingle);
            this.groupBox2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox2.Location = new System.Drawing.Point(328, 19);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(192, 333);
            this.groupBox2.TabIndex = 119;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Add From List";
            // 
            // txtProgress
            // 
            this.txtProgress.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)));
            this.txtProgress.Location = new System.Drawing.Point(11, 229);
            this.txtProgress.Multiline = true;
            this.txtProgress.Name = "txtProgress";
            this.txtProgress.ReadOnly = true;
            this.txtProgress.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtProgress.Size = new System.Drawing.Size(296, 123);
            this.txtProgress.TabIndex = 120;
            this.txtProgress.Text = "Progress:\r\n";
            // 
            // frmAddLexiconEntries
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(533, 376);
            this.Controls.Add(this.txtProgress);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.chkProbability);
            this.Controls.Add(this.chkInnersIndexed);
            this.Controls.Add(this.chkHooksIndexed);
            this.Controls.Add(this.lblSelectLexicon);
            this.Controls.Add(this.cboLexicon);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmAddLexiconEntries";
            this.Text = "Add Lexicon Entries";
            this.Load += new System.EventHandler(this.frmAddLexiconEntries_Load);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.frmLexicons_HelpRequested);
            this.Controls.SetChildIndex(this.lblTrigger, 0);
            this.Controls.SetChildIndex(this.cboLexicon, 0);
            this.Controls.SetChildIndex(this.lblSelectLexicon, 0);
            this.Controls.SetChildIndex(this.chkHooksIndexed, 0);
            this.Controls.SetChildIndex(this.chkInnersIndexed, 0);
            this.Controls.SetChildIndex(this.chkProbability, 0);
            this.Controls.SetChildIndex(this.groupBox1, 0);
            this.Controls.SetChildIndex(this.groupBox2, 0);
            this.Controls.SetChildIndex(this.txtProgress, 0);
            this.gbFileFormat.ResumeLayout(false);
            this.gbFileFormat.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
