using System.Data;
using System.Windows.Forms;

namespace CopyCopy
{
    /// <summary>
    /// Use to display copy details in a grid
    /// </summary>
    public partial class CopyDetails : Form
    {
        /// <summary>
        /// Holds the caller's table itself, not a copy, so edits made in the grid write straight
        /// back to it.
        /// </summary>
        private DataTable dt_CopyDetails; // A copy of the data to be displayed

        public CopyDetails(DataTable CopyDetails)
        {
            dt_CopyDetails = CopyDetails;
            // Must run before the grid is touched, since it is what creates dgv_CopyDetails.
            InitializeComponent();
            // Set before DataSource so the columns are built from the table's own columns when it
            // binds.
            dgv_CopyDetails.AutoGenerateColumns = true;
            dgv_CopyDetails.DataSource = dt_CopyDetails;
        }

     }
}
