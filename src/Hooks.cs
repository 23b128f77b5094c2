/*
 * Finds hooks, meaning lexicon words one letter longer that start or end with a given word, and
 * lists words by their hook letters, their affixes or their lack of hooks. Most methods filter
 * tblLexiconWords with a DataTable.Select expression that caps length at Flags.lenLimit, test each
 * row in code, and turn matches into HookSet objects through Conversions.DataRowToHookSet. Every
 * method that returns a list sorts it by word length, then by spelling, and passes it through
 * Limits.get_LimitedResults when Flags.listLimited is set. Several methods change HookSet objects
 * they did not create, so callers see those changes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Microsoft.VisualBasic;


namespace Hoot
{
    /// <summary>
    /// Holds only static methods and keeps no state of its own. It reads settings from Flags and,
    /// in the list overloads of isPrefix and isSuffix, the lexicon in LexWords.hootData.
    /// </summary>
    class Hooks
    {
        //Hooks

        private static string escapeFilterValue(string value)
        {
            // Prepares text for a single-quoted literal in a DataTable.Select expression. Each of
            // *, %, [ and ] is wrapped in brackets so LIKE treats it as a plain character, and
            // each quote is doubled so it cannot end the literal; for example O'K* becomes
            // O''K[*]. A null value comes back as null.
            if (value == null) return value;
            StringBuilder sb = new StringBuilder();
            foreach (char ch in value)
            {
                if (ch == '*' || ch == '%' || ch == '[' || ch == ']') sb.Append('[').Append(ch).Append(']');
                else if (ch == '\'') sb.Append("''");
                else sb.Append(ch);
            }
            return sb.ToString();
        }

        /// <summary>
        /// Finds both front and back hooks for word in the table; only rows exactly one letter
        /// longer than word are tested.
        /// </summary>
        public static List<HookSet> get_Hooks(string word, HootDataSet hayfield)
        {
            List<HookSet> hooks = new List<HookSet>();

            string query;
            // Len(Word) < lenLimit + 1 keeps words of at most Flags.lenLimit letters, so a word of
            // lenLimit letters can have no hooks here. With lenLimit 8 the filter reads Len(Word)
            // < 9.
            query = string.Format("Len(Word) < {0}", Flags.lenLimit + 1);

            String checkWord;
            foreach (System.Data.DataRow row in hayfield.tblLexiconWords.Select(query))
            {
                checkWord = row["Word"].ToString();
                if (checkWord.Length == word.Length + 1)
                {
                    // For word AT, CAT passes the front test here because its Substring(1) is AT,
                    // and ATE passes the back test below because its first two letters are AT. A
                    // row that passes both tests, such as AAA for AA, is added twice.
                    if (word.Equals(checkWord.Substring(1))) hooks.Add(Hoot.Conversions.DataRowToHookSet(row, hayfield));
                    if (word.Equals(checkWord.Substring(0, word.Length))) hooks.Add(Hoot.Conversions.DataRowToHookSet(row, hayfield));
                }
            }
            // The list is ordered by length, then alphabetically under the default string
            // comparer, and the limit step runs only after this, so it sees the sorted list.
            hooks = hooks.OrderBy(item => item.Word.Length).ThenBy(item => item.Word.ToString()).ToList();

            if (Flags.listLimited) return Limits.get_LimitedResults(hooks);
            else return hooks;
        }

        /// <summary>
        /// Does the same as the DataSet overload, but only over the given list, with no length cap
        /// on the list items.
        /// </summary>
        public static List<HookSet> get_Hooks(string word, List<HookSet> hayfield)
        {
            // Works on the objects already in hayfield, so the returned list holds the same
            // HookSet instances rather than copies.
            List<HookSet> hooks = new List<HookSet>();

            String checkWord;
            foreach (HookSet hs in hayfield)
            {
                checkWord = hs.Word.ToString();
                if (checkWord.Length == word.Length + 1)
                {
                    // Uses the same front and back tests as the table overload, so an item that
                    // passes both appears twice.
                    if (word.Equals(checkWord.Substring(1))) hooks.Add(hs);
                    if (word.Equals(checkWord.Substring(0, word.Length))) hooks.Add(hs);
                }
            }
            hooks = hooks.OrderBy(item => item.Word.Length).ThenBy(item => item.Word.ToString()).ToList();

            if (Flags.listLimited) return Limits.get_LimitedResults(hooks);
            else return hooks;
        }

        /// <summary>
        /// Keeps only front hooks: rows one letter longer whose text after the first letter equals
        /// word, such as CAT for AT.
        /// </summary>
        public static List<HookSet> get_FrontHooks(string word, HootDataSet hayfield)
        {
            List<HookSet> hooks = new List<HookSet>();

            string query;
            query = string.Format("Len(Word) < {0}", Flags.lenLimit + 1);

            String checkWord;
            foreach (System.Data.DataRow row in hayfield.tblLexiconWords.Select(query))
            {
                checkWord = row["Word"].ToString();
                if (checkWord.Length == word.Length + 1)
                {
                    if (word.Equals(checkWord.Substring(1))) hooks.Add(Hoot.Conversions.DataRowToHookSet(row, hayfield));
                }
            }
            hooks = hooks.OrderBy(item => item.Word.Length).ThenBy(item => item.Word.ToString()).ToList();

            if (Flags.listLimited) return Limits.get_LimitedResults(hooks);
            else return hooks;
        }

        /// <summary>
        /// Keeps only back hooks: rows one letter longer that begin with word, such as ATE for AT.
        /// </summary>
        public static List<HookSet> get_BackHooks(string word, HootDataSet hayfield)
        {
            List<HookSet> hooks = new List<HookSet>();

            string query;
            query = string.Format("Len(Word) < {0}", Flags.lenLimit + 1);

            String checkWord;
            foreach (System.Data.DataRow row in hayfield.tblLexiconWords.Select(query))
            {
                checkWord = row["Word"].ToString();
                if (checkWord.Length == word.Length + 1)
                {
                    if (word.Equals(checkWord.Substring(0, word.Length))) hooks.Add(Hoot.Conversions.DataRowToHookSet(row, hayfield));
                }
            }
            hooks = hooks.OrderBy(item => item.Word.Length).ThenBy(item => item.Word.ToString()).ToList();

            if (Flags.listLimited) return Limits.get_LimitedResults(hooks);
            else return hooks;
        }

        public static List<HookSet> get_AnagramHooks(string word, HootDataSet hayfield)
        {
            // The hooks collected are those of each word returned by Anagrams.get_anagrams, not
            // those of word directly.
            List<HookSet> anagrams = Anagrams.get_anagrams(word, hayfield);

            List<HookSet> hooks = new List<HookSet>();

            string query, checkWord;
            foreach (HookSet hs in anagrams)
            {
                // The filter is rebuilt and the whole table is selected again for every anagram,
                // so the cost grows with the number of anagrams times the table size. A row
                // hooking two anagrams is added once for each, as TEAT is for both EAT and TEA.
                query = string.Format("Len(Word) < {0}", Flags.lenLimit + 1);
                foreach (System.Data.DataRow row in hayfield.tblLexiconWords.Select(query))
                {
                    checkWord = row["Word"].ToString();
                    if (checkWord.Length == hs.Word.Length + 1)
                    {
                        if (hs.Word.Equals(checkWord.Substring(1))) hooks.Add(Hoot.Conversions.DataRowToHookSet(row, hayfield));
                        if (hs.Word.Equals(checkWord.Substring(0, hs.Word.Length))) hooks.Add(Hoot.Conversions.DataRowToHookSet(row, hayfield));
                    }
                }
            }
            hooks = hooks.OrderBy(item => item.Word.Length).ThenBy(item => item.Word.ToString()).ToList();

            if (Flags.listLimited) return Limits.get_LimitedResults(hooks);
            else return hooks;
        }

        public static List<HookSet> get_AnagramHooks(string word, List<HookSet> hayfield)
        {
            // Here both the anagrams and their hooks are looked up in the same list, with no
            // length cap, and matching list items are added as they are, not copied.
            List<HookSet> anagrams = Anagrams.get_anagrams(word, hayfield);

            List<HookSet> hooks = new List<HookSet>();

            string checkWord;
            foreach (HookSet hs in anagrams)
            {
                foreach (HookSet thishook in hayfield)
                {
                    checkWord = thishook.Word.ToString();
                    if (checkWord.Length == hs.Word.Length + 1)
                    {
                        if (hs.Word.Equals(checkWord.Substring(1))) hooks.Add(thishook);
                        if (hs.Word.Equals(checkWord.Substring(0, hs.Word.Length))) hooks.Add(thishook);
                    }
                }
            }
            hooks = hooks.OrderBy(item => item.Word.Length).ThenBy(item => item.Word.ToString()).ToList();

            if (Flags.listLimited) return Limits.get_LimitedResults(hooks);
            else return hooks;
        }

        /// <summary>
        /// Collects words whose row has empty values in both column 1 and column 2, read by
        /// position. A DBNull in either column also counts as empty, because its ToString gives an
        /// empty string.
        /// </summary>
        public static List<HookSet> noHooks(HootDataSet hayfield)
        {
            List<HookSet> noHooks = new List<HookSet>();

            string query;
            query = string.Format("Len(Word) < {0}", Flags.lenLimit + 1);
            foreach (System.Data.DataRow row in hayfield.tblLexiconWords.Select(query))
                if (row[1].ToString().Length + row[2].ToString().Length == 0) noHooks.Add(Hoot.Conversions.DataRowToHookSet(row, hayfield));

            noHooks = noHooks.OrderBy(item => item.Word.Length).ThenBy(item => item.Word.ToString()).ToList();

            if (Flags.listLimited) return Limits.get_LimitedResults(noHooks);
            else return noHooks;
        }

        /// <summary>
        /// Tests Fhooks and Bhooks for being empty instead of table columns, with the same
        /// Flags.lenLimit cap applied in a LINQ filter.
        /// </summary>
        public static List<HookSet> noHooks(List<HookSet> hayfield)
        {
            List<HookSet> noHooks = new List<HookSet>();

            var hooksList = from x in hayfield where x.Word.Length < Flags.lenLimit + 1 select x;
            foreach (HookSet h in hooksList)
                if (h.Fhooks.Length + h.Bhooks.Length == 0) noHooks.Add(h);

            noHooks = noHooks.OrderBy(item => item.Word.Length).ThenBy(item => item.Word.ToString()).ToList();
            if (Flags.listLimited) return Limits.get_LimitedResults(noHooks);
            else return noHooks;
        }

        /// <summary>
        /// Only words shorter than 8 letters with something in column 1 or 2 are kept.
        /// </summary>
        public static List<HookSet> hasHooks(HootDataSet hayfield)
        {
            List<HookSet> hasHooks = new List<HookSet>();

            string query;
            query = string.Format("Len(Word) < {0}", Flags.lenLimit + 1);
            // The second cap of fewer than 8 letters applies on top of the lenLimit filter. With
            // lenLimit 15, only words of up to 7 letters are kept; with lenLimit 5, words of up to
            // 5 letters are kept.
            foreach (System.Data.DataRow row in hayfield.tblLexiconWords.Select(query))
                if (row["Word"].ToString().Length < 8)
                    if (row[1].ToString().Length + row[2].ToString().Length > 0) hasHooks.Add(Hoot.Conversions.DataRowToHookSet(row, hayfield));

            hasHooks = hasHooks.OrderBy(item => item.Word.Length).ThenBy(item => item.Word.ToString()).ToList();

            if (Flags.listLimited) return Limits.get_LimitedResults(hasHooks);
            else return hasHooks;
        }

        /// <summary>
        /// Lists the back hooks of word except those whose added letter is D, S or R; for AT, ATE
        /// is kept but ATS is skipped.
        /// </summary>
        public static List<HookSet> surpriseHooks(string word, HootDataSet hayfield)
        {
            List<HookSet> hooks = new List<HookSet>();

            string query;
            query = string.Format("Len(Word) < {0}", Flags.lenLimit + 1);

            String checkWord;
            foreach (System.Data.DataRow row in hayfield.tblLexiconWords.Select(query))
            {
                checkWord = row["Word"].ToString();
                if (checkWord.Length == word.Length + 1)
                {
                    if (word.Equals(checkWord.Substring(0, word.Length)))
                    {
                        // The added letter is the last character of checkWord. The case labels are
                        // uppercase and matched exactly, so a lowercase d, s or r would not be
                        // skipped.
                        switch (checkWord.Substring(word.Length, 1))
                        {
                            case "D":
                            case "S":
                            case "R":
                                // Inside the switch, continue moves on to the next row of the
                                // foreach, so this row is never added.
                                continue;
                            default:
                                hooks.Add(Hoot.Conversions.DataRowToHookSet(row, hayfield));
                                break;
                        }
                    }
                }
            }
            hooks = hooks.OrderBy(item => item.Word.Length).ThenBy(item => item.Word.ToString()).ToList();

            if (Flags.listLimited) return Limits.get_LimitedResults(hooks);
            else return hooks;
        }

        /// <summary>
        /// Returns the front hook letters of word as one string, in table row order and in the case
        /// stored in the table; for AT with rows BAT and CAT this gives BC. The result is an empty
        /// string when there are none, and no sorting or list limit applies.
        /// </summary>
        public static string get_FrontHookLetters(string word, HootDataSet hayfield)
        {
            string hooks = "";

            string query;
            query = string.Format("Len(Word) < {0}", Flags.lenLimit + 1);

            String checkWord;
            foreach (System.Data.DataRow row in hayfield.tblLexiconWords.Select(query))
            {
                checkWord = row["Word"].ToString();
                if (checkWord.Length == word.Length + 1)
                {
                    if (word.Equals(checkWord.Substring(1)))
                    {
                        hooks += checkWord[0].ToString();
                    }
                }
            }
            return hooks;
        }

        /// <summary>
        /// Works like the front version but takes the letter after word, so for AT with rows ATE
        /// and ATT it gives ET.
        /// </summary>
        public static string get_BackHookLetters(string word, HootDataSet hayfield)
        {
            string hooks = "";

            string query;
            query = string.Format("Len(Word) < {0}", Flags.lenLimit + 1);

            String checkWord;
            foreach (System.Data.DataRow row in hayfield.tblLexiconWords.Select(query))
            {
                checkWord = row["Word"].ToString();
                if (checkWord.Length == word.Length + 1)
                {
                    if (word.Equals(checkWord.Substring(0, word.Length)))
                    {
                        hooks += checkWord[word.Length].ToString();
                    }
                }
            }
            return hooks;
        }

        /// <summary>
        /// Combines the prefix and suffix searches on the table into one list: words that remain
        /// lexicon words after letters are removed from their front or from their back.
        /// </summary>
        public static List<HookSet> isFix(string letters, HootDataSet hayfield)
        {
            List<HookSet> hooks = new List<HookSet>();

            string query;
            string strippedWord;

            // prefix
            query = string.Format("Word LIKE '{0}*'", escapeFilterValue(letters));
            // Both conditions go into one Select filter, and letters is escaped so that wildcard
            // or quote characters in it match literally.
            query += string.Format(" AND Len(Word) < {0}", Flags.lenLimit + 1);
            foreach (System.Data.DataRow row in hayfield.tblLexiconWords.Select(query))
            {
                // For letters RE and row REDO, the stripped word is DO; HookSet.findWord then
                // looks DO up, and a null result drops the row.
                strippedWord = row["Word"].ToString().Substring(letters.Length);
                HookSet thisWord = HookSet.findWord(strippedWord, hayfield);
                if (thisWord != null)
                {
                    // nextWord is the same object findWord returned, so the appended (re) lands on
                    // that object. The result lists the shorter word, here DO, carrying the
                    // marker.
                    HookSet nextWord = thisWord;
                    nextWord.Fhooks = thisWord.Fhooks + "(" + letters.ToLower() + ")";
                    hooks.Add(nextWord);
                }
            }

            // suffix
            query = string.Format("Word LIKE '*{0}'", escapeFilterValue(letters));
            query += string.Format(" AND Len(Word) < {0}", Flags.lenLimit + 1);
            foreach (System.Data.DataRow row in hayfield.tblLexiconWords.Select(query))
            {
                // Here the letter count is cut from the end instead: for letters ES and row DOES
                // the stripped word is DO, and (es) is put in front of its Bhooks.
                strippedWord = row["Word"].ToString().Substring(0, row["Word"].ToString().Length - letters.Length);
                HookSet thisWord = HookSet.findWord(strippedWord, hayfield);
                if (thisWord != null)
                {
                    HookSet nextWord = thisWord;
                    nextWord.Bhooks = "(" + letters.ToLower() + ")" + thisWord.Bhooks;
                    hooks.Add(nextWord);
                }
            }

            // A base word found by both the prefix pass and the suffix pass appears once for each
            // match.
            hooks = hooks.OrderBy(item => item.Word.Length).ThenBy(item => item.Word.ToString()).ToList();

            if (Flags.listLimited) return Limits.get_LimitedResults(hooks);
            else return hooks;
        }

        /// <summary>
        /// Performs the prefix search alone on the table, with the same stripping and marker as the
        /// prefix half of isFix.
        /// </summary>
        public static List<HookSet> isPrefix(string letters, HootDataSet hayfield)
        {
            List<HookSet> hooks = new List<HookSet>();

            string query;
            string strippedWord;
            query = string.Format("Word LIKE '{0}*'", escapeFilterValue(letters));
            query += string.Format(" AND Len(Word) < {0}", Flags.lenLimit + 1);
            foreach (System.Data.DataRow row in hayfield.tblLexiconWords.Select(query))
            {
                strippedWord = row["Word"].ToString().Substring(letters.Length);
                HookSet thisWord = HookSet.findWord(strippedWord, hayfield);
                if (thisWord != null)
                {
                    HookSet nextWord = thisWord;
                    nextWord.Fhooks = thisWord.Fhooks + "(" + letters.ToLower() + ")";
                    hooks.Add(nextWord);
                }
            }
            hooks = hooks.OrderBy(item => item.Word.Length).ThenBy(item => item.Word.ToString()).ToList();

            if (Flags.listLimited) return Limits.get_LimitedResults(hooks);
            else return hooks;
        }

        /// <summary>
        /// Performs the suffix search alone on the table, matching the suffix half of isFix.
        /// </summary>
        public static List<HookSet> isSuffix(string letters, HootDataSet hayfield)
        {
            List<HookSet> hooks = new List<HookSet>();

            string query;
            string strippedWord;
            query = string.Format("Word LIKE '*{0}'", escapeFilterValue(letters));
            query += string.Format(" AND Len(Word) < {0}", Flags.lenLimit + 1);
            foreach (System.Data.DataRow row in hayfield.tblLexiconWords.Select(query))
            {
                strippedWord = row["Word"].ToString().Substring(0, row["Word"].ToString().Length - letters.Length);
                HookSet thisWord = HookSet.findWord(strippedWord, hayfield);
                if (thisWord != null)
                {
                    HookSet nextWord = thisWord;
                    nextWord.Bhooks = "(" + letters.ToLower() + ")" + thisWord.Bhooks;
                    hooks.Add(nextWord);
                }
            }

            hooks = hooks.OrderBy(item => item.Word.Length).ThenBy(item => item.Word.ToString()).ToList();

            if (Flags.listLimited) return Limits.get_LimitedResults(hooks);
            else return hooks;
        }

        /// <summary>
        /// Here the list supplies the shorter words, and the longer word is built and then looked
        /// up in LexWords.hootData rather than in a parameter.
        /// </summary>
        public static List<HookSet> isPrefix(string letters, List<HookSet> hayfield)
        {
            List<HookSet> hooks = new List<HookSet>();

            string joinedWord;
            foreach (HookSet hs in hayfield)
            {
                // The letters are joined to the front of the word, for example "RE" + "DO" gives
                // "REDO".
                joinedWord = letters + hs.Word;
                HookSet thisWord = HookSet.findWord(joinedWord, LexWords.hootData);
                if (thisWord != null)
                {
                    // A new HookSet is made from hs, so the item in the input list is not
                    // modified. However, the Fhooks given to the copy come from the joined word
                    // thisWord, not from hs, followed by the lowercased letters in parentheses.
                    HookSet nextWord = new HookSet(hs);
                    nextWord.Fhooks = thisWord.Fhooks + "(" + letters.ToLower() + ")";
                    hooks.Add(nextWord);
                }
            }
            hooks = hooks.OrderBy(item => item.Word.Length).ThenBy(item => item.Word.ToString()).ToList();

            if (Flags.listLimited) return Limits.get_LimitedResults(hooks);
            else return hooks;
        }

        public static List<HookSet> isSuffix(string letters, List<HookSet> hayfield)
        {
            List<HookSet> hooks = new List<HookSet>();

            string joinedWord;
            foreach (HookSet hs in hayfield)
            {
                // The letters go after the word, so DO with ES gives DOES. As in isPrefix, the
                // copy receives the marker followed by the joined word's Bhooks.
                joinedWord = hs.Word + letters;
                HookSet thisWord = HookSet.findWord(joinedWord, LexWords.hootData);
                if (thisWord != null)
                {
                    HookSet nextWord = new HookSet(hs);
                    nextWord.Bhooks = "(" + letters.ToLower() + ")" + thisWord.Bhooks;
                    hooks.Add(nextWord);
                }
            }
            hooks = hooks.OrderBy(item => item.Word.Length).ThenBy(item => item.Word.ToString()).ToList();

            if (Flags.listLimited) return Limits.get_LimitedResults(hooks);
            else return hooks;
        }

        /// <summary>
        /// Finds words whose column 1 or column 2 contains the letter.
        /// </summary>
        public static List<HookSet> isHook(char letter, HootDataSet hayfield)
        {
            List<HookSet> hooks = new List<HookSet>();

            string theLetter;
            String query;
            // The letter is lowercased first because string.Contains is case-sensitive, so it can
            // match only lowercase letters stored in those columns.
            theLetter = letter.ToString().ToLower();
            query = string.Format("Len(Word) < {0}", Flags.lenLimit + 1);

            foreach (System.Data.DataRow row in hayfield.tblLexiconWords.Select(query))
                if (row[1].ToString().Contains(theLetter) || row[2].ToString().Contains(theLetter)) hooks.Add(Hoot.Conversions.DataRowToHookSet(row, hayfield));

            hooks = hooks.OrderBy(item => item.Word.Length).ThenBy(item => item.Word.ToString()).ToList();
            if (Flags.listLimited) return Limits.get_LimitedResults(hooks);
            else return hooks;
        }

        /// <summary>
        /// Keeps a word only when the two columns joined together equal the single letter, so the
        /// letter appears once across both and nothing else does. Empty and s match s, but s and s,
        /// which join to ss, do not.
        /// </summary>
        public static List<HookSet> isUniqueHook(char letter, HootDataSet hayfield)
        {
            List<HookSet> hooks = new List<HookSet>();

            string theLetter;
            String query;
            theLetter = letter.ToString().ToLower();
            query = string.Format("Len(Word) < {0}", Flags.lenLimit + 1);
            foreach (System.Data.DataRow row in hayfield.tblLexiconWords.Select(query))
                if (theLetter.Equals(row[1].ToString() + row[2].ToString())) hooks.Add(Hoot.Conversions.DataRowToHookSet(row, hayfield));

            hooks = hooks.OrderBy(item => item.Word.Length).ThenBy(item => item.Word.ToString()).ToList();
            if (Flags.listLimited) return Limits.get_LimitedResults(hooks);
            else return hooks;
        }

        /// <summary>
        /// Tests column 1 alone, with the same lowercase rule as isHook.
        /// </summary>
        public static List<HookSet> isLeftHook(char letter, HootDataSet hayfield)
        {
            List<HookSet> hooks = new List<HookSet>();

            string theLetter;
            String query;
            theLetter = letter.ToString().ToLower();
            query = string.Format("Len(Word) < {0}", Flags.lenLimit + 1);
            foreach (System.Data.DataRow row in hayfield.tblLexiconWords.Select(query))
                if (row[1].ToString().Contains(theLetter)) hooks.Add(Hoot.Conversions.DataRowToHookSet(row, hayfield));

            hooks = hooks.OrderBy(item => item.Word.Length).ThenBy(item => item.Word.ToString()).ToList();

            if (Flags.listLimited) return Limits.get_LimitedResults(hooks);
            else return hooks;
        }

        /// <summary>
        /// Tests column 2 alone, with the same lowercase rule as isHook.
        /// </summary>
        public static List<HookSet> isRightHook(char letter, HootDataSet hayfield)
        {
            List<HookSet> hooks = new List<HookSet>();

            string theLetter;
            String query;
            theLetter = letter.ToString().ToLower();
            query = string.Format("Len(Word) < {0}", Flags.lenLimit + 1);
            foreach (System.Data.DataRow row in hayfield.tblLexiconWords.Select(query))
                if (row[2].ToString().Contains(theLetter)) hooks.Add(Hoot.Conversions.DataRowToHookSet(row, hayfield));

            hooks = hooks.OrderBy(item => item.Word.Length).ThenBy(item => item.Word.ToString()).ToList();
            if (Flags.listLimited) return Limits.get_LimitedResults(hooks);
            else return hooks;
        }

        /// <summary>
        /// Fills in hook letters for each word in inlist by scanning table words exactly one letter
        /// longer; no lenLimit cap applies.
        /// </summary>
        public static List<HookSet> get_ListHooks(List<HookSet> inlist, HootDataSet hayfield)
        {
            // ToList copies the list but not the HookSet objects, so letters appended below also
            // show on the objects in inlist. Letters already in Fhooks or Bhooks are kept, and new
            // ones are added after them.
            List<HookSet> hooks = inlist.ToList();
            string query, checkWord;
            Int32 wID;

            foreach (HookSet hs in hooks)
            {
                // The query already selects only words one letter longer, so the length check
                // inside the loop always passes. Each word in the list costs one full Select.
                query = string.Format("Len(Word) = {0}", hs.Word.Length + 1);
                foreach (System.Data.DataRow row in hayfield.tblLexiconWords.Select(query))
                {
                    wID = (int)row["WordID"];
                    checkWord = row["Word"].ToString();
                    if (checkWord.Length == hs.Word.Length + 1)
                    {
                        if (hs.Word.Equals(checkWord.Substring(1))) hs.Fhooks += checkWord[0].ToString();
                        // Since checkWord is one letter longer than hs.Word, its last character is
                        // the same as checkWord[hs.Word.Length].
                        if (hs.Word.Equals(checkWord.Substring(0, hs.Word.Length))) hs.Bhooks += checkWord[checkWord.Length - 1].ToString();
                    }
                }
                // Letters are lowercased but not sorted, so they keep table row order.
                hs.Fhooks = hs.Fhooks.ToLower();
                hs.Bhooks = hs.Bhooks.ToLower();
            }
            hooks = hooks.OrderBy(item => item.Word.Length).ThenBy(item => item.Word.ToString()).ToList();

            if (Flags.listLimited) return Limits.get_LimitedResults(hooks);
            else return hooks;
        }

        /// <summary>
        /// Builds fresh HookSet objects with empty hooks, so inlist is not changed, then finds
        /// hooks for them in one pass over table words of exactly length letters.
        /// </summary>
        public static List<HookSet> show_Hooks(List<HookSet> inlist, HootDataSet hayfield, int length)
        {
            string query;
            query = string.Format("Len(Word) = {0}", length);

            List<HookSet> hooks = new List<HookSet>();
            string af = "";
            string bf = "";

            foreach (HookSet wd in inlist)
                hooks.Add(new HookSet { WordID = wd.WordID, Word = wd.Word, Fhooks = af, Bhooks = bf });

            String checkWord;
            Int32 wID;

            // Rows drive the outer loop, and every list item is tested against each row. Only
            // items length - 1 letters long can match, so for three-letter words a length of 4
            // fills in hooks, and items of other lengths keep empty hooks.
            foreach (System.Data.DataRow row in hayfield.tblLexiconWords.Select(query))
            {
                
                wID = (int)row["WordID"];
                checkWord = row["Word"].ToString();
                foreach (HookSet hs in hooks)
                {
                    if (checkWord.Length == hs.Word.Length + 1)
                    {
                        if (hs.Word.Equals(checkWord.Substring(1))) hs.Fhooks += checkWord[0].ToString();
                        if (hs.Word.Equals(checkWord.Substring(0, hs.Word.Length))) hs.Bhooks += checkWord[checkWord.Length - 1].ToString();
                    }
                }
                
            }
            // After lowercasing, each hook string is passed through StringUtils.SortString,
            // whereas get_ListHooks leaves letters in table order.
            foreach (HookSet hs in hooks)
            {
                hs.Fhooks = hs.Fhooks.ToLower();
                hs.Bhooks = hs.Bhooks.ToLower();
                hs.Fhooks = StringUtils.SortString(hs.Fhooks);
                hs.Bhooks = StringUtils.SortString(hs.Bhooks);
            }
            hooks = hooks.OrderBy(item => item.Word.Length).ThenBy(item => item.Word.ToString()).ToList();

            if (Flags.listLimited) return Limits.get_LimitedResults(hooks);
            else return hooks;
        }
    }
}
