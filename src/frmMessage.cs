using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace Hoot
{
    /// <summary>
    /// A small borderless window in the middle of the screen with one line of text; SplashForm
    /// runs it on its own thread.
    /// </summary>
    public class frmMessage : Form
    {
        private string message;

        public frmMessage() : this("Loading...")
        {
        }

        protected frmMessage(string text)
        {
            message = text;
            FormBorderStyle = FormBorderStyle.None;
            StartPosition = FormStartPosition.CenterScreen;
            ShowInTaskbar = false;
            TopMost = true;
            Size = new Size(320, 120);
            BackColor = Color.PeachPuff;
            Font = new Font(FontFamily.GenericSansSerif, 18);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            TextRenderer.DrawText(e.Graphics, message, Font, ClientRectangle, ForeColor,
                TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
        }
    }

    /// <summary>
    /// The splash screen shown while the program starts.
    /// </summary>
    public class frmSplash : frmMessage
    {
        /// <summary>
        /// Set once the splash has been drawn. The start waits for it: under Mono, two threads
        /// measuring or drawing text at once can crash.
        /// </summary>
        internal static readonly ManualResetEvent shown = new ManualResetEvent(false);

        public frmSplash() : base(Application.ProductName)
        {
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            shown.Set();
        }
    }
}
