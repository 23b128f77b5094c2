/*
 * Quizzes the user on a list of words, one word at a time. For each word it runs a search, guesses
 * are typed in, and each guess is scored against that search's results. Found answers are listed
 * as they come, and the user can ask to see the answers still missing. The score counts across all
 * words shown. Once every answer of a word has been found, those answers are saved as known words
 * of the current user through the known-words adapter's connection.
 */
using System;
using System.Collections.Generic;
using System.Data.OleDb;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Hoot
{
    /// <summary>
    /// For each word of a list in turn the user types the words of a search on it (for example its
    /// blank anagrams). The guesses are checked and scored; once every answer of a word is found,
    /// the answers are marked known for the current user.
    /// </summary>
    public class frmAnagramQuiz : frmHootBase
    {
        /// <summary>
        /// The words are asked in list order, and position indexes into this list.
        /// </summary>
        private List<HookSet> words;
        private HootDataSet data;
        private int searchType;
        /// <summary>
        /// Starts at -1 so the first NextWord shows index 0.
        /// </summary>
        private int position = -1;
        private List<HookSet> answers = new List<HookSet>();
        /// <summary>
        /// right counts distinct answers found, and wrong counts every guess that is not an answer,
        /// repeats included.
        /// </summary>
        private int right = 0;
        private int wrong = 0;
        /// <summary>
        /// The running total of answers for all words shown so far, used as the score's
        /// denominator.
        /// </summary>
        private int asked = 0;

        private Label lblWord = new Label();
        private Label lblHeading = new Label();
        private Label lblScore = new Label();
        private TextBox txtGuess = new TextBox();
        private Button btnCheck = new Button();
        private Button btnMissed = new Button();
        private Button btnNext = new Button();
        private ListBox lstFound = new ListBox();
        private ListBox lstMissed = new ListBox();

        public frmAnagramQuiz(string title, List<HookSet> words, HootDataSet data, int searchType)
        {
            this.words = words;
            this.data = data;
            this.searchType = searchType;
            Name = "frmAnagramQuiz";
            Text = title;
            ClientSize = new Size(440, 360);

            lblWord.SetBounds(10, 10, 420, 60);
            lblWord.TextAlign = ContentAlignment.MiddleCenter;
            lblHeading.SetBounds(10, 75, 420, 20);
            lblHeading.TextAlign = ContentAlignment.MiddleCenter;
            txtGuess.SetBounds(10, 102, 200, 24);
            btnCheck.SetBounds(220, 100, 60, 25);
            btnMissed.SetBounds(290, 100, 90, 25);
            btnNext.SetBounds(390, 100, 40, 25);
            btnNext.Text = ">";
            lstFound.SetBounds(10, 135, 205, 190);
            lstMissed.SetBounds(225, 135, 205, 190);
            lstMissed.ForeColor = Color.DarkRed;
            lblScore.SetBounds(10, 332, 420, 20);
            foreach (Button b in new[] { btnCheck, btnMissed, btnNext })
                b.FlatStyle = FlatStyle.Popup;
            // The box is cleared and refocused after each check, so the next guess can be typed at
            // once.
            btnCheck.Click += delegate { Check(txtGuess.Text); txtGuess.Clear(); txtGuess.Focus(); };
            btnMissed.Click += delegate { ShowMissed(); };
            btnNext.Click += delegate { NextWord(); txtGuess.Focus(); };
            AcceptButton = btnCheck;
            Controls.AddRange(new Control[] { lblWord, lblHeading, txtGuess, btnCheck, btnMissed, btnNext, lstFound, lstMissed, lblScore });
            // Shows the first word. If the list is empty, nothing is shown, answers stays empty,
            // and every guess counts as wrong.
            NextWord();
        }

        /// <summary>
        /// Shows the next word of the list and finds its answers; after the last word nothing changes.
        /// </summary>
        public void NextWord()
        {
            // On the last word, the word and its found list stay as they are.
            if (position + 1 >= words.Count)
                return;
            position++;
            string word = words[position].Word;
            // Answers are searched afresh for each word, using the search type given to the form.
            answers = Searches.Search(searchType, word, data);
            // Every answer of a shown word counts toward the total, whether or not it is later
            // found.
            asked += answers.Count;
            lblWord.Text = word;
            // For example, a search with 3 answers on the second of 10 words shows "... (3)   2 /
            // 10".
            lblHeading.Text = string.Format("{0} ({1})   {2} / {3}", Searches.SearchText(searchType, word), answers.Count, position + 1, words.Count);
            lstFound.Items.Clear();
            lstMissed.Items.Clear();
            ShowScore();
        }

        /// <summary>
        /// Checks a guess against the shown word's answers and scores it: true when it is one of them.
        /// </summary>
        public bool Check(string guess)
        {
            // Surrounding spaces are trimmed and the guess is upper-cased before it is compared.
            guess = guess.Trim().ToUpper();
            bool isAnswer = answers.Exists(h => h.Word == guess);
            if (!isAnswer)
                wrong++;
            else if (!lstFound.Items.Contains(guess))
            {
                right++;
                lstFound.Items.Add(guess);
                // This can be true only once per word, because each later correct guess is a
                // repeat. MarkKnown therefore runs once per word.
                if (lstFound.Items.Count == answers.Count)
                    MarkKnown();
            }
            ShowScore();
            return isAnswer;
        }

        private void ShowMissed()
        {
            // The missing list is rebuilt on each press, so it shrinks as more answers are found.
            lstMissed.Items.Clear();
            foreach (HookSet h in answers)
                if (!lstFound.Items.Contains(h.Word))
                    lstMissed.Items.Add(h.Word);
        }

        private void ShowScore()
        {
            // For example, 3 found of 5 answers asked, with 2 wrong guesses, shows "Score: 3 / 5
            // NotFound: 2" using the resource texts.
            lblScore.Text = string.Format("{0}: {1} / {2}   {3}: {4}", rm.GetString("Score"), right, asked, rm.GetString("NotFound"), wrong);
        }

        /// <summary>
        /// Adds the shown word's answers that are not yet known to tblUserKnownWords for the current user.
        /// </summary>
        private void MarkKnown()
        {
            HootDataSetTableAdapters.tblUserKnownWordsTableAdapter adp = new HootDataSetTableAdapters.tblUserKnownWordsTableAdapter();
            int user = Properties.Settings.Default.User;
            foreach (HookSet h in answers)
            {
                // The check skips answers this user already knows, so no duplicate rows are added.
                // FindWord opens and closes the same connection, which must be closed again before
                // the insert opens it.
                if (adp.FindWord(h.WordID, user) != null)
                    continue;
                OleDbCommand insert = new OleDbCommand("INSERT INTO tblUserKnownWords (WordID, UserID) VALUES (?, ?)", adp.Connection);
                insert.Parameters.AddWithValue("?", h.WordID);
                insert.Parameters.AddWithValue("?", user);
                adp.Connection.Open();
                // The connection is closed even if the insert throws, so the next answer can open
                // it again.
                try { insert.ExecuteNonQuery(); }
                finally { adp.Connection.Close(); }
            }
        }

        protected override void PopulateResources()
        {
            base.PopulateResources();
            // Sets this form's own button texts after the base form's resources.
            btnCheck.Text = rm.GetString("OK");
            btnMissed.Text = rm.GetString("Word");
        }

        protected override void UpdateDisplay()
        {
            base.UpdateDisplay();
            // The quiz word is drawn in the tile font and colour from the settings.
            lblWord.Font = Properties.Settings.Default.usrTileFont;
            lblWord.ForeColor = Properties.Settings.Default.usrTileColor;
        }
    }
}
