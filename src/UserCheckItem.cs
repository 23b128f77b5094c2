/*
 * Represents one checklist task with its completion state, an item ID and the current user from
 * Properties.Settings.Default.User. One constructor rebuilds the item from a ListViewItem: the
 * task is the row's text, completion is its check box, and the ID is parsed from the second
 * column. That column must hold an integer, or int.Parse throws.
 */
using System.Windows.Forms;

namespace Hoot
{
    public class UserCheckItem
    {
        public int ItemID { get; set; }
        public bool Completion { get; set; }
        public string Task { get; set; }
        public int UserID { get; set; }
        public UserCheckItem()
        {
            ItemID = 0;
            UserID = Properties.Settings.Default.User;
            Completion = false;
            Task = "";
        }
        public UserCheckItem(string task)
        {
            ItemID = 0;
            UserID = Properties.Settings.Default.User;
            Completion = false;
            Task = task;
        }
        public UserCheckItem(int itemID, bool completion, string task)
        {
            ItemID = itemID;
            UserID = Properties.Settings.Default.User;
            Completion = completion;
            Task = task;
        }
        public UserCheckItem(ListViewItem lvi)
        {
            ItemID = int.Parse(lvi.SubItems[1].Text);
            UserID = Properties.Settings.Default.User;
            Completion = lvi.Checked;
            Task = lvi.Text;
        }
    }
}
