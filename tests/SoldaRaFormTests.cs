/*
 * Drives SoldaRa's editing forms through the NUnit.Extensions.Forms testers, which find each
 * control by its name on the forms shown at the time. A fresh ModalDriver per test answers the
 * message boxes the forms raise and records their texts, so Click asserts that a step raised none
 * and ClickRefused takes the single one it expects. OnForm shows a form modelessly and runs steps
 * on it, while InRunningApplication opens one with ShowDialog inside Application.Run. The category
 * and product tests start a TestServer and work on its client's tables, and the product test also
 * reads the LocalOrder database, which it restores afterwards.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using NUnit.Extensions.Forms;
using NUnit.Framework;
using SoldaRa;

namespace Tests
{
    /// <summary>
    /// SoldaRa's editing forms as the launcher and the Categorizer open them, on a served test project.
    /// </summary>
    [TestFixture]
    public class SoldaRaFormTests
    {
        /// <summary>
        /// Created in SetUp and disposed in TearDown, so each test starts with an empty Messages
        /// list and its own driver as the innermost one.
        /// </summary>
        private ModalDriver md;

        [SetUp]
        public void StartDriver()
        {
            md = new ModalDriver();
        }

        [TearDown]
        public void StopDriver()
        {
            // Stops the timer and makes the previous driver the innermost again, so no dialog is
            // worked on behalf of a finished test.
            md.Dispose();
        }

        static DataGridView Grid(string Name)
        {
            // The cast throws if the control with that name is not a DataGridView.
            return (DataGridView)new ControlTester(Name).Control;
        }

        static void SelectRow(string GridName, Func<DataGridViewRow, bool> Which)
        {
            DataGridView dg = Grid(GridName);
            // The new-row placeholder is skipped before Which runs, because the predicates call
            // ToString on a cell value. First throws if no row matches.
            DataGridViewRow row = dg.Rows.Cast<DataGridViewRow>().First(r => !r.IsNewRow && Which(r));
            // Clearing first leaves exactly the matched row selected.
            dg.ClearSelection();
            row.Selected = true;
        }

        static void Enter(params string[] NamesAndTexts)
        {
            // Arguments come in pairs, a control name then its text, so Enter("tb_Price", "14")
            // types 14 into tb_Price. An odd count makes the last name read past the array's end.
            for (int i = 0; i < NamesAndTexts.Length; i += 2)
                new TextBoxTester(NamesAndTexts[i]).Enter(NamesAndTexts[i + 1]);
        }

        /// <summary>Clicks the button; a message box in answer fails the test.</summary>
        void Click(string Button)
        {
            // If the click opens a modal message box, Click only returns after the driver's timer
            // has answered it inside that box's modal loop. So Messages is already filled when the
            // next line checks it.
            new ButtonTester(Button).Click();
            // The button name is the failure message, so a failing step is named by its button.
            CollectionAssert.IsEmpty(md.Messages, Button);
        }

        /// <summary>Clicks the button, which the form answers with its message.</summary>
        string ClickRefused(string Button)
        {
            new ButtonTester(Button).Click();
            // Single throws unless exactly one message was recorded. Clearing afterwards lets the
            // next Click start from an empty list.
            string str_Message = md.Messages.Single();
            md.Messages.Clear();
            return str_Message;
        }

        static string TempXml()
        {
            // The "N" format gives 32 hex digits without hyphens, so each call names a new file in
            // the temporary folder.
            return Path.Combine(Path.GetTempPath(), "SoldaRaFormTests_" + Guid.NewGuid().ToString("N") + ".xml");
        }

        /// <summary>Shows Form, runs the steps on it and closes it.</summary>
        static void OnForm(Form Form, Action Steps)
        {
            // Shown modelessly, so the steps run straight on the test thread and the testers find
            // the form's controls by name.
            Form.Show();
            // The finally closes the form even when an assertion throws, so it is not left open
            // for the tests that follow.
            try { Steps(); }
            finally { Form.Close(); }
        }

        /// <summary>
        /// Opens Form with ShowDialog from a running application, as the launcher opens it from a
        /// button, and returns what Read finds on it once it is shown.
        /// </summary>
        static string InRunningApplication(Form Form, Func<string> Read)
        {
            // Set by the read timer inside the modal loop and returned after Application.Run ends.
            string found = null;
            Form main = new Form();
            Timer open = new Timer(), read = new Timer();
            open.Interval = read.Interval = 10;
            // Started just before ShowDialog blocks, so it ticks inside the dialog's modal loop.
            // Closing Form ends ShowDialog even when Read throws.
            read.Tick += delegate { read.Stop(); try { found = Read(); } finally { Form.Close(); } };
            // Each timer stops itself first so that it does not tick again during the nested
            // loops. After the dialog closes, closing main ends Application.Run.
            open.Tick += delegate { open.Stop(); read.Start(); Form.ShowDialog(); main.Close(); };
            main.Shown += delegate { open.Start(); };
            // Blocks until main closes. Main's Shown event starts the chain: open, then read, then
            // close.
            Application.Run(main);
            open.Dispose();
            read.Dispose();
            return found;
        }

        [Test]
        public void CategoryRangesAddEditDeleteSaveAndLoad()
        {
            // Disposing the server disconnects it and deletes its project folder even when an
            // assertion fails.
            using (TestServer ts = TestServer.Start())
            {
                DataBaseClient.DataBaseClient db = ts.Client;
                CategoryRanges cr = new CategoryRanges(db);
                string file = TempXml();
                OnForm(cr, () =>
                {
                    Enter("tb_Desription", "Runners 1-499", "tb_RangeStart", "1", "tb_RangeStop", "499");
                    Click("btn_Add");
                    Enter("tb_Desription", "Runners 500-999", "tb_RangeStart", "500", "tb_RangeStop", "999");
                    Click("btn_Add");
                    Assert.AreEqual(2, db.Categories.Rows.Count);

                    // A range over another is refused with the form's message
                    Enter("tb_Desription", "Overlap", "tb_RangeStart", "400", "tb_RangeStop", "600");
                    // 400-600 starts inside 1-499, so RangeStart is named. 0-1000 starts inside no
                    // range but encloses both, so RangeStop is named.
                    StringAssert.Contains("RangeStart can not overlap another Range's range", ClickRefused("btn_Add"));
                    Enter("tb_Desription", "Around", "tb_RangeStart", "0", "tb_RangeStop", "1000");
                    StringAssert.Contains("RangeStop can not overlap another Range's range", ClickRefused("btn_Add"));
                    // Neither refused entry added a row.
                    Assert.AreEqual(2, db.Categories.Rows.Count);

                    // Edit a row's description within its own range
                    SelectRow("dg_CategoryRanges", r => r.Cells["Description"].Value.ToString() == "Runners 500-999");
                    // Only the description is changed, so the row keeps its range of 500 to 999.
                    Enter("tb_Desription", "Adults");
                    Click("btn_Update");
                    Assert.AreEqual(1, db.Categories.Select("Description = 'Adults' AND RangeStart = 500 AND RangeStop = 999").Length);

                    // A number outside every range is refused
                    Assert.IsTrue(cr.KeywordWithinRanges("5;999"));
                    Assert.IsFalse(cr.KeywordWithinRanges("5;1000"));
                    Assert.AreEqual("Runners 1-499;Adults", cr.GetAdvImportDescription("5;999"));

                    // Saves both rows before Adults is deleted, so loading the file afterwards
                    // brings it back.
                    OnForm(new SaveCategories(db.Categories), () =>
                    {
                        Enter("tb_SaveFile", file);
                        Click("btn_Save");
                    });

                    SelectRow("dg_CategoryRanges", r => r.Cells["Description"].Value.ToString() == "Adults");
                    Click("btn_DeleteRow");
                    Assert.AreEqual(0, db.Categories.Select("Description = 'Adults'").Length);

                    OnForm(new LoadCategories(db), () =>
                    {
                        Enter("tb_LoadFile", file);
                        Click("btn_Load");
                    });
                    DataTable back = db.Categories;
                    Assert.AreEqual(2, back.Rows.Count);
                    Assert.AreEqual(1, back.Select("Description = 'Adults' AND RangeStart = 500 AND RangeStop = 999").Length);

                    // A file with a range around another, a range without its stop and a range
                    // without a description: each of those is refused with its message
                    DataTable dt_File = db.Categories.Clone();
                    // Kids 10-20 is valid, All 5-30 encloses Kids, Open has no stop and the last
                    // row has no description. So three refusals are expected, in row order.
                    foreach (object[] Values in new[] { new object[] { "Kids", 10m, 20m }, new object[] { "All", 5m, 30m },
                                                        new object[] { "Open", 40m, DBNull.Value }, new object[] { DBNull.Value, 50m, 60m } })
                    {
                        DataRow r = dt_File.NewRow();
                        r["Description"] = Values[0];
                        r["RangeStart"] = Values[1];
                        r["RangeStop"] = Values[2];
                        dt_File.Rows.Add(r);
                    }
                    // WriteSchema stores the column types, including the decimal range columns, in
                    // the file.
                    dt_File.WriteXml(file, XmlWriteMode.WriteSchema);
                    OnForm(new LoadCategories(db), () =>
                    {
                        Enter("tb_LoadFile", file);
                        // Clicked directly rather than through Click, because three messages are
                        // expected here and Click would fail on the first.
                        new ButtonTester("btn_Load").Click();
                    });
                    // The driver answers each refusal with its Ok button, so loading goes on to
                    // the next row.
                    Assert.AreEqual(3, md.Messages.Count);
                    StringAssert.Contains("RangeStop can not overlap another Range's range", md.Messages[0]);
                    StringAssert.Contains("RangeStop can't be null", md.Messages[1]);
                    StringAssert.Contains("Description can not be empty", md.Messages[2]);
                    md.Messages.Clear();
                    // Only Kids remains, so after this load the table holds the file's accepted
                    // rows alone.
                    Assert.AreEqual("Kids", db.Categories.Rows.Cast<DataRow>().Single()["Description"]);
                });
                File.Delete(file);
            }
        }

        [Test]
        public void ProductOptionsAddEditMoveDeleteSaveLoadAndDefault()
        {
            // Copied aside because the test changes this database; the finally restores it.
            string localOrder = Path.Combine(Application.StartupPath, "Resources", "LocalOrder.mdb");
            string kept = localOrder + ".kept";
            File.Copy(localOrder, kept, true);
            using (TestServer ts = TestServer.Start())
            {
                DataBaseClient.DataBaseClient db = ts.Client;
                string file = TempXml();
                try
                {
                    OnForm(new ProductOptions(db), () =>
                    {
                        Enter("tb_LongDescription", "Print 10x15 glossy", "tb_SizeDescription", "10x15", "tb_Price", "12.50",
                              "tb_Cost", "3", "tb_MaxPhotos", "1", "tb_MinPhotos", "1");
                        Click("btn_Add");
                        // Min photos 4 above Max photos 3 is refused. Min photos 2 is then
                        // accepted.
                        Enter("tb_LongDescription", "Collage of three", "tb_SizeDescription", "Collage", "tb_Price", "30",
                              "tb_Cost", "9", "tb_MaxPhotos", "3", "tb_MinPhotos", "4");
                        StringAssert.Contains("less then Max photos", ClickRefused("btn_Add"));
                        Enter("tb_MinPhotos", "2");
                        Click("btn_Add");
                        Assert.AreEqual(2, db.ProductOption.Rows.Count);

                        SelectRow("dgv_ProductOptions", r => r.Cells["SizeDescription"].Value.ToString() == "10x15");
                        Enter("tb_Price", "14");
                        Click("btn_Update");
                        // Converted, so the check does not depend on the type of the Price column.
                        Assert.AreEqual(14m, Convert.ToDecimal(db.ProductOption.Select("SizeDescription = '10x15'")[0]["Price"]));

                        SelectRow("dgv_ProductOptions", r => r.Cells["SizeDescription"].Value.ToString() == "Collage");
                        Click("btn_MoveUp");
                        // An empty filter selects every row, sorted by SortOrder, so Collage comes
                        // first once it has moved up.
                        DataRow[] ordered = db.ProductOption.Select("", "SortOrder");
                        Assert.AreEqual("Collage", ordered[0]["SizeDescription"]);

                        // The LocalOrder check at the end expects Collage then 10x15, the order at
                        // this point.
                        Click("btn_SetDefault");

                        OnForm(new SaveProducts(db.ProductOption), () =>
                        {
                            Enter("tb_SaveFile", file);
                            Click("btn_Save");
                        });

                        SelectRow("dgv_ProductOptions", r => r.Cells["SizeDescription"].Value.ToString() == "Collage");
                        Click("btn_Delete");
                        Assert.AreEqual(1, db.ProductOption.Rows.Count);

                        // Loading the file saved before the delete brings Collage back with its
                        // price of 30 and its MaxPhotos of 3.
                        OnForm(new LoadProducts(db), () =>
                        {
                            Enter("tb_LoadFile", file);
                            Click("btn_Load");
                        });
                        Assert.AreEqual(2, db.ProductOption.Rows.Count);
                        DataRow collage = db.ProductOption.Select("SizeDescription = 'Collage'")[0];
                        Assert.AreEqual(30m, Convert.ToDecimal(collage["Price"]));
                        Assert.AreEqual(3, collage["MaxPhotos"]);
                    });

                    // Opened from the launcher's running application the grid shows the options too
                    Assert.AreEqual("10x15;Collage", InRunningApplication(new ProductOptions(db), () => string.Join(";",
                        Grid("dgv_ProductOptions").Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow)
                            .Select(r => Convert.ToString(r.Cells["SizeDescription"].Value)).OrderBy(v => v))));

                    // A list saved before the photo limits and the note existed loads with their defaults
                    DataTable old = new DataTable("Products");
                    // The table lacks the photo-limit and note columns of current files.
                    old.Columns.Add("Description");
                    old.Columns.Add("SizeDescription");
                    old.Columns.Add("Price", typeof(decimal));
                    old.Columns.Add("LayoutTemplateFile");
                    old.Columns.Add("Cost", typeof(decimal));
                    old.Columns.Add("SortOrder", typeof(int));
                    // Values follow the column order above.
                    old.Rows.Add("Print 13x18", "13x18", 15m, "", 4m, 0);
                    old.WriteXml(file, XmlWriteMode.WriteSchema);
                    OnForm(new LoadProducts(db), () =>
                    {
                        Enter("tb_LoadFile", file);
                        // The form reports the old version, and the row is still loaded: the next
                        // lines find it alone in the table, with MaxPhotos 1.
                        StringAssert.Contains("old version", ClickRefused("btn_Load"));
                    });
                    DataRow print = db.ProductOption.Rows.Cast<DataRow>().Single();
                    Assert.AreEqual("13x18", print["SizeDescription"]);
                    Assert.AreEqual(1, print["MaxPhotos"]);

                    // The defaults were stored in the LocalOrder database beside the programs
                    using (var c = new Mono.Data.Sqlite.SqliteConnection("Data Source=" + localOrder))
                    {
                        // Read directly through Sqlite, apart from the server, to show the
                        // defaults reached the file.
                        c.Open();
                        var cmd = c.CreateCommand();
                        cmd.CommandText = "SELECT SizeDescription FROM ProductOption ORDER BY SortOrder";
                        var names = new System.Collections.Generic.List<string>();
                        using (var r = cmd.ExecuteReader()) while (r.Read()) names.Add(r.GetString(0));
                        CollectionAssert.AreEqual(new[] { "Collage", "10x15" }, names);
                    }
                }
                finally
                {
                    // Overwrites the changed database with the copy, then removes the copy and the
                    // temporary xml file.
                    File.Copy(kept, localOrder, true);
                    File.Delete(kept);
                    File.Delete(file);
                }
            }
        }

        [Test]
        public void CopyrightDialogAndPreviewWatermark()
        {
            // The two image names are typed in and Done is clicked, and DoCopyright is expected to
            // be set.
            Copyright cr = new Copyright();
            OnForm(cr, () =>
            {
                Enter("tb_CopyrightImagePortrait", "portrait.gif", "tb_CopyrightImageLandscape", "landscape.gif");
                Click("btn_Done");
            });
            Assert.IsTrue(cr.DoCopyright);

            using (TestServer ts = TestServer.Start())
            {
                // Stored as the client settings dialog stores them: text, font, colour, opacity %, coverage %
                ts.Client.UpdateSalesSettings("(c) Photo Team", "DejaVu Sans", Color.Red.ToArgb(), 60m, 75m);
                // A 400 by 300 form that hosts the box, filled with it, so the box has a size to
                // draw at.
                Form f = new Form();
                f.ClientSize = new Size(400, 300);
                PictureBoxExtra pb = new PictureBoxExtra();
                pb.Dock = DockStyle.Fill;
                pb.DbClient = ts.Client;
                f.Controls.Add(pb);
                Bitmap photo = new Bitmap(800, 600);
                using (Graphics g = Graphics.FromImage(photo)) g.Clear(Color.Blue);
                OnForm(f, () =>
                {
                    // Zero without the overlay, and over 100 sampled pixels with it.
                    Assert.AreEqual(0, RedPixels(Shown(pb, photo, false)));
                    Assert.Greater(RedPixels(Shown(pb, photo, true)), 100);
                });
            }
        }

        /// <summary>The picture the box shows for Photo, with or without the copyright text.</summary>
        static Bitmap Shown(PictureBoxExtra pb, Bitmap Photo, bool Overlay)
        {
            pb.OverlayCopyrightText = Overlay;
            // Each call hands the box its own copy of the photo.
            pb.Image = (Bitmap)Photo.Clone();
            pb.CropPosition = PictureBoxExtra.ZoomCropPosition.UNDEFINED;
            // Refresh and DoEvents let the box process its paint before its inner picture is read.
            pb.Refresh();
            Application.DoEvents();
            // The picture actually displayed is the Image of the inner pb_Picture box, not the
            // Image set on the extra box.
            return (Bitmap)((PictureBox)pb.Controls.Find("pb_Picture", true)[0]).Image;
        }

        static int RedPixels(Bitmap b)
        {
            int n = 0;
            // Every second column and row is sampled, a quarter of the pixels: for 800 by 600,
            // that is 400 times 300, or 120000 samples.
            for (int x = 0; x < b.Width; x += 2)
                for (int y = 0; y < b.Height; y += 2)
                    if (b.GetPixel(x, y).R > 100) n++;
            return n;
        }
    }
}
