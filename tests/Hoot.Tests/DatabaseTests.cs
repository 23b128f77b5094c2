/*
 * Checks loading of the default test database, a text-file import run through DBManager, the
 * upgrade of a database stripped back to version one, and the errors shown when checklist or
 * recent-item columns are missing. The private Sql helper changes the database file directly
 * through a SQLite connection, apart from DBManager, to set up the older or damaged shapes before
 * the program reads them.
 */
using System.IO;
using System.Linq;
using Hoot.Properties;
using Mono.Data.Sqlite;
using Xunit;

namespace Hoot.Tests
{
    public class DatabaseTests
    {
        static void Sql(string db, string sql)
        {
            using (var con = new SqliteConnection("Data Source=" + db))
            {
                con.Open();
                new SqliteCommand(sql, con).ExecuteNonQuery();
            }
        }

        [Fact]
        public void DefaultDatabaseLoadsAndItsLexiconIsSearched()
        {
            TestDb.Use();
            DBManager.LoadDatabase();
            Assert.Equal(2, DBManager.dbversion);
            Assert.Equal(2, LexWords.hootData.tblLexicons.Count);
            var words = new HootDataSet();
            new HootDataSetTableAdapters.tblLexiconWordsTableAdapter().Fill(words.tblLexiconWords, Settings.Default.Lexicon);
            var found = Anagrams.get_anagrams("AELST", words).Select(h => h.Word);
            Assert.Equal(new[] { "LEAST", "SLATE", "STALE", "STEAL", "TALES", "TEALS" }, found);
        }

        [Fact]
        public void TextFileImportsAsAddLexiconEntriesWritesIt()
        {
            TestDb.Use();
            string file = Settings.Default.usrFolder + "Temp\\ADDITIONS.tmp";
            // The first line, Word, is the header that HDR=Yes turns into the column name. ZEBRA
            // appears twice, so DISTINCT leaves two rows, which is the count tableCommand must
            // return.
            File.WriteAllLines(file, new[] { "Word", "ZEBRA", "QUOKKA", "ZEBRA" });
            DBManager.dropTable("ADDITIONS");
            DBManager.createTable("ADDITIONS (Word TEXT(30) UNIQUE);");
            // The text file is read as a table through the [Text; ...].[file] form, with its
            // folder as DATABASE and its file name as the table; LEN(Word) < 22 keeps words of up
            // to 21 letters.
            string sql = "INSERT INTO ADDITIONS (Word) SELECT DISTINCT Word FROM [Text; HDR=Yes; DATABASE="
                + Path.GetDirectoryName(file) + "\\].[" + Path.GetFileName(file) + "] WHERE LEN(Word) < 22;";
            Assert.Equal(2, DBManager.tableCommand(sql));
        }

        [Fact]
        public void VersionOneDatabaseIsUpgradedOnce()
        {
            string db = TestDb.Use();
            // These statements drop what the later schema adds and rebuild tblPrefixes without a
            // language column, holding RE and UN, so the file looks like a version-one database.
            Sql(db, "DROP TABLE tblVersions; DROP TABLE tblPatches; DROP TABLE tblDefinitions; DROP TABLE tblDictionaries;"
                + " ALTER TABLE tblLexiconWords DROP COLUMN Anagrams; ALTER TABLE tblLexicons DROP COLUMN LexLanguage;"
                + " DROP TABLE tblPrefixes; CREATE TABLE tblPrefixes (PrefixID INTEGER PRIMARY KEY AUTOINCREMENT, Prefix TEXT UNIQUE);"
                + " INSERT INTO tblPrefixes (Prefix) VALUES ('RE'), ('UN');");
            TestDb.Answering(() => DBManager.LoadDatabase());
            Assert.Equal(2, DBManager.tableValue("SELECT Max(VersionNumber) from tblVersions"));
            Assert.Equal(0, DBManager.tableValue("SELECT Count(*) from tblDictionaries"));
            // The upgrade gives both existing prefixes the language 'en'.
            Assert.Equal(2, DBManager.tableValue("SELECT Count(*) from tblPrefixes WHERE PrefixLanguage = 'en'"));
            // Reading the version again after the upgrade still gives 2, so it is not raised a
            // second time.
            DBManager.setDBVersion();
            Assert.Equal(2, DBManager.dbversion);
        }

        [Fact]
        public void ChecklistAndRecentItemsShowAnErrorReadingThem()
        {
            string db = TestDb.Use();
            DBManager.LoadDatabase();
            // The columns are dropped after loading, so only the later reads of tblChecklists and
            // tblRecentItems meet the missing columns.
            Sql(db, "ALTER TABLE tblChecklists DROP COLUMN Completion; ALTER TABLE tblRecentItems DROP COLUMN RecentTag;");
            // Choosing hands back the texts of the boxes shown, which must include one error for
            // each table.
            var shown = ToolWindowTests.Choosing(() => { Checklist.LoadChecklists(); RecentItems.LoadRecentItems(); });
            Assert.Contains(shown, t => t.StartsWith("Error reading tblChecklists"));
            Assert.Contains(shown, t => t.StartsWith("Error reading tblRecentItems"));
        }
    }
}
