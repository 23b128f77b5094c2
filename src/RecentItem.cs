/*
 * Describes one recent-item entry by tag and text, optionally with an ID; the constructors that
 * take no ID use 0. Every constructor stamps UserID with the current
 * Properties.Settings.Default.User, so an item keeps the user that was set when it was made.
 */
namespace Hoot
{
    public class RecentItem
    {
        public int ItemID {get; set;}
        public string ItemTag {get; set;}
        public string ItemText {get; set;}
        public int UserID {get; set;}
        public RecentItem()
        {
            ItemID = 0;
            ItemTag = "";
            ItemText = "";
            UserID = Properties.Settings.Default.User;
        }
        public RecentItem(string tag, string text)
        {
            ItemID = 0;
            ItemTag = tag;
            ItemText = text;
            UserID = Properties.Settings.Default.User;
        }
        public RecentItem(int itemID, string tag, string text)
        {
            ItemID = itemID;
            ItemTag = tag;
            ItemText = text;
            UserID = Properties.Settings.Default.User;
        }
    }
}
