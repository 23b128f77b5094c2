/*
 * Lists users and lets the operator add users, delete them together with their known words and
 * checklists, and log in as one of them. Load creates the resource manager before
 * PopulateResources uses it, then fills the shared LexWords.hootData.tblUsers table and copies
 * each UserName into the list box. Users are picked by name and turned into IDs through
 * CurrentUserID. Login stores the ID in Settings.Default.User and signals the parent form; closing
 * while no user is set (0) first opens a modal login dialog.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Hoot.Properties;
using System.Reflection;
using System.Resources;
using Hoot.HootDataSetTableAdapters;

namespace Hoot
{
    public partial class frmUserEditor : Form
    {
        ResourceManager rm;
        tblUsersTableAdapter tblUsersTableAdapter;

        public frmUserEditor()
        {
            InitializeComponent();

        }

        private void frmUserEditor_Load(object sender, EventArgs e)
        {
            Assembly thisAssembly = GetType().Assembly;
            rm = new ResourceManager("Hoot.Resources.Strings", thisAssembly);

            PopulateResources();
            UpdateDisplay();
            
            tblUsersTableAdapter = new tblUsersTableAdapter();
            // Fills the shared data set's user table rather than a local one; the list box
            // receives names only, not IDs.
            tblUsersTableAdapter.Fill(LexWords.hootData.tblUsers);

            foreach (DataRow row in LexWords.hootData.tblUsers)
                lstUsers.Items.Add(row["UserName"]);
        }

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
            }
            lblTrigger.Text = "Trigger";
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (lstUsers.SelectedIndices.Count == 0) return;
            DialogResult choice = MessageBox.Show("Delete users and all associated known words and checklists?", "Delete Users",
                MessageBoxButtons.YesNoCancel);

            if (choice == DialogResult.Yes)
            {
                for (int i = lstUsers.SelectedIndices.Count - 1; i >= 0; i--)
                {
                    int index = lstUsers.SelectedIndices[i];
                    // The ID is looked up from the listed name, since the list box holds only
                    // names.
                    int iID = (int)tblUsersTableAdapter.CurrentUserID(lstUsers.Items[index].ToString());
                    // Rows that refer to the user are removed before the user row itself: known
                    // words first, then checklists, then the tblUsers row.
                    string query = string.Format("DELETE * FROM tblUserKnownWords WHERE UserID = {0};", iID);
                    DBManager.tableCommand(query);
                    query = string.Format("DELETE * FROM tblChecklists WHERE UserID = {0};", iID);
                    DBManager.tableCommand(query);
                    query = string.Format("DELETE * FROM tblUsers WHERE UserID = {0};", iID);
                    DBManager.tableCommand(query);
                    // Deleting the logged-in user logs them out, so closing the editor asks for a login.
                    if (iID == Settings.Default.User)
                        Settings.Default.User = 0;
                }
            }
            // The list is rebuilt from the database whatever the answer was, so after this handler
            // it matches the stored users.
            lstUsers.Items.Clear();
            tblUsersTableAdapter.Fill(LexWords.hootData.tblUsers);

            foreach (DataRow row in LexWords.hootData.tblUsers)
                lstUsers.Items.Add(row["UserName"]);            
        }

        private void btnAddUser_Click(object sender, EventArgs e)
        {
            // An empty name is ignored; any other text is inserted exactly as typed.
            if (txtUser.Text == "") return;
            tblUsersTableAdapter.Insert(txtUser.Text);
            lstUsers.ClearSelected();
            // The new name is appended directly instead of refilling, then selected;
            // FindStringExact ignores case and returns the first match, so with a duplicate name
            // the earlier entry gets selected.
            lstUsers.Items.Add(txtUser.Text);
            lstUsers.Refresh();
            lstUsers.SetSelected(lstUsers.FindStringExact(txtUser.Text), true);
            txtUser.Text = "";
        }

        private void btnLogin_Click(object sender, EventArgs e)
        {
            // Login needs exactly one selected user; zero or several selections do nothing.
            if (lstUsers.SelectedIndices.Count != 1) return;
            Settings.Default.User = (int)tblUsersTableAdapter.CurrentUserID(lstUsers.SelectedItem.ToString());
            // Signals the parent form with "ChangeUser" before closing; since User is now
            // non-zero, FormClosing opens no login dialog.
            MDIUtils.SetTrigger("ChangeUser", this.ParentForm);
            Close();
        }

        private void OpenSibling(Form child) //open new form at the ParentForm attributes
        {
            // Makes the child an MDI sibling of this form and, when the parent has an active
            // child, places it 25 pixels right of and below that child; otherwise the child keeps
            // its default position.
            child.MdiParent = this.ParentForm;
            Form nextForm = new Form();
            if (ParentForm.MdiChildren.Count() > 0)
            {
                foreach(Form frm in this.ParentForm.MdiChildren)
                    if (frm == this.ParentForm.ActiveMdiChild)
                    {
                        nextForm = frm;
                        child.Location = new Point(nextForm.Location.X + 25, nextForm.Location.Y + 25);
                        break;
                    } 
            } 
            child.Show();
            child.ControlBox = true;
            child.MaximizeBox = true;
            child.MinimizeBox = true;
        }

        private void PopulateResources()
        {
            Text = rm.GetString("UserEditor");
            lblEnterName.Text = rm.GetString("EnterName");
            btnDelete.Text = rm.GetString("DeleteUsers");
            btnLogin.Text = rm.GetString("Login");
            btnAddUser.Text = rm.GetString("AddUser");
        }

        private void UpdateDisplay()
        {
            BackColor = Settings.Default.usrBgColor;
            foreach (Control c in this.Controls)
            {
                if (c is Button)
                {
                    c.BackColor = Settings.Default.usrBtnColor;
                    c.ForeColor = Settings.Default.usrBtnFore;
                }
                else if (c is Label || c is GroupBox || c is CheckBox || c is Panel)
                    c.ForeColor = Settings.Default.usrTextColor;
            }
        }

        private void frmUserEditor_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (Settings.Default.User == 0)
            {
                // ShowDialog blocks, so the editor does not finish closing until the login dialog
                // is dismissed.
                frmLogin fl = new frmLogin();
                fl.ShowDialog();
            }
        }

        private void frmUserEditor_KeyPress(object sender, KeyPressEventArgs e)
        {
            // With KeyPreview set in the designer, Escape reaches this handler from any control
            // and closes the form.
            if (e.KeyChar == (char)27) Close();
        }

        private void frmUserEditor_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Helpful.ShowHelp("tools.html");
        }
    }

}
