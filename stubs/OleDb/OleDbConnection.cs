// Stand-in for System.Data.OleDb.OleDbConnection (the Jet OLE DB provider cannot be had here).
// It reads "Data Source=" from the Jet connection string and opens that file as an SQLite
// database through Mono.Data.Sqlite. A missing file fails to open, as with Jet; it is never created.
using System.Data.Common;
using System.IO;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    internal sealed class OleDbConnection : IDisposable
    {
        internal readonly SqliteConnection SqliteConnection;
        private readonly string str_FileName;

        public OleDbConnection(string ConnectionString)
        {
            DbConnectionStringBuilder JetString = new DbConnectionStringBuilder();
            JetString.ConnectionString = ConnectionString;
            object DataSource;
            JetString.TryGetValue("Data Source", out DataSource);
            // Jet paths are written with backslashes.
            str_FileName = Convert.ToString(DataSource).Replace('\\', Path.DirectorySeparatorChar);

            SqliteConnectionStringBuilder SqliteString = new SqliteConnectionStringBuilder();
            SqliteString.DataSource = str_FileName;
            SqliteString.FailIfMissing = true;
            SqliteConnection = new SqliteConnection(SqliteString.ToString());
        }

        public void Open()
        {
            if (!File.Exists(str_FileName))
                throw new OleDbException("Could not find file '" + str_FileName + "'.", null);

            try
            {
                SqliteConnection.Open();
            }
            catch (SqliteException e)
            {
                throw new OleDbException(e.Message, e);
            }
        }

        public void Close()
        {
            SqliteConnection.Close();
        }

        public void Dispose()
        {
            SqliteConnection.Dispose();
        }
    }
}
