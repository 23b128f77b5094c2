using System.Data.OleDb;
using System.IO;
using System.Windows.Forms;

namespace Hoot
{
    public static class ConnectionStringBuilder
    {
        /// <summary>
        /// Builds the connection string from the Database path in the settings.
        /// </summary>
        public static string BuildMyConnectionString()
        {
            return (MakeConnectionString(Properties.Settings.Default.Database));

        }

        public static string MakeConnectionString(string source){
          string result;
          try{
            var provider = "Microsoft.ACE.OLEDB.12.0";
            // Logs the previous database type before it is reset to 0.
            Utilities.BootAction("Flags.databaseType is equal to " + Flags.databaseType);
            Flags.databaseType = (int)Data.dbType.access;

            // The provider is chosen from the settings path, not from source, so the two must
            // point to the same kind of file.
            string ext = Path.GetExtension(Properties.Settings.Default.Database);
            Utilities.BootAction("Database is now at " + Properties.Settings.Default.Database);
            switch (ext)           //switch needed for Access
            {
              case ".accdb":        // Access 2007-2010 file      
              case ".accdr":        // Access 2007-2010 runtime file      
              case ".accde":        // Access 2007-2010 runtime file
                provider = "Microsoft.ACE.OLEDB.12.0";
                Flags.databaseType = (int)Data.dbType.access;
                break;
              case ".mdb":          // Access 2003 file			
                // Old .mdb files use the Jet 4.0 provider; every other extension, including
                // unknown ones, keeps ACE 12.0.
                provider = "Microsoft.Jet.OLEDB.4.0";
                Flags.databaseType = (int)Data.dbType.access;
                break;

            }
            // The builder quotes the path, so a DataSource containing spaces or semicolons still
            // parses.
            var builder = new OleDbConnectionStringBuilder {DataSource = source, Provider = provider, PersistSecurityInfo = true};
            result = builder.ConnectionString;
          }
          catch (FileNotFoundException fe){
            MessageBox.Show(fe.FileName);
            return null;
          }
          return result;
        }
        /* End of MakeConnectionString - end public static string*/

        public static void ResetConnection(string fullpath) {
            // The new path must be set before the reload flag so that the reload reads the new
            // database.
            DBManager.setDatabase(fullpath);
          // This next line tells the whole system that it has to reload from the new database
          Flags.lexiconSet(true); 
        }
        /* End of ResetConnection - end public static void*/

        /* This little snippet resets the connection string to use the database
           in the default hard-drive location. */
        public static void RestoreConnection(){
            // Looks for Hoot.mdb first, then Hoot.accdb, beside the executable, and only asks the
            // user when neither is there; cancelling the dialog changes nothing.
            if (File.Exists(Path.GetDirectoryName(Application.ExecutablePath) + "\\Hoot.mdb"))
                ResetConnection(Path.GetDirectoryName(Application.ExecutablePath) + "\\Hoot.mdb");
            else if (File.Exists(Path.GetDirectoryName(Application.ExecutablePath) + "\\Hoot.accdb"))
                ResetConnection(Path.GetDirectoryName(Application.ExecutablePath) + "\\Hoot.accdb");
                else{
                    var choose = new OpenFileDialog();
                    choose.InitialDirectory = Properties.Settings.Default.usrFolder;
                    var fileResult = choose.ShowDialog();
                    if (fileResult == DialogResult.OK)
                        ResetConnection(choose.FileName);
                }
        }
        /* End of RestoreConnection - end public static void*/
    } // ConnectionStringBuilder
}
