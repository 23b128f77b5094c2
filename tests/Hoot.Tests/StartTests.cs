using Hoot.Properties;
using Xunit;

namespace Hoot.Tests
{
    public class StartTests
    {
        [Fact]
        public void StartLoadsTheLexiconAndTheProbabilities()
        {
            TestDb.Use();
            Program.Start();
            Assert.NotEqual(0, LexWords.hootData.tblLexiconWords.Count);
            Assert.InRange(Probability.getRelProbable("DOG"), 1, 99);
        }
    }
}
