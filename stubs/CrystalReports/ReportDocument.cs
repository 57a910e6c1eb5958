// Stand-in for the Crystal Reports runtime (CrystalDecisions.CrystalReports.Engine): a plain report that
// keeps the template file's text, the parameter values and the data source it is given, and renders them
// as plain text lines for export, printing and the viewer. It lays out nothing of the template.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Text;
using CrystalDecisions.Shared;

namespace CrystalDecisions.CrystalReports.Engine
{
    public class ReportDocument : Component
    {
        private string str_Template = "";
        private readonly List<KeyValuePair<string, object>> l_Parameters = new List<KeyValuePair<string, object>>();
        private DataSet ds_DataSource;
        private readonly Database c_Database = new Database();
        private readonly ReportDefinition c_ReportDefinition = new ReportDefinition();
        private readonly DataDefinition c_DataDefinition = new DataDefinition();

        public Database Database
        {
            get { return c_Database; }
        }

        public ReportDefinition ReportDefinition
        {
            get { return c_ReportDefinition; }
        }

        public DataDefinition DataDefinition
        {
            get { return c_DataDefinition; }
        }

        /// <summary>Loads a report file; its text heads the rendered report. A missing file fails.</summary>
        public void Load(string filename)
        {
            if (!File.Exists(filename))
            {
                throw new FileNotFoundException("Load report failed: " + filename, filename);
            }
            str_Template = File.ReadAllText(filename).TrimEnd();
        }

        public void SetDataSource(DataSet dataSet)
        {
            ds_DataSource = dataSet;
        }

        /// <summary>Keeps the value under its name; a second value for the same name replaces the first.</summary>
        public void SetParameterValue(string name, object val)
        {
            int i_Index = l_Parameters.FindIndex(p => p.Key == name);
            if (i_Index >= 0)
            {
                l_Parameters[i_Index] = new KeyValuePair<string, object>(name, val);
            }
            else
            {
                l_Parameters.Add(new KeyValuePair<string, object>(name, val));
            }
        }

        /// <summary>Writes the rendered text to the file; every format gets the same plain text.</summary>
        public void ExportToDisk(ExportFormatType formatType, string fileName)
        {
            File.WriteAllText(fileName, RenderText());
        }

        /// <summary>Prints the rendered text on the default printer.</summary>
        public void PrintToPrinter(int nCopies, bool collated, int startPageN, int endPageN)
        {
            string[] astr_Lines = RenderText().Split('\n');
            int i_Line = 0;
            using (PrintDocument c_Print = new PrintDocument())
            using (Font c_Font = new Font(FontFamily.GenericMonospace, 9f))
            {
                c_Print.PrinterSettings.Copies = (short)Math.Max(1, nCopies);
                c_Print.PrinterSettings.Collate = collated;
                c_Print.PrintPage += delegate(object sender, PrintPageEventArgs e)
                {
                    float f_Y = e.MarginBounds.Top;
                    while (i_Line < astr_Lines.Length && f_Y + c_Font.Height <= e.MarginBounds.Bottom)
                    {
                        e.Graphics.DrawString(astr_Lines[i_Line++], c_Font, Brushes.Black, e.MarginBounds.Left, f_Y);
                        f_Y += c_Font.Height;
                    }
                    e.HasMorePages = i_Line < astr_Lines.Length;
                };
                c_Print.Print();
            }
        }

        /// <summary>The template's text, then one line per parameter, then each table of the data source.</summary>
        internal string RenderText()
        {
            StringBuilder sb = new StringBuilder();
            if (str_Template.Length > 0)
            {
                sb.AppendLine(str_Template);
            }
            foreach (KeyValuePair<string, object> p in l_Parameters)
            {
                sb.AppendLine(p.Key + ": " + Convert.ToString(p.Value));
            }
            if (ds_DataSource != null)
            {
                foreach (DataTable dt in ds_DataSource.Tables)
                {
                    sb.AppendLine();
                    sb.AppendLine(dt.TableName);
                    List<string> l_Cells = new List<string>();
                    foreach (DataColumn dc in dt.Columns)
                    {
                        l_Cells.Add(dc.ColumnName);
                    }
                    sb.AppendLine(string.Join("\t", l_Cells));
                    foreach (DataRow dr in dt.Rows)
                    {
                        l_Cells.Clear();
                        foreach (object o in dr.ItemArray)
                        {
                            l_Cells.Add(o is byte[] ? "[image " + ((byte[])o).Length + " bytes]" : Convert.ToString(o));
                        }
                        sb.AppendLine(string.Join("\t", l_Cells));
                    }
                }
            }
            return sb.ToString();
        }
    }

    /// <summary>A typed report built into an assembly.</summary>
    public class ReportClass : ReportDocument
    {
        public virtual string ResourceName { get; set; }
        public virtual bool NewGenerator { get; set; }
        public virtual string FullResourceName { get; set; }
    }

    /// <summary>The report's tables; the stand-in's report file defines none.</summary>
    public class Database
    {
        private readonly Tables c_Tables = new Tables();

        public Tables Tables
        {
            get { return c_Tables; }
        }
    }

    public class Tables : IEnumerable
    {
        private readonly List<Table> l_Tables = new List<Table>();

        public IEnumerator GetEnumerator()
        {
            return l_Tables.GetEnumerator();
        }
    }

    public class Table
    {
        private DataTable dt_DataSource;

        public string Name { get; set; }

        public void SetDataSource(DataTable val)
        {
            dt_DataSource = val;
        }
    }

    public class ReportDefinition
    {
        public readonly List<Section> Sections = new List<Section>();
    }

    public class Section
    {
    }

    public class DataDefinition
    {
        public readonly List<ParameterFieldDefinition> ParameterFields = new List<ParameterFieldDefinition>();
    }

    public class ParameterFieldDefinition : IParameterField
    {
    }
}
