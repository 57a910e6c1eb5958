/*
 * Loads the ZALVATIALog table of an Access file into a DataSet, keeps only its last 100 rows in
 * read order, and lets callers read, save and reload that table. The constructor builds one
 * connection and one adapter with a command builder, and RefreshLog and UpdateLog reuse both.
 * Changes made through Log reach the file only when UpdateLog runs, while RefreshLog reloads the
 * table and drops unsaved changes. Failures inside the retry loops are swallowed, so they show up
 * as missing rows or a -1 count rather than as exceptions.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Data;


namespace DebugAndLog
{
    /// <summary>
    /// Keeps the ZALVATIALog table of an Access file in Resources beside the executable. Every read and
    /// write is tried up to i_MaxReadRetryDB times.
    /// </summary>
    class ZALVATIALogDataBaseControl
    {
        public struct LogTableColumns
        {
            public const string ID = "ID";
            public const string LogType = "LogType";
            public const string CMethod = "CMethod";
            public const string Message = "Message";
            public const string FullException = "FullException";
            public const string Comment = "Comment";
            public const string DTime = "DTime";
        }

        public struct LogTableNames
        {
            public const string ZALVATIALog = "ZALVATIALog";
        }

        public enum LogType
        {
            ACTION,
            WARNING,
            EXCEPTION
        }


        /// <summary>
        /// Created in ConnectAndFillDataTable and shared by RefreshLog and UpdateLog, so the
        /// constructor must have run before either is used.
        /// </summary>
        private OleDbDataAdapter ole_Adapter_Log;
        private OleDbConnection ole_Conn_Log;

        private int i_MaxReadRetryDB = 10;
        private int i_MaxRandomDelayTime_ms = 250;
        private int i_BaseDelay_ms = 100;

        private int i_NumberOfRecords2Keep = 100;

        private DataSet ds_LogDataBase = new DataSet();
        /// <summary>
        /// The Jet 4.0 OLE DB provider is 32-bit only, so the process must run as 32-bit to open
        /// this file.
        /// </summary>
        private string str_LogConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + Application.StartupPath + "\\Resources\\ZALVATIA_Log.mdb;Persist Security Info=True";


        public ZALVATIALogDataBaseControl()
        {
            ds_LogDataBase = ConnectAndFillDataTable(str_LogConnectionString);
            DeleteRecordsAboveMaximum();
        }


        /// <summary>
        /// Rows.Count stays the same inside the loop, because Delete only marks rows that Fill
        /// loaded until Update runs. With 130 rows the bound stays 30, so rows 0 to 29, the first
        /// ones the SELECT returned, are marked. UpdateLog then sends the deletes and RefreshLog
        /// reloads the table.
        /// </summary>
        private void DeleteRecordsAboveMaximum()
        {
            if (ds_LogDataBase.Tables[0].Rows.Count - i_NumberOfRecords2Keep > 0)
            {
                for (int i = 0; i < ds_LogDataBase.Tables[0].Rows.Count - i_NumberOfRecords2Keep; i++)
                    ds_LogDataBase.Tables[0].Rows[i].Delete();

                UpdateLog();
                RefreshLog();
            }
        }

        private DataSet ConnectAndFillDataTable(string ConnectionString)
        {
            DataSet ds = new DataSet();

            ole_Conn_Log = new OleDbConnection(ConnectionString);
            OleDbCommand oleCom = new OleDbCommand("SELECT * FROM " + LogTableNames.ZALVATIALog, ole_Conn_Log);
            ole_Adapter_Log = new OleDbDataAdapter(oleCom);

            // Registers with the adapter so Update can generate INSERT, UPDATE and DELETE from the
            // SELECT. Updates and deletes need a primary key on ZALVATIALog.
            OleDbCommandBuilder oleBuilder = new OleDbCommandBuilder(ole_Adapter_Log);
            // The table is named ZALVATIALog so later lookups by name find it.
            ds.Tables.Add(FillDataTable(LogTableNames.ZALVATIALog, ole_Adapter_Log, ole_Conn_Log));

            return ds;
        }

        private DataTable FillDataTable(string TableName, OleDbDataAdapter oleAdapter, OleDbConnection ole_Conn)
        {
            DataTable dt = new DataTable(TableName);

            bool bDatabaseFilled = false;
            int i_ReadRetry = 0;

            Random r = new Random();

            // On failure, r.Next(350000) gives 0 to 349999 ticks of 100 ns each, so each wait is
            // under 35 ms. After the last failed try, dt is returned without the rows of a
            // completed Fill.
            while (!bDatabaseFilled && (i_ReadRetry < i_MaxReadRetryDB))
            {
                i_ReadRetry++;

                try
                {
                    ole_Conn.Open();
                    oleAdapter.Fill(dt);
                    bDatabaseFilled = true;
                }
                catch
                {
                    // Wait a random moment, maybe the file is being updated.
                    Thread.Sleep(new TimeSpan(r.Next((i_MaxRandomDelayTime_ms + i_BaseDelay_ms) * 1000)));
                }
                finally
                {
                    // Runs also when Open failed, and the connection is left closed between tries.
                    ole_Conn.Close();
                }
            }

            return dt;
        }


        public void RefreshLog()
        {

            bool bDatabaseRefreshed = false;
            int i_ReadRetry = 0;

            Random r = new Random();
            while (!bDatabaseRefreshed && (i_ReadRetry < i_MaxReadRetryDB))
            {
                i_ReadRetry++;

                try
                {
                    ole_Conn_Log.Open();
                    // Clear discards unsaved edits. If Fill then fails on every try, the table
                    // stays empty.
                    ds_LogDataBase.Tables[LogTableNames.ZALVATIALog].Clear();
                    ole_Adapter_Log.Fill(ds_LogDataBase.Tables[LogTableNames.ZALVATIALog]);
                    bDatabaseRefreshed = true;
                }
                catch
                {
                    bDatabaseRefreshed = false;
                    Thread.Sleep(new TimeSpan(r.Next((i_MaxRandomDelayTime_ms + i_BaseDelay_ms) * 1000)));
                }
                finally
                {
                    ole_Conn_Log.Close();
                }
            }
        }

        public int UpdateLog()
        {
            bool bDatabaseFilled = false;
            int i_ReadRetry = 0;

            int i_Updated = 0;

            Random r = new Random();
            while (!bDatabaseFilled && (i_ReadRetry < i_MaxReadRetryDB))
            {
                i_ReadRetry++;

                try
                {
                    // Update opens and closes the closed connection itself and returns the number
                    // of rows changed. The method returns -1 if the last try failed.
                    i_Updated = ole_Adapter_Log.Update(ds_LogDataBase.Tables[LogTableNames.ZALVATIALog]);
                    bDatabaseFilled = true;
                }
                catch
                {
                    i_Updated = -1;
                    Thread.Sleep(new TimeSpan(r.Next((i_MaxRandomDelayTime_ms + i_BaseDelay_ms) * 1000)));
                }
            }

            // Rows updated
            return i_Updated;
        }

        /// <summary>
        /// Returns one more than the largest ID and ignores negative values. For IDs 3, 7 and 5 it
        /// returns 8, and for an empty table it returns 1. A DBNull ID makes Convert.ToInt32 throw.
        /// </summary>
        public int CreateUniqueID(DataTable FromTable, string IDColumn)
        {
            int i_Max = 0;

            for(int i = 0; i < FromTable.Rows.Count; i++)
                if(Convert.ToInt32(FromTable.Rows[i][IDColumn]) > i_Max)
                    i_Max = Convert.ToInt32(FromTable.Rows[i][IDColumn]);
            
            i_Max++;

            return i_Max;
        }

        /// <summary>
        /// Returns the live table, so edits made through it are saved only by UpdateLog and lost on
        /// RefreshLog.
        /// </summary>
        public DataTable Log
        {
            get { return ds_LogDataBase.Tables[LogTableNames.ZALVATIALog]; }
        }
    }
}
