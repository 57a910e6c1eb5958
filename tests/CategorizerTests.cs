/*
 * Drives the Categorizer form end to end against a test server. Each test builds a project with
 * one category (range 1 to 499) and two photos, opens the form after putting the licence dialog in
 * demo mode, then types into the number box and checks the image rows, the files on the server and
 * the controls. Dialogs that the form opens are answered by handlers set on the ModalDriver under
 * a form name before the action that opens them. The message boxes shown are gathered in its
 * Messages list, which a test expects to be empty unless it tests a refusal. Each test closes the
 * form and deletes the photo folder in a finally block.
 */
using System;
using System.Data;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using DataBaseServerLibrary;
using NUnit.Framework;
using SoldaRa;

namespace Tests
{
    /// <summary>
    /// The Categorizer as the launcher opens it (licence in Demo Mode, the server's DataBaseClient) on a
    /// project with the category "Runners 1-499" and two photos as CopyCopy leaves them. The input box
    /// is typed into; the dialogs it opens are answered with a key while they are shown.
    /// </summary>
    [TestFixture]
    public class CategorizerTests
    {
        static Control Find(Control Parent, string Name)
        {
            // Takes the first match of a deep search. A name with no control throws
            // IndexOutOfRangeException here, so a renamed control fails the test at this line.
            return Parent.Controls.Find(Name, true)[0];
        }

        /// <summary>
        /// Writes a test picture and copies it into the server's original-size folder with an empty
        /// relative location. It then adds a row with no keywords, not deleted, full crop (0, 0, 1,
        /// 1) and no rotation, which is the state the tests check against.
        /// </summary>
        static void AddPhoto(DataBaseClient.DataBaseClient Db, string Folder, string Name)
        {
            string path = TestPhotos.Make(Folder, Name, new DateTime(2026, 6, 21, 10, 0, 0));
            Db.RemoteCopyTo(new FileInfo(path), Name, RemoteDbAccess.FILELOCATION.ORIGINAL_SIZE_DIR, "");
            DataRow r = Db.Images.NewRow();
            r["ImageName"] = Name;
            r["KeyWords"] = "";
            r["Deleted"] = false;
            r["Photographer"] = "anna";
            r["ImgCropPosX"] = 0;
            r["ImgCropPosY"] = 0;
            r["ImgCropWidth"] = 1;
            r["ImgCropHeight"] = 1;
            r["ImgRotate"] = "NONE";
            r["RelativeLocation"] = "";
            Db.AddImage(r);
        }

        /// <summary>
        /// The range 1 to 499 decides which numbers are accepted: 12 and 15 fall inside it, 777
        /// does not. P1.jpg is added before P2.jpg, and the tests expect P1.jpg to be shown first.
        /// </summary>
        static TestServer StartProject(string Folder)
        {
            TestServer ts = TestServer.Start();
            DataRow c = ts.Client.Categories.NewRow();
            c["Description"] = "Runners 1-499";
            c["RangeStart"] = 1;
            c["RangeStop"] = 499;
            ts.Client.AddCategory(c);
            AddPhoto(ts.Client, Folder, "P1.jpg");
            AddPhoto(ts.Client, Folder, "P2.jpg");
            return ts;
        }

        /// <summary>The key pressed in the dialog, as at the keyboard.</summary>
        static void PressKey(Form Dialog, char Key)
        {
            // OnKeyPress is protected, so it is called through reflection on the dialog. The
            // dialog's KeyPress handling then runs without any control having focus.
            typeof(Control).GetMethod("OnKeyPress", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(Dialog, new object[] { new KeyPressEventArgs(Key) });
        }

        /// <summary>Opens the Categorizer; its category ranges dialog is closed with Done.</summary>
        static Categorizer.Categorizer Open(TestServer ts, ModalDriver md)
        {
            // The licence form is shown before its Demo button is clicked. The CategoryRanges
            // handler is set before the Categorizer is built, so the dialog is answered whether
            // construction or Show opens it.
            LicensKey lk = new LicensKey("3857".ToCharArray(), 7);
            lk.Show();
            ((Button)Find(lk, "btn_Demo")).PerformClick();
            md.On["CategoryRanges"] = f => ((Button)Find(f, "btn_Done")).PerformClick();
            Categorizer.Categorizer cz = new Categorizer.Categorizer(lk, ts.Client);
            cz.Show();
            return cz;
        }

        /// <summary>Types each character at the end of the box, as at the keyboard.</summary>
        static void Type(Control Box, string Keys)
        {
            // The caret is moved to the end before each character is inserted. The box therefore
            // changes once per character, as at the keyboard, and a key such as '*' acts at the
            // point where it is typed.
            TextBox tb = (TextBox)Box;
            foreach (char ch in Keys)
            {
                tb.SelectionStart = tb.Text.Length;
                tb.SelectedText = ch.ToString();
            }
        }

        static DataRow Row(TestServer ts, string Name)
        {
            // Returns the first row whose ImageName matches. A name with no row throws.
            return ts.Client.Images.Select("ImageName = '" + Name + "'")[0];
        }

        [Test]
        public void StartNumberIsStoredAndANumberOutsideEveryRangeIsRefused()
        {
            string src = TestPhotos.NewFolder();
            using (TestServer ts = StartProject(src))
            using (ModalDriver md = new ModalDriver())
            {
                Categorizer.Categorizer cz = Open(ts, md);
                try
                {
                    Control input = Find(cz, "tb_InputNumber");
                    // "12*": the 12 lies in 1 to 499, so '*' stores it on P1.jpg, sets the
                    // relative location to the category's description, copies the file into that
                    // folder and steps on to P2.jpg.
                    Type(input, "12*");
                    Assert.AreEqual("12", Row(ts, "P1.jpg")["KeyWords"].ToString());
                    Assert.AreEqual("Runners 1-499", Row(ts, "P1.jpg")["RelativeLocation"].ToString());
                    Assert.IsTrue(ts.Client.RemoteFileExist(RemoteDbAccess.FILELOCATION.ORIGINAL_SIZE_DIR, "Runners 1-499", "P1.jpg"));
                    Assert.AreEqual("P2.jpg", Find(cz, "lbl_ImageName").Text, "'*' steps to the next photo");
                    CollectionAssert.IsEmpty(md.Messages);

                    // Back on the tagged photo, its picture is found in the category's folder
                    input.Text = "";
                    ((Button)Find(cz, "btn_PrevImage")).PerformClick();
                    Assert.AreEqual("P1.jpg", Find(cz, "lbl_ImageName").Text);
                    // A width above 1 shows that the picture was loaded from the category's
                    // folder.
                    Assert.Greater(((PictureBoxExtra)Find(cz, "pb_LargeImagePreviewExtra")).Image.Width, 1);
                    Type(input, "*");
                    CollectionAssert.IsEmpty(md.Messages);

                    input.Text = "";
                    // 777 is outside 1 to 499, so P2.jpg keeps its empty keywords and location.
                    // The '*' still tries to step past the last photo, which gives the second
                    // message.
                    Type(input, "777*");
                    // The number is refused; '*' still steps on, past the last photo
                    CollectionAssert.AreEqual(new[] { "MessageBoxForm: No category range for input", "MessageBoxForm: Error showing next picture" }, md.Messages);
                    Assert.AreEqual("", Row(ts, "P2.jpg")["KeyWords"].ToString());
                    Assert.AreEqual("", Row(ts, "P2.jpg")["RelativeLocation"].ToString());

                    // A trailing separator adds no number of its own
                    md.Messages.Clear();
                    input.Text = "";
                    // '+' separates numbers, and each stored number ends with ';'. "15+" gives
                    // "15;", and the empty number after '+' adds nothing.
                    Type(input, "15+*");
                    Assert.AreEqual("15;", Row(ts, "P2.jpg")["KeyWords"].ToString());
                    Assert.AreEqual("Runners 1-499", Row(ts, "P2.jpg")["RelativeLocation"].ToString());
                }
                finally
                {
                    // Runs even when an assertion fails, so the form is closed and the folder
                    // removed.
                    cz.Close();
                    Directory.Delete(src, true);
                }
            }
        }

        [Test]
        public void DeleteCropAndRotateAreStoredAndReadBack()
        {
            string src = TestPhotos.NewFolder();
            using (TestServer ts = StartProject(src))
            using (ModalDriver md = new ModalDriver())
            {
                Categorizer.Categorizer cz = Open(ts, md);
                try
                {
                    Control input = Find(cz, "tb_InputNumber");
                    Type(input, "15-");
                    Assert.IsTrue(((CheckBox)Find(cz, "chk_ImageDeleted")).Checked, "'-' ticks Delete");
                    // Both handlers are set before 'z' and 'r' are typed, because each letter
                    // opens its dialog. The asserts below expect a crop of 0.8 by 0.8 at 0, 0 and
                    // a rotation of CW90.
                    md.On["ZoomCropControl"] = f => PressKey(f, '1');
                    md.On["ImageRotateControl"] = f => PressKey(f, '6');
                    Type(input, "z");
                    Type(input, "r");
                    // '-', 'z' and 'r' act as commands and are not left in the box; only the
                    // number remains.
                    Assert.AreEqual("15", input.Text);
                    Type(input, "*");
                    CollectionAssert.IsEmpty(md.Messages);

                    DataRow r = Row(ts, "P1.jpg");
                    Assert.AreEqual("15", r["KeyWords"].ToString());
                    Assert.IsTrue(Convert.ToBoolean(r["Deleted"]));
                    Assert.AreEqual(0.0, Convert.ToDouble(r["ImgCropPosX"]), 1e-6);
                    Assert.AreEqual(0.0, Convert.ToDouble(r["ImgCropPosY"]), 1e-6);
                    Assert.AreEqual(0.8, Convert.ToDouble(r["ImgCropWidth"]), 1e-6);
                    Assert.AreEqual(0.8, Convert.ToDouble(r["ImgCropHeight"]), 1e-6);
                    Assert.AreEqual("CW90", r["ImgRotate"].ToString());
                }
                finally
                {
                    cz.Close();
                }

                // Opened again, the photo comes back with its numbers, delete flag, crop and rotation.
                cz = Open(ts, md);
                try
                {
                    // Opened again, the form starts on P1.jpg and loads the stored number, delete
                    // flag, rotation and crop back into the box, the checkbox and the preview.
                    Assert.AreEqual("P1.jpg", Find(cz, "lbl_ImageName").Text);
                    Assert.AreEqual("15", Find(cz, "tb_InputNumber").Text);
                    Assert.IsTrue(((CheckBox)Find(cz, "chk_ImageDeleted")).Checked);
                    PictureBoxExtra preview = (PictureBoxExtra)Find(cz, "pb_LargeImagePreviewExtra");
                    Assert.AreEqual(ImageRotateControl.RotationDirection.CW90, preview.ImageRotation);
                    Assert.AreEqual(0.8f, preview.CropDimension.CS_Percent.Width, 1e-6);
                    Assert.AreEqual(0f, preview.CropDimension.CP_Percent.X, 1e-6);
                    CollectionAssert.IsEmpty(md.Messages);
                }
                finally
                {
                    cz.Close();
                    Directory.Delete(src, true);
                }
            }
        }

        /// <summary>File, Settings: the thumbnails per page are set in the dialog and OK pressed.</summary>
        static void SetThumbs2Load(Categorizer.Categorizer cz, ModalDriver md, int Thumbs)
        {
            // The handler must be set before the menu item is clicked, because the click opens
            // CatSettings.
            md.On["CatSettings"] = f =>
            {
                ((NumericUpDown)Find(f, "nud_Thumbs2Load")).Value = Thumbs;
                ((Button)Find(f, "btn_OK")).PerformClick();
            };
            // The first item of the first menu is taken to be File, Settings. Moving either item
            // changes what this helper clicks.
            MenuStrip menu = (MenuStrip)Find(cz, "mnu_Categorizer");
            ((ToolStripMenuItem)((ToolStripMenuItem)menu.Items[0]).DropDownItems[0]).PerformClick();
        }

        /// <summary>The thumbnails on the page that the filter lets show.</summary>
        static Control[] Shown(Control Thumbs)
        {
            // Only children with Visible true are counted, so a thumbnail that is present but
            // hidden is left out.
            System.Collections.Generic.List<Control> l = new System.Collections.Generic.List<Control>();
            foreach (Control c in Thumbs.Controls)
                if (c.Visible) l.Add(c);
            return l.ToArray();
        }

        [Test]
        public void FilterShowsOnlyDeletedPhotosAndPagesHoldTheThumbnailsToLoad()
        {
            string src = TestPhotos.NewFolder();
            using (TestServer ts = StartProject(src))
            using (ModalDriver md = new ModalDriver())
            {
                Categorizer.Categorizer cz = Open(ts, md);
                try
                {
                    Control thumbs = Find(cz, "flp_Thumbs");
                    Assert.AreEqual(2, Shown(thumbs).Length);
                    // "-*" with no number marks P1.jpg deleted and steps on. No message is
                    // expected, as the check on Messages below shows.
                    Type(Find(cz, "tb_InputNumber"), "-*");

                    ((RadioButton)Find(cz, "rb_Deleted")).Checked = true;
                    // With the Deleted filter only P1.jpg remains. Each thumbnail's Tag holds its
                    // image row.
                    Control[] shown = Shown(thumbs);
                    Assert.AreEqual(1, shown.Length, "only the deleted photo");
                    Assert.AreEqual("P1.jpg", ((DataRow)shown[0].Tag)["ImageName"].ToString());

                    SetThumbs2Load(cz, md, 1);
                    ((RadioButton)Find(cz, "rb_ShowAll")).Checked = true;
                    ComboBox pages = (ComboBox)Find(cz, "cb_ImageRange2Show");
                    // With one thumbnail per page, the two photos make two pages, labelled "1 - 1"
                    // and "2 - 2" (the first and last photo of each page).
                    Assert.AreEqual("1 - 1", pages.GetItemText(pages.Items[0]));
                    Assert.AreEqual("2 - 2", pages.GetItemText(pages.Items[1]));
                    Assert.AreEqual(1, Shown(thumbs).Length, "one thumbnail on a page");
                    CollectionAssert.IsEmpty(md.Messages);
                }
                finally
                {
                    // Puts the page size back to 100 before closing. The test opens by expecting
                    // both photos shown together, which needs a page that holds both.
                    SetThumbs2Load(cz, md, 100);
                    cz.Close();
                    Directory.Delete(src, true);
                }
            }
        }
    }
}
