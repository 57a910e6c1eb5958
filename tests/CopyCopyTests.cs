/*
 * Drives the CopyCopy form end to end against a TestServer. TestPhotos writes JPEGs carrying a
 * hand-built EXIF block and registers a photographer. RunCopy answers the SelectPhotographer
 * dialog through a ModalDriver and pumps the message loop until the status label reads Stopped.
 * Each test then reads the server's Images, FilesCopied and Categories tables and checks the
 * remote files. The source folder is a fresh temp directory that each test deletes in its finally
 * block.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using DataBaseServerLibrary;
using NUnit.Framework;

namespace Tests
{
    /// <summary>
    /// Photos as a camera card holds them: a JPEG with the EXIF DateTime (tag 306) and Orientation
    /// (tag 274) in IFD0, its file time on a whole second. Shared by the CopyCopy and Categorizer tests.
    /// </summary>
    public static class TestPhotos
    {
        /// <summary>
        /// Writes a 120×90 JPEG whose colour comes from the name's hash, splices an APP1 Exif
        /// segment in after the SOI marker, sets the file's write time to Shot and returns the full
        /// path.
        /// </summary>
        public static string Make(string Folder, string Name, DateTime Shot)
        {
            Bitmap bmp = new Bitmap(120, 90);
            using (Graphics g = Graphics.FromImage(bmp))
                g.Clear(Color.FromArgb(Name.GetHashCode() | unchecked((int)0xFF000000)));
            MemoryStream ms = new MemoryStream();
            bmp.Save(ms, ImageFormat.Jpeg);
            bmp.Dispose();
            byte[] jpg = ms.ToArray();

            // EXIF ASCII values end in NUL and the count includes it: 19 characters plus one gives
            // 20 bytes.
            byte[] date = Encoding.ASCII.GetBytes(Shot.ToString("yyyy:MM:dd HH:mm:ss") + "\0");
            MemoryStream tiff = new MemoryStream();
            BinaryWriter w = new BinaryWriter(tiff);
            // TIFF header: II for little-endian, the magic 42, then IFD0 at offset 8, right after
            // the header.
            w.Write(Encoding.ASCII.GetBytes("II")); w.Write((short)42); w.Write(8);
            w.Write((short)2);
            // Orientation, type SHORT, count 1; a value of up to four bytes sits inline, so the
            // short 1 is padded with a zero short.
            w.Write((short)274); w.Write((short)3); w.Write(1); w.Write((short)1); w.Write((short)0);
            // DateTime, type ASCII; 20 bytes do not fit inline, so the entry points at offset 38:
            // 8 for the header, 2 for the count, 24 for two entries and 4 for the next-IFD link.
            w.Write((short)306); w.Write((short)2); w.Write(date.Length); w.Write(8 + 2 + 24 + 4);
            // A next-IFD offset of zero ends the chain, and the date string then starts exactly at
            // 38.
            w.Write(0);
            w.Write(date);
            byte[] exif = tiff.ToArray();

            string path = Path.Combine(Folder, Name);
            using (FileStream f = File.Create(path))
            {
                // The APP1 length is big-endian and counts its own two bytes plus the 6-byte
                // identifier; with a 20-byte date, exif is 58 bytes and len is 66.
                int len = 2 + 6 + exif.Length;
                // The first two bytes of jpg are the SOI marker; APP1 goes right after them,
                // followed by the rest of the encoded image.
                f.Write(jpg, 0, 2);
                f.Write(new byte[] { 0xFF, 0xE1, (byte)(len >> 8), (byte)len }, 0, 4);
                f.Write(Encoding.ASCII.GetBytes("Exif\0\0"), 0, 6);
                f.Write(exif, 0, exif.Length);
                f.Write(jpg, 2, jpg.Length - 2);
            }
            File.SetLastWriteTime(path, Shot);
            return path;
        }

        public static string NewFolder()
        {
            // The "N" format gives 32 hex digits without hyphens, so every call gets its own
            // folder.
            string dir = Path.Combine(Path.GetTempPath(), "Photos_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }

        /// <summary>A roster member, as the launcher's team administration adds one.</summary>
        public static void AddPhotographer(DataBaseClient.DataBaseClient Db, string UserName)
        {
            DataTable team = Db.TeamMembers;
            DataRow r = team.NewRow();
            // The name serves as both first name and user name; the copy tests expect it back in
            // each image's Photographer column.
            r["TMTeamMemberID"] = Db.CreateUniqueIDTeamControl(team, "TMTeamMemberID");
            r["TMFirstName"] = UserName;
            r["TMTeamFunctionID"] = 1;
            r["TMUserName"] = UserName;
            Db.AddTeamMember(r);
        }
    }

    /// <summary>
    /// CopyCopy as the launcher starts it ("IP" Port) on the in-process server's project: Start opens
    /// SelectPhotographer, which is filled in and closed with Done while it is shown, and the copy
    /// timer then makes its pass over the folder.
    /// </summary>
    [TestFixture]
    public class CopyCopyTests
    {
        /// <summary>
        /// Searches the whole control tree below Parent; indexing [0] throws when no control has
        /// that name, so the test fails at that point.
        /// </summary>
        static Control Find(Control Parent, string Name)
        {
            return Parent.Controls.Find(Name, true)[0];
        }

        static void RunCopy(CopyCopy.CopyCopy cc, ModalDriver md, string From, string ModeButton)
        {
            // The handler is set before Start is clicked, because Start opens the dialog and the
            // dialog has to be filled in while it is shown.
            md.On["SelectPhotographer"] = f =>
            {
                Find(f, "tb_CopyFrom").Text = From;
                // Each run clears these five options and then picks the mode, so a second run on
                // the same form uses the first run's settings.
                foreach (string chk in new string[] { "chk_IsMemoryCard", "chk_DeleteAfterCopy", "chk_ScanForNewFiles", "chk_Backup", "chk_RenameFiles" })
                    ((CheckBox)Find(f, chk)).Checked = false;
                ((RadioButton)Find(f, ModeButton)).Checked = true;
                ((Button)Find(f, "btn_Done")).PerformClick();
            };
            Control status = Find(cc, "lbl_Status");
            // The label is cleared so that a Stopped left by an earlier pass cannot end the wait
            // before this pass has run.
            status.Text = "";
            ((Button)Find(cc, "btn_Start")).PerformClick();
            DateTime end = DateTime.Now.AddSeconds(60);
            // DoEvents lets the form's timer ticks and label updates run on this thread while the
            // test waits; after 60 seconds the loop stops and the assert below reports the
            // timeout.
            while (status.Text != "Stopped" && DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
            Assert.AreEqual("Stopped", status.Text, "the copy pass ends");
        }

        [Test]
        public void CopiesPhotosWithThumbnailsAndRowsAndSkipsThemOnTheNextRun()
        {
            string src = TestPhotos.NewFolder();
            using (TestServer ts = TestServer.Start())
            using (ModalDriver md = new ModalDriver())
            {
                TestPhotos.AddPhotographer(ts.Client, "anna");
                TestPhotos.Make(src, "DSC_0001.jpg", new DateTime(2026, 6, 21, 9, 30, 0));
                string second = TestPhotos.Make(src, "DSC_0002.jpg", new DateTime(2026, 6, 21, 9, 31, 0));
                // A file time finer than the microsecond a copy's time is kept to, as a freshly written file has
                Process.Start("touch", "-d \"2026-06-21 09:31:00.123456789\" " + second).WaitForExit();
                // This file is not a photo; the counts of 2 below show it is neither copied nor
                // recorded.
                File.WriteAllText(Path.Combine(src, "notes.txt"), "not a photo");

                CopyCopy.CopyCopy cc = new CopyCopy.CopyCopy(new string[] { "127.0.0.1", ts.Port.ToString() });
                cc.Show();
                try
                {
                    RunCopy(cc, md, src, "rb_CategoryNormal");
                    Assert.AreEqual("2", Find(cc, "lbl_CopiedFiles").Text);

                    DataTable images = ts.Client.Images;
                    Assert.AreEqual(2, images.Rows.Count);
                    foreach (string name in new string[] { "DSC_0001.jpg", "DSC_0002.jpg" })
                    {
                        DataRow[] rows = images.Select("ImageName = '" + name + "'");
                        Assert.AreEqual(1, rows.Length, name);
                        Assert.AreEqual("anna", rows[0]["Photographer"].ToString());
                        Assert.AreEqual("NONE", rows[0]["ImgRotate"].ToString());
                        Assert.AreEqual("", rows[0]["KeyWords"].ToString());
                        Assert.IsTrue(ts.Client.RemoteFileExist(RemoteDbAccess.FILELOCATION.ORIGINAL_SIZE_DIR, "", name), name + " copied");
                        Assert.IsTrue(ts.Client.RemoteFileExist(RemoteDbAccess.FILELOCATION.THUMB_SIZE_DIR, "", name), name + " thumbnail");
                        DataRow[] copied = ts.Client.FilesCopied.Select("CopiedFileName = '" + name + "'");
                        Assert.AreEqual(1, copied.Length, name + " in FilesCopied");
                        Assert.AreEqual(src, copied[0]["OriginalFilePath"].ToString());
                    }

                    // Second pass over the unchanged folder, including DSC_0002.jpg with its
                    // sub-second time; the counts stay at 2 and no Copy1_ file appears, so both
                    // photos count as already copied.
                    RunCopy(cc, md, src, "rb_CategoryNormal");
                    Assert.AreEqual(2, ts.Client.Images.Rows.Count, "nothing is copied twice");
                    Assert.AreEqual(2, ts.Client.FilesCopied.Rows.Count);
                    Assert.IsFalse(ts.Client.RemoteFileExist(RemoteDbAccess.FILELOCATION.ORIGINAL_SIZE_DIR, "", "Copy1_DSC_0002.jpg"));
                    CollectionAssert.IsEmpty(md.Messages);
                }
                finally
                {
                    cc.Close();
                    Directory.Delete(src, true);
                }
            }
        }

        [Test]
        public void TimeSlotModePutsEachPhotoIntoTheSlotOfItsShootingTime()
        {
            string src = TestPhotos.NewFolder();
            using (TestServer ts = TestServer.Start())
            using (ModalDriver md = new ModalDriver())
            {
                TestPhotos.AddPhotographer(ts.Client, "anna");
                // The interval is used as minutes: slots start at the reference time plus whole
                // multiples of it.
                int interval = ts.Client.InstantPreviewInterval;
                DateTime reference = ts.Client.ReferenceDateTime;
                // One photo in the third slot after the reference time, one in the slot before it.
                DateTime after = reference.AddMinutes(2 * interval + interval / 2);
                // With an interval of 10, after is the reference plus 25 minutes, in the slot from
                // +20 to +30, and before is the reference minus 5 minutes, in the slot from -10 to
                // 0.
                DateTime before = reference.AddMinutes(-interval / 2);
                TestPhotos.Make(src, "after.jpg", after);
                TestPhotos.Make(src, "before.jpg", before);

                CopyCopy.CopyCopy cc = new CopyCopy.CopyCopy(new string[] { "127.0.0.1", ts.Port.ToString() });
                cc.Show();
                try
                {
                    RunCopy(cc, md, src, "rb_CategoryByTime");
                    CollectionAssert.IsEmpty(md.Messages);

                    DataTable images = ts.Client.Images;
                    // Exactly two categories: one slot for each shooting time and none for the
                    // slots between.
                    Assert.AreEqual(2, ts.Client.Categories.Rows.Count);
                    foreach (object[] c in new object[][] { new object[] { "after.jpg", after, reference.AddMinutes(2 * interval) },
                                                            new object[] { "before.jpg", before, reference.AddMinutes(-interval) } })
                    {
                        long shot = ((DateTime)c[1]).Ticks;
                        long start = ((DateTime)c[2]).Ticks;
                        // Ranges are compared as tick counts; RangeStop is the slot's last tick,
                        // one below the next slot's start, so exactly one slot matches each time.
                        DataRow[] cats = ts.Client.Categories.Select("RangeStart <= " + shot + " AND RangeStop >= " + shot);
                        Assert.AreEqual(1, cats.Length, c[0] + ": one slot holds the shooting time");
                        Assert.AreEqual(start, Convert.ToInt64(cats[0]["RangeStart"]));
                        Assert.AreEqual(start + TimeSpan.TicksPerMinute * interval - 1, Convert.ToInt64(cats[0]["RangeStop"]));

                        // The photo is stored under its slot's folder, and its KeyWords hold the
                        // slot's start ticks as text.
                        string folder = ts.Client.CategoryFolderName((int)cats[0]["CategoryID"]);
                        DataRow image = images.Select("ImageName = '" + c[0] + "'")[0];
                        Assert.AreEqual(folder, image["RelativeLocation"].ToString());
                        Assert.AreEqual(start.ToString(), image["KeyWords"].ToString());
                        Assert.IsTrue(ts.Client.RemoteFileExist(RemoteDbAccess.FILELOCATION.ORIGINAL_SIZE_DIR, folder, (string)c[0]));
                    }
                }
                finally
                {
                    cc.Close();
                    Directory.Delete(src, true);
                }
            }
        }
    }
}
