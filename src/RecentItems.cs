/*
 * Stores the current user's recently used items in tblRecentItems and mirrors them as entries in
 * the main form's ribbon orb menu. LoadRecentItems reads the rows, creating the table on the error
 * it treats as missing, and keeps only the last 25. AddRecentItem inserts one row and reads its
 * new RecentID back through GetRecentID. The Orb methods turn a RecentItem into a
 * RibbonOrbRecentItem whose Value is that ID, so an item should get its ID from a load or an add
 * before it is shown. Database access uses the HootConnectionString setting, with a fresh
 * connection for each call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;
using Hoot.Properties;

namespace Hoot
{
    public class RecentItems
    {
        public static List<RecentItem> LoadRecentItems()
        {
            List<RecentItem> recentItems = new List<RecentItem>();

            string connectionString = Hoot.Properties.Settings.Default.HootConnectionString;

            OleDbConnection conn = new OleDbConnection(connectionString);
            conn.Open();

            // There is no ORDER BY, so the last 25 kept below are the last in whatever order the
            // database returns the rows.
            string sql = "SELECT RecentID, RecentTag, RecentText from tblRecentItems WHERE tblRecentItems.UserID = "
               + Hoot.Properties.Settings.Default.User;

            try
            {
                OleDbCommand cmd = new OleDbCommand(sql, conn);
                OleDbDataReader reader = cmd.ExecuteReader();

                if (reader.HasRows)
                {
                    while (reader.Read())
                    {
                        RecentItem thisItem = new RecentItem();
                        thisItem.ItemID = reader.GetInt32(0);
                        thisItem.ItemTag = reader.GetString(1);
                        thisItem.ItemText = reader.GetString(2);
                        recentItems.Add(thisItem);
                    }
                }

            }
            catch (OleDbException oleEx)
            {
                // This error code is the one treated as a missing table; any other OleDbException
                // is shown and the method still returns whatever was read.
                if (oleEx.ErrorCode.Equals(-2147217865))
                {
                    Console.WriteLine("Missing table: error {0}", oleEx);
                    // Handle creation of the table
                    if (!DBManager.IsInReadOnly(Settings.Default.Database))
                    {
                        // Unlike tblChecklists, this table has no unique constraint, so the same
                        // tag and text can be stored more than once.
                        DBManager.createTable("tblRecentItems (RecentID AUTOINCREMENT PRIMARY KEY, UserID INT, RecentTag TEXT(80), RecentText TEXT(255));");
                        DBManager.tableCommand("ALTER TABLE tblRecentItems ADD CONSTRAINT UserLink FOREIGN KEY (UserID) REFERENCES tblUsers (UserID);");
                    }
                }
                else MessageBox.Show(String.Format("Error reading tblRecentItems\r\n{0}", oleEx.Message));
                conn.Close();
            }

            conn.Close();

            // Take no more than 25 items
            int takeAmount = 25;
            // Skip drops the oldest surplus. With 40 rows it skips 15 and keeps rows 16 to 40, and
            // with 10 rows Math.Max gives 0, so all of them are kept.
            IEnumerable<RecentItem> recentShortList = recentItems.Skip(Math.Max(0, recentItems.Count - takeAmount));
            recentItems = recentShortList.ToList();
           
            return recentItems;

        }

       
        /// <summary>
        /// Inserts the item for the current user, storing a null tag or text as an empty string,
        /// and returns false if the insert throws.
        /// </summary>
        public static bool AddRecentItem(RecentItem recentItem)
        {
            string connectionString = Hoot.Properties.Settings.Default.HootConnectionString;

            OleDbConnection conn = new OleDbConnection(connectionString);
            conn.Open();

            string sql = "INSERT INTO tblRecentItems (UserID, RecentTag, RecentText) VALUES (?, ?, ?)";

            try
            {
                OleDbCommand cmd = new OleDbCommand(sql, conn);
                cmd.Parameters.AddWithValue("?", Hoot.Properties.Settings.Default.User);
                cmd.Parameters.AddWithValue("?", recentItem.ItemTag ?? string.Empty);
                cmd.Parameters.AddWithValue("?", recentItem.ItemText ?? string.Empty);
                cmd.ExecuteNonQuery();
            }
            catch
            {
                conn.Close();
                return false;
            }

            conn.Close();

            // The new ID is found again by user, tag and text. With duplicate rows the newest match,
            // the row just inserted, is taken.
            recentItem.ItemID = RecentItems.GetRecentID(recentItem.ItemTag, recentItem.ItemText);

            return true; // We successfully saved the database
        }



        /// <summary>
        /// Returns the newest matching row's ID, or 0 when no row matches, because Convert.ToInt32
        /// turns the null scalar into 0.
        /// </summary>
        public static int GetRecentID(string tag, string text)
        {
            string connectionString = Hoot.Properties.Settings.Default.HootConnectionString;

            OleDbConnection conn = new OleDbConnection(connectionString);
            conn.Open();

            // ORDER BY RecentID DESC puts the newest match first, and ExecuteScalar returns the
            // first column of that first row.
            string sql = "SELECT RecentID from tblRecentItems WHERE tblRecentItems.UserID = ? AND RecentTag = ? AND RecentText = ? ORDER BY RecentID DESC;";

            OleDbCommand cmd = new OleDbCommand(sql, conn);
            cmd.Parameters.AddWithValue("?", Hoot.Properties.Settings.Default.User);
            cmd.Parameters.AddWithValue("?", tag ?? string.Empty);
            cmd.Parameters.AddWithValue("?", text ?? string.Empty);

            object recentID = cmd.ExecuteScalar();

            conn.Close();

            return Convert.ToInt32(recentID);
        }


        /// <summary>
        /// Appends the item at the end of the orb's recent list. The main form is found by its name
        /// in Application.OpenForms; if that form is not open, main is null and the next member
        /// access throws.
        /// </summary>
        public static void OrbAddRecentItem(RecentItem recent)
        {
            frmHootGold main = (frmHootGold)Application.OpenForms["frmHootGold"];

            RibbonOrbRecentItem recentItem = new RibbonOrbRecentItem();
            recentItem.Tag = recent.ItemTag;
            recentItem.Text = recent.ItemText;
            recentItem.Value = recent.ItemID.ToString();

            main.ribbonMain.OrbDropDown.RecentItems.Add(recentItem);
            recentItem.Click += new EventHandler(main.OrbRecent_Click);
            
        }

        /// <summary>
        /// Works like OrbAddRecentItem, except the item is inserted at index 0, so it appears first
        /// in the list.
        /// </summary>
        public static void OrbInsertRecentItem(RecentItem recent)
        {
            frmHootGold main = (frmHootGold)Application.OpenForms["frmHootGold"];

            RibbonOrbRecentItem recentItem = new RibbonOrbRecentItem();
            recentItem.Tag = recent.ItemTag;
            recentItem.Text = recent.ItemText;
            recentItem.Value = recent.ItemID.ToString();

            main.ribbonMain.OrbDropDown.RecentItems.Insert(0, recentItem);
            recentItem.Click += new EventHandler(main.OrbRecent_Click);
        }

    }
}
