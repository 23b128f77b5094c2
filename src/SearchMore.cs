/*
 * A launcher menu whose buttons each open a fresh frmCombo as an MDI child of the open form named
 * "frmHootGold", pass that child a search name through MDIUtils.SetTrigger, and then close the
 * menu. On load, the menu's colors come from the user settings. The new child is placed 25 pixels
 * right of and below the active MDI child, so it does not fully cover it. Pressing Escape closes
 * the menu without opening anything.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Hoot
{
    public partial class SearchMore : Form
    {
        public SearchMore()
        {
            InitializeComponent();
        }

        private void SearchMore_Load(object sender, EventArgs e)
        {
            this.BackColor = Properties.Settings.Default.usrBgColor;
            // Only direct children of the form are visited; controls nested inside a panel or
            // group box keep their own colors.
            foreach (Control ctl in this.Controls)
            {
                if (ctl is Button)
                {
                    ctl.BackColor = Properties.Settings.Default.usrBtnColor;
                    ctl.ForeColor = Properties.Settings.Default.usrBtnFore;
                }
                else if ((ctl is Label) | (ctl is GroupBox) | (ctl is CheckBox) | (ctl is Panel))
                    ctl.ForeColor = Properties.Settings.Default.usrTextColor;
            }
        }

        /// <summary>
        /// Linear scan of the given form's top-level controls, using an exact, case-sensitive name
        /// match; it returns the first match, or null when none matches.
        /// </summary>
        private Control getControl(string name, Form frm)
        {
            foreach (Control c in frm.Controls)
            {
                if (c.Name.Equals(name))
                {
                    return c;
                }
            }
            return null;
        }

        //Opens a Form as an MDI child, offset from the active child.
        private void OpenSibling(Form child) 
        {
            Form parent = Application.OpenForms["frmHootGold"];
            child.MdiParent = parent;

            // Holds the active child once found; if no child is active, the new form keeps its own
            // location.
            Form topChild = new Form();
            if (parent.MdiChildren.Count() > 0)
                foreach (Form f in parent.MdiChildren)
                {
                    if (f == parent.ActiveMdiChild)
                    {
                        topChild = f;
                        // Example: with the active child at (100, 50), the new form is placed at
                        // (125, 75). The location is set before Show so the form appears there on
                        // first display.
                        child.Location = new Point(topChild.Location.X + 25, topChild.Location.Y + 25);
                        break;
                    }
                }
            child.Show();
            // The control box and the maximize and minimize buttons are turned on after the form
            // is shown, whatever frmCombo's designer set.
            child.ControlBox = true;
            child.MaximizeBox = true;
            child.MinimizeBox = true;
        }
        /// <summary>
        /// The trigger is set only after the child has its MDI parent and is visible, so the search
        /// name reaches a form already in place.
        /// </summary>
        private void OpenSibling(Form child, string to)
        {
            OpenSibling(child);
            MDIUtils.SetTrigger(to, child);
        }

        //--------------------------------------------------------
        #region Button Click
        private void btnLetterCount_Click(object sender, EventArgs e)
        {
            // Every handler in this region follows the same pattern: a new frmCombo opened with a
            // search name, then this menu closes so only the opened form stays up.
            OpenSibling(new frmCombo(), "ByLetterCount");
            Close();
        }

        private void btnContainsLetter_Click(object sender, EventArgs e)
        {
            OpenSibling(new frmCombo(), "ContainsLetters");
            Close();
        }

        private void btnContainsAll_Click(object sender, EventArgs e)
        {
            OpenSibling(new frmCombo(), "ContainsAll");
            Close();
        }

        private void btnBegins_Click(object sender, EventArgs e)
        {
            OpenSibling(new frmCombo(), "Begins");
            Close();
        }

        private void btnEnds_Click(object sender, EventArgs e)
        {
            OpenSibling(new frmCombo(), "Ends");
            Close();
        }

        private void btnAnagrams_Click(object sender, EventArgs e)
        {
            OpenSibling(new frmCombo(), "Anagrams");
            Close();
        }

        private void btnSubanagrams_Click(object sender, EventArgs e)
        {
            OpenSibling(new frmCombo(), "SubAnagrams");
            Close();
        }

        private void btnSuperanagrams_Click(object sender, EventArgs e)
        {
            OpenSibling(new frmCombo(), "SuperAnagrams");
            Close();
        }

        private void btnConjugate_Click(object sender, EventArgs e)
        {
            OpenSibling(new frmCombo(), "Conjugate");
            Close();
        }

        private void btnHooks_Click(object sender, EventArgs e)
        {
            OpenSibling(new frmCombo(), "Hooks");
            Close();
        }

        private void btnAnagramHooks_Click(object sender, EventArgs e)
        {
            OpenSibling(new frmCombo(), "AnagramHooks");
            Close();
        }

        private void btnExtensions_Click(object sender, EventArgs e)
        {
            OpenSibling(new frmCombo(), "Extensions");
            Close();
        }

        private void btnSubwords_Click(object sender, EventArgs e)
        {
            OpenSibling(new frmCombo(), "Subwords");
            Close();
        }

        private void btnBlankAnagrams_Click(object sender, EventArgs e)
        {
            OpenSibling(new frmCombo(), "BlankAnagrams");
            Close();
        }

        private void btnTranspositions_Click(object sender, EventArgs e)
        {
            OpenSibling(new frmCombo(), "Transpositions");
            Close();
        }

        private void btnMisspells_Click(object sender, EventArgs e)
        {
            OpenSibling(new frmCombo(), "Misspells");
            Close();
        }

        private void btnPattern_Click(object sender, EventArgs e)
        {
            OpenSibling(new frmCombo(), "Pattern");
            Close();
        }

        private void btnCompounds_Click(object sender, EventArgs e)
        {
            OpenSibling(new frmCombo(), "Compounds");
            Close();
        }
        #endregion
        //--------------------------------------------------------
        private void SearchMore_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Escape closes the menu; any other key is ignored.
            if (e.KeyChar == (char)Keys.Escape)
            {
                Close();
            }
        }

    }
}
