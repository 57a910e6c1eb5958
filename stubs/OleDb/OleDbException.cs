// Stand-in for System.Data.OleDb.OleDbException: what the OleDb stand-ins (stubs/OleDb) throw
// when the SQLite file cannot be opened or a statement fails.
using System.Data.Common;

namespace System.Data.OleDb
{
    internal sealed class OleDbException : DbException
    {
        internal OleDbException(string Message, Exception Inner) : base(Message, Inner)
        {
        }
    }
}
