using System;
using System.Drawing;
using System.Windows.Forms;

namespace Hoot
{
    /// <summary>
    /// A window that logs one line per write to progressText, repainting at once, since its
    /// writers keep the UI thread busy (DBManager.updateDatabase). The lines show in a label,
    /// newest at the bottom: a scrolling text box waits on X events that the splash's thread
    /// can take, and hangs.
    /// </summary>
    public class frmProgress : Form
    {
        private Label lblProgress;

        public frmProgress(string caption, int width, int height)
        {
            Text = caption;
            Size = new Size(width, height);
            StartPosition = FormStartPosition.CenterScreen;
            lblProgress = new Label();
            lblProgress.TextAlign = ContentAlignment.BottomLeft;
            lblProgress.Dock = DockStyle.Fill;
            Controls.Add(lblProgress);
        }

        public string progressText
        {
            set
            {
                lblProgress.Text += value + Environment.NewLine;
                lblProgress.Refresh();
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
