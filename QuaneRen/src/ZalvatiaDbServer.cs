/*
 * Hosts one shared RemoteDbAccess object over a TCP remoting channel on the port saved in user
 * settings, and gives a small window to manage it. The constructor starts the channel first, then
 * reads the channel's URI to show the host address. Opening or creating a project through the
 * shared object marks it open and enables a timer that refreshes its images every 30 seconds.
 * Changing the port only saves the setting and closes the window, so the new port takes effect on
 * the next start.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Tcp;
using System.Runtime.Serialization.Formatters;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;
using DataBaseServerLibrary;
using ValidationControls;
using System.Collections;

namespace QuaneRen
{
    public partial class ZalvatiaDbServer :Form
    {
        #region "Variables"
        private static int DefaultPort = 9932;
        /// <summary>
        /// Set by RunDbServer; CurrentIP reads its URI, so it must exist before that call.
        /// </summary>
        private TcpServerChannel tcp_Channel;
        /// <summary>
        /// The form calls the same instance that remote clients reach through the channel, so
        /// project state set here is what clients see.
        /// </summary>
        private RemoteDbAccess c_RemoteDbAccess;
        /// <summary>
        /// Holds the result of the last open or create dialog.
        /// </summary>
        private bool b_ProjectOpened;
        private ObjRef ref_RemoteDbAccess;
        #endregion

        #region "Constructors"
        public ZalvatiaDbServer()
        {
            InitializeComponent();
            lbl_CurrentProject.Text = "";            

            // Must come before CurrentIP, which dereferences tcp_Channel.
            RunDbServer();

            lbl_ServerIP.Text = CurrentIP();
            tb_ServerPort.Text = Properties.Settings.Default.ServerPort.ToString();
        }
        #endregion        

        #region "Methods"
        private void RunDbServer()
        {
            //Start db-server
            IDictionary dic   = new Hashtable();
            dic["typeFilterLevel"] = "Full";

            BinaryServerFormatterSinkProvider serverProvider = new BinaryServerFormatterSinkProvider(dic, null);

            IDictionary properties = new Hashtable();

            properties["port"]        = Properties.Settings.Default.ServerPort;
            properties["secure"]      = true;
            properties["impersonate"] = true;

            tcp_Channel = new TcpServerChannel(Properties.Settings.Default.ServerPort);
            // ensureSecurity is false, so registration asks for no encryption or authentication on
            // this channel.
            ChannelServices.RegisterChannel(tcp_Channel, false);
            
            c_RemoteDbAccess = new RemoteDbAccess();

            // Publishes this existing instance under the object URI "DbServer", so every client
            // connection shares it rather than getting a new object.
            ref_RemoteDbAccess = RemotingServices.Marshal(c_RemoteDbAccess, "DbServer");
            
            // Stays false until an open or create handler succeeds.
            c_RemoteDbAccess.ProjectIsOpen = false;
            lbl_CurrentProject.Text = "No project loaded.";
        }

        private string CurrentIP()
        {
            string s_Rv;

            s_Rv = tcp_Channel.GetChannelUri().ToLower().Replace("tcp://", "");
            int i_Pos = s_Rv.LastIndexOf(':');
            s_Rv = s_Rv.Substring(0, i_Pos);
            return s_Rv;
        }

        #endregion

        #region "Events"
        private void btn_Close_Click(object sender, EventArgs e)
        {
            TMessageBox ExitMessage   = new TMessageBox();
            
            DialogResult DlgResult;
                        
            DlgResult = ExitMessage.Show("This will close the server and any project you have opened.\r\nYou may loose any unsaved data on the client stations.\r\nYou should make sure all clients are closed before continuing.\r\n\r\nDo you want to close the server?", "Closing server", MessageBoxButtons.OKCancel, TMessageBox.MessageIcon.Question);

            // Any answer but Cancel closes the window, which ends Application.Run and the server.
            if (DlgResult != DialogResult.Cancel)
            {
                Close();
            }
        }

        private void btn_Port_Click(object sender, EventArgs e)
        {
            Properties.Settings.Default.ServerPort = DefaultPort;

            Properties.Settings.Default.Save();
            
            tb_ServerPort.Text = Properties.Settings.Default.ServerPort.ToString();

            //Stop / unregister current channel
            RemotingServices.Disconnect(c_RemoteDbAccess);
            ChannelServices.UnregisterChannel(tcp_Channel);

            //Start new channel
            RunDbServer();

        }

        private void btn_SetPort_Click(object sender, EventArgs e)
        {
            ValidationMethods cValidationMethods = new ValidationMethods();
            TMessageBox cMessageBox = new TMessageBox();

            DialogResult DlgResult;

            DlgResult = cMessageBox.Show("This will close the server and any project you have opened.\r\nYou may loose any unsaved data on the client stations.\r\nYou should make sure all clients are closed before continuing.\r\nThe server will start up using the new port next time.\r\nDo you want to close the server?", "Closing server", MessageBoxButtons.OKCancel, TMessageBox.MessageIcon.Question);

            if (DlgResult != DialogResult.Cancel)
            {
                // Text such as "abc" fails this check, and "0" fails the next one. The text box's
                // MaxLength of 4 caps input at 9999.
                if (cValidationMethods.isNumeric(tb_ServerPort.Text, System.Globalization.NumberStyles.Integer))
                {
                    if (Convert.ToInt32(tb_ServerPort.Text) > 0)
                    {
                        Properties.Settings.Default.ServerPort = Convert.ToInt32(tb_ServerPort.Text);
                        Properties.Settings.Default.Save();                            
                    }
                    else
                    {
                        cMessageBox.Show("Port must be an integer more then 0", "Error in port", MessageBoxButtons.OK, TMessageBox.MessageIcon.Question);
                    }
                }
                else
                {
                    cMessageBox.Show("Port must be an integer more then 0", "Error in port", MessageBoxButtons.OK, TMessageBox.MessageIcon.Question);
                }
                // Puts the saved value back whether or not the save ran, so a rejected entry is
                // replaced by the old port.
                tb_ServerPort.Text = Properties.Settings.Default.ServerPort.ToString(); //Even if not changed we need to display
                // Closes even after a validation error, because the running channel is never
                // rebound to the new port.
                Close();
            }           
        }

        private void btn_OpenProject_Click(object sender, EventArgs e)
        {
            // A true result means the dialog loaded a project; the label then shows its
            // BaseDirectory.
            b_ProjectOpened = c_RemoteDbAccess.OpenProjectFileDialog();

            if (b_ProjectOpened == true)
            { 
                lbl_CurrentProject.Text = c_RemoteDbAccess.BaseDirectory + " (Running)";
                c_RemoteDbAccess.ProjectIsOpen = true;
                // The timer is off until now, so no refresh runs before a project is loaded.
                tmr_ImageRefresh.Enabled = true;
            }
        }

        private void btn_CreateNewProject_Click(object sender, EventArgs e)
        {
            //Throw up settings form - same as if it was an administers client
            b_ProjectOpened = c_RemoteDbAccess.OpenCommonSettings();

            if (b_ProjectOpened == true)
            {
                // This path labels the project with its OriginalSizeImageDirectory rather than
                // BaseDirectory.
                lbl_CurrentProject.Text = c_RemoteDbAccess.OriginalSizeImageDirectory + " (Running)";
                c_RemoteDbAccess.ProjectIsOpen = true;
                tmr_ImageRefresh.Enabled = true;
            }
        }
        #endregion

        private void tmr_ImageRefresh_Tick(object sender, EventArgs e)
        {
            // Runs on the UI thread every 30000 ms once either project handler has enabled the
            // timer.
            c_RemoteDbAccess.RefreshImages();
        }
        

    }
}
