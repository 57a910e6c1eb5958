using NUnit.Framework;

namespace Tests
{
    /// <summary>The first commit's fixture inside SoldaRa, run here.</summary>
    [TestFixture]
    public class LicenseAgreementFixture : SoldaRa.Test_LicenseAgreement
    {
    }

    /// <summary>
    /// The first commit's fixture inside SoldaRa, run on the project settings dialog it was written
    /// for, shown as QuaneRen shows it.
    /// </summary>
    [TestFixture]
    public class CommonSettingsFixture : SoldaRa.Test_CommonSettings
    {
        private DataBaseServerLibrary.CommonSettings cs;

        [OneTimeSetUp]
        public void ShowCommonSettings()
        {
            cs = new DataBaseServerLibrary.CommonSettings();
            cs.Show();
        }

        [OneTimeTearDown]
        public void CloseCommonSettings()
        {
            cs.Close();
        }
    }
}
