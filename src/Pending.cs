// TEMPORARY: bare declarations of the classes that other parts of the work bring in, so that the
// non-form classes (DBManager, Lexicons, RecentItems, Utilities ...) build meanwhile.
// Whoever brings in the real class deletes its entry here (a "namespace already contains a
// definition" error points at this file). The file goes once it is empty.
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Hoot
{
    public class frmLexicons : Form { public string progressText { set { } } public TextBox txtProgress = new TextBox(); }
    public class frmLogin : Form { }
}
namespace Microsoft.Office.Interop.Access
{
    public enum AcQuitOption { acQuitSaveAll }
    public class Application { public bool CompactRepair(string s, string d, bool l) { return false; } public void Quit(AcQuitOption o) { } }
}
