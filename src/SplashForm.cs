using System;
using System.Threading;
using System.Windows.Forms;
namespace Hoot
{
    /// <summary>
    /// Controls the closing of another form using a separate
    /// thread.
    /// </summary>
    public class SplashForm
    {
        // Delegate declaration
        private delegate void CloseDelegate();

        // The form used as the splash screen
        private static frmSplash frmsplash = null;

        //The form used to display messages
        private static frmMessage message = null;

        // Set once the message thread has shown its form.
        private static readonly ManualResetEvent messageShown = new ManualResetEvent(false);

        /// <summary>
        /// Show the splash screen in a new thread.
        /// </summary>
        public static void ShowSplashScreen()
        {
            // Make sure it is only launched once.
            if (frmsplash != null)
                return;
            // The splash runs its own message loop on a background STA thread, so it keeps
            // painting while the main thread loads and it cannot keep the process alive.
            Thread thread = new Thread(new ThreadStart(SplashForm.ShowForm));
            thread.IsBackground = true;
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
        }

        /// <summary>
        /// Shows the splash screen in a new thread.
        /// </summary>        
        private static void ShowForm(){
            // frmsplash is assigned on the new thread, so a second ShowSplashScreen called right
            // after the first can still see null.
            frmsplash = new frmSplash();
            Application.Run(frmsplash);
        }

        /// <summary>
        /// Close the splash screen.
        /// </summary>
        public static void CloseForm(){
            // It must follow ShowSplashScreen: it waits until the splash thread has drawn the
            // form, so a call soon after still closes it. Invoke runs the close on the splash
            // thread that owns the form.
            frmSplash.shown.WaitOne();
            if (frmsplash.Visible)
                frmsplash.Invoke(new CloseDelegate(SplashForm.CloseFormInternal));
        }

        /// <summary>
        /// Close this form.
        /// </summary>
        private static void CloseFormInternal(){
            frmsplash.Close();
        }

        #region Loading... form methods
        /// <summary>
        /// Show the message screen in a new thread.
        /// </summary>
        public static void ShowMessageScreen(frmMessage custom)
        {
            // Make sure it is only launched once, and only with a form.
            if (message != null || custom == null)
                return;
            message = custom;
            Thread thread = new Thread(new ThreadStart(SplashForm.ShowMessage));
            thread.IsBackground = true;
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
        }

        /// <summary>
        /// Shows the message screen in a new thread.
        /// </summary>        
        private static void ShowMessage()
        {
            message.Shown += delegate { messageShown.Set(); };
            Application.Run(message);
        }

        /// <summary>
        /// Close the message screen.
        /// </summary>
        public static void CloseMessage()
        {
            // It must follow ShowMessageScreen: it waits until the message thread has shown the
            // form, so a call soon after still closes it.
            messageShown.WaitOne();
            if (message.Visible)
                message.Invoke(new CloseDelegate(SplashForm.CloseMessageInternal));
        }

        /// <summary>
        /// Close this form.
        /// </summary>
        private static void CloseMessageInternal()
        {
            message.Close();
        }
        #endregion
    } // SplashForm
}
