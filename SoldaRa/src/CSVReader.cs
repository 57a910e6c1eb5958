using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace SoldaRa
{
    /// <summary>
    /// Reads a comma separated file one line at a time. A field may be put in double quotes to hold
    /// a comma or a quote (written twice); the quotes are not part of the value.
    /// </summary>
    public class CSVReader : IDisposable
    {
        private StreamReader sr_File;

        /// <summary>
        /// Opens the file; a missing file throws as File.OpenText does
        /// </summary>
        public CSVReader(string FileName)
        {
            sr_File = new StreamReader(FileName, Encoding.UTF8);
        }

        /// <summary>
        /// The fields of the next line, or null at the end of the file. Empty lines are skipped.
        /// </summary>
        public string[] GetCSVLine()
        {
            string str_Line = sr_File.ReadLine();
            while (str_Line != null && str_Line.Trim() == string.Empty)
            {
                str_Line = sr_File.ReadLine();
            }
            if (str_Line == null)
            {
                return null;
            }

            List<string> l_Fields = new List<string>();
            StringBuilder sb_Field = new StringBuilder();
            bool b_InQuotes = false;

            for (int i = 0; i < str_Line.Length; i++)
            {
                char c = str_Line[i];
                if (b_InQuotes)
                {
                    if (c == '"' && i + 1 < str_Line.Length && str_Line[i + 1] == '"')
                    {
                        sb_Field.Append('"');
                        i++;
                    }
                    else if (c == '"')
                    {
                        b_InQuotes = false;
                    }
                    else
                    {
                        sb_Field.Append(c);
                    }
                }
                else if (c == '"')
                {
                    b_InQuotes = true;
                }
                else if (c == ',')
                {
                    l_Fields.Add(sb_Field.ToString());
                    sb_Field.Length = 0;
                }
                else
                {
                    sb_Field.Append(c);
                }
            }
            if (b_InQuotes)
            {
                throw new CSVReaderException("Unterminated quoted field in line: " + str_Line);
            }
            l_Fields.Add(sb_Field.ToString());

            return l_Fields.ToArray();
        }

        public void Dispose()
        {
            sr_File.Dispose();
        }
    }
}
