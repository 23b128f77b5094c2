/*
 * Small string helpers: accent stripping, statistic and version lines for display, quote doubling
 * for SQL text, letter sorting and random letter shuffling. statString and versionString read
 * localized labels from the Strings resource and values from the word data, tile settings and
 * database manager. The other helpers depend only on their argument, apart from the shared Random
 * that ShuffleString uses.
 */
using System;
using System.Reflection;
using System.Text;
using System.Globalization;
using System.Resources;

namespace Hoot {
    class StringUtils {
      public static string RemoveDiacritics(string text) {
        // Also known as: remove accentuation
        var normalizedString = text.Normalize(NormalizationForm.FormD);
        // FormD splits an accented letter into its base letter plus combining marks; the marks are
        // dropped and FormC recomposes the rest, so "CAFÉ" becomes "CAFE".
        var stringBuilder = new StringBuilder();
        foreach (char c in normalizedString) {
          var unicodeCategory = CharUnicodeInfo.GetUnicodeCategory(c);
          if (unicodeCategory != UnicodeCategory.NonSpacingMark) {
            stringBuilder.Append(c);
          }
        }
        return stringBuilder.ToString().Normalize(NormalizationForm.FormC);
      }
      /* End of RemoveDiacritics - end static string*/


      public static string statString(string word) {
        ResourceManager rm;
        Assembly assem = typeof(Utilities).Assembly;
        rm = new System.Resources.ResourceManager("Hoot.Resources.Strings", assem);
        string statLine = "";
        string Score;
        int Prob = 0;
        int Play = 0;
        int OPlay = 0;
        string tileSetName;
        // usrTileSet counts from 1 while setName counts from 0, so setting 1 picks setName[0].
        tileSetName = Tiles.setName[Properties.Settings.Default.usrTileSet - 1];
        Score = rm.GetString("Score") + ": " + ValueCalc.getValue(word).ToString();
        HookSet thisWord = Judge.wordGet(word, LexWords.hootData);
        if (thisWord != null) {
          Prob = thisWord.ProbFactor;
          // A found word with a stored ProbFactor of 0 gets a computed relative probability
          // instead; a word not found keeps 0 for both Prob and OPlay.
          if (Prob == 0) Prob = Probability.getRelProbable(thisWord);
          Play = thisWord.PlayFactor;
          OPlay = thisWord.OPlayFactor;
        }

        // The alignment widths right-justify each value: Score takes at least two characters, and
        // Prob and OPlay at least three, so Prob 7 prints as "Prob:  7".
        statLine = string.Format("{0} {1,2} Prob:{2,3} OPlay:{3,3}", tileSetName, Score, Prob.ToString(), OPlay.ToString());
        return statLine;
      }
      /* End of statStrig - end static string*/


      public static string statDisplay(string word) {
        ResourceManager rm;
        Assembly assem = typeof(Utilities).Assembly;
        rm = new System.Resources.ResourceManager("Hoot.Resources.Strings", assem);
        string statLine = "";
        string Score;
        int Prob = 0;
        int OPlay = 0;

        Score= ValueCalc.getValue(word).ToString();
        HookSet thisWord = Judge.wordGet(word, LexWords.hootData);
        if (thisWord != null) {
          Prob = thisWord.ProbFactor;
          if (Prob == 0) Prob = Probability.getRelProbable(thisWord);
          OPlay = thisWord.OPlayFactor;
        }

        return statLine;
      }
      /* End of statDisplay - end static string*/


      public static string versionString() {
        ResourceManager rm;
        Assembly assem = typeof(Utilities).Assembly;
        rm = new System.Resources.ResourceManager("Hoot.Resources.Strings", assem);
        var modver = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version;
        // Joins Major.Minor.Build from the running assembly's version, then the Revision in
        // brackets, then the database version from DBManager.
        string vStr = rm.GetString("Version")+" " + modver.Major + "." + modver.Minor + "." + modver.Build + " (" + rm.GetString("Revision")+" " + modver.Revision + ") DB:"+DBManager.dbversion;
        return vStr;
      }
      /* End of versionString - end static string*/


      public static string CleanSQL(string field) {
        // Doubles every single quote so the value can sit inside a quoted SQL literal: O'NEIL
        // becomes O''NEIL.
        return field.Replace("'", "''"); ;
      }


      public static string SortString(string input) {
        char[] characters = input.ToCharArray();
        // Chars sort by UTF-16 code value, so uppercase comes before lowercase: "CAT" gives "ACT",
        // and "bAc" gives "Abc".
        Array.Sort(characters);
        string newWord = new string(characters);
        return newWord;
      }
      /* End of SortString - end static string*/

      static Random rand = new Random();
      public static string ShuffleString(string input) {
        // Null and empty input are returned as they are.
        if (String.IsNullOrEmpty(input))
          return input;
        char[] letters = input.ToCharArray();
        char temp;
        int r;
        // Fisher-Yates from the end: position n swaps with a random index from 0 to n inclusive,
        // so each ordering is equally likely given the generator. When r equals n, the letter
        // stays in place.
        for (int n = (letters.Length) - 1; n > 0; n--) {
          r = rand.Next(n + 1);
          if (r == n) {
            continue;
          }
          temp = letters[r];
          letters[r] = letters[n];
          letters[n] = temp;
        }
        return new string(letters);
      }
      /* End of ShuffleString - end static string*/

    } // StringUtils
}
