/*
 * Searches the lexicon for words by their edges: a given first or last letter, a given word as a
 * leading or trailing part, or an ending that can be swapped for another ending to give a listed
 * word. Each search has two overloads. One runs over the HootDataSet word table, keeps only words
 * no longer than Flags.lenLimit, and turns matching rows into HookSets through
 * Conversions.DataRowToHookSet. The other filters an existing HookSet list with no length cap.
 * Every result is sorted by word length, then alphabetically, and is passed to
 * Limits.get_LimitedResults whenever Flags.listLimited is set.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Hoot {
    class BeginEnd {
        /// <summary>
        /// Keeps words whose first character equals letter as a char, so the comparison is
        /// case-sensitive.
        /// </summary>
        public static List<HookSet> get_Beginning(Char letter, HootDataSet hayfield) {
            List<HookSet> rb = new List<HookSet>();
            // The DataTable filter Len(Word) < lenLimit + 1 keeps words up to and including
            // lenLimit letters; with lenLimit 8, nine-letter words are dropped.
            String criteria = String.Format("Len(Word) < {0}", Flags.lenLimit + 1);
            foreach (System.Data.DataRow row in hayfield.tblLexiconWords.Select(criteria)) {
                string word = row["Word"].ToString();
                if (letter == word[0])
                    rb.Add(Conversions.DataRowToHookSet(row, hayfield));
            }
            // The list is sorted before the limit is applied, so the limiter receives words
            // ordered shortest first, then alphabetically within each length.
            rb = rb.OrderBy(item => item.Word.Length).ThenBy(item => item.Word.ToString()).ToList();
            if (Flags.listLimited)
                return Hoot.Limits.get_LimitedResults(rb);
            return rb;
        }

        /// <summary>
        /// Same as get_Beginning, but it tests the last character of each word.
        /// </summary>
        public static List<HookSet> get_Ending(Char letter, HootDataSet hayfield) {
            List<HookSet> rb = new List<HookSet>();
            String criteria = String.Format("Len(Word) < {0}", Flags.lenLimit + 1);
            foreach (System.Data.DataRow row in hayfield.tblLexiconWords.Select(criteria)) {
                string word = row["Word"].ToString();
                if (letter == word[word.Length - 1])
                    rb.Add(Conversions.DataRowToHookSet(row, hayfield));
            }
            rb = rb.OrderBy(item => item.Word.Length).ThenBy(item => item.Word.ToString()).ToList();
            if (Flags.listLimited)
                return Hoot.Limits.get_LimitedResults(rb);
            return rb;
        }

        /// <summary>
        /// Collects words that extend word at its end. A word must be strictly longer than word and
        /// start with it, so for CAT this gives CATS but neither CAT itself nor SCAT. An empty word
        /// matches every non-empty entry, because a zero-length Substring is empty.
        /// </summary>
        public static List<HookSet> get_prefixWords(string word, List<HookSet> hayfield) {
            List<HookSet> rb = new List<HookSet>();
            foreach (HookSet hs in hayfield) {
                string test = hs.Word;
                if (word.Equals(test))
                    continue;
                if (test.Length > word.Length)
                    if (word.Equals(test.Substring(0,word.Length)))
                        rb.Add(hs);
            }
            rb = rb.OrderBy(item => item.Word.Length).ThenBy(item => item.Word.ToString()).ToList();
            if (Flags.listLimited)
                return Hoot.Limits.get_LimitedResults(rb);
            return rb;
        }

        /// <summary>
        /// Applies the same prefix rule to table rows, and converts a row to a HookSet only once it
        /// matches.
        /// </summary>
        public static List<HookSet> get_prefixWords(string word, HootDataSet hayfield) {
            List<HookSet> rb = new List<HookSet>();
            String criteria = String.Format("Len(Word) < {0}", Flags.lenLimit + 1);
            foreach (System.Data.DataRow row in hayfield.tblLexiconWords.Select(criteria)) {
                string test = row["Word"].ToString();
                if (word.Equals(test))
                    continue;
                if (test.Length > word.Length)
                    if (word.Equals(test.Substring(0, word.Length)))
                                rb.Add(Conversions.DataRowToHookSet(row, hayfield));
            }
            rb = rb.OrderBy(item => item.Word.Length).ThenBy(item => item.Word.ToString()).ToList();
            if (Flags.listLimited)
                return Hoot.Limits.get_LimitedResults(rb);
            return rb;
        }

        /// <summary>
        /// Collects words longer than word that end with it. For ING, RING passes because
        /// Substring(1, 3) of RING is ING.
        /// </summary>
        public static List<HookSet> get_suffixWords(string word, List<HookSet> hayfield) {
            List<HookSet> rb = new List<HookSet>();
            // avoid crash when word is empty
            if (word.Length == 0) {
                return rb;
            }
            foreach (HookSet hs in hayfield) {
                string test = hs.Word;
                if (word.Equals(test))
                    continue;
                if (test.Length > word.Length)
                    if (word.Equals(test.Substring(test.Length - word.Length, word.Length)))
                        rb.Add(hs);
            }
            rb = rb.OrderBy(item => item.Word.Length).ThenBy(item => item.Word.ToString()).ToList();
            if (Flags.listLimited)
                return Hoot.Limits.get_LimitedResults(rb);
            return rb;
        }

        /// <summary>
        /// Table version of the suffix search, with the same empty-word guard plus the
        /// Flags.lenLimit length cap.
        /// </summary>
        public static List<HookSet> get_suffixWords(string word, HootDataSet hayfield) {
            List<HookSet> rb = new List<HookSet>();
            // avoid crash when word is empty
            if (word.Length == 0) {
                return rb;
            }
            String criteria = String.Format("Len(Word) < {0}", Flags.lenLimit + 1);
            foreach (System.Data.DataRow row in hayfield.tblLexiconWords.Select(criteria)) {
                string test = row["Word"].ToString();
                if (word.Equals(test))
                    continue;
                if (test.Length > word.Length)
                    if (word.Equals(test.Substring(test.Length - word.Length, word.Length)))
                                rb.Add(Conversions.DataRowToHookSet(row, hayfield));

            }
            rb = rb.OrderBy(item => item.Word.Length).ThenBy(item => item.Word.ToString()).ToList();
            if (Flags.listLimited)
                return Hoot.Limits.get_LimitedResults(rb);
            return rb;
        }

        /// <summary>
        /// Finds words that end in ending and whose stem plus alt is also a word. The check runs
        /// through Judge.wordGet against LexWords.hootData, not against hayfield. With ending IES
        /// and alt Y, BODIES has stem BOD and altword BODY; if BODY is found, the hit gets Special
        /// BODIES-BODY and (/y) appended to Bhooks.
        /// </summary>
        public static List<HookSet> get_AltEnding(string ending, string alt, List<HookSet> hayfield) {
            List<HookSet> rb = new List<HookSet>();
            // An empty ending returns nothing; without this guard, every word would match and keep
            // its whole self as the stem.
            if (ending.Length == 0) {
                return rb;
            }
            foreach (HookSet hs in hayfield) {
                if (ending.Equals(hs.Word))
                    continue;
                if (hs.Word.Length > ending.Length)
                    if (ending.Equals(hs.Word.Substring(hs.Word.Length - ending.Length, ending.Length))) {
                        // The stem is everything before the matched ending, so alt replaces
                        // exactly that ending.
                        string altword = hs.Word.Substring(0, hs.Word.Length - ending.Length) + alt;
                        if (Judge.wordGet(altword,global::Hoot.LexWords.hootData) != null)
                        {
                            // A copy is marked, so the HookSet objects held in the caller's list
                            // keep their own Special and Bhooks.
                            HookSet hit = new HookSet(hs);
                            // alt is lowercased in the Bhooks note, while Special keeps altword as
                            // it was built.
                            hit.Special = hit.Word + "-" + altword;                            hit.Bhooks = hit.Bhooks + "(/" + alt.ToLower() + ")";
                            rb.Add(hit);
                        }
                    }
            }
            rb = rb.OrderBy(item => item.Word.Length).ThenBy(item => item.Word.ToString()).ToList();
            if (Flags.listLimited)
                return Hoot.Limits.get_LimitedResults(rb);
            return rb;
        }

        /// <summary>
        /// Table version of get_AltEnding. Each match becomes a fresh HookSet from
        /// DataRowToHookSet, so it is marked directly without a copy.
        /// </summary>
        public static List<HookSet> get_AltEnding(string ending, string alt, HootDataSet hayfield) {
            List<HookSet> rb = new List<HookSet>();
            if (ending.Length == 0) {
                return rb;
            }
            String criteria = String.Format("Len(Word) < {0}", Flags.lenLimit + 1);
            foreach (System.Data.DataRow row in hayfield.tblLexiconWords.Select(criteria)) {
                string test = row["Word"].ToString();
                if (ending.Equals(test))
                    continue;
                if (test.Length > ending.Length)
                    if (ending.Equals(test.Substring(test.Length - ending.Length, ending.Length))) {
                        string altword = test.Substring(0, test.Length - ending.Length) + alt;
                        if (Judge.wordGet(altword,global::Hoot.LexWords.hootData) != null)
                        {
                            Hoot.HookSet hs = Hoot.Conversions.DataRowToHookSet(row, hayfield);
                            hs.Special = hs.Word + "-" + altword;
                hs.Bhooks = hs.Bhooks + "(/" + alt.ToLower() + ")";
                rb.Add(hs);
                        }
                    }

            }
            rb = rb.OrderBy(item => item.Word.Length).ThenBy(item => item.Word.ToString()).ToList();
            if (Flags.listLimited)
                return Hoot.Limits.get_LimitedResults(rb);
            return rb;
        }
    }
}
