/*
 * Plain record of one lexicon's ID, name, source, stuff and notice text. The parameterless
 * constructor sets the ID to 0 and every string to empty rather than null, so callers can
 * concatenate or compare them without null checks.
 */
namespace Hoot
{
    public class Lexicon
    {
        public int LexiconID;
        public string LexiconName;
        public string LexiconSource;
        public string LexiconStuff;
        public string LexiconNotice;

        public Lexicon()
        {
            LexiconID = 0;
            LexiconName = "";
            LexiconSource = "";
            LexiconStuff = "";
            LexiconNotice = "";
        }
        public Lexicon(int id, string name, string source, string stuff, string notice)
        {
            LexiconID = id;
            LexiconName = name;
            LexiconSource = source;
            LexiconStuff = stuff;
            LexiconNotice = notice;
        }
    }
}
