/*
 * Tests the search helpers against small in-memory lexicons built by Lexicon. Where a loaded
 * lexicon or a started program is needed, they use the test database instead.
 */
using System.Collections.Generic;
using System.Linq;
using Xunit;

namespace Hoot.Tests
{
    public class WordSearchTests
    {
        /// <summary>
        /// Each word becomes a row with a 1-based id and empty strings in columns 1 and 2, which
        /// HasHooksListsTheWordsWithHooks fills in. The word goes in column 3, with false or zero
        /// in the remaining columns.
        /// </summary>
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
            // RAT and STIR lack letters of the rack, and STARS has an extra S. Only the three
            // exact anagrams remain, expected in alphabetical order.
            Assert.Equal(new[] { "RATS", "STAR", "TSAR" }, found);
        }

        [Fact]
        public void BlankAnagramsMarkTheLetterTheBlankStandsFor()
        {
            HootDataSet ds = Lexicon("BATS", "TABS", "STAB", "CATS", "BATH");
            var found = Anagrams.get_anagrams("?ATS", ds).Select(h => h.Special);
            // The lowercase letter marks the blank's tile in each match. BATH lacks an S, so it
            // cannot match. The expected order follows the plain words: BATS, CATS, STAB, TABS.
            Assert.Equal(new[] { "bATS", "cATS", "STAb", "TAbS" }, found);
        }

        [Fact]
        public void AltEndingOnAListMarksItsHitsAndLeavesTheListAsItWas()
        {
            TestDb.Use();
            Program.LoadLexicon();
            var list = new List<HookSet> { new HookSet("BATS"), new HookSet("BOATS") };
            // The result of this first call is discarded. Calling again on the same list checks
            // that the first call left the given entries usable unchanged.
            BeginEnd.get_AltEnding("S", "H", list);
            HookSet found = BeginEnd.get_AltEnding("S", "H", list).Single();
            Assert.Equal("BATS-BATH", found.Special);
            Assert.Equal("(/h)", found.Bhooks);
            Assert.Equal("BATS", list[0].Special);
            // The input entry keeps its plain Special and empty Bhooks, so the marked hit is a
            // separate object.
            Assert.Equal("", list[0].Bhooks);
        }

        [Fact]
        public void HasHooksListsTheWordsWithHooks()
        {
            HootDataSet ds = Lexicon("AT", "CAT", "ZZZ", "BATS");
            ds.tblLexiconWords.Rows[0][1] = "bc";
            ds.tblLexiconWords.Rows[1][2] = "s";
            // ZZZ and BATS keep both columns empty and are left out.
            Assert.Equal(new[] { "AT", "CAT" }, Hooks.hasHooks(ds).Select(h => h.Word));
        }

        [Fact]
        public void ShorthandWithAnEmptyItemOrALoneSlashIsExpanded()
        {
            // The expansion keeps its order and its duplicates: two lines give four entries.
            Assert.Equal(new[] { "BAT", "BATS", "BATH", "BAT" }, ListUtils.GetMyWordList("BAT(S,)\nBATH(/)").Select(w => w.Word));
        }

        [Fact]
        public void AWordNeedingMoreTilesOfALetterThanTheBagHoldsCannotBeDrawn()
        {
            TestDb.Use();
            Program.Start();
            // BUZZ needs two Z tiles and is expected to be impossible, while BUZ needs one and has
            // a probability above zero.
            Assert.Equal(0, Probability.getProbable("BUZZ"));
            Assert.True(Probability.getProbable("BUZ") > 0);
        }
    }
}
