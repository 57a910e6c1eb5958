/*
 * Runs the database server end to end on temporary projects. Most tests start a TestServer, which
 * creates a project through the settings dialog, serves it and connects a client. Other tests
 * build RemoteDbAccess instances directly and call OpenProject, ValidateAndSetSettings and
 * OpenDataBases in that order. SetUp gives each test its own folder for derived project files and
 * moved databases, and TearDown deletes that folder. Tests that open an extra RemoteDbAccess
 * dispose its CSettings themselves. The port test drives the QuaneRen form and its saved settings,
 * and puts the saved port back afterwards.
 */
using System;
using System.Configuration;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Windows.Forms;
using DataBaseServerLibrary;
using NUnit.Framework;
using FILELOCATION = DataBaseServerLibrary.RemoteDbAccess.FILELOCATION;

namespace Tests
{
    /// <summary>The database server's jobs through RemoteDbAccess as QuaneRen joins it, on temporary projects.</summary>
    [TestFixture]
    public class ServerTests
    {
        /// <summary>
        /// The order must match the connection strings gathered in
        /// NewProject_IsCreatedOpenedAndServed, because index i pairs each database file name with
        /// its connection string.
        /// </summary>
        private static readonly string[] astr_DataBases = { "Images", "Orders", "TeamAdmin", "CurrentCart", "CreditCard" };

        private string str_TempFolder;

        [SetUp]
        public void SetUp()
        {
            // The GUID suffix keeps folders of separate runs apart, so files written by
            // ProjectFileWith or moved here never meet another test's files.
            str_TempFolder = Path.Combine(Path.GetTempPath(), "ServerTests_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(str_TempFolder);
        }

        [TearDown]
        public void TearDown()
        {
            Directory.Delete(str_TempFolder, true);
        }

        private static RemoteDbAccess OpenedServer(string ProjectFile)
        {
            // Opens a second server on an existing project file in the order the server needs.
            // OpenProject loads the file, ValidateAndSetSettings must succeed before the
            // connection string properties are read, and OpenDataBases then takes all five. The
            // caller owns the result and must dispose its CSettings.
            RemoteDbAccess rda = new RemoteDbAccess();
            Assert.IsTrue(rda.OpenProject(ProjectFile));
            Assert.IsTrue(rda.ValidateAndSetSettings());
            rda.OpenDataBases(rda.ImagesConnectionstring, rda.OrdersConnectionstring, rda.TeamAdminConnectionString, rda.CartConnectionString, rda.CreditCardConnectionString);
            return rda;
        }

        /// <summary>Copies the project file with one value of its Settings row changed.</summary>
        private string ProjectFileWith(string ProjectFile, string Column, object Value)
        {
            // The table comes from SettingsXmlDataFields, so the project file reads back with its
            // typed columns, and row 0 is the project's single settings row.
            DataTable dt = new SettingsXmlDataFields().GetDataTable();
            dt.ReadXml(ProjectFile);
            dt.Rows[0][Column] = Value;
            // The file is named after the column, so a second change to the same column overwrites
            // the first file in the test's folder.
            string str_File = Path.Combine(str_TempFolder, Column + ".xml");
            // The schema is written with the data so that OpenProject can read the changed file as
            // a typed table.
            dt.WriteXml(str_File, XmlWriteMode.WriteSchema);
            return str_File;
        }

        [Test]
        public void NewProject_IsCreatedOpenedAndServed()
        {
            using (TestServer ts = TestServer.Start())
            {
                // The project file, the database files and the resources below must all exist once
                // Start returns, and the project file must lie inside the folder given to the
                // dialog.
                Assert.IsTrue(File.Exists(ts.Server.CSettings.CurrentProjectFile));
                StringAssert.StartsWith(ts.ProjectFolder, ts.Server.CSettings.CurrentProjectFile);
                string[] astr_Connections = { ts.Server.ImagesConnectionstring, ts.Server.OrdersConnectionstring,
                    ts.Server.TeamAdminConnectionString, ts.Server.CartConnectionString, ts.Server.CreditCardConnectionString };
                for (int i = 0; i < astr_DataBases.Length; i++)
                {
                    string str_File = Path.Combine(ts.ProjectFolder, "DataBases", astr_DataBases[i] + ".mdb");
                    Assert.IsTrue(File.Exists(str_File), str_File);
                    // Each connection string embeds the absolute path of its .mdb file under
                    // ProjectFolder\DataBases.
                    Assert.AreEqual("Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + str_File + ";Persist Security Info=True", astr_Connections[i]);
                }
                Assert.IsTrue(ts.Server.RemoteFileExist(FILELOCATION.RESOURCE_DIR, "Magnifier.jpg"));
                // A new project gets exactly twelve ThumbBk_*.jpg background images in its
                // resource folder.
                Assert.AreEqual(12, Directory.GetFiles(ts.Server.ResourceDirectory, "ThumbBk_*.jpg").Length);
                CollectionAssert.Contains(ts.Server.ReceiptTemplateList(), "DefaultReceipt.rpt");

                // The tables are served, with the rows a project must hold.
                Assert.AreEqual(1, ts.Client.SalesSettings.Rows.Count);
                Assert.AreEqual(1, ts.Client.CompanyInfo.Rows.Count);
                Assert.AreEqual(0, ts.Client.Categories.Rows.Count);
                Assert.IsTrue(ts.Client.Images.Columns.Contains("RelativeLocation"));
                Assert.AreEqual(1024, ts.Client.PictureMaxWidth);
                Assert.AreEqual("*.jpg|*.jpeg|*.tif|*.tiff", ts.Client.FileTypes);
            }
        }

        [Test]
        public void OpenProject_ExistingFile_OpensTheSameProject()
        {
            using (TestServer ts = TestServer.Start())
            {
                // A second server opened on the same file must resolve the same connection
                // strings, preview folder and reference time, and it must see the settings row
                // too.
                RemoteDbAccess rda = OpenedServer(ts.Server.CSettings.CurrentProjectFile);
                Assert.AreEqual(ts.Server.ImagesConnectionstring, rda.ImagesConnectionstring);
                Assert.AreEqual(ts.Server.PreviewDirectory, rda.PreviewDirectory);
                Assert.AreEqual(ts.Server.ReferenceDateTime, rda.ReferenceDateTime);
                Assert.AreEqual(1, rda.SalesSettings.Rows.Count);
                rda.CSettings.Dispose();
            }
        }

        [Test]
        public void OpenProject_RefusesMissingAndNonProjectFiles()
        {
            RemoteDbAccess rda = new RemoteDbAccess();
            // With no project loaded, validation must fail.
            Assert.IsFalse(rda.ValidateAndSetSettings(), "no project loaded yet");

            string str_Text = Path.Combine(str_TempFolder, "notes.xml");
            File.WriteAllText(str_Text, "not a project");
            DataTable dt_Other = new DataTable("Plugins");
            dt_Other.Columns.Add("Name", typeof(string));
            dt_Other.Rows.Add("x");
            string str_OtherTable = Path.Combine(str_TempFolder, "plugins.xml");
            dt_Other.WriteXml(str_OtherTable, XmlWriteMode.WriteSchema);
            DataTable dt_Empty = new SettingsXmlDataFields().GetDataTable();
            string str_NoRow = Path.Combine(str_TempFolder, "norow.xml");
            dt_Empty.WriteXml(str_NoRow, XmlWriteMode.WriteSchema);

            // Five refusals in turn: a missing path, an empty path, a file that is not XML, a
            // valid XML table of another kind, and a settings table with no row.
            Assert.IsFalse(rda.OpenProject(Path.Combine(str_TempFolder, "missing.xml")));
            Assert.IsFalse(rda.OpenProject(""));
            Assert.IsFalse(rda.OpenProject(str_Text));
            Assert.IsFalse(rda.OpenProject(str_OtherTable));
            Assert.IsFalse(rda.OpenProject(str_NoRow));
            // A refused open must leave nothing behind for validation to accept.
            Assert.IsFalse(rda.ValidateAndSetSettings(), "a refused file loads nothing");
            rda.CSettings.Dispose();
        }

        [Test]
        public void ValidateAndSetSettings_RefusesBadValuesAndMissingDataBases()
        {
            using (TestServer ts = TestServer.Start())
            {
                string str_Project = ts.Server.CSettings.CurrentProjectFile;
                SettingsXmlDataFields c_Fields = new SettingsXmlDataFields();
                RemoteDbAccess rda = new RemoteDbAccess();

                // OpenProject accepts each changed file because it is well formed. Validation then
                // rejects a width that is not a number, an interval of 0, and a base folder that
                // does not exist.
                Assert.IsTrue(rda.OpenProject(ProjectFileWith(str_Project, c_Fields.ThumbImageWidth, "wide")));
                Assert.IsFalse(rda.ValidateAndSetSettings());
                Assert.IsTrue(rda.OpenProject(ProjectFileWith(str_Project, c_Fields.InstantPreviewInterval, "0")));
                Assert.IsFalse(rda.ValidateAndSetSettings());
                Assert.IsTrue(rda.OpenProject(ProjectFileWith(str_Project, c_Fields.BaseDirectory, Path.Combine(str_TempFolder, "gone"))));
                Assert.IsFalse(rda.ValidateAndSetSettings());

                Assert.IsTrue(rda.OpenProject(str_Project));
                Assert.IsTrue(rda.ValidateAndSetSettings());
                // Validation checks the database files again on each call, so moving one file out
                // after a successful call makes the next call fail. The file goes into the test
                // folder, so TearDown removes it.
                File.Move(Path.Combine(ts.ProjectFolder, "DataBases", "CreditCard.mdb"), Path.Combine(str_TempFolder, "CreditCard.mdb"));
                Assert.IsFalse(rda.ValidateAndSetSettings());
                rda.CSettings.Dispose();
            }
        }

        [Test]
        public void FileLocationAliases_ReachTheFoldersTheirCallersMean()
        {
            using (TestServer ts = TestServer.Start())
            {
                RemoteDbAccess s = ts.Server;
                // PICSPECIAL resolves to the folder that holds the ThumbBk backgrounds.
                Assert.IsTrue(s.RemoteFileExist(FILELOCATION.PICSPECIAL, "ThumbBk_Virgin_NoCrop_NoRotate.jpg"));

                // An image saved and read back through an alias lands in that folder, picture intact.
                Bitmap b = new Bitmap(20, 10);
                MemoryStream ms = new MemoryStream();
                b.Save(ms, ImageFormat.Jpeg);
                // The RoverPrintQueue alias with subfolder "Order1" writes into
                // PrintPrepareDirectory\Order1.
                s.RemoteSaveJpeg(FILELOCATION.RoverPrintQueue, "Order1", "photo.jpg", ms.ToArray(), 95);
                Assert.IsTrue(File.Exists(Path.Combine(s.PrintPrepareDirectory, "Order1", "photo.jpg")));
                // The saved file is copied into the preview folder so that the PREVIEWS alias can
                // read it back. Its 20x10 size must survive the JPEG save and load.
                File.Copy(Path.Combine(s.PrintPrepareDirectory, "Order1", "photo.jpg"), Path.Combine(s.PreviewDirectory, "photo.jpg"));
                Bitmap c = new Bitmap(new MemoryStream(s.RemoteBitmap(FILELOCATION.PREVIEWS, "photo.jpg")));
                Assert.AreEqual(new Size(20, 10), c.Size);
            }
        }

        [Test]
        public void Client_SeesCategoryAddedThroughServer()
        {
            using (TestServer ts = TestServer.Start())
            {
                DataRow r = ts.Server.Categories.NewRow();
                r["Description"] = "Start 10:00";
                r["RangeStart"] = 100m;
                r["RangeStop"] = 200m;
                // The row is built from the server's own table, so ItemArray has the column order
                // AddCategory expects.
                ts.Server.AddCategory(r.ItemArray);

                DataRow[] rows = ts.Client.Categories.Select("Description = 'Start 10:00'");
                Assert.AreEqual(1, rows.Length);
                Assert.AreEqual(200m, Convert.ToDecimal(rows[0]["RangeStop"]));
                // The colon in "Start 10:00" cannot appear in a Windows folder name, so the
                // category folder is created as "Start 10_00".
                Assert.IsTrue(Directory.Exists(Path.Combine(ts.Server.OriginalSizeImageDirectory, "Start 10_00")));
            }
        }

        [Test]
        public void ImagesWithinCategoryRange_ListsAPhotoWithTwoNumbersInTheRangeOnce()
        {
            using (TestServer ts = TestServer.Start())
            using (ModalDriver md = new ModalDriver())
            {
                // For the range 1 to 100, "57;12" has two numbers inside it and "300" has none.
                // The first image must be listed once and not once per number.
                foreach (string str_KeyWords in new[] { "57;12", "300" })
                {
                    DataRow r = ts.Server.Images.NewRow();
                    r["ImageName"] = "IMG_" + str_KeyWords.Replace(";", "_") + ".jpg";
                    r["KeyWords"] = str_KeyWords;
                    r["Deleted"] = false;
                    ts.Server.AddImage(r.ItemArray);
                }
                DataTable dt = ts.Server.ImagesWithinCategoryRange(1m, 100m);
                // ModalDriver records any message box shown, so an empty list means the query
                // raised no error dialog.
                CollectionAssert.IsEmpty(md.Messages);
                Assert.AreEqual(1, dt.Rows.Count);
                Assert.AreEqual("IMG_57_12.jpg", dt.Rows[0]["ImageName"]);
            }
        }

        [Test]
        public void RefreshImages_ShowsImagesAddedThroughAnotherServer()
        {
            using (TestServer ts = TestServer.Start())
            {
                // A second server on the same project adds the row straight to the database. The
                // served server's client does not see it until RefreshImages is called.
                RemoteDbAccess other = OpenedServer(ts.Server.CSettings.CurrentProjectFile);
                DataRow r = other.Images.NewRow();
                r["ImageName"] = "IMG_0001.jpg";
                r["KeyWords"] = "";
                r["Deleted"] = false;
                other.AddImage(r.ItemArray);

                Assert.AreEqual(0, ts.Client.Images.Rows.Count);
                ts.Server.RefreshImages();
                Assert.AreEqual(1, ts.Client.Images.Select("ImageName = 'IMG_0001.jpg'").Length);
                other.CSettings.Dispose();
            }
        }

        [Test]
        public void QuaneRen_ListensOnTheSavedPort_SetPortSavesOnlyAGoodPortForTheNextStart()
        {
            // The settings class is reached by reflection from QuaneRen's assembly, so the saved
            // port is the one its form reads.
            ApplicationSettingsBase s = (ApplicationSettingsBase)typeof(QuaneRen.ZalvatiaDbServer).Assembly
                .GetType("QuaneRen.Properties.Settings").GetProperty("Default").GetValue(null);
            object o_Saved = s["ServerPort"];
            // Binding to port 0 and then stopping the listeners yields two ports that are free at
            // the time of the test. The first is saved as the starting port.
            TcpListener[] al = { new TcpListener(IPAddress.Loopback, 0), new TcpListener(IPAddress.Loopback, 0) };
            int[] ai_Ports = al.Select(l => { l.Start(); return ((IPEndPoint)l.LocalEndpoint).Port; }).ToArray();
            foreach (TcpListener l in al) l.Stop();
            s["ServerPort"] = ai_Ports[0];
            s.Save();
            try
            {
                using (ModalDriver md = new ModalDriver())
                {
                    // Two bad ports, then a good one, each on a form started as Program.Main starts it.
                    foreach (string str_Port in new[] { "0", "port", ai_Ports[1].ToString(), null })
                    {
                        // Reload picks up what the previous form saved, as a fresh process start
                        // would.
                        s.Reload();
                        int i_Port = str_Port == null ? ai_Ports[1] : ai_Ports[0];
                        QuaneRen.ZalvatiaDbServer f = new QuaneRen.ZalvatiaDbServer();
                        f.Show();
                        try
                        {
                            // The connection throws unless the form is listening on i_Port.
                            new TcpClient("127.0.0.1", i_Port).Close();
                            Assert.AreEqual(i_Port.ToString(), ModalDriver.Find<TextBox>(f, "tb_ServerPort").Text);
                            CollectionAssert.Contains(Dns.GetHostAddresses(Dns.GetHostName()), IPAddress.Parse(ModalDriver.Find<Label>(f, "lbl_ServerIP").Text));
                            if (str_Port == null) break;
                            ModalDriver.Find<TextBox>(f, "tb_ServerPort").Text = str_Port;
                            ModalDriver.Click(f, "btn_SetPort");
                            Assert.IsTrue(f.IsDisposed, "the form closes");
                            StringAssert.Contains("The server will start up using the new port next time.", md.Messages[0]);
                            // Setting a port always reports "next time" first. A bad port adds one
                            // error message after it, and a good port adds none.
                            CollectionAssert.AreEqual(str_Port == ai_Ports[1].ToString() ? new string[0] : new[] { "Port must be an integer more then 0" }, md.Messages.Skip(1).ToArray());
                            md.Messages.Clear();
                        }
                        finally
                        {
                            // As the process's exit would: the port and "DbServer" are freed for the next form and test.
                            BindingFlags bf = BindingFlags.NonPublic | BindingFlags.Instance;
                            // The channel and served object are private fields, reached by
                            // reflection. Without this, the next form could not register its
                            // channel again or marshal "DbServer" again.
                            ChannelServices.UnregisterChannel((IChannel)typeof(QuaneRen.ZalvatiaDbServer).GetField("tcp_Channel", bf).GetValue(f));
                            RemotingServices.Disconnect((MarshalByRefObject)typeof(QuaneRen.ZalvatiaDbServer).GetField("c_RemoteDbAccess", bf).GetValue(f));
                            f.Dispose();
                        }
                    }
                    CollectionAssert.IsEmpty(md.Messages, "message boxes shown");
                }
            }
            finally
            {
                // The user's saved port is put back even when an assertion fails.
                s["ServerPort"] = o_Saved;
                s.Save();
            }
        }

        [Test]
        public void CommonSettingsDialog_OkWithBadSizeWritesNoProject()
        {
            // The dialog is shown without being modal, so a button click runs here at once.
            CommonSettings cs = new CommonSettings();
            cs.Show();
            try
            {
                string str_Base = Path.Combine(str_TempFolder, "Project");
                cs.Controls.Find("tb_BaseDirectory", true)[0].Text = str_Base;
                cs.Controls.Find("tb_ThumbImageWidth", true)[0].Text = "wide";
                ((Button)cs.Controls.Find("btn_Ok", true)[0]).PerformClick();
                // A bad width must keep the dialog unfinished and must not create the base folder,
                // and the message label must show text.
                Assert.IsFalse(cs.Done);
                Assert.IsFalse(Directory.Exists(str_Base));
                Assert.AreNotEqual("", cs.Controls.Find("lbl_Message", true)[0].Text);
            }
            finally
            {
                cs.Dispose();
            }
        }
    }
}
