using System;
using System.IO;
using System.Windows.Forms;
using Interfaces;
using NUnit.Extensions.Forms;
using NUnit.Framework;
using SoldaRa;

namespace Tests
{
    /// <summary>
    /// Runs Action; while it waits in a modal box of type T, notes the box's title and message and
    /// presses the box's button of the given name.
    /// </summary>
    public static class ModalBox
    {
        public static string Answer<T>(string Button, Action Action) where T : Form
        {
            string seen = null;
            Timer t = new Timer();
            t.Interval = 50;
            t.Tick += delegate
            {
                foreach (Form f in Application.OpenForms)
                {
                    if (f is T && f.Visible && seen == null)
                    {
                        Control[] msg = f.Controls.Find("lbl_Message", true);
                        seen = f.Text + ": " + (msg.Length > 0 ? msg[0].Text : "");
                        ((Button)f.Controls.Find(Button, true)[0]).PerformClick();
                        return;
                    }
                }
            };
            t.Start();
            try { Action(); }
            finally { t.Dispose(); }
            return seen;
        }
    }

    [TestFixture]
    public class LicensKeyTests
    {
        // The key literal the launcher and the first commit's Test_LicenseKey pass.
        static LicensKey NewKeyDialog()
        {
            return new LicensKey("3857".ToCharArray(), 7);
        }

        static void EnterKey(string Key)
        {
            string[] boxes = { "tb_Random", "tb_Software", "tb_LicenseLevel", "tb_ExparationDate", "tb_ChkSum", "tb_CustomerID" };
            for (int i = 0; i < 6; i++)
                new TextBoxTester(boxes[i]).Enter(Key.Substring(4 * i, 4));
        }

        [Test]
        public void InvalidKeyIsRefusedAndDemoModeOpens()
        {
            LicensKey lk = NewKeyDialog();
            lk.Show();
            try
            {
                Assert.IsTrue(new ButtonTester("btn_Demo").Properties.Enabled);
                EnterKey("ABCDEFGHIJKLMNOPQRSTUVWX");
                string seen = ModalBox.Answer<SoldaRa.TMessageBox>("btn_Ok", () => new ButtonTester("btn_Done").Click());
                Assert.AreEqual("Invalid license key: License key is not valid", seen);
                Assert.IsTrue(lk.Visible, "the dialog stays open after a refused key");
                Assert.AreEqual(LicensKey.LICENSE_LEVEL.UNDEFINED, lk.LicenseLevel);

                new ButtonTester("btn_Demo").Click();
                Assert.IsTrue(lk.DemoModeActive);
                Assert.AreEqual(LicensKey.LICENSE_LEVEL.DEMO, lk.LicenseLevel);
                Assert.IsFalse(lk.Visible);
            }
            finally
            {
                lk.Close();
            }
        }

        [Test]
        public void MalformedOrUnsummedKeysAndTheStoredPlaceholderFail()
        {
            LicensKey lk = NewKeyDialog();
            lk.Show();
            try
            {
                // Letters that do not decode to digits
                EnterKey("ZZZZZZZZZZZZZZZZZZZZZZZZ");
                Assert.IsFalse(lk.ValidateEnteredLicenseKey());
                // Groups that decode to digits (1111 0000 0000 0000 0000 0000) whose checksum group
                // does not match their sum
                EnterKey("EJGIBBBBBBBBBBBBBBBBBBBB");
                Assert.IsFalse(lk.ValidateEnteredLicenseKey());
                // The stored all-zero placeholder is no licence either
                Assert.IsFalse(lk.ValidateRegistryLicenseKey(1));
                Assert.AreEqual(LicensKey.LICENSE_LEVEL.UNDEFINED, lk.LicenseLevel);
            }
            finally
            {
                lk.Close();
            }
        }
    }

    [ZALVATIAPlugin(PluginType.ExportData)]
    public class TestExportPlugin : IExportData
    {
        public string Name { get { return "Test export"; } }
        public string Description { get { return "Marked export plugin of the tests"; } }
        public string Version { get { return "1"; } }
        public string Author { get { return "Tests"; } }
        public System.Drawing.Bitmap Icon { get { return new System.Drawing.Bitmap(1, 1); } }
        public DataBaseClient.DataBaseClient Server_ExportPlugin { set { } }
        public void RunExport() { }
    }

    [TestFixture]
    public class PluginTests
    {
        [Test]
        public void DllWithoutMarkedClassIsUnknownAndMarkedOneLoads()
        {
            Plugin unmarked = new Plugin(Path.Combine(Application.StartupPath, "ValidationControls.dll"));
            Assert.AreEqual(PluginType.Unknown, unmarked.Type);
            Assert.AreEqual("Not a recognized plugin", unmarked.Name);

            Plugin marked = new Plugin(typeof(TestExportPlugin).Assembly.Location);
            Assert.AreEqual(PluginType.ExportData, marked.Type);
            Assert.AreEqual("Test export", marked.Name);
        }
    }
}
