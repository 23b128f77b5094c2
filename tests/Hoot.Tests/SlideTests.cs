/*
 * Checks how the anagram quiz checks guesses and marks words as known, using lexicon words loaded
 * into a data set of the test's own. A second test checks that the slide show quiz keeps typing
 * focus in its guess box after an answer is accepted.
 */
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Hoot.Properties;
using Xunit;

namespace Hoot.Tests
{
    public class SlideTests
    {
        [Fact]
        public void QuizChecksGuessesAndMarksTheAnswersKnownWhenAllAreFound()
        {
            TestDb.Use();
            var data = new HootDataSet();
            new HootDataSetTableAdapters.tblLexiconWordsTableAdapter().Fill(data.tblLexiconWords, Settings.Default.Lexicon);
            // The search uses the same type, 13, as the quiz below, so answers holds the words the
            // quiz expects.
            List<HookSet> answers = Searches.Search(13, "RETAIN", data);
            var quiz = new frmAnagramQuiz("Stems", new List<HookSet> { new HookSet("RETAIN") }, data, 13);

            Assert.False(quiz.Check("RETAINX"));
            // Guesses are accepted in lower case.
            Assert.True(quiz.Check("certain"));
            // One correct guess does not yet mark the words known; they are marked only once every
            // answer has been found.
            Assert.False(Utilities.wordKnown(answers[0].WordID));
            foreach (HookSet h in answers)
                Assert.True(quiz.Check(h.Word));
            Assert.All(answers, h => Assert.True(Utilities.wordKnown(h.WordID)));
        }

        [Fact]
        public void SlideQuizKeepsTheTypingInTheGuessBoxAfterEachAnswer()
        {
            using (var main = TestDb.MainWindow())
            {
                var quiz = new frmSlideShow("Quiz", Anagrams.get_anagrams("AELST", LexWords.hootData), true) { MdiParent = main };
                quiz.Show();
                TextBox guess = quiz.Controls.OfType<FlowLayoutPanel>().Single().Controls.OfType<TextBox>().Single();
                guess.Focus();
                guess.Text = "stale";
                // Return, as the keyboard sends it to the focused box.
                typeof(Control).GetMethod("ProcessDialogKey", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(guess, new object[] { Keys.Return });
                // The guess appears in upper case and is marked OK in one of the quiz's labels.
                Assert.Contains(quiz.Controls.OfType<Label>(), l => l.Text.StartsWith("STALE OK"));
                // Focus stays on the guess box so the next word can be typed at once.
                Assert.Same(guess, quiz.ActiveControl);
            }
        }
    }
}
