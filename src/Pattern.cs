using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace Hoot {
    class Pattern {
        /// <summary>
        /// Turns the user's wildcard pattern into an anchored regex and returns the words up to
        /// maxlength letters (and within Flags.lenLimit) that match it, shortest first. Example:
        /// "c?v" becomes ^[^AEIOU].[AEIOU]$.
        /// </summary>
        public static List<HookSet> get_pattern(string word, int maxlength, HootDataSet hayfield) {
            List<HookSet> rb = new List<HookSet>();
            String p = "^" + word.Replace('?', '.') + "$"; // ? is ANY letter
            // A count in braces, such as {2,10}, is set aside as "{}" so that none of its digits
            // becomes a letter class, and is put back once the classes are built.
            MatchCollection counts = Regex.Matches(p, @"\{[0-9,]*\}");
            p = Regex.Replace(p, @"\{[0-9,]*\}", "{}");
            p = p.Replace("v", "[AEIOU]");                 // v is vowel
            p = p.Replace("c", "[^AEIOU]");                // c is consonant
            // Must run after '?' became '.' above, so that only the regex '?' made here means
            // "optional".
            p = p.Replace("~", "?");                       // ~ is OPTIONAL next letter
            // "10" must be replaced before "1", or the 1 would expand first and leave a stray 0
            // that the later step deletes.
            p = p.Replace("10", "[QZ]");                   // 10 is Q or Z... has meaning only amongst 1-8
            p = p.Replace("1", "[AEIOULNRST]");            // 1 is 250+ Pt. letter
            // Restores a digit that followed "{". Counts were set aside above, so this matters only
            // for a brace that holds more than digits and commas.
            p = p.Replace("{[AEIOULNRST]", "{1");
            // Restores a digit that followed a backslash so that it stays a backreference (\1)
            // rather than a letter class.
            p = p.Replace("\\[AEIOULNRST]", "\\1");
            p = p.Replace("2", "[DG]");			            // 2 is 150-249 Pt. letter
            p = p.Replace("{[DG]", "{2");
            p = p.Replace("\\[DG]", "\\2");
            p = p.Replace("3", "[BCMP]");			            // 3 is 125-149 Pt. letter
            p = p.Replace("{[BCMP]", "{3");
            p = p.Replace("\\[BCMP]", "\\3");
            p = p.Replace("4", "[FHVWY]");			        // 4 is <125 Pt. letter
            p = p.Replace("{[FHVWY]", "{4");
            p = p.Replace("\\[FHVWY]", "\\4");
            p = p.Replace("5", "K");			            // 5 is K.  Can be inserted in word
            p = p.Replace("{K", "{5");
            p = p.Replace("\\K", "\\5");
            p = p.Replace("8", "[JX]");			            // 8 is J or X
            p = p.Replace("{[JX]", "{8");
            p = p.Replace("\\[JX]", "\\8");
            p = p.Replace("0", ""); // 0 was [_], hook char is elsewhere.       // No longer Hook indicators
            int count = 0;
            p = Regex.Replace(p, @"\{\}", m => counts[count++].Value);
            // Runs after every class is built, so a '*' never picks up a bracket or a digit.
            p = p.Replace("*", ".*");                      // just syntax
            // Upper-casing comes last: the lowercase v and c were already used as wildcards, and
            // any letter still in the pattern becomes an upper-case literal.
            p = p.ToUpper();

            MatchCollection results;
            Regex rg = new Regex(p);
                        String criteria = String.Format("Len(Word) < {0}", Flags.lenLimit + 1);
            foreach (System.Data.DataRow row in hayfield.tblLexiconWords.Select(criteria)) {
                string test = row["Word"].ToString();
                if (test.Length > maxlength)
                    continue;
                results = rg.Matches(test);
                // The pattern is anchored at both ends, so a word can have at most one match; a
                // count of 1 means the whole word matched.
                if (results.Count == 1)
                    rb.Add(Conversions.DataRowToHookSet(row, hayfield));
            }
            rb = rb.OrderBy(item => item.Word.Length).ThenBy(item => item.Word.ToString()).ToList();
            if (Flags.listLimited)
                return Hoot.Limits.get_LimitedResults(rb);
            return rb;
        }

        /// <summary>
        /// Same translation as the DataSet overload, but it filters a list that is already loaded.
        /// The length limit is applied here with LINQ rather than in a table query.
        /// </summary>
        public static List<HookSet> get_pattern(string word, int maxlength, List<HookSet> hayfield) {
            List<HookSet> rb = new List<HookSet>();
            String p = "^" + word.Replace('?', '.') + "$"; // ? is ANY letter
            // A count in braces, such as {2,10}, is set aside as "{}" so that none of its digits
            // becomes a letter class, and is put back once the classes are built.
            MatchCollection counts = Regex.Matches(p, @"\{[0-9,]*\}");
            p = Regex.Replace(p, @"\{[0-9,]*\}", "{}");
            p = p.Replace("v", "[AEIOU]");                 // v is vowel
            p = p.Replace("c", "[^AEIOU]");                // c is consonant
            p = p.Replace("~", "?");                       // ~ is OPTIONAL next letter
            p = p.Replace("10", "[QZ]");                   // 10 is Q or Z... has meaning only amongst 1-8
            p = p.Replace("1", "[AEIOULNRST]");            // 1 is 250+ Pt. letter
            p = p.Replace("{[AEIOULNRST]", "{1");
            p = p.Replace("\\[AEIOULNRST]", "\\1");
            p = p.Replace("2", "[DG]");			            // 2 is 150-249 Pt. letter
            p = p.Replace("{[DG]", "{2");
            p = p.Replace("\\[DG]", "\\2");
            p = p.Replace("3", "[BCMP]");			            // 3 is 125-149 Pt. letter
            p = p.Replace("{[BCMP]", "{3");
            p = p.Replace("\\[BCMP]", "\\3");
            p = p.Replace("4", "[FHVWY]");			        // 4 is <125 Pt. letter
            p = p.Replace("{[FHVWY]", "{4");
            p = p.Replace("\\[FHVWY]", "\\4");
            p = p.Replace("5", "K");			            // 5 is K.  Can be inserted in word
            p = p.Replace("{K", "{5");
            p = p.Replace("\\K", "\\5");
            p = p.Replace("8", "[JX]");			            // 8 is J or X
            p = p.Replace("{[JX]", "{8");
            p = p.Replace("\\[JX]", "\\8");
            p = p.Replace("0", ""); // 0 was [_], hook char is elsewhere.       // No longer Hook indicators
            int count = 0;
            p = Regex.Replace(p, @"\{\}", m => counts[count++].Value);
            p = p.Replace("*", ".*");                      // just syntax
            p = p.ToUpper();

            MatchCollection results;
            Regex rg = new Regex(p);
            string test;
            foreach (HookSet hs in (from x in hayfield where x.Word.Length < Flags.lenLimit + 1 select x)) {
                test = hs.Word;
                if (test.Length > maxlength)
                    continue;
                results = rg.Matches(test);
                if (results.Count == 1)
                    rb.Add(hs);
            }
            rb = rb.OrderBy(item => item.Word.Length).ThenBy(item => item.Word.ToString()).ToList();
            if (Flags.listLimited)
                return Hoot.Limits.get_LimitedResults(rb);
            return rb;
        }

        /// <summary>
        /// Builds a pattern for get_pattern in which each letter of word is replaced by the letters
        /// that front-hook it. It returns "" when an inner letter has no hooks, or when word is
        /// empty.
        /// </summary>
        public static string get_frontparallel(string word, HootDataSet hayfield) {
            string[] letters = new string[word.Length];
            string row = "";
            for (int i = 0; i < word.Length; i++) {
                letters[i] = Hooks.get_FrontHookLetters(word[i].ToString(), hayfield);
                // A set of two or more letters becomes a class such as [AE]; a single letter stays
                // a literal.
                if (letters[i].Length > 1)
                    letters[i] = "[" + letters[i] + "]";
                else {
                    // Only the first and last letters may have no hooks. An inner gap makes the
                    // pattern impossible, so the whole result is dropped.
                    if (letters[i].Length == 0)
                        if (i > 0)
                            if (i < word.Length - 1)
                                return ""; // no mid word hook
                }
                row = row + letters[i];
            }
            if (row == "")
                return row;
            if (letters[0].Length > 0)
                row = "*" + row;
            if (letters[word.Length - 1].Length > 0)
                row = row + "*";
            string end = "";
            string beg = "";
            // With hooks at both ends the result is "(*L0L1L2~|*L0L1L2*|L0~L1L2*)", where Ln is
            // the hook text for letter n. The '|' alternatives become regex alternation after
            // translation.
            string result = "(";
            if (letters[0].Length > 0) {
                for (int x = 0; x < word.Length; x++)
                    end = end + letters[x];
                result = result + "*" + end;
                if (letters[word.Length - 1].Length > 0)
                    result = result + "~";
            }

            if (letters[0].Length > 0 && letters[word.Length - 1].Length > 0)
                result = result + "|" + row + "|";
            // When letters[0] is empty, beg starts from index 1. With hooks only at the end, the
            // result is "(L1L2*)".
            if (letters[word.Length - 1].Length > 0) {
                if (letters[0].Length > 0)
                    beg = letters[0] + "~";
                for (int x = 1; x < word.Length; x++)
                    beg = beg + letters[x];
                result = result + beg + "*";
            }
            result = result + ")";

            return result;
        }



        /// <summary>
        /// The same construction as get_frontparallel, but it uses the letters that back-hook each
        /// letter of word.
        /// </summary>
        public static string get_backparallel(string word, HootDataSet hayfield) {
            string[] letters = new string[word.Length];
            string row = "";
            for (int i = 0; i < word.Length; i++) {
                letters[i] = Hooks.get_BackHookLetters(word[i].ToString(), hayfield);
                if (letters[i].Length > 1)
                    letters[i] = "[" + letters[i] + "]";
                else {
                    // An inner letter with no back hooks means no parallel word can exist, so the
                    // method returns "".
                    if (letters[i].Length == 0)
                        if (i > 0)
                            if (i < word.Length - 1)
                                return ""; // no mid word hook
                }
                row = row + letters[i];
            }
            if (row == "")
                return row;
            if (letters[0].Length > 0)
                row = "*" + row;
            if (letters[word.Length - 1].Length > 0)
                row = row + "*";
            string end = "";
            string beg = "";
            // The result shape matches get_frontparallel: an optional trailing letter, both ends
            // open, or an optional leading letter.
            string result = "(";
            if (letters[0].Length > 0) {
                for (int x = 0; x < word.Length; x++)
                    end = end + letters[x];
                result = result + "*" + end;
                if (letters[word.Length - 1].Length > 0)
                    result = result + "~";
            }

            if (letters[0].Length > 0 && letters[word.Length - 1].Length > 0)
                result = result + "|" + row + "|";
            if (letters[word.Length - 1].Length > 0) {
                if (letters[0].Length > 0)
                    beg = letters[0] + "~";
                for (int x = 1; x < word.Length; x++)
                    beg = beg + letters[x];
                result = result + beg + "*";
            }
            result = result + ")";

            return result;
        }
    }
}
