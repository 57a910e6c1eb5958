// Stand-in for System.Data.OleDb.OleDbDataAdapter: fills a DataTable from the SELECT of its
// OleDbCommand and writes the table's changes back through Mono.Data.Sqlite's SqliteDataAdapter
// (with the commands of an OleDbCommandBuilder). Errors come out as OleDbException.
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    internal sealed class OleDbDataAdapter : IDisposable
    {
        internal readonly SqliteDataAdapter SqliteDataAdapter;

        public OleDbDataAdapter(OleDbCommand SelectCommand)
        {
            SqliteDataAdapter = new SqliteDataAdapter(SelectCommand.SqliteCommand);
        }

        /// <summary>
        /// Adds the columns the table lacks, then appends the rows as unchanged rows. Decimal
        /// values are read with GetDecimal: SqliteDataReader.GetValue goes through Double and
        /// would round tick values (about 6e17).
        /// </summary>
        public int Fill(DataTable Table)
        {
            SqliteCommand Select = SqliteDataAdapter.SelectCommand;
            bool b_Opened = false;
            int i_Rows = 0;

            try
            {
                if (Select.Connection.State != ConnectionState.Open)
                {
                    Select.Connection.Open();
                    b_Opened = true;
                }

                using (SqliteDataReader Reader = Select.ExecuteReader())
                {
                    for (int i = 0; i < Reader.FieldCount; i++)
                        if (!Table.Columns.Contains(Reader.GetName(i)))
                            Table.Columns.Add(Reader.GetName(i), Reader.GetFieldType(i));

                    Table.BeginLoadData();
                    while (Reader.Read())
                    {
                        DataRow Row = Table.NewRow();
                        for (int i = 0; i < Reader.FieldCount; i++)
                        {
                            if (Reader.IsDBNull(i))
                                Row[Reader.GetName(i)] = DBNull.Value;
                            else if (Reader.GetFieldType(i) == typeof(decimal))
                                Row[Reader.GetName(i)] = Reader.GetDecimal(i);
                            else
                                Row[Reader.GetName(i)] = Reader.GetValue(i);
                        }
                        Table.Rows.Add(Row);
                        Row.AcceptChanges();
                        i_Rows++;
                    }
                    Table.EndLoadData();
                }
            }
            catch (SqliteException e)
            {
                throw new OleDbException(e.Message, e);
            }
            finally
            {
                if (b_Opened)
                    Select.Connection.Close();
            }

            return i_Rows;
        }

        public int Update(DataTable Table)
        {
            try
            {
                return SqliteDataAdapter.Update(Table);
            }
            catch (SqliteException e)
            {
                throw new OleDbException(e.Message, e);
            }
        }

        public void Dispose()
        {
            SqliteDataAdapter.Dispose();
        }
    }
}
