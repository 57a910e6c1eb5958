using System;
using System.Windows.Forms;
using NUnit.Framework;
using NUnit.Extensions.Forms;
using DataBaseServerLibrary;

namespace FenveDor
{
	/// <summary>
	/// Test for the custom text page: the instruction texts shown to customers are typed in and
	/// kept, and Ok closes the page.
	/// </summary>
	[TestFixture]
	public class Test_CustomText
	{
		[Test]
		public void ChangeText()
		{
			CustomText ct_Form = new CustomText();
			ct_Form.Show();

			TextBoxTester tester_Customer = new TextBoxTester("tb_CustomerInstruction");
			TextBoxTester tester_Purchase = new TextBoxTester("tb_PurchaseInstruction");
			ButtonTester tester_Ok = new ButtonTester("btn_Ok");

			tester_Customer.Enter("Choose your photos");
			tester_Purchase.Enter("Pay at the desk");
			Assert.AreEqual("Choose your photos", ct_Form.tb_CustomerInstruction.Text);
			Assert.AreEqual("Pay at the desk", ct_Form.tb_PurchaseInstruction.Text);

			tester_Ok.Click();
			Assert.IsTrue(ct_Form.IsDisposed);
		}
	}
}
