/*
 * Value type holding a start number, a stop number and a text, each read and written through a
 * plain property with no checks.
 */
using System.Windows.Forms;
using DataBaseServerLibrary;
using System.Xml.Serialization;
using System.Data.Sql;
using System.Data.SqlClient;
using DebugAndLog;
using ValidationControls;

namespace SoldaRa
{
    /*******************************************************************/
    public struct ThumbVolumeControl
    {
        /// <summary>
        /// As struct fields, both numbers start at zero and the text at null, and each assignment
        /// copies all three values.
        /// </summary>
        int i_StartNumber;
        int i_StopNumber;
        string str_Text;

        /// <summary>
        /// Nothing ties StartNumber to StopNumber, so either may be set above the other.
        /// </summary>
        public int StartNumber
        {
            get
            {
                return i_StartNumber;
            }
            set
            {
                i_StartNumber = value;
            }
        }
        public int StopNumber
        {
            get
            {
                return i_StopNumber;
            }
            set
            {
                i_StopNumber = value;
            }
        }
        public string Text
        {
            get
            {
                return str_Text;
            }
            set
            {
                str_Text = value;
            }
        }
    }
}
