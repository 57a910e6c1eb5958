/*
 * Loads licence and version settings from the current user's registry key into properties, and
 * writes them back when UpdateRegKeys is called. The constructor first copies any missing values
 * from the local-machine key into the user key. It then picks a path by how many values the user
 * key holds: more than four are read as a full set, otherwise defaults are filled in. A missing
 * required value or any read failure shows a corruption message and ends the process.
 * ShowReleaseNotes compares the stored version with the running network deployment's version.
 */
using System;
using Microsoft.Win32;
using System.Deployment.Application;

namespace SoldaRa
{
    /// <summary>
    /// This class is responsible for retrieving and storing values to the registry
    /// </summary>
    public class RegistryControl
    {
        /// <summary>
        /// User key opened with read-write access to the subtree and kept open so UpdateRegKeys can
        /// write to it later.
        /// </summary>
        private RegistryKey regkey;
        private String str_LicensKey;
        private DateTime dt_DateFirstStored;
        /// <summary>
        /// Placeholder compared in UpdateRegKeys; a DateFirstStored equal to it is replaced by the
        /// current time before saving.
        /// </summary>
        private DateTime dt_DummyDate = new DateTime(1901, 1, 1);
        private bool b_DemoModeExpired;
        private bool b_LicenseAgreed;
        private String str_Version;
        private bool b_ShowOnlyNextReleaseNotes;

        public RegistryControl()
        {
            // Must run before the value names are counted, so values copied from the machine key
            // decide which path below is taken.
            TransferLocalMachineEntries2User();
            regkey = Registry.CurrentUser.CreateSubKey(@"Software\" + "SoldaRa", RegistryKeyPermissionCheck.ReadWriteSubTree);

            string[] RegKeys = regkey.GetValueNames();

            try
            {
                // More than four values is taken as a full set. Exp and Date are required here;
                // other missing values become null strings, which Convert.ToBoolean turns into
                // false.
                if (RegKeys.Length > 4)
                {
                    if (regkey.GetValue("Exp") == null ||
                        regkey.GetValue("Date") == null)
                    {
                        TMessageBox ErrorMessage = new TMessageBox();
                        ErrorMessage.Show("This installation is corrupt, please re-install ZALVATIA", "Corrupt installation", System.Windows.Forms.MessageBoxButtons.OK, TMessageBox.MessageIcon.FORBIDDEN);
                        System.Environment.Exit(0);
                    }
                    LicenseKey = (String)regkey.GetValue("License Key");
                    // Date holds DateTime ticks as decimal text. Text that does not parse throws,
                    // and the catch block ends the process.
                    long i_Date = Convert.ToInt64((String)regkey.GetValue("Date"));
                    dt_DateFirstStored = new DateTime(i_Date);
                    // Convert.ToBoolean ignores letter case, so the "TRUE"/"FALSE" text that
                    // UpdateRegKeys writes reads back correctly.
                    DemoModeExpired = Convert.ToBoolean((String)regkey.GetValue("Exp"));
                    LicenseAgreed = Convert.ToBoolean((String)regkey.GetValue("Agreed"));
                    Version = (String)regkey.GetValue("Version");
                    ShowOnlyNextReleaseNotes = Convert.ToBoolean((String)regkey.GetValue("ShowReleaseNotes"));
                }
                else
                {
                    // With four or fewer values, Version is the one value that must exist; without
                    // it the process exits.
                    if (regkey.GetValue("Version") == null)
                    {
                        TMessageBox ErrorMessage = new TMessageBox();
                        ErrorMessage.Show("This installation is corrupt, please re-install ZALVATIA", "Corrupt installation", System.Windows.Forms.MessageBoxButtons.OK, TMessageBox.MessageIcon.FORBIDDEN);
                        System.Environment.Exit(0);
                    }

                    if (regkey.GetValue("Date") == null)
                    {
                        // A first run gets the current time, which reaches the registry only when
                        // UpdateRegKeys is called.
                        long i_Date = System.DateTime.Now.Ticks;
                        DateFirstStored = new DateTime(i_Date);
                    }
                    else
                    {
                        long i_Date = Convert.ToInt64((String)regkey.GetValue("Date"));
                        DateFirstStored = new DateTime(i_Date);
                    }

                    if (regkey.GetValue("Version") == null)
                    {
                        this.Version = "0.0.0";
                    }
                    else
                    {
                        this.Version = (String)regkey.GetValue("Version");
                    }

                    // These defaults replace the stored licence key, expiry, agreement and
                    // release-note values even when the key holds them.
                    LicenseKey = "000000000000000000000000";
                    DemoModeExpired = false;
                    LicenseAgreed = false;
                    ShowOnlyNextReleaseNotes = false;
                }
            }
            catch (Exception)
            {
                // Reached on any exception from the reads or conversions above.
                TMessageBox ErrorMessage = new TMessageBox();
                ErrorMessage.Show("This installation is corrupt, please re-install ZALVATIA", "Corrupt installation", System.Windows.Forms.MessageBoxButtons.OK, TMessageBox.MessageIcon.FORBIDDEN);
                System.Environment.Exit(0);
            }
            finally
            {
                Registry.CurrentUser.Flush();
            }

        }
        /// <summary>
        /// Store all the current values to the registry
        /// </summary>
        public void UpdateRegKeys()
        {
            // LicenseKey must not be null here, and it is always stored in upper case.
            regkey.SetValue("License Key", LicenseKey.ToUpper());

            if(this.DateFirstStored == dt_DummyDate)
            {
                DateFirstStored = System.DateTime.Now;
            }
            // Saved as tick-count text, which is the form the constructor parses; ToUpper does not
            // change digits.
            regkey.SetValue("Date", DateFirstStored.Ticks.ToString().ToUpper());

            // Booleans are written as "TRUE" or "FALSE".
            regkey.SetValue("Exp", DemoModeExpired.ToString().ToUpper());
            regkey.SetValue("Agreed", LicenseAgreed.ToString().ToUpper());

            // Version must not be null, because RegistryKey.SetValue rejects null values.
            regkey.SetValue("Version", Version);
            regkey.SetValue("ShowReleaseNotes", ShowOnlyNextReleaseNotes.ToString().ToUpper());
        }
        //Properties
        public String LicenseKey
        {
            get
            {
                return str_LicensKey;
            }
            set
            {
                str_LicensKey = value;
            }
        }

        public DateTime DateFirstStored
        {
            get
            {
                return dt_DateFirstStored;

            }
            set
            {
                dt_DateFirstStored = value;
            }
        }

        public bool DemoModeExpired
        {
            get
            {
                return b_DemoModeExpired;
            }
            set
            {
                b_DemoModeExpired = value;
            }
        }

        public bool LicenseAgreed
        {
            get
            {
                return b_LicenseAgreed;
            }
            set
            {
                b_LicenseAgreed = value;
            }
        }

        public String Version
        {
            get
            {
                return str_Version;
            }
            set
            {
                str_Version = value;
            }
        }

        public bool ShowOnlyNextReleaseNotes
        {
            get
            {
                return b_ShowOnlyNextReleaseNotes;
            }
            set
            {
                b_ShowOnlyNextReleaseNotes = value;
            }
        }

        public bool ShowReleaseNotes
        {
            get
            {
                bool b_ShowReleaseNotes = false;

                if (ShowOnlyNextReleaseNotes == false)
                {
                    b_ShowReleaseNotes = true;
                }
                else
                {
                    if (ApplicationDeployment.IsNetworkDeployed)
                    {
                        ApplicationDeployment CurrentDep = ApplicationDeployment.CurrentDeployment;
                        if (str_Version != CurrentDep.CurrentVersion.ToString())
                        {
                            b_ShowReleaseNotes = true;
                        }
                    }
                }
                return b_ShowReleaseNotes;
            }
        }
        /// <summary>
        /// This method makes sure that license is transfered to a user setting only. Will only copy data that are not already in a user setting
        /// </summary>
        private void TransferLocalMachineEntries2User()
        {
            /*
             * This method only exist to transfer user license data from the local machine to the user setting.
             */
            RegistryKey regUserKey;
            // Opened without write access, because values are only read from the machine key.
            RegistryKey regMachineKey;

            //Fetch user and local machine regestry keys
            regUserKey = Registry.CurrentUser.CreateSubKey(@"Software\" + "SoldaRa");
            // OpenSubKey returns null when the machine key does not exist, and then nothing is
            // copied.
            regMachineKey = Registry.LocalMachine.OpenSubKey(@"Software\" + "SoldaRa");

            if (regMachineKey != null)
            {
                // Each of the six values is copied only when the user key lacks it and the machine
                // key has it, so existing user values are never overwritten.
                if (regUserKey.GetValue("License Key") == null &&
                    regMachineKey.GetValue("License Key") != null)
                {
                    regUserKey.SetValue("License Key", regMachineKey.GetValue("License Key"));
                }

                if (regUserKey.GetValue("Date") == null &&
                    regMachineKey.GetValue("Date") != null)
                {
                    regUserKey.SetValue("Date", regMachineKey.GetValue("Date"));
                }

                if (regUserKey.GetValue("Exp") == null &&
                    regMachineKey.GetValue("Exp") != null)
                {
                    regUserKey.SetValue("Exp", regMachineKey.GetValue("Exp"));
                }

                if (regUserKey.GetValue("Agreed") == null &&
                    regMachineKey.GetValue("Agreed") != null)
                {
                    regUserKey.SetValue("Agreed", regMachineKey.GetValue("Agreed"));
                }

                if (regUserKey.GetValue("Version") == null &&
                    regMachineKey.GetValue("Version") != null)
                {
                    regUserKey.SetValue("Version", regMachineKey.GetValue("Version"));
                }

                if (regUserKey.GetValue("ShowReleaseNotes") == null &&
                    regMachineKey.GetValue("ShowReleaseNotes") != null)
                {
                    regUserKey.SetValue("ShowReleaseNotes", regMachineKey.GetValue("ShowReleaseNotes"));
                }

                // Flushed so the copied values are written before the constructor reopens the user
                // key and counts its values.
                regUserKey.Flush();
            }
        }
    }
}
