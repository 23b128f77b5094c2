// Stands in for the Ribbon control library (namespace System.Windows.Forms) that the designers and
// RecentItems use; no package registry here serves it. Only the members the program calls, built on
// WinForms' own ToolStrip classes.
using System.Drawing;

namespace System.Windows.Forms
{
    public enum RibbonElementSizeMode { Compact, Medium, Large }

    /// <summary>
    /// A tool strip whose first item is the orb: a drop-down button listing the recent items.
    /// </summary>
    public class Ribbon : ToolStrip
    {
        public RibbonOrbDropDown OrbDropDown { get; } = new RibbonOrbDropDown();

        public ToolStripDropDownButton Orb { get; } = new ToolStripDropDownButton();

        public Ribbon()
        {
            Orb.DropDown = OrbDropDown;
            Orb.AutoToolTip = false;
            Items.Add(Orb);
        }
    }

    public class RibbonOrbDropDown : ToolStripDropDownMenu
    {
        public ToolStripItemCollection RecentItems
        {
            get { return Items; }
        }
    }

    /// <summary>
    /// A recent item in the orb's menu; Value holds its ID.
    /// </summary>
    public class RibbonOrbRecentItem : ToolStripMenuItem
    {
        public string Value { get; set; }
    }

    /// <summary>
    /// A button on the ribbon. SmallImage, MaxSizeMode and ToolTipTitle are kept but not drawn.
    /// </summary>
    public class RibbonButton : ToolStripButton
    {
        public RibbonButton()
        {
            AutoToolTip = false;
        }

        public Image SmallImage { get; set; }

        public RibbonElementSizeMode MaxSizeMode { get; set; }

        public string ToolTip
        {
            get { return ToolTipText; }
            set { ToolTipText = value; }
        }

        public string ToolTipTitle { get; set; }
    }
}
