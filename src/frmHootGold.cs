/*
 * The main window of the program, an MDI container. Its constructor builds the ribbon, whose
 * buttons and Tools drop-down open new child windows, menu windows or dialogs, a lexicon
 * drop-down, and a checklist panel docked on the right. On load it asks for a login when the saved
 * user is not in tblUsers, then fills the orb's recent items, the checklist and the lexicon list.
 * Commands arrive as text written into the hidden lblTrigger, handled in lblTrigger_TextChanged: a
 * new lexicon reloads the words, a user change saves and reloads the user's lists, and a display
 * change is passed on to each MDI child. The checklist is saved again when the window closes.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;
using Hoot.Properties;

namespace Hoot
{
    /// <summary>
    /// The main window: an MDI container whose ribbon opens the other windows and whose orb lists
    /// the user's recent items, with the user's checklist at its side; a drop-down on the ribbon
    /// chooses the current lexicon. Its hidden lblTrigger takes "ChangeLexicon", "ChangeUser" and
    /// "UpdateDisplay" (passed on to its windows).
    /// </summary>
    public class frmHootGold : Form
    {
        internal Ribbon ribbonMain;
        internal ToolStripComboBox cboLexicon;
        /// <summary>
        /// This form does not derive from frmHootBase, so it has its own hidden trigger; setting
        /// its Text raises TextChanged, and the handler resets the text afterwards.
        /// </summary>
        private Label lblTrigger;
        private ListView lvChecklist;
        private TextBox txtTask;

        public frmHootGold()
        {
            Name = "frmHootGold";
            Text = Application.ProductName;
            IsMdiContainer = true;
            Size = new Size(1100, 760);
            StartPosition = FormStartPosition.CenterScreen;

            ribbonMain = new Ribbon();
            ribbonMain.Orb.Text = "Recent";
            // Searches and Slides open menu windows placed under their button, while the other
            // commands open MDI children; each click creates a new window, even when one is
            // already open.
            AddCommand("Searches", (s, e) => ShowMenu(new frmMoreSearch(), s));
            AddCommand("Slides", (s, e) => ShowMenu(new frmMoreSlides(), s));
            AddCommand("Predefined", (s, e) => OpenChild(new frmPredefine()));
            AddCommand("Beginners", (s, e) => OpenChild(new frmBegin()));
            AddCommand("Stems", (s, e) => OpenChild(new frmStemStudy()));
            AddCommand("Subjects", (s, e) => OpenChild(new frmSubjects()));
            AddCommand("Text files", (s, e) => OpenChild(new frmTextfiles()));
            AddCommand("Query", (s, e) => OpenChild(new frmQuery()));
            ToolStripDropDownButton tools = new ToolStripDropDownButton("Tools");
            tools.AutoToolTip = false;
            ribbonMain.Items.Add(tools);
            tools.DropDownItems.Add("Lexicons", null, (s, e) => OpenChild(new frmLexicons()));
            tools.DropDownItems.Add("Add words", null, (s, e) => OpenChild(new frmAddLexiconEntries()));
            tools.DropDownItems.Add("Definitions", null, (s, e) => OpenChild(new frmDefinitions()));
            tools.DropDownItems.Add("Known words", null, (s, e) => OpenChild(new frmKnownWords()));
            tools.DropDownItems.Add("Users", null, (s, e) => OpenChild(new frmUserEditor()));
            tools.DropDownItems.Add("Display", null, (s, e) => OpenChild(new frmDisplaySettings()));
            tools.DropDownItems.Add("Compact database", null, (s, e) => DBManager.CompactRepair(Settings.Default.Database));
            tools.DropDownItems.Add("About", null, (s, e) => new frmAbout().ShowDialog(this));
            // A separate ResourceManager is needed because this form lacks the rm field that
            // frmHootBase gives the other windows.
            ribbonMain.Items.Add(new ToolStripLabel(new ResourceManager("Hoot.Resources.Strings", typeof(Utilities).Assembly).GetString("SelectLexicon")));
            cboLexicon = new ToolStripComboBox("cboLexicon");
            // DropDownList allows only listed names, so each item index is also a row index of
            // tblLexicons, which cboLexicon_SelectionChangeCommitted relies on.
            cboLexicon.DropDownStyle = ComboBoxStyle.DropDownList;
            cboLexicon.Width = 160;
            // A lexicon made since is listed the next time the list is opened.
            cboLexicon.DropDown += delegate { ShowLexicons(); };
            // SelectionChangeCommitted is raised only for a choice made by the user, so
            // ShowLexicons setting SelectedIndex does not reload the lexicon.
            cboLexicon.ComboBox.SelectionChangeCommitted += new EventHandler(cboLexicon_SelectionChangeCommitted);
            ribbonMain.Items.Add(cboLexicon);

            lblTrigger = new Label();
            lblTrigger.Name = "lblTrigger";
            lblTrigger.Visible = false;
            lblTrigger.TextChanged += new EventHandler(lblTrigger_TextChanged);

            lvChecklist = new ListView();
            lvChecklist.CheckBoxes = true;
            lvChecklist.View = View.Details;
            lvChecklist.Dock = DockStyle.Fill;
            lvChecklist.Columns.Add("Checklist", 200);
            // The zero width hides the ItemID subitem; it is kept only as data beside each task.
            lvChecklist.Columns.Add("ID", 0);
            txtTask = new TextBox();
            txtTask.Dock = DockStyle.Bottom;
            Button btnAddTask = new Button();
            btnAddTask.Text = "Add task";
            btnAddTask.Dock = DockStyle.Bottom;
            btnAddTask.Click += new EventHandler(btnAddTask_Click);
            // Docking works from the last control added, so the button sits at the very bottom,
            // the text box above it, and the list fills the rest.
            Panel pnlChecklist = new Panel();
            pnlChecklist.Dock = DockStyle.Right;
            pnlChecklist.Width = 210;
            pnlChecklist.Controls.Add(lvChecklist);
            pnlChecklist.Controls.Add(txtTask);
            pnlChecklist.Controls.Add(btnAddTask);

            Controls.Add(pnlChecklist);
            Controls.Add(ribbonMain);
            Controls.Add(lblTrigger);
        }

        private void AddCommand(string text, EventHandler click)
        {
            RibbonButton button = new RibbonButton();
            button.Text = text;
            button.Click += click;
            ribbonMain.Items.Add(button);
        }

        /// <summary>
        /// No existing instance is looked for, so opening the same command twice gives two windows.
        /// </summary>
        private void OpenChild(Form child)
        {
            child.MdiParent = this;
            child.Show();
        }

        /// <summary>
        /// Shows a menu window under its ribbon button, owned but outside the MDI area, so that
        /// the search window it sends to stays the active child.
        /// </summary>
        private void ShowMenu(Form menu, object sender)
        {
            // The ribbon item's Bounds are relative to the ribbon, so the bottom-left corner is
            // converted to screen coordinates; a button with Left 120 and Bottom 40 puts the menu
            // 120 pixels right of and 40 below the ribbon's screen origin.
            Rectangle bounds = ((ToolStripItem)sender).Bounds;
            menu.Location = ribbonMain.PointToScreen(new Point(bounds.Left, bounds.Bottom));
            // Passing this makes the main window the owner, keeping the menu above it although it
            // is not an MDI child.
            menu.Show(this);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Find looks up the primary key and gives null when the saved user has no row, so the
            // modal login is shown before anything for that user is loaded.
            if (LexWords.hootData.tblUsers.Rows.Find(Settings.Default.User) == null)
                new frmLogin().ShowDialog(this);
            LoadUser();
            ShowLexicons();
        }

        /// <summary>
        /// Lists the lexicons by name, the current one chosen.
        /// </summary>
        private void ShowLexicons()
        {
            new HootDataSetTableAdapters.tblLexiconsTableAdapter().Fill(LexWords.hootData.tblLexicons);
            cboLexicon.Items.Clear();
            foreach (DataRow row in LexWords.hootData.tblLexicons)
                cboLexicon.Items.Add(row["LexiconName"]);
            // The items were added in row order, so the row index of the current lexicon is also
            // its item index.
            cboLexicon.SelectedIndex = LexWords.hootData.tblLexicons.Rows.IndexOf(LexWords.hootData.tblLexicons.Rows.Find(Settings.Default.Lexicon));
        }

        /// <summary>
        /// The lexicon chosen becomes the current one, kept for the next start, and its words are loaded.
        /// </summary>
        private void cboLexicon_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // The item index picks the row: choosing the third name stores the LexiconID of
            // tblLexicons[2].
            Settings.Default.Lexicon = (int)LexWords.hootData.tblLexicons[cboLexicon.SelectedIndex]["LexiconID"];
            Settings.Default.Save();
            // Setting the text runs lblTrigger_TextChanged at once, which reloads the words of the
            // lexicon just saved.
            lblTrigger.Text = "ChangeLexicon";
        }

        /// <summary>
        /// Lists the current user's recent items in the orb, newest first, and the user's checklist.
        /// </summary>
        private void LoadUser()
        {
            // Cleared first, because LoadUser also runs after a user change, and the new user's
            // items would otherwise follow the old ones.
            ribbonMain.OrbDropDown.RecentItems.Clear();
            List<RecentItem> recent = RecentItems.LoadRecentItems();
            recent.Reverse();
            foreach (RecentItem item in recent)
                RecentItems.OrbAddRecentItem(item);

            lvChecklist.Items.Clear();
            foreach (UserCheckItem check in Checklist.LoadChecklists())
                AddCheckRow(check);
        }

        private void AddCheckRow(UserCheckItem check)
        {
            ListViewItem row = new ListViewItem(check.Task);
            row.SubItems.Add(check.ItemID.ToString());
            row.Checked = check.Completion;
            lvChecklist.Items.Add(row);
        }

        private void btnAddTask_Click(object sender, EventArgs e)
        {
            // Trimming makes a task of only spaces empty, which the length check then ignores.
            UserCheckItem check = new UserCheckItem(txtTask.Text.Trim());
            // Passed by ref, so the new row is built from whatever item AddCheckItem leaves in
            // check; when it returns false, the text stays in the box for another try.
            if (check.Task.Length > 0 && Checklist.AddCheckItem(ref check))
            {
                AddCheckRow(check);
                txtTask.Clear();
            }
        }

        /// <summary>
        /// Reopens a recent item: a saved search opens in a new search window and runs.
        /// </summary>
        public void OrbRecent_Click(object sender, EventArgs e)
        {
            RibbonOrbRecentItem item = (RibbonOrbRecentItem)sender;
            // Recent items with any other Tag are ignored.
            if ((string)item.Tag == "SavedSearch")
            {
                frmCombo combo = new frmCombo();
                // The window is shown, and so loaded, before its search text and the SavedSearch
                // command are written to it.
                OpenChild(combo);
                MDIUtils.SetParms(item.Text, combo);
                MDIUtils.SetTrigger("SavedSearch", combo);
            }
        }

        private void lblTrigger_TextChanged(object sender, EventArgs e)
        {
            switch (lblTrigger.Text)
            {
                case "ChangeLexicon":
                    Program.LoadLexicon();
                    // Only the text-file window is told, and it is looked up by its Name among the
                    // open forms.
                    MDIUtils.SetTrigger("LoadLexicon", Application.OpenForms["frmTextfiles"]);
                    break;
                case "ChangeUser":
                    // The user chosen is kept for the next start.
                    Settings.Default.Save();
                    Checklist.SaveChecklists(lvChecklist);
                    LoadUser();
                    break;
                case "UpdateDisplay":
                    // Menu windows from ShowMenu are owned rather than MDI children, so they do
                    // not get this command.
                    foreach (Form child in MdiChildren)
                        MDIUtils.SetTrigger("UpdateDisplay", child);
                    break;
            }
            // Lets the same trigger fire again.
            lblTrigger.Text = "Trigger";
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            // The save comes before the base raises FormClosing, so it also happens when a handler
            // then cancels the close.
            Checklist.SaveChecklists(lvChecklist);
            base.OnFormClosing(e);
        }
    }
}
