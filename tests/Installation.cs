using System.Windows.Forms;
using Microsoft.Win32;
using NUnit.Framework;
using Tests;

/// <summary>
/// The installation every test of the assembly runs on (outside any namespace, so for all of them),
/// made once: the installer's Software\SoldaRa Version value, then the first start's licence agreement,
/// agreed to in the dialog the licence dialog opens, as a user does. No key is entered: the tests that
/// need a licence level choose Demo Mode.
/// </summary>
[SetUpFixture]
public class Installation
{
    [OneTimeSetUp]
    public void FirstStart()
    {
        Registry.CurrentUser.CreateSubKey(@"Software\SoldaRa").SetValue("Version", "1.0.0");
        using (ModalDriver md = new ModalDriver())
        {
            md.On["LicenseAgreement"] = Agree;
            new SoldaRa.LicensKey("3857".ToCharArray(), 7).Dispose();
        }
    }

    public static void Agree(Form Agreement)
    {
        ModalDriver.Find<CheckBox>(Agreement, "chk_Agree").Checked = true;
        ModalDriver.Click(Agreement, "btn_Agree");
    }
}
