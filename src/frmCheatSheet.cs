using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Hoot
{
    /// <summary>
    /// The two-letter and the three-letter words of the given data together on one sheet, a line
    /// for each first letter.
    /// </summary>
    public class frmCheatSheet : frmHootBase
    {
        private Label lblSheet = new Label();

        public frmCheatSheet(HootDataSet data)
        {
            Name = "frmCheatSheet";
            ClientSize = new Size(600, 480);
            AutoScroll = true;
            // The sheet wraps at the window's width and grows downwards, scrolled by the form.
            lblSheet.AutoSize = true;
            lblSheet.MaximumSize = new Size(570, 0);
            lblSheet.Location = new Point(10, 10);
            lblSheet.Text = Sheet("TwoLetter", Letters.get_ByLetterCount(2, data)) + "\r\n"
                + Sheet("ThreeLetter", Letters.get_ByLetterCount(3, data));
            Controls.Add(lblSheet);
        }

        private string Sheet(string heading, List<HookSet> list)
        {
            IEnumerable<string> lines = list.GroupBy(h => h.Word[0]).Select(g => string.Join(" ", g.Select(h => h.Word)));
            return rm.GetString(heading) + "\r\n" + string.Join("\r\n", lines) + "\r\n";
        }

        protected override void PopulateResources()
        {
            base.PopulateResources();
            Text = rm.GetString("TwoLetter") + ", " + rm.GetString("ThreeLetter");
        }

        protected override void UpdateDisplay()
        {
            base.UpdateDisplay();
            lblSheet.Font = Properties.Settings.Default.usrHookFont;
        }
    }
}
