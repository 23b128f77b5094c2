using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;

namespace Hoot
{
    class SubWords
    {
        /// <summary>
        /// This is the reverse of the extension searches. It returns lexicon words found inside
        /// word, not counting word itself, such as "AT" inside "CATS".
        /// </summary>
        public static List<HookSet> get_subWords(string word, HootDataSet hayfield)
        {
            // declare variables
            List<HookSet> hayfieldList = new List<HookSet>();
            string querytext;
            querytext = "Len(Word) < " + (Flags.lenLimit + 1);

            // run through the entire lexicon
            foreach (DataRow dr in hayfield.tblLexiconWords.Select(querytext))
            {
                // assign the current word in the entire lexicon to a variable
                string wordListText = dr["Word"].ToString();

                // if the searchText differs from the wordListText
                if (!word.Equals(wordListText))
                    // if word contains the current word
                    if (word.Contains(wordListText))
                        // add to list
                        hayfieldList.Add(Conversions.DataRowToHookSet(dr, hayfield));

            } // end foreach

            // sort hayfieldList alphabetically by length and name
            hayfieldList = hayfieldList.OrderBy(item => item.Word.Length).ThenBy(item => item.Word.ToString()).ToList();

            // if user has selected to limit the number of outputs
            // run limitList subroutine
            if (Flags.listLimited)
                return Limits.get_LimitedResults(hayfieldList);
            else
                return hayfieldList;
        }

        /// <summary>
        /// This is the same sub-word search over an existing list, capped at Flags.lenLimit, with
        /// the items reused as they are.
        /// </summary>
        public static List<HookSet> get_subWords(string word, List<HookSet> hayfield)
        {
            // declare variables
            List<HookSet> returnList = new List<HookSet>();
            // run through the entire lexicon
            foreach (HookSet item in hayfield.Where(item => item.Word.Length < Flags.lenLimit + 1))
            {
                // if the searchText differs from the wordListText
                if (!word.Equals(item.Word))
                    // if word contains the current word
                    if (word.Contains(item.Word))
                        // add to list
                        returnList.Add(item);
            } // end foreach
            // sort returnList alphabetically by length and name
            returnList = returnList.OrderBy(item => item.Word.Length).ThenBy(item => item.Word.ToString()).ToList();
            // if user has selected to limit the number of outputs
            // run limitList subroutine
            if (Flags.listLimited)
                return Limits.get_LimitedResults(returnList);
            else
                return returnList;
        }
    }


} // end Hoot namespace
