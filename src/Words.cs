/*
 * Defines the word records passed around the program and their lookups against a HootDataSet, most
 * often the shared one in LexWords.hootData. WordSet and DefSet pair a word with an ID or a
 * definition. HookSet adds hooks, inner marks and scoring factors, and its display strings depend
 * on Flags. The static find and get methods run DataTable.Select filters and return the first
 * matching row, or null. The three comparers let LINQ set operations treat records as equal by
 * text alone.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;

namespace Hoot
{
    public class LexWords
    {
        /// <summary>
        /// A single dataset instance shared by every caller; HookSet.findWord converts its rows
        /// against it.
        /// </summary>
        static public HootDataSet hootData = new HootDataSet();
    }

    public class WordGame
    {
        public int GameID { get; set; }
        public string Game { get; set; }

        public WordGame()
        {
            GameID = 0;
            Game = "";
        }

        /// <summary>
        /// Besides naming the game, this constructor saves the selection to
        /// Properties.Settings.Default.Game, so creating a WordGame changes the stored setting.
        /// </summary>
        public WordGame(int selection)
        {
            GameID = selection;
            Game = getWordGame(selection);
            Properties.Settings.Default.Game = selection;
            Properties.Settings.Default.Save();
        }

        /// <summary>
        /// Returns a name for selections 1 and 2, and an empty string for any other number,
        /// including 0.
        /// </summary>
        public string getWordGame(int selection)
        {
            switch (selection)
            {
                case 1:
                    return "Scrabble";
                case 2:
                    return "Words with Friends";
            }
            return "";
        }
    }


    public class WordSet //A word and its ID
    {
        public int WordID { get; set; }
        public string Word { get; set; }
        public WordSet()
        {
            // A new WordSet carries ID -1 until a find method builds one from a table row.
            WordID = -1;
            Word = "";
        }
        public WordSet(string word)
        {
            WordID = -1;
            Word = word;
        }
        /// <summary>
        /// Looks up word in the Words table. Single quotes are doubled as Select's filter syntax
        /// requires, so can't becomes Word = 'can''t', and a null word searches for the empty
        /// string. Only the first matching row is used, and null means no match.
        /// </summary>
        public static WordSet findWord(string word, HootDataSet wordTable)
        {
            string whereCondition = "Word = '" + (word ?? "").Replace("'", "''") + "'";
            DataRow[] resultsrow = wordTable.Words.Select(whereCondition);
            foreach (DataRow row in resultsrow)
            {
                string wd = row["Word"].ToString();
                int id = (int)row["WordID"];
                return new WordSet { WordID = id, Word = wd };
            }
            return null;
        }
        /// <summary>
        /// Same lookup as findWord, but against tblLexiconWords, returning that table's Word and
        /// WordID.
        /// </summary>
        public static WordSet findLexWord(string word, HootDataSet lexwordTable)
        {
            string whereCondition = "Word = '" + (word ?? "").Replace("'", "''") + "'";
            DataRow[] resultsrow = lexwordTable.tblLexiconWords.Select(whereCondition);
            foreach (DataRow row in resultsrow)
            {
                string wd = row["Word"].ToString();
                int id = (int)row["WordID"];
                return new WordSet { WordID = id, Word = wd };
            }
            return null;
        }

        /// <summary>
        /// Returns the Word text of the first Words row with this ID, or null when no row has it.
        /// The ID is written into the filter in quotes, as in WordID = '42'.
        /// </summary>
        public static string getWord(int wordID, HootDataSet wordTable)
        {
            DataRow[] resultsrow = wordTable.Words.Select("WordID = '" + wordID + "'");
            foreach (DataRow row in resultsrow)
            {
                return row["Word"].ToString();
            }
            return null;
        }
    }

    /// <summary>
    /// Treats two WordSets as equal when their Word text matches exactly, whatever their IDs. The
    /// hash comes from Word alone so that equal items hash alike, which Distinct, Union and similar
    /// LINQ methods rely on.
    /// </summary>
    class WordSetComparer:IEqualityComparer<WordSet>
    {
        public bool Equals(WordSet x, WordSet y)
        {
            //Check whether the compared objects reference the same data.
            if (Object.ReferenceEquals(x, y)) return true;

            //Check whether any of the compared objects is null.
            if (Object.ReferenceEquals(x, null) || Object.ReferenceEquals(y, null))
                return false;

            //Check whether the words' properties are equal.
            return x.Word == y.Word;
        }
        public int GetHashCode(WordSet wordset)
        {
            //Check whether the object is null
            if (Object.ReferenceEquals(wordset, null)) return 0;

            //Get hash code for the word field.
            int hashWord = wordset.Word.GetHashCode();

            //Calculate the hash code for the word.
            return hashWord;
        }
    }

    /// <summary>
    /// Hooks prints Fhooks to the left of the word and Bhooks to the right, and InnerFront and
    /// InnerBack add marks beside the word. Inners, Hooks and Stats read Flags each time they are
    /// called, so the same object formats differently after those flags change.
    /// </summary>
    public class HookSet //A word, its ID and its hooks.
    {
        public int WordID { get; set; }
        public string Word { get; set; }
        public string Fhooks { get; set; }
        public string Bhooks { get; set; }
        public bool InnerFront { get; set; }
        public bool InnerBack { get; set; }
        public int ProbFactor { get; set; }
        public int PlayFactor { get; set; }
        public int OPlayFactor { get; set; }
        public int Anagrams { get; set; }
        /// <summary>
        /// An empty string means no special text is set, and Special falls back to Word.
        /// </summary>
        private string special = "";
        private string definition = "";

        public HookSet()
        {
            WordID = 0;
            Word = "";
            Fhooks = "";
            Bhooks = "";
            InnerFront = false;
            InnerBack = false;
            ProbFactor = 0;
            PlayFactor = 0;
            Anagrams = 0;
        }

        public HookSet(string word)
        {
            WordID = 0;
            Word = word;
            Fhooks = "";
            Bhooks = "";
            InnerFront = false;
            InnerBack = false;
            ProbFactor = 0;
            PlayFactor = 0;
            Anagrams = 0;
        }

        public HookSet(int ID, string word, string fhooks, string bhooks)
        {
            WordID = ID;
            Word = word;
            Fhooks = fhooks;
            Bhooks = bhooks;
            InnerFront = false;
            InnerBack = false;
            ProbFactor = 0;
            PlayFactor = 0;
            Anagrams = 0;
        }

        public HookSet(int ID, string word, string fhooks, string bhooks, bool front, bool back, int prob, int play, int oplay)
        {
            WordID = ID;
            Word = word;
            Fhooks = fhooks;
            Bhooks = bhooks;
            InnerFront = front;
            InnerBack = back;
            ProbFactor = prob;
            PlayFactor = play;
            OPlayFactor = oplay;
            Anagrams = 0;
        }

        /// <summary>
        /// Copies every public value, but not special or definition. The copy therefore starts with
        /// Special equal to Word and looks its definition up again.
        /// </summary>
        public HookSet(HookSet set)
        {
            WordID = set.WordID;
            Word = set.Word;
            Fhooks = set.Fhooks;
            Bhooks = set.Bhooks;
            InnerFront = set.InnerFront;
            InnerBack = set.InnerBack;
            ProbFactor = set.ProbFactor;
            PlayFactor = set.PlayFactor;
            OPlayFactor = set.OPlayFactor;
            Anagrams = set.Anagrams;
        }

        /// <summary>
        /// Queries the user's known-words table on every read, so reading it in a loop costs one
        /// database lookup per item.
        /// </summary>
        public bool Known
        {
            get { return Utilities.wordKnown(WordID); }
        }

        /// <summary>
        /// With Flags.InnerHooks on, the word is framed by one character on each side: '∙' where
        /// InnerFront or InnerBack is set, otherwise a space. For example, CAT with only InnerFront
        /// set gives "∙CAT "; with the flag off it is just CAT.
        /// </summary>
        public string Inners
        {
            get
            {
                if (Flags.InnerHooks)
                {
                    char front = ' ';
                    char back = ' ';
                    if (InnerFront) front = '∙';
                    if (InnerBack) back = '∙';
                    string templeted = "{0}{1}{2}";
                    return String.Format(templeted, front, Word, back);
                }
                else
                    return Word;
            }
        }

        /// <summary>
        /// Right-aligns Fhooks in 20 characters, then adds the word and then Bhooks, so words line
        /// up in a fixed-width list. For example, Fhooks S, word CAT and Bhooks S give 19 spaces
        /// followed by "S CAT S" with the flag off. With InnerHooks on, the inner marks sit
        /// directly against the word and shift it one column right.
        /// </summary>
        public string Hooks
        {
            get
            {
                if (Flags.InnerHooks)
                {
                    char front = ' ';
                    char back = ' ';
                    if (InnerFront) front = '∙';
                    if (InnerBack) back = '∙';
                    string templeted = "{0, 20} {3}{1}{4} {2}";
                    return String.Format(templeted, Fhooks, Word, Bhooks, front, back);
                }
                else
                {
                    string templete = "{0, 20} {1} {2}";
                    return String.Format(templete, Fhooks, Word, Bhooks);
                }
            }
        }

        /// <summary>
        /// Returns the stored special text, or Word while none is set; assigning an empty string
        /// brings back the fallback.
        /// </summary>
        public string Special
        {
            get
            {
                if (special != "")
                    return special;
                else
                    return Word;
            }
            set
            {
                special = value;
            }
        }

        public int Length()
        {
            return Word.Length;
        }

        /// <summary>
        /// Fetched through Definitions.TALookup on first read and then cached. A lookup that yields
        /// an empty string is tried again on the next read.
        /// </summary>
        public string Definition
        {
            get
            {
                if (definition == "")
                    definition = Definitions.TALookup(Word);
                return definition;
            }
        }

        public string Alphagram
        {
            get { return StringUtils.SortString(Word); }
        }

        /// <summary>
        /// Builds one fixed-width line: the word right-aligned to Flags.lenLimit, its
        /// ValueCalc.getValue score in two columns, then ProbFactor and OPlayFactor in three
        /// columns each. For CAT with lenLimit 21, the word field is 18 spaces plus CAT. Reading
        /// this property has a side effect: a ProbFactor of 0 is replaced by
        /// Probability.getRelProbable(Word), and the new value is kept.
        /// </summary>
        public string Stats
        {
            get
            {
                string value = ValueCalc.getValue(Word).ToString();
                if (ProbFactor == 0)
                    ProbFactor = Probability.getRelProbable(Word);
                string resultString = String.Format("{0," + Flags.lenLimit + "} {1,2} points  Prob:{2,3} OPlay:{3,3}", Word, value, ProbFactor, OPlayFactor);
                return resultString;
            }
        }

        /// <summary>
        /// Searches tblLexiconWords of the given dataset with the same quoting as WordSet.findWord.
        /// The first matching row is converted by Conversions.DataRowToHookSet against the shared
        /// LexWords.hootData, whichever dataset was searched; null means no match.
        /// </summary>
        public static HookSet findWord(string word, HootDataSet wordTable)
        {
            string whereCondition = "Word = '" + (word ?? "").Replace("'", "''") + "'";
            DataRow[] resultsrow = wordTable.tblLexiconWords.Select(whereCondition);
            foreach (DataRow row in resultsrow)
            {
                return Conversions.DataRowToHookSet(row, LexWords.hootData);
            }
            return null;
        }
    }

    /// <summary>
    /// Same equality rule as WordSetComparer: HookSets match on Word text alone, ignoring hooks,
    /// marks and factors, and hash from Word.
    /// </summary>
    class HookSetComparer : IEqualityComparer<HookSet>
    {
        public bool Equals(HookSet x, HookSet y)
        {
            //Check whether the compared objects reference the same data.
            if (Object.ReferenceEquals(x, y)) return true;

            //Check whether any of the compared objects is null.
            if (Object.ReferenceEquals(x, null) || Object.ReferenceEquals(y, null))
                return false;

            //Check whether the words' properties are equal.
            return x.Word == y.Word;
        }
        public int GetHashCode(HookSet hookset)
        {
            //Check whether the object is null
            if (Object.ReferenceEquals(hookset, null)) return 0;

            //Get hash code for the word field.
            int hashWord = hookset.Word.GetHashCode();

            //Calculate the hash code for the word.
            return hashWord;
        }
    }

    public class DefSet //A word and its definition
    {
        public string Word { get; set; }
        public string Definition { get; set; }

        public DefSet()
        {
            Word = "";
            Definition = "";
        }
        public DefSet(string word, string definition)
        {
            Word = word;
            Definition = definition;
        }
        /// <summary>
        /// Same ID lookup as WordSet.getWord: returns the Word text of the first Words row with
        /// this ID, or null.
        /// </summary>
        public static string getWord(int wordID, HootDataSet wordTable)
        {
            DataRow[] resultsrow = wordTable.Words.Select("WordID = '" + wordID + "'");
            foreach (DataRow row in resultsrow)
            {
                return row["Word"].ToString();
            }
            return null;
        }
    }

    /// <summary>
    /// Equality here is by Definition, not Word. Two different words that share the same definition
    /// text count as one, so Distinct over DefSets keeps one entry per distinct definition.
    /// </summary>
    class DefSetComparer : IEqualityComparer<DefSet>
    {
        public bool Equals(DefSet x, DefSet y)
        {
            //Check whether the compared objects reference the same data.
            if (Object.ReferenceEquals(x, y)) return true;

            //Check whether any of the compared objects is null.
            if (Object.ReferenceEquals(x, null) || Object.ReferenceEquals(y, null))
                return false;

            //Check whether the definitions' properties are equal.
            return x.Definition == y.Definition;
        }
        public int GetHashCode(DefSet definition)
        {
            //Check whether the object is null
            if (Object.ReferenceEquals(definition, null)) return 0;

            //Get hash code for the definition field.
            int hashWord = definition.Definition.GetHashCode();

            //Calculate the hash code for the definition.
            return hashWord;
        }
    }
}
