/*
 * Shows message boxes whose text and captions come from the Hoot.Resources.Strings resources.
 */
using System.Reflection;
using System.Resources;
using System.Windows.Forms;

namespace Hoot
{
    public class Messages
    {
        /// <summary>
        /// Only MyDocuments shows a dialog and returns the user's Yes, No or Cancel. Every other value
        /// returns Cancel without showing anything.
        /// </summary>
        public DialogResult boxMessage(int msgtype)
        { 
            Assembly assembly = typeof(Utilities).Assembly;
            // Strings are looked up under this base name in the assembly that contains Utilities,
            // so the resources must be compiled into that assembly.
            ResourceManager resourceInUse = new ResourceManager("Hoot.Resources.Strings", assembly);

                switch (msgtype)
                {
                    case Constants.MyDocuments:
                        string message = resourceInUse.GetString("DBMyDocumentsMessage");
                        string caption = resourceInUse.GetString("DBReadOnly");
                        DialogResult result;
                        result = MessageBox.Show(message,
                                          caption,
                                          MessageBoxButtons.YesNoCancel,
                                          MessageBoxIcon.Exclamation);
                        return result;
                    // Other falls through to the Cancel return, the same result as any value that
                    // has no case.
                    case Constants.Other:
                        break;
                }
                return DialogResult.Cancel;
        }  
    }
}
