/*
 * Builds the lexicon manager in code: a left column of controls and a progress log that fills the
 * rest of the window. Every job button is made by AddButton, which reads the LexiconID of the
 * lexicon chosen in the combo box, shows the wait cursor while the job runs and then refreshes the
 * state label. Jobs that change data also send "ChangeLexicon" to the main window when the chosen
 * lexicon is the current one in Settings. The lexicon list is filled on Load with the current
 * lexicon selected, and it is filled again after a new lexicon is inserted.
 */
using System;
using System.Data.OleDb;
using System.Drawing;
using System.Windows.Forms;
using Hoot.Properties;

namespace Hoot
{
    /// <summary>
    /// The lexicon manager: runs the indexing, scoring and export jobs of Lexicons on the chosen
    /// lexicon and adds new lexicons. Lexicons finds this form by its Name and reports here.
    /// </summary>
    public class frmLexicons : Form
    {
        internal ComboBox cboLexicon = new ComboBox();
        internal NumericUpDown numStart = new NumericUpDown();
        internal Label lblState = new Label();
        internal TextBox txtNewLexicon = new TextBox();
        internal TextBox txtProgress = new TextBox();
        internal Button btnIndexHooks, btnSortHooks, btnInnerHooks, btnAddProbability, btnClearProbability,
            btnAddPlayability, btnContinuePlay, btnPassTwo, btnExport, btnExportHooks, btnNewLexicon;
        HootDataSet hootData = new HootDataSet();
        HootDataSetTableAdapters.tblLexiconsTableAdapter tblLexiconsTableAdapter = new HootDataSetTableAdapters.tblLexiconsTableAdapter();

        /// <summary>
        /// Reading returns the whole log. Writing appends instead of replacing, so each assignment
        /// adds one line that starts with the short local time.
        /// </summary>
        public string progressText
        {
            get { return txtProgress.Text; }
            set { txtProgress.AppendText(DateTime.Now.ToShortTimeString() + " " + value + "\r\n"); }
        }

        public frmLexicons()
        {
            Name = "frmLexicons";
            Text = "Lexicons";
            ClientSize = new Size(600, 520);
            BackColor = Settings.Default.usrBgColor;
            FlowLayoutPanel panel = new FlowLayoutPanel { Dock = DockStyle.Left, Width = 200, FlowDirection = FlowDirection.TopDown, WrapContents = false, AutoScroll = true };
            cboLexicon.DropDownStyle = ComboBoxStyle.DropDownList;
            cboLexicon.Width = 180;
            // Each selection change refreshes the state label, including changes caused by
            // rebinding in LoadLexicons; ShowState returns early while nothing is selected.
            cboLexicon.SelectedIndexChanged += (s, e) => ShowState();
            lblState.AutoSize = true;
            lblState.ForeColor = Settings.Default.usrTextColor;
            panel.Controls.Add(cboLexicon);
            panel.Controls.Add(lblState);
            // The hooks are indexed first, and only then is the lexicon flagged, in that order.
            btnIndexHooks = AddButton(panel, "Index Hooks", lex => { Lexicons.index_Hooks(lex); Lexicons.flagLexicon(lex, true); });
            btnSortHooks = AddButton(panel, "Sort Hook Letters", lex => Lexicons.sort_HookLetters(lex));
            btnInnerHooks = AddButton(panel, "Add Inner Hooks", lex => Lexicons.AddInners(lex));
            panel.Controls.Add(new Label { Text = "Start at length:", AutoSize = true, ForeColor = lblState.ForeColor });
            numStart.Minimum = 2;
            // The length is read when a probability or playability button is clicked, not when the
            // button is made, so later changes to it take effect.
            numStart.Maximum = Flags.lenLimit;
            panel.Controls.Add(numStart);
            btnAddProbability = AddButton(panel, "Add Probability", lex => Lexicons.addProbability(lex, (int)numStart.Value));
            btnClearProbability = AddButton(panel, "Clear Probability", lex => Lexicons.clearProbability(lex));
            btnAddPlayability = AddButton(panel, "Add Playability", lex => Lexicons.addPlayability(lex, (int)numStart.Value));
            btnContinuePlay = AddButton(panel, "Continue Playability", lex => Lexicons.ContinuePlay(lex));
            btnPassTwo = AddButton(panel, "Playability Pass Two", lex => Lexicons.PassTwo(lex, (int)numStart.Value));
            // The two export jobs pass false for changes, so they never ask the main window to
            // reload.
            btnExport = AddButton(panel, "Export Lexicon", lex => Lexicons.exportLexicon(lex), false);
            btnExportHooks = AddButton(panel, "Export Words and Hooks", lex => Lexicons.V1exportLexicon(lex), false);
            txtNewLexicon.Width = 180;
            panel.Controls.Add(txtNewLexicon);
            // With a null job, AddButton only places and styles the button; its Click handler is
            // wired on the next line.
            btnNewLexicon = AddButton(panel, "New Lexicon", null);
            btnNewLexicon.Click += btnNewLexicon_Click;
            txtProgress.Multiline = true;
            txtProgress.ScrollBars = ScrollBars.Both;
            txtProgress.Dock = DockStyle.Fill;
            Controls.Add(txtProgress);
            Controls.Add(panel);
            Load += (s, e) => LoadLexicons(Settings.Default.Lexicon);
        }

        /// <summary>
        /// Adds a button that runs the job on the chosen lexicon. A job that changes the lexicon
        /// ends by telling the main window to reload it when it is the current lexicon.
        /// </summary>
        private Button AddButton(FlowLayoutPanel panel, string text, Action<int> job, bool changes = true)
        {
            Button button = new Button { Text = text, Width = 180, BackColor = Settings.Default.usrBtnColor, ForeColor = Settings.Default.usrBtnFore };
            panel.Controls.Add(button);
            if (job == null) return button;
            button.Click += (s, e) =>
            {
                // With no lexicon chosen, a click does nothing.
                if (cboLexicon.SelectedValue == null) return;
                int lex = Convert.ToInt32(cboLexicon.SelectedValue);
                Cursor = Cursors.WaitCursor;
                job(lex);
                Cursor = Cursors.Default;
                ShowState();
                // Only the lexicon in use is reloaded by the main window; work on any other
                // lexicon needs no notice there.
                if (changes && lex == Settings.Default.Lexicon)
                    MDIUtils.SetTrigger("ChangeLexicon", Application.OpenForms["frmHootGold"]);
            };
            return button;
        }

        private void LoadLexicons(int select)
        {
            tblLexiconsTableAdapter.Fill(hootData.tblLexicons);
            // The binding is cleared before the members are set, so the combo rebinds to the
            // refilled table with the right display and value columns; SelectedValue is set last
            // because it depends on ValueMember.
            cboLexicon.DataSource = null;
            cboLexicon.DisplayMember = "LexiconName";
            cboLexicon.ValueMember = "LexiconID";
            cboLexicon.DataSource = hootData.tblLexicons;
            cboLexicon.SelectedValue = select;
        }

        /// <summary>
        /// Shows which indexes and scores the chosen lexicon holds.
        /// </summary>
        private void ShowState()
        {
            if (cboLexicon.SelectedValue == null) return;
            int lex = Convert.ToInt32(cboLexicon.SelectedValue);
            // CurrentIndexState is compared with true, so an empty (null) result shows as False.
            lblState.Text = string.Format("Hooks indexed: {0}\r\nProbability: {1}\r\nPlayability: {2}",
                tblLexiconsTableAdapter.CurrentIndexState(lex) == true, Lexicons.ProbCheck(lex), Lexicons.PlayCheck(lex));
        }

        private void btnNewLexicon_Click(object sender, EventArgs e)
        {
            string name = txtNewLexicon.Text.Trim();
            // An empty name, or one for which checkLexName returns true, is ignored without any
            // message.
            if (name == "" || Lexicons.checkLexName(name)) return;
            OleDbConnection conn = tblLexiconsTableAdapter.Connection;
            // OleDb parameters are positional: the "?" takes the first parameter, and the name
            // given to it is not used for matching.
            OleDbCommand insert = new OleDbCommand("INSERT INTO tblLexicons (LexiconName) VALUES (?);", conn);
            insert.Parameters.AddWithValue("@LexiconName", name);
            conn.Open();
            insert.ExecuteNonQuery();
            conn.Close();
            progressText = "Created " + name;
            txtNewLexicon.Text = "";
            // The new row is found by its name to select it, and then the entries window is told
            // to refresh its own lexicon list.
            LoadLexicons(Lexicons.getLexID(name));
            MDIUtils.SetTrigger("UpdateLexicons", Application.OpenForms["frmAddLexiconEntries"]);
        }
    }
}
