/*
 * Carries one word with its ID and probability factor, plus count, rating and rank fields that
 * callers fill in. The constructors set only WordID, Word and ProbFactor. The default one uses a
 * ProbFactor of 1, and every other number starts at zero.
 */
using System.Windows.Forms;

namespace Hoot
{
    public class Playability
    {
        public int WordID { get; set; }
        public string Word { get; set; }
        public int ProbFactor { get; set; }
        public int hCount { get; set; }
        public int hbCount { get; set; }
        public float hRating { get; set; }
        public int pCount { get; set; }
        public float pRating { get; set; }
        public int eCount { get; set; }
        public float eRating { get; set; }
        public float Rating { get; set; }
        public int Rank { get; set; }

        public Playability()
        {
            WordID = 0;
            Word = "";
            ProbFactor = 1;
        }

        public Playability(int wordID, string word, int probfactor)
        {
            WordID = wordID;
            Word = word;
            ProbFactor = probfactor;
        }
    }
}
