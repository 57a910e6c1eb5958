using System.Data;
using System.Windows.Forms;

namespace BackOffice
{
    /// <summary>
    /// The user and password check of EditOrder, shared by the dialogs that record who made a
    /// change: the team members fill the user box, and the OK button is enabled for the selected
    /// user once the password matches, where RequirePasswordOnUpdates asks for one.
    /// </summary>
    static class UserCheck
    {
        public static void LoadUserData(DataBaseClient.DataBaseClient c_DbClient, ComboBox cb_Username, TextBox tb_Password, Label lbl_Password, Button btn_OK)
        {
            cb_Username.DataSource = c_DbClient.TeamMembers;
            cb_Username.DisplayMember = "TMUserName";

            if (Properties.Settings.Default.LastSelectedUsernameIndex < cb_Username.Items.Count)
            {
                cb_Username.SelectedIndex = Properties.Settings.Default.LastSelectedUsernameIndex;
            }
            tb_Password.Enabled = Properties.Settings.Default.RequirePasswordOnUpdates;
            tb_Password.Visible = Properties.Settings.Default.RequirePasswordOnUpdates;
            lbl_Password.Visible = Properties.Settings.Default.RequirePasswordOnUpdates;
            btn_OK.Enabled = !Properties.Settings.Default.RequirePasswordOnUpdates;
        }

        public static void CheckAndEnableOkButton(ComboBox cb_Username, TextBox tb_Password, Button btn_OK)
        {
            //Check password if UI selected
            DataRowView drv_Username = (DataRowView)cb_Username.SelectedItem;
            if (drv_Username != null)
            {
                string s_Password = drv_Username["TMPassword"].ToString();
                if (s_Password == tb_Password.Text || !Properties.Settings.Default.RequirePasswordOnUpdates)
                {
                    btn_OK.Enabled = true;
                    Properties.Settings.Default.LastSelectedUsernameIndex = cb_Username.SelectedIndex;
                    Properties.Settings.Default.Save();
                }
                else
                {
                    btn_OK.Enabled = false;
                }
            }
        }
    }
}
