using System;
using System.Drawing;
using System.Windows.Forms;

namespace Hoot
{
    /// <summary>
    /// A window that logs one line per write to progressText, repainting at once, since its
    /// writers keep the UI thread busy (DBManager.updateDatabase).
    /// </summary>
    public class frmProgress : Form
    {
        private TextBox txtProgress;

        public frmProgress(string caption, int width, int height)
        {
            Text = caption;
            Size = new Size(width, height);
            StartPosition = FormStartPosition.CenterScreen;
            txtProgress = new TextBox();
            txtProgress.Multiline = true;
            txtProgress.ReadOnly = true;
            txtProgress.ScrollBars = ScrollBars.Vertical;
            txtProgress.Dock = DockStyle.Fill;
            Controls.Add(txtProgress);
        }

        public string progressText
        {
            set
            {
                txtProgress.AppendText(value + Environment.NewLine);
                txtProgress.Refresh();
            }
        }
    }

    /// <summary>
    /// The start-up log, found by Utilities.BootAction under the name "Boot" while Flags.booting is set.
    /// </summary>
    public class Boot : frmProgress
    {
        public Boot() : base(Application.ProductName, 400, 200)
        {
            Name = "Boot";
            // Below the splash, so as not to make it repaint.
            StartPosition = FormStartPosition.Manual;
            Rectangle screen = Screen.PrimaryScreen.WorkingArea;
            Location = new Point(screen.Width / 2 - 200, screen.Height / 2 + 70);
        }
    }
}
