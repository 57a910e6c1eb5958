using System;
using System.Data;

namespace FenveDor
{
    /// <summary>
    /// Data set of the client settings file (ClientSettings.xml). It holds one table,
    /// ClientSettingDataTable, with the background file names and the thumb size that
    /// ClientSettingsData saves and reads back.
    /// </summary>
    public class ClientSettingData : DataSet
    {
        public ClientSettingData()
        {
            this.DataSetName = "ClientSettingData";
            DataTable dt_Settings = new DataTable("ClientSettingDataTable");
            dt_Settings.Columns.Add("ClientViewBackground", typeof(string));
            dt_Settings.Columns.Add("PreviewBackground", typeof(string));
            dt_Settings.Columns.Add("ShoppingCartBackground", typeof(string));
            // Decimal, as the NumericUpDown values are stored and read back with a (decimal) cast.
            dt_Settings.Columns.Add("ThumbSizeX", typeof(decimal));
            dt_Settings.Columns.Add("ThumbSizeY", typeof(decimal));
            this.Tables.Add(dt_Settings);
        }
    }
}
