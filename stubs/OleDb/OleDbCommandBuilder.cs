// Stand-in for System.Data.OleDb.OleDbCommandBuilder: attaches Mono.Data.Sqlite's
// SqliteCommandBuilder to the adapter, which then makes INSERT, UPDATE and DELETE from the SELECT
// and the table's primary key.
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    internal sealed class OleDbCommandBuilder : IDisposable
    {
        private readonly SqliteCommandBuilder SqliteCommandBuilder;

        public OleDbCommandBuilder(OleDbDataAdapter Adapter)
        {
            SqliteCommandBuilder = new SqliteCommandBuilder(Adapter.SqliteDataAdapter);
        }

        public void Dispose()
        {
            SqliteCommandBuilder.Dispose();
        }
    }
}
