using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Hoot
{
    /// <summary>
    /// The slide show in a small window that floats above the others, in a tile font half the size.
    /// </summary>
    public class frmTinyShow : frmSlideShow
    {
        public frmTinyShow(string title, List<HookSet> words) : base(title, words)
        {
            Name = "frmTinyShow";
            FormBorderStyle = FormBorderStyle.SizableToolWindow;
            TopMost = true;
            ClientSize = new Size(220, 100);
        }

        protected override void UpdateDisplay()
        {
            base.UpdateDisplay();
            Font tile = Properties.Settings.Default.usrTileFont;
            lblWord.Font = new Font(tile.FontFamily, tile.Size / 2, tile.Style);
        }
    }
}
