// Stand-in for System.Data.OleDb.OleDbCommand: the SQL text runs as SQLite reads it, on the
// SQLite file of its OleDbConnection (stubs/OleDb). Errors come out as OleDbException.
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    internal sealed class OleDbCommand : IDisposable
    {
        internal readonly SqliteCommand SqliteCommand = new SqliteCommand();
        private OleDbConnection c_Connection;

        public OleDbCommand()
        {
        }

        public OleDbCommand(string CommandText, OleDbConnection Connection)
        {
            this.CommandText = CommandText;
            this.Connection = Connection;
        }

        public string CommandText
        {
            get { return SqliteCommand.CommandText; }
            set { SqliteCommand.CommandText = value; }
        }

        public OleDbConnection Connection
        {
            get { return c_Connection; }
            set
            {
                c_Connection = value;
                SqliteCommand.Connection = value == null ? null : value.SqliteConnection;
            }
        }

        public object ExecuteScalar()
        {
            try
            {
                return SqliteCommand.ExecuteScalar();
            }
            catch (SqliteException e)
            {
                throw new OleDbException(e.Message, e);
            }
        }

        public void Dispose()
        {
            SqliteCommand.Dispose();
        }
    }
}
