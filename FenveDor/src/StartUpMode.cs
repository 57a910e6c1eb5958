/*
 * Shows a startup dialog where the user can launch a server process or enter a server IP and port,
 * and it closes itself only after a client built from those values reaches a running server with
 * an open project. TestServerConnection is the shared step: both the test button and the start
 * button call it, and each call that builds a client replaces the one DbClient exposes. On a
 * successful start the IP and port are written to the application settings, and the Load handler
 * reads them back through UpdateIP the next time the form opens. The Cancel button ends the whole
 * process rather than returning to a caller.
 */
using System;
using System.Windows.Forms;
using System.Diagnostics;
using System.Text.RegularExpressions;
using SoldaRa;
using DebugAndLog;
using DataBaseClient;
using ValidationControls;

namespace FenveDor
{
    /// <summary>
    /// Startup dialog that must reach a running server with an open project before it closes.
    /// Callers read IP, Port and DbClient afterwards.
    /// </summary>
    public class StartUpMode : Form
    {
        /// <summary>
        /// InitializeComponent never assigns this, so it stays null and Dispose skips it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button btn_Start;
        private System.Windows.Forms.GroupBox gb_StartupMode;
        private System.Windows.Forms.GroupBox gb_Help;
        private System.Windows.Forms.TextBox tb_Help;
        private System.Windows.Forms.TextBox tb_IP;
        private System.Windows.Forms.Label lbl_IPText;
        private System.Windows.Forms.Label lbl_Port;
        private System.Windows.Forms.TextBox tb_Port;
        private System.Windows.Forms.Button btn_TestConnection;
        private System.Windows.Forms.GroupBox gb_Server;
        private System.Windows.Forms.Button btn_StartServer;
        private System.Windows.Forms.Button btn_Cancel;

        /// <summary>
        /// Null until a DataBaseClient constructor call in TestServerConnection succeeds, so
        /// DbClient returns null if no test ever built a client.
        /// </summary>
        private DataBaseClient.DataBaseClient c_DbClient;

        /// <summary>
        /// Used by both the start click and the port TextChanged handler to check that the port
        /// text is numeric.
        /// </summary>
        ValidationControls.ValidationMethods c_ValidationMethods = new ValidationControls.ValidationMethods();

        #region Public properties and variables
        public StartUpMode()
        {
            // Only builds the controls. The saved IP and port are filled in later by the Load
            // handler.
            InitializeComponent();
        }

        /// <summary>
        /// Gets the IP of the server
        /// </summary>
        public string IP
        {
            // The text is trimmed before use, so a value with spaces around it can still build the
            // client in TestServerConnection.
            get { return tb_IP.Text.Trim(); }
        }

        /// <summary>
        /// Gets the Port of the server
        /// </summary>
        public int Port
        {
            // Empty, non-numeric or out-of-range text yields 0 instead of an exception.
            get
            {
                try
                {
                    // The text is trimmed first, so " 8080 " gives 8080.
                    return Convert.ToInt32(tb_Port.Text.Trim());

                }
                catch
                {
                    return 0;
                }
            }
        }

        public DataBaseClient.DataBaseClient DbClient
        {
            // After a successful start this is the client whose ProjectIsOpen was true when the
            // dialog closed.
            get { return c_DbClient; }

        }
        #endregion

        #region Events
        private void StartUpMode_Load(Object sender, EventArgs e)
        {
            // The fields get the last saved server before the help text is set, so they are
            // already filled when the form appears.
            UpdateIP();
            tb_Help.Text = "If this is your main computer where you want to store all images and administer ZALVATIA from your should start your server here.\r\n" +
                "Remember that there can only be ONE server running in the network, if this is a preview station you should only start a Client, see Client setup\r\n" +
                "Your server can run on any of the computers in the network but it is recommended to use the one where you stored your project.\r\n\r\n" +
                "Server startup: Click on [Start server].\r\n\r\n" +
                "Client setup / Start ZALVATIA 2: Enter the IP number and Port of the server, this is displayed on the server dialog when started.\r\n\r\n" +
                "See documentation for more information about client server setup";
        }

        private void btn_Start_Click(Object sender, EventArgs e)
        {
            // This stays empty while the inputs pass. Each failed check overwrites it, so when
            // both the port and the IP fail, only the IP message is shown.
            string s_Message = "";
            // Matches four dotted parts, each 0 to 255, for example 192.168.1.2.
            Regex r_Regex = new Regex(@"\b(25[0-5]|2[0-4][0-9]|[01]?[0-9][0-9]?)\.(25[0-5]|2[0-4][0-9]|[01]?[0-9][0-9]?)\.(25[0-5]|2[0-4][0-9]|[01]?[0-9][0-9]?)\.(25[0-5]|2[0-4][0-9]|[01]?[0-9][0-9]?)\b");
            TMessageBox tmb_Main = new TMessageBox();

            // This must run first, because it replaces c_DbClient, and ProjectIsOpen below is read
            // from that new client.
            if (TestServerConnection() == true)
            {
                if (c_DbClient.ProjectIsOpen == true)
                {
                    // The port is checked only after a server answered on it. A valid port is
                    // saved even when the IP check below fails.
                    if (c_ValidationMethods.isNumeric(tb_Port.Text, System.Globalization.NumberStyles.Integer))
                    {
                        // A numeric value of 0 or less falls through to the port message.
                        if (Convert.ToInt32(tb_Port.Text) > 0)
                        {
                            Properties.Settings.Default.Port = Convert.ToInt32(tb_Port.Text);
                            Properties.Settings.Default.Save();
                        }
                        else
                            s_Message = "Port must be an integer between 1-9999.";
                    }
                    else
                        s_Message = "Port must be an integer between 1-9999.";


                    if (r_Regex.IsMatch(tb_IP.Text))
                    {
                        // The raw box text is stored, and UpdateIP writes it back unchanged on the
                        // next load.
                        Properties.Settings.Default.IP = tb_IP.Text;
                        Properties.Settings.Default.Save();
                    }
                    else
                        s_Message = "IP is in wrong format. Should look similar to 192.168.1.2";


                    // The dialog closes only when both values passed. Otherwise it stays open so
                    // the user can correct them.
                    if (s_Message != "")
                    {
                        MessageBoxButtons mb_Buttons = new MessageBoxButtons();
                        mb_Buttons = MessageBoxButtons.OK;

                        tmb_Main.Show(s_Message, "Error in IP or Port input", mb_Buttons, TMessageBox.MessageIcon.Exclamation);
                        // Returning here keeps the form open, and the client just tested stays in
                        // c_DbClient.
                        return;
                    }
                    // This is the only place where the form closes itself.
                    this.Close();
                }
                else
                {
                    MessageBoxButtons mb_Buttons = new MessageBoxButtons();
                    mb_Buttons = MessageBoxButtons.OK;

                    // This branch runs when a server answered but has no open project. The form
                    // stays open, so the user can open a project on the server and press start
                    // again.
                    tmb_Main.Show("No project has been started on the server yet.\r\n" +
                        "Open or create a project on the server to start ZALVATIA", "Can't start ZALVATIA", mb_Buttons, TMessageBox.MessageIcon.Exclamation);
                }
            }
            else
            {
                MessageBoxButtons mb_Buttons = new MessageBoxButtons();
                mb_Buttons = MessageBoxButtons.OK;

                // This covers both a constructor exception and IsServerRunning being false,
                // because TestServerConnection returns false in either case.
                tmb_Main.Show("No server detected, make sure a server has been started in the network and the IP and Port is set to what's shown on the server.",
                    "Server connection test failed", mb_Buttons, TMessageBox.MessageIcon.Exclamation);
            }
        }


        private void btn_StartServer_Click(Object sender, EventArgs e)
        {
            DialogResult dr_Result = DialogResult.None;
            TMessageBox tmb_Main = new TMessageBox();

            // Show returns the user's choice, and that choice decides below whether the process is
            // launched.
            dr_Result = tmb_Main.Show("This will start a new server.\r\n" +
                "There must be exactly ONE server running per network.\r\n" +
                "If you already have a server running on this or another computer in the network you should press Cancel.",
                "STARTING SERVER", MessageBoxButtons.OKCancel, TMessageBox.MessageIcon.Exclamation);

            // Any result other than Cancel starts the server.
            if (dr_Result != DialogResult.Cancel)
            {
                Process p_Process = new Process();
                // The server executable is expected in the application's own folder. The dialog
                // does not wait for it to start.
                p_Process.StartInfo.FileName = System.IO.Path.Combine(Application.StartupPath, "QuaneRen.exe");
                // The launched process is not kept or tracked. To connect, the user still has to
                // enter the server's IP and port and press start.
                p_Process.Start();
            }
            else
                tmb_Main.Show("Server start was cancelled", "Cancelled server start", MessageBoxButtons.OK, TMessageBox.MessageIcon.Exclamation);
        }

        private void btn_TestConnection_Click(Object sender, EventArgs e)
        {
            TMessageBox tmb_Main = new TMessageBox();

            // This call also replaces c_DbClient when the constructor succeeds, so a plain test
            // changes what DbClient returns even if no start follows.
            if (TestServerConnection())
            {
                tmb_Main.Show("Server connection is working", "Server connection test", MessageBoxButtons.OK, TMessageBox.MessageIcon.Information);
            }
            else
                tmb_Main.Show("No connection with server.\r\n" +
                                " Make sure IP and Port on the client is the same as shown on the server.\r\n\r\n" +
                                "If persisting configure your firewall to allow FenveDor and ZalvatiaSuperServer.",
                                "Error connecting to server", MessageBoxButtons.OK, TMessageBox.MessageIcon.Exclamation);
        }
        #endregion

        #region Private methods

        /// <summary>
        /// Fills the fields with the last saved IP and port.
        /// </summary>
        private void UpdateIP()
        {
            // Setting tb_Port.Text raises tb_Port_TextChanged. The saved number is numeric text,
            // so the handler keeps it.
            tb_IP.Text = Properties.Settings.Default.IP;
            tb_Port.Text = Properties.Settings.Default.Port.ToString();
            tb_IP.Enabled = true;
            tb_Port.Enabled = true;
        }

        /// <summary>
        /// Builds a new client from the current IP and Port and stores it in c_DbClient, so
        /// DbClient exposes the last client tested. If the constructor throws, c_DbClient keeps its
        /// previous value and false is returned.
        /// </summary>
        private bool TestServerConnection()
        {
            try
            {
                // This uses the trimmed IP and the parsed Port. The port is 0 when the box is
                // empty or cannot be parsed.
                c_DbClient = new DataBaseClient.DataBaseClient(IP, Port);
            }
            catch (Exception ex)
            {
                Debugging d_Debug = new Debugging();
                // The exception is logged and then swallowed, so callers see only false and show
                // their own message.
                d_Debug.CatchException("TestServerConnection()", ex.Message + "\r\n" + ex.ToString(), ex);

                return false;
            }

            // A client that was built but finds no server still replaces the previous one, and
            // false is returned.
            return c_DbClient.IsServerRunning;
        }
        #endregion

        /// <summary>
        /// This ends the whole process with exit code 0, not just this dialog. With the ControlBox
        /// hidden, it is the only way out besides a successful start.
        /// </summary>
        private void btn_Cancel_Click(object sender, EventArgs e)
        {
            System.Environment.Exit(0);
        }

        /// <summary>
        /// Non-numeric text is wiped instead of rejected keystroke by keystroke. With MaxLength 4
        /// on the box, the port can hold at most 9999.
        /// </summary>
        private void tb_Port_TextChanged(object sender, EventArgs e)
        {
            // For example, typing "80a" makes the text non-numeric and clears the whole box, so
            // the digits typed before are lost too. Clearing sets Text again, which raises this
            // handler once more with empty text.
            if (!c_ValidationMethods.isNumeric(tb_Port.Text.Trim(), System.Globalization.NumberStyles.Number))
                tb_Port.Text = "";
        }

        #region Windows Form Designer generated code

        protected override void Dispose(bool disposing)
        {
            // Because components is null, only base.Dispose runs here, and it disposes the form
            // and its child controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// This sets ControlBox to false, so the title bar has no close button. It also caps the
        /// port box at four characters and wires the four button clicks, the port TextChanged
        /// handler and the form's Load handler.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StartUpMode));
            this.btn_Start = new System.Windows.Forms.Button();
            this.gb_StartupMode = new System.Windows.Forms.GroupBox();
            this.btn_TestConnection = new System.Windows.Forms.Button();
            this.lbl_Port = new System.Windows.Forms.Label();
            this.tb_Port = new System.Windows.Forms.TextBox();
            this.lbl_IPText = new System.Windows.Forms.Label();
            this.tb_IP = new System.Windows.Forms.TextBox();
            this.gb_Help = new System.Windows.Forms.GroupBox();
            this.tb_Help = new System.Windows.Forms.TextBox();
            this.gb_Server = new System.Windows.Forms.GroupBox();
            this.btn_StartServer = new System.Windows.Forms.Button();
            this.btn_Cancel = new System.Windows.Forms.Button();
            this.gb_StartupMode.SuspendLayout();
            this.gb_Help.SuspendLayout();
            this.gb_Server.SuspendLayout();
            this.SuspendLayout();
            // 
            // btn_Start
            // 
            this.btn_Start.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_Start.Location = new System.Drawing.Point(156, 239);
            this.btn_Start.Name = "btn_Start";
            this.btn_Start.Size = new System.Drawing.Size(353, 40);
            this.btn_Start.TabIndex = 2;
            this.btn_Start.Text = "Start ZALVATIA 2";
            this.btn_Start.UseVisualStyleBackColor = true;
            this.btn_Start.Click += new System.EventHandler(this.btn_Start_Click);
            // 
            // gb_StartupMode
            // 
            this.gb_StartupMode.Controls.Add(this.btn_TestConnection);
            this.gb_StartupMode.Controls.Add(this.lbl_Port);
            this.gb_StartupMode.Controls.Add(this.tb_Port);
            this.gb_StartupMode.Controls.Add(this.lbl_IPText);
            this.gb_StartupMode.Controls.Add(this.tb_IP);
            this.gb_StartupMode.ForeColor = System.Drawing.Color.Silver;
            this.gb_StartupMode.Location = new System.Drawing.Point(13, 122);
            this.gb_StartupMode.Name = "gb_StartupMode";
            this.gb_StartupMode.Size = new System.Drawing.Size(137, 111);
            this.gb_StartupMode.TabIndex = 4;
            this.gb_StartupMode.TabStop = false;
            this.gb_StartupMode.Text = "Set server info";
            // 
            // btn_TestConnection
            // 
            this.btn_TestConnection.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_TestConnection.Location = new System.Drawing.Point(6, 71);
            this.btn_TestConnection.Name = "btn_TestConnection";
            this.btn_TestConnection.Size = new System.Drawing.Size(125, 34);
            this.btn_TestConnection.TabIndex = 6;
            this.btn_TestConnection.Text = "Test connection";
            this.btn_TestConnection.UseVisualStyleBackColor = true;
            this.btn_TestConnection.Click += new System.EventHandler(this.btn_TestConnection_Click);
            // 
            // lbl_Port
            // 
            this.lbl_Port.AutoSize = true;
            this.lbl_Port.Location = new System.Drawing.Point(95, 48);
            this.lbl_Port.Name = "lbl_Port";
            this.lbl_Port.Size = new System.Drawing.Size(26, 13);
            this.lbl_Port.TabIndex = 5;
            this.lbl_Port.Text = "Port";
            // 
            // tb_Port
            // 
            this.tb_Port.Location = new System.Drawing.Point(20, 45);
            this.tb_Port.MaxLength = 4;
            this.tb_Port.Name = "tb_Port";
            this.tb_Port.Size = new System.Drawing.Size(69, 20);
            this.tb_Port.TabIndex = 4;
            this.tb_Port.TextChanged += new System.EventHandler(this.tb_Port_TextChanged);
            // 
            // lbl_IPText
            // 
            this.lbl_IPText.AutoSize = true;
            this.lbl_IPText.Location = new System.Drawing.Point(95, 22);
            this.lbl_IPText.Name = "lbl_IPText";
            this.lbl_IPText.Size = new System.Drawing.Size(17, 13);
            this.lbl_IPText.TabIndex = 3;
            this.lbl_IPText.Text = "IP";
            // 
            // tb_IP
            // 
            this.tb_IP.Location = new System.Drawing.Point(20, 19);
            this.tb_IP.Name = "tb_IP";
            this.tb_IP.Size = new System.Drawing.Size(69, 20);
            this.tb_IP.TabIndex = 2;
            // 
            // gb_Help
            // 
            this.gb_Help.Controls.Add(this.tb_Help);
            this.gb_Help.ForeColor = System.Drawing.Color.Silver;
            this.gb_Help.Location = new System.Drawing.Point(156, 13);
            this.gb_Help.Name = "gb_Help";
            this.gb_Help.Size = new System.Drawing.Size(353, 220);
            this.gb_Help.TabIndex = 5;
            this.gb_Help.TabStop = false;
            this.gb_Help.Text = "Server startup help";
            // 
            // tb_Help
            // 
            this.tb_Help.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.tb_Help.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tb_Help.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tb_Help.ForeColor = System.Drawing.Color.Silver;
            this.tb_Help.Location = new System.Drawing.Point(3, 16);
            this.tb_Help.Multiline = true;
            this.tb_Help.Name = "tb_Help";
            this.tb_Help.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.tb_Help.Size = new System.Drawing.Size(347, 201);
            this.tb_Help.TabIndex = 0;
            // 
            // gb_Server
            // 
            this.gb_Server.Controls.Add(this.btn_StartServer);
            this.gb_Server.ForeColor = System.Drawing.Color.Silver;
            this.gb_Server.Location = new System.Drawing.Point(13, 13);
            this.gb_Server.Name = "gb_Server";
            this.gb_Server.Size = new System.Drawing.Size(137, 100);
            this.gb_Server.TabIndex = 6;
            this.gb_Server.TabStop = false;
            this.gb_Server.Text = "Server";
            // 
            // btn_StartServer
            // 
            this.btn_StartServer.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_StartServer.Location = new System.Drawing.Point(7, 20);
            this.btn_StartServer.Name = "btn_StartServer";
            this.btn_StartServer.Size = new System.Drawing.Size(124, 74);
            this.btn_StartServer.TabIndex = 0;
            this.btn_StartServer.Text = "Start server";
            this.btn_StartServer.UseVisualStyleBackColor = true;
            this.btn_StartServer.Click += new System.EventHandler(this.btn_StartServer_Click);
            // 
            // btn_Cancel
            // 
            this.btn_Cancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_Cancel.Location = new System.Drawing.Point(13, 239);
            this.btn_Cancel.Name = "btn_Cancel";
            this.btn_Cancel.Size = new System.Drawing.Size(137, 40);
            this.btn_Cancel.TabIndex = 7;
            this.btn_Cancel.Text = "Cancel";
            this.btn_Cancel.UseVisualStyleBackColor = true;
            this.btn_Cancel.Click += new System.EventHandler(this.btn_Cancel_Click);
            // 
            // StartUpMode
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.ClientSize = new System.Drawing.Size(521, 291);
            this.ControlBox = false;
            this.Controls.Add(this.btn_Cancel);
            this.Controls.Add(this.gb_Server);
            this.Controls.Add(this.gb_Help);
            this.Controls.Add(this.gb_StartupMode);
            this.Controls.Add(this.btn_Start);
            this.ForeColor = System.Drawing.Color.Silver;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "StartUpMode";
            this.Text = "Start up mode";
            this.Load += new System.EventHandler(this.StartUpMode_Load);
            this.gb_StartupMode.ResumeLayout(false);
            this.gb_StartupMode.PerformLayout();
            this.gb_Help.ResumeLayout(false);
            this.gb_Help.PerformLayout();
            this.gb_Server.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }

}
