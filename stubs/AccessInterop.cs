// Stands in for Microsoft.Office.Interop.Access, the automation library of Microsoft Access, which
// these machines lack. Only the members DBManager.CompactRepair uses are here. The database is an
// SQLite file behind the OleDb stand-in, so compacting is SQLite's VACUUM INTO.
using System.IO;
using Mono.Data.Sqlite;

namespace Microsoft.Office.Interop.Access
{
    public enum AcQuitOption { acQuitPrompt = 0, acQuitSaveAll = 1, acQuitSaveNone = 2 }

    public class Application
    {
        /// <summary>
        /// Writes a compacted copy of the database SourceFile to DestinationFile, which must not
        /// exist yet.
        /// </summary>
        public bool CompactRepair(string SourceFile, string DestinationFile, bool LogFile)
        {
            using (SqliteConnection conn = new SqliteConnection("Data Source=" + NativePath(SourceFile)))
            {
                conn.Open();
                SqliteCommand vacuum = new SqliteCommand("VACUUM INTO ?", conn);
                vacuum.Parameters.AddWithValue("?", NativePath(DestinationFile));
                vacuum.ExecuteNonQuery();
            }
            return true;
        }

        public void Quit(AcQuitOption Option)
        {
        }

        /// <summary>
        /// The program writes Windows paths; SQLite opens files by the system's own separator.
        /// </summary>
        static string NativePath(string path)
        {
            return path.Replace('\\', Path.DirectorySeparatorChar);
        }
    }
}
