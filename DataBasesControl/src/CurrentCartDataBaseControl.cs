/*
 * Keeps an in-memory copy of the CurrentCart table from an OLE DB database and writes changes back
 * through an adapter backed by a command builder. The constructor first makes sure the
 * MultiProductID column exists and only then loads the table, so the SELECT * load sees that
 * column. Loading, refreshing and updating each retry up to i_MaxReadRetryDB times with a short
 * random pause, and every failure is logged through DebugAndLog. The Cart setter replaces the
 * whole cart: it deletes the rows, saves and reloads, inserts the new rows, then saves and reloads
 * again.
 */
using System; 
using System.Data; 
using System.Data.OleDb; 
using System.Threading; 
using DebugAndLog; 

namespace DataBasesControl 
{ 
	/// <summary> 
	/// Summary description for CurrentCartDataBaseControl. 
	/// </summary> 
	public class CurrentCartDataBaseControl 
	{ 
		#region Private VARIABLES 

		/// <summary>
		/// Table names used as keys into the local DataSet; only CurrentCart is loaded by this
		/// class.
		/// </summary>
		public struct CurrentCartTableNames 
		{ 
			public const string CurrentCart = "CurrentCart"; 
			public const string ProductOption = "ProductOption"; 
			public const string CompanyInfo = "CompanyInfo"; 
		} 

		/// <summary>
		/// Column names of the CurrentCart table; MultiProductID is the column
		/// CheckAndAddMultiProductID adds when the database lacks it.
		/// </summary>
		public struct CurrentCartTableColumns 
		{ 
			public const string CurrentCartID = "CurrentCartID"; 
			public const string ClientID = "ClientID"; 
			public const string ImageID = "ImageID"; 
			public const string ProductOptionID = "ProductOptionID"; 
			public const string Quantity = "Quantity"; 
			public const string IndividualLayoutFile = "IndividualLayoutFile"; 
			public const string MultiProductID = "MultiProductID"; 
		} 

		/// <summary>
		/// Created once in ConnectAndFillDataTable and reused by RefreshCurrentCart,
		/// UpdateCurrentCart and the Cart setter; its command builder supplies the insert, update
		/// and delete commands.
		/// </summary>
		private OleDbDataAdapter ole_Adapter_CurrentCart; 

		private OleDbConnection ole_Conn_CurrentCart; 
		/// <summary>
		/// Holds the single CurrentCart table; the constructor replaces this initial empty set with
		/// the loaded one.
		/// </summary>
		private System.Data.DataSet ds_LocalOrderDataBase = new System.Data.DataSet(); 
		private string str_CurrentCartConnectionString; 

		/// <summary>
		/// Attempt limit shared by loading, refreshing and updating: each gives up after 10 tries.
		/// </summary>
		private int i_MaxReadRetryDB = 10; 
		private int i_MaxRandomDelayTime_ms = 250; 
		private int i_BaseDelay_ms = 100; 

		#endregion 

		#region Constructors 

		public CurrentCartDataBaseControl(string ConnectionString) 
		{ 
			//First set the variables 
			this.str_CurrentCartConnectionString = ConnectionString; 
			// Must run before the load so that SELECT * picks up a newly added MultiProductID
			// column.
			CheckAndAddMultiProductID(this.str_CurrentCartConnectionString); 

			this.ds_LocalOrderDataBase = this.ConnectAndFillDataTable(this.str_CurrentCartConnectionString); 
		} 

		private DataSet ConnectAndFillDataTable(string ConnectionString) 
		{ 
			DataSet ds_Temp = new DataSet(); 



			// The connection and adapter go into fields because refresh and update reuse them
			// after construction.
			this.ole_Conn_CurrentCart = new OleDbConnection(ConnectionString); 
			OleDbCommand ole_CommandCurrentCart = new OleDbCommand("SELECT * FROM CurrentCart", this.ole_Conn_CurrentCart); 

			ole_Adapter_CurrentCart = new OleDbDataAdapter(ole_CommandCurrentCart); 
			// Not referenced again, but constructing it attaches it to the adapter, and that is
			// what lets Update generate INSERT, UPDATE and DELETE statements from the SELECT.
			OleDbCommandBuilder ole_CommandBuilderCurrentCart = new OleDbCommandBuilder(ole_Adapter_CurrentCart); 


			ds_Temp.Tables.Add(this.FillDataTable(DataBasesControl.CurrentCartDataBaseControl.CurrentCartTableNames.CurrentCart, ole_Adapter_CurrentCart, ole_Conn_CurrentCart)); 

			return ds_Temp; 
		} 

		/// <summary>
		/// Fills a new table named TableName, retrying up to i_MaxReadRetryDB times; if every
		/// attempt fails it returns the table, possibly empty, instead of throwing.
		/// </summary>
		private DataTable FillDataTable(string TableName, OleDbDataAdapter oleAdapter, OleDbConnection ole_Conn) 
		{ 
			DataTable dt = new DataTable(TableName); 
			bool boo_MadeConnection = false; 
			int RetryCount = 0; 
			Random Delay_Ms = new Random(); 

			while(boo_MadeConnection == false && RetryCount < this.i_MaxReadRetryDB) 
			{ 
				RetryCount ++; 
				try 
				{ 
					ole_Conn.Open(); 
					oleAdapter.Fill(dt); 
					boo_MadeConnection = true; 
				} 
				catch(Exception ex) 
				{ 
					DebugAndLog.Debugging DebugLog = new DebugAndLog.Debugging(); 
					DebugLog.CatchException("FillDataTable", ex.Message, ex); 
					// TimeSpan(long) counts 100-nanosecond ticks, so Next(350000) gives a pause
					// from 0 to just under 350000 ticks, about 35 ms.
					Thread.Sleep(new System.TimeSpan(Delay_Ms.Next((i_MaxRandomDelayTime_ms + i_BaseDelay_ms) * 1000))); 
					//Could not fill some tables , so try again after a while 
				} 
				finally 
				{ 
					// Runs after success as well as failure; Fill leaves an already open
					// connection open, so this is what closes it.
					ole_Conn.Close(); 
				} 

			} 

			return dt; 
		} 

		#endregion 

		#region Methods 

		/// <summary>
		/// Reloads the cart under a lock on this instance. Clear discards unsaved edits, so call
		/// UpdateCurrentCart first to keep them; clearing happens only after Open succeeds, so a
		/// failed connect keeps the old rows while a failed Fill leaves the table cleared or partly
		/// filled.
		/// </summary>
		public void RefreshCurrentCart() 
		{ 
			lock(this) 
			{ 
				int RetryCount = 0; 
				bool boo_MadeConnection = false; 

				//Used to add a delay if the Database has been locked 
				Random Delay_Ms = new Random(); 

				while (boo_MadeConnection == false && RetryCount < this.i_MaxReadRetryDB) 
				{ 
					RetryCount++; 

					try 
					{ 
						this.ole_Conn_CurrentCart.Open(); 
						this.ds_LocalOrderDataBase.Tables[CurrentCartTableNames.CurrentCart].Clear(); 
						this.ole_Adapter_CurrentCart.Fill(this.ds_LocalOrderDataBase.Tables[CurrentCartTableNames.CurrentCart]); 
						boo_MadeConnection = true; 
					} 
					catch(Exception ex) 
					{ 
						DebugAndLog.Debugging DebugLog = new DebugAndLog.Debugging(); 
						DebugLog.CatchException("RefreshCurrentCart", ex.Message, ex); 
						boo_MadeConnection = false; 
						Thread.Sleep(new System.TimeSpan(Delay_Ms.Next((i_MaxRandomDelayTime_ms + i_BaseDelay_ms) * 1000))); 
						//Could not fill some tables , so try again after a while 
					} 
					finally 
					{ 
						this.ole_Conn_CurrentCart.Close(); 
					} 
				} 
			} // End of the Lock 
		} 

		/// <summary>
		/// Sends pending row changes to the database and returns the adapter's count of affected
		/// rows, or -1 when the last attempt failed. No lock is taken and there is no explicit
		/// Open; the adapter opens and closes the connection itself.
		/// </summary>
		public int UpdateCurrentCart() 
		{ 
			int RetryCount = 0; 
			bool boo_MadeConnection = false; 
			int i_UpdatedTables = 0; 
			//Used to add a delay if the Database has been locked 
			Random Delay_Ms = new Random(); ; 

			while(boo_MadeConnection == false && RetryCount < this.i_MaxReadRetryDB) 
			{ 
				RetryCount ++; 
				try 
				{ 
					i_UpdatedTables = this.ole_Adapter_CurrentCart.Update(this.ds_LocalOrderDataBase.Tables[CurrentCartTableNames.CurrentCart]); 
					boo_MadeConnection = true; 
				} 
				catch(Exception ex) 
				{ 
					DebugAndLog.Debugging DebugLog = new DebugAndLog.Debugging(); 
					DebugLog.CatchException("UpdateCurrentCart", ex.Message, ex); 
					// A later successful attempt overwrites this, so -1 is returned only when
					// every attempt failed.
					i_UpdatedTables = -1; 
					Thread.Sleep(new System.TimeSpan(Delay_Ms.Next((i_MaxRandomDelayTime_ms + i_BaseDelay_ms) * 1000))); 
					//Could not fill some tables , so try again after a while 
				} 

			} 

			return i_UpdatedTables; 
		} 

		/// <summary>
		/// Returns one more than the largest value in IDColumn, or 1 for an empty table; IDs 3, 7
		/// and 5 give 8, and values of zero or below never raise the result above 1.
		/// </summary>
		public int CreateUniqueID(DataTable FromTable, string IDColumn) 
		{ 
			int UniqueID = 0; 

			for (int i = 0; i < FromTable.Rows.Count ; i++) 
			{ 
				if(Convert.ToInt32(FromTable.Rows[i][IDColumn]) > UniqueID) 
				{ 
					UniqueID = Convert.ToInt32(FromTable.Rows[i][IDColumn]); 
				} 
			} 

			UniqueID++; 

			return UniqueID; 
		} 

		public void UpdateDefaultProductOptions(DataTable ProductOption) 
		{ 
		} 

		#endregion 

		#region Properties 

		/// <summary>
		/// The getter returns the live table, so edits made through it reach the database only when
		/// UpdateCurrentCart is called.
		/// </summary>
		public DataTable Cart 
		{ 
			get{return this.ds_LocalOrderDataBase.Tables[CurrentCartTableNames.CurrentCart];} 
			set 
			{ 
				// Take a copy first, as value may be the CurrentCart table itself
				value = value.Copy(); 

				//Delete the rows from the dataset 
				foreach(DataRow dr in this.ds_LocalOrderDataBase.Tables[CurrentCartTableNames.CurrentCart].Select()) 
				{ 
					// Select() returned an array snapshot, so deleting rows inside this loop does
					// not disturb the enumeration; the deletions are sent on the next Update.
					dr.Delete(); 
				} 

				//Update the database 
				this.UpdateCurrentCart(); 

				//Refresh the dataset with the database 
				this.RefreshCurrentCart(); 

				DataTable dt_Update = value; 

				//Insert the values into the dataset 
				foreach(DataRow dr in dt_Update.Rows) 
				{ 
					DataRow drNew = this.ds_LocalOrderDataBase.Tables[CurrentCartTableNames.CurrentCart].NewRow(); 

					//[i] = 1 Ignore the Primary column 
					for(int i = 1; i < drNew.ItemArray.Length ; i++) 
					{ 
						// Columns are matched by position, so value must share the CurrentCart
						// column order and have at least as many columns; column 0 stays unset on
						// the new row.
						drNew[i] = dr[i]; 
					} 

					this.ds_LocalOrderDataBase.Tables[CurrentCartTableNames.CurrentCart].Rows.Add(drNew); 
				} 

				//Update the database 
				this.UpdateCurrentCart(); 

				//Refresh the dataset with the database 
				this.RefreshCurrentCart(); 
			} 
		} 

		#endregion 

		#region Private and Backward Compatibility Methods 

		/// <summary>
		/// Probes for MultiProductID by selecting it; any exception from that query is taken to
		/// mean the column is missing, and an int column is then added. Returns true when an add
		/// was attempted. Open sits outside the try, so a failure to connect propagates out of the
		/// constructor.
		/// </summary>
		private bool CheckAndAddMultiProductID(string ConnectionString) 
		{ 
			//A method to check for the Multi Product ID column broke this off a sep. column 
			OleDbCommand ole_Command = new OleDbCommand(); 
			OleDbConnection ole_Conn = new OleDbConnection(ConnectionString); 
			bool boo_AddColumn = false; 

			ole_Command.CommandText = "SELECT MultiProductID FROM CurrentCart";
			using (ole_Command) 
			{ 
				ole_Command.Connection = ole_Conn; 
				ole_Command.Connection.Open(); 

				try 
				{ 
					ole_Command.ExecuteScalar(); 
					boo_AddColumn = false; 
				} 
				catch 
				{ 
					boo_AddColumn = true; 
				} 
				finally 
				{ 
					ole_Command.Connection.Close(); 
				} 
			} 

			if(boo_AddColumn == true) 
			{ 
				AddColumn("CurrentCart", ConnectionString, "MultiProductID", "int"); 
			} 

			return boo_AddColumn; 
		} 

		private void AddColumn(string Table, string ConnectionString, string ColumnName, string ColumnType) 
		{ 
			OleDbCommand ole_Command = new OleDbCommand(); 
			OleDbConnection ole_Conn = new OleDbConnection(ConnectionString); 

			// The statement is built by joining the arguments into the SQL text; the only call in
			// this class passes constant names.
			ole_Command.CommandText = "ALTER TABLE " + Table + " ADD " + ColumnName + " " + ColumnType; 
			using (ole_Command) 
			{ 
				ole_Command.Connection = ole_Conn; 
				ole_Command.Connection.Open(); 

				try 
				{ 
					ole_Command.ExecuteScalar(); 
				} 
				catch (Exception ex) 
				{ 
					// The exception is caught and its message kept only in a local, so a failed
					// ALTER does not stop construction.
					string str = ex.Message; 
				} 
				finally 
				{ 
					ole_Command.Connection.Close(); 
				} 
			} 
		} 
		#endregion 
	} 

} 
