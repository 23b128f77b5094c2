/*
 * Holds one search's settings; Utilities.LoadSearch and SaveSearch move them to and from text
 * files as Key: value lines.
 */
namespace Hoot
{
    public class SearchSpecs
    {
        public string searchtype { get; set; }
        public string letters { get; set; }
        public int minLen { get; set; }
        public int maxLen { get; set; }
        public string prefix { get; set; }
        public string suffix { get; set; }
        public string filter { get; set; }
    }
}
