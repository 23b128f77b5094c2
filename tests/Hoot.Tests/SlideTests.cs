using System.Collections.Generic;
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
            List<HookSet> answers = Searches.Search(13, "RETAIN", data);
            var quiz = new frmAnagramQuiz("Stems", new List<HookSet> { new HookSet("RETAIN") }, data, 13);

            Assert.False(quiz.Check("RETAINX"));
            Assert.True(quiz.Check("certain"));
            Assert.False(Utilities.wordKnown(answers[0].WordID));
            foreach (HookSet h in answers)
                Assert.True(quiz.Check(h.Word));
            Assert.All(answers, h => Assert.True(Utilities.wordKnown(h.WordID)));
        }
    }
}
