/*
 * Imports a file of word–definition pairs into the OLE DB database under a new named dictionary,
 * and lets the user look up one word's definitions. The Load handler creates the resource manager
 * and file dialog, fills the language list, and applies localized text and user colors. The Add
 * Definitions handler then inserts the dictionary row and reads its ID back. It stages the parsed
 * input through tab-delimited temp files that are read with text-driver SQL, and adds definitions
 * and words not already stored. Last, it links words, the dictionary and definitions, then clears
 * its temp files and the DefinitionFile staging table. Other forms ask for a language or color
 * refresh by writing a keyword into the hidden trigger label.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using System.Resources;
using System.IO;
using System.Data.OleDb;

namespace Hoot
{
    public partial class frmDefinitions : Form
    {
        /// <summary>
        /// Created in the Load handler, so PopulateResources and the import's message boxes must
        /// not run before the form has loaded.
        /// </summary>
        ResourceManager rm;
        /// <summary>
        /// Created once in the Load handler and reused by every Browse click.
        /// </summary>
        OpenFileDialog opener;

        public TextBox txtProgress;
        private TextBox txtFile;
        private Button btnBrowse;
        private Button btnDefList;
        private ComboBox cboLanguage;
        private TextBox txtLookup;
        private Button btnLookup;
        private TextBox txtDictionary;
        private Label lblDictionary;
        private GroupBox gbFileFormat;
        private RadioButton OneWord;
        private RadioButton TabAndSpace;
        private Label lblTrigger;

        public frmDefinitions()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The getter returns the whole log, but the setter appends rather than replaces. Each
        /// value gets the short local time in front and a CRLF after it, so under an en-US culture
        /// setting "Finished . . ." adds a line like "2:05 PM Finished . . .".
        /// </summary>
        public string progressText
        {

            get { return txtProgress.Text; }
            set
            {
                String add = DateTime.Now.ToShortTimeString() + " " + value + "\r\n";
                txtProgress.AppendText(add);
            }
        }

        private void frmDefinitions_Load(object sender, EventArgs e)
        {
            // String resources are looked up under the base name Hoot.Resources.Strings in this
            // form's own assembly.
            Assembly ass = this.GetType().Assembly;
            rm = new ResourceManager("Hoot.Resources.Strings", ass);

            opener = new OpenFileDialog();

            // The selected text becomes the Lang value of the dictionary row inserted by the
            // import, so "en" is the default.
            String[] lang = { "en", "fr" };
            cboLanguage.DataSource = lang;

            // PopulateResources reads rm, so it has to follow the ResourceManager creation above.
            PopulateResources();
            UpdateDisplay();
        }

        /// <summary>
        /// The dialog starts in the user's configured folder on each click, and only a confirmed
        /// choice overwrites the path box.
        /// </summary>
        private void btnBrowse_Click(object sender, EventArgs e)
        {
            //open a file and stick it in the textbox
            opener.InitialDirectory = Properties.Settings.Default.usrFolder;
            if (opener.ShowDialog() == DialogResult.OK)
                txtFile.Text = opener.FileName;
        }

        /// <summary>
        /// The checks run in a fixed order: file path, then dictionary name, then file format. A
        /// failure only recolors a control or shows a message, and nothing is written until all
        /// three pass.
        /// </summary>
        private void btnDefList_Click(object sender, EventArgs e)
        {
            // With no path, the Browse button and path box are highlighted and the handler ends.
            if (txtFile.Text == "")
            {
                btnBrowse.ForeColor = Color.Gold;
                txtFile.BackColor = Color.LightYellow;
            }
            else
            {
                // Clears any highlight left by an earlier click that had an empty path.
                btnBrowse.ForeColor = Properties.Settings.Default.usrBtnFore;
                txtFile.BackColor = Color.White;

                if (txtDictionary.Text == "")
                {
                    // A blank dictionary name is flagged in yellow, and the import does not start.
                    txtDictionary.BackColor = Color.Yellow;
                }
                else
                {
                    txtDictionary.BackColor = Color.White;
                    // Without a file format nothing is imported, so no dictionary row is added.
                    if (!TabAndSpace.Checked && !OneWord.Checked)
                    {
                        MessageBox.Show(rm.GetString("SelectFormat"), rm.GetString("FileFormat"));
                        return;
                    }

                    progressText = "Loading word list . . .";
                    // hds.Words is filled once, before any word is inserted. The new-word check
                    // further down compares against this snapshot.
                    HootDataSet hds = new HootDataSet();
                    HootDataSetTableAdapters.WordsTableAdapter wta = new HootDataSetTableAdapters.WordsTableAdapter();
                    wta.Fill(hds.Words);

                    // A second connection with the adapter's connection string. It is opened and
                    // closed around each command or reader below.
                    OleDbConnection conn = new OleDbConnection(wta.Connection.ConnectionString);

                    int dictionaryID;
                    // OleDb binds ? placeholders by position, so the AddWithValue calls must match
                    // the column order. Their parameter names do not matter.
                    string sql = "INSERT INTO tblDictionaries (Dictionary, Lang) VALUES (?, ?)";
                    OleDbCommand addCommand = new OleDbCommand(sql, conn);
                    addCommand.Parameters.AddWithValue("@Dictionary", txtDictionary.Text);
                    addCommand.Parameters.AddWithValue("@Lang", cboLanguage.Text);
                    conn.Open();
                    addCommand.ExecuteNonQuery();
                    conn.Close();
                    // The newest row of that name is the one just added.
                    sql = "SELECT Max(DictionaryID) from tblDictionaries WHERE Dictionary = ? ";
                    OleDbCommand cmdSQL = new OleDbCommand(sql, conn);
                    cmdSQL.Parameters.AddWithValue("@Dictionary", txtDictionary.Text);
                    conn.Open();
                    Object result = cmdSQL.ExecuteScalar();
                    // dictionaryID is later written as a literal into the cross-reference insert,
                    // linking every imported pair to this dictionary.
                    dictionaryID = Convert.ToInt32(result);
                    conn.Close();
                    progressText = "Added Dictionary record ";

                    //add the file. 
                    progressText = "Reading input file . . .";

                    string inf = txtFile.Text;
                    // Plain concatenation, so usrFolder must end with a path separator; for
                    // example "C:\Hoot\" gives "C:\Hoot\Temp\". That folder must already exist for
                    // the StreamWriters below.
                    string tempFileFolder = Properties.Settings.Default.usrFolder + @"Temp\";

                    List<DefSet> input = new List<DefSet>();
                    if (!TabAndSpace.Checked && !OneWord.Checked)
                    {
                        MessageBox.Show(rm.GetString("SelectFormat"), rm.GetString("FileFormat"));
                    }
                    else
                    {
                        // The radio buttons share one group box, so at most one is checked. It
                        // decides which parser turns the file into DefSet entries.
                        if (TabAndSpace.Checked)
                            input = Definitions.GetTabDefs(inf);
                        if (OneWord.Checked)
                            input = Definitions.GetSpaceDefs(inf);

                        string defsTempFile = "Defs.tmp";
                        string defs = tempFileFolder + defsTempFile;
                        // The header line "Word\tDefinition" is read as column names because of
                        // ColNameHeader=True in the schema.ini written next.
                        StreamWriter defw = new StreamWriter(defs);
                        defw.WriteLine("Word\tDefinition");
                        foreach (DefSet x in input)
                            try
                            {
                                // write the def into the DefinitionFile
                                String a = x.Word + "\t" + x.Definition;
                                defw.WriteLine(a);
                            }
                            catch (Exception ex)
                            {
                                defw.Close();
                                MessageBox.Show(
                                    String.Format("{0} {1} ({2})", rm.GetString("ErrorSaving"), defs, ex));
                            }
                        defw.Close();

                        // Import the definition file into the processing table
                        progressText = "Filtering Input file . . .";
                        // The text driver reads schema.ini from the data file's folder. It fixes
                        // Defs.tmp as tab-delimited with a header, Word up to 80 characters and
                        // Definition up to 255. The file is deleted right after that import, so
                        // the later temp-file reads rely on the options in their own SQL.
                        string schema = Path.GetDirectoryName(defs) + @"\schema.ini";

                        StreamWriter sch = new StreamWriter(schema);
                        sch.WriteLine("[" + Path.GetFileName(defs) + "]");
                        sch.WriteLine("ColNameHeader=True");
                        sch.WriteLine("Format=TabDelimited");
                        sch.WriteLine("Col1=Word Char Width 80");
                        sch.WriteLine("Col2=Definition Char Width 255");
                        sch.Close();

                        string sqlIn;
                        // Copies the staged pairs into the DefinitionFile table, which the
                        // cross-reference join reads and the cleanup step empties.
                        sqlIn = "INSERT INTO DefinitionFile ( Word, Definition ) ";
                        sqlIn += "SELECT Word, Definition ";
                        sqlIn += @"FROM [Text; HDR=Yes; DATABASE=" + Path.GetDirectoryName(defs) + @"].[" + Path.GetFileName(defs) + "]";
                        DBManager.tableCommand(sqlIn);
                        File.Delete(schema);
                        progressText = "Created Processing Table . . .";

                        progressText = "Getting list of existing definitons";
                        // Holds every stored definition, each paired with the placeholder word so
                        // it fits the DefSet shape used by the comparison below.
                        List<DefSet> exist = new List<DefSet>();

                        string getList;
                        getList = "SELECT Definition from tblDefinitions;";
                        conn.Open();
                        OleDbCommand mycmd = new OleDbCommand(getList, conn);
                        OleDbDataReader dr = mycmd.ExecuteReader();

                        //read in all existing definitions
                        string noWord = "temp";
                        while (dr.Read())
                        {
                            // A NULL Definition value would make GetString throw, since that
                            // method does not convert DBNull.
                            string def = dr.GetString(0);
                            DefSet pass = new DefSet(noWord, def);
                            exist.Add(pass);
                        }

                        conn.Close();

                        //strip all existing defs from the read in words.
                        // Enumerable.Except returns distinct items of input that have no match in
                        // exist. Every entry in exist carries the placeholder word, so an input is
                        // only dropped here if DefSetComparer's match ignores the word.
                        var query = input.Except(exist, new DefSetComparer());
                        List<DefSet> output = query.ToList();

                        // For example, 500 input pairs whose definitions already match 120 stored
                        // ones, with no repeats, report 380 new definitions.
                        progressText = String.Format("Found {0} new definitions in {1}", output.Count, txtDictionary.Text);
                        progressText = "Making a list of new definitions . . .";
                        //make a temp list that just has definitions
                        string newDefsTempFile = "NewDefs.tmp";
                        string newDefs = tempFileFolder + newDefsTempFile;
                        // One quoted definition per line under a single "Definition" header. The
                        // insert below uses FMT=TabDelimited, so each whole line is one field.
                        StreamWriter neww = new StreamWriter(newDefs);
                        neww.WriteLine("Definition");
                        foreach (DefSet x in output)
                            try
                            {
                                // write the def into the temp definitionlist
                                String a = "\"" + x.Definition + "\"";
                                neww.WriteLine(a);
                            }
                            catch (Exception ex)
                            {
                                neww.Close();
                                MessageBox.Show(
                                    String.Format("{0} {1} ({2})", rm.GetString("ErrorSaving"), newDefs, ex));
                            }
                        neww.Close();

                        // Import the new definitions into the definitions table
                        sqlIn = "INSERT INTO tblDefinitions ( Definition ) ";
                        // DISTINCT makes a definition that appears under several words in the file
                        // become one tblDefinitions row.
                        sqlIn += "SELECT DISTINCT Definition ";
                        sqlIn += @"FROM [Text;FMT=TabDelimited;DATABASE=" + Path.GetDirectoryName(newDefs) + @"].[" + Path.GetFileName(newDefs) + "]";
                        DBManager.tableCommand(sqlIn);

                        progressText = "Definitions Added . . .";

                        progressText = "Making a list of new words . . .";
                        string newWordsTempFile = "NewWords.tmp";
                        string newWords = tempFileFolder + newWordsTempFile;
                        // Built from the full input, not just output, so a new word whose
                        // definition was already stored is still added. A repeated new word is
                        // written once per occurrence, and the DISTINCT in the insert keeps one
                        // row.
                        StreamWriter neww2 = new StreamWriter(newWords);
                        neww2.WriteLine("Word");
                        foreach (DefSet x in input)
                        {
                            if (WordSet.findWord(x.Word, hds) == null)
                            {
                                try
                                {
                                    // One of the words in the definition file is new.
                                    neww2.WriteLine(x.Word);
                                }
                                catch (Exception ex)
                                {
                                    neww2.Close();
                                    MessageBox.Show(
                                        String.Format("{0} {1} ({2})", rm.GetString("ErrorSaving"), newWords, ex));
                                }
                            }
                        }
                        neww2.Close();

                        // Runs on this form's own connection rather than through
                        // DBManager.tableCommand like the other imports.
                        string newWordSql = "INSERT INTO Words (Word) SELECT DISTINCT Word FROM [Text; DATABASE=" + Path.GetDirectoryName(newWords) + @"].[" + Path.GetFileName(newWords) + "];";
                        OleDbCommand wordCommand = new OleDbCommand(newWordSql, conn);
                        conn.Open();
                        wordCommand.ExecuteNonQuery();
                        conn.Close();
                        progressText = "Added new words to table ";

                        //update the WordDefinition table
                        sqlIn = "INSERT INTO tblWordDefinitions ( WordID, DictionaryID, DefinitionID ) ";
                        // The links come from two text joins on DefinitionFile, so Words and
                        // tblDefinitions must already hold this file's entries; that is why this
                        // step comes last. Definitions stored before this run also match, so the
                        // new dictionary links to them too.
                        sqlIn += "SELECT DISTINCTROW Words.WordID, '" + dictionaryID + "', tblDefinitions.DefinitionID ";
                        sqlIn += "FROM (DefinitionFile ";
                        sqlIn += "INNER JOIN Words ON DefinitionFile.Word = Words.Word) ";
                        sqlIn += "INNER JOIN tblDefinitions ON DefinitionFile.Definition = tblDefinitions.Definition ";
                        DBManager.tableCommand(sqlIn);
                        progressText = "Word Cross References Added . . .";

                        progressText = "Cleaning Up . . .";

                        // Delete the files we wrote and the temp DefinitionFile
                        if (File.Exists(newWords)) File.Delete(newWords);
                        if (File.Exists(defs)) File.Delete(defs);
                        if (File.Exists(newDefs)) File.Delete(newDefs);


                        conn.Open();
                        // DefinitionFile must be emptied so the next import's join does not link
                        // rows left over from this one.
                        string df = "DELETE * FROM DefinitionFile";
                        try
                        {
                            OleDbCommand cmd = new OleDbCommand(df, conn);
                            cmd.ExecuteNonQuery();
                        }
                        catch (OleDbException ex)
                        {
                            MessageBox.Show(string.Format("Error clearing DefinitionFile \r\nError code: {0}", ex));
                            conn.Close();
                            return;
                        }
                        conn.Close();

                        progressText = "Finished . . .";

                        // Signals the parent form, through the shared trigger mechanism, that the
                        // word and definition data has changed.
                        MDIUtils.SetTrigger("ChangeLexicon", this.ParentForm);
                    }
                }
            }
        }

        private void btnLookup_Click(object sender, EventArgs e)
        {
            // The lookup result is appended to the timestamped progress log instead of being shown
            // in its own control.
            progressText = Definitions.Lookup(txtLookup.Text);
        }

        /// <summary>
        /// Reapplied whenever a "ChangeLanguage" trigger arrives, so it must cover every control
        /// whose text is localized.
        /// </summary>
        private void PopulateResources()
        {
            this.Text = rm.GetString("AddDefinitions");

            gbFileFormat.Text = rm.GetString("FileFormat");
            OneWord.Text = rm.GetString("OnePerLine");
            TabAndSpace.Text = rm.GetString("TabAndSpace");

            btnBrowse.Text = rm.GetString("Browse");
            btnDefList.Text = rm.GetString("AddDefinitions");
            btnLookup.Text = rm.GetString("LookUpDefinition");
            lblDictionary.Text = rm.GetString("Dictionary");
        }

        /// <summary>
        /// Only the form's direct children are visited. The radio buttons in gbFileFormat are not
        /// set here and take the group box's ForeColor through Windows Forms inheritance. Text
        /// boxes and the combo box keep their own colors.
        /// </summary>
        private void UpdateDisplay()
        {
            this.BackColor = Properties.Settings.Default.usrBgColor;
            foreach (Control x in this.Controls)
            {
                if (x is Button)
                {
                    x.BackColor = Properties.Settings.Default.usrBtnColor;
                    x.ForeColor = Properties.Settings.Default.usrBtnFore;
                }
                else if (x is Label || x is GroupBox || x is CheckBox || x is Panel)
                    x.ForeColor = Properties.Settings.Default.usrTextColor;
            }
        }

        private void lblTrigger_TextChanged(object sender, EventArgs e)
        {
            // Other code asks for a refresh by setting this hidden label's text to a keyword, and
            // any other text is ignored.
            switch (lblTrigger.Text)
            {
                case "ChangeLanguage":
                    PopulateResources();
                    break;
                case "UpdateDisplay":
                    UpdateDisplay();
                    break;
            }
            // Resetting the text fires this handler once more, but "Trigger" matches no case, so
            // the handler stops there. A repeat of the same keyword is a real change and runs
            // again.
            lblTrigger.Text = "Trigger";
        }

        private void txtLookup_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Letters are turned to uppercase as they are typed, so the word passed to
            // Definitions.Lookup is in capitals.
            if (Char.IsLetter(e.KeyChar)) e.KeyChar = Char.ToUpper(e.KeyChar);
        }

        private void frmDefinitions_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            // Runs on F1 anywhere in the form, because the form sets KeyPreview in its designer
            // setup.
            Helpful.ShowHelp("definitions.html");
        }
    }
}
