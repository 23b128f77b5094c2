/*
 * Lists every user name from the shared dataset once the window is constructed. Clicking Login,
 * pressing Enter or double-clicking a name looks that name up to its user id, saves the id in
 * Settings, sends "ChangeUser" to the main window and closes the dialog with OK.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Hoot.Properties;
using Hoot.HootDataSetTableAdapters;

namespace Hoot
{
    /// <summary>
    /// Lists the users and saves the chosen one in Settings.User.
    /// </summary>
    public class frmLogin : Form
    {
        internal ListBox lstUsers = new ListBox();
        internal Button btnLogin = new Button();
        tblUsersTableAdapter tblUsersTableAdapter = new tblUsersTableAdapter();

        public frmLogin()
        {
            Name = "frmLogin";
            Text = "Login";
            ClientSize = new Size(220, 260);
            StartPosition = FormStartPosition.CenterScreen;
            BackColor = Settings.Default.usrBgColor;
            lstUsers.Dock = DockStyle.Fill;
            lstUsers.DoubleClick += btnLogin_Click;
            btnLogin.Text = "Login";
            btnLogin.Dock = DockStyle.Bottom;
            btnLogin.BackColor = Settings.Default.usrBtnColor;
            btnLogin.ForeColor = Settings.Default.usrBtnFore;
            btnLogin.Click += btnLogin_Click;
            Controls.Add(lstUsers);
            Controls.Add(btnLogin);
            AcceptButton = btnLogin;

            // The shared LexWords.hootData table is filled here, so its rows are also seen by
            // other code.
            tblUsersTableAdapter.Fill(LexWords.hootData.tblUsers);
            foreach (DataRow row in LexWords.hootData.tblUsers)
                lstUsers.Items.Add(row["UserName"]);
        }

        private void btnLogin_Click(object sender, EventArgs e)
        {
            // With no name selected the dialog stays open and nothing is saved.
            if (lstUsers.SelectedItem == null) return;
            Settings.Default.User = (int)tblUsersTableAdapter.CurrentUserID(lstUsers.SelectedItem.ToString());
            // The setting is persisted before the main window is told of the change.
            Settings.Default.Save();
            MDIUtils.SetTrigger("ChangeUser", Application.OpenForms["frmHootGold"]);
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
