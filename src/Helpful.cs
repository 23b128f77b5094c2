/*
 * Opens the compiled help file named by helpfile from the program's startup folder, either at its
 * table of contents or at a given topic. Both calls share one owner form, which is created on
 * first use and kept in mHelpParent.
 */
using System.Windows.Forms;

namespace Hoot
{
    public class Helpful
    {
        static public string helpfile = "HootHelp.chm";
        static public Form mHelpParent = null;

        public static void ShowHelp()
        {
            string path = Application.StartupPath; 
            if (mHelpParent == null)
                mHelpParent = new Form();
            Help.ShowHelp(mHelpParent, path + "\\" + helpfile, HelpNavigator.TableOfContents);
        }
        public static void ShowHelp(string helptopic)
        {
            string path = Application.StartupPath; 
            if (mHelpParent == null)
                mHelpParent = new Form();
            Help.ShowHelp(mHelpParent, path + "\\" + helpfile, helptopic);
        }
    }
}
