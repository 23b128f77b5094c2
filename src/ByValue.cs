using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;

namespace Hoot
{
    /// <summary>
    /// This class will contain all the functions related to going through the
    /// tblLexiconWords and returning words based on numerical qualities such
    /// as Probability Factor, Play Factor, etc.
    /// </summary>
    class ByValue
    {

        /// <summary>
        /// Keeps words of at most Flags.lenLimit letters whose ProbFactor is at least min; the cast
        /// assumes the column holds a non-null int.
        /// </summary>
        public static List<HookSet> get_Probable(int min, HootDataSet hayfield)
        {
            List<HookSet> results = new List<HookSet>();
            string tempSelectStatement = String.Format("Len(Word) < {0}", Flags.lenLimit + 1);
            foreach (DataRow dr in hayfield.tblLexiconWords.Select(tempSelectStatement))
            {
                if ((int)dr["ProbFactor"] >= min)
                    results.Add(Conversions.DataRowToHookSet(dr, hayfield));
            }

            results = results.OrderBy(item => item.Word.Length).ThenBy(item => item.Word.ToString()).ToList();  // Sort results by length, and then alphabetically
            if (Flags.listLimited)
                return Limits.get_LimitedResults(results);

            return results;
        }

        /// <summary>
        /// List version: the length limit is applied with Where.
        /// </summary>
        public static List<HookSet> get_Probable(int min, List<HookSet> hayfield)
        {
            List<HookSet> results = new List<HookSet>();
            foreach (HookSet hs in hayfield.Where(x => x.Word.Length < Flags.lenLimit + 1))
            {
                if (hs.ProbFactor >= min)
                    results.Add(hs);
            }

            results = results.OrderBy(item => item.Word.Length).ThenBy(item => item.Word.ToString()).ToList();  // Sort results by length, and then alphabetically
            if (Flags.listLimited)
                return Limits.get_LimitedResults(results);

            return results;
        }

        /// <summary>
        /// Same as get_Probable but compares OPlayFactor, with min inclusive.
        /// </summary>
        public static List<HookSet> get_OPlay(int min, HootDataSet hayfield)
        {
            List<HookSet> results = new List<HookSet>();
            string tempSelectStatement = String.Format("Len(Word) < {0}", Flags.lenLimit + 1);
            foreach (DataRow dr in hayfield.tblLexiconWords.Select(tempSelectStatement))
            {
                if ((int)dr["OPlayFactor"] >= min)
                    results.Add(Conversions.DataRowToHookSet(dr, hayfield));
            }

            results = results.OrderBy(item => item.Word.Length).ThenBy(item => item.Word.ToString()).ToList();  // Sort results by length, and then alphabetically
            if (Flags.listLimited)
                return Limits.get_LimitedResults(results);

            return results;
        }

        /// <summary>
        /// List version of get_OPlay; the length limit and the min threshold match the table
        /// version.
        /// </summary>
        public static List<HookSet> get_OPlay(int min, List<HookSet> hayfield)
        {
            List<HookSet> results = new List<HookSet>();
            foreach (HookSet hs in hayfield.Where(x => x.Word.Length < Flags.lenLimit + 1))
            {
                if (hs.OPlayFactor >= min)
                    results.Add(hs);
            }

            results = results.OrderBy(item => item.Word.Length).ThenBy(item => item.Word.ToString()).ToList();  // Sort results by length, and then alphabetically
            if (Flags.listLimited)
                return Limits.get_LimitedResults(results);

            return results;
        }

    }
}
