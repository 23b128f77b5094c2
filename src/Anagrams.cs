/*
 * Finds lexicon words by their letters: exact anagrams, subanagrams, superanagrams, compound
 * anagrams, neighbour-letter swaps and one-letter substitutions of an input string. Most searches
 * come in two overloads. One scans HootDataSet.tblLexiconWords through a DataTable.Select length
 * filter and builds results with Conversions.DataRowToHookSet. The other scans an in-memory
 * List<HookSet> and returns its entries as they are. The letter tests share one scheme: per-letter
 * counts in 26 slots, with '?' counted as a blank that can stand for any letter. Most results are
 * sorted by length and then by word, then cut by Limits.get_LimitedResults when Flags.listLimited
 * is set. The compound searches chain a superanagram search with an anagram search.
 */
namespace Hoot
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Linq;

    /// <summary>
    /// Holds only static methods and keeps no state between calls; results depend on the shared
    /// Flags.listLimited and, for one subanagram overload, Flags.lenLimit.
    /// </summary>
    internal class Anagrams
    {
        /// <summary>
        /// Selects stems of exactly size characters whose StemType equals type and wraps each stem
        /// text in a new HookSet. Results keep the order Select returns, with no sorting before the
        /// optional limit.
        /// </summary>
        public static List<HookSet> get_Stems(HootDataSet hayfield, int size, int type)
        {
            // DataColumn expression syntax; for size 5 and type 2 it reads Len(Stem) = 5 AND
            // StemType = 2, and both values are integers so no quoting is needed.
            string filterExpression = string.Format("Len(Stem) = {0} AND StemType = {1}", size, type);
            List<HookSet> list = new List<HookSet>();
            foreach (DataRow row in hayfield.tblStems.Select(filterExpression))
            {
                string word = row["Stem"].ToString();
                int wordID = (int) row["StemID"];
                list.Add(new HookSet { WordID = 0, Word = word });
            }
            // The limit is applied last, so it trims the full list built from the table.
            if (Flags.listLimited)
            {
                list = Limits.get_LimitedResults(list);
            }
            return list;
        }

        /// <summary>
        /// Returns lexicon words with exactly the input's length that use all the input letters,
        /// each '?' standing for any one letter. Input must be uppercase A to Z or '?', since any
        /// other character indexes outside the 26 counters.
        /// </summary>
        public static List<HookSet> get_anagrams(string word, HootDataSet hayfield)
        {
            List<HookSet> list = new List<HookSet>();
            char[] searchLetters = word.ToCharArray();
            string filterExpression = string.Format("Len(Word) = {0}", word.Length);
            // Slot 0 counts A and slot 25 counts Z. searchCounts is filled once, while wordCounts
            // is reused and cleared for every row.
            short[] searchCounts = new short[26];
            short[] wordCounts = new short[26];
            int index = 0;
            int blanks = 0;
            for (index = 0; index < searchLetters.Length; index++)
            {
                // A '?' adds to blanks and to no letter slot, so blanks later make up letters the
                // fixed input lacks.
                if (searchLetters[index] == '?')
                {
                    blanks++;
                }
                else
                {
                    searchCounts[searchLetters[index] - 'A']++;
                }
            }
            // Only rows of the input's length come back from Select, so the per-row work is just
            // the letter-count comparison.
            foreach (DataRow row in hayfield.tblLexiconWords.Select(filterExpression))
            {
                // matched starts at the blank count and adds, per letter, the overlap of input and
                // word counts. Example: input AB? gives A=1, B=1, blanks=1; word CAB adds 1 for A
                // and 1 for B, reaching 3, equal to the length, so it matches, while CAD reaches
                // only 2 and is rejected.
                int matched = blanks;
                char blankLetter = ' ';
                char[] wordLetters = row["Word"].ToString().ToCharArray();
                for (index = 0; index < 26; index++)
                {
                    wordCounts[index] = 0;
                }
                for (index = 0; index < wordLetters.Length; index++)
                {
                    wordCounts[wordLetters[index] - 'A']++;
                }
                for (index = 0; index < 26; index++)
                {
                    matched += Math.Min(searchCounts[index], wordCounts[index]);
                }
                // Equality with the input length means every fixed letter was found in the word
                // and the blanks cover exactly the rest.
                if ((matched == searchLetters.Length) && (searchLetters.Length == wordLetters.Length))
                {
                    // The item comes from Conversions.DataRowToHookSet, which supplies the Special
                    // string edited below.
                    HookSet item = Conversions.DataRowToHookSet(row, hayfield);
                    // This finds a letter whose count differs between the input and the word,
                    // which is the letter a blank stands for. When several letters differ, the
                    // last one in alphabetical order is kept, and blankLetter stays ' ' when there are
                    // no blanks.
                    for (index = 0; index < 26; index++)
                    {
                        if (searchCounts[index] != wordCounts[index])
                        {
                            blankLetter = Convert.ToChar(index + 'A');
                        }
                    }
                    // IndexOf finds only the first occurrence, so a letter appearing twice in
                    // Special has just its first copy marked.
                    int position = item.Special.IndexOf(blankLetter);
                    // The Special string is left unchanged when no differing letter is found.
                    if (position >= 0)
                    {
                        // Adding 0x20 turns an ASCII capital into its lowercase form, e.g. 'E'
                        // (0x45) becomes 'e' (0x65), which marks the letter supplied by a blank.
                        item.Special = item.Special.Substring(0, position) + Convert.ToChar(blankLetter + 0x20).ToString() + item.Special.Substring(position + 1);
                    }
                    list.Add(item);
                }
            }
            // Sorting happens before the limit, so a trimmed list keeps the shortest words first
            // and alphabetical order within each length.
            list = (from item in list orderby item.Word.Length, item.Word.ToString() select item).ToList();
            if (Flags.listLimited)
            {
                list = Limits.get_LimitedResults(list);
            }
            return list;
        }

        /// <summary>
        /// Applies the same count test as the data-set overload to an in-memory list. Matching
        /// HookSet objects are added unchanged, with no lowercase marking for blanks.
        /// </summary>
        public static List<HookSet> get_anagrams(string word, List<HookSet> hayfield)
        {
            List<HookSet> list = new List<HookSet>();
            char[] searchLetters = word.ToCharArray();
            short[] searchCounts = new short[26];
            short[] wordCounts = new short[26];
            int index = 0;
            int blanks = 0;
            for (index = 0; index < searchLetters.Length; index++)
            {
                if (searchLetters[index] == '?')
                {
                    blanks++;
                }
                else
                {
                    searchCounts[searchLetters[index] - 'A']++;
                }
            }
            // The LINQ length filter plays the role of the Select expression in the data-set
            // overload.
            foreach (HookSet set in from x in hayfield where x.Word.Length == word.Length select x)
            {
                int matched = blanks;
                char[] wordLetters = set.Word.ToCharArray();
                for (index = 0; index < 26; index++)
                {
                    wordCounts[index] = 0;
                }
                for (index = 0; index < wordLetters.Length; index++)
                {
                    wordCounts[wordLetters[index] - 'A']++;
                }
                for (index = 0; index < 26; index++)
                {
                    matched += Math.Min(searchCounts[index], wordCounts[index]);
                }
                if ((matched == searchLetters.Length) && (searchLetters.Length == wordLetters.Length))
                {
                    list.Add(set);
                }
            }
            // Same ordering and limit as the data-set overload.
            list = (from item in list orderby item.Word.Length, item.Word.ToString() select item).ToList();
            if (Flags.listLimited)
            {
                return Limits.get_LimitedResults(list);
            }
            return list;
        }

        /// <summary>
        /// Finds words of exactly size letters that contain all the input letters, then lists the
        /// anagrams of each word's leftover letters, pairing the input with every such second word.
        /// </summary>
        public static List<HookSet> get_CompoundAnagram(string word, HootDataSet hayfield, int size)
        {
            List<HookSet> list = new List<HookSet>();
            char[] searchLetters = word.ToCharArray();
            string remainder = "";
            int position = 0;
            // Passing size as both bounds restricts the long words to that single length.
            List<HookSet> superanagrams = get_superanagram(word, hayfield, size, size);
            foreach (HookSet longWord in superanagrams)
            {
                remainder = longWord.Word;
                // Removes one occurrence per input letter, so repeated letters are removed as
                // often as they appear. For an input of plain letters, every removal finds its
                // letter, because the superanagram test already found each one in the long word.
                // Example: input CAT and long word TACKS leave KS.
                foreach (char ch in searchLetters)
                {
                    position = remainder.IndexOf(ch);
                    remainder = remainder.Remove(position, 1);
                }
                // The remainder is searched as an exact anagram, so a second word has exactly size
                // minus the input length letters.
                List<HookSet> secondWords = get_anagrams(remainder, hayfield);
                foreach (HookSet secondWord in secondWords)
                {
                    // Each pairing gets its own copy of the long word's HookSet, so items from one
                    // long word differ only in Special, which reads input+second=long.
                    HookSet item = new HookSet(longWord) {
                        Special = word + "+" + secondWord.Word + "=" + longWord.Word
                    };
                    list.Add(item);
                }
            }
            // No sort or limit is applied here; the order follows the sorted superanagram list,
            // and both inner searches already apply the limit when Flags.listLimited is set.
            return list;
        }

        /// <summary>
        /// Same steps as the data-set overload, run against the list overloads of the superanagram
        /// and anagram searches.
        /// </summary>
        public static List<HookSet> get_CompoundAnagram(string word, List<HookSet> hayfield, int size)
        {
            List<HookSet> list = new List<HookSet>();
            HookSet item;
            char[] searchLetters = word.ToCharArray();
            string remainder = "";
            int position = 0;
            List<HookSet> superanagrams = get_superanagram(word, hayfield, size, size);
            foreach (HookSet longWord in superanagrams)
            {
                remainder = longWord.Word;
                foreach (char ch in searchLetters)
                {
                    position = remainder.IndexOf(ch);
                    remainder = remainder.Remove(position, 1);
                }
                // Second words come from the same list as the long words, so both parts of each
                // compound are entries of that list.
                List<HookSet> secondWords = get_anagrams(remainder, hayfield);
                foreach (HookSet secondWord in secondWords)
                {
                    item = new HookSet(longWord);
                    item.Special = word + "+" + secondWord.Word + "=" + longWord.Word;
                    list.Add(item);
                }
            }
            return list;
        }

        /// <summary>
        /// Counts the words get_anagrams would return from the data set, using the same test. It
        /// builds no HookSets and ignores Flags.listLimited, so the count is never cut by the list
        /// limit.
        /// </summary>
        public static int count_anagrams(string word, HootDataSet hayfield)
        {
            int count = 0;
            char[] searchLetters = word.ToCharArray();
            string filterExpression = string.Format("Len(Word) = {0}", word.Length);
            short[] searchCounts = new short[26];
            short[] wordCounts = new short[26];
            int index = 0;
            int blanks = 0;
            for (index = 0; index < searchLetters.Length; index++)
            {
                if (searchLetters[index] == '?')
                {
                    blanks++;
                }
                else
                {
                    searchCounts[searchLetters[index] - 'A']++;
                }
            }
            foreach (DataRow row in hayfield.tblLexiconWords.Select(filterExpression))
            {
                int matched = blanks;
                char[] wordLetters = row["Word"].ToString().ToCharArray();
                for (index = 0; index < 26; index++)
                {
                    wordCounts[index] = 0;
                }
                for (index = 0; index < wordLetters.Length; index++)
                {
                    wordCounts[wordLetters[index] - 'A']++;
                }
                for (index = 0; index < 26; index++)
                {
                    matched += Math.Min(searchCounts[index], wordCounts[index]);
                }
                if ((matched == searchLetters.Length) && (searchLetters.Length == wordLetters.Length))
                {
                    count++;
                }
            }
            return count;
        }

        /// <summary>
        /// Returns lexicon words of at least minlength letters that can be spelled from the input
        /// letters, each '?' supplying one missing letter.
        /// </summary>
        public static List<HookSet> get_subanagrams(string word, HootDataSet hayfield, int minlength)
        {
            List<HookSet> list = new List<HookSet>();
            char[] searchLetters = word.ToCharArray();
            short[] searchCounts = new short[26];
            short[] wordCounts = new short[26];
            int index = 0;
            int blanks = 0;
            for (index = 0; index < searchLetters.Length; index++)
            {
                if (searchLetters[index] == '?')
                {
                    blanks++;
                }
                else
                {
                    searchCounts[searchLetters[index] - 'A']++;
                }
            }
            // The upper length bound comes from Flags.lenLimit, not from the input; lenLimit 8
            // gives Len(Word) < 9, so words of up to 8 letters are scanned.
            string filterExpression = string.Format("Len(Word) < {0}", Flags.lenLimit + 1);
            foreach (DataRow row in hayfield.tblLexiconWords.Select(filterExpression))
            {
                int matched = blanks;
                char[] wordLetters = row["Word"].ToString().ToCharArray();
                for (index = 0; index < 26; index++)
                {
                    wordCounts[index] = 0;
                }
                for (index = 0; index < wordLetters.Length; index++)
                {
                    wordCounts[wordLetters[index] - 'A']++;
                }
                for (index = 0; index < 26; index++)
                {
                    matched += Math.Min(searchCounts[index], wordCounts[index]);
                }
                // matched of at least the word length means every letter of the word is covered by
                // an input letter or a blank. Example: input CAT? (blanks 1) gives AT a score of
                // 1+1+1=3, at least 2, so it is kept; ZZ scores only 1 and is dropped; a
                // one-letter word is dropped when minlength is 2.
                if (((matched >= minlength) && (matched >= wordLetters.Length)) && (wordLetters.Length >= minlength))
                {
                    list.Add(Conversions.DataRowToHookSet(row, hayfield));
                }
            }
            // Results are ordered by length and then alphabetically before the optional limit.
            list = (from item in list orderby item.Word.Length, item.Word.ToString() select item).ToList();
            if (Flags.listLimited)
            {
                return Limits.get_LimitedResults(list);
            }
            return list;
        }

        /// <summary>
        /// Same test as the data-set overload over an in-memory list.
        /// </summary>
        public static List<HookSet> get_subanagrams(string word, List<HookSet> hayfield, int minlength)
        {
            List<HookSet> list = new List<HookSet>();
            char[] searchLetters = word.ToCharArray();
            short[] searchCounts = new short[26];
            short[] wordCounts = new short[26];
            int index = 0;
            int blanks = 0;
            for (index = 0; index < searchLetters.Length; index++)
            {
                if (searchLetters[index] == '?')
                {
                    blanks++;
                }
                else
                {
                    searchCounts[searchLetters[index] - 'A']++;
                }
            }
            // Only entries strictly shorter than the input are scanned, so a full-length anagram
            // of the input is not returned by this overload.
            foreach (HookSet set in from x in hayfield where x.Word.Length < word.Length select x)
            {
                int matched = blanks;
                char[] wordLetters = set.Word.ToCharArray();
                for (index = 0; index < 26; index++)
                {
                    wordCounts[index] = 0;
                }
                for (index = 0; index < wordLetters.Length; index++)
                {
                    wordCounts[wordLetters[index] - 'A']++;
                }
                for (index = 0; index < 26; index++)
                {
                    matched += Math.Min(searchCounts[index], wordCounts[index]);
                }
                if (((matched >= minlength) && (matched >= wordLetters.Length)) && (wordLetters.Length >= minlength))
                {
                    list.Add(set);
                }
            }
            list = (from item in list orderby item.Word.Length, item.Word.ToString() select item).ToList();
            if (Flags.listLimited)
            {
                return Limits.get_LimitedResults(list);
            }
            return list;
        }

        /// <summary>
        /// Returns words from the input's length up to maxlength that contain every input letter,
        /// each '?' matching any one letter of the word.
        /// </summary>
        public static List<HookSet> get_superanagram(string word, HootDataSet hayfield, int maxlength)
        {
            List<HookSet> list = new List<HookSet>();
            char[] searchLetters = word.ToCharArray();
            short[] searchCounts = new short[26];
            short[] wordCounts = new short[26];
            int index = 0;
            int blanks = 0;
            for (index = 0; index < searchLetters.Length; index++)
            {
                if (searchLetters[index] == '?')
                {
                    blanks++;
                }
                else
                {
                    searchCounts[searchLetters[index] - 'A']++;
                }
            }
            // Sets only the upper bound: maxlength 7 gives Len(Word) < 8.
            string filterExpression = string.Format("Len(Word) < {0}", maxlength + 1);
            foreach (DataRow row in hayfield.tblLexiconWords.Select(filterExpression))
            {
                int matched = blanks;
                char[] wordLetters = row["Word"].ToString().ToCharArray();
                // The lower bound, at least the input's length, is checked here in code.
                if (wordLetters.Length >= word.Length)
                {
                    for (index = 0; index < 26; index++)
                    {
                        wordCounts[index] = 0;
                    }
                    for (index = 0; index < wordLetters.Length; index++)
                    {
                        wordCounts[wordLetters[index] - 'A']++;
                    }
                    for (index = 0; index < 26; index++)
                    {
                        matched += Math.Min(searchCounts[index], wordCounts[index]);
                    }
                    // Equality with the input length means every fixed letter was found; letters
                    // of the word beyond those are free. Example: CAT against CART scores 3 and
                    // matches, while against TAKES it scores 2 (no C) and is rejected.
                    if (matched == searchLetters.Length)
                    {
                        list.Add(Conversions.DataRowToHookSet(row, hayfield));
                    }
                }
            }
            list = (from item in list orderby item.Word.Length, item.Word.ToString() select item).ToList();
            if (Flags.listLimited)
            {
                return Limits.get_LimitedResults(list);
            }
            return list;
        }

        /// <summary>
        /// Same test as the data-set overload, with both length bounds applied in the LINQ filter.
        /// </summary>
        public static List<HookSet> get_superanagram(string word, List<HookSet> hayfield, int maxlength)
        {
            List<HookSet> list = new List<HookSet>();
            char[] searchLetters = word.ToCharArray();
            short[] searchCounts = new short[26];
            short[] wordCounts = new short[26];
            int index = 0;
            int blanks = 0;
            for (index = 0; index < searchLetters.Length; index++)
            {
                if (searchLetters[index] == '?')
                {
                    blanks++;
                }
                else
                {
                    searchCounts[searchLetters[index] - 'A']++;
                }
            }
            // Words must be at least as long as the input, so exact anagrams are included, as in
            // the DataSet overload.
            foreach (HookSet set in from x in hayfield
                where x.Word.Length < (maxlength + 1) && x.Word.Length >= word.Length
                select x)
            {
                int matched = blanks;
                char[] wordLetters = set.Word.ToCharArray();
                if (wordLetters.Length >= word.Length)
                {
                    for (index = 0; index < 26; index++)
                    {
                        wordCounts[index] = 0;
                    }
                    for (index = 0; index < wordLetters.Length; index++)
                    {
                        wordCounts[wordLetters[index] - 'A']++;
                    }
                    for (index = 0; index < 26; index++)
                    {
                        matched += Math.Min(searchCounts[index], wordCounts[index]);
                    }
                    if (matched == searchLetters.Length)
                    {
                        list.Add(set);
                    }
                }
            }
            list = (from item in list orderby item.Word.Length, item.Word.ToString() select item).ToList();
            if (Flags.listLimited)
            {
                return Limits.get_LimitedResults(list);
            }
            return list;
        }

        /// <summary>
        /// Same test as the three-argument form, with word lengths limited to minlength through
        /// maxlength inclusive; get_CompoundAnagram calls it with both bounds equal.
        /// </summary>
        public static List<HookSet> get_superanagram(string word, HootDataSet hayfield, int minlength, int maxlength)
        {
            List<HookSet> list = new List<HookSet>();
            char[] searchLetters = word.ToCharArray();
            short[] searchCounts = new short[26];
            short[] wordCounts = new short[26];
            int index = 0;
            int blanks = 0;
            for (index = 0; index < searchLetters.Length; index++)
            {
                if (searchLetters[index] == '?')
                {
                    blanks++;
                }
                else
                {
                    searchCounts[searchLetters[index] - 'A']++;
                }
            }
            // With minlength 5 and maxlength 7 the expression is Len(Word) < 8 AND Len(Word) > 4,
            // which selects words of 5 to 7 letters.
            string filterExpression = string.Format("Len(Word) < {0} AND Len(Word) > {1}", maxlength + 1, minlength - 1);
            foreach (DataRow row in hayfield.tblLexiconWords.Select(filterExpression))
            {
                int matched = blanks;
                char[] wordLetters = row["Word"].ToString().ToCharArray();
                // Words shorter than the input are still skipped when minlength is below the
                // input's length.
                if (wordLetters.Length >= word.Length)
                {
                    for (index = 0; index < 26; index++)
                    {
                        wordCounts[index] = 0;
                    }
                    for (index = 0; index < wordLetters.Length; index++)
                    {
                        wordCounts[wordLetters[index] - 'A']++;
                    }
                    for (index = 0; index < 26; index++)
                    {
                        matched += Math.Min(searchCounts[index], wordCounts[index]);
                    }
                    if (matched == searchLetters.Length)
                    {
                        list.Add(Conversions.DataRowToHookSet(row, hayfield));
                    }
                }
            }
            list = (from item in list orderby item.Word.Length, item.Word.ToString() select item).ToList();
            if (Flags.listLimited)
            {
                return Limits.get_LimitedResults(list);
            }
            return list;
        }

        /// <summary>
        /// Same test over an in-memory list, reading characters directly from set.Word rather than
        /// from a copied array.
        /// </summary>
        public static List<HookSet> get_superanagram(string word, List<HookSet> hayfield, int minlength, int maxlength)
        {
            List<HookSet> list = new List<HookSet>();
            char[] searchLetters = word.ToCharArray();
            short[] searchCounts = new short[26];
            short[] wordCounts = new short[26];
            int index = 0;
            int blanks = 0;
            for (index = 0; index < searchLetters.Length; index++)
            {
                if (searchLetters[index] == '?')
                {
                    blanks++;
                }
                else
                {
                    searchCounts[searchLetters[index] - 'A']++;
                }
            }
            // The two comparisons select lengths from minlength through maxlength inclusive,
            // matching the data-set overload's expression.
            foreach (HookSet set in from x in hayfield
                where x.Word.Length < (maxlength + 1) && x.Word.Length > (minlength - 1)
                select x)
            {
                int matched = blanks;
                if (set.Word.Length >= word.Length)
                {
                    for (index = 0; index < 26; index++)
                    {
                        wordCounts[index] = 0;
                    }
                    for (index = 0; index < set.Word.Length; index++)
                    {
                        wordCounts[set.Word[index] - 'A']++;
                    }
                    for (index = 0; index < 26; index++)
                    {
                        matched += Math.Min(searchCounts[index], wordCounts[index]);
                    }
                    if (matched == searchLetters.Length)
                    {
                        list.Add(set);
                    }
                }
            }
            list = (from item in list orderby item.Word.Length, item.Word.ToString() select item).ToList();
            if (Flags.listLimited)
            {
                return Limits.get_LimitedResults(list);
            }
            return list;
        }

        /// <summary>
        /// Returns words formed by swapping one pair of neighbouring letters in the input. Results
        /// come in order of swap position and are not sorted before the limit.
        /// </summary>
        public static List<HookSet> get_transpositions(string word, HootDataSet hayfield)
        {
            char[] letters = word.ToCharArray();
            HookSet item;
            List<HookSet> list = new List<HookSet>();
            // A word of n letters gives n-1 swaps; an empty or one-letter word gives none and
            // returns an empty list.
            for (int i = 0; i < (letters.Length - 1); i++)
            {
                char temp = letters[i];
                letters[i] = letters[i + 1];
                letters[i + 1] = temp;
                string swapped = new string(letters);
                // A null result from HookSet.findWord means the swapped string was not found, so
                // nothing is added.
                item = HookSet.findWord(swapped, hayfield);
                if (item != null)
                {
                    // Equal neighbours mean the swap reproduced the input itself, as with the OO
                    // in TOOK, so that lookup is not reported.
                    if (letters[i] != letters[i + 1])
                    {
                        list.Add(item);
                    }
                }
                // Swapping back restores the input, so each position's swap starts from the
                // original word rather than building on earlier swaps.
                temp = letters[i];
                letters[i] = letters[i + 1];
                letters[i + 1] = temp;
            }
            if (Flags.listLimited)
            {
                return Limits.get_LimitedResults(list);
            }
            return list;
        }

        /// <summary>
        /// Same swap-and-restore steps as the data-set overload, with lookups done by
        /// Judge.findWord against the list.
        /// </summary>
        public static List<HookSet> get_transpositions(string word, List<HookSet> hayfield)
        {
            HookSet item;
            char[] letters = word.ToCharArray();
            List<HookSet> list = new List<HookSet>();
            for (int i = 0; i < (letters.Length - 1); i++)
            {
                char temp = letters[i];
                letters[i] = letters[i + 1];
                letters[i + 1] = temp;
                string swapped = new string(letters);
                item = Judge.findWord(swapped, hayfield);
                if (item != null)
                {
                    if (letters[i] != letters[i + 1])
                    {
                        list.Add(item);
                    }
                }
                temp = letters[i];
                letters[i] = letters[i + 1];
                letters[i + 1] = temp;
            }
            if (Flags.listLimited)
            {
                return Limits.get_LimitedResults(list);
            }
            return list;
        }

        /// <summary>
        /// Returns same-length words that differ from the input in exactly one position. The input
        /// itself, with no differences, is excluded. Example: CAT finds CUT (2 of 3 positions
        /// equal) but not CUB (1 of 3).
        /// </summary>
        public static List<HookSet> get_misspells(string word, HootDataSet hayfield)
        {
            List<HookSet> list = new List<HookSet>();
            char[] searchLetters = word.ToCharArray();
            string filterExpression = string.Format("Len(Word) = {0}", word.Length);
            int index = 0;
            int matched = 0;
            foreach (DataRow row in hayfield.tblLexiconWords.Select(filterExpression))
            {
                char[] wordLetters = row["Word"].ToString().ToCharArray();
                matched = 0;
                // The comparison is positional, and a '?' in the input is compared as a plain
                // character rather than treated as a blank.
                for (index = 0; index < wordLetters.Length; index++)
                {
                    if (wordLetters[index] == searchLetters[index])
                    {
                        matched++;
                    }
                }
                if ((matched == (searchLetters.Length - 1)) && (searchLetters.Length == wordLetters.Length))
                {
                    list.Add(Conversions.DataRowToHookSet(row, hayfield));
                }
            }
            list = (from item in list orderby item.Word.Length, item.Word.ToString() select item).ToList();
            if (Flags.listLimited)
            {
                return Limits.get_LimitedResults(list);
            }
            return list;
        }

        /// <summary>
        /// Same positional test as the data-set overload over an in-memory list.
        /// </summary>
        public static List<HookSet> get_misspells(string word, List<HookSet> hayfield)
        {
            List<HookSet> list = new List<HookSet>();
            char[] searchLetters = word.ToCharArray();
            int index = 0;
            int matched = 0;
            // Filtering to the input's length keeps index within searchLetters for every entry
            // compared.
            foreach (HookSet set in from x in hayfield where x.Word.Length == word.Length select x)
            {
                matched = 0;
                for (index = 0; index < set.Word.Length; index++)
                {
                    if (set.Word[index] == searchLetters[index])
                    {
                        matched++;
                    }
                }
                if ((matched == (searchLetters.Length - 1)) && (searchLetters.Length == set.Word.Length))
                {
                    list.Add(set);
                }
            }
            list = (from item in list orderby item.Word.Length, item.Word.ToString() select item).ToList();
            if (Flags.listLimited)
            {
                return Limits.get_LimitedResults(list);
            }
            return list;
        }

        /// <summary>
        /// Filters the list down to entries that can be spelled from the rack in word, with '?' as
        /// blanks. It uses the subanagram test, but scans every entry with no length prefilter, so
        /// words using the whole rack are kept too.
        /// </summary>
        public static List<HookSet> rackfilter(string word, List<HookSet> hayfield)
        {
            // A fixed minimum, so one-letter entries are never returned.
            int minlength = 2;
            List<HookSet> list = new List<HookSet>();
            char[] searchLetters = word.ToCharArray();
            short[] searchCounts = new short[26];
            short[] wordCounts = new short[26];
            int index = 0;
            int blanks = 0;
            for (index = 0; index < searchLetters.Length; index++)
            {
                // Characters other than '?' and A to Z are skipped, counting neither as letters
                // nor as blanks; the other searches would instead index outside the counters.
                if (searchLetters[index] != '?')
                {
                    if ((searchLetters[index] >= 'A') && (searchLetters[index] <= 'Z'))
                    {
                        searchCounts[searchLetters[index] - 'A']++;
                    }
                    continue;
                }
                blanks++;
            }
            foreach (HookSet set in hayfield)
            {
                int matched = blanks;
                char[] wordLetters = set.Word.ToCharArray();
                for (index = 0; index < 26; index++)
                {
                    wordCounts[index] = 0;
                }
                for (index = 0; index < wordLetters.Length; index++)
                {
                    wordCounts[wordLetters[index] - 'A']++;
                }
                for (index = 0; index < 26; index++)
                {
                    matched += Math.Min(searchCounts[index], wordCounts[index]);
                }
                // Same coverage test as get_subanagrams: the word's letters must all be covered by
                // rack letters or blanks.
                if (((matched >= minlength) && (matched >= wordLetters.Length)) && (wordLetters.Length >= minlength))
                {
                    list.Add(set);
                }
            }
            // Ordered by length and then alphabetically before the optional limit.
            list = (from item in list orderby item.Word.Length, item.Word.ToString() select item).ToList();
            if (Flags.listLimited)
            {
                return Limits.get_LimitedResults(list);
            }
            return list;
        }
    }
}
