/*
 * Rates every word of a lexicon for playability, stores per-word factors in the tblLexiconWords
 * database table and shows the ratings in a sortable list view. Add Probability walks word lengths
 * from 2 up to Flags.lenLimit, turns each word's tile-draw probability into a ProbFactor of up to
 * 100 and writes it through OleDb. Analyze Playability first builds per-letter hook weights with
 * valueHooks. It then rates each length by hooks, parallels and extensions against
 * LexWords.hootData, scales the ratings to a Rank and writes it to tempPlay on pass 0 and to
 * PlayFactor on pass 1; on pass 1 the parallel and extension ratings read tempPlay instead of
 * ProbFactor. The fields pass, pCount, eCount, nextSize and nextProbSize carry state between the
 * rating helpers and the button handlers, and a No at a prompt records the next length for the
 * Continue buttons.
 */
using Microsoft.VisualBasic;  
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace Hoot
{
    public partial class frmAnalysis : Form
    {
        /// <summary>
        /// Holds the words of the length being rated. Analyze clears and refills it for each
        /// length, so after a run it holds only the last length processed.
        /// </summary>
        List<Playability> studySet = new List<Playability>();
        Assembly myAssembly; System.Resources.ResourceManager rm;
        Hoot.HootDataSetTableAdapters.tblLexiconsTableAdapter tblLexiconsTableAdapter;
        /// <summary>
        /// Column last clicked in lvAnalysis. It starts at 0, so the first click on the Word column
        /// toggles the current order; from the default None that gives Ascending.
        /// </summary>
        int sameColumn;
        /// <summary>
        /// pCount and eCount are written by valueWord, valueParallels and valueExtensions and read
        /// by Analyze right after each call, so they hold the counts of the last word rated.
        /// nextSize and nextProbSize are the lengths the Continue buttons resume at, set to one
        /// past the finished length when the user answers No.
        /// </summary>
        int pCount = 0; int eCount = 0; int nextSize = 0; int nextProbSize = 0;
        /// <summary>
        /// Lexicon ID passed to addProbability and Lexicons.AddInners; Analyze writes its rows for
        /// Properties.Settings.Default.Lexicon instead.
        /// </summary>
        int processLexicon = 1;
        /// <summary>
        /// letterProb and hookCount are filled by valueHooks with one entry per letter, A to Z at
        /// index 0 to 25. Analyze indexes them with a letter minus 65, so words must be upper-case
        /// A to Z.
        /// </summary>
        List<float> letterProb = new List<float>();
        List<int> hookCount = new List<int>();
        List<int> letterCount = new List<int>();
        /// <summary>
        /// 0 while ranks go into tempPlay and neighbours are weighted by ProbFactor; 1 while ranks
        /// go into PlayFactor and neighbours are weighted by tempPlay. valueWord and
        /// valueExtensions branch on it too.
        /// </summary>
        int pass = 0;

        protected enum step { prob, play }

        public frmAnalysis()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Reading gives the whole log. Setting appends one line prefixed with the short time, so
        /// each assignment adds a line instead of replacing the text.
        /// </summary>
        public string progressText
        {
            get { return txtProgress.Text; }
            set { string message = (DateTime.Now.ToShortTimeString() + " " + value + "\r\n"); txtProgress.AppendText(message); }
        }

        /// <summary>
        /// rm and the lexicon list are set up here, before any button handler reads rm.
        /// </summary>
        private void frmAnalysis_Load(object sender, EventArgs e)
        {
            myAssembly = typeof(Utilities).Assembly;
            rm = new System.Resources.ResourceManager("Hoot.Resources.Strings", myAssembly);
            studySet = new List<Playability>();
            UpdateLexicons();
        }

        /// <summary>
        /// Picking a lexicon other than processLexicon closes the list and puts processLexicon's
        /// name back in the box. When getLexID returns 0, or the pick is the current lexicon,
        /// nothing changes.
        /// </summary>
        private void cboLexicon_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            int Lex = Lexicons.getLexID(e.ClickedItem.ToString());
            if (Lex == 0) { return; }
            if (processLexicon != Lex)
            {
                cboLexicon.DroppedDown = false;
                cboLexicon.Text = rm.GetString("Lexicon") + ": " + tblLexiconsTableAdapter.LexiconName(processLexicon);
            }
        }

        /// <summary>
        /// Reloads tblLexicons into the shared LexWords.hootData and lists every lexicon name. The
        /// box is labelled with the lexicon from the settings, not with processLexicon.
        /// </summary>
        private void UpdateLexicons()
        {
            tblLexiconsTableAdapter = new Hoot.HootDataSetTableAdapters.tblLexiconsTableAdapter();
            tblLexiconsTableAdapter.Fill(LexWords.hootData.tblLexicons);
            cboLexicon.Items.Clear();
            foreach (DataRow r in LexWords.hootData.tblLexicons)
            {
                string item = r["LexiconName"].ToString();
                cboLexicon.Items.Add(item);
            }
            cboLexicon.Text = rm.GetString("Lexicon") + ": " + tblLexiconsTableAdapter.LexiconName(Properties.Settings.Default.Lexicon);
        }

        /// <summary>
        /// Runs the two-pass rating from length 2. Pass 0 stores ranks in tempPlay. Only if Analyze
        /// returns true, meaning every length up to Flags.lenLimit was processed, is the user asked
        /// whether to start pass 1, which rates again from tempPlay and stores PlayFactor.
        /// </summary>
        private void btnAnalyze_Click(object sender, EventArgs e)
        {
            progressText = "Collecting Lexicon Information";
            // Hook weights are rebuilt first because Analyze indexes letterProb and hookCount by
            // letter.
            valueHooks();
            lvAnalysis.Items.Clear();
            nextSize = 2;
            pass = 0;
            if (Analyze(2))
            {
                pass = 1;
                DialogResult result = MessageBoxEx.Show("Finished 1st Pass..\r\nContinue processing, Yes or No?", "Caption", MessageBoxButtons.YesNo, MessageBoxIcon.None, MessageBoxDefaultButton.Button2, 5000);
                if (result == DialogResult.No) { return; }
                Analyze(2);
            }
        }

        /// <summary>
        /// Rates lengths sizeStart to Flags.lenLimit one at a time and returns true only when every
        /// length was processed. A database error, a length with fewer than two words, or a No at
        /// the prompt returns false; the No also saves the next length in nextSize.
        /// </summary>
        private bool Analyze(int sizeStart)
        {
            for (int i = sizeStart; i < Flags.lenLimit + 1; i++)
            {
                // Cleared per length so that maxima and ranks compare words of one length only.
                studySet.Clear();
                string filter = string.Format("Len(Word) = {0}", i);
                foreach (DataRow r in LexWords.hootData.tblLexiconWords.Select(filter))
                {
                    // Convert.ToInt32 accepts whatever numeric type ProbFactor comes back as,
                    // whereas a cast from object needs the exact boxed type.
                    studySet.Add(new Playability((int)r["WordID"], r["Word"].ToString(), System.Convert.ToInt32(r["ProbFactor"])));
                }

                foreach (Playability studyWord in studySet)
                {
                    float hRating = 0;
                    int hCount = 0;
                    int pCount = 0;
                    int hbCount = 0;
                    float pRating = 0;
                    float eRating = 0;
                    string currentWord = studyWord.Word;
                    // Each letter adds how many hook entries in the lexicon use it (hCount) and
                    // its tile-weighted hook score (hRating). For CAT, hCount is hookCount[2] +
                    // hookCount[0] + hookCount[19].
                    foreach (char c in currentWord)
                    {
                        hCount += hookCount[c - 65];
                        hRating += letterProb[c - 65];
                    }

                    // Front and back hook letters are joined, so a letter that hooks on both sides
                    // adds its weights to hbCount and hRating twice.
                    string InHooks = Hooks.get_FrontHookLetters(studyWord.Word, LexWords.hootData) + Hooks.get_BackHookLetters(studyWord.Word, LexWords.hootData);
                    foreach (char letter in InHooks)
                    {
                        int tilesLeft = Tiles.tiles.chardist[letter - 65] - InHooks.Count(x => x == letter);
                        pCount = tilesLeft;
                        hbCount += hookCount[letter - 65];
                        hRating += letterProb[letter - 65];
                    }
                    studyWord.hCount = hCount;
                    studyWord.hbCount = hbCount;
                    studyWord.hRating = hRating;
                    pRating = 0;
                    // valueParallels also sets this.pCount, which the next line reads, so these
                    // two lines must stay in this order.
                    pRating = valueParallels(currentWord);
                    studyWord.pCount = this.pCount;
                    studyWord.pRating = pRating;

                    eRating = 0;
                    // valueExtensions sets this.eCount as a side effect, and the next line reads
                    // it.
                    eRating = valueExtensions(currentWord, LexWords.hootData);
                    studyWord.eCount = this.eCount;
                    studyWord.eRating = eRating;
                    progressText = string.Format("{0}: h{1}({2}) p{3}({4}) e{5}({6})",
                        studyWord.Word, studyWord.hRating, studyWord.hCount,
                        studyWord.pRating, studyWord.pCount,
                        studyWord.eRating, studyWord.eCount);
                }

                float hMax;
                float pMax;
                float eMax;
                // A length with zero or one word ends the whole run here with false, before
                // anything for that length is written or listed.
                if (studySet.Count > 1)
                {
                    hMax = FindMaxValue(studySet, x => x.hRating);
                    pMax = FindMaxValue(studySet, x => x.pRating);
                    eMax = FindMaxValue(studySet, x => x.eRating);
                }
                else { return false; }
                // One connection serves every UPDATE for this length and is closed on both the
                // error path and the normal path.
                var tblLexiconWordsTableAdapter = new Hoot.HootDataSetTableAdapters.tblLexiconWordsTableAdapter();
                System.Data.OleDb.OleDbConnection con = new OleDbConnection(tblLexiconWordsTableAdapter.ConnectionString);
                con.Open();
                lvAnalysis.BeginUpdate();
                foreach (Playability play in studySet)
                {
                    // Each of the three ratings is scaled to 1..100 against the largest in this
                    // length, then the three are averaged. With hRating 2.5 and hMax 5, (int)(2.5
                    // * 99 / 5) is 49, so rpb is 50. A rating that is 0 for every word, such as
                    // before the probabilities are stored, scales to 1.
                    int rpb = hMax == 0 ? 1 : (int)(play.hRating * 99 / hMax) + 1;
                    int rp = pMax == 0 ? 1 : (int)(play.pRating * 99 / pMax) + 1;
                    int re = eMax == 0 ? 1 : (int)(play.eRating * 99 / eMax) + 1;
                    play.Rank = (rpb + rp + re) / 3;
                }

                // Every Rank is at least 1 after the loop above, so maxRank is never 0 in the
                // division below.
                float maxRank = (int)FindMaxValue(studySet, x => x.Rank);
                foreach (Playability play in studySet)
                {
                    ListViewItem lvi = new ListViewItem();
                    // Stretches the averaged ranks so that the best word of the length gets 100.
                    // In integer arithmetic, with maxRank 75, Rank 50 becomes 50 * 99 / 75 + 1 =
                    // 67 and Rank 75 becomes 100.
                    play.Rank = (play.Rank * 99 / (int)maxRank) + 1;
                    lvi.Text = play.Word;
                    // Sub-items follow the column order Word, hCount, hbCount, hRating, pCount,
                    // pRating, eCount, eRating, Rating, Rank; the comparer chooses text or number
                    // by column index.
                    lvi.SubItems.Add(play.hCount.ToString());
                    lvi.SubItems.Add(play.hbCount.ToString());
                    lvi.SubItems.Add(play.hRating.ToString());
                    lvi.SubItems.Add(play.pCount.ToString());
                    lvi.SubItems.Add(play.pRating.ToString());
                    lvi.SubItems.Add(play.eCount.ToString());
                    lvi.SubItems.Add(play.eRating.ToString());
                    lvi.SubItems.Add(play.Rating.ToString());
                    lvi.SubItems.Add(play.Rank.ToString());
                    lvAnalysis.Items.Add(lvi);
                    string playCommand = "";
                    // Pass 0 stores the rank in tempPlay so that pass 1 can read it as the
                    // neighbour weight; pass 1 stores the final PlayFactor.
                    if (pass == 0)
                    {
                        playCommand = "UPDATE tblLexiconWords SET tempPlay = ? WHERE WordID = ? AND LexiconID = ?";
                    }
                    if (pass == 1)
                    {
                        playCommand = "UPDATE tblLexiconWords SET PlayFactor = ? WHERE WordID = ? AND LexiconID = ?";
                    }
                    try
                    {
                        System.Data.OleDb.OleDbCommand cmd = new OleDbCommand(playCommand, con);
                        // OleDb binds ? placeholders by position, not by name, so these parameters
                        // must stay in the order of the placeholders.
                        cmd.Parameters.AddWithValue("Rank", play.Rank);
                        cmd.Parameters.AddWithValue("WordID", play.WordID);
                        cmd.Parameters.AddWithValue("LexiconID", Properties.Settings.Default.Lexicon);
                        cmd.ExecuteNonQuery();
                    }
                    catch (OleDbException ex)
                    {
                        System.Windows.Forms.MessageBox.Show(string.Format("Error executing command {0}\r\nError code: {1}", playCommand, ex));
                        lvAnalysis.EndUpdate();
                        con.Close();
                        return (false);
                    }
                }
                lvAnalysis.EndUpdate();
                con.Close();
                // Unless NonStop is checked, the user is asked after each length. A No records i +
                // 1, so Continue Analysis resumes with the next length.
                if (!(chkNonStop.Checked))
                {
                    DialogResult running = MessageBoxEx.Show("Continue processing " + nextSize.ToString() + " letter words, Yes or No?", "Caption", MessageBoxButtons.YesNo, MessageBoxIcon.None, MessageBoxDefaultButton.Button2, 5000);
                    if (running == DialogResult.No)
                    {
                        nextSize = ++i;
                        return (false);
                    }
                }
            }

            return (true);
        }

        /// <summary>
        /// Runs only the second pass from length 2. It weights neighbours by the tempPlay values an
        /// earlier pass 0 stored.
        /// </summary>
        private void btnPass2_Click(object sender, EventArgs e)
        {
            valueHooks();
            lvAnalysis.Items.Clear();
            nextSize = 2;
            pass = 1;
            Analyze(2);
        }

        /// <summary>
        /// Returns the largest projected value and throws on an empty list. The seed int.MinValue,
        /// converted to float, lies below any rating, so negative values are still found.
        /// </summary>
        public float FindMaxValue<T>(List<T> list, Converter<T, float> projection)
        {
            if (list.Count == 0)
            {
                throw new InvalidOperationException("Empty list");
            }
            float maxValue = int.MinValue;
            foreach (T item in list)
            {
                float value = projection(item);
                if (value > maxValue)
                {
                    maxValue = value;
                }
            }
            return maxValue;
        }
        /// <summary>
        /// For each letter, counts the lexicon rows whose FrontHooks contain it in lower case and,
        /// separately, those whose BackHooks do, so each side counts at most once per row. The
        /// count is weighted by the letter's share of the tile bag: 30 hooks with 9 of 100 tiles
        /// give a letterProb of 30 * 0.09 = 2.7.
        /// </summary>
        private void valueHooks()
        {
            // Both operands of chardist / tilecount are float, so the share stays fractional
            // instead of truncating to 0.
            float tilecount = Tiles.tiles.tilecount;
            letterProb.Clear();
            hookCount.Clear();
            for (int i = 0; i < 26; i++)
            {
                int hooks = 0;
                char lower = (char)(i + 97);
                char upper = (char)(i + 65);
                foreach (DataRow r in LexWords.hootData.tblLexiconWords)
                {
                    string front = r["FrontHooks"].ToString();
                    if (front.Contains(lower)) { hooks++; }
                    string back = r["BackHooks"].ToString();
                    if (back.Contains(lower)) { hooks++; }
                }
                float chardist = Tiles.tiles.chardist[lower - 97];
                // The lists are cleared above, so readers find this call's weights at 0 to 25.
                letterProb.Add(hooks * (chardist / tilecount));
                hookCount.Add(hooks);
            }
        }

        /// <summary>
        /// Rates the words matched by the back and front parallel patterns of word, allowing
        /// matches up to one letter longer than word but never fewer than 4 letters: CAT allows up
        /// to 4, HOUSE up to 6. The two ratings are summed, and pCount ends as the sum of both
        /// match counts, so 3 back and 5 front give 8.
        /// </summary>
        private float valueParallels(string word)
        {
            float rating = 0;
            pCount = 0;  //Class variable; must be filled
            int len = 4;
            if (word.Length > 3)
            {
                len = word.Length + 1;
            }
            string s = Pattern.get_backparallel(word, LexWords.hootData);
            rating += valueWord(s, len, LexWords.hootData);

            // valueWord overwrites this.pCount, so the back count is kept here and added back
            // after the front call.
            int ppcount = pCount;
            s = Pattern.get_frontparallel(word, LexWords.hootData);
            rating += valueWord(s, len, LexWords.hootData);
            pCount += ppcount;
            return rating;
        }




        /// <summary>
        /// Counts and rates lexicon words that end with word or start with it and are at most six
        /// letters longer: for AT, len is 9, so words of up to 8 letters pass. Each match adds its
        /// ProbFactor, or its tempPlay on pass 1, divided by 100, so factors 50 and 80 give 1.3.
        /// </summary>
        private float valueExtensions(string word, HootDataSet hayfield)
        {
            float rating = 0;
            eCount = 0;
            int len = word.Length + 7;
            // DataTable filter expressions use * as the LIKE wildcard.
            string back_filter = string.Format("Word LIKE '*{0}'", word);
            string front_filter = string.Format("Word LIKE '{0}*'", word);
            back_filter += string.Format(" AND Len(Word) < {0}", len);
            front_filter += string.Format(" AND Len(Word) < {0}", len);
            foreach (DataRow r in hayfield.tblLexiconWords.Select(back_filter))
            {
                eCount += 1;
                if (pass == 0) rating += System.Convert.ToSingle(r["ProbFactor"]) / 100;
                if (pass == 1) rating += System.Convert.ToSingle(r["tempPlay"]) / 100;
            }
            foreach (DataRow r in hayfield.tblLexiconWords.Select(front_filter))
            {
                eCount += 1;
                if (pass == 0) rating += System.Convert.ToSingle(r["ProbFactor"]) / 100;
                if (pass == 1) rating += System.Convert.ToSingle(r["tempPlay"]) / 100;

            }

            return rating;
        }

        /// <summary>
        /// Counts words of at most maxlength letters that match the pattern, where ? stands for one
        /// letter and * for any run of letters. The count goes to this.pCount, and the ratings of
        /// the matches are summed as in valueExtensions.
        /// </summary>
        private float valueWord(string word, int maxlength, HootDataSet hayfield)
        {
            string filter = string.Format("Len(Word) < {0}", maxlength + 1);
            float rating = 0;
            int pCount = 0;
            // The pattern is anchored, so ?AT becomes ^.AT$ and matches BAT but not BATS.
            string p_word = "^" + word.Replace('?', '.') + "$";
            p_word = p_word.Replace("*", ".*");
            Regex objRegExPattern = new Regex(p_word);
            MatchCollection objMatchCollection;
            foreach (DataRow r in hayfield.tblLexiconWords.Select(filter))
            {
                string w = r["Word"].ToString();
                objMatchCollection = objRegExPattern.Matches(w);
                // With ^ and $ a word yields at most one match, so a count of 1 means the whole
                // word fits the pattern.
                if (objMatchCollection.Count == 1)
                {
                    pCount += 1;
                    if (pass == 0) rating += System.Convert.ToSingle(r["ProbFactor"]) / 100;
                    if (pass == 1) rating += System.Convert.ToSingle(r["tempPlay"]) / 100;
                }

            }
            this.pCount = pCount;
            return rating;
        }

        /// <summary>
        /// Resumes at the saved length with the current pass. If that finishes pass 0, it switches
        /// to pass 1 and restarts from length 2; a finished pass 1 ends there.
        /// </summary>
        private void btnContinueAnalysis_Click(object sender, EventArgs e)
        {
            // Analyze runs first whatever the pass; the pass check only decides whether to go on
            // to pass 1.
            if (Analyze(nextSize) && pass == 0)
            {
                pass = 1;
                DialogResult result = MessageBoxEx.Show("Continue processing " + nextSize.ToString() + " letter words, Yes or No?", "Caption", MessageBoxButtons.YesNo, MessageBoxIcon.None, MessageBoxDefaultButton.Button2, 5000);
                if (result == DialogResult.No) { return; }
                if (pass < 2) { Analyze(2); }
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            ListUtils.SaveList(lvAnalysis);
        }

        /// <summary>
        /// Starts storing probabilities from length 2 for processLexicon. The progress box is shown
        /// and painted before the long loop begins.
        /// </summary>
        private void btnProbability_Click(object sender, EventArgs e)
        {
            txtProgress.Visible = true;
            txtProgress.BringToFront();
            txtProgress.Refresh();
            progressText = rm.GetString("Processing") + " . . .";
            addProbability(processLexicon, 2);
        }

        /// <summary>
        /// Resumes at nextProbSize, the length after the one where the user last answered No.
        /// </summary>
        private void btnContinueProbability_Click(object sender, EventArgs e)
        {
            txtProgress.Visible = true;
            txtProgress.BringToFront();
            txtProgress.Refresh();
            progressText = rm.GetString("Processing") + " . . .";
            addProbability(processLexicon, nextProbSize);
        }
        /// <summary>
        /// Loads the words of Lexicon into its own HootDataSet, then for each length from sizeStart
        /// computes getAllRelProbable and writes it to ProbFactor over one OleDb connection. Only
        /// the database changes, not the in-memory tables. Returns 0 after a database error and 1
        /// otherwise, including when stopped at a prompt, in which case nextProbSize holds the next
        /// length.
        /// </summary>
        public int addProbability(int Lexicon, int sizeStart)
        {
            int TheCount = 1;
            HootDataSet hayfield = new HootDataSet();
            HootDataSetTableAdapters.tblLexiconWordsTableAdapter tblLexiconWordsTableAdapter = new HootDataSetTableAdapters.tblLexiconWordsTableAdapter();
            tblLexiconWordsTableAdapter.Fill(hayfield.tblLexiconWords, Lexicon);
            System.Data.OleDb.OleDbConnection con = new OleDbConnection(tblLexiconWordsTableAdapter.ConnectionString);
            con.Open();
            for (int i = sizeStart; i < Flags.lenLimit + 1; i++)
            {
                string filter = string.Format("Len(Word) = {0}", i);
                foreach (DataRow r in hayfield.tblLexiconWords.Select(filter))
                {
                    string word = r["Word"].ToString();
                    object WordID = r["WordID"];
                    int relProb = getAllRelProbable(word);
                    string hookCommand = "UPDATE tblLexiconWords SET ProbFactor = ? WHERE WordID = ? AND LexiconID = ?;";
                    try
                    {
                        System.Data.OleDb.OleDbCommand cmd = new OleDbCommand(hookCommand, con);
                        // Added in the order of the ? placeholders, since OleDb binds them by
                        // position.
                        cmd.Parameters.AddWithValue("ProbFactor", relProb);
                        cmd.Parameters.AddWithValue("WordID", WordID);
                        cmd.Parameters.AddWithValue("LexiconID", Lexicon);
                        cmd.ExecuteNonQuery();
                    }
                    catch (OleDbException ex)
                    {
                        System.Windows.Forms.MessageBox.Show(string.Format("Error executing command {0}\r\nError code: {1}", hookCommand, ex));
                        con.Close();
                        return (0);
                    }
                    progressText = "Updated " + word;
                }
                if (!(chkNonStop.Checked))
                {
                    DialogResult result = MessageBoxEx.Show("Continue processing, Yes or No?", "Caption", MessageBoxButtons.YesNo, MessageBoxIcon.None, MessageBoxDefaultButton.Button2, 5000);
                    if (result == DialogResult.No)
                    {
                        nextProbSize = ++i;
                        break;
                    }
                }
            }
            con.Close();
            return (TheCount);
        }


        /// <summary>
        /// Multiplies number down to 1 in a double, so 5 gives 120. A number of 0, 1 or less
        /// returns 1.
        /// </summary>
        private double Factorial(int number)
        {
            double factresult = number;

            for (int i = number - 1; i >= 1; i--)
            {
                factresult = factresult * i;
            }
            if (number <= 1) { return (1E0f); }
            return factresult;
        }

        /// <summary>
        /// This is n choose k. With set 9 and draws 2, it gives 36, and with more draws than the set
        /// holds, 0.
        /// </summary>
        private double Combination(int set, int draws)
        {
            double combresult = 0;
            if (draws > set) { return 0; }
            combresult = Factorial(set) / (Factorial(draws) * Factorial(set - draws));
            return combresult;
        }

        public double getProbable(HookSet set)
        {
            return (getProbable(set.Word));
        }

        /// <summary>
        /// Counts each letter of word and multiplies, letter by letter, the ways to draw that many
        /// copies from its tiles in Tiles.tiles.chardist. The product is divided by
        /// Probability.combs at index length - 1 and returned as a percentage. If a letter had 9
        /// tiles and the word were AA, the numerator would be C(9,2) = 36; a word needing more
        /// copies of a letter than the bag holds gives 0.
        /// </summary>
        public double getProbable(string word)
        {
            double probability = 1.0F;
            char[] letters = word.ToCharArray();
            int[] matches = new int[26];
            for (int i = 0; i < 26; i++) matches[i] = 0;
            for (int i = 0; i < word.Length; i++)
            {
                // Subtracting 65 maps A to 0 and Z to 25; any other character falls outside
                // matches and throws IndexOutOfRangeException.
                matches[letters[i] - 65]++;
            }
            double ways = 1;
            int sum = 0;
            for (int i = 0; i < 26; i++) if (matches[i] > 0)
                {
                    sum += (matches[i]);
                    ways *= Combination(Tiles.tiles.chardist[i], matches[i]);
                }
            probability = ways / Probability.combs[sum - 1];
            return (probability * 100);
        }

        public int getRelProbable(HookSet set)
        {
            return (getAllRelProbable(set.Word));
        }

        /// <summary>
        /// Scales the percentage from getProbable by a factor chosen by word length, adds 1, caps
        /// the result at 100 and truncates it. A 3-letter word at 0.2 gives 0.2 * 247.5 + 1 = 50.5,
        /// stored as 50. Lengths outside 2 to 21 return 0.
        /// </summary>
        public int getAllRelProbable(string word)
        {
            double relprob = 0;
            switch (word.Length)
            {
                case 2:
                    // At probability 0 this is (0 - 0.02) * 45.9 + 1, about 0.08, which truncates
                    // to 0, so the result is never negative.
                    relprob = ((getProbable(word) - 0.02) * 45.9) + 1;
                    break;
                case 3:
                    relprob = (getProbable(word) * 247.5) + 1;
                    break;
                case 4:
                    relprob = (getProbable(word) * 750) + 1;
                    break;
                case 5:
                    relprob = (getProbable(word) * 2150) + 1;
                    break;
                case 6:
                    relprob = (getProbable(word) * 5660) + 1;
                    break;
                case 7:
                    relprob = (getProbable(word) * 13731) + 1;
                    break;
                case 8:
                    relprob = (getProbable(word) * 27698) + 1;
                    break;
                case 9:
                    relprob = (getProbable(word) * 70784) + 1;
                    break;
                case 10:
                    relprob = (getProbable(word) * 117115) + 1;
                    break;
                case 11:
                    relprob = (getProbable(word) * 239554) + 1;
                    break;
                case 12:
                    relprob = (getProbable(word) * 592229) + 1;
                    break;
                case 13:
                    relprob = (getProbable(word) * 1002233) + 1;
                    break;
                case 14:
                    relprob = (getProbable(word) * 2335562) + 1;
                    break;
                case 15:
                    relprob = (getProbable(word) * 4017166) + 1;
                    break;
                case 16:
                    relprob = (getProbable(word) * 7113732) + 1;
                    break;
                case 17:
                    relprob = (getProbable(word) * 20085829) + 1;
                    break;
                case 18:
                    relprob = (getProbable(word) * 23154498) + 1;
                    break;
                case 19:
                    relprob = (getProbable(word) * 47966370) + 1;
                    break;
                case 20:
                    relprob = (getProbable(word) * 129509197) + 1;
                    break;
                case 21:
                    relprob = (getProbable(word) * 231266423) + 1;
                    break;
            }
            return ((int)(relprob > 100 ? 100 : relprob));
        }

        private void btnAddInners_Click(object sender, EventArgs e)
        {
            Lexicons.AddInners(processLexicon);
        }

        /// <summary>
        /// Clicking the same column flips between Ascending and Descending; a new column starts
        /// Ascending and is remembered. Assigning the comparer afterwards makes the ListView sort
        /// again with the new column and order.
        /// </summary>
        private void lvAnalysis_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            if (e.Column == sameColumn)
            {
                if (lvAnalysis.Sorting == SortOrder.Ascending)
                    lvAnalysis.Sorting = SortOrder.Descending;
                else
                    lvAnalysis.Sorting = SortOrder.Ascending;
            }
            else
            {
                lvAnalysis.Sorting = SortOrder.Ascending;
                sameColumn = e.Column;
            }
            lvAnalysis.Sort();
            this.lvAnalysis.ListViewItemSorter = new ListViewItemComparer(e.Column, lvAnalysis.Sorting);
        }

        /// <summary>
        /// Column 0 (Word) is compared as text and every other column is parsed as float. Those
        /// sub-items must hold numbers in the current culture's format, as ToString wrote them in
        /// Analyze.
        /// </summary>
        class ListViewItemComparer : System.Collections.IComparer
        {
            private int col;
            private System.Windows.Forms.SortOrder order;
            public ListViewItemComparer()
            {
                col = 0;
                order = System.Windows.Forms.SortOrder.Ascending;
            }
            public ListViewItemComparer(int column, System.Windows.Forms.SortOrder order)
            {
                col = column;
                this.order = order;
            }
            public int Compare(object x, object y)
            {
                int returnVal = -1;
                if (col > 0)
                    returnVal = ValueCompare(x, y);
                else
                    returnVal = String.Compare(((System.Windows.Forms.ListViewItem)x).SubItems[col].Text,
                            ((System.Windows.Forms.ListViewItem)y).SubItems[col].Text);
                // Determine whether the sort order is descending. 
                if (order == System.Windows.Forms.SortOrder.Descending)
                    // Invert the value returned by the comparison. 
                    returnVal *= -1;
                return returnVal;
            }

            /// <summary>
            /// Returns -1, 0 or 1 from the parsed values; text that does not parse throws
            /// FormatException.
            /// </summary>
            public int ValueCompare(Object x, Object y)
            {
                System.Windows.Forms.ListViewItem ItemX = (System.Windows.Forms.ListViewItem)x;
                System.Windows.Forms.ListViewItem ItemY = (System.Windows.Forms.ListViewItem)y;
                if (float.Parse(ItemX.SubItems[col].Text) < float.Parse(ItemY.SubItems[col].Text))
                    return -1;
                else if (float.Parse(ItemX.SubItems[col].Text) > float.Parse(ItemY.SubItems[col].Text))
                    return 1;
                else
                    return 0;
            }

        }

        /// <summary>
        /// Rates words the way Analyze does but adds to studySet across lengths and picks the
        /// current length with Where. It divides hRating by the word length and sets Rating to the
        /// sum of the three ratings. Rank scales Rating against the largest Rating of the length,
        /// or against 50 when the length has one word or none. Nothing is written to the database.
        /// </summary>
        private void OldAnalyze(int sizeStart)
        {
            for (int i = sizeStart; i < Flags.lenLimit + 1; i++)
            {
                string filter = string.Format("Len(Word) = {0}", i);
                foreach (DataRow r in LexWords.hootData.tblLexiconWords.Select(filter))
                {
                    studySet.Add(new Playability((int)r["WordID"], r["Word"].ToString(), (int)r["ProbFactor"]));
                }

                foreach (Playability studyWord in studySet.Where<Playability>(x => x.Word.Length == i))
                {
                    float hRating = 0;
                    int hCount = 0;
                    float pRating = 0;
                    float eRating = 0;
                    string currentWord = studyWord.Word;
                    foreach (char c in currentWord)
                    {
                        hCount += hookCount[c - 65];
                        hRating += letterProb[c - 65];
                    }

                    string InHooks = Hooks.get_FrontHookLetters(studyWord.Word, LexWords.hootData) + Hooks.get_BackHookLetters(studyWord.Word, LexWords.hootData);
                    foreach (char letter in InHooks)
                    {
                        int tilesLeft = Tiles.tiles.chardist[letter - 65] - InHooks.Count(x => x == letter);
                        hCount += tilesLeft;
                        hRating += letterProb[letter - 65];
                    }
                    hRating = hRating / (currentWord.Length);
                    studyWord.hCount = hCount;
                    studyWord.hRating = hRating;
                    pRating = 0;
                    pRating = valueParallels(currentWord);
                    studyWord.pCount = this.pCount;
                    studyWord.pRating = pRating;

                    eRating = 0;
                    eRating = valueExtensions(currentWord, LexWords.hootData);
                    studyWord.eCount = this.eCount;
                    studyWord.eRating = eRating;

                    studyWord.Rating = studyWord.hRating + studyWord.pRating + studyWord.eRating;

                    progressText = string.Format("{0}: h{1}({2}) p{3}({4}) e{5}({6})",
                        studyWord.Word, studyWord.hRating, studyWord.hCount,
                        studyWord.pRating, studyWord.pCount,
                        studyWord.eRating, studyWord.eCount);
                }

                List<Playability> lengthSet = (from c in studySet where c.Word.Length == i select c).ToList();
                float ratingMax;
                if (lengthSet.Count > 1)
                {
                    ratingMax = FindMaxValue(lengthSet, x => x.Rating);
                }
                else { ratingMax = 50; }

                // Sorting is switched off while items are added and restored afterwards, then one
                // Sort orders the whole list.
                SortOrder saveSorting = lvAnalysis.Sorting;
                IComparer saveComparer = lvAnalysis.ListViewItemSorter;
                lvAnalysis.ListViewItemSorter = null;
                lvAnalysis.Sorting = SortOrder.None;
                lvAnalysis.BeginUpdate();
                foreach (Playability play in studySet.Where<Playability>(x => x.Word.Length == i))
                {
                    ListViewItem lvi = new ListViewItem();
                    play.Rank = (int)((play.Rating * 99 / ratingMax)) + 1;
                    lvi.Text = play.Word;
                    lvi.SubItems.Add(play.hCount.ToString());
                    lvi.SubItems.Add(play.hRating.ToString());
                    lvi.SubItems.Add(play.pCount.ToString());
                    lvi.SubItems.Add(play.pRating.ToString());
                    lvi.SubItems.Add(play.eCount.ToString());
                    lvi.SubItems.Add(play.eRating.ToString());
                    lvi.SubItems.Add(play.Rating.ToString());
                    lvi.SubItems.Add(play.Rank.ToString());
                    lvAnalysis.Items.Add(lvi);
                }
                lvAnalysis.EndUpdate();
                this.lvAnalysis.Sorting = saveSorting;
                this.lvAnalysis.ListViewItemSorter = saveComparer;
                lvAnalysis.Sort();
                if (!(chkNonStop.Checked))
                {
                    DialogResult running = MessageBoxEx.Show("Continue processing, Yes or No?", "Caption", MessageBoxButtons.YesNo, MessageBoxIcon.None, MessageBoxDefaultButton.Button2, 5000);
                    if (running == DialogResult.No)
                    {
                        nextSize = ++i;
                        return;
                    }
                }
            }
        }
    }
}
