/*
 * Holds the program's data in memory as a DataSet of typed tables, and moves it to and from an
 * Access database through OleDb table adapters. Each adapter opens its own connection, built from
 * the connection-string setting at the time the adapter is made. Fill methods clear their table
 * and reload it from a SELECT whose column names match the table's columns. Scalar, non-query and
 * update helpers open and close the connection around each command. UpdateRows writes back only
 * rows in the Modified state, one UPDATE per row, and accepts each row's changes once it is
 * written.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;

using Hoot.Properties;

namespace Hoot
{
    /// <summary>
    /// The program's data set: one table for each database table or query the code reads. Each
    /// table's TableName is the name of its property, so it can also be reached through Tables[name].
    /// </summary>
    public partial class HootDataSet : DataSet
    {
        /// <summary>
        /// Property initializers run before the constructor body, so every table exists by the time
        /// the constructor adds them to Tables.
        /// </summary>
        public tblLexiconWordsDataTable tblLexiconWords { get; } = new tblLexiconWordsDataTable();
        public tblLexiconsDataTable tblLexicons { get; } = new tblLexiconsDataTable();
        public WordsDataTable Words { get; } = new WordsDataTable();
        public tblPrefixesDataTable tblPrefixes { get; } = new tblPrefixesDataTable();
        public tblSuffixesDataTable tblSuffixes { get; } = new tblSuffixesDataTable();
        public tblStemsDataTable tblStems { get; } = new tblStemsDataTable();
        public tblUsersDataTable tblUsers { get; } = new tblUsersDataTable();
        public tblListCategoriesDataTable tblListCategories { get; } = new tblListCategoriesDataTable();
        public WordListsDataTable WordLists { get; } = new WordListsDataTable();
        public SubjectListDataTable SubjectList { get; } = new SubjectListDataTable();
        public tblDefinitionsDataTable tblDefinitions { get; } = new tblDefinitionsDataTable();

        public HootDataSet()
        {
            DataSetName = "HootDataSet";
            // Adding a table sets its DataSet. The tables' names differ, which AddRange requires;
            // a second table with an existing name would throw DuplicateNameException.
            Tables.AddRange(new DataTable[] { tblLexiconWords, tblLexicons, Words, tblPrefixes, tblSuffixes,
                tblStems, tblUsers, tblListCategories, WordLists, SubjectList, tblDefinitions });
        }

        /// <summary>
        /// A DataTable with fixed columns that can be walked as DataRows, indexed by row number and
        /// counted. When keyed, the first column is the primary key.
        /// </summary>
        public abstract class TypedTable : DataTable, IEnumerable<DataRow>
        {
            /// <summary>
            /// Columns are added in the order given, so position-based reads see them in that
            /// order. A keyed table needs at least one column, because columns[0] becomes the key.
            /// </summary>
            protected TypedTable(string name, bool keyed, params DataColumn[] columns) : base(name)
            {
                Columns.AddRange(columns);
                // With a primary key, the key column must be unique and non-null, and rows can be
                // found by key.
                if (keyed) PrimaryKey = new DataColumn[] { columns[0] };
            }

            /// <summary>
            /// The index runs from 0 to Count - 1. Any other index throws from the Rows indexer.
            /// </summary>
            public DataRow this[int index] { get { return Rows[index]; } }

            public int Count { get { return Rows.Count; } }

            /// <summary>
            /// Deferred iterator over Rows, so a TypedTable can be passed straight to UpdateRows or
            /// foreach as IEnumerable&lt;DataRow&gt;.
            /// </summary>
            public IEnumerator<DataRow> GetEnumerator()
            {
                foreach (DataRow row in Rows)
                    yield return row;
            }

            IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }

            /// <summary>
            /// Column factories that keep the table constructors short. Each gives a column of the
            /// stated .NET type, which a filled value must convert to.
            /// </summary>
            protected static DataColumn Int(string name) { return new DataColumn(name, typeof(int)); }
            protected static DataColumn Bool(string name) { return new DataColumn(name, typeof(bool)); }
            protected static DataColumn Text(string name) { return new DataColumn(name, typeof(string)); }
        }

        /// <summary>
        /// A lexicon's words with their stored data. Columns 0-2 are read by position: WordID,
        /// FrontHooks, BackHooks.
        /// </summary>
        public class tblLexiconWordsDataTable : TypedTable
        {
            /// <summary>
            /// OleDbDataAdapter.Fill matches result columns to these by name, so the adapter's
            /// SELECT must return the same names. Unkeyed, so the table can hold the same WordID
            /// more than once.
            /// </summary>
            public tblLexiconWordsDataTable() : base("tblLexiconWords", false,
                Int("WordID"), Text("FrontHooks"), Text("BackHooks"), Text("Word"), Bool("InnerFront"), Bool("InnerBack"),
                Int("ProbFactor"), Int("tempPlay"), Int("PlayFactor"), Int("OPlayFactor")) { }
        }

        public class tblLexiconsDataTable : TypedTable
        {
            /// <summary>
            /// Keyed on LexiconID, which tblLexiconsTableAdapter.Update also uses in its WHERE
            /// clause.
            /// </summary>
            public tblLexiconsDataTable() : base("tblLexicons", true,
                Int("LexiconID"), Text("LexiconName"), Text("LexiconSource"), Text("LexiconStuff"),
                Bool("LexiconHookIndex"), Text("LexLanguage"), Bool("LexiconInnerIndex")) { }
        }

        public class WordsDataTable : TypedTable
        {
            /// <summary>
            /// Holds two columns, matching both WordsTableAdapter.Fill and FillKnown.
            /// </summary>
            public WordsDataTable() : base("Words", false, Int("WordID"), Text("Word")) { }
        }

        public class tblPrefixesDataTable : TypedTable
        {
            public tblPrefixesDataTable() : base("tblPrefixes", false, Int("PrefixID"), Text("Prefix"), Text("PrefixLanguage")) { }
        }

        public class tblSuffixesDataTable : TypedTable
        {
            public tblSuffixesDataTable() : base("tblSuffixes", false, Int("SuffixID"), Text("Suffix"), Text("SuffixLanguage")) { }
        }

        public class tblStemsDataTable : TypedTable
        {
            public tblStemsDataTable() : base("tblStems", false, Int("StemID"), Text("Stem"), Int("StemType")) { }
        }

        public class tblUsersDataTable : TypedTable
        {
            public tblUsersDataTable() : base("tblUsers", true, Int("UserID"), Text("UserName")) { }
        }

        public class tblListCategoriesDataTable : TypedTable
        {
            public tblListCategoriesDataTable() : base("tblListCategories", true, Int("CategoryID"), Text("Category")) { }
        }

        public class WordListsDataTable : TypedTable
        {
            public WordListsDataTable() : base("WordLists", true,
                Int("ListID"), Text("ListName"), Text("ListAuthor"), Text("ListCredits"), Text("ListSource"),
                Text("ListLink"), Text("ListDescription"), Int("CategoryID")) { }
        }

        /// <summary>The words of one subject list with their data in one lexicon.</summary>
        public class SubjectListDataTable : TypedTable
        {
            /// <summary>
            /// Has the same columns as tblLexiconWords except tempPlay.
            /// </summary>
            public SubjectListDataTable() : base("SubjectList", false,
                Int("WordID"), Text("FrontHooks"), Text("BackHooks"), Text("Word"), Bool("InnerFront"), Bool("InnerBack"),
                Int("ProbFactor"), Int("PlayFactor"), Int("OPlayFactor")) { }
        }

        /// <summary>Definitions by word, searched in memory by Definitions.TALookup.</summary>
        public class tblDefinitionsDataTable : TypedTable
        {
            /// <summary>
            /// Unkeyed, because a word with several definitions takes one row per definition.
            /// </summary>
            public tblDefinitionsDataTable() : base("tblDefinitions", false, Int("DefinitionID"), Text("Word"), Text("Definition")) { }
        }
    }
}

namespace Hoot.HootDataSetTableAdapters
{
    /// <summary>
    /// Shared part of the table adapters: a connection made from Settings.HootConnectionString when
    /// the adapter is made, and helpers that run Access SQL with positional ? parameters.
    /// </summary>
    public abstract class HootTableAdapter
    {
        /// <summary>
        /// Internal so other code can run its own commands on an adapter's connection.
        /// </summary>
        internal OleDbConnection Connection { get; set; }

        protected HootTableAdapter()
        {
            // The setting is read only here. A connection string changed later reaches only
            // adapters made after the change.
            Connection = new OleDbConnection(Settings.Default.HootConnectionString);
        }

        /// <summary>
        /// OleDb binds parameters by position and ignores the "?" names. The values must therefore
        /// come in the order of the ? marks in the SQL.
        /// </summary>
        private OleDbCommand Command(string sql, object[] values)
        {
            var command = new OleDbCommand(sql, Connection);
            foreach (object value in values)
                command.Parameters.AddWithValue("?", value);
            return command;
        }

        /// <summary>Empties the table, then fills it from the SELECT. Returns the number of rows.</summary>
        protected int FillTable(DataTable table, string sql, params object[] values)
        {
            // Clearing first keeps unkeyed tables from collecting duplicate rows across fills.
            table.Clear();
            // The data adapter opens the closed connection for the fill and closes it again. Its
            // return value is the number of rows added.
            return new OleDbDataAdapter(Command(sql, values)).Fill(table);
        }

        /// <summary>The first column of the first row, or null when there is no row or it is null.</summary>
        protected object Scalar(string sql, params object[] values)
        {
            // Opening a connection that is already open throws, so these helpers cannot be nested
            // on one adapter.
            Connection.Open();
            try
            {
                object result = Command(sql, values).ExecuteScalar();
                // Mapping DBNull to null lets callers cast straight to string, or test for null,
                // when no row matches.
                return result is DBNull ? null : result;
            }
            finally { Connection.Close(); }
        }

        protected int? ScalarInt(string sql, params object[] values)
        {
            object result = Scalar(sql, values);
            // Convert.ToInt32 accepts whichever numeric type the provider returns for the column.
            return result == null ? (int?)null : Convert.ToInt32(result);
        }

        protected int NonQuery(string sql, params object[] values)
        {
            Connection.Open();
            // Returns the number of rows the statement affected, for example 0 when a DELETE
            // matches nothing.
            try { return Command(sql, values).ExecuteNonQuery(); }
            finally { Connection.Close(); }
        }

        /// <summary>
        /// Saves each modified row with the UPDATE, whose ? parameters take the named columns in
        /// order (the key last), then accepts its changes. Returns the number of rows updated.
        /// </summary>
        protected int UpdateRows(IEnumerable<DataRow> rows, string sql, params string[] columns)
        {
            // Counts rows changed in the database, not rows visited.
            int count = 0;
            foreach (DataRow row in rows)
            {
                // Added, Deleted and Unchanged rows are skipped, so new or deleted rows are never
                // written here.
                if (row.RowState != DataRowState.Modified) continue;
                var values = new object[columns.Length];
                for (int i = 0; i < columns.Length; i++)
                    values[i] = row[columns[i]];
                // Each row runs its own statement, opening and closing the connection each time.
                // If one throws, the rows before it are already saved and accepted.
                count += NonQuery(sql, values);
                // Accepting the changes returns the row to Unchanged, so a later call does not
                // send it again.
                row.AcceptChanges();
            }
            return count;
        }
    }

    public class tblLexiconsTableAdapter : HootTableAdapter
    {
        public int Fill(HootDataSet.tblLexiconsDataTable table)
        {
            return FillTable(table, "SELECT LexiconID, LexiconName, LexiconSource, LexiconStuff, LexiconHookIndex, LexLanguage, LexiconInnerIndex FROM tblLexicons");
        }

        public int Update(DataRow row)
        {
            // The seven column names fill the seven ? marks in order, and LexiconID comes last for
            // the WHERE clause. A row that is not Modified writes nothing, and the call returns 0.
            return UpdateRows(new[] { row }, "UPDATE tblLexicons SET LexiconName = ?, LexiconSource = ?, LexiconStuff = ?, LexiconHookIndex = ?, LexLanguage = ?, LexiconInnerIndex = ? WHERE LexiconID = ?",
                "LexiconName", "LexiconSource", "LexiconStuff", "LexiconHookIndex", "LexLanguage", "LexiconInnerIndex", "LexiconID");
        }

        public string LexiconName(int LexiconID)
        {
            // Returns null when no lexicon has this ID.
            return (string)Scalar("SELECT LexiconName FROM tblLexicons WHERE LexiconID = ?", LexiconID);
        }

        /// <summary>Whether the lexicon is indexed for hooks; null when there is no such lexicon.</summary>
        public bool? CurrentIndexState(int LexiconID)
        {
            object result = Scalar("SELECT LexiconHookIndex FROM tblLexicons WHERE LexiconID = ?", LexiconID);
            // Convert.ToBoolean accepts the provider's yes/no value.
            return result == null ? (bool?)null : Convert.ToBoolean(result);
        }
    }

    public class tblLexiconWordsTableAdapter : HootTableAdapter
    {
        public string ConnectionString { get { return Connection.ConnectionString; } }

        public int Fill(HootDataSet.tblLexiconWordsDataTable table, int LexiconID)
        {
            // The inner join keeps only words found in both tables. The Word text comes from
            // Words, and the other columns come from tblLexiconWords.
            return FillTable(table, "SELECT tblLexiconWords.WordID, tblLexiconWords.FrontHooks, tblLexiconWords.BackHooks, Words.Word, " +
                "tblLexiconWords.InnerFront, tblLexiconWords.InnerBack, tblLexiconWords.ProbFactor, tblLexiconWords.tempPlay, " +
                "tblLexiconWords.PlayFactor, tblLexiconWords.OPlayFactor FROM Words INNER JOIN tblLexiconWords ON Words.WordID = tblLexiconWords.WordID " +
                "WHERE tblLexiconWords.LexiconID = ?", LexiconID);
        }
    }

    public class WordsTableAdapter : HootTableAdapter
    {
        public int Fill(HootDataSet.WordsDataTable table)
        {
            return FillTable(table, "SELECT WordID, Word FROM Words");
        }

        /// <summary>The words the user has marked as known, in alphabetical order.</summary>
        public int FillKnown(HootDataSet.WordsDataTable table, int UserID)
        {
            // Only words with a known-word row for this user are returned, sorted by Word.
            return FillTable(table, "SELECT Words.WordID, Words.Word FROM Words INNER JOIN tblUserKnownWords ON Words.WordID = tblUserKnownWords.WordID " +
                "WHERE tblUserKnownWords.UserID = ? ORDER BY Words.Word", UserID);
        }
    }

    public class tblPrefixesTableAdapter : HootTableAdapter
    {
        public int Fill(HootDataSet.tblPrefixesDataTable table)
        {
            // Sorted by Prefix text, so rows come back in prefix order.
            return FillTable(table, "SELECT PrefixID, Prefix, PrefixLanguage FROM tblPrefixes ORDER BY Prefix");
        }
    }

    public class tblSuffixesTableAdapter : HootTableAdapter
    {
        public int Fill(HootDataSet.tblSuffixesDataTable table)
        {
            // Sorted by Suffix text, so rows come back in suffix order.
            return FillTable(table, "SELECT SuffixID, Suffix, SuffixLanguage FROM tblSuffixes ORDER BY Suffix");
        }
    }

    public class tblStemsTableAdapter : HootTableAdapter
    {
        public int Fill(HootDataSet.tblStemsDataTable table)
        {
            return FillTable(table, "SELECT StemID, Stem, StemType FROM tblStems");
        }
    }

    public class tblUsersTableAdapter : HootTableAdapter
    {
        public int Fill(HootDataSet.tblUsersDataTable table)
        {
            return FillTable(table, "SELECT UserID, UserName FROM tblUsers");
        }

        public string CurrentUser(int UserID)
        {
            // Returns null when no user has this ID.
            return (string)Scalar("SELECT UserName FROM tblUsers WHERE UserID = ?", UserID);
        }

        public int? CurrentUserID(string UserName)
        {
            // Returns null when the name is not found. If several users share the name,
            // ExecuteScalar gives the first row's ID.
            return ScalarInt("SELECT UserID FROM tblUsers WHERE UserName = ?", UserName);
        }

        public int Insert(string UserName)
        {
            // Returns the number of rows inserted.
            return NonQuery("INSERT INTO tblUsers (UserName) VALUES (?)", UserName);
        }
    }

    public class tblUserKnownWordsTableAdapter : HootTableAdapter
    {
        /// <summary>The ID of the user's known-word row for the word, or null when it is not known.</summary>
        public int? FindWord(int WordID, int UserID)
        {
            // ExecuteScalar returns the first matching row's KnownID, and null when there is none.
            return ScalarInt("SELECT KnownID FROM tblUserKnownWords WHERE WordID = ? AND UserID = ?", WordID, UserID);
        }

        public int Delete(int WordID, int UserID)
        {
            // Removes the word only for this user, and returns 0 when it was not known.
            return NonQuery("DELETE FROM tblUserKnownWords WHERE WordID = ? AND UserID = ?", WordID, UserID);
        }

        public int ClearKnown(int UserID)
        {
            // Removes every known word of the user and returns how many rows were deleted.
            return NonQuery("DELETE FROM tblUserKnownWords WHERE UserID = ?", UserID);
        }
    }

    public class tblListCategoriesTableAdapter : HootTableAdapter
    {
        public int Fill(HootDataSet.tblListCategoriesDataTable table)
        {
            return FillTable(table, "SELECT CategoryID, Category FROM tblListCategories");
        }

        public int Update(HootDataSet.tblListCategoriesDataTable table)
        {
            // The table is passed as IEnumerable<DataRow>. Category fills the first ?, and
            // CategoryID fills the WHERE clause.
            return UpdateRows(table, "UPDATE tblListCategories SET Category = ? WHERE CategoryID = ?", "Category", "CategoryID");
        }
    }

    public class WordListsTableAdapter : HootTableAdapter
    {
        public int FillByCategoryID(HootDataSet.WordListsDataTable table, int CategoryID)
        {
            // Lists of one category only, sorted by name.
            return FillTable(table, "SELECT ListID, ListName, ListAuthor, ListCredits, ListSource, ListLink, ListDescription, CategoryID " +
                "FROM WordLists WHERE CategoryID = ? ORDER BY ListName", CategoryID);
        }

        public int? GetListIDFromName(string ListName)
        {
            // Returns null when no list has this name. With duplicate names, the first row's ID is
            // returned.
            return ScalarInt("SELECT ListID FROM WordLists WHERE ListName = ?", ListName);
        }
    }

    /// <summary>Used only for its connection.</summary>
    public class WordListTableAdapter : HootTableAdapter
    {
    }

    public class SubjectListTableAdapter : HootTableAdapter
    {
        public int FillByName(HootDataSet.SubjectListDataTable table, int LexiconID, string ListName)
        {
            // The first ? takes LexiconID and the second takes ListName, in that order.
            return FillTable(table, "SELECT WordID, FrontHooks, BackHooks, Word, InnerFront, InnerBack, ProbFactor, PlayFactor, OPlayFactor " +
                "FROM SubjectList WHERE LexiconID = ? AND ListName = ?", LexiconID, ListName);
        }
    }

    public class tblDefinitionsTableAdapter : HootTableAdapter
    {
        /// <summary>Every word's definitions, one row for each word and definition.</summary>
        public int Fill(HootDataSet.tblDefinitionsDataTable table)
        {
            // Access SQL needs the first join in parentheses when joining three tables. Words
            // without a definition row are left out.
            return FillTable(table, "SELECT tblDefinitions.DefinitionID, Words.Word, tblDefinitions.Definition FROM (Words " +
                "INNER JOIN tblWordDefinitions ON Words.WordID = tblWordDefinitions.WordID) INNER JOIN tblDefinitions ON tblWordDefinitions.DefinitionID = tblDefinitions.DefinitionID");
        }
    }
}
