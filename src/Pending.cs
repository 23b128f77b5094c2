// TEMPORARY: bare declarations of the classes that other parts of the work bring in, so that the
// non-form classes (DBManager, Lexicons, RecentItems, Utilities ...) build meanwhile.
// Whoever brings in the real class deletes its entry here (a "namespace already contains a
// definition" error points at this file). The file goes once it is empty.
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Hoot
{
    public class Boot : Form { public string progressText { set { } } }
    public class frmProgress : Form { public frmProgress(string c, int x, int y) { } public string progressText { set { } } }
    public class frmHootGold : Form { public Ribbon ribbonMain = new Ribbon(); public void OrbRecent_Click(object sender, EventArgs e) { } }
    public class frmSlideShow : Form { }
    public class frmTinyShow : Form { }
    static class Program { [STAThread] static void Main() { } }
}
namespace System.Windows.Forms
{
    public class Ribbon { public RibbonOrb OrbDropDown = new RibbonOrb(); }
    public class RibbonOrb { public List<RibbonOrbRecentItem> RecentItems = new List<RibbonOrbRecentItem>(); }
    public class RibbonOrbRecentItem { public object Tag; public string Text, Value; public event EventHandler Click; }
}
