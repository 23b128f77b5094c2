/*
 * Steps through a list of HookSet entries with the Previous and Next buttons. One index field
 * picks the entry, and after every move the word label and the counter are redrawn and the answer
 * and guess are cleared. With a positive search type or in quiz mode, an answer label and a "?"
 * button appear. Pressing "?" in a quiz checks the typed guess against every list word that shares
 * the shown alphagram. Otherwise it runs the chosen search on the shown word and lists each
 * result's Special text. Fonts and colours come from the user settings each time UpdateDisplay
 * runs.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Hoot
{
    /// <summary>
    /// Shows a word list one word at a time in the tile font. With a search type the answer is that
    /// search's result for the shown word, revealed on request. As a quiz the word's letters are shown
    /// and a typed guess is checked against the words of the list that have those letters.
    /// </summary>
    public class frmSlideShow : frmHootBase
    {
        private List<HookSet> words;
        private int searchType;
        private bool quiz;
        /// <summary>
        /// Index of the shown entry; Step keeps it within 0..Count-1, and it stays 0 for an empty
        /// list.
        /// </summary>
        private int position = 0;

        protected Label lblWord = new Label();
        private Label lblAnswer = new Label();
        private Label lblPosition = new Label();
        private Button btnPrevious = new Button();
        private Button btnNext = new Button();
        private Button btnAnswer = new Button();
        private TextBox txtGuess = new TextBox();
        private FlowLayoutPanel pnlButtons = new FlowLayoutPanel();

        public frmSlideShow(string title, List<HookSet> words) : this(title, words, 0, false)
        {
        }

        public frmSlideShow(string title, List<HookSet> words, int searchType) : this(title, words, searchType, false)
        {
        }

        public frmSlideShow(string title, List<HookSet> words, bool quiz) : this(title, words, 0, quiz)
        {
        }

        private frmSlideShow(string title, List<HookSet> words, int searchType, bool quiz)
        {
            // A null list becomes an empty one, so every later Count check and index works without
            // null tests.
            this.words = words ?? new List<HookSet>();
            this.searchType = searchType;
            this.quiz = quiz;
            Name = "frmSlideShow";
            Text = title;
            ClientSize = new Size(480, 300);

            lblWord.Dock = DockStyle.Fill;
            lblWord.TextAlign = ContentAlignment.MiddleCenter;
            lblAnswer.Dock = DockStyle.Bottom;
            lblAnswer.Height = 90;
            lblAnswer.TextAlign = ContentAlignment.TopCenter;
            // The answer line is only there when there is something to answer.
            lblAnswer.Visible = btnAnswer.Visible = searchType > 0 || quiz;
            txtGuess.Visible = quiz;
            btnPrevious.Text = "<";
            btnNext.Text = ">";
            btnAnswer.Text = "?";
            foreach (Button b in new[] { btnPrevious, btnNext, btnAnswer })
            {
                b.FlatStyle = FlatStyle.Popup;
                b.Width = 40;
            }
            lblPosition.AutoSize = true;
            lblPosition.Margin = new Padding(6, 8, 6, 0);
            txtGuess.Width = 140;
            pnlButtons.Dock = DockStyle.Bottom;
            pnlButtons.Height = 34;
            pnlButtons.Controls.AddRange(new Control[] { btnPrevious, lblPosition, btnNext, txtGuess, btnAnswer });
            btnPrevious.Click += delegate { Step(-1); };
            btnNext.Click += delegate { Step(1); };
            btnAnswer.Click += btnAnswer_Click;
            if (quiz)
            {
                // In a quiz, pressing Enter in the guess box clicks "?" and checks the guess.
                AcceptButton = btnAnswer;
                // Focus is set in Shown because a control cannot take focus before its form is
                // visible.
                Shown += delegate { txtGuess.Focus(); };
            }
            // The filled label is added first, so the two bottom bars are laid out before it.
            Controls.Add(lblWord);
            Controls.Add(lblAnswer);
            Controls.Add(pnlButtons);
            // Fills the labels for the first entry before the form is first shown.
            ShowSlide();
        }

        private void Step(int step)
        {
            // Clamps the move to the list's ends: with 5 words at position 4, Step(1) gives min(4,
            // 5) = 4, so it stays put. With an empty list, min(-1, 1) = -1 and max(0, -1) = 0.
            position = Math.Max(0, Math.Min(words.Count - 1, position + step));
            ShowSlide();
        }

        private void ShowSlide()
        {
            // The counter is 1-based, as in "3 / 10", and reads "0 / 0" for an empty list.
            lblPosition.Text = string.Format("{0} / {1}", words.Count == 0 ? 0 : position + 1, words.Count);
            lblAnswer.Text = "";
            txtGuess.Text = "";
            // With no words the word label keeps its earlier text, which starts empty.
            if (words.Count > 0)
                lblWord.Text = quiz ? words[position].Alphagram : words[position].Word;
        }

        private void btnAnswer_Click(object sender, EventArgs e)
        {
            if (words.Count == 0)
                return;
            HookSet shown = words[position];
            if (quiz)
            {
                // The answers are every list word whose alphagram equals the shown one, in list
                // order, the shown word included and duplicates kept.
                List<string> answer = words.Where(h => h.Alphagram == shown.Alphagram).Select(h => h.Word).ToList();
                string guess = txtGuess.Text.Trim().ToUpper();
                // The guess is trimmed and upper-cased, then matched exactly against the answers;
                // the second line lists them all, two spaces apart.
                lblAnswer.Text = string.Format("{0} {1}\n{2}", guess,
                    answer.Contains(guess) ? rm.GetString("OK") : rm.GetString("NotFound"), string.Join("  ", answer));
                // Selecting the guess lets the next one be typed straight over it.
                txtGuess.SelectAll();
                txtGuess.Focus();
            }
            else
                lblAnswer.Text = Searches.SearchText(searchType, shown.Word) + "\n"
                    + string.Join("  ", Searches.Search(searchType, shown.Word, LexWords.hootData).Select(h => h.Special));
        }

        /// <summary>
        /// Only the Buttons in pnlButtons get the button colours; lblPosition and txtGuess keep
        /// their defaults.
        /// </summary>
        protected override void UpdateDisplay()
        {
            base.UpdateDisplay();
            lblWord.Font = Properties.Settings.Default.usrTileFont;
            lblWord.ForeColor = Properties.Settings.Default.usrTileColor;
            lblAnswer.Font = Properties.Settings.Default.usrHookFont;
            foreach (Control c in pnlButtons.Controls)
            {
                if (c is Button)
                {
                    c.BackColor = Properties.Settings.Default.usrBtnColor;
                    c.ForeColor = Properties.Settings.Default.usrBtnFore;
                }
            }
        }
    }
}
