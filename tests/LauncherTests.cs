/*
 * Drives the launcher's Windows Forms dialogs the way a user would. Each test starts an in-process
 * TestServer and opens forms, then fills and clicks controls it finds by name. Afterwards it
 * checks the server's tables, registry values, files or form state. A ModalDriver, made fresh for
 * each test, answers the modal dialogs: handlers in its On map answer the start-up dialogs, and
 * the text of each message box lands in Messages, so asserting on Messages shows what the code
 * told the user. Private fields and methods are reached by reflection through Get and Call.
 * Launcher windows are closed, and shared files under the Personal folder are restored, in finally
 * blocks.
 */
using System;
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
using Interfaces;
using SoldaRa;
using Timer = System.Windows.Forms.Timer;

namespace Tests
{
    /// <summary>
    /// The attribute with PluginType.ExportData is what lets ManagePlugins accept this assembly as
    /// a plugin; the plugin test adds the test assembly itself and expects a button for this class
    /// on the launcher panel.
    /// </summary>
    [ZALVATIAPlugin(PluginType.ExportData)]
    public class TestExportPlugin : IExportData
    {
        /// <summary>
        /// This name is the button text the plugin test asserts on the launcher's plugin panel.
        /// </summary>
        public string Name { get { return "Test export"; } }
        public string Description { get { return "Marked export plugin of the tests"; } }
        public string Version { get { return "1"; } }
        public string Author { get { return "Tests"; } }
        /// <summary>
        /// A new 1×1 bitmap is made on every read.
        /// </summary>
        public System.Drawing.Bitmap Icon { get { return new System.Drawing.Bitmap(1, 1); } }
        /// <summary>
        /// The setter ignores the client; no test here needs the plugin to reach the server.
        /// </summary>
        public DataBaseClient.DataBaseClient Server_ExportPlugin { set { } }
        /// <summary>
        /// Running the export does nothing, so clicking the plugin button can have no side effect.
        /// </summary>
        public void RunExport() { }
    }

    /// <summary>
    /// The launcher FenveDor: start-up, licence, its dialogs and tools, each on a fresh project of
    /// an in-process server.
    /// </summary>
    [TestFixture]
    public class LauncherTests
    {
        /// <summary>
        /// Reads a non-public instance field by name. GetField returns null for an unknown name, so
        /// a misspelt field fails with a NullReferenceException rather than a clear message.
        /// </summary>
        private static object Get(object o, string field)
        {
            return o.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
        }

        /// <summary>
        /// Invokes a non-public instance method by name. An overloaded name would make GetMethod
        /// throw AmbiguousMatchException, and an exception inside the method comes back wrapped in
        /// TargetInvocationException.
        /// </summary>
        private static object Call(object o, string method, params object[] args)
        {
            return o.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(o, args);
        }

        private static void Click(Control f, string name)
        {
            ModalDriver.Click(f, name);
        }

        /// <summary>
        /// Setting Text raises TextChanged but sends no key presses, so only reactions tied to text
        /// changes run; the port-box check relies on that.
        /// </summary>
        private static void Type(Control f, string name, string text)
        {
            ModalDriver.Find<Control>(f, name).Text = text;
        }

        /// <summary>
        /// Answers the start-up dialogs as a user does: Demo Mode in the licence dialog, Ok on the release
        /// notes, and the server dialog pointed at the test server.
        /// </summary>
        private static void AnswerStartUp(TestServer ts, ModalDriver md)
        {
            // Handlers are keyed by the form's type name, which is how the driver looks them up.
            md.On["LicensKey"] = f => Click(f, "btn_Demo");
            md.On["ReleaseNotes"] = f => Click(f, "btn_Ok");
            // The address must be a numeric IP, because a host name is refused (see the
            // StartUpMode test), and the port is the one the test server listens on.
            md.On["StartUpMode"] = f =>
            {
                Type(f, "tb_IP", "127.0.0.1");
                Type(f, "tb_Port", ts.Port.ToString());
                Click(f, "btn_Start");
            };
        }

        /// <summary>
        /// Registers the answers before Show, so they are in place whenever the start-up dialogs
        /// open during Show or the 300 ms of pumping that follows.
        /// </summary>
        private static Startup StartLauncher(TestServer ts, ModalDriver md)
        {
            AnswerStartUp(ts, md);
            Startup s = new Startup();
            s.Show();
            // Pumping lets the driver's timer tick and work the dialogs; without it the panel
            // would stay behind unanswered modals.
            ModalDriver.Pump(300);
            return s;
        }

        private static void CloseLauncher(Startup s)
        {
            // Clears the preview flag through the close confirmation, which the driver answers Yes.
            s.Close();
            ModalDriver.Pump(300);
            // The sleep blocks the thread without pumping, so no timer ticks and no dialog is
            // worked during these three seconds.
            Thread.Sleep(3000);
        }

        [Test]
        public void StartUp_FirstRunAgreesToTheLicenceAndDemoModeReachesThePanel()
        {
            // An installation before its first start holds only the installer's Version.
            RegistryKey key = Registry.CurrentUser.CreateSubKey(@"Software\SoldaRa");
            // Deleting every value except Version makes the registry look like a fresh
            // installation that has not yet been started.
            foreach (string n in key.GetValueNames())
                if (n != "Version") key.DeleteValue(n);
            using (var ts = TestServer.Start())
            using (var md = new ModalDriver())
            {
                List<string> shown = new List<string>();
                AnswerStartUp(ts, md);
                md.On["LicenseAgreement"] = Installation.Agree;
                // ToArray copies the entries first, since writing md.On inside a foreach over it
                // would throw. Each wrapper captures its own answer, because the foreach variable
                // is fresh per iteration, and records the dialog's name before passing it on to
                // the original handler.
                foreach (var answer in md.On.ToArray())
                    md.On[answer.Key] = f => { shown.Add(answer.Key); answer.Value(f); };
                Startup s = new Startup();
                s.Show();
                ModalDriver.Pump(300);
                try
                {
                    // The order is the contract: agreement first on a first start, then licence,
                    // release notes and server choice.
                    CollectionAssert.AreEqual(new[] { "LicenseAgreement", "LicensKey", "ReleaseNotes", "StartUpMode" }, shown);
                    // Agreeing to the licence writes Agreed = "TRUE", which is what marks the
                    // first start as done.
                    Assert.AreEqual("TRUE", key.GetValue("Agreed"));
                    Assert.AreEqual("ZALVATIA Startup panel - DEMO License", s.Text);
                    var db = (DataBaseClient.DataBaseClient)Get(s, "c_DbClient");
                    Assert.IsTrue(db.ProjectIsOpen);
                    Assert.IsTrue(ModalDriver.Find<Button>(s, "btn_StartCategorizer").Enabled);
                    // The fallback path of the driver would have recorded any unexpected dialog or
                    // message box here.
                    CollectionAssert.IsEmpty(md.Messages);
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
                // The failed connection is logged with its box, then refused with the dialog's message.
                Assert.AreEqual("MessageBoxForm: TestServerConnection()", md.Messages[0]);
                // Messages[1] is the dialog's own refusal text shown in a TMessageBox.
                StringAssert.StartsWith("No server detected", md.Messages[1]);
                // A refused start keeps the dialog open so the user can correct the entry.
                Assert.IsFalse(sm.IsDisposed);
                // The server answers on a host name, but the address must be an IP number.
                Type(sm, "tb_IP", "localhost");
                Type(sm, "tb_Port", ts.Port.ToString());
                Click(sm, "btn_Start");
                Assert.AreEqual("IP is in wrong format. Should look similar to 192.168.1.2", md.Messages[2]);
                // Exactly three messages: one address error adds just one, and no connection box
                // is shown this time.
                Assert.AreEqual(3, md.Messages.Count);
                Assert.IsFalse(sm.IsDisposed);
                // A letter is wiped from the port box.
                Type(sm, "tb_Port", "99a");
                // The whole entry ends up empty, not "99": "99a" is cleared in full when the text
                // changes.
                Assert.AreEqual("", ModalDriver.Find<TextBox>(sm, "tb_Port").Text);
                sm.Dispose();
            }
        }

        [Test]
        public void LicenceLevel_DecidesWhichButtonsAreEnabled()
        {
            using (var ts = TestServer.Start())
            using (var md = new ModalDriver())
            {
                Startup s = StartLauncher(ts, md);
                try
                {
                    // Without a licence level BackOffice, product editing and the roster stay shut
                    // while the rest opens.
                    Call(s, "ToggleApplicationButtons", false);
                    var lk = (LicensKey)Get(s, "lk_Key");
                    // The field is looked up on LicensKey itself, because Get reads only fields of
                    // the object's runtime type.
                    typeof(LicensKey).GetField("s_LicenseLevel", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(lk, LicensKey.LICENSE_LEVEL.UNDEFINED);
                    Call(s, "ToggleApplicationButtons", true);
                    Assert.IsTrue(ModalDriver.Find<Button>(s, "btn_StartCopyCopy").Enabled);
                    Assert.IsTrue(ModalDriver.Find<Button>(s, "btn_SalesSettings").Enabled);
                    Assert.IsFalse(ModalDriver.Find<Button>(s, "btn_StartBackOffice").Enabled);
                    Assert.IsFalse(ModalDriver.Find<Button>(s, "btn_EditProducts").Enabled);
                    Assert.IsFalse(ModalDriver.Find<Button>(s, "btn_Roster").Enabled);
                    CollectionAssert.IsEmpty(md.Messages);
                }
                finally { CloseLauncher(s); }
            }
        }

        [Test]
        public void LicenceKey_WrongKeyIsRefused()
        {
            using (var md = new ModalDriver())
            {
                // The same constructor arguments that the installation fixture uses to run the
                // first-start agreement.
                LicensKey lk = new LicensKey("3857".ToCharArray(), 7);
                lk.Show();
                // Every key box gets the same four digits, which together must fail validation.
                foreach (string tb in new[] { "tb_Random", "tb_Software", "tb_LicenseLevel", "tb_ExparationDate", "tb_ChkSum", "tb_CustomerID" })
                    Type(lk, tb, "1234");
                Click(lk, "btn_Done");
                Assert.AreEqual("License key is not valid", md.Messages.Single());
                // A rejected key leaves the dialog open and the licence level UNDEFINED.
                Assert.IsFalse(lk.IsDisposed);
                Assert.AreEqual(LicensKey.LICENSE_LEVEL.UNDEFINED, lk.LicenseLevel);
                // The registry check fails as well, so nothing valid was written on refusal.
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
                // A non-numeric rate must block the whole save, not just this one field.
                Type(ss, "tb_ProductTaxRate", "abc");
                Click(ss, "btn_Ok");
                StringAssert.StartsWith("Product tax rate must be a number.", md.Messages.Single());
                // The company name typed in the same dialog is not saved either: the save is all
                // or nothing.
                Assert.AreNotEqual("Event Photo Ltd", ts.Client.CompanyInfo.Rows[0]["CompanyName"].ToString());

                Type(ss, "tb_ProductTaxRate", "25");
                Type(ss, "tb_ShippingTaxRate", "10");
                Type(ss, "tb_ShippingCost", "4.5");
                Type(ss, "tb_CurrencyDenomination", "EUR");
                Type(ss, "tb_InvoiceStartNo", "1000");
                ModalDriver.Find<CheckBox>(ss, "chk_UsStyleTax").Checked = true;
                ModalDriver.Find<CheckBox>(ss, "chk_EmailRequired").Checked = true;
                Click(ss, "btn_Ok");
                // A valid Ok saves and closes the dialog, so IsDisposed is the success signal.
                Assert.IsTrue(ss.IsDisposed);

                DataRow r = ts.Client.SalesSettings.Rows[0];
                Assert.AreEqual("Event Photo Ltd", ts.Client.CompanyInfo.Rows[0]["CompanyName"].ToString());
                Assert.AreEqual("EUR", r["CurrencyDenomination"].ToString());
                Assert.AreEqual(1000, Convert.ToInt32(r["InvoiceStartNo"]));
                Assert.IsTrue((bool)r["EmailRequired"]);
                // A new PaymentCalculation reads its rates and shipping cost from the server's
                // sales settings written above.
                PaymentCalculations.PaymentCalculation pc = new PaymentCalculations.PaymentCalculation(ts.Client);
                Assert.AreEqual(25m, pc.ProductTaxRate);
                Assert.AreEqual(10m, pc.ShippingTaxRate);
                // With -1 passed, Shipping comes out as the configured cost of 4.5.
                pc.SetOrderCosts(-1);
                Assert.AreEqual(4.5m, pc.Shipping);
                // The only message is the earlier refusal of "abc".
                Assert.AreEqual(1, md.Messages.Count);
            }
        }

        [Test]
        public void Roster_SavedAndLoadedKeepsUsernamesUnique()
        {
            // A unique temp name, so runs do not collide and no earlier file is loaded.
            string file = Path.Combine(Path.GetTempPath(), "roster_" + Guid.NewGuid().ToString("N") + ".xml");
            using (var ts = TestServer.Start())
            using (var md = new ModalDriver())
            {
                Roster ro = new Roster(ts.Client);
                ro.Show();
                // Counting first allows for members the fresh project may already hold.
                int before = ts.Client.TeamMembers.Rows.Count;
                Type(ro, "tb_FirstName", "Anna");
                Type(ro, "tb_UserName", "anna");
                // The control name is spelt as in the form.
                Type(ro, "tb_Paswword", "secret");
                Click(ro, "btn_Add");
                Assert.AreEqual(before + 1, ts.Client.TeamMembers.Rows.Count);
                // The same username again is refused.
                Type(ro, "tb_UserName", "anna");
                Type(ro, "tb_Paswword", "other");
                Click(ro, "btn_Add");
                // Single also proves the first, valid add showed no message.
                StringAssert.StartsWith("Username must be unique", md.Messages.Single());
                Assert.AreEqual(before + 1, ts.Client.TeamMembers.Rows.Count);

                SaveRoster sr = new SaveRoster(ts.Client.TeamMembers);
                sr.Show();
                Type(sr, "tb_FileName", file);
                Click(sr, "btn_Save");
                Assert.IsTrue(File.Exists(file));

                // The delete needs the row's ID, found through a DataTable.Select filter on the
                // username.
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
                // The count is back to before + 1: only anna was re-added, none of the names saved
                // alongside her.
                Assert.AreEqual(before + 1, ts.Client.TeamMembers.Rows.Count);

                // Loading the same file again adds nobody.
                lr = new LoadRoster(ts.Client);
                lr.Show();
                Type(lr, "tb_FileName", file);
                Click(lr, "btn_Load");
                Assert.AreEqual(before + 1, ts.Client.TeamMembers.Rows.Count);
                // A second load of the same file finds every name present and reports zero.
                StringAssert.StartsWith("0 team members loaded.", md.Messages.Last());
                // Two messages in all, the duplicate refusal and this report, so the save and the
                // first load showed no box.
                Assert.AreEqual(2, md.Messages.Count);
                ro.Dispose();
            }
            // Deleted after the server is disposed, outside the using block.
            File.Delete(file);
        }

        [Test]
        public void ClientSettings_AreSavedAndReadBack()
        {
            // A real per-user file under the Personal folder; its content is saved here and
            // written back or deleted in finally, so the test leaves it as it found it.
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

                    // A second dialog on the same client must load every value back into its
                    // controls.
                    cs = new ClientSettingsData(ts.Client);
                    cs.Show();
                    // No message box on loading shows the read-back raised no error.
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
        public void BackgroundPreviews_AreMadeForPhotosInTheImageFolder()
        {
            using (var ts = TestServer.Start())
            using (var md = new ModalDriver())
            {
                // The photo is stored in the original-size folder before the launcher starts, so
                // it is there for preview creation to find.
                ts.Client.RemoteSaveJpeg(RemoteDbAccess.FILELOCATION.ORIGINAL_SIZE_DIR, "", "photo1.jpg", new Bitmap(400, 300), 90);
                Startup s = StartLauncher(ts, md);
                try
                {
                    ToolStripMenuItem item = (ToolStripMenuItem)Get(s, "backgroundPreviewCreationONToolStripMenuItem");
                    // The menu item toggles, so it is clicked only when preview creation is off;
                    // clicking when on would switch it off.
                    if (!(bool)Get(s, "b_DoMakePreview"))
                        item.PerformClick();
                    Assert.AreEqual("Background preview creation - ON", item.Text);
                    // Waits up to 30 seconds, pumping every 250 ms so the message loop keeps
                    // running while previews are made.
                    DateTime end = DateTime.Now.AddSeconds(30);
                    while (!ts.Client.RemoteFileExist(RemoteDbAccess.FILELOCATION.PREVIEW_SIZE_DIR, "", "photo1.jpg") && DateTime.Now < end)
                        ModalDriver.Pump(250);
                    Assert.IsTrue(ts.Client.RemoteFileExist(RemoteDbAccess.FILELOCATION.PREVIEW_SIZE_DIR, "", "photo1.jpg"));
                    // A preview of the photo, not the placeholder left after failed tries.
                    using (Bitmap b = ts.Client.RemoteBitmap(RemoteDbAccess.FILELOCATION.PREVIEW_SIZE_DIR, "photo1.jpg", "", false))
                        Assert.AreEqual(new Size(400, 300), b.Size);
                    // A second click switches creation off again; the text and the private flag
                    // must both follow.
                    item.PerformClick();
                    Assert.AreEqual("Background preview creation - OFF", item.Text);
                    Assert.IsFalse((bool)Get(s, "b_DoMakePreview"));
                    CollectionAssert.IsEmpty(md.Messages);
                }
                finally { CloseLauncher(s); }
            }
        }

        [Test]
        public void ManagePlugins_AddedPluginShowsOnThePanelAndRemoves()
        {
            // A file with a .dll extension that holds only text, to test refusal of a
            // non-assembly.
            string notPlugin = Path.Combine(Path.GetTempPath(), "Readme_" + Guid.NewGuid().ToString("N") + ".dll");
            File.WriteAllText(notPlugin, "text");
            using (var ts = TestServer.Start())
            using (var md = new ModalDriver())
            {
                // The plugin list lives under the Personal folder with the name the client gives;
                // its content is kept and restored in finally.
                string list = Path.Combine(Path.Combine(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "ZALVATIA"), "Plugin"), ts.Client.PluginManageFile);
                string saved = File.Exists(list) ? File.ReadAllText(list) : null;
                try
                {
                    // The test assembly itself, which holds the marked TestExportPlugin class.
                    string dll = typeof(TestExportPlugin).Assembly.Location;
                    ManagePlugins mp = new ManagePlugins(ts.Client);
                    mp.Show();
                    // A file that is no assembly, and an assembly without a marked plugin class, are refused.
                    Call(mp, "AddPlugin", notPlugin);
                    Call(mp, "AddPlugin", Path.Combine(Application.StartupPath, "ValidationControls.dll"));
                    // Both refusals are counted by message start; Clear then leaves Messages
                    // empty, so the later IsEmpty checks see only new messages.
                    Assert.AreEqual(2, md.Messages.Count(m => m.StartsWith("This file is not a ZALVATIA plugin")));
                    md.Messages.Clear();
                    Call(mp, "AddPlugin", dll);
                    Click(mp, "btn_Ok");
                    // The list file is written when Ok is clicked.
                    Assert.IsTrue(File.Exists(list));

                    Startup s = StartLauncher(ts, md);
                    try
                    {
                        FlowLayoutPanel panel = ModalDriver.Find<FlowLayoutPanel>(s, "flp_Plugins");
                        // The launcher makes one enabled button per listed plugin, labelled with
                        // the plugin's Name.
                        Assert.AreEqual(1, panel.Controls.Count);
                        Assert.AreEqual("Test export", panel.Controls[0].Text);
                        Assert.IsTrue(panel.Controls[0].Enabled);
                        CollectionAssert.IsEmpty(md.Messages);
                    }
                    finally { CloseLauncher(s); }

                    // A new manager must load the saved list, with the assembly path stored as
                    // added.
                    mp = new ManagePlugins(ts.Client);
                    mp.Show();
                    ListBox lb = ModalDriver.Find<ListBox>(mp, "lb_Plugins");
                    Assert.AreEqual(dll, lb.Items[0]);
                    lb.SelectedIndex = 0;
                    Click(mp, "btn_Remove");
                    Click(mp, "btn_Ok");
                    DataTable dt = new DataTable("Plugins");
                    // The list is DataTable XML named "Plugins"; after removal and Ok it holds no
                    // rows.
                    dt.ReadXml(list);
                    Assert.AreEqual(0, dt.Rows.Count);
                }
                finally
                {
                    if (saved != null) File.WriteAllText(list, saved); else File.Delete(list);
                    File.Delete(notPlugin);
                }
            }
        }

        [Test]
        public void EditingSoftwareAndReleaseNotes()
        {
            using (var md = new ModalDriver())
            {
                SetEditingSoftware se = new SetEditingSoftware();
                se.Show();
                // A path to no existing file is refused with a message, and the dialog stays open.
                Type(se, "tb_Application", "/no/such/editor");
                Click(se, "btn_Ok");
                StringAssert.StartsWith("Can't find the application", md.Messages.Single());
                Assert.IsFalse(se.IsDisposed);
                se.Dispose();

                // The notes show until the user asks for the next release's notes only.
                string notes = null;
                md.On["ReleaseNotes"] = f =>
                {
                    notes = ModalDriver.Find<TextBox>(f, "tb_Notes").Text;
                    ModalDriver.Find<CheckBox>(f, "chk_ShowOnlyNext").Checked = true;
                    Click(f, "btn_Ok");
                };
                // ShowDialog returns Cancel even though the handler clicks Ok, so the result
                // carries no meaning for the caller.
                Assert.AreEqual(DialogResult.Cancel, new ReleaseNotes("FenveDor.exe").ShowDialog());
                StringAssert.StartsWith("FenveDor.exe version ", notes);
                // Ticking the box stores ShowReleaseNotes = "TRUE" in the registry.
                Assert.AreEqual("TRUE", Registry.CurrentUser.OpenSubKey(@"Software\SoldaRa").GetValue("ShowReleaseNotes"));
                md.On.Remove("ReleaseNotes");
                // With no handler left, a shown dialog would have been closed by the driver and
                // recorded in Messages. The count staying at 1 proves the notes did not show.
                Assert.AreEqual(DialogResult.Cancel, new ReleaseNotes("FenveDor.exe").ShowDialog());
                Assert.AreEqual(1, md.Messages.Count, "the notes do not show again");
            }
        }

        [Test]
        public void StartButtons_OpenClientViewAndBackOffice()
        {
            using (var ts = TestServer.Start())
            using (var md = new ModalDriver())
            {
                Startup s = StartLauncher(ts, md);
                try
                {
                    // Each pair is a start button and the type name of the form it opens.
                    foreach (var b in new[] { new[] { "btn_StartClientView", "frm_ClientView" }, new[] { "btn_StartBackOffice", "BackOffice" } })
                    {
                        Click(s, b[0]);
                        ModalDriver.Pump(300);
                        // Forms are found by type name among all open forms; the assert message
                        // lists what the driver recorded if the form is missing.
                        Form opened = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == b[1]);
                        Assert.IsNotNull(opened, b[1] + " did not open: " + string.Join(" | ", md.Messages));
                        // The button stays disabled while its form is open and is enabled again
                        // once the form is disposed.
                        Assert.IsFalse(ModalDriver.Find<Button>(s, b[0]).Enabled);
                        opened.Dispose();
                        Assert.IsTrue(ModalDriver.Find<Button>(s, b[0]).Enabled);
                    }
                    CollectionAssert.IsEmpty(md.Messages);
                }
                finally { CloseLauncher(s); }
            }
        }
    }
}
