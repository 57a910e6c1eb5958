/*
 * Loads the TeamFunctions and TeamMembers tables from an OLE DB database into one DataSet. Each
 * table gets its own connection, adapter and command builder, created in the constructor. Loading
 * uses a retry loop of up to i_MaxReadRetryDB attempts, with a short random pause between them and
 * every failure logged. After construction only TeamMembers can be reloaded (RefreshTeamMembers)
 * or saved (UpdateTeamMembers); TeamFunctions stays as first read. CreateUniqueID gives callers
 * the next free number for an ID column.
 */
using System; 
using System.Data; 
using System.Data.OleDb; 
using System.Threading; 

using DebugAndLog; 

namespace DataBasesControl 
{ 
	/// <summary> 
	/// Summary description for Team_DataBaseControl. 
	/// </summary> 
	public class Team_DataBaseControl 
	{ 
		#region Private VARIABLES 

		/// <summary>
		/// Table names, also used as the DataTable names inside ds_Team.
		/// </summary>
		public struct TeamDBTableNames 
		{ 
			public const string TeamFunctions = "TeamFunctions"; 
			public const string TeamMembers = "TeamMembers"; 
		} 

		public struct TeamFunctionsTableColumns 
		{ 
			public const string TeamFunctionID = "TeamFunctionID"; 
			public const string TeamFunctionName = "TeamFunctionName"; 
			public const string TeamFunctionDescription = "TeamFunctionDescription"; 
		} 

		public struct TeamMembersTableColumns 
		{ 
			public const string TMTeamMemberID = "TMTeamMemberID"; 
			public const string TMFirstName = "TMFirstName"; 
			public const string TMLastName = "TMLastName"; 
			public const string TMAddress = "TMAddress"; 
			public const string TMCity = "TMCity"; 
			public const string TMState = "TMState"; 
			public const string TMPostCode = "TMPostCode"; 
			public const string TMPhone = "TMPhone"; 
			public const string TMMobilePhone = "TMMobilePhone"; 
			public const string TMEmail = "TMEmail"; 
			public const string TMTeamFunctionID = "TMTeamFunctionID"; 
			public const string TMUserName = "TMUserName"; 
			public const string TMPassword = "TMPassword"; 
		} 

		/// <summary>
		/// Kept in fields so RefreshTeamMembers and UpdateTeamMembers can reuse the TeamMembers
		/// adapter and connection; the TeamFunctions pair is used only during construction.
		/// </summary>
		private OleDbDataAdapter ole_Adapter_TeamFunctions; 
		private OleDbDataAdapter ole_Adapter_TeamMembers; 
		private OleDbConnection ole_Conn_TeamFunctions; 
		private OleDbConnection ole_Conn_TeamMembers; 
		private System.Data.DataSet ds_Team = new System.Data.DataSet(); 
		private string str_ProjectConnectionString; 

		/// <summary>
		/// Each retry loop makes at most 10 attempts.
		/// </summary>
		private int i_MaxReadRetryDB = 10; 
		private int i_MaxRandomDelayTime_ms = 250; 
		private int i_BaseDelay_ms = 100; 

		/// <summary>
		/// Used only by CreateUniqueID to skip ID values that are not integers.
		/// </summary>
		private DbValidation c_ValidationMethods = new DbValidation(); 

		#endregion 

		#region Constructors 

		public Team_DataBaseControl(string ConnectionString) 
		{ 
			str_ProjectConnectionString = ConnectionString; 

			ds_Team = this.ConnectAndFillDataSet(this.str_ProjectConnectionString); 
		} 

		private DataSet ConnectAndFillDataSet(string ConnectionString) 
		{ 
			DataSet ds_Temp = new DataSet(); 


			this.ole_Conn_TeamFunctions = new OleDbConnection(ConnectionString); 
			OleDbCommand ole_CommandTeamFunctions = new OleDbCommand("SELECT * FROM TeamFunctions", this.ole_Conn_TeamFunctions); 

			this.ole_Adapter_TeamFunctions = new OleDbDataAdapter(ole_CommandTeamFunctions); 
			// Attaching the builder to the adapter is what lets Update produce INSERT, UPDATE and
			// DELETE commands; the same is done for TeamMembers below, the only table this class
			// saves.
			OleDbCommandBuilder ole_CommandBuilderTeamFunctions = new OleDbCommandBuilder(this.ole_Adapter_TeamFunctions); 

			// FillDataTable gives the table this name, so the properties and RefreshTeamMembers
			// can look it up by the TeamDBTableNames constants.
			ds_Temp.Tables.Add(this.FillDataTable(Team_DataBaseControl.TeamDBTableNames.TeamFunctions, this.ole_Adapter_TeamFunctions, this.ole_Conn_TeamFunctions)); 


			this.ole_Conn_TeamMembers = new OleDbConnection(ConnectionString); 
			OleDbCommand ole_CommandTeamMembers = new OleDbCommand("SELECT * FROM TeamMembers", this.ole_Conn_TeamMembers); 

			this.ole_Adapter_TeamMembers = new OleDbDataAdapter(ole_CommandTeamMembers); 
			OleDbCommandBuilder ole_CommandBuilderTeamMembers = new OleDbCommandBuilder(this.ole_Adapter_TeamMembers); 

			ds_Temp.Tables.Add(this.FillDataTable(Team_DataBaseControl.TeamDBTableNames.TeamMembers, this.ole_Adapter_TeamMembers, this.ole_Conn_TeamMembers)); 

			return ds_Temp; 
		} 

		/// <summary>
		/// Returns the filled table, or a possibly empty one when all attempts fail, rather than
		/// throwing; the caller adds it to the DataSet either way.
		/// </summary>
		private DataTable FillDataTable(string TableName, OleDbDataAdapter oleAdapter, OleDbConnection ole_Conn) 
		{ 
			DataTable dt = new DataTable(TableName); 
			bool boo_MadeConnection = false; 
			int RetryCount = 0; 
			Random Delay_Ms = new Random(); 

			while (boo_MadeConnection == false && RetryCount < this.i_MaxReadRetryDB) 
			{ 
				RetryCount++; 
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
					// The TimeSpan counts 100 ns ticks, so the pause runs from 0 to just under
					// 350000 ticks, roughly 35 ms.
					Thread.Sleep(new System.TimeSpan(Delay_Ms.Next((i_MaxRandomDelayTime_ms + i_BaseDelay_ms) * 1000))); 
					//Could not fill some tables , so try again after a while 
				} 
				finally 
				{ 
					ole_Conn.Close(); 
				} 

			} 

			return dt; 
		} 

		#endregion 

		#region Methods 

		/// <summary>
		/// Reloads TeamMembers under a lock on this instance. The table is cleared only after Open
		/// succeeds, so unsaved edits are lost and a failed Fill can leave it empty or partly
		/// filled.
		/// </summary>
		public void RefreshTeamMembers() 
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
						this.ole_Conn_TeamMembers.Open(); 
						this.ds_Team.Tables[Team_DataBaseControl.TeamDBTableNames.TeamMembers].Clear(); 
						this.ole_Adapter_TeamMembers.Fill(this.ds_Team.Tables[Team_DataBaseControl.TeamDBTableNames.TeamMembers]); 
						boo_MadeConnection = true; 
					} 
					catch(Exception ex) 
					{ 
						DebugAndLog.Debugging DebugLog = new DebugAndLog.Debugging(); 
						DebugLog.CatchException("RefreshTeamMembers", ex.Message, ex); 
						boo_MadeConnection = false; 

						Thread.Sleep(new System.TimeSpan(Delay_Ms.Next((i_MaxRandomDelayTime_ms + i_BaseDelay_ms) * 1000))); 
						//Could not fill some tables , so try again after a while 
					} 
					finally 
					{ 
						this.ole_Conn_TeamMembers.Close(); 
					} 
				} 
			} // End of the Lock 
		} 

		/// <summary>
		/// Saves TeamMembers changes and returns the affected row count, or -1 after a failed last
		/// attempt. Only OleDbException is retried; any other exception, such as
		/// DBConcurrencyException, leaves the method at once.
		/// </summary>
		public int UpdateTeamMembers() 
		{ 
			int RetryCount = 0; 
			bool boo_MadeConnection = false; 
			int i_UpdatedTables = 0; 
			//Used to add a delay if the Database has been locked 
			Random Delay_Ms = new Random(); 

			while(boo_MadeConnection == false && RetryCount < this.i_MaxReadRetryDB) 
			{ 
				RetryCount++; 
				try 
				{ 
					i_UpdatedTables = this.ole_Adapter_TeamMembers.Update(this.ds_Team.Tables[TeamDBTableNames.TeamMembers]); 
					boo_MadeConnection = true; 
				} 
				catch (OleDbException ex) 
				{ 
					DebugAndLog.Debugging DebugLog = new DebugAndLog.Debugging(); ; 
					DebugLog.CatchException("UpdateTeamMembers", ex.Message, ex); 
					i_UpdatedTables = -1; 
					boo_MadeConnection = false; 
					Thread.Sleep(new System.TimeSpan(Delay_Ms.Next((i_MaxRandomDelayTime_ms + i_BaseDelay_ms) * 1000))); 
					//Could not fill some tables , so try again after a while 
				} 
			} 
			return i_UpdatedTables; 
		} 

		/// <summary>
		/// Returns the largest value in IDColumn plus one, skipping entries that isNumeric rejects
		/// for NumberStyles.Integer; with accepted values 4 and 9 the result is 10, and an empty
		/// table gives 1.
		/// </summary>
		public int CreateUniqueID(DataTable FromTable, string IDColumn) 
		{ 
			int UniqueID = 0; 

			for (int i = 0; i < FromTable.Rows.Count ; i++) 
			{ 
				if (c_ValidationMethods.isNumeric(FromTable.Rows[i][IDColumn].ToString() , System.Globalization.NumberStyles.Integer)) 
				{ 
					if(Convert.ToInt32(FromTable.Rows[i][IDColumn]) > UniqueID) 
					{ 
						UniqueID = Convert.ToInt32(FromTable.Rows[i][IDColumn]); 
					} 
				} 
			} 
			UniqueID++; 
			return UniqueID; 
		} 

		#endregion 

		#region Properties 

		public DataTable TeamFunctions 
		{ 
			// Read once in the constructor; this class has no way to reload or save it.
			get{return this.ds_Team.Tables[Team_DataBaseControl.TeamDBTableNames.TeamFunctions];} 
		} 

		public DataTable TeamMembers 
		{ 
			// Live table; changes made here reach the database only through UpdateTeamMembers.
			get{return this.ds_Team.Tables[Team_DataBaseControl.TeamDBTableNames.TeamMembers];} 
		} 

		#endregion 
	} 

} 
