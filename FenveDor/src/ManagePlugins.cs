/*
 * Keeps a list of plugin dll paths and saves it as an XML DataTable in a per-project file under
 * the user's Personal folder. Load fills the list box from that file if it exists. Add and Remove
 * change only the list box. Ok rebuilds a one-column table from the box and writes it, so nothing
 * reaches disk before Ok and Cancel drops every change.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using SoldaRa;
using Interfaces;

namespace FenveDor
{
    /// <summary>
    /// Edits the plugin list file, Personal\ZALVATIA\Plugin\[PluginManageFile of the project], that
    /// the launcher and Categorizer read: a table named Plugins with one column, PluginFileName,
    /// holding the full path of each plugin dll. Only dlls that load as a plugin are added.
    /// </summary>
    public class ManagePlugins : Form
    {
        private DataBaseClient.DataBaseClient c_DbClient;
        private string s_PluginPath;
        private string s_PluginFile;

        private GroupBox gb_Plugins;
        private ListBox lb_Plugins;
        private Button btn_Add;
        private Button btn_Remove;
        private Button btn_Ok;
        private Button btn_Cancel;
        private OpenFileDialog ofd_Plugin;

        public ManagePlugins(DataBaseClient.DataBaseClient DbClient)
        {
            c_DbClient = DbClient;
            InitializeComponent();
            s_PluginPath = Path.Combine(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "ZALVATIA"), "Plugin");
            // This line uses the c_DbClient assigned above, so the order of the assignments
            // matters; the file always lies inside s_PluginPath.
            s_PluginFile = Path.Combine(s_PluginPath, c_DbClient.PluginManageFile);
        }

        private void ManagePlugins_Load(object sender, EventArgs e)
        {
            DataTable dt = new DataTable("Plugins");
            if (File.Exists(s_PluginFile))
            {
                // The file supplies both the schema and the rows; with no file the table has no
                // column and no rows, so the loop below adds nothing.
                dt.ReadXml(s_PluginFile);
            }
            // Clearing first makes the box match the file exactly.
            lb_Plugins.Items.Clear();
            foreach (DataRow r in dt.Rows)
            {
                lb_Plugins.Items.Add(r["PluginFileName"].ToString());
            }
        }

        private void btn_Add_Click(object sender, EventArgs e)
        {
            if (ofd_Plugin.ShowDialog() == DialogResult.OK)
                AddPlugin(ofd_Plugin.FileName);
        }

        /// <summary>
        /// Adds the dll to the list if it holds a plugin and is not listed already.
        /// </summary>
        private void AddPlugin(string PluginFile)
        {
            TMessageBox tmb_Main = new TMessageBox();
            // FullName turns a relative path into a full one, so the duplicate check compares the
            // same form that is stored.
            string s_FullName = new FileInfo(PluginFile).FullName;

            // Contains compares strings exactly, so the same path in a different letter case
            // counts as a new entry.
            if (lb_Plugins.Items.Contains(s_FullName))
            {
                tmb_Main.Show("The plugin is already in the list", "Add plugin", MessageBoxButtons.OK, TMessageBox.MessageIcon.EXCLAMATION);
                return;
            }
            // LoadPlugins shows only names ending in a lower-case .dll.
            PluginType pt_Type = PluginType.Unknown;
            // C:\x\Foo.DLL fails this test, pt_Type stays Unknown and the file is refused without
            // being opened as a plugin.
            if (s_FullName.EndsWith(".dll"))
                pt_Type = new Plugin(s_FullName).Type;
            if (pt_Type == PluginType.Unknown)
            {
                tmb_Main.Show("This file is not a ZALVATIA plugin: " + s_FullName, "Add plugin", MessageBoxButtons.OK, TMessageBox.MessageIcon.EXCLAMATION);
                return;
            }
            lb_Plugins.Items.Add(s_FullName);
        }

        private void btn_Remove_Click(object sender, EventArgs e)
        {
            // SelectedIndex is -1 when nothing is selected, so the click does nothing then.
            if (lb_Plugins.SelectedIndex >= 0)
                lb_Plugins.Items.RemoveAt(lb_Plugins.SelectedIndex);
        }

        private void btn_Ok_Click(object sender, EventArgs e)
        {
            DataTable dt = new DataTable("Plugins");
            // The column is declared here because the table is built fresh rather than taken from
            // the loaded one; each list entry becomes one row, in list order.
            dt.Columns.Add("PluginFileName", typeof(string));
            foreach (object o in lb_Plugins.Items)
            {
                dt.Rows.Add(o.ToString());
            }
            // On the first save this creates the folder that WriteXml needs; if the folder already
            // exists it does nothing.
            Directory.CreateDirectory(s_PluginPath);
            // Written with its schema: a DataTable reads back only files that carry one.
            dt.WriteXml(s_PluginFile, XmlWriteMode.WriteSchema);
            // OK tells the caller the file was written; Cancel only closes the form.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void btn_Cancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void InitializeComponent()
        {
            this.gb_Plugins = new GroupBox();
            this.lb_Plugins = new ListBox();
            this.btn_Add = new Button();
            this.btn_Remove = new Button();
            this.btn_Ok = new Button();
            this.btn_Cancel = new Button();
            this.ofd_Plugin = new OpenFileDialog();
            this.gb_Plugins.SuspendLayout();
            this.SuspendLayout();
            // 
            // gb_Plugins
            // 
            this.gb_Plugins.Controls.Add(this.lb_Plugins);
            this.gb_Plugins.Controls.Add(this.btn_Add);
            this.gb_Plugins.Controls.Add(this.btn_Remove);
            this.gb_Plugins.ForeColor = Color.Silver;
            this.gb_Plugins.Location = new Point(12, 12);
            this.gb_Plugins.Name = "gb_Plugins";
            this.gb_Plugins.Size = new Size(460, 220);
            this.gb_Plugins.Text = "Plugins";
            // 
            // lb_Plugins
            // 
            this.lb_Plugins.BackColor = Color.Silver;
            this.lb_Plugins.ForeColor = Color.FromArgb(64, 64, 64);
            this.lb_Plugins.HorizontalScrollbar = true;
            this.lb_Plugins.Location = new Point(6, 19);
            this.lb_Plugins.Name = "lb_Plugins";
            this.lb_Plugins.Size = new Size(448, 160);
            // 
            // btn_Add
            // 
            this.btn_Add.FlatStyle = FlatStyle.Flat;
            this.btn_Add.Location = new Point(298, 185);
            this.btn_Add.Name = "btn_Add";
            this.btn_Add.Size = new Size(75, 28);
            this.btn_Add.Text = "Add...";
            this.btn_Add.Click += new EventHandler(this.btn_Add_Click);
            // 
            // btn_Remove
            // 
            this.btn_Remove.FlatStyle = FlatStyle.Flat;
            this.btn_Remove.Location = new Point(379, 185);
            this.btn_Remove.Name = "btn_Remove";
            this.btn_Remove.Size = new Size(75, 28);
            this.btn_Remove.Text = "Remove";
            this.btn_Remove.Click += new EventHandler(this.btn_Remove_Click);
            // 
            // btn_Ok
            // 
            this.btn_Ok.FlatStyle = FlatStyle.Flat;
            this.btn_Ok.Location = new Point(316, 240);
            this.btn_Ok.Name = "btn_Ok";
            this.btn_Ok.Size = new Size(75, 30);
            this.btn_Ok.Text = "Ok";
            this.btn_Ok.Click += new EventHandler(this.btn_Ok_Click);
            // 
            // btn_Cancel
            // 
            this.btn_Cancel.FlatStyle = FlatStyle.Flat;
            this.btn_Cancel.Location = new Point(397, 240);
            this.btn_Cancel.Name = "btn_Cancel";
            this.btn_Cancel.Size = new Size(75, 30);
            this.btn_Cancel.Text = "Cancel";
            this.btn_Cancel.Click += new EventHandler(this.btn_Cancel_Click);
            // 
            // ofd_Plugin
            // 
            this.ofd_Plugin.Filter = "Plugin (*.dll)|*.dll";
            this.ofd_Plugin.Title = "Add plugin";
            // 
            // ManagePlugins
            // 
            this.BackColor = Color.FromArgb(64, 64, 64);
            this.ForeColor = Color.Silver;
            this.ClientSize = new Size(484, 282);
            this.Controls.Add(this.gb_Plugins);
            this.Controls.Add(this.btn_Ok);
            this.Controls.Add(this.btn_Cancel);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "ManagePlugins";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Manage plugins";
            this.Load += new EventHandler(this.ManagePlugins_Load);
            this.gb_Plugins.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
