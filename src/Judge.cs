/*
 * Answers whether a word exists in a word source, given as a DataTable, a HootDataSet or a list of
 * HookSets, and fetches its HookSet. Every match is by exact, case-sensitive string equality.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;

namespace Hoot
{
    class Judge
    {
        public static bool wordJudge(string word, DataTable hayfield)
        {
            // Single quotes are doubled so the word is a valid DataTable.Select string literal;
            // the row filter narrows candidates, and the Equals check below confirms an ordinal
            // match, since DataTable comparisons ignore case unless CaseSensitive is set.
            string tempSelectStatement = String.Format("Word = '{0}'", word == null ? null : word.Replace("'", "''"));
            foreach (DataRow dr in hayfield.Select(tempSelectStatement))
            {
                string x = dr["Word"].ToString();
                if (word.Equals(x))
                {
                    return true;
                }
            }
            return false;
        }

        public static bool wordJudge(string word, List<HookSet> hayfield)
        {
            foreach (HookSet hs in hayfield.Where(item => item.Word == word))
            {
                if (word.Equals(hs.Word))
                {
                    return true;
                }
            }
            return false;
        }

        public static HookSet findWord(string word, List<HookSet> hayfield)
        {
            // A result with an empty Word is treated as not found.
            HookSet hs = hayfield.FirstOrDefault(item => item.Word == word);
            if (hs != null && hs.Word != "") return hs;
            return null;
        }

        public static bool wordJudge(string word, HootDataSet hayfield)
        {
            //  This version looks for an exact match and ignores HookSets
           string tempSelectStatement = String.Format("Word = '{0}'", word == null ? null : word.Replace("'", "''"));
           foreach (DataRow dr in hayfield.tblLexiconWords.Select(tempSelectStatement))
            {
               string rowWord = dr["Word"].ToString();
                if (word.Equals(rowWord))
                {
                    return true;
                }
            }
            return false;
        }

        public static HookSet wordGet(string word, HootDataSet hayfield)
        {
            //  This version looks for an exact match
            string tempSelectStatement = String.Format("Len(Word) = {0}", word.Length);
            // Rows are filtered only by length here; the loop then scans them for an exact Equals
            // match and returns the first one, or null when none matches.
            foreach (DataRow dr in hayfield.tblLexiconWords.Select(tempSelectStatement))
            {
                string rowWord = dr["Word"].ToString();
                // The HookSet is built against LexWords.hootData, not the hayfield argument.
                if (word.Equals(rowWord)) return Conversions.DataRowToHookSet(dr, LexWords.hootData);
            }
            return null;
        }

    }
}
