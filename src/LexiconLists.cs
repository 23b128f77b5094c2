/*
 * Loads the words of one lexicon, chosen by LexID, from the database through a table adapter,
 * either to list them or to filter another word source down to the words that lexicon contains.
 * Each call fills a fresh HootDataSet, so nothing is cached between calls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;

namespace Hoot
{
    class LexiconLists
    {
        public static List<WordSet> get_Lexicon(Int32 LexID)
        {

            HootDataSet ds = new HootDataSet();
            HootDataSetTableAdapters.tblLexiconWordsTableAdapter adapter = new HootDataSetTableAdapters.tblLexiconWordsTableAdapter();
            adapter.Fill(ds.tblLexiconWords, LexID);
            List<WordSet> results = Conversions.dataToWordSet(ds.tblLexiconWords);


            results = results.OrderBy(item => item.Word.Length).ThenBy(item => item.Word.ToString()).ToList();  // Sort results by length, and then alphabetically
            // Only get_Lexicon applies the sort and the listLimited cap; the in_Lexicon overloads
            // keep hayfield order and return every match.
            if (Flags.listLimited)
                return Limits.get_LimitedResults(results);
            return results;
        }

        public static List<HookSet> in_Lexicon(Int32 LexID, HootDataSet hayfield)
        {
            List<HookSet> results = new List<HookSet>();

            HootDataSet ds = new HootDataSet();
            HootDataSetTableAdapters.tblLexiconWordsTableAdapter adapter = new HootDataSetTableAdapters.tblLexiconWordsTableAdapter();
            adapter.Fill(ds.tblLexiconWords, LexID);

            foreach (DataRow testRow in hayfield.tblLexiconWords)
            {
                // A hayfield word is kept when WordSet.findLexWord finds it in the freshly loaded
                // lexicon.
                if (WordSet.findLexWord(testRow["Word"].ToString(), ds) != null)
                    results.Add(Conversions.DataRowToHookSet(testRow, hayfield));
            }

            return results;
        }

        public static List<HookSet> in_Lexicon(Int32 LexID, List<HookSet> hayfield)
        {
            List<HookSet> results = new List<HookSet>();

            HootDataSet ds = new HootDataSet();
            HootDataSetTableAdapters.tblLexiconWordsTableAdapter adapter = new HootDataSetTableAdapters.tblLexiconWordsTableAdapter();
            adapter.Fill(ds.tblLexiconWords, LexID);

            foreach (HookSet testItem in hayfield)
            {
                if (WordSet.findLexWord(testItem.Word, ds) != null)
                    results.Add(testItem);
            }

            return results;
        }
    }
}
