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
    public class frmLexicons : Form { public string progressText { set { } } public TextBox txtProgress = new TextBox(); }
    public class frmLogin : Form { }
    static class Program { [STAThread] static void Main() { } }
}
namespace System.Windows.Forms
{
    public class Ribbon { public RibbonOrb OrbDropDown = new RibbonOrb(); }
    public class RibbonOrb { public List<RibbonOrbRecentItem> RecentItems = new List<RibbonOrbRecentItem>(); }
    public class RibbonOrbRecentItem { public object Tag; public string Text, Value; public event EventHandler Click; }
}
namespace Microsoft.Office.Interop.Access
{
    public enum AcQuitOption { acQuitSaveAll }
    public class Application { public bool CompactRepair(string s, string d, bool l) { return false; } public void Quit(AcQuitOption o) { } }
}
