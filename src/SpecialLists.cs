using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;

namespace Hoot
{
    /// <summary>
    /// Builds study lists from the lexicon table; every list method sorts its output and cuts it
    /// with Limits.get_LimitedResults only when Flags.listLimited is set.
    /// </summary>
    class SpecialLists
    {
        /// <summary>
        /// Returns words of at most Flags.lenLimit letters that read the same both ways, sorted by
        /// length and then alphabetically.
        /// </summary>
        public static List<HookSet> get_palins(HootDataSet hayfield)
        {
            List<HookSet> results = new List<HookSet>();
            bool isPalin = false;

            // DataTable filter on Len(Word) < lenLimit + 1, so a lenLimit of 7 keeps words of up
            // to 7 letters.
            string tempSelectStatement = String.Format("Len(Word) < {0}", Flags.lenLimit + 1);
            foreach (DataRow dr in hayfield.tblLexiconWords.Select(tempSelectStatement))
            {
                // Reset for every row, because the inner loop only ever clears the flag and never
                // sets it back.
                isPalin = true;
                char[] toReverse = dr["Word"].ToString().ToCharArray();
                // Comparing only the first half against the mirrored second half is enough; for
                // odd lengths the middle letter faces itself, and a single letter counts as a
                // palindrome.
                for (int i = 0; i < toReverse.Length / 2; i++)
                    if (toReverse[i] != toReverse[toReverse.Length - i - 1])
                        isPalin = false;
                
                if (isPalin)
                    results.Add(Conversions.DataRowToHookSet(dr, hayfield));
            }

            results = results.OrderBy(item => item.Word.Length).ThenBy(item => item.Word.ToString()).ToList();  // Sort results by length, and then alphabetically

            if (Flags.listLimited)
                return Limits.get_LimitedResults(results);

            return results;
        }

        /// <summary>
        /// Returns words whose reversal is also a word, each tagged "word⇔reversal" in Special;
        /// palindromes pass too, since their reversal is themselves.
        /// </summary>
        public static List<HookSet> get_semos(HootDataSet hayfield)
        {
            List<HookSet> results = new List<HookSet>();

            string tempSelectStatement = String.Format("Len(Word) < {0}", Flags.lenLimit + 1);
            foreach (DataRow dr in hayfield.tblLexiconWords.Select(tempSelectStatement))
            {
                string word = dr["Word"].ToString();
                string reversed = "";

                //  Reverse the word
                char[] toReverse = dr["Word"].ToString().ToCharArray();
                // In-place swap up to the halfway point; going further would swap the letters back
                // again.
                for (int i = 0; i < toReverse.Length / 2; i++)
                {
                    char temp = toReverse[i];
                    toReverse[i] = toReverse[toReverse.Length - 1 - i];
                    toReverse[toReverse.Length - 1 - i] = temp;
                }
                reversed = new string(toReverse);

                //  If the reversed word is a word...
                if (Judge.wordJudge(reversed, LexWords.hootData))
                {
                    //  Create a HookSet from the unreversed word
                    HookSet hs = new HookSet(Conversions.DataRowToHookSet(dr, hayfield));
                    //  Name it after the word and its reverse as "word ⇔ reversed"
                    hs.Special = word + "⇔" + reversed;
                    // Both directions of a pair turn up, because each word is checked on its own
                    // row.
                    results.Add(hs);
                }
            }

            results = results.OrderBy(item => item.Word.Length).ThenBy(item => item.Word.ToString()).ToList();  // Sort results by length, and then alphabetically

            if (Flags.listLimited)
                return Limits.get_LimitedResults(results);

            return results;
        }

        /// <summary>
        /// Vowel percentage uses integer division, so a 3-letter word with 2 vowels scores 66 and
        /// fails the first test, while a 4-letter word with 3 vowels scores 75 and passes.
        /// </summary>
        public static List<HookSet> get_VowelHeavy(HootDataSet hayfield)
        {
            List<HookSet> results = new List<HookSet>();
            int countVowels = 0;
            string tempSelectStatement = String.Format("Len(Word) < {0}", Flags.lenLimit + 1);

            foreach (DataRow dr in hayfield.tblLexiconWords.Select(tempSelectStatement))
            {
                countVowels = 0;
                string item = dr["Word"].ToString();

                // Only uppercase A, E, I, O and U count; Y and lowercase letters are not vowels
                // here.
                countVowels = item.Count(chr => "AEIOU".Contains(chr));
                // A zero-length Word would divide by zero at this point.
                int vowelPercent = ((100 * countVowels) / item.Length);
                // Each tier needs a longer word for a lower bar: over 74% from 3 letters, over 61%
                // from 4, and over 58% from 8. The third tier adds little, since any word of 8 or
                // more letters above 58% is also tested against the 61% rule.
                if ((vowelPercent > 74 && (item.Length > 2))
                  || (vowelPercent > 61 && (item.Length > 3))
                  || (vowelPercent > 58 && (item.Length > 7)))
                    results.Add(Conversions.DataRowToHookSet(dr, hayfield));
            }
            results = results.OrderBy(item => item.Word.Length).ThenBy(item => item.Word.ToString()).ToList();  // Sort results by length, and then alphabetically

            if (Flags.listLimited)
                return Limits.get_LimitedResults(results);

            return results;
        }

        /// <summary>
        /// Keeps words with none of the uppercase letters AEIOU; Y does not count as a vowel.
        /// </summary>
        public static List<HookSet> get_NoVowel(HootDataSet hayfield)
        {
            List<HookSet> results = new List<HookSet>();
            int countVowels = 0;
            string tempSelectStatement = String.Format("Len(Word) < {0}", Flags.lenLimit + 1);

            foreach (DataRow dr in hayfield.tblLexiconWords.Select(tempSelectStatement))
            {
                countVowels = 0;
                string item = dr["Word"].ToString();
                countVowels = item.Count(chr => "AEIOU".Contains(chr));
                
                if (countVowels == 0)
                {
                    results.Add(Conversions.DataRowToHookSet(dr, hayfield));
                }
            }
            results = results.OrderBy(item => item.Word.Length).ThenBy(item => item.Word.ToString()).ToList();  // Sort results by length, and then alphabetically

            if (Flags.listLimited)
                return Limits.get_LimitedResults(results);
            return results;
        }

        /// <summary>
        /// Under 18% vowels: a 6-letter word with one vowel scores 16 and is kept, while a 5-letter
        /// word with one vowel scores 20 and is dropped.
        /// </summary>
        public static List<HookSet> get_ConsonantDumps(HootDataSet hayfield)
        {
            List<HookSet> results = new List<HookSet>();
            int countVowels = 0;

            string tempSelectStatement = String.Format("Len(Word) < {0}", Flags.lenLimit + 1);
            foreach (DataRow dr in hayfield.tblLexiconWords.Select(tempSelectStatement))
            {
                countVowels = 0;
                string item = dr["Word"].ToString();
                countVowels = item.Count(chr => "AEIOU".Contains(chr));
                int vowelPercent = ((100 * countVowels) / item.Length);
                if (vowelPercent < 18)
                {
                    results.Add(Conversions.DataRowToHookSet(dr, hayfield));
                }
            }

            results = results.OrderBy(item => item.Word.Length).ThenBy(item => item.Word.ToString()).ToList();  // Sort results by length, and then alphabetically
            if (Flags.listLimited)
                return Limits.get_LimitedResults(results);
            return results;
        }

        /// <summary>
        /// Keeps words of exactly length letters that begin and end with letters from including and
        /// contain no letter from excluding.
        /// </summary>
        public static List<HookSet> get_HighEnds(string including, string excluding, int length, HootDataSet hayfield)
        {
            //  Define input parameters
            string maxtiles = excluding;
            string commontiles = including;
            string tempSelectStatement = String.Format("Len(Word) = {0}", length);
            //  Define the variables to use in the loop
            int hitsOnEnds = 0;
            int hitsOnMaxTiles = 0;
            List<HookSet> results = new List<HookSet>();

            //  First, pare down the list to only items of the correct length
            foreach (DataRow dr in hayfield.tblLexiconWords.Select(tempSelectStatement))
            {
                hitsOnEnds = 0;
                hitsOnMaxTiles = 0;
                string item = dr["Word"].ToString();

                //  Determine whether the common letters are on the ends
                if (commontiles.Contains(item[0]) && commontiles.Contains(item[length - 1]))
                    hitsOnEnds++;
                //  We only want to return words that don't use <excluding>
                hitsOnMaxTiles = item.Count(chr => maxtiles.Contains(chr));
                // Any letter from excluding anywhere in the word rejects it, even when the ends
                // match.
                if (hitsOnMaxTiles > 0) { continue; }  //  Note that this is a way to skip a line and go on to the next in foreach

                if (hitsOnEnds > 0) results.Add(Conversions.DataRowToHookSet(dr, hayfield));

            }

            results = results.OrderBy(item => item.Word.ToString()).ToList();  // Sort results alphabetically
            if (Flags.listLimited)
                return Limits.get_LimitedResults(results);
            return results;
        }

        /// <summary>
        /// Same as get_HighEnds, except one end from including is enough instead of both.
        /// </summary>
        public static List<HookSet> get_HighPlays(string including, string excluding, int length, HootDataSet hayfield)
        {
            //  Define input parameters
            string maxtiles = excluding;
            string commontiles = including;
            string tempSelectStatement = String.Format("Len(Word) = {0}", length);
            //  Define the variables to use in the loop
            int hitsOnEnds = 0;
            int hitsOnMaxTiles = 0;
            List<HookSet> results = new List<HookSet>();

            //  First, pare down the list to only items of the correct length
            foreach (DataRow dr in hayfield.tblLexiconWords.Select(tempSelectStatement))
            {
                hitsOnEnds = 0;
                hitsOnMaxTiles = 0;
                string item = dr["Word"].ToString();

                //  Determine whether the common letters are on the ends
                if (commontiles.Contains(item[0]) || commontiles.Contains(item[length - 1]))
                    hitsOnEnds++;
                //  We only want to return words that don't use <excluding>
                hitsOnMaxTiles = item.Count(chr => maxtiles.Contains(chr));
                if (hitsOnMaxTiles > 0) { continue; }  //  Note that this is a way to skip a line and go on to the next in foreach

                if (hitsOnEnds > 0) results.Add(Conversions.DataRowToHookSet(dr, hayfield));

            }

            results = results.OrderBy(item => item.Word.ToString()).ToList();  // Sort results alphabetically
            if (Flags.listLimited)
                return Limits.get_LimitedResults(results);
            return results;
        }

        /// <summary>
        /// Same filter over a list already built, so this overload can narrow an earlier result;
        /// the length test must run before item[length - 1] is used.
        /// </summary>
        public static List<HookSet> get_HighPlays(string including, string excluding, int length, List<HookSet> prelist)
        {
            //  Define input parameters
            string maxtiles = excluding;
            string commontiles = including;
            //  Define the variables to use in the loop
            int hitsOnEnds = 0;
            int hitsOnMaxTiles = 0;
            List<HookSet> results = new List<HookSet>();

            //  First, pare down the list to only items of the correct length
            foreach (HookSet hs in prelist)
                if (hs.Word.Length == length)
                {
                    hitsOnEnds = 0;
                    hitsOnMaxTiles = 0;
                    string item = hs.Word.ToString();

                    //  Determine whether the common letters are on the ends
                    if (commontiles.Contains(item[0]) || commontiles.Contains(item[length - 1]))
                        hitsOnEnds++;
                    //  We only want to return words that don't use <excluding>
                    hitsOnMaxTiles = item.Count(chr => maxtiles.Contains(chr));
                    if (hitsOnMaxTiles > 0) { continue; }  //  Note that this is a way to skip a line and go on to the next in foreach

                    if (hitsOnEnds > 0) results.Add(hs);
                }

            results = results.OrderBy(item => item.Word.ToString()).ToList();  // Sort results alphabetically
            if (Flags.listLimited)
                return Limits.get_LimitedResults(results);
            return results;
        }

        /// <summary>
        /// Fixed five-letter case of get_HighPlays: one end from FHKVWY and no J, Q, X or Z.
        /// </summary>
        public static List<HookSet> get_HighFives(HootDataSet hayfield)
        {
            //  Define input parameters
            string maxtiles = "JQXZ";
            string commontiles = "FHKVWY";
            string tempSelectStatement = String.Format("Len(Word) = 5");
            //  Define the variables to use in the loop
            int hitsOnEnds = 0;
            int hitsOnMaxTiles = 0;
            List<HookSet> results = new List<HookSet>();
            
            //  First, pare down the list to only items of the correct length
            foreach (DataRow dr in hayfield.tblLexiconWords.Select(tempSelectStatement))
            {
                hitsOnEnds = 0;
                hitsOnMaxTiles = 0;
                string item = dr["Word"].ToString();

                //  Determine whether the common letters are on the ends
                if (commontiles.Contains(item[0]) || commontiles.Contains(item[4]))
                    hitsOnEnds++;
                //  We only want to return words that don't use <excluding>
                hitsOnMaxTiles = item.Count(chr => maxtiles.Contains(chr));
                if (hitsOnMaxTiles > 0) { continue; }  //  Note that this is a way to skip a line and go on to the next in foreach

                if (hitsOnEnds > 0) results.Add(Conversions.DataRowToHookSet(dr, hayfield));
                
            }

            results = results.OrderBy(item => item.Word.ToString()).ToList();  // Sort results alphabetically
            if (Flags.listLimited)
                return Limits.get_LimitedResults(results);
            return results;
        }

        /// <summary>
        /// Only the letter U is checked, so any U anywhere in the word excludes it, not just one
        /// that follows the Q.
        /// </summary>
        public static List<HookSet> get_QNotU(HootDataSet hayfield)
        {
            List<HookSet> results = new List<HookSet>();
            string tempSelectStatement = String.Format("Len(Word) < {0}", Flags.lenLimit + 1);
            foreach (DataRow dr in hayfield.tblLexiconWords.Select(tempSelectStatement))
            {
                string item = dr["Word"].ToString();
                if (item.Contains('Q'))
                    if (!item.Contains('U'))
                    {
                        results.Add(Conversions.DataRowToHookSet(dr, hayfield));
                    }
            }

            results = results.OrderBy(item => item.Word.Length).ThenBy(item => item.Word.ToString()).ToList();  // Sort results by length, and then alphabetically
            if (Flags.listLimited)
                return Limits.get_LimitedResults(results);
            return results;
        }

    }
}
