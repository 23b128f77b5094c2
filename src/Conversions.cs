/*
 * Turns rows from the word tables into HookSet and WordSet objects for the rest of the program.
 * Each full HookSet carries two flags for whether the word minus its first letter, and the word
 * minus its last letter, are words too. When Flags.InnerGet() is true, those flags come from the
 * row's InnerFront and InnerBack columns; otherwise Judge.wordJudge looks them up. The single-row
 * methods read some columns by position, while dataToHookSet reads them by name.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace Hoot
{
    class Conversions
    {
        

        /// <summary>
        /// Fills only WordID and Word, leaving the other HookSet fields at their defaults. WordID
        /// is read from column 0, so the row must hold the ID first.
        /// </summary>
        public static HookSet DataRowToEmptyHookSet(DataRow dr, HootDataSet hayfield)
        {
            HookSet set = new HookSet();
            set.Word = dr["Word"].ToString();
            set.WordID = (int)dr[0];
             return set;
        }

        public static HookSet DataRowToHookSet(DataRow dr)
        {
            // Checks the inner words against the whole lexicon in LexWords.hootData.
            return DataRowToHookSet(dr, LexWords.hootData);
        }

        public static HookSet DataRowToHookSet(DataRow dr, HootDataSet hayfield)
        {
            bool front = false;
            bool back = false;


            if (!Flags.InnerGet())
            {
                string word = dr["Word"].ToString();
                // For "CHAT", front tests "HAT" and back tests "CHA"; a one-letter word tests the
                // empty string both times.
                front = Judge.wordJudge(word.Substring(1), hayfield);
                back = Judge.wordJudge(word.Substring(0, word.Length - 1), hayfield);
            }
            else
            {
                front = (bool)dr["InnerFront"];
                back = (bool)dr["InnerBack"];
            }

            // Columns 0, 1 and 2 are read by position and passed where dataToHookSet passes
            // WordID, FrontHooks and BackHooks, so the row's column order must match that.
            return new HookSet((int)dr[0], dr["Word"].ToString(),
                dr[1].ToString(), dr[2].ToString(), front, back, (int)dr["ProbFactor"], (int)dr["PlayFactor"], (int)dr["OPlayFactor"]);
        }

        /// <summary>
        /// Converts a DataTable to a list of HookSets
        /// </summary>
        /// <param name="hayfield"></param>
        /// <returns></returns>
        public static List<HookSet> dataToHookSet(DataTable hayfield)
        {
            List<HookSet> stack = new List<HookSet>();
            // An empty table returns an empty list, not null.
            if (hayfield.Rows.Count > 0)
            {
                foreach (DataRow dr in hayfield.Rows)
                {
                    bool front = false;
                    bool back = false;
                    
                    if (!Flags.InnerGet())
                    {
                        string word = dr["Word"].ToString();
                        // The inner words are looked up in the whole lexicon, as DataRowToHookSet
                        // does, since the table converted may hold only some of the words.
                        front = Judge.wordJudge(word.Substring(1), LexWords.hootData);
                        back = Judge.wordJudge(word.Substring(0, word.Length - 1), LexWords.hootData);
                    }
                    else
                    {
                        front = (bool)dr["InnerFront"];
                        back = (bool)dr["InnerBack"];
                    }

                    stack.Add(new HookSet((int)dr["WordID"], dr["Word"].ToString(),
                        dr["FrontHooks"].ToString(), dr["BackHooks"].ToString(), front, back, (int)dr["ProbFactor"], (int)dr["PlayFactor"], (int)dr["OPlayFactor"]));


                }
            }
            return stack;
        }

        public static List<WordSet> dataToWordSet(DataTable hayfield)
        {
            List<WordSet> ws = new List<WordSet>();
            if (hayfield.Rows.Count > 0)
            {
                foreach (DataRow dr in hayfield.Rows)
                {
                    string word = dr["Word"].ToString();
                    int wordid = (int)dr["WordID"];
                    // Only the ID and the word are copied; other columns of the row are ignored.
                    ws.Add(new WordSet() { WordID = wordid, Word = word });

                }
            }

            return ws;
        }
    }
}
