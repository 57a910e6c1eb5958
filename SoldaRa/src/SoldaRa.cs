using System;
using DataBaseClient;
using System.Data;
using System.Windows.Forms;
using Interfaces;
using DebugAndLog;
using System.IO;
using System.Threading;

namespace SoldaRa
{
	/// <summary>
	/// Class for reading and writing datasets and datatables
	/// </summary>
	public class FileWriteRead
	{
		// Properties
		private int i_RetryTimes = 10;
		private int i_MaxRandomDelayTime_ms = 250;

		/// <summary>
		/// To retry the number of times if failed
		/// </summary>
		public int RetryTimes
		{
			get{return this.i_RetryTimes;}
			set{this.i_RetryTimes=value;}
		}
		/// <summary>
		/// Maximum random delay time after a failed try. In milliseconds
		/// </summary>
		public int MaxRandomDelayTime_ms
		{
			get{return this.i_MaxRandomDelayTime_ms;}
			set{this.i_MaxRandomDelayTime_ms=value;}
		}
		/// <summary>
		/// Constructor
		/// </summary>
		public FileWriteRead()
		{
		}


		/// <summary>
		/// Wrapper for writing xml-file with dataset. Checks if file is available and if available writes the file
		/// </summary>
		/// <param name="DataSetToWrite">Name of dataset that is to be written</param>
		/// <param name="FileName">Name of file</param>
		/// <returns>True if success else false</returns>
		public bool WriteDataSetXmlFile(DataSet DataSetToWrite, string FileName)
		{
			bool FileOpen = false;
			bool WriteFileSuccess = false;
			int i = 0;
			
			// Seeded from the clock, so instances made in quick succession can give the same pause
			// sequence.
			System.Random R = new Random();

			// Each pass uses one try: a failed probe or a write attempt adds one to i, so there
			// are at most RetryTimes passes. With RetryTimes of 0 nothing is written and false is
			// returned.
			while(i < this.RetryTimes & WriteFileSuccess == false)
			{
				FileOpen = false;
				// A file that does not exist yet is not probed, because FileMode.Open would throw;
				// the write creates it.
				if(File.Exists(FileName))
				{
					try
					{
						// The file is opened for exclusive write access and closed at once, only
						// to see whether another process still holds it; a failure counts as one
						// try and skips the write for this pass.
						FileStream Fs = new FileStream(FileName, FileMode.Open, FileAccess.Write, FileShare.None);
						Fs.Close();
						FileOpen = false;
					}
					catch(Exception errorObj)
					{
						FileOpen = true;
						Debugging Dbg = new Debugging();
						Dbg.CatchException("WriteDataSetXmlFile", errorObj.Message, errorObj);
						i++;
					}
				}
				if(FileOpen == false)
				{
					try
					{
						DataSetToWrite.WriteXml(FileName);
						WriteFileSuccess = true;
					}
					catch(Exception errorObj)
					{
						Debugging Dbg = new Debugging();
						Dbg.CatchException("WriteDataSetXmlFile", errorObj.Message, errorObj);

						WriteFileSuccess = false;
						FileOpen = true;
					}
					finally
					{
						i++;
					}
				}
				// Ten thousand ticks make one millisecond, so this waits between 0 and
				// MaxRandomDelayTime_ms minus a fraction: with 250 it is 0 to about 249.9 ms. The
				// pause comes after every pass, including the successful one. Random.Next throws
				// on a negative bound, and a bound above about 214748 ms overflows the int
				// product.
				System.Threading.Thread.Sleep(new TimeSpan(R.Next(this.MaxRandomDelayTime_ms*10000)));
			}
			return WriteFileSuccess;
		}

		/// <summary>
		/// Wrapper for writing xml-file with dataset. Checks if file is available and if available writes the file
		/// </summary>
		/// <param name="DataSetToWrite">Name of dataset that is to be written</param>
		/// <param name="FileName">Name of file</param>
		/// <param name="WriteMode">DiffGram, IgnoreSchema or WriteSchema</param>
		/// <returns>True if success else false</returns>
		public bool WriteDataSetXmlFile(DataSet DataSetToWrite, string FileName, XmlWriteMode WriteMode)
		{
			bool FileOpen = false;
			bool WriteFileSuccess = false;
			int i = 0;
			
			System.Random R = new Random();

			// This overload writes straight away with no exclusivity probe; only a failing
			// WriteXml is retried.
			while(i < this.RetryTimes & WriteFileSuccess == false)
			{
				FileOpen = false;
				if(FileOpen == false)
				{
					try
					{
						// WriteMode decides whether schema or diffgram data go into the file
						// alongside the rows.
						DataSetToWrite.WriteXml(FileName, WriteMode);
						WriteFileSuccess = true;
					}
					catch(Exception errorObj)
					{
						Debugging Dbg = new Debugging();
						Dbg.CatchException("WriteDataSetXmlFile", errorObj.Message, errorObj);

						WriteFileSuccess = false;
						FileOpen = true;
					}
					finally
					{
						i++;
					}
				}
				System.Threading.Thread.Sleep(new TimeSpan(R.Next(this.MaxRandomDelayTime_ms*10000)));
			}
			return WriteFileSuccess;
		}
		/// <summary>
		/// Wrapper for writing xml-file with datatable. Checks if file is available and if available writes the file
		/// </summary>
		/// <param name="DataTableToWrite">Name of dataTable that is to be written</param>
		/// <param name="FileName">Name of file</param>
		/// <returns>True if success else false</returns>
		public bool WriteDataTableXmlFile(DataTable DataTableToWrite, string FileName)
		{
			bool FileOpen = true;
			bool WriteFileSuccess = false;
			int i = 0;
			
			System.Random R = new Random();

			while(i < this.RetryTimes & WriteFileSuccess == false)
			{
				FileOpen = false;
				if(File.Exists(FileName))
				{
					try
					{
						FileStream Fs = new FileStream(FileName, FileMode.Open, FileAccess.Write, FileShare.None);
						Fs.Close();
						FileOpen = false;
					}
					catch(Exception errorObj)
					{
						FileOpen = true;
						Debugging Dbg = new Debugging();
						Dbg.CatchException("WriteDataTableXmlFile", errorObj.Message, errorObj);
						i++;
					}
				}
				if(FileOpen == false)
				{
					try
					{
						DataTableToWrite.WriteXml(FileName);
						WriteFileSuccess = true;
					}
					catch(Exception errorObj)
					{
						Debugging Dbg = new Debugging();
						Dbg.CatchException("WriteDataTableXmlFile", errorObj.Message, errorObj);

						WriteFileSuccess = false;
						FileOpen = true;
					}
					finally
					{
						i++;
					}
				}
				System.Threading.Thread.Sleep(new TimeSpan(R.Next(this.MaxRandomDelayTime_ms*10000)));
			}
			return WriteFileSuccess;
		}

		/// <summary>
		/// Wrapper for reading xml-file. Checks if xml-file is available and if available retrieves data
		/// </summary>
		/// <param name="FileName">Name of xml-file</param>
		/// <returns>DataSet</returns>
		public DataSet ReadDataSetXmlFile(string FileName)
		{
			DataSet DataSetFromFile = new DataSet();
			DataSetFromFile = this.ReadDataSet(FileName);
			return DataSetFromFile;
		}

		/// <summary>
		/// Wrapper for reading xml-file. Checks if xml-file is available and if available retrieves data
		/// </summary>
		/// <param name="FileName">Name of xml-file</param>
		/// <returns>DataTable</returns>
		public DataTable ReadDataTableXmlFile(string FileName)
		{
			DataSet DataTableFromFile = new DataSet();
			DataTableFromFile = this.ReadDataSet(FileName);
			// Only the first table is returned, and the file must yield at least one, because
			// Tables[0] throws when the set is empty.
			return DataTableFromFile.Tables[0];

		}

		/// <summary>
		/// Wrapper for reading xml-file. Checks if xml-file is available and if available retrieves data
		/// </summary>
		/// <param name="FileName">Name of xml-file</param>
		/// <returns>DataSet read from the file</returns>
		public DataSet ReadDataSet(string FileName)
		{
			DataSet DataSetFromFile = new DataSet();
			bool FileOpen;
			bool ReadFileSuccess = false;
			int i = 0;
			
			System.Random R = new Random();

			while(i < this.RetryTimes & ReadFileSuccess== false)
			{
				try
				{
					// The file must exist here, since FileMode.Open throws when it is missing.
					// That failure counts as a try like a lock does.
					FileStream Fs = new FileStream(FileName, FileMode.Open, FileAccess.Read, FileShare.Read);
					Fs.Close();
					FileOpen = false;
				}
				catch(Exception errorObj)
				{
					FileOpen = true;
					Debugging Dbg = new Debugging();
					Dbg.CatchException("ReadDataSetXmlFile", errorObj.Message, errorObj);
					i = i + 1;
				}
				if(FileOpen == false)
				{
					try
					{
						// ReadXml merges into the same DataSet on every pass, so a failed pass can
						// leave partial tables behind for the next one.
						DataSetFromFile.ReadXml(FileName);
						ReadFileSuccess = true;
					}
					catch(Exception errorObj)
					{
						Debugging Dbg = new Debugging();
						Dbg.CatchException("ReadDataSetXmlFile", errorObj.Message, errorObj);

						ReadFileSuccess = false;
						FileOpen = true;
					}
					finally
					{
						i = i + 1;
					}
				}
				System.Threading.Thread.Sleep(new TimeSpan(R.Next(this.MaxRandomDelayTime_ms*10000)));
			}
			// This is returned even when every try failed, so the caller gets an empty or partly
			// filled DataSet rather than an error.
			return DataSetFromFile;
		}
	}



    /// <summary>
    /// Tests for LicenseAgreement
    /// </summary>
    [NUnit.Framework.TestFixture]
    public class Test_LicenseAgreement
   {
        // Variables
        LicenseAgreement la;
        
        /// <summary>
        /// Constructor for setting initial conditions of LicenseAgreement
        /// </summary>
        public Test_LicenseAgreement()
        {
            // The form is created and shown once for the whole fixture, because the testers below
            // find its controls by name on open forms.
            this.la = new LicenseAgreement();
            this.la.Show();
        }
        
        /// <summary>
        /// Tests if agree button is enabled by pressing the agree checkbox
        /// </summary>
        [NUnit.Framework.Test]
        public void LicenseAgreement_AgreeButtonEnabling()
        {
            // These names must match the control names in LicenseAgreement, or the testers fail to
            // find them.
            NUnit.Extensions.Forms.CheckBoxTester chk_Agree = new NUnit.Extensions.Forms.CheckBoxTester("chk_Agree");
            NUnit.Extensions.Forms.ButtonTester btn_Agree  = new NUnit.Extensions.Forms.ButtonTester("btn_Agree");
            
            // Check initial conditions
            NUnit.Framework.Assert.IsFalse(btn_Agree.Properties.Enabled);
            
            // Now check to see if checkbox will enable the btn_agree button
            chk_Agree.Check();
            // Enabling is expected to follow from ticking the box alone, with no other user action
            // in between.
            NUnit.Framework.Assert.IsTrue(btn_Agree.Properties.Enabled);
        }
        
        /// <summary>
        /// Tear down for the LicenseAgreement
        /// </summary>
        [NUnit.Framework.TearDown]
        public void LicenseAgreement_TearDown()
        {
            // This runs after every test and closes the one form that the constructor opened.
            this.la.Close();
        }
    }
    


	/// <summary>
	/// Struct for controlling which pictures to see
	/// </summary>
	public struct ShowThumbs
	{
		/// <summary>
		/// All
		/// </summary>
		public bool ShowAll;
		/// <summary>
		/// Only non categorized
		/// </summary>
		public bool ShowNotCategorized;
		/// <summary>
		/// Only deleted
		/// </summary>
		public bool ShowDeleted;
		/// <summary>
		/// Only cropped
		/// </summary>
		public bool ShowCropped;
		/// <summary>
		/// Only rotated
		/// </summary>
		public bool ShowRotated;
	}
}
