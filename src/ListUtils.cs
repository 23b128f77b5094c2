/*
 * Moves word lists between files, the clipboard, the user and the database. The SaveList overloads
 * ask for a file in the Lists folder under the user folder, confirm before overwriting, and write
 * one line per entry. The GetFirst readers go line by line, the GetAll readers split the whole
 * file on whitespace, and the GetMy readers parse text already in memory. All six readers share
 * one parse: trim, strip diacritics, skip tokens not starting with a letter, keep the first token,
 * uppercase it, and expand shortcut suffixes through ShortCutWords or ShortCutHooks. Caught errors
 * are shown in message boxes and end in an early return, false or 0.
 */
using System;
using System.Collections.Generic;
using System.Data.OleDb;
using System.IO;
using System.Linq;
using System.Text;
using System.Reflection;
using System.Resources;

namespace Hoot {
    class ListUtils {
      /* Save a list to a text file, dialog handled internally */
      public static void SaveList(List<HookSet> saving) {
        // Defaults to writing each entry's Word; the two-argument overload also accepts "Hooks".
        SaveList(saving, "Word");
      }
      /// <summary>
      /// saveType picks what goes on each line: "Word" writes Word, "Hooks" writes Hooks, and any
      /// other value still creates the file but leaves it empty.
      /// </summary>
      public static void SaveList(List<HookSet> saving, string saveType) {
        ResourceManager rm;
        // Localized message texts come from the Strings resource in the assembly that holds
        // Utilities; rm is only read on the overwrite prompt and the error path.
        Assembly assem = typeof(Utilities).Assembly;
        rm = new System.Resources.ResourceManager("Hoot.Resources.Strings", assem);

        if (saving == null)
          return;
        string saveFileName = "";

        // usrFolder is joined by plain concatenation, so it must already end with a backslash for
        // the Lists folder to land inside it.
        string root = Properties.Settings.Default.usrFolder+"Lists\\";
        // The Lists folder is created if missing so the dialog can open there; CreateDirectory
        // does nothing when the folder already exists.
        Directory.CreateDirectory(root);
        System.Windows.Forms.SaveFileDialog save = new System.Windows.Forms.SaveFileDialog();
        save.InitialDirectory = root;
        save.DefaultExt = "txt";
        // Any result other than Cancel continues; the empty-name check below covers a dialog
        // closed without a file name.
        if (save.ShowDialog() != System.Windows.Forms.DialogResult.Cancel) {
          saveFileName = save.FileName;

          if (saveFileName == "") return; // dialog cancelled or closed

          StreamWriter outStream;
          /* If the file exists, ask to overwrite */
          if (File.Exists(saveFileName)) {
            // The file name and the FileExists text go on the first line of the message, and the
            // Overwrite question goes on the second.
            var message = String.Format("{0} {1}\r\n{2}?", saveFileName, rm.GetString("FileExists"), rm.GetString("Overwrite"));
            var caption = rm.GetString("File Exists") + " . . .";

            var result = System.Windows.Forms.MessageBox.Show(message, caption,
                                                              System.Windows.Forms.MessageBoxButtons.YesNo,
                                                              System.Windows.Forms.MessageBoxIcon.Warning);
            /* If we don't want to overwrite, just return */
            if (result == System.Windows.Forms.DialogResult.No)
              return;
          }
          /* Create the new file */
          outStream = new System.IO.StreamWriter(saveFileName);

          // Entries are written in list order, one per line; if a write fails part way, the lines
          // already written stay in the file.
          foreach (HookSet dss in saving) {
            // A write failure closes the stream, shows a message and stops the save.
            try {
              if (saveType == "Word")
                outStream.WriteLine(dss.Word);

              if (saveType == "Hooks")
                outStream.WriteLine(dss.Hooks);
            }
            catch (Exception whyNot) {
              // The stream is closed before the message box, so the partly written file is flushed
              // and released while the message is on screen.
              outStream.Close();
              System.Windows.Forms.MessageBox.Show(string.Format("{0} {1} ({2})", rm.GetString("ErrorCopying"), saveFileName, whyNot));
              return;
            }
          }

          outStream.Close();
        }
      }


      /// <summary>
      /// Uses the same dialog, overwrite prompt and one-line-per-entry writing as the HookSet
      /// overload, but always writes Word.
      /// </summary>
      public static void SaveList(List<WordSet> saving) {
        ResourceManager rm;
        Assembly assem = typeof(Utilities).Assembly;
        rm = new System.Resources.ResourceManager("Hoot.Resources.Strings", assem);

        if (saving == null)
          return;
        string saveFileName = "";

        System.Windows.Forms.SaveFileDialog save = new System.Windows.Forms.SaveFileDialog();
        // With this filter, DefaultExt and AddExtension, a name typed as "mylist" is saved as
        // "mylist.txt".
        save.Filter = "Text files (*.txt)|*.txt|All files (*.*)|*.*";
        save.DefaultExt = "txt";
        save.AddExtension = true;
        string root = Properties.Settings.Default.usrFolder+"Lists\\";
        Directory.CreateDirectory(root);
        save.InitialDirectory = root;

        if (save.ShowDialog() != System.Windows.Forms.DialogResult.Cancel) {
          saveFileName = save.FileName;
          if (saveFileName == "") return; // dialog cancelled or closed

          StreamWriter outStream;
          /* If the file exists, ask to overwrite */
          if (File.Exists(saveFileName)) {
            var message = String.Format("{0} {1}\r\n{2}?",saveFileName,rm.GetString("FileExists"),rm.GetString("Overwrite"));
            var caption = rm.GetString("File Exists")+" . . .";

            var result = System.Windows.Forms.MessageBox.Show(message, caption,
                                                              System.Windows.Forms.MessageBoxButtons.YesNo,
                                                              System.Windows.Forms.MessageBoxIcon.Warning);
            /* If we don't want to overwrite, just return */
            if (result == System.Windows.Forms.DialogResult.No)
              return;
          }
          /* Create the new file */
          outStream = new System.IO.StreamWriter(saveFileName);


          // Same loop shape as the HookSet overload: a failure closes the stream and stops.
          foreach (WordSet dss in saving) {
            try {
              outStream.WriteLine(dss.Word);
            }
            catch (Exception whyNot) {
              outStream.Close();
              // This overload reports failures with the ErrorSaving text, where the HookSet
              // overload uses ErrorCopying.
              System.Windows.Forms.MessageBox.Show(string.Format("{0} {1} ({2})", rm.GetString("ErrorSaving"), saveFileName, whyNot));
              return;
            }
          }

          outStream.Close();
        }
      }


      /// <summary>
      /// Writes the ListView as tab-separated text: a header row of column titles, then one row per
      /// item in Items order.
      /// </summary>
      public static void SaveList(System.Windows.Forms.ListView saving) {
        ResourceManager rm;
        Assembly assem = typeof(Utilities).Assembly;
        rm = new System.Resources.ResourceManager("Hoot.Resources.Strings", assem);

        if (saving == null)
          return;
        string saveFileName = "";

        System.Windows.Forms.SaveFileDialog save = new System.Windows.Forms.SaveFileDialog();
        save.Filter = "Text files (*.txt)|*.txt|All files (*.*)|*.*";
        save.DefaultExt = "txt";
        save.AddExtension = true;
        string root = Properties.Settings.Default.usrFolder+"Lists\\";
        Directory.CreateDirectory(root);
        save.InitialDirectory = root;


        if (save.ShowDialog() != System.Windows.Forms.DialogResult.Cancel) {
          saveFileName = save.FileName;

          if (saveFileName == "") return; // dialog cancelled or closed

          StreamWriter outStream;
          /* If the file exists, ask to overwrite */
          if (File.Exists(saveFileName)) {
            var message =string.Format("{0} {1}\r\n{2}?",saveFileName,rm.GetString("FileExists"),rm.GetString("Overwrite"));
            var caption = rm.GetString("File Exists")+" . . .";

            var result = System.Windows.Forms.MessageBox.Show(message, caption,
                                                              System.Windows.Forms.MessageBoxButtons.YesNo,
                                                              System.Windows.Forms.MessageBoxIcon.Warning);
            /* If we don't want to overwrite, just return */
            if (result == System.Windows.Forms.DialogResult.No)
              return;
          }
          /* Create the new file */
          outStream = new System.IO.StreamWriter(saveFileName);

          // columnCount bounds both the header and every row, so each row has one field per
          // column; each item needs at least that many subitems.
          int columnCount = saving.Columns.Count;

          string title = "";
          for (int i=0; i<columnCount; ++i) {
            // Each title is followed by a space and a tab: columns Word and Score give the header
            // "Word \tScore \t".
            title += saving.Columns[i].Text+" \t";
          }
          outStream.WriteLine(title);
          foreach (System.Windows.Forms.ListViewItem dss in saving.Items) {
            StringBuilder buildString = new StringBuilder();
            // In WinForms, SubItems[0] is the item's own text, so the loop below starts at 1. CAT
            // with a score column of 5 gives the row "CAT\t5\t", with a trailing tab.
            buildString.Append(dss.Text+"\t");
            for (int i=1; i<columnCount; ++i) 
              buildString.Append(dss.SubItems[i].Text+"\t");
            try {
              outStream.WriteLine(buildString);
            }
            catch (Exception whyNot) {
              outStream.Close();
              System.Windows.Forms.MessageBox.Show(string.Format("{0} {1} ({2})", rm.GetString("ErrorSaving"), saveFileName, whyNot));
              // This overload stops at the first failure, as the list overloads do.
              return;
            }
          }

          outStream.Close();
        }
      }/* End save - end static void*/


      public static void CopyList(List<HookSet> saving) {
        // Copies each entry's Word by default.
        CopyList(saving, "Word");
      }

      public static void CopyList(List<HookSet> saving, string copyType) {
        if (saving == null)
          return;
        string copyList = "";

        foreach (var dss in saving) {
          // Each entry adds its Word or Hooks text plus CRLF, so the clipboard text ends with a
          // line break; any other copyType adds nothing.
          if (copyType == "Word") copyList += dss.Word + "\r\n";
          if (copyType == "Hooks") copyList += dss.Hooks + "\r\n";
        }
        // SetText replaces whatever was on the clipboard, and the confirmation is shown only after
        // the copy succeeds.
        System.Windows.Forms.Clipboard.SetText(copyList);
        System.Windows.Forms.MessageBox.Show("List has been copied to the clipboard");
      }/* End of CopyList - end static void*/


      public static void CopyStats(System.Windows.Forms.ListBox stats) {
        if (stats == null)
          return;
        string copyList = "";

        // The foreach casts every ListBox item to string, so the box must hold strings only.
        foreach (string dss in stats.Items) {
          copyList += dss + "\r\n";
        }
        System.Windows.Forms.Clipboard.SetText(copyList);
        System.Windows.Forms.MessageBox.Show("List has been copied to the clipboard");
      }
      /* End of CopyStats - end static void*/


      public static List<WordSet> GetFirstWordList(string InFile) {
        // Reads a word file one line at a time and keeps, from each line, either its first word or
        // the words expanded from its shortcut suffixes.
        ResourceManager rm;
        Assembly assem = typeof(Utilities).Assembly;
        rm = new System.Resources.ResourceManager("Hoot.Resources.Strings", assem);
        var outList = new List<WordSet>();
        /* Read in list of straight words */
        StreamReader inWordList = new StreamReader(InFile);
        // The StreamReader is opened before this try, so a missing or unreadable file throws to
        // the caller instead of showing a message.
        try {
          using (inWordList) {
            // Each pass handles one line, and the end-of-stream check runs after it.
            do {
              //line assignment for a straight dump; an empty file gives null, read as an empty line
              string line = inWordList.ReadLine() ?? "";
              //typical trim and loop-protect	   
              line = line.Trim();
              if (line.Length == 0) {
                continue; //don't store empty strings
              }
              // Diacritics are stripped before the letter check, so a line starting with É passes
              // as E.
              line = StringUtils.RemoveDiacritics(line);
              if (!char.IsLetter(line[0])) //also avoids attached headers which prevent appearance-checking
                continue;
              //remove hook info	
              line = line.Replace('\t', ' ');
              // Only the text before the first space or tab is kept: "CAT\tS" becomes "CAT". A
              // shortcut survives only when written with no space before its parenthesis, as in
              // "CAT(S)".
              var i = line.IndexOf(' ');
              if (!(i == -1)) line = line.Substring(0, i);
              line = line.ToUpper();
              // A token containing '(' goes to ShortCutWords, which applies its own limit to each
              // word it makes. A plain token is kept only if it is 21 characters or fewer.
              if (line.Contains('(')) {
                List<WordSet> shortCuts = ShortCutWords(line);
                foreach (WordSet ws in shortCuts)
                  outList.Add(ws);
              }
              else if (line.Length < 22) {
                line = line.ToUpper();
                WordSet ws = new WordSet(line);
                outList.Add(ws);
              }
            } while (!inWordList.EndOfStream);
          }
        }
        catch (Exception whyNot) {
          inWordList.Close();
          // After the message, the words read before the error are still returned.
          System.Windows.Forms.MessageBox.Show(string.Format("{0} {1} ({2})", rm.GetString("ErrorReading"), InFile, whyNot));
        }
        inWordList.Close();
        // Returns an empty list when the file holds no usable words.
        return outList;
      }


      /// <summary>
      /// Expands BASE(suffix,suffix,...) into the base word plus one word per suffix, dropping any
      /// result of 22 or more characters. A plain suffix is appended: CAT(S) gives CAT and CATS. A
      /// suffix starting with '/' first removes the base's last letter, and one starting with '//'
      /// removes the last two: BABY(/IES) gives BABY and BABIES, and CACTUS(//I) gives CACTUS and
      /// CACTI.
      /// </summary>
      public static List<WordSet> ShortCutWords(string phrase) {
        var outList = new List<WordSet>();
        //create base word
        string word1 = phrase.Substring(0, phrase.IndexOf('('));
        WordSet wordSet1 = new WordSet(word1);
        if (word1.Length < 22)
          outList.Add(wordSet1);
        //parse shortcuts
        string Pshortcuts = phrase.Split('(', ')')[1];
        // An empty item, as from "(S,)", is skipped; a lone "/" only removes the last letter.
        string[] shortcuts = Pshortcuts.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
        // The suffix text lies between the first '(' and the next ')': "CAT(S,/LE)" gives "S,/LE",
        // which yields CATS and, with T removed, CALE.
        foreach (string shortcut in shortcuts) {
          if (shortcut[0] == '/') { //shortcut with root-shift
            // i counts the leading slashes. It is both the number of letters taken off the base
            // and the index where the added text starts in the suffix.
            int i = 1;
            if (shortcut.Length > 1 && shortcut[1] == '/') //two bash-marks
              i += 1;
            string dw = word1.Substring(0, word1.Length - i);
            string wordSegment = shortcut.Substring(i, shortcut.Length - i);
            // The length limit is checked on each finished word, so the base and each derived word
            // are kept or dropped on their own.
            if ((dw + wordSegment).Length < 22)
              outList.Add(new WordSet(dw + wordSegment));
          } else //straight extension
            if ((word1 + shortcut).Length < 22)
            outList.Add(new WordSet(word1 + shortcut));
        }
        return outList;
      }


      /// <summary>
      /// Follows the same expansion rules as ShortCutWords but builds HookSet entries; the two must
      /// change together if the shortcut syntax changes.
      /// </summary>
      public static List<HookSet> ShortCutHooks(string phrase) {
        var outList = new List<HookSet>();
        //create base word
        string word1 = phrase.Substring(0, phrase.IndexOf('('));
        HookSet wordSet1 = new HookSet(word1);
        if (word1.Length < 22)
          outList.Add(wordSet1);
        //parse shortcuts
        string Pshortcuts = phrase.Split('(', ')')[1];
        string[] shortcuts = Pshortcuts.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
        foreach (string shortcut in shortcuts) {
          if (shortcut[0] == '/') { //shortcut with root-shift
            int i = 1;
            if (shortcut.Length > 1 && shortcut[1] == '/') //two bash-marks
              i += 1;
            string dw = word1.Substring(0, word1.Length - i);
            string wordSegment = shortcut.Substring(i, shortcut.Length - i);
            if ((dw + wordSegment).Length < 22)
              outList.Add(new HookSet(dw + wordSegment));
          } else //straight extension
            if ((word1 + shortcut).Length < 22)
            outList.Add(new HookSet(word1 + shortcut));
        }
        return outList;
      }


      /// <summary>
      /// Returns true if any character is in a Unicode punctuation category, such as the apostrophe
      /// in DON'T or a hyphen. Letters, digits, spaces and math symbols such as '+' do not count,
      /// and an empty string gives false.
      /// </summary>
      public static bool Punctuated(string line) {
        string lineString = line;
        for (int i = 0; i < lineString.Length; i++) {
          char ch = lineString[i];
          if (char.IsPunctuation(ch)) return true;
        }
        return false;
      }


      /// <summary>
      /// Reads the whole file at once and splits it on spaces, tabs and line breaks. Every token is
      /// a candidate word, not just the first one on each line: a line "CAT S" yields both CAT and
      /// S.
      /// </summary>
      public static List<WordSet> GetAllWordList(string InFile) {
        ResourceManager rm;
        Assembly assem = typeof(Utilities).Assembly;
        rm = new System.Resources.ResourceManager("Hoot.Resources.Strings", assem);
        var outList = new List<WordSet>();
        /* Read in list of straight words */
        StreamReader inWordList = new StreamReader(InFile);
        try {
          using (inWordList) {
            do {
              string line = "";
              // ReadToEnd leaves the reader at end of stream, so the do-while body runs once.
              string read = inWordList.ReadToEnd();
              string[] wordlist = read.Split(new[] { ' ', '\r', '\n', '\t' },
                                             StringSplitOptions.RemoveEmptyEntries);
              foreach (string newword in wordlist) {
                line = newword;
                line = line.Trim();
                if (line.Length == 0) {
                  continue; //don't store empty strings
                }
                line = StringUtils.RemoveDiacritics(line);
                if (!char.IsLetter(line[0])) //also avoids attached headers which prevent appearance-checking
                  continue;
                //remove hook info	
                line = line.Replace('\t', ' ');
                var i = line.IndexOf(' ');
                if (!(i == -1)) line = line.Substring(0, i);
                line = line.ToUpper();
                if (line.Contains('(')) {
                  List<WordSet> shortCuts = ShortCutWords(line);
                  foreach (WordSet ws in shortCuts)
                    outList.Add(ws);
                }
                else if (line.Length < 22)
                  outList.Add(new WordSet(line));
              }
            } while (!inWordList.EndOfStream);
          }
        }
        catch (Exception whyNot) {
          inWordList.Close();
          System.Windows.Forms.MessageBox.Show(string.Format("{0} {1} ({2})", rm.GetString("ErrorReading"), InFile, whyNot));
        }
        inWordList.Close();
        return outList;
      }


      /// <summary>
      /// Line-based like GetFirstWordList, but builds HookSet entries, decodes the file as
      /// ISO-8859-1, skips punctuated tokens and caps plain words at Flags.lenLimit characters
      /// instead of 21.
      /// </summary>
      public static List<HookSet> GetFirstHookList(string InFile) {
        ResourceManager rm;
        Assembly assem = typeof(Utilities).Assembly;
        rm = new System.Resources.ResourceManager("Hoot.Resources.Strings", assem);
        var outList = new List<HookSet>();
        /* Read in list of straight words */
        StreamReader inWordList = new StreamReader(InFile,Encoding.GetEncoding("iso-8859-1"));
        try {
          using (inWordList) {
            do {
              //line assignment for a straight dump; an empty file gives null, read as an empty line
              string line = inWordList.ReadLine() ?? "";
              //typical trim and loop-protect
              line = line.Trim();
              if (line.Length == 0) {
                continue; //don't store empty strings
              }
              line = StringUtils.RemoveDiacritics(line);
              if (!char.IsLetter(line[0])) //also avoids attached headers which prevent appearance-checking
                continue;
              //remove hook info	
              line = line.Replace('\t', ' ');
              var i = line.IndexOf(' ');
              if (!(i == -1)) line = line.Substring(0, i);
              line = line.ToUpper();
              // The branches form one chain: shortcut tokens are expanded; otherwise punctuated
              // tokens are skipped; otherwise the token is kept if its length is at most
              // Flags.lenLimit. With lenLimit 15, a 16-letter word is dropped.
              if (line.Contains('(')) {
                List<HookSet> shortCuts = ShortCutHooks(line);
                foreach (HookSet ws in shortCuts)
                  outList.Add(ws);
              }
              else
                if (Punctuated(line)) {
                  continue;
                }
              else if (line.Length < Flags.lenLimit + 1) {
                line = line.ToUpper();
                HookSet ws = new HookSet(line);
                outList.Add(ws);
              }
            } while (!inWordList.EndOfStream);
          }
        }
        catch (Exception whyNot) {
          inWordList.Close();
          System.Windows.Forms.MessageBox.Show(string.Format("{0} {1} ({2})", rm.GetString("ErrorReading"), InFile, whyNot));
        }
        inWordList.Close();
        return outList;
      }


      /// <summary>
      /// Parses text already in memory, such as typed or pasted words, with the same per-line rules
      /// as GetFirstHookList, but yields WordSet entries.
      /// </summary>
      public static List<WordSet> GetMyWordList(string mywords) {
        ResourceManager rm;
        Assembly assem = typeof(Utilities).Assembly;
        rm = new System.Resources.ResourceManager("Hoot.Resources.Strings", assem);
        var outList = new List<WordSet>();

        // Splitting on '\r' and '\n' separately turns each CRLF into an empty entry, which the
        // length check below skips.
        string[] split = mywords.Split(new[] {'\r','\n'});
        foreach (string str in split) {
          string line = str.Trim();
          if (line.Length == 0) {
            continue; //don't store empty strings
          }
          line = StringUtils.RemoveDiacritics(line);
          if (!char.IsLetter(line[0])) //also avoids attached headers which prevent appearance-checking
            continue;
          //remove hook info	
          line = line.Replace('\t', ' ');
          var i = line.IndexOf(' ');
          if (!(i == -1)) line = line.Substring(0, i);
          line = line.ToUpper();
          if (line.Contains('(')) {
            List<WordSet> shortCuts = ShortCutWords(line);
            foreach (WordSet ws in shortCuts)
              outList.Add(ws);
          }
          else if (Punctuated(line)) {
            continue;
          }
          else if (line.Length < Flags.lenLimit + 1) {
            line = line.ToUpper();
            WordSet ws = new WordSet(line);
            outList.Add(ws);
          }
        }
        return outList;
      }


      /// <summary>
      /// HookSet counterpart of GetMyWordList, with identical filtering.
      /// </summary>
      public static List<HookSet> GetMyHookList(string mywords) {
        ResourceManager rm;
        Assembly assem = typeof(Utilities).Assembly;
        rm = new System.Resources.ResourceManager("Hoot.Resources.Strings", assem);
        var outList = new List<HookSet>();

        string[] split = mywords.Split(new[] { '\r', '\n' });
        foreach (string str in split) {
          string line = str.Trim();
          if (line.Length == 0) {
            continue; //don't store empty strings
          }
          line = StringUtils.RemoveDiacritics(line);
          if (!char.IsLetter(line[0])) //also avoids attached headers which prevent appearance-checking
            continue;
          //remove hook info	
          line = line.Replace('\t', ' ');
          var i = line.IndexOf(' ');
          if (!(i == -1)) line = line.Substring(0, i);
          line = line.ToUpper();
          if (line.Contains('(')) {
            List<HookSet> shortCuts = ShortCutHooks(line);
            foreach (HookSet ws in shortCuts)
              outList.Add(ws);
          }
          else if (Punctuated(line)) {
            continue;
          }
          else if (line.Length < Flags.lenLimit + 1) {
            line = line.ToUpper();
            HookSet ws = new HookSet(line);
            outList.Add(ws);
          }
        }
        return outList;
      }


      /// <summary>
      /// Whole-file reader that builds HookSet entries and caps plain words at Flags.lenLimit.
      /// Unlike GetFirstHookList, it keeps punctuated tokens.
      /// </summary>
      public static List<HookSet> GetAllHookList(string InFile) {
        ResourceManager rm;
        Assembly assem = typeof(Utilities).Assembly;
        rm = new System.Resources.ResourceManager("Hoot.Resources.Strings", assem);
        var outList = new List<HookSet>();
        /* Read in list of straight words */
        StreamReader inWordList = new StreamReader(InFile);
        try {
          using (inWordList) {
            // Peek reads the first character without consuming it. If it is '/', the whole first
            // line is read and left out of the list. An empty file gives -1, which as a char is
            // not '/'.
            char c = (char)inWordList.Peek();
            if (c == '/') {
              string line= inWordList.ReadLine();
              line = line.Substring(Math.Min(3, line.Length));
            }
            do {
              //line assignment for a straight dump
              string line = "";
              string read = inWordList.ReadToEnd();
              // Diacritics are stripped from the whole text before it is split, and again per
              // token below.
              read = StringUtils.RemoveDiacritics(read);
              string[] wordlist = read.Split(new[] { ' ', '\r', '\n', '\t' },
                                             StringSplitOptions.RemoveEmptyEntries);
              foreach (string book in wordlist) {
                line = book;
                //typical trim and loop-protect	   
                line = line.Trim();
                if (line.Length == 0) {
                  continue; //don't store empty strings
                }
                line = StringUtils.RemoveDiacritics(line);
                if (!char.IsLetter(line[0])) //also avoids attached headers which prevent appearance-checking
                  continue;
                //remove hook info	
                line = line.Replace('\t', ' ');
                var i = line.IndexOf(' ');
                if (!(i == -1)) line = line.Substring(0, i);
                line = line.ToUpper();
                if (line.Contains('(')) {
                  List<HookSet> shortCuts = ShortCutHooks(line);
                  foreach (HookSet ws in shortCuts)
                    outList.Add(ws);
                }
                else if (line.Length < Flags.lenLimit + 1)
                  outList.Add(new HookSet(line));
              }
            } while (!inWordList.EndOfStream);
          }
        }
        catch (Exception whyNot) {
          inWordList.Close();
          System.Windows.Forms.MessageBox.Show(string.Format("{0} {1} ({2})", rm.GetString("ErrorReading"), InFile, whyNot));
        }
        inWordList.Close();
        return outList;
      }


      /* Save a list of words to a text file */
      public static bool listToFile(List<WordSet> words, string OutFile) {
        // Creates or overwrites OutFile, writes the header line "Word", then one word per line;
        // returns true when every line was written.
        var wl = new StreamWriter(OutFile);
        wl.WriteLine("Word");
        foreach (WordSet word in words) {
          try {
            wl.WriteLine(word.Word);
          }
          catch (Exception whyNot) {
            wl.Close();
            // The writer is closed before the message, and false tells the caller the file may be
            // incomplete.
            System.Windows.Forms.MessageBox.Show(String.Format("The file could not be written to: {0}", whyNot));
            return false;
          }
        }

        wl.Close();
        return true;
      } /* End of ListToFile - end static Boolean*/


      /* Save a list of words to a text file */
      public static bool listToLog(List<WordSet> words, string OutFile) {
        // The true argument appends to an existing file or creates a new one, with no header, so
        // repeated calls build up one log.
        var wl = new StreamWriter(OutFile, true);

        foreach (WordSet word in words) {
          try {
            wl.WriteLine(word.Word);
          }
          catch (Exception whyNot) {
            wl.Close();
            System.Windows.Forms.MessageBox.Show(String.Format("The file could not be written to: {0}", whyNot));
            return false;
          }
        }

        wl.Close();
        return true;
      } /* End of listToLog - end static Boolean*/

      /// <summary>
      /// Removes a named list: first its words from WordList, then its own row from WordLists, both
      /// matched on the list's ID. Returns false when the ID is 0 or either delete fails. If the
      /// second delete fails, the words are already gone.
      /// </summary>
      public static bool dropSubjectList(string ListName, object sender) {
        var adapter = new HootDataSetTableAdapters.WordListsTableAdapter();
        // A separate OleDbConnection is built from the adapter's connection string, so the raw
        // DELETE commands hit the same database as the adapter.
        var conn = new OleDbConnection(adapter.Connection.ConnectionString);
        int listID = adapter.GetListIDFromName(ListName).Value;
        // An ID of 0 returns before any connection is opened. After opening, every return path
        // below closes the connection.
        if (listID == 0) return false;
        conn.Open();
        // listID is an int, so it goes into the SQL text as plain digits.
        string command = string.Format("DELETE * FROM WordList WHERE WordList.ListID = {0};",listID);
        try {
          OleDbCommand delCmd = new OleDbCommand(command, conn);
          delCmd.ExecuteNonQuery();
        }
        catch (Exception cannotRemove) {
          System.Windows.Forms.MessageBox.Show(string.Format("Unable to delete words from list {0}\r\nError: {1}", ListName, cannotRemove));
          conn.Close();
          return false;
        }
        command = string.Format("DELETE * FROM WordLists WHERE WordLists.[ListID] = {0};",listID);
        try {
          OleDbCommand delCmd = new OleDbCommand(command, conn);
          delCmd.ExecuteNonQuery();
        }
        catch (Exception cannotRemove) {
          System.Windows.Forms.MessageBox.Show(string.Format("Unable to delete list {0}\r\nError: {1}", ListName, cannotRemove));
          conn.Close();
          return false;
        }
        conn.Close();
        return true;
      }

      /// <summary>
      /// Looks up the ID of a category name in tblListCategories. Returns 0 both when no row
      /// matches and when the query throws an OleDbException, so callers read 0 as not found.
      /// </summary>
      public static int getListCat(string category) {
        int catID = 0;
        var adapter = new HootDataSetTableAdapters.WordListTableAdapter();
        var conn = new OleDbConnection(adapter.Connection.ConnectionString);
        string command = "SELECT CategoryID from tblListCategories WHERE Category = ?;";
        conn.Open();
        try {
          OleDbCommand selectByCategory = new OleDbCommand(command, conn);
          // OLE DB parameters are positional, so this value fills the single ? placeholder
          // whatever its name; a null category is sent as an empty string.
          selectByCategory.Parameters.AddWithValue("@Category", category ?? "");
          object sbcResult = selectByCategory.ExecuteScalar();
          // ExecuteScalar returns null when no row matches, and Convert.ToInt32(null) yields 0.
          catID = Convert.ToInt32(sbcResult);
        }
        catch (OleDbException cannotSelect) {
          System.Windows.Forms.MessageBox.Show(String.Format("Unable to get Category ID with command {0}\r\nError: {1}", command, cannotSelect));
          conn.Close();
          return 0;
        }
        conn.Close();
        return catID;
      }
    } // ListUtils
}
