using System;
using System.Resources;
using System.Windows.Forms;

namespace Hoot
{
    /// <summary>
    /// Base of the program's windows: the string resources, the hidden trigger label that other
    /// windows write commands into (MDIUtils.SetTrigger), and the language and colour refresh.
    /// </summary>
    public class frmHootBase : Form
    {
        protected ResourceManager rm = new ResourceManager("Hoot.Resources.Strings", typeof(Utilities).Assembly);
        protected Label lblTrigger;

        public frmHootBase()
        {
            lblTrigger = new Label();
            lblTrigger.Name = "lblTrigger";
            lblTrigger.Text = "Trigger";
            lblTrigger.Visible = false;
            // The overrides switch on the text after calling the base; once they are done the
            // label goes back to "Trigger", so the same command can be sent again.
            lblTrigger.TextChanged += delegate (object sender, EventArgs e)
            {
                lblFormTrigger_TextChanged(sender, e);
                lblTrigger.Text = "Trigger";
            };
            Controls.Add(lblTrigger);
        }

        /// <summary>
        /// Runs after the derived InitializeComponent and before the derived Load handlers.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            PopulateResources();
            UpdateDisplay();
            base.OnLoad(e);
        }

        /// <summary>
        /// Sets the texts of the controls from the string resources.
        /// </summary>
        protected virtual void PopulateResources()
        {
        }

        /// <summary>
        /// Colours the form and its direct children from the display settings.
        /// </summary>
        protected virtual void UpdateDisplay()
        {
            BackColor = Properties.Settings.Default.usrBgColor;
            foreach (Control c in Controls)
            {
                if (c is Button)
                {
                    c.BackColor = Properties.Settings.Default.usrBtnColor;
                    c.ForeColor = Properties.Settings.Default.usrBtnFore;
                }
                else if (c is ListBox)
                    c.Font = Properties.Settings.Default.usrFont;
                else if (c is Label || c is GroupBox || c is CheckBox || c is Panel)
                    c.ForeColor = Properties.Settings.Default.usrTextColor;
            }
        }

        /// <summary>
        /// Handles the commands common to all windows; the text is left as it is for the overrides.
        /// </summary>
        protected virtual void lblFormTrigger_TextChanged(object sender, EventArgs e)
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
        }
    }
}
