/*
 * Reads and writes the current user's checklist rows in tblChecklists, taking the user from
 * Settings.Default.User. LoadChecklists fills UserCheckItem objects from the table and, on the
 * error it treats as a missing table, creates the table with a unique user-and-task constraint.
 * AddChecklist and AddCheckItem insert tasks and then query back each new CheckListID. The update
 * and delete methods find rows by the item's ItemID, so an item must carry an ID from a load or an
 * add before it is changed. Each method that touches the database opens its own OleDbConnection
 * from the tblUsersTableAdapter connection string rather than sharing one.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;
using Hoot.Properties;
using Hoot.HootDataSetTableAdapters;

namespace Hoot
{
    public class Checklist
    {
        /// <summary>
        /// Returns only the items whose insert succeeded, each with its ItemID filled in. A failed
        /// insert, such as a task the user already has while the unique constraint exists, is left
        /// out, so additions {"A", "B", "A"} give two items. An empty array gives an empty list.
        /// </summary>
        public static List<UserCheckItem> AddChecklist(string[] additions)
        {
            List<UserCheckItem> results = new List<UserCheckItem>();

            foreach (string check in additions)
            {
                UserCheckItem item = new UserCheckItem(check);
                if (Checklist.AddCheckItem(ref item))
                    results.Add(item);
            }

            return results;
        }

        /// <summary>
        /// Loads every checklist row for the current user. On the missing-table error code the
        /// table is created when the database is writable, and an empty list is returned. Any other
        /// database error is shown, and the rows read before it are returned.
        /// </summary>
        public static List<UserCheckItem> LoadChecklists()
        {
            List<UserCheckItem> checkListItems = new List<UserCheckItem>();

            tblUsersTableAdapter adapter = new tblUsersTableAdapter();
            // Only the connection string is taken from the generated adapter; the query runs on
            // this separate connection.
            OleDbConnection conn = new OleDbConnection(adapter.Connection.ConnectionString);
            


            conn.Open();

            string sql = "SELECT CheckListID, Completion, Task from tblChecklists WHERE tblChecklists.UserID = "
                + Hoot.Properties.Settings.Default.User;

            try
            {

                OleDbCommand cmd = new OleDbCommand(sql, conn);
                OleDbDataReader reader = cmd.ExecuteReader();

                if (reader.HasRows)
                {
                    while (reader.Read())
                    {
                        UserCheckItem thisItem = new UserCheckItem();
                        thisItem.ItemID = reader.GetInt32(0);
                        thisItem.Completion = reader.GetBoolean(1);
                        thisItem.Task = reader.GetString(2);
                        checkListItems.Add(thisItem);
                    }
                }
            }
            catch (OleDbException oleEx)
            {
                if (oleEx.ErrorCode.Equals(-2147217865))
                {
                    // On a read-only database no table is created, so each later load reaches this
                    // branch again and still returns an empty list.
                    Console.WriteLine("Missing table: error {0}", oleEx);
                    // Handle creation of the table
                    if (!DBManager.IsInReadOnly(Settings.Default.Database))
                    {
                        // The UNIQUE clause on UserID and Task is what makes AddCheckItem return
                        // false for a duplicate task, and Completion defaults to false for rows
                        // inserted without it.
                        DBManager.createTable("tblChecklists (CheckListID AUTOINCREMENT PRIMARY KEY, UserID INT, Completion BIT DEFAULT FALSE, Task TEXT(255), UNIQUE (`UserID`, `Task`));");
                        DBManager.tableCommand("ALTER TABLE tblChecklists ADD CONSTRAINT UserRef FOREIGN KEY (UserID) REFERENCES tblUsers (UserID);");
                        DBManager.tableCommand("ALTER TABLE tblChecklists ADD CONSTRAINT UniqueCheck UNIQUE (UserID, Task);");
                    }
                }
                else MessageBox.Show(String.Format("Error reading tblChecklists\r\n{0}", oleEx.Message));
                conn.Close();
            }

            conn.Close();

            return checkListItems;

        }

        /// <summary>
        /// Writes every ListView row back as an update. The row's Text is the task, SubItems[1]
        /// holds the CheckListID as text, and Checked is the completion flag. A sub-item that does
        /// not parse as an integer throws FormatException, which reaches the caller after the rows
        /// before it have been saved.
        /// </summary>
        public static void SaveChecklists(ListView listView)
        {
            tblUsersTableAdapter adapter = new tblUsersTableAdapter();
            OleDbConnection conn = new OleDbConnection(adapter.Connection.ConnectionString);
            

            conn.Open();

            // One UserCheckItem is refilled for every row, which works because SaveCheckItem is
            // finished with it before the next row overwrites its fields.
            UserCheckItem thisItem = new UserCheckItem();

            try
            {
                for (int i = 0; i < listView.Items.Count; i++)
                {
                    thisItem.Task = listView.Items[i].Text;
                    thisItem.ItemID = Int32.Parse(listView.Items[i].SubItems[1].Text);
                    thisItem.UserID = Hoot.Properties.Settings.Default.User;
                    thisItem.Completion = listView.Items[i].Checked;
                    Checklist.SaveCheckItem(thisItem);
                }
            }
            finally
            {
                conn.Close();
            }
        }



        /// <summary>
        /// Looks up the CheckListID for a task under the user in Settings.Default.User.
        /// Convert.ToInt32 turns the null scalar of an unmatched query into 0.
        /// </summary>
        public static int GetCheckID(int UserID, string task)
        {
            tblUsersTableAdapter adapter = new tblUsersTableAdapter();
            OleDbConnection conn = new OleDbConnection(adapter.Connection.ConnectionString);
            conn.Open();

            string sql = "SELECT CheckListID from tblChecklists WHERE tblChecklists.UserID = ? AND Task = ?;";

            OleDbCommand cmd = new OleDbCommand(sql, conn);
            cmd.Parameters.AddWithValue("?", Hoot.Properties.Settings.Default.User);
            // A null task is sent as an empty string, the same value AddCheckItem inserts for a
            // null Task, so the lookup finds that row.
            cmd.Parameters.AddWithValue("?", task ?? string.Empty);

            object checkID = cmd.ExecuteScalar();

            conn.Close();

            return Convert.ToInt32(checkID);
        }


        /// <summary>
        /// Inserts the Task for the current user and returns false if anything in the insert
        /// throws. On success the new ID is looked up and stored in checkitem.ItemID.
        /// </summary>
        public static bool AddCheckItem(ref UserCheckItem checkitem)
        {
            tblUsersTableAdapter adapter = new tblUsersTableAdapter();
            OleDbConnection conn = new OleDbConnection(adapter.Connection.ConnectionString);
            conn.Open();

            string sql = "INSERT INTO tblChecklists (UserID, Task) VALUES (?, ?)";

            try
            {
                OleDbCommand cmd = new OleDbCommand(sql, conn);
                cmd.Parameters.AddWithValue("?", Hoot.Properties.Settings.Default.User);
                cmd.Parameters.AddWithValue("?", checkitem.Task ?? string.Empty);
                cmd.ExecuteNonQuery();
            }
            catch
            {
                conn.Close();
                return false;
            }

            conn.Close();

            checkitem.ItemID = Checklist.GetCheckID(checkitem.UserID, checkitem.Task);

            return true; // We successfully saved the database
        }

        /// <summary>
        /// Removes the row with this item's ItemID; an ID that matches no row deletes nothing.
        /// </summary>
        public static void DeleteCheckItem(UserCheckItem checkitem)
        {
            tblUsersTableAdapter adapter = new tblUsersTableAdapter();
            OleDbConnection conn = new OleDbConnection(adapter.Connection.ConnectionString);
            conn.Open();

            string sql = "DELETE FROM tblChecklists " +
                " WHERE CheckListID = " + checkitem.ItemID + ";";

            OleDbCommand cmd = new OleDbCommand(sql, conn);
            cmd.ExecuteNonQuery();

            conn.Close();
        }


        /// <summary>
        /// Updates only the completion flag. bool.ToString gives True or False, and that text is
        /// written into the SQL as the value.
        /// </summary>
        public static void SaveCheck(UserCheckItem checkitem)
        {
            tblUsersTableAdapter adapter = new tblUsersTableAdapter();
            OleDbConnection conn = new OleDbConnection(adapter.Connection.ConnectionString);
            conn.Open();

            string sql = "UPDATE tblChecklists " +
                "SET Completion = " + checkitem.Completion.ToString() +
                " WHERE CheckListID = " + checkitem.ItemID + ";";

            OleDbCommand cmd = new OleDbCommand(sql, conn);
            cmd.ExecuteNonQuery();

            conn.Close();
        }

        /// <summary>
        /// Updates only the task text, which is passed as a parameter, and returns false if the
        /// update throws. A null Task makes the ToString call throw inside the try, so that case
        /// also returns false.
        /// </summary>
        public static bool SaveTask(UserCheckItem checkitem)
        {
            tblUsersTableAdapter adapter = new tblUsersTableAdapter();
            OleDbConnection conn = new OleDbConnection(adapter.Connection.ConnectionString);
            conn.Open();

            string sql = "UPDATE tblChecklists " +
                "SET Task = ?" +
                " WHERE CheckListID = " + checkitem.ItemID + ";";
            try
            {
                OleDbCommand cmd = new OleDbCommand(sql, conn);
                cmd.Parameters.AddWithValue("?", checkitem.Task.ToString());
                cmd.ExecuteNonQuery();

            }
            catch
            {
                conn.Close();
                return false;
            }

            conn.Close();
            return true;
        }



        /// <summary>
        /// Updates task and completion together, as SaveChecklists does for each row. Unlike
        /// SaveTask, errors are not caught: the finally closes the connection and the exception
        /// reaches the caller.
        /// </summary>
        public static void SaveCheckItem(UserCheckItem checkitem)
        {
            tblUsersTableAdapter adapter = new tblUsersTableAdapter();
            OleDbConnection conn = new OleDbConnection(adapter.Connection.ConnectionString);
            conn.Open();

            string sql = "UPDATE tblChecklists " +
                "SET Task = ?" +
                ", Completion = " + checkitem.Completion.ToString() +
                " WHERE CheckListID = " + checkitem.ItemID + ";";

            try
            {
                OleDbCommand cmd = new OleDbCommand(sql, conn);
                cmd.Parameters.AddWithValue("?", checkitem.Task.ToString());
                cmd.ExecuteNonQuery();
            }
            finally
            {
                conn.Close();
            }
        }


    }
}
