using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;

namespace Hoot
{
    class Letters
    {
        /// <summary>
        /// Returns every lexicon word whose length equals count, sorted by length and then
        /// alphabetically. A count of zero or less matches nothing, so the result is empty.
        /// </summary>
        public static List<HookSet> get_ByLetterCount(int count, HootDataSet hayfield)
        {
            // declare variables
            List<HookSet> resultList = new List<HookSet>();
            string data;


            // This is a full scan of the word table with no row filter, so the cost grows with the
            // size of the lexicon and does not depend on count.
            foreach (DataRow dr in hayfield.tblLexiconWords.Rows)
            {
                data = dr["Word"].ToString();
                if (data.Length == count)
                {
                    resultList.Add(Conversions.DataRowToHookSet(dr, hayfield));
                }
            } // end foreach dr loop

            // sort by length, then alphabetically
            resultList = resultList.OrderBy(item => item.Word.Length).ThenBy(item => item.Word.ToString()).ToList();

            // if user has selected to limit the number of outputs
            // run limitList subroutine
            if (Flags.listLimited)
                return Limits.get_LimitedResults(resultList);
            else
                return resultList;
        }



        /// <summary>
        /// This overload filters a list that has already been built, so it can narrow earlier
        /// results. The items are reused as they are, with no conversion from a DataRow.
        /// </summary>
        public static List<HookSet> get_ByLetterCount(int count, List<HookSet> hayfield)
        {
            // declare variables
            List<HookSet> resultList = new List<HookSet>();
            foreach (HookSet item in hayfield)
            {
                if (item.Word.Length == count)
                    resultList.Add(item);
            } // end foreach dr loop
            // sort by length, then alphabetically
            resultList = resultList.OrderBy(item => item.Word.Length).ThenBy(item => item.Word.ToString()).ToList();
            // if user has selected to limit the number of outputs
            // run limitList subroutine
            if (Flags.listLimited)
                return Limits.get_LimitedResults(resultList);
            else
                return resultList;
        }

        /// <summary>
        /// A zero for min or for max means that bound is open. When both are zero, the second and
        /// third loops both run and every word is added twice, once for each bound.
        /// </summary>
        public static List<HookSet> get_MinMax(int min, int max, HootDataSet hayfield)
        {
            // declare variables
            List<HookSet> resultList = new List<HookSet>();
            string wordText = "";
            // A negative bound fits none of the three branches, so nothing is collected and the
            // result is empty.
            if (min > 0 && max > 0)
            {
                foreach (DataRow dr in hayfield.tblLexiconWords.Rows)
                {
                    wordText = dr["Word"].ToString();
                    if (wordText.Length >= min && !(wordText.Length > max))
                        resultList.Add(Conversions.DataRowToHookSet(dr, hayfield));
                } // end foreach loop
            } // end if
            // With min at zero, only the upper bound applies. If max is also zero, no word is
            // short enough, but the max loop below still adds every word.
            if (min == 0)
            {
                foreach (DataRow dr in hayfield.tblLexiconWords.Rows)
                {
                    wordText = dr["Word"].ToString();
                    if (!(wordText.Length > max))
                        resultList.Add(Conversions.DataRowToHookSet(dr, hayfield));
                }  // end foreach loop
            } // end min if
            if (max == 0)
            {
                foreach (DataRow dr in hayfield.tblLexiconWords.Rows)
                {
                    wordText = dr["Word"].ToString();
                    if (!(wordText.Length < min))
                        resultList.Add(Conversions.DataRowToHookSet(dr, hayfield));
                } // end foreach loop
            } // end max if


            // sort by length, then alphabetically
            resultList = resultList.OrderBy(item => item.Word.Length).ThenBy(item => item.Word.ToString()).ToList();

            // if user has selected to limit the number of outputs
            // run limitList subroutine
            if (Flags.listLimited)
                return Limits.get_LimitedResults(resultList);
            else
                return resultList;
        }


        /// <summary>
        /// Here a zero total of min and max returns the input list itself, unsorted and not capped.
        /// Any change to the returned list will also change the caller's list.
        /// </summary>
        public static List<HookSet> get_MinMax(int min, int max, List<HookSet> hayfield)
        {
            // if user has not selected a minimum and maximum, don't create a reduced set, just return the originalSet resultList
            List<HookSet> resultList = new List<HookSet>();
            // This check also passes for a negative min paired with a positive max of equal size,
            // such as -3 and 3. In that case the input is returned unfiltered.
            if (min + max == 0)
                return hayfield;
            else
            {
                if (min > 0 && max > 0)
                {
                    foreach (HookSet item in hayfield)
                    {
                        if (item.Word.Length >= min && !(item.Word.Length > max))
                            resultList.Add(item);

                    } // end foreach loop
                } // end if
                if (min == 0)
                {
                    foreach (HookSet item in hayfield)
                    {
                        if (!(item.Word.Length > max))
                            resultList.Add(item);
                    }  // end foreach loop
                } // end min if
                if (max == 0)
                {
                    foreach (HookSet item in hayfield)
                    {
                        if (!(item.Word.Length < min))
                            resultList.Add(item);
                    } // end foreach loop
                } // end max if


                // sort resultList alphabetically by length and name
                resultList = resultList.OrderBy(item => item.Word.Length).ThenBy(item => item.Word.ToString()).ToList();
                if (Flags.listLimited)
                    return Limits.get_LimitedResults(resultList);
                else
                    return resultList;
            }
        }

        /// <summary>
        /// A word matches when it shares at least one letter with the search, counting repeats only
        /// up to the smaller count. For example, the search "AAB" against "BANANA" scores min(2,3)
        /// for A plus min(1,1) for B, which is 3.
        /// </summary>
        public static List<HookSet> get_containsLetters(string word, HootDataSet hayfield)
        {
            // declare variables
            char[] wordArray = word.ToCharArray();
            // The index is the letter minus 'A', so the search word must be uppercase A to Z or
            // '?'. Any other character throws IndexOutOfRangeException.
            short[] searchLetterCountArray = new short[26];
            short[] lexiconLetterCountArray = new short[26];
            int x = 0;
            int numberOfBlanks = 0;
            List<HookSet> resultList = new List<HookSet>();
            string querytext = "";

            // count letters in searchWord and add that number to their position in searchLetterCountArray
            for (x = 0; x < wordArray.Length; ++x)
            {
                // A blank matches any letter. Because the blanks are added to every word's score,
                // a single '?' makes every word within the length limit a match.
                if (wordArray[x] == '?')
                    ++numberOfBlanks;
                else
                    searchLetterCountArray[wordArray[x] - 'A']++;
            }

            // This DataTable filter keeps words no longer than Flags.lenLimit. For example, a
            // lenLimit of 7 gives "Len(Word) < 8".
            querytext = "Len(Word) < " + (Flags.lenLimit + 1);

            foreach (DataRow dr in hayfield.tblLexiconWords.Select(querytext))
            {
                // declare variables
                char[] compareWordArray;
                compareWordArray = dr["Word"].ToString().ToCharArray();

                // count letters in compareWord and add that number to their position in lexiconLetterCountArray
                for (x = 0; x < 26; x++)
                    lexiconLetterCountArray[x] = 0;
                // Lexicon words are indexed in the same way, so they must also be uppercase A to
                // Z.
                for (x = 0; x < compareWordArray.Length; x++)
                    lexiconLetterCountArray[compareWordArray[x] - 'A']++;

                // The blank count starts the score, so an empty search string makes every score
                // zero and returns nothing.
                int numberOfMatches = numberOfBlanks;
                // compare the count from the two char arrays
                for (x = 0; x < 26; x++)
                    numberOfMatches = numberOfMatches + Math.Min(searchLetterCountArray[x], lexiconLetterCountArray[x]);

                // if there is at least one match, compareWord is added to the list
                if (numberOfMatches > 0)
                    resultList.Add(Conversions.DataRowToHookSet(dr, hayfield));

            } // end foreach dr loop

            // sort by length, then alphabetically
            resultList = resultList.OrderBy(item => item.Word.Length).ThenBy(item => item.Word.ToString()).ToList();


            // if user has selected to limit the number of outputs, run limitList subroutine
            if (Flags.listLimited)
                return Limits.get_LimitedResults(resultList);
            else
                return resultList;

        } // end contains letters


        /// <summary>
        /// This is the same match rule as above, applied to an existing list. The items are reused
        /// without conversion.
        /// </summary>
        public static List<HookSet> get_containsLetters(string word, List<HookSet> hayfield)
        {
            // declare variables
            char[] wordArray = word.ToCharArray();
            short[] searchLetterCountArray = new short[26];
            short[] lexiconLetterCountArray = new short[26];
            int x = 0;
            int numberOfBlanks = 0;
            List<HookSet> resultList = new List<HookSet>();
            char[] compareWordArray;
            // count letters in searchWord and add that number to their position in searchLetterCountArray
            for (x = 0; x < wordArray.Length; ++x)
            {
                if (wordArray[x] == '?')
                    ++numberOfBlanks;
                else
                    searchLetterCountArray[wordArray[x] - 'A']++;
            }
            // The length cap here is the in-memory equivalent of the "Len(Word) <" filter used in
            // the DataSet overloads.
            foreach (HookSet item in hayfield.Where(item => item.Word.Length < Flags.lenLimit + 1))
            {
                compareWordArray = item.Word.ToCharArray();
                // count letters in compareWord and add that number to their position in lexiconLetterCountArray
                for (x = 0; x < 26; x++)
                    lexiconLetterCountArray[x] = 0;
                for (x = 0; x < compareWordArray.Length; x++)
                    lexiconLetterCountArray[compareWordArray[x] - 'A']++;

                int numberOfMatches = numberOfBlanks;
                // compare the count from the two char arrays
                for (x = 0; x < 26; x++)
                    numberOfMatches = numberOfMatches + Math.Min(searchLetterCountArray[x], lexiconLetterCountArray[x]);
                // if there is at least one match, compareWord is added to the list
                if (numberOfMatches > 0)
                    resultList.Add(item);
            }
            // sort by length, then alphabetically
            resultList = resultList.OrderBy(item => item.Word.Length).ThenBy(item => item.Word.ToString()).ToList();
            // if user has selected to limit the number of outputs, run limitList subroutine
            if (Flags.listLimited)
                return Limits.get_LimitedResults(resultList);
            else
                return resultList;
        }

        /// <summary>
        /// This works like the DataSet overload, but words outside the range min to max, both ends
        /// included, are also skipped. Unlike get_MinMax, a zero here is not an open bound. A max
        /// of zero excludes every word.
        /// </summary>
        public static List<HookSet> get_containsLetters(string word, HootDataSet hayfield, int min, int max)
        {
            // create variables
            List<HookSet> resultList = new List<HookSet>();
            char[] wordArray = word.ToCharArray();
            short[] searchLetterCountArray = new short[26];
            short[] lexiconLetterCountArray = new short[26];
            int x = 0;
            int numberOfBlanks = 0;


            // count letters in searchWord and add that number to their position in searchLetterCountArray
            for (x = 0; x < wordArray.Length; ++x)
            {
                if (wordArray[x] == '?')
                    ++numberOfBlanks;
                else
                    searchLetterCountArray[wordArray[x] - 'A']++;
            }

            string querytext = "Len(Word) < " + (Flags.lenLimit + 1);


            foreach (DataRow dr in hayfield.tblLexiconWords.Select(querytext))
            {
                char[] compareWordArray;
                compareWordArray = dr["Word"].ToString().ToCharArray();

                // Words outside the range are skipped before the letters are counted, which saves
                // the counting work for them.
                if (compareWordArray.Length < min || compareWordArray.Length > max)
                {
                    continue;
                }

                // count letters in compareWord and add that number to their position in lexiconLetterCountArray
                for (x = 0; x < 26; x++)
                    lexiconLetterCountArray[x] = 0;
                for (x = 0; x < compareWordArray.Length; x++)
                    lexiconLetterCountArray[compareWordArray[x] - 'A']++;

                int numberOfMatches = numberOfBlanks;
                // compare the count from the two char arrays
                for (x = 0; x < 26; x++)
                    numberOfMatches = numberOfMatches + Math.Min(searchLetterCountArray[x], lexiconLetterCountArray[x]);

                // if there is at least one match, compareWord is added to the list
                if (numberOfMatches > 0)
                    resultList.Add(Conversions.DataRowToHookSet(dr, hayfield));



            } // end foreach dr loop

            // sort by length, then alphabetically
            resultList = resultList.OrderBy(item => item.Word.Length).ThenBy(item => item.Word.ToString()).ToList();

            // if user has selected to limit the number of outputs
            // run limitList subroutine
            if (Flags.listLimited)
                return Limits.get_LimitedResults(resultList);
            else
                return resultList;

        } // end contains letters


        /// <summary>
        /// The letter is placed first in a pattern, followed by any run of the letters listed for
        /// that first letter. Every letter after the first must come from that set.
        /// </summary>
        public static List<HookSet> oddSecondLetter(char letter, HootDataSet hayfield)
        {
            string valueText = "";
            // A letter outside 'A' to 'Z' leaves valueText empty, which produces the pattern
            // letter + "[]*".
            switch (letter)
            {
                case 'A':
                    valueText = "HJOY";
                    break;
                case 'B':
                    valueText = "BCDFGHJKMNPQSTVWXZ";
                    break;
                case 'C':
                    valueText = "BCDFGJKMNPQSTVWXZ";
                    break;
                case 'D':
                    valueText = "BCDFGHJKLMNPQSTVWXZ";
                    break;
                case 'E':
                    valueText = "BEHJKOWZ";
                    break;
                case 'F':
                    valueText = "BCDFGHJKMNPQSTVWXYZ";
                    break;
                case 'G':
                    valueText = "BCDFGJKMPQSTVWXZ";
                    break;
                case 'H':
                    valueText = "BCDFGHJKLMNPQRSTVWXZ";
                    break;
                case 'I':
                    valueText = "ABEFHIJKPQUVWXZ";
                    break;
                case 'J':
                    valueText = "BCDFGHJKLMNPQRSTVWXYZ";
                    break;
                case 'K':
                    valueText = "BCDFGHJKMPQSTVWXYZ";
                    break;
                case 'L':
                    valueText = "BCDFGHJKLMNPQRSTVWXZ";
                    break;
                case 'M':
                    valueText = "BCDFGHJKLMNPQRSTVWXZ";
                    break;
                case 'N':
                    valueText = "BCDFGHJKLMNPQRSTVWXYZ";
                    break;
                case 'O':
                    valueText = "GHJKQWYZ";
                    break;
                case 'P':
                    valueText = "BCDFGJKMNPQTVWXZ";
                    break;
                case 'Q':
                    valueText = "ABCDEFGHIJKLMNOPQRSTVWXYZ";
                    break;
                case 'R':
                    valueText = "BCDFGJKLMNPQRSTVWXYZ";
                    break;
                case 'S':
                    valueText = "BDFGJRSVXZ";
                    break;
                case 'T':
                    valueText = "BCDFGJKLMNPQSTVXZ";
                    break;
                case 'U':
                    valueText = "ABCDEFGHIJKOQVWXYZU";
                    break;
                case 'V':
                    valueText = "BCDFGHJKLMNPQRSTVWXYZ";
                    break;
                case 'W':
                    valueText = "BCDFGJKLMNPQSTUVWXYZ";
                    break;
                case 'X':
                    valueText = "BCDFGHIJKLMNOPQRSTUVWXZ";
                    break;
                case 'Y':
                    valueText = "BCDFGHIJKLMNPQRSTVWXYZ";
                    break;
                case 'Z':
                    valueText = "BCDFGHJKLMNPQRSTUVWXZ";
                    break;

            } // end oddSecondLetter switch

            // For example, 'A' gives "A[HJOY]*". The capped search length is passed to
            // Pattern.get_pattern.
            string patternText = letter + "[" + valueText + "]*";

            if (Flags.listLimited)
                return Limits.get_LimitedResults(Pattern.get_pattern(patternText, Flags.lenLimit, hayfield));
            else
                return Pattern.get_pattern(patternText, Flags.lenLimit, hayfield);
        } // end oddSecondLetter

    } // end letters class


} // end Hoot namespace
