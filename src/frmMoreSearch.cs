/*
 * Shows a small popup with one button for each specific word-search kind. On load it builds a
 * ResourceManager over the Strings resources, uses it to replace the button captions, and applies
 * the user's saved colors. A button click creates a new frmCombo, makes it an MDI child of the
 * open frmHootGold window, and passes MDIUtils.SetTrigger a search key that matches the caption's
 * resource key. The popup then closes itself; pressing Escape also closes it.
 */
using System;
using System.Drawing;
using System.Data;
using System.Linq;
using System.Text;
using System.Reflection;
using System.Resources;
using System.Windows.Forms;

namespace Hoot
{
    public partial class frmMoreSearch : System.Windows.Forms.Form
    {
        /// <summary>
        /// Set only in the Load handler and null before it, so PopulateResources must not run until
        /// after the assignment below.
        /// </summary>
        private ResourceManager rm;

        public frmMoreSearch()
        {
            InitializeComponent();
        }

        private void frmMoreSearch_Load(object sender, EventArgs e)
        {
            Assembly thisExe = this.GetType().Assembly;
            // The base name is looked up in this form's own assembly; GetString returns null for a
            // key that is not found.
            rm = new ResourceManager("Hoot.Resources.Strings", thisExe);
            PopulateResources();

            //setup colors for cardtable
            this.BackColor = Properties.Settings.Default.usrBgColor;
            // Walks only the form's direct children, not controls nested inside containers.
            // Buttons get both button colors, the listed text-bearing types get only the text
            // color, and any other control keeps its designer colors.
            foreach (System.Windows.Forms.Control c in this.Controls)
            {
                if (c is System.Windows.Forms.Button)
                {
                    c.BackColor = Properties.Settings.Default.usrBtnColor;
                    c.ForeColor = Properties.Settings.Default.usrBtnFore;
                } else if (c is System.Windows.Forms.Label || c is System.Windows.Forms.GroupBox||
                           c is System.Windows.Forms.CheckBox || c is System.Windows.Forms.Panel)
                    c.ForeColor = Properties.Settings.Default.usrTextColor;
            }
        }

        /// <summary>
        /// Linear, case-sensitive name match over the form's top-level controls; returns the first
        /// match, or null when no child has that name.
        /// </summary>
        private Control getControl(string name, Form frm)
        {
            foreach (Control c in frm.Controls)
            {
                if (c.Name.Equals(name))
                    return c;
            }
            return null;
        }

        /// <summary>
        /// Requires a form named frmHootGold to be open, since win is dereferenced without a check.
        /// The child is placed 25 pixels right and down from the active MDI child, so an active
        /// child at (100, 40) puts it at (125, 65). With no active child its Location is left
        /// unchanged.
        /// </summary>
        private void OpenSibling(System.Windows.Forms.Form child)
        {
            Form win = Application.OpenForms["frmHootGold"];
            child.MdiParent = win;
            Form topChild = new Form();

            if (win.MdiChildren.Count() > 0)
            {
                foreach (System.Windows.Forms.Form frm in win.MdiChildren)                   // Find top form
                    if (frm == win.ActiveMdiChild)
                    {
                        topChild = frm;
                        child.Location = new Point(topChild.Location.X + 25, topChild.Location.Y + 25);
                        break;
                    }
            }

            // Open other window
            child.Show();
            // These are set after Show, on the already visible window.
            child.ControlBox = true;                           // Enable control box and max/min buttons
            child.MaximizeBox = true;
            child.MinimizeBox = true;
        }

        /// <summary>
        /// The trigger is set after the child is shown and parented, with a key that matches the
        /// resource key used for the matching button's caption.
        /// </summary>
        private void OpenSibling(System.Windows.Forms.Form child, string to)
        {
            OpenSibling(child);
            MDIUtils.SetTrigger(to, child);
        }
        /// <summary>
        /// Every click handler follows this pattern: it opens a fresh frmCombo with its own key,
        /// then closes this popup so only the search window stays open.
        /// </summary>
        private void btnLetterCount_Click(object sender, EventArgs e)
        {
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
        /// <summary>
        /// Overrides the designer captions. Each resource key is the same string that the matching
        /// click handler passes as its trigger, for example "ByLetterCount" for the Word Size
        /// button.
        /// </summary>
        private void PopulateResources()
        {
            btnAnagramHooks.Text = rm.GetString("AnagramHooks");
            btnAnagrams.Text = rm.GetString("Anagrams");
            btnBegins.Text = rm.GetString("Begins");
            btnBlankAnagrams.Text = rm.GetString("BlankAnagrams");
            btnCompounds.Text = rm.GetString("Compounds");
            btnConjugate.Text = rm.GetString("Conjugate");
            btnContainsAll.Text = rm.GetString("ContainsAll");
            btnContainsLetter.Text = rm.GetString("ContainsLetters");
            btnEnds.Text = rm.GetString("Ends");
            btnExtensions.Text = rm.GetString("Extensions");
            btnHooks.Text = rm.GetString("Hooks");
            btnLetterCount.Text = rm.GetString("ByLetterCount");
            btnMisspells.Text = rm.GetString("Misspells");
            btnPattern.Text = rm.GetString("Pattern");
            btnSubanagrams.Text = rm.GetString("SubAnagrams");
            btnSubwords.Text = rm.GetString("Subwords");
            btnSuperanagrams.Text = rm.GetString("SuperAnagrams");
            btnTranspositions.Text = rm.GetString("Transpositions");
        }
        /// <summary>
        /// KeyPreview is enabled in the designer, so this handler sees Escape even when a button
        /// has focus.
        /// </summary>
        private void frmMoreSearch_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Escape)
                Close();
        }

    }
}
