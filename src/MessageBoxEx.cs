/*
 * Shows a modal message box built from a Form, with one button for each answer that
 * MessageBoxButtons allows, and closes it after the given time. A Windows Forms timer runs on the
 * dialog's message loop and sets the default answer before closing. The answer from a click or
 * from the timeout is returned by ShowDialog.
 */
using System.Windows.Forms;

namespace Hoot
{
    /// <summary>
    /// A message box that closes itself after the given milliseconds, answering with its default button.
    /// </summary>
    public static class MessageBoxEx
    {
        public static DialogResult Show(string text, int ms)
        {
            // Shows a single OK button with no caption.
            return Show(text, "", MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1, ms);
        }

        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton, int ms)
        {
            // Unlisted button sets, such as AbortRetryIgnore, fall back to a single OK.
            DialogResult[] answers;
            switch (buttons)
            {
                case MessageBoxButtons.OKCancel: answers = new[] { DialogResult.OK, DialogResult.Cancel }; break;
                case MessageBoxButtons.YesNo: answers = new[] { DialogResult.Yes, DialogResult.No }; break;
                case MessageBoxButtons.YesNoCancel: answers = new[] { DialogResult.Yes, DialogResult.No, DialogResult.Cancel }; break;
                default: answers = new[] { DialogResult.OK }; break;
            }
            // The default-button values go up in steps of 256 (0, 256, 512), so dividing gives the
            // button index. The index is then capped at the last button: Button2 with YesNo gives
            // index 1 (No), while Button2 with OK alone gives index 0.
            int chosen = System.Math.Min((int)defaultButton / 256, answers.Length - 1);
            using (Form box = new Form())
            using (Timer timer = new Timer())
            {
                box.Text = caption;
                box.StartPosition = FormStartPosition.CenterScreen;
                box.FormBorderStyle = FormBorderStyle.FixedDialog;
                box.AutoSize = true;
                box.AutoSizeMode = AutoSizeMode.GrowAndShrink;
                FlowLayoutPanel panel = new FlowLayoutPanel { FlowDirection = FlowDirection.TopDown, AutoSize = true, Padding = new Padding(10) };
                // A MaximumSize height of 0 means no height limit, so the text wraps at 500 pixels
                // and grows downward.
                panel.Controls.Add(new Label { Text = text, AutoSize = true, MaximumSize = new System.Drawing.Size(500, 0) });
                FlowLayoutPanel row = new FlowLayoutPanel { AutoSize = true };
                for (int i = 0; i < answers.Length; i++)
                {
                    // Each button shows the enum name, such as "Yes", and closes the dialog with
                    // its own result.
                    Button b = new Button { Text = answers[i].ToString(), DialogResult = answers[i] };
                    row.Controls.Add(b);
                    if (i == chosen) box.AcceptButton = b;
                }
                panel.Controls.Add(row);
                box.Controls.Add(panel);
                box.DialogResult = answers[chosen];
                // ms must be at least 1, or the Interval setter throws.
                timer.Interval = ms;
                // The tick runs on the UI thread while ShowDialog is pumping messages. It can
                // therefore set the result and close the form directly.
                timer.Tick += (s, e) => { box.DialogResult = answers[chosen]; box.Close(); };
                timer.Start();
                return box.ShowDialog();
            }
        }
    }
}
