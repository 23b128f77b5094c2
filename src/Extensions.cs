using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;


namespace Hoot
{
    /// <summary>
    /// These searches find longer words built around a given word, and words that split into two
    /// smaller words.
    /// </summary>
    class Extensions
    {
        /// <summary>
        /// This returns words that contain word anywhere, not counting word itself. Because the
        /// test uses Contains, the results include front, back and middle extensions.
        /// </summary>
        public static List<HookSet> get_Extensions(string word, HootDataSet hayfield)
        {
            // declare variables
            List<HookSet> hayfieldList = new List<HookSet>();
            string querytext = "Len(Word) < " + (Flags.lenLimit + 1);

            // run through the entire lexicon
            foreach (DataRow dr in hayfield.tblLexiconWords.Select(querytext))
            {
                // assign the current word in the entire lexicon to a variable
                string wordListText = dr["Word"].ToString();

                // if the searchText differs from the wordListText
                if (!word.Equals(wordListText))
                    // if the current word contains word
                    if (wordListText.Contains(word))
                        // add it to the lexiconList
                        hayfieldList.Add(Conversions.DataRowToHookSet(dr, hayfield));


            } // end foreach loop

            // sort by length, then alphabetically
            hayfieldList = hayfieldList.OrderBy(item => item.Word.Length).ThenBy(item => item.Word.ToString()).ToList();

            // if user has selected to limit the number of outputs
            // run limitList subroutine
            if (Flags.listLimited)
                return Limits.get_LimitedResults(hayfieldList);
            else
                return hayfieldList;


        } // end extensions

        /// <summary>
        /// This is the same contains test, applied to an existing list and capped at
        /// Flags.lenLimit.
        /// </summary>
        public static List<HookSet> get_Extensions(string word, List<HookSet> hayfield)
        {
            // declare variables
            List<HookSet> returnList = new List<HookSet>();

            // run through the entire lexicon
            foreach (HookSet item in hayfield.Where(item => item.Word.Length < Flags.lenLimit + 1))
            {
                // if the searchText differs from the wordListText
                if (!word.Equals(item.Word))
                    // if the current word contains word
                    if (item.Word.Contains(word))
                        // add it to the lexiconList
                        returnList.Add(item);
            } // end foreach loop

            // sort by length, then alphabetically
            returnList = returnList.OrderBy(item => item.Word.Length).ThenBy(item => item.Word.ToString()).ToList();

            // if user has selected to limit the number of outputs
            // run limitList subroutine
            if (Flags.listLimited)
                return Limits.get_LimitedResults(returnList);
            else
                return returnList;


        } // end extensions


        /// <summary>
        /// This returns longer words that end with word, meaning letters were added at the front.
        /// </summary>
        public static List<HookSet> get_frontExtension(string word, HootDataSet hayfield)
        {
            // declare variables
            List<HookSet> hayfieldList = new List<HookSet>();
            string querytext;
            querytext = "Len(Word) < " + (Flags.lenLimit + 1);

            // run through the entire lexicon
            foreach (DataRow dr in hayfield.tblLexiconWords.Select(querytext))
            {
                // assign the current word in the entire lexicon to a variable
                string wordListText;
                wordListText = dr["Word"].ToString();

                // if the searchText differs from the wordListText
                if (!word.Equals(wordListText))
                    // if the current word ends with word
                    if (wordListText.EndsWith(word))
                        // add it to the lexiconList
                        hayfieldList.Add(Conversions.DataRowToHookSet(dr, hayfield));

            } // end foreach loop

            // sort by length, then alphabetically
            hayfieldList = hayfieldList.OrderBy(item => item.Word.Length).ThenBy(item => item.Word.ToString()).ToList();

            // if user has selected to limit the number of outputs
            // run limitList subroutine
            if (Flags.listLimited)
                return Limits.get_LimitedResults(hayfieldList);
            else
                return hayfieldList;

        } // end frontExtension

        /// <summary>
        /// This returns longer words that start with word, meaning letters were added at the back.
        /// </summary>
        public static List<HookSet> get_backExtension(string word, HootDataSet hayfield)
        {
            // declare variables
            List<HookSet> hayfieldList = new List<HookSet>();
            string querytext;
            querytext = "Len(Word) < " + (Flags.lenLimit + 1);

            // run through the entire lexicon
            foreach (DataRow dr in hayfield.tblLexiconWords.Select(querytext))
            {
                // assign the current word in the entire lexicon to a variable
                string wordListText;
                wordListText = dr["Word"].ToString();

                // if the searchText differs from the wordListText
                if (!word.Equals(wordListText))
                    // if the current word starts with word
                    if (wordListText.StartsWith(word))
                        // add it to the lexiconList
                        hayfieldList.Add(Conversions.DataRowToHookSet(dr, hayfield));

            } // end foreach loop

            // sort by length, then alphabetically
            hayfieldList = hayfieldList.OrderBy(item => item.Word.Length).ThenBy(item => item.Word.ToString()).ToList();

            // if user has selected to limit the number of outputs
            // run limitList subroutine
            if (Flags.listLimited)
                return Limits.get_LimitedResults(hayfieldList);
            else
                return hayfieldList;


        } // end backExtension

        /// <summary>
        /// This returns words that contain word only in the middle, with at least one letter added
        /// on each side. A word that also starts or ends with word is excluded, even if word
        /// appears again in its middle.
        /// </summary>
        public static List<HookSet> get_DoubleExtension(string word, HootDataSet hayfield)
        {
            // declare variables
            List<HookSet> hayfieldList = new List<HookSet>();
            string querytext;
            querytext = "Len(Word) < " + (Flags.lenLimit + 1);

            // run through the entire lexicon
            foreach (DataRow dr in hayfield.tblLexiconWords.Select(querytext))
            {
                // assign the current word in the entire lexicon to a variable
                string wordListText;
                wordListText = dr["Word"].ToString();

                // if the searchText differs from the wordListText
                if (!word.Equals(wordListText))
                    // if the current word contains word
                    if (wordListText.Contains(word) && !wordListText.EndsWith(word)
                        && !wordListText.StartsWith(word))
                        // add it to the lexiconList
                        hayfieldList.Add(Conversions.DataRowToHookSet(dr, hayfield));

            } // end foreach dr loop

            // sort by length, then alphabetically
            hayfieldList = hayfieldList.OrderBy(item => item.Word.Length).ThenBy(item => item.Word.ToString()).ToList();

            // if user has selected to limit the number of outputs
            // run limitList subroutine
            if (Flags.listLimited)
                return Limits.get_LimitedResults(hayfieldList);
            else
                return hayfieldList;

        } // end doubleExtension

        // compounds
        // both words same size
        public static List<HookSet> get_Compound(int totalLen, HootDataSet hayfield)
        {
            int middle;
            int front, back;
            List<HookSet> hayfieldList = new List<HookSet>();
            string lenQuery, wordText, fragment1, fragment2;
            bool odd = false;
            HookSet tempSet = new HookSet();

            lenQuery = "Len(Word) = " + totalLen;

            // For example, a totalLen of 7 gives front = 3 and back = 4. Both the 3+4 split and
            // the 4+3 split are tried.
            middle = totalLen / 2;
            front = middle;
            back = middle;
            // For an even length the two halves are equal, so one split is enough.
            if (totalLen % 2 != 0)
            {
                back = back + 1;
                odd = true;
            }

            foreach (DataRow dr in hayfield.tblLexiconWords.Select(lenQuery))
            {
                wordText = dr["Word"].ToString();

                // If totalLen is zero, both fragments are empty. What is found then depends on
                // Judge.wordJudge accepting an empty string.
                fragment1 = wordText.Substring(0, front);
                // The second argument of Substring is a length, not an end index. It works here
                // because front plus back equals the word length.
                fragment2 = wordText.Substring(front, back);

                if (Judge.wordJudge(fragment1, hayfield))
                    if (Judge.wordJudge(fragment2, hayfield))
                    {
                        tempSet = Conversions.DataRowToHookSet(dr, hayfield);
                        tempSet.Special = fragment1 + "∙" + fragment2;
                        hayfieldList.Add(tempSet);
                    }


                // A word that splits validly both ways is added twice. Each copy is a separate
                // HookSet with its own Special text.
                if (odd)
                {
                    fragment1 = wordText.Substring(0, back);
                    // For the 4+3 split of a 7-letter word, the split starts at index back and
                    // takes front letters, which reaches the end of the word.
                    fragment2 = wordText.Substring(back, front);

                    if (Judge.wordJudge(fragment1, hayfield))
                        if (Judge.wordJudge(fragment2, hayfield))
                        {
                            tempSet = Conversions.DataRowToHookSet(dr, hayfield);
                            tempSet.Special = fragment1 + "∙" + fragment2;
                            hayfieldList.Add(tempSet);
                        }


                } // end if odd

            } // end foreach 

            // sort by length, then alphabetically
            hayfieldList = hayfieldList.OrderBy(item => item.Word.Length).ThenBy(item => item.Word.ToString()).ToList();

            // if user has selected to limit the number of outputs
            // run limitList subroutine
            if (Flags.listLimited)
                return Limits.get_LimitedResults(hayfieldList);
            else
                return hayfieldList;
        }

        // different word sizes
        public static List<HookSet> get_Compound(int front, int back, HootDataSet hayfield)
        {
            // This keeps words of length front plus back whose leading front letters and trailing
            // back letters are both lexicon words. Negative lengths make Substring throw an
            // exception.
            int totalLen;
            List<HookSet> hayfieldList = new List<HookSet>();
            string lenQuery, wordText;
            HookSet tempSet = new HookSet();

            totalLen = front + back;
            lenQuery = "Len(Word) = " + totalLen;

            foreach (DataRow dr in hayfield.tblLexiconWords.Select(lenQuery))
            {
                wordText = dr["Word"].ToString();

                string fragment1 = wordText.Substring(0, front);
                string fragment2 = wordText.Substring(front, back);

                if (Judge.wordJudge(fragment1, hayfield))
                    if (Judge.wordJudge(fragment2, hayfield))
                    {
                        tempSet = Conversions.DataRowToHookSet(dr, hayfield);
                        tempSet.Special = fragment1 + "∙" + fragment2;
                        hayfieldList.Add(tempSet);

                    }

            } // end foreach loop

            // sort by length, then alphabetically
            hayfieldList = hayfieldList.OrderBy(item => item.Word.Length).ThenBy(item => item.Word.ToString()).ToList();

            // if user has selected to limit the number of outputs
            // run limitList subroutine
            if (Flags.listLimited)
                return Limits.get_LimitedResults(hayfieldList);
            else
                return hayfieldList;
        }

        /// <summary>
        /// This overload uses a list, but each fragment is judged against LexWords.hootData, not
        /// against this list. A fragment is therefore accepted if it is anywhere in the full
        /// lexicon.
        /// </summary>
        public static List<HookSet> get_Compound(int front, int back, List<HookSet> hayfield)
        {
            int totalLen;
            List<HookSet> hayfieldList = new List<HookSet>();
            string wordText;
            HookSet tempSet = new HookSet();

            totalLen = front + back;

            foreach (HookSet item in hayfield.Where(x => x.Word.Length == totalLen))
            {
                wordText = item.Word;

                string fragment1 = wordText.Substring(0, front);
                string fragment2 = wordText.Substring(front, back);

                if (Judge.wordJudge(fragment1, LexWords.hootData))
                    if (Judge.wordJudge(fragment2, LexWords.hootData))
                    {
                        // This assigns a reference, so Special is written onto the caller's own
                        // HookSet. If HookSet is a class, the caller's list will also show the
                        // split.
                        tempSet = item;
                        tempSet.Special = fragment1 + "∙" + fragment2;
                        hayfieldList.Add(tempSet);

                    }

            } // end foreach loop

            // sort by length, then alphabetically
            hayfieldList = hayfieldList.OrderBy(item => item.Word.Length).ThenBy(item => item.Word.ToString()).ToList();

            // if user has selected to limit the number of outputs
            // run limitList subroutine
            if (Flags.listLimited)
                return Limits.get_LimitedResults(hayfieldList);
            else
                return hayfieldList;
        }

        /// <summary>
        /// This looks for words made of a word, then letter, then another word, where each side
        /// word is at least 3 letters long. The pattern "*???*" + letter + "*???*" requires those
        /// outer runs.
        /// </summary>
        public static List<HookSet> get_Inserts(char letter, HootDataSet hayfield)
        {
            List<HookSet> resultList = new List<HookSet>();
            string patternText = "*???*" + letter + "*???*";

            List<HookSet> temp = Pattern.get_pattern(patternText, Flags.lenLimit, hayfield);

            foreach (HookSet hs in temp)
            {
                string wordText = hs.Word;
                char[] wordArray = wordText.ToCharArray();

                // The loop bounds keep at least 3 letters on each side of the letter. For example,
                // in a 9-letter word, i runs from 3 to 5.
                for (int i = 3; i < wordText.Length - 3; ++i)
                {
                    if (wordArray[i].Equals(letter))
                    {
                        string part1 = "";
                        string part2 = "";

                        part1 = wordText.Substring(0, i);
                        part2 = wordText.Substring(i + 1, wordText.Length - (i + 1));

                        if (Judge.wordJudge(part1, hayfield))
                            if (Judge.wordJudge(part2, hayfield))
                            {
                                // Each valid split adds its own copy, so a word that splits at
                                // two positions shows both splits.
                                resultList.Add(new HookSet(hs) { Special = part1 + "∙" + letter + "∙" + part2 });
                            }
                    }
                }
            } // end foreach hs loop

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
        /// This works like the single-letter version, but a run of letters sits between the two
        /// words. Each side word must still have at least 3 letters.
        /// </summary>
        public static List<HookSet> get_Inserts(string letters, HootDataSet hayfield)
        {
            List<HookSet> resultList = new List<HookSet>();

            // asterisk must be used because there is potential for 14 letters in the center.
            string patternText = "*???*" + letters + "*???*";
            List<HookSet> temp = Pattern.get_pattern(patternText, Flags.lenLimit, hayfield);

            foreach (HookSet hs in temp)
            {
                string wordText = hs.Word;

                // The bound keeps at least 3 letters after the run. For example, with a 10-letter
                // word and a 2-letter run, i runs from 3 to 5, so the tail is 5 down to 3 letters.
                for (int i = 3; i < (wordText.Length - letters.Length) - 2; ++i)
                {
                    if ((wordText.Substring(i, letters.Length)) == letters)
                    {
                        string part1 = "";
                        string part2 = "";

                        part1 = wordText.Substring(0, i);
                        // The length of part2 is the word length minus the run length minus i,
                        // which covers the rest of the word after the run.
                        part2 = wordText.Substring(i + letters.Length, (wordText.Length - letters.Length) - i);

                        if (Judge.wordJudge(part1, hayfield))
                            if (Judge.wordJudge(part2, hayfield))
                            {
                                resultList.Add(new HookSet(hs) { Special = part1 + "∙" + letters + "∙" + part2 });
                            }
                    }
                }
            }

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
        /// This is the same insert search run over a list. Here the side words are judged against
        /// the list itself, not the full lexicon, so a side word missing from the list is rejected.
        /// </summary>
        public static List<HookSet> get_Inserts(string letters, List<HookSet> hayfield)
        {
            List<HookSet> resultList = new List<HookSet>();

            // asterisk must be used because there is potential for 14 letters in the center.
            string patternText = "*???*" + letters + "*???*";
            List<HookSet> temp = Pattern.get_pattern(patternText, Flags.lenLimit, hayfield);

            foreach (HookSet hs in temp)
            {
                string wordText = hs.Word;

                for (int i = 3; i < (wordText.Length - letters.Length) - 2; ++i)
                {
                    if ((wordText.Substring(i, letters.Length)) == letters)
                    {
                        string part1 = "";
                        string part2 = "";

                        part1 = wordText.Substring(0, i);
                        part2 = wordText.Substring(i + letters.Length, (wordText.Length - letters.Length) - i);

                        if (Judge.wordJudge(part1, hayfield))
                            if (Judge.wordJudge(part2, hayfield))
                            {
                                resultList.Add(new HookSet(hs) { Special = part1 + "∙" + letters + "∙" + part2 });
                            }
                    }
                }
            }

            // sort by length, then alphabetically
            resultList = resultList.OrderBy(item => item.Word.Length).ThenBy(item => item.Word.ToString()).ToList();

            // if user has selected to limit the number of outputs
            // run limitList subroutine
            if (Flags.listLimited)
                return Limits.get_LimitedResults(resultList);
            else
                return resultList;
        }

    } // end extensions class


} // end Hoot namespace
