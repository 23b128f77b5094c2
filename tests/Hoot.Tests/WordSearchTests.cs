using System.Linq;
using Xunit;

namespace Hoot.Tests
{
    public class WordSearchTests
    {
        static HootDataSet Lexicon(params string[] words)
        {
            HootDataSet ds = new HootDataSet();
            for (int i = 0; i < words.Length; i++)
                ds.tblLexiconWords.Rows.Add(i + 1, "", "", words[i], false, false, 0, 0, 0, 0);
            return ds;
        }

        [Fact]
        public void AnagramsOfARackAreTheWordsWithItsLetters()
        {
            HootDataSet ds = Lexicon("STAR", "RATS", "TSAR", "STIR", "RAT", "STARS");
            var found = Anagrams.get_anagrams("ARST", ds).Select(h => h.Word);
            Assert.Equal(new[] { "RATS", "STAR", "TSAR" }, found);
        }

        [Fact]
        public void BlankAnagramsMarkTheLetterTheBlankStandsFor()
        {
            HootDataSet ds = Lexicon("BATS", "TABS", "STAB", "CATS", "BATH");
            var found = Anagrams.get_anagrams("?ATS", ds).Select(h => h.Special);
            Assert.Equal(new[] { "bATS", "cATS", "STAb", "TAbS" }, found);
        }
    }
}
