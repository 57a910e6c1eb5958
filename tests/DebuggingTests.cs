/*
 * Tests the Debugging log form against the log database beside the programs. SetUp copies the log
 * to a temp file and TearDown copies it back, so entries written by one test do not reach the
 * next. Each test writes entries through CatchException on one instance, then opens a new
 * Debugging and reads the table bound to its exception grid. TearDown also fails the test when any
 * message box was shown.
 */
using System;
using System.Data;
using System.IO;
using System.Windows.Forms;
using DebugAndLog;
using NUnit.Framework;

namespace Tests
{
    /// <summary>
    /// The log in Resources\ZALVATIA_Log.mdb beside the programs, as Debugging opens it. Each test
    /// puts the log back as it found it.
    /// </summary>
    [TestFixture]
    public class DebuggingTests
    {
        string str_Log = Path.Combine(Application.StartupPath, "Resources", "ZALVATIA_Log.mdb");
        string str_Kept;
        ModalDriver md;

        [SetUp]
        public void KeepLog()
        {
            md = new ModalDriver();
            str_Kept = Path.GetTempFileName();
            File.Copy(str_Log, str_Kept, true);
        }

        [TearDown]
        public void RestoreLog()
        {
            // The log is restored and the driver disposed before the Messages assert. A failing
            // assert therefore still leaves the log file as it was found.
            File.Copy(str_Kept, str_Log, true);
            File.Delete(str_Kept);
            md.Dispose();
            CollectionAssert.IsEmpty(md.Messages, "message boxes shown");
        }

        static DataTable ShownLog(Debugging Form)
        {
            // Throws if the grid is bound to anything but a DataTable.
            return (DataTable)((DataGridView)Form.Controls.Find("dgv_Exceptions", true)[0]).DataSource;
        }

        static Exception Thrown(string Message)
        {
            // Throwing and catching gives the exception a stack trace, like one caught in the
            // program.
            try
            {
                throw new InvalidOperationException(Message);
            }
            catch (Exception e)
            {
                return e;
            }
        }

        [Test]
        public void LoggedExceptionIsListedByTheFormAndClearLogEmptiesIt()
        {
            using (Debugging c_Debug = new Debugging())
                c_Debug.CatchException("Tests.Logged", "It failed", Thrown("disk full"), "while saving", false);

            using (Debugging f_Log = new Debugging())
            {
                // Filtering on CMethod ignores entries already in the log.
                DataRow[] a_Rows = ShownLog(f_Log).Select("CMethod = 'Tests.Logged'");
                Assert.AreEqual(1, a_Rows.Length);
                Assert.AreEqual("EXCEPTION", a_Rows[0]["LogType"]);
                Assert.AreEqual("It failed", a_Rows[0]["Message"]);
                Assert.AreEqual("while saving", a_Rows[0]["Comment"]);
                StringAssert.Contains("disk full", a_Rows[0]["FullException"].ToString());
                Assert.IsInstanceOf<DateTime>(a_Rows[0]["DTime"]);

                // An entry logged through the open form itself is cleared with the rest
                f_Log.CatchException("Tests.Logged", "It failed again", Thrown("disk still full"), "", false);
                f_Log.Show();
                ((Button)f_Log.Controls.Find("btn_ClearLog", true)[0]).PerformClick();
                f_Log.Close();
            }

            using (Debugging f_Log = new Debugging())
                Assert.AreEqual(0, ShownLog(f_Log).Rows.Count);
        }

        [Test]
        public void OpeningTheLogKeepsOneHundredEntries()
        {
            // Writes 103 entries on top of whatever is already there. Two later openings each show
            // 100, so trimming at open stops at 100 and does not remove more on a second opening.
            using (Debugging c_Debug = new Debugging())
                for (int i = 0; i < 103; i++)
                    c_Debug.CatchException("Tests.Many", "Entry " + i, Thrown("entry " + i), "", false);

            using (Debugging f_Log = new Debugging())
                Assert.AreEqual(100, ShownLog(f_Log).Rows.Count);
            using (Debugging f_Log = new Debugging())
                Assert.AreEqual(100, ShownLog(f_Log).Rows.Count);
        }
    }
}
