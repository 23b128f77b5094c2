using System.IO;
using Hoot.Properties;
using Xunit;

namespace Hoot.Tests
{
    public class DBManagerTests
    {
        [Fact]
        public void BackupCopiesTheDatabaseIntoTheBackupsFolder()
        {
            string db = TestDb.Use();
            DBManager.LoadDatabase();
            bool done = false;
            TestDb.Answering(() => done = DBManager.BackupDatabase());
            Assert.True(done);
            string[] backups = Directory.GetFiles(Path.Combine(Path.GetDirectoryName(db), "Backups"));
            Assert.Single(backups);
            Assert.Matches(@"^Hoot\d{6}-\d{4}\.mdb$", Path.GetFileName(backups[0]));
            Assert.Equal(File.ReadAllBytes(db), File.ReadAllBytes(backups[0]));
        }

        [Fact]
        public void ReadOnlyDatabaseIsCopiedToAWritablePlaceAndUsedFromThere()
        {
            string db = TestDb.Use();
            string folder = Path.Combine(Path.GetDirectoryName(db), "ReadOnly");
            string locked = Path.Combine(folder, "Hoot.mdb");
            Directory.CreateDirectory(folder);
            File.Move(db, locked);
            new DirectoryInfo(folder).Attributes = FileAttributes.ReadOnly;
            try
            {
                Settings.Default.Database = locked;
                ToolWindowTests.Choosing(() => DBManager.LoadDatabase());
                Assert.Equal(db, Path.GetFullPath(Settings.Default.Database.Replace('\\', '/')));
                Assert.False(Flags.readOnlyGet());
                Assert.Equal(File.ReadAllBytes(locked), File.ReadAllBytes(db));
                Assert.Equal(2, DBManager.tableValue("SELECT Count(*) FROM tblLexicons"));
            }
            finally
            {
                new DirectoryInfo(folder).Attributes = FileAttributes.Normal;
            }
        }
    }
}
