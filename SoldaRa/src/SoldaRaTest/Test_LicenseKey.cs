/*
 * NUnit fixture that builds and shows a LicensKey form once in its constructor, then drives it
 * from the test through NUnitForms testers. The testers locate the form's controls by name, enter
 * text into six boxes and click the Demo button.
 */
using System;
using NUnit.Extensions.Forms;
using NUnit.Framework;
using System.Windows.Forms;
using SoldaRa;

namespace SoldaRaTest
{
    [TestFixture]
    public class Test_LicenseKey
    {
        private LicensKey lk;
        public Test_LicenseKey()
        {
            char[] FeatureFlags;
            // Each character of this string becomes one element of the flag array passed to the
            // form.
            String FeatureFlagString = "3857";
            FeatureFlags = FeatureFlagString.ToCharArray();
            // The form must be shown here, before any test runs, so the testers can find its
            // controls by these names.
            lk = new LicensKey(FeatureFlags, 7);
            lk.Show();
        }

        [Test]
        public void LicensKey_CheckDemo()
        {
            TextBoxTester tbt_Random = new TextBoxTester("tb_Random");
            TextBoxTester tbt_Software = new TextBoxTester("tb_Software");
            TextBoxTester tbt_Feature = new TextBoxTester("tb_LicenseLevel");
            TextBoxTester tbt_ExpDate = new TextBoxTester("tb_ExparationDate");
            TextBoxTester tbt_ChkSumm = new TextBoxTester("tb_ChkSum");
            TextBoxTester tbt_CusID = new TextBoxTester("tb_CustomerID");
            ButtonTester bt_Demo = new ButtonTester("btn_Demo");

            tbt_Random.Enter("JOHK");
            tbt_Software.Enter("GGCK");
            tbt_Feature.Enter("GGCE");
            tbt_ExpDate.Enter("NJED");
            tbt_ChkSumm.Enter("KGCJ");
            tbt_CusID.Enter("GGHI");
            bt_Demo.Click();

        }
    }
}
