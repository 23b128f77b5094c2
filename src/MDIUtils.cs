using System.Windows.Forms;

namespace Hoot
{
  /// <summary>
  /// Sets label text on MDI child forms by control name.
  /// </summary>
  class MDIUtils
    {
      public static void OpenChild() {
      }
		/* End of OpenChild - end public static void*/
      
      
      public static void SetTrigger(string text, Form frm) {
        if (frm == null) return;
        // Only top-level controls are searched; a label placed inside a panel is not found.
        foreach (Control ctrl in frm.Controls) {
            if (ctrl.Name.Equals("lblTrigger"))
                ctrl.Text = text;
        }
    }
		/* End of SetTrigger - end public static void*/
      
      
      public static void SetParms(string text, Form frm) {
        if (frm == null) return;
        foreach (Control ctrl in frm.Controls) {
            if (ctrl.Name.Equals("lblParameters"))
                ctrl.Text = text;
        }
    }
		/* End of SetParms - end public static void*/
      
    } // MDIUtils
}
