using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using NUnit.Framework;
using DataBaseServerLibrary;
using FenveDor;
using SoldaRa;
using Timer = System.Windows.Forms.Timer;

namespace Tests
{
    /// <summary>
    /// Answers the modal boxes that open while a test runs: a timer looks at the open forms and
    /// acts on each new one whose name it knows. TMessageBox texts are recorded and the box is
    /// answered with its Ok or Yes button.
    /// </summary>
    sealed class ModalDriver : IDisposable
    {
        private Timer t = new Timer();
        private HashSet<Form> done = new HashSet<Form>();
        public Dictionary<string, Action<Form>> On = new Dictionary<string, Action<Form>>();
        public List<string> Messages = new List<string>();

        public ModalDriver()
        {
            On["TMessageBox"] = f =>
            {
                Messages.Add(Find<Label>(f, "lbl_Message").Text);
                foreach (string b in new[] { "btn_Ok", "btn_Yes_YesNo", "btn_Ok_OKCancel" })
                    if (Find<Button>(f, b).Visible) { Find<Button>(f, b).PerformClick(); break; }
            };
            t.Interval = 100;
            t.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToArray())
                {
                    if (f.Visible && f.Modal && On.ContainsKey(f.Name) && done.Add(f))
                        On[f.Name](f);
                    // The log's own message box and the box of an unhandled exception.
                    else if (f.Visible && f.Modal && (f is ThreadExceptionDialog || f.GetType().Name == "MessageBoxForm") && done.Add(f))
                    {
                        Messages.Add(f.GetType().Name + ": " + f.Text);
                        f.Close();
                    }
                }
            };
            t.Start();
        }

        public static T Find<T>(Control f, string name) where T : Control
        {
            return (T)f.Controls.Find(name, true)[0];
        }

        public static void Pump(int ms)
        {
            DateTime end = DateTime.Now.AddMilliseconds(ms);
            while (DateTime.Now < end) { Application.DoEvents(); Thread.Sleep(20); }
        }

        public void Dispose() { t.Stop(); t.Dispose(); }
    }

    /// <summary>
    /// The launcher FenveDor: start-up, licence, its dialogs and tools, each on a fresh project of
    /// an in-process server.
    /// </summary>
    [TestFixture]
    public class LauncherTests
    {
        private static object Get(object o, string field)
        {
            return o.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
        }

        private static object Call(object o, string method, params object[] args)
        {
            return o.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(o, args);
        }

        private static void Click(Control f, string name)
        {
            ModalDriver.Find<Button>(f, name).PerformClick();
        }

        private static void Type(Control f, string name, string text)
        {
            ModalDriver.Find<Control>(f, name).Text = text;
        }

        /// <summary>
        /// Registry values of an installation that agreed to the licence and starts its demo today.
        /// The user's own values come back afterwards.
        /// </summary>
        sealed class Installation : IDisposable
        {
            private Dictionary<string, object> saved = new Dictionary<string, object>();
            private RegistryKey key = Registry.CurrentUser.CreateSubKey(@"Software\SoldaRa");

            public Installation(bool ShowReleaseNotes)
            {
                foreach (string n in key.GetValueNames()) saved[n] = key.GetValue(n);
                key.SetValue("License Key", new string('0', 24));
                key.SetValue("Date", DateTime.Now.Ticks.ToString());
                key.SetValue("Exp", "FALSE");
                key.SetValue("Agreed", "TRUE");
                key.SetValue("Version", "1.0.0");
                key.SetValue("ShowReleaseNotes", ShowReleaseNotes ? "FALSE" : "TRUE");
                key.Flush();
            }

            public void Dispose()
            {
                foreach (string n in key.GetValueNames()) if (!saved.ContainsKey(n)) key.DeleteValue(n);
                foreach (var v in saved) key.SetValue(v.Key, v.Value);
                key.Flush();
            }
        }

        /// <summary>
        /// Starts the launcher as a user does: Demo Mode in the licence dialog, Ok on the release
        /// notes, and the server dialog pointed at the test server.
        /// </summary>
        private static Startup StartLauncher(TestServer ts, ModalDriver md)
        {
            md.On["LicensKey"] = f => Click(f, "btn_Demo");
            md.On["ReleaseNotes"] = f => Click(f, "btn_Ok");
            md.On["StartUpMode"] = f =>
            {
                Type(f, "tb_IP", "127.0.0.1");
                Type(f, "tb_Port", ts.Port.ToString());
                Click(f, "btn_Start");
            };
            Startup s = new Startup();
            s.Show();
            ModalDriver.Pump(300);
            return s;
        }

        private static void CloseLauncher(Startup s)
        {
            // Clears the preview flag through the close confirmation, which the driver answers Yes.
            s.Close();
            ModalDriver.Pump(300);
            Thread.Sleep(3000);
        }

        [Test]
        public void StartUp_DemoModeReachesThePanelConnectedToTheServer()
        {
            using (var ts = TestServer.Start())
            using (new Installation(true))
            using (var md = new ModalDriver())
            {
                Startup s = StartLauncher(ts, md);
                try
                {
                    Assert.AreEqual("ZALVATIA Startup panel - DEMO License", s.Text);
                    var db = (DataBaseClient.DataBaseClient)Get(s, "c_DbClient");
                    Assert.IsTrue(db.ProjectIsOpen);
                    Assert.IsTrue(ModalDriver.Find<Button>(s, "btn_StartCategorizer").Enabled);
                }
                finally { CloseLauncher(s); }
            }
        }

        [Test]
        public void StartUpMode_RefusesWrongPortAndAddress()
        {
            using (var ts = TestServer.Start())
            using (var md = new ModalDriver())
            {
                StartUpMode sm = new StartUpMode();
                sm.Show();
                // Nothing listens on this port.
                Type(sm, "tb_IP", "127.0.0.1");
                Type(sm, "tb_Port", "1");
                Click(sm, "btn_Start");
                StringAssert.StartsWith("No server detected", md.Messages.Last());
                Assert.IsFalse(sm.IsDisposed);
                // The server answers on a host name, but the address must be an IP number.
                Type(sm, "tb_IP", "localhost");
                Type(sm, "tb_Port", ts.Port.ToString());
                Click(sm, "btn_Start");
                Assert.AreEqual("IP is in wrong format. Should look similar to 192.168.1.2", md.Messages.Last());
                Assert.IsFalse(sm.IsDisposed);
                // A letter is wiped from the port box.
                Type(sm, "tb_Port", "99a");
                Assert.AreEqual("", ModalDriver.Find<TextBox>(sm, "tb_Port").Text);
                sm.Dispose();
            }
        }

        [Test]
        public void LicenceLevel_DecidesWhichButtonsAreEnabled()
        {
            using (var ts = TestServer.Start())
            using (new Installation(false))
            using (var md = new ModalDriver())
            {
                Startup s = StartLauncher(ts, md);
                try
                {
                    // Demo mode opens BackOffice, product editing and the roster.
                    Assert.IsTrue(ModalDriver.Find<Button>(s, "btn_StartBackOffice").Enabled);
                    Assert.IsTrue(ModalDriver.Find<Button>(s, "btn_EditProducts").Enabled);
                    Assert.IsTrue(ModalDriver.Find<Button>(s, "btn_Roster").Enabled);

                    // Without a licence level they stay shut while the rest opens.
                    Call(s, "ToggleApplicationButtons", false);
                    var lk = (LicensKey)Get(s, "lk_Key");
                    typeof(LicensKey).GetField("s_LicenseLevel", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(lk, LicensKey.LICENSE_LEVEL.UNDEFINED);
                    Call(s, "ToggleApplicationButtons", true);
                    Assert.IsTrue(ModalDriver.Find<Button>(s, "btn_StartCopyCopy").Enabled);
                    Assert.IsTrue(ModalDriver.Find<Button>(s, "btn_SalesSettings").Enabled);
                    Assert.IsFalse(ModalDriver.Find<Button>(s, "btn_StartBackOffice").Enabled);
                    Assert.IsFalse(ModalDriver.Find<Button>(s, "btn_EditProducts").Enabled);
                    Assert.IsFalse(ModalDriver.Find<Button>(s, "btn_Roster").Enabled);
                }
                finally { CloseLauncher(s); }
            }
        }

        [Test]
        public void LicenceKey_WrongKeyIsRefused()
        {
            using (new Installation(false))
            using (var md = new ModalDriver())
            {
                LicensKey lk = new LicensKey("3857".ToCharArray(), 7);
                lk.Show();
                foreach (string tb in new[] { "tb_Random", "tb_Software", "tb_LicenseLevel", "tb_ExparationDate", "tb_ChkSum", "tb_CustomerID" })
                    Type(lk, tb, "1234");
                Click(lk, "btn_Done");
                Assert.AreEqual("License key is not valid", md.Messages.Last());
                Assert.IsFalse(lk.IsDisposed);
                Assert.IsFalse(lk.ValidateRegistryLicenseKey(1));
                Assert.AreEqual(new string('0', 24), Registry.CurrentUser.OpenSubKey(@"Software\SoldaRa").GetValue("License Key"));
                lk.Dispose();
            }
        }

        [Test]
        public void SalesSettings_AreSavedAndUsedByPaymentCalculation()
        {
            using (var ts = TestServer.Start())
            using (var md = new ModalDriver())
            {
                SalesSettings ss = new SalesSettings(ts.Client);
                ss.Show();
                Type(ss, "tb_CompanyName", "Event Photo Ltd");
                Type(ss, "tb_ProductTaxRate", "abc");
                Click(ss, "btn_Ok");
                StringAssert.StartsWith("Product tax rate must be a number.", md.Messages.Last());
                Assert.AreNotEqual("Event Photo Ltd", ts.Client.CompanyInfo.Rows[0]["CompanyName"].ToString());

                Type(ss, "tb_ProductTaxRate", "25");
                Type(ss, "tb_ShippingTaxRate", "10");
                Type(ss, "tb_ShippingCost", "4.5");
                Type(ss, "tb_CurrencyDenomination", "EUR");
                Type(ss, "tb_InvoiceStartNo", "1000");
                ModalDriver.Find<CheckBox>(ss, "chk_UsStyleTax").Checked = true;
                ModalDriver.Find<CheckBox>(ss, "chk_EmailRequired").Checked = true;
                Click(ss, "btn_Ok");
                Assert.IsTrue(ss.IsDisposed);

                DataRow r = ts.Client.SalesSettings.Rows[0];
                Assert.AreEqual("Event Photo Ltd", ts.Client.CompanyInfo.Rows[0]["CompanyName"].ToString());
                Assert.AreEqual("EUR", r["CurrencyDenomination"].ToString());
                Assert.AreEqual(1000, Convert.ToInt32(r["InvoiceStartNo"]));
                Assert.IsTrue((bool)r["EmailRequired"]);
                PaymentCalculations.PaymentCalculation pc = new PaymentCalculations.PaymentCalculation(ts.Client);
                Assert.AreEqual(25m, pc.ProductTaxRate);
                Assert.AreEqual(10m, pc.ShippingTaxRate);
                pc.SetOrderCosts(-1);
                Assert.AreEqual(4.5m, pc.Shipping);
            }
        }

        [Test]
        public void ProductOptions_AddsAProductOnTheServer()
        {
            using (var ts = TestServer.Start())
            using (var md = new ModalDriver())
            {
                ProductOptions po = new ProductOptions(ts.Client);
                po.Show();
                int before = ts.Client.ProductOption.Rows.Count;
                DataGridView grid = ModalDriver.Find<DataGridView>(po, "dgv_ProductOptions");
                Assert.AreEqual(before, grid.Rows.Cast<DataGridViewRow>().Count(x => !x.IsNewRow));
                Type(po, "tb_LongDescription", "Print 20x30 on canvas");
                Type(po, "tb_SizeDescription", "20x30");
                Type(po, "tb_Price", "35");
                Type(po, "tb_Cost", "12");
                Type(po, "tb_MaxPhotos", "1");
                Type(po, "tb_MinPhotos", "1");
                Click(po, "btn_Add");
                Assert.AreEqual(before + 1, ts.Client.ProductOption.Rows.Count);
                Assert.AreEqual(1, ts.Client.ProductOption.Select("SizeDescription = '20x30'").Length);
                Assert.AreEqual(before + 1, grid.Rows.Cast<DataGridViewRow>().Count(x => !x.IsNewRow));
                po.Dispose();
            }
        }

        [Test]
        public void Roster_SavedAndLoadedKeepsUsernamesUnique()
        {
            string file = Path.Combine(Path.GetTempPath(), "roster_" + Guid.NewGuid().ToString("N") + ".xml");
            using (var ts = TestServer.Start())
            using (var md = new ModalDriver())
            {
                Roster ro = new Roster(ts.Client);
                ro.Show();
                int before = ts.Client.TeamMembers.Rows.Count;
                Type(ro, "tb_FirstName", "Anna");
                Type(ro, "tb_UserName", "anna");
                Type(ro, "tb_Paswword", "secret");
                Click(ro, "btn_Add");
                Assert.AreEqual(before + 1, ts.Client.TeamMembers.Rows.Count);
                // The same username again is refused.
                Type(ro, "tb_UserName", "anna");
                Type(ro, "tb_Paswword", "other");
                Click(ro, "btn_Add");
                StringAssert.StartsWith("Username must be unique", md.Messages.Last());
                Assert.AreEqual(before + 1, ts.Client.TeamMembers.Rows.Count);

                SaveRoster sr = new SaveRoster(ts.Client.TeamMembers);
                sr.Show();
                Type(sr, "tb_FileName", file);
                Click(sr, "btn_Save");
                Assert.IsTrue(File.Exists(file));

                int id = (int)ts.Client.TeamMembers.Select("TMUserName = 'anna'")[0]["TMTeamMemberID"];
                Assert.IsTrue(ts.Client.DeleteTeamMember(id));

                // Loading brings anna back under a new ID; every other name is already there.
                LoadRoster lr = new LoadRoster(ts.Client);
                lr.Show();
                Type(lr, "tb_FileName", file);
                Click(lr, "btn_Load");
                DataRow[] anna = ts.Client.TeamMembers.Select("TMUserName = 'anna'");
                Assert.AreEqual(1, anna.Length);
                Assert.AreEqual("Anna", anna[0]["TMFirstName"].ToString());
                Assert.AreEqual("secret", anna[0]["TMPassword"].ToString());
                Assert.AreEqual(before + 1, ts.Client.TeamMembers.Rows.Count);

                // Loading the same file again adds nobody.
                lr = new LoadRoster(ts.Client);
                lr.Show();
                Type(lr, "tb_FileName", file);
                Click(lr, "btn_Load");
                Assert.AreEqual(before + 1, ts.Client.TeamMembers.Rows.Count);
                StringAssert.StartsWith("0 team members loaded.", md.Messages.Last());
                ro.Dispose();
            }
            File.Delete(file);
        }

        [Test]
        public void ClientSettings_AreSavedAndReadBack()
        {
            string file = Path.Combine(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "ZALVATIA"), "ClientSettings.xml");
            string saved = File.Exists(file) ? File.ReadAllText(file) : null;
            try
            {
                using (var ts = TestServer.Start())
                using (var md = new ModalDriver())
                {
                    ClientSettingsData cs = new ClientSettingsData(ts.Client);
                    cs.Show();
                    Type(cs, "tb_ClientViewBackgroundFilename", "/photos/cv.jpg");
                    Type(cs, "tb_ShoppingCartBackground", "/photos/cart.jpg");
                    ModalDriver.Find<NumericUpDown>(cs, "nud_ClientViewThumbSizeX").Value = 140;
                    ModalDriver.Find<NumericUpDown>(cs, "nud_ClientViewThumbSizeY").Value = 110;
                    Type(cs, "tb_Copyright", "(c) Event Photo");
                    ModalDriver.Find<NumericUpDown>(cs, "nud_CopyrightAlpha").Value = 40;
                    Click(cs, "btn_Ok");
                    Assert.IsTrue(cs.IsDisposed);
                    Assert.AreEqual("(c) Event Photo", ts.Client.SalesSettings.Rows[0]["CopyrightText"].ToString());

                    cs = new ClientSettingsData(ts.Client);
                    cs.Show();
                    Assert.AreEqual(0, md.Messages.Count);
                    Assert.AreEqual("/photos/cv.jpg", ModalDriver.Find<TextBox>(cs, "tb_ClientViewBackgroundFilename").Text);
                    Assert.AreEqual("/photos/cart.jpg", ModalDriver.Find<TextBox>(cs, "tb_ShoppingCartBackground").Text);
                    Assert.AreEqual(140, ModalDriver.Find<NumericUpDown>(cs, "nud_ClientViewThumbSizeX").Value);
                    Assert.AreEqual(110, ModalDriver.Find<NumericUpDown>(cs, "nud_ClientViewThumbSizeY").Value);
                    Assert.AreEqual("(c) Event Photo", ModalDriver.Find<TextBox>(cs, "tb_Copyright").Text);
                    Assert.AreEqual(40, ModalDriver.Find<NumericUpDown>(cs, "nud_CopyrightAlpha").Value);
                    cs.Dispose();
                }
            }
            finally
            {
                if (saved != null) File.WriteAllText(file, saved); else File.Delete(file);
            }
        }

        [Test]
        public void ApplicationLog_ListsAndClears()
        {
            DebugAndLog.Debugging log = new DebugAndLog.Debugging();
            log.CatchException("LauncherTests", "logged by a test", new Exception("x"), "", false);
            log.Dispose();

            log = new DebugAndLog.Debugging();
            log.Show();
            DataGridView grid = ModalDriver.Find<DataGridView>(log, "dgv_Exceptions");
            Assert.IsTrue(((DataTable)grid.DataSource).Rows.Cast<DataRow>().Any(r => r["Message"].ToString() == "logged by a test"));
            Click(log, "btn_ClearLog");
            log.Dispose();

            log = new DebugAndLog.Debugging();
            Assert.AreEqual(0, ((DataTable)ModalDriver.Find<DataGridView>(log, "dgv_Exceptions").DataSource).Rows.Count);
            log.Dispose();
        }

        [Test]
        public void BackgroundPreviews_AreMadeForPhotosInTheImageFolder()
        {
            using (var ts = TestServer.Start())
            using (new Installation(false))
            using (var md = new ModalDriver())
            {
                ts.Client.RemoteSaveJpeg(RemoteDbAccess.FILELOCATION.ORIGINAL_SIZE_DIR, "", "photo1.jpg", new Bitmap(400, 300), 90);
                Startup s = StartLauncher(ts, md);
                try
                {
                    ToolStripMenuItem item = (ToolStripMenuItem)Get(s, "backgroundPreviewCreationONToolStripMenuItem");
                    if (!(bool)Get(s, "b_DoMakePreview"))
                        item.PerformClick();
                    Assert.AreEqual("Background preview creation - ON", item.Text);
                    DateTime end = DateTime.Now.AddSeconds(30);
                    while (!ts.Client.RemoteFileExist(RemoteDbAccess.FILELOCATION.PREVIEW_SIZE_DIR, "", "photo1.jpg") && DateTime.Now < end)
                        ModalDriver.Pump(250);
                    Assert.IsTrue(ts.Client.RemoteFileExist(RemoteDbAccess.FILELOCATION.PREVIEW_SIZE_DIR, "", "photo1.jpg"));
                    // A preview of the photo, not the placeholder left after failed tries.
                    using (Bitmap b = ts.Client.RemoteBitmap(RemoteDbAccess.FILELOCATION.PREVIEW_SIZE_DIR, "photo1.jpg", "", false))
                        Assert.AreEqual(new Size(400, 300), b.Size);
                    item.PerformClick();
                    Assert.AreEqual("Background preview creation - OFF", item.Text);
                    Assert.IsFalse((bool)Get(s, "b_DoMakePreview"));
                }
                finally { CloseLauncher(s); }
            }
        }

        /// <summary>
        /// A plugin dll: an export plugin compiled here against the programs' Interfaces.
        /// </summary>
        private static string MakeExportPlugin(string folder)
        {
            string dll = Path.Combine(folder, "TestExport.dll");
            string bin = Path.GetDirectoryName(typeof(Interfaces.IPlugin).Assembly.Location);
            CompilerParameters cp = new CompilerParameters(new[] { "System.dll", "System.Drawing.dll",
                Path.Combine(bin, "Interfaces.dll"), Path.Combine(bin, "DataBaseClient.dll"), Path.Combine(bin, "DataBaseServerLibrary.dll") }, dll);
            CompilerResults cr = CodeDomProvider.CreateProvider("CSharp").CompileAssemblyFromSource(cp,
                "using Interfaces; [ZALVATIAPlugin(PluginType.ExportData)] public class TestExport : IPlugin, IExportData {" +
                " public string Name { get { return \"Test export\"; } } public string Description { get { return \"\"; } }" +
                " public string Version { get { return \"1\"; } } public string Author { get { return \"\"; } }" +
                " public System.Drawing.Bitmap Icon { get { return null; } }" +
                " public DataBaseClient.DataBaseClient Server_ExportPlugin { set { } } public void RunExport() { } }");
            Assert.IsFalse(cr.Errors.HasErrors, cr.Errors.Count > 0 ? cr.Errors[0].ToString() : "");
            return dll;
        }

        [Test]
        public void ManagePlugins_AddedPluginShowsOnThePanelAndRemoves()
        {
            string folder = Path.Combine(Path.GetTempPath(), "plugins_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            using (var ts = TestServer.Start())
            using (new Installation(false))
            using (var md = new ModalDriver())
            {
                string list = Path.Combine(Path.Combine(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "ZALVATIA"), "Plugin"), ts.Client.PluginManageFile);
                string saved = File.Exists(list) ? File.ReadAllText(list) : null;
                try
                {
                    string dll = MakeExportPlugin(folder);
                    ManagePlugins mp = new ManagePlugins(ts.Client);
                    mp.Show();
                    // A file that is no plugin is refused.
                    string notPlugin = Path.Combine(folder, "Readme.dll");
                    File.WriteAllText(notPlugin, "text");
                    Call(mp, "AddPlugin", notPlugin);
                    StringAssert.StartsWith("This file is not a ZALVATIA plugin", md.Messages.Last());
                    Call(mp, "AddPlugin", dll);
                    Click(mp, "btn_Ok");
                    Assert.IsTrue(File.Exists(list));

                    Startup s = StartLauncher(ts, md);
                    try
                    {
                        FlowLayoutPanel panel = ModalDriver.Find<FlowLayoutPanel>(s, "flp_Plugins");
                        Assert.AreEqual(1, panel.Controls.Count);
                        Assert.AreEqual("Test export", panel.Controls[0].Text);
                        Assert.IsTrue(panel.Controls[0].Enabled);
                    }
                    finally { CloseLauncher(s); }

                    mp = new ManagePlugins(ts.Client);
                    mp.Show();
                    ListBox lb = ModalDriver.Find<ListBox>(mp, "lb_Plugins");
                    Assert.AreEqual(dll, lb.Items[0]);
                    lb.SelectedIndex = 0;
                    Click(mp, "btn_Remove");
                    Click(mp, "btn_Ok");
                    DataTable dt = new DataTable("Plugins");
                    dt.ReadXml(list);
                    Assert.AreEqual(0, dt.Rows.Count);
                }
                finally
                {
                    if (saved != null) File.WriteAllText(list, saved); else File.Delete(list);
                    Directory.Delete(folder, true);
                }
            }
        }

        [Test]
        public void AboutEditingSoftwareAndReleaseNotes()
        {
            using (new Installation(true))
            using (var md = new ModalDriver())
            {
                About a = new About();
                StringAssert.StartsWith("Version ", ModalDriver.Find<Label>(a, "lbl_Version").Text);
                a.Dispose();

                SetEditingSoftware se = new SetEditingSoftware();
                se.Show();
                Type(se, "tb_Application", "/no/such/editor");
                Click(se, "btn_Ok");
                StringAssert.StartsWith("Can't find the application", md.Messages.Last());
                Assert.IsFalse(se.IsDisposed);
                se.Dispose();

                // The notes show until the user asks for the next release's notes only.
                md.On["ReleaseNotes"] = f =>
                {
                    StringAssert.StartsWith("FenveDor.exe version ", ModalDriver.Find<TextBox>(f, "tb_Notes").Text);
                    ModalDriver.Find<CheckBox>(f, "chk_ShowOnlyNext").Checked = true;
                    Click(f, "btn_Ok");
                };
                Assert.AreEqual(DialogResult.Cancel, new ReleaseNotes("FenveDor.exe").ShowDialog());
                Assert.AreEqual("TRUE", Registry.CurrentUser.OpenSubKey(@"Software\SoldaRa").GetValue("ShowReleaseNotes"));
                md.On.Remove("ReleaseNotes");
                Assert.AreEqual(DialogResult.Cancel, new ReleaseNotes("FenveDor.exe").ShowDialog());
                Assert.IsFalse(Application.OpenForms.Cast<Form>().Any(f => f.Name == "ReleaseNotes"));
            }
        }

        [Test]
        public void StartButtons_OpenClientViewAndBackOffice()
        {
            using (var ts = TestServer.Start())
            using (new Installation(false))
            using (var md = new ModalDriver())
            {
                Startup s = StartLauncher(ts, md);
                try
                {
                    foreach (var b in new[] { new[] { "btn_StartClientView", "frm_ClientView" }, new[] { "btn_StartBackOffice", "BackOffice" } })
                    {
                        Click(s, b[0]);
                        ModalDriver.Pump(300);
                        Form opened = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == b[1]);
                        Assert.IsNotNull(opened, b[1] + " did not open: " + string.Join(" | ", md.Messages));
                        Assert.IsFalse(ModalDriver.Find<Button>(s, b[0]).Enabled);
                        opened.Dispose();
                        Assert.IsTrue(ModalDriver.Find<Button>(s, b[0]).Enabled);
                    }
                }
                finally { CloseLauncher(s); }
            }
        }
    }
}
