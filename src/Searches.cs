/*
 * Turns numeric search-type codes and fixed keywords into word-list queries. Search hands an input
 * word and a dataset to the Anagrams, Hooks, Pattern, Extensions, SubWords or French routine for
 * that code. SearchText builds a caption for the same code by appending a localized label to the
 * word. Both switches cover exactly the codes 1 to 17, and any other code makes either method
 * return null. Predef takes no dataset: it runs fixed queries against the shared
 * LexWords.hootData, with some limits taken from Flags.
 */
using System.Collections.Generic;
using System;
using System.Text;

namespace Hoot
{
    class Searches
    {
        /// <summary>
        /// Provide a number to search and a word to find on a set of data.
        /// </summary>
        /// <param name="searchtype">An integer representing the search type</param>
        /// <param name="word">The word to search for.</param>
        /// <param name="hayfield">The dataset to search through.</param>
        public static List<HookSet> Search(int searchtype, string word, HootDataSet hayfield)
        {
            // Case order has no effect on which routine runs. An unknown code reaches default and
            // returns null rather than an empty list, so the caller has to handle null.
            switch (searchtype)
            {
                case 1:
                    return Anagrams.get_anagrams(word, hayfield);

                case 7:
                    return Hooks.get_AnagramHooks(word, hayfield);

                case 4:
                    return Hooks.get_Hooks(word, hayfield);

                case 5:
                    return Hooks.get_FrontHooks(word, hayfield);

                case 6:
                    return Hooks.get_BackHooks(word, hayfield);

                case 2:
                    // Unlike the superanagram and pattern cases, this passes a fixed 2 rather than
                    // a Flags value; its meaning is defined inside get_subanagrams.
                    return Anagrams.get_subanagrams(word, hayfield, 2);

                case 3:
                    // Superanagram and pattern searches take their length bound from the global
                    // Flags.lenLimit, so changing that flag changes these results without any
                    // change to the arguments.
                    return Anagrams.get_superanagram(word, hayfield, Flags.lenLimit);

                case 17:
                    return Pattern.get_pattern(word, Flags.lenLimit, hayfield);

                case 8:
                    return Extensions.get_Extensions(word, hayfield);

                case 9:
                    return Extensions.get_frontExtension(word, hayfield);

                case 10:
                    return Extensions.get_backExtension(word, hayfield);

                case 11:
                    return Extensions.get_DoubleExtension(word, hayfield);

                case 12:
                    return SubWords.get_subWords(word, hayfield);

                case 13:
                    // This case reuses the plain anagram search by appending one ? to the word.
                    // For example, CAT is passed on as CAT?. Only the local copy of word changes,
                    // and the caller's string is untouched.
                    word = word + "?";
                    return Anagrams.get_anagrams(word, hayfield);

                case 14:
                    return Anagrams.get_transpositions(word, hayfield);

                case 15:
                    return Anagrams.get_misspells(word, hayfield);

                case 16:
                    return French.verbConjugation(word, hayfield);

                default:
                    return null;
            };
        }

        public static String SearchText(int searchtype, String word)
        {
            // A new ResourceManager is built on every call, reading the Hoot.Resources.Strings
            // resources from the assembly that defines Utilities.
            System.Reflection.Assembly a = typeof(Utilities).Assembly;
            System.Resources.ResourceManager rm = new System.Resources.ResourceManager("Hoot.Resources.Strings", a);

            // Each case formats the word, a space and a localized label. For example, code 1 with
            // CAT gives CAT followed by a space and the Anagrams resource text. If a key is
            // missing, GetString returns null, string.Format renders it as empty, and the result
            // is the word plus a trailing space.
            switch (searchtype)
            {
                case 1:
                    // word.ToString() returns the same string, so a null word throws
                    // NullReferenceException here for every known code.
                    return string.Format("{0} {1}", word.ToString(), rm.GetString("Anagrams"));

                case 7:
                    return string.Format("{0} {1}", word.ToString(), rm.GetString("AnagramHooks"));

                case 4:
                    return string.Format("{0} {1}", word.ToString(), rm.GetString("Hooks"));

                case 5:
                    return string.Format("{0} {1}", word.ToString(), rm.GetString("FrontHooks"));

                case 6:
                    return string.Format("{0} {1}", word.ToString(), rm.GetString("BackHooks"));

                case 2:
                    return string.Format("{0} {1}", word.ToString(), rm.GetString("SubAnagrams"));

                case 3:
                    return string.Format("{0} {1}", word.ToString(), rm.GetString("SuperAnagrams"));

                case 17:
                    return string.Format("{0} {1}", word.ToString(), rm.GetString("Pattern"));
                case 8:
                    return string.Format("{0} {1}", word.ToString(), rm.GetString("Extensions"));

                case 9:
                    return string.Format("{0} {1}", word.ToString(), rm.GetString("FrontExtensions"));

                case 10:
                    return string.Format("{0} {1}", word.ToString(), rm.GetString("BackExtensions"));

                case 11:
                    return string.Format("{0} {1}", word.ToString(), rm.GetString("DoubleExtensions"));

                case 12:
                    return string.Format("{0} {1}", word.ToString(), rm.GetString("Subwords"));

                case 13:
                    return string.Format("{0} {1}", word.ToString(), rm.GetString("BlankAnagrams"));

                case 14:
                    return string.Format("{0} {1}", word.ToString(), rm.GetString("Transpositions"));

                case 15:
                    return string.Format("{0} {1}", word.ToString(), rm.GetString("Misspells"));

                case 16:
                    return string.Format("{0} {1}", word.ToString(), rm.GetString("Conjugate"));

                // This matches Search's default, so an unknown code yields neither results nor a
                // caption.
                default:
                    return null;
            };
        }

        /// <summary>
        /// Sends a behind-the-scenes search to the dictionary.
        /// </summary>
        /// <param name="keyword">An understood static value.</param>
        /// <returns>A list of HookSets.</returns>
        public static List<HookSet> Predef(string keyword)
        {
            // Because the list starts empty, an unrecognized keyword returns an empty list rather
            // than null, which differs from Search.
            List<HookSet> thisResult = new List<HookSet>();

            // Keywords are matched as exact, case-sensitive strings. Every case reads the shared
            // LexWords.hootData, so results reflect whatever that dataset holds at call time.
            switch (keyword)
            {
                case "TwoLetter":
                    // The TwoLetter, ThreeLetter and FourLetter cases differ only in the count
                    // passed to get_ByLetterCount.
                    thisResult = Letters.get_ByLetterCount(2, LexWords.hootData);
                    break;

                case "QZThrees":
                    // The letter set and the two 3 arguments are passed to get_containsLetters as
                    // given. The QZFours case below uses the same call with QZJX and 4, 4.
                    thisResult = Letters.get_containsLetters("QZJXCV", LexWords.hootData, 3, 3);
                    break;

                case "QNotU":
                    thisResult = SpecialLists.get_QNotU(LexWords.hootData);
                    break;

                case "QZFours":
                    thisResult = Letters.get_containsLetters("QZJX", LexWords.hootData, 4, 4);
                    break;

                case "ThreeLetter":
                    thisResult = Letters.get_ByLetterCount(3, LexWords.hootData);
                    break;

                case "Vowels":
                    thisResult = SpecialLists.get_VowelHeavy(LexWords.hootData);
                    break;

                case "Consonants":
                    thisResult = SpecialLists.get_ConsonantDumps(LexWords.hootData);
                    break;

                case "FourLetter":
                    thisResult = Letters.get_ByLetterCount(4, LexWords.hootData);
                    break;

                case "DoubleI":
                    // This is the same pattern search as Search code 17, but with a fixed pattern
                    // string and the global Flags.lenLimit.
                    thisResult = Pattern.get_pattern("*I*I*", Flags.lenLimit, LexWords.hootData);
                    break;

                case "DoubleU":
                    thisResult = Pattern.get_pattern("*U*U*", Flags.lenLimit, LexWords.hootData);
                    break;

                case "NoVowels":
                    thisResult = SpecialLists.get_NoVowel(LexWords.hootData);
                    break;

                case "Palins":
                    thisResult = SpecialLists.get_palins(LexWords.hootData);
                    break;

                case "Semordnilaps":
                    thisResult = SpecialLists.get_semos(LexWords.hootData);
                    break;

                case "NoHooks":
                    thisResult = Hooks.noHooks(LexWords.hootData);
                    break;

                case "HighFours":
                    // HighPlays calls take a letter string, an empty second string and a word
                    // length. The Fours and Fives variants of each letter set differ only in that
                    // length, 4 or 5.
                    thisResult = SpecialLists.get_HighPlays("FHKVWY", "", 4, LexWords.hootData);
                    break;

                case "HighFives":
                    thisResult = SpecialLists.get_HighPlays("FHKVWY", "", 5, LexWords.hootData);
                    break;

                case "JQXZFours":
                    thisResult = SpecialLists.get_HighPlays("JQXZ", "", 4, LexWords.hootData);
                    break;

                case "JQXZFives":
                    thisResult = SpecialLists.get_HighPlays("JQXZ", "", 5, LexWords.hootData);
                    break;

                case "HighEndFours":
                    // The HighEnds letter string is FHKVWY followed by JQXZ, the two HighPlays
                    // sets joined. Its Fours, Fives and Sixes cases pass lengths 4, 5 and 6.
                    thisResult = SpecialLists.get_HighEnds("FHKVWYJQXZ", "", 4, LexWords.hootData);
                    break;

                case "HighEndFives":
                    thisResult = SpecialLists.get_HighEnds("FHKVWYJQXZ", "", 5, LexWords.hootData);
                    break;

                case "HighEndSixes":
                    thisResult = SpecialLists.get_HighEnds("FHKVWYJQXZ", "", 6, LexWords.hootData);
                    break;

                case "JKQWXYZFours":
                    thisResult = SpecialLists.get_HighPlays("JKQWXYZ", "", 4, LexWords.hootData);
                    break;

                case "JKQWXYZFives":
                    thisResult = SpecialLists.get_HighPlays("JKQWXYZ", "", 5, LexWords.hootData);
                    break;

                default:
                    //leave as-is
                    break;
            };

            // Whatever the matched routine returned is passed back unchanged, including null if
            // that routine returned null.
            return thisResult;
        }
    }
}
