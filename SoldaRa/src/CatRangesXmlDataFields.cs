/*
 * Builds an empty, schema-only DataTable for category ranges with four columns: a string comment,
 * Int64 start and stop bounds, and a string category ID. The public string fields supply both the
 * table name and the column names, so editing them renames the table and its columns.
 */
using System;using System.Windows.Forms;using System.Drawing;using System.Data;using System.Xml;using System.IO;using System.Diagnostics;using System.Runtime.InteropServices;
using ImageControls;
using ValidationControls;
using DataBaseClient;
using Interfaces;

namespace SoldaRa
{
	#region CategoryRanges

	class CatRangesXmlDataFields
	{
		public string TableName = "Ranges";
		public string Comment = "Comment";
		public string RangeStart = "RangeStart";
		public string RangeStop = "RangeStop";
		public string CategoryID = "CategoryID";
		/// <summary>
		/// Map from data to XML.
		/// </summary>
		/// <returns></returns>
		public DataTable GetDataTable()
		{
			DataTable Result = new DataTable(TableName);
			DataColumn dataColumn1 = new DataColumn(Comment, System.Type.GetType("System.String"));
			// The range bounds are Int64, so each value stored in these two columns must convert
			// to a long.
			DataColumn dataColumn2 = new DataColumn(RangeStart, System.Type.GetType("System.Int64"));
			DataColumn dataColumn3 = new DataColumn(RangeStop, System.Type.GetType("System.Int64"));
			DataColumn dataColumn4 = new DataColumn(CategoryID, System.Type.GetType("System.String"));
			// Add the columns to the data table
			Result.Columns.Add(dataColumn1);
			Result.Columns.Add(dataColumn2);
			Result.Columns.Add(dataColumn3);
			Result.Columns.Add(dataColumn4);
			// The table has no rows; callers fill or load it themselves.
			return Result;
		}
	}
	#endregion
}
