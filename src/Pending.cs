// TEMPORARY: bare declarations of the classes that other parts of the work bring in, so that the
// non-form classes (DBManager, Lexicons, RecentItems, Utilities ...) build meanwhile.
// Whoever brings in the real class deletes its entry here (a "namespace already contains a
// definition" error points at this file). The file goes once it is empty.
using System.Windows.Forms;

namespace Hoot
{
    public class frmSlideShow : Form { }
    public class frmTinyShow : Form { }
}
