/*
 * Shows a small chooser for four slide show modes. Clicking a button hands a mode string to
 * MDIUtils.SetTrigger for the active child window of the open "frmHootGold" form, then closes this
 * window. On load, the button captions are replaced with strings from the embedded Strings
 * resource, and the user's saved colors are applied.
 */
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.Resources;
using System.Reflection;

namespace Hoot
{
    public partial class frmMoreSlides : Form
    {
        /// <summary>
        /// Assigned in the Load handler, so PopulateResources can only run after that assignment.
        /// </summary>
        ResourceManager rm;

        public frmMoreSlides()
        {
            InitializeComponent();
        }

        private void frmMoreSlides_Load(object sender, EventArgs e)
        {

            Assembly a = this.GetType().Assembly;
            
            // Captions set in the designer are overwritten with values from the Strings resource
            // embedded in this form's assembly.
            rm = new ResourceManager("Hoot.Resources.Strings", a);
            PopulateResources();

            BackColor = Properties.Settings.Default.usrBgColor;

            // Only this form's direct children are visited, so controls nested inside a panel or
            // group box keep their own colors.
            foreach (Control ctrl in this.Controls)
            {
                if (ctrl is Button)
                {
                    ctrl.BackColor = Properties.Settings.Default.usrBtnColor;
                    ctrl.ForeColor = Properties.Settings.Default.usrBtnFore;
                }
                else if ((ctrl is Label) | (ctrl is GroupBox) | (ctrl is CheckBox) | (ctrl is Panel))
                    ctrl.ForeColor = Properties.Settings.Default.usrTextColor;
            }
        }

        /// <summary>
        /// Checks only frm's direct children for an exact, case-sensitive name match and returns
        /// null when none matches.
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

        private void btnSlides_Click(object sender, EventArgs e)
        {
            Form frm = Application.OpenForms["frmHootGold"];
            // The trigger goes to whichever child of the main window is active at the moment of
            // the click.
            Form activeChild = frm.ActiveMdiChild;
            //set trigger to slides
            MDIUtils.SetTrigger("Slides", activeChild);
            //now close
   
            Close();
        }

        private void btnFloating_Click(object sender, EventArgs e)
        {
            Form frm = Application.OpenForms["frmHootGold"];
            Form activeChild = frm.ActiveMdiChild;
            //set trigger to floating
            MDIUtils.SetTrigger("Float", activeChild);

            Close();
        }

        private void btnTiny_Click(object sender, EventArgs e)
        {
            Form frm = Application.OpenForms["frmHootGold"];
            Form activeChild = frm.ActiveMdiChild;
           // set trigger to tiny
            MDIUtils.SetTrigger("Tiny", activeChild);

            Close();

        }

        private void btnQuiz_Click(object sender, EventArgs e)
        {
            Form frm = Application.OpenForms["frmHootGold"];
            Form activeChild = frm.ActiveMdiChild;
            // set trigger to quizslides mode
            MDIUtils.SetTrigger("QuizSlides", activeChild);

            Close();
        }

        private void PopulateResources()
        {
            btnSlides.Text = rm.GetString("Slides");
            btnFloating.Text = rm.GetString("FloatSlides");
            btnTiny.Text = rm.GetString("Tiny");
            btnQuiz.Text = rm.GetString("SlideQuiz");
        }

        private void frmMoreSlides_KeyPress(object sender, KeyPressEventArgs e)
        {
            // This handler sees Escape even while a button has focus, because the designer sets
            // KeyPreview.
            if (e.KeyChar == (char)Keys.Escape)
                Close();
        }
    }
}
