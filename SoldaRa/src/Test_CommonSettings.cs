/*
 * NUnit tests that drive a settings form through NUnitForms testers, each finding its control by
 * name on a form that must already be open. Every test enters text, clicks or toggles like a user,
 * then checks the resulting list count or enabled state.
 */
using System;
using System.Windows.Forms;
using System.Resources;
using NUnit.Framework;
using NUnit.Extensions.Forms;

namespace SoldaRa
{
	/// <summary>
	/// Test for the Common settings page
	/// </summary>

	[TestFixture]
	public class Test_CommonSettings
	{
		public Test_CommonSettings()
		{
		}

		[Test]
		public void CommonSettings_AddRemovePhotographer()
		{
			TextBoxTester	tester_TextBox	= new TextBoxTester("tb_AddPhotographer");
			ButtonTester	tester_Button	= new ButtonTester("btn_AddPhotographer");
			ListBoxTester	tester_List		= new ListBoxTester("lb_Photographers");
			ButtonTester	tester_BtnRemove = new ButtonTester("btn_RemovePhotographer");

			tester_TextBox.Enter("Jonas");
			tester_Button.Click();
			// The list starts with one entry, so the added name sits at index 1 and the count
			// becomes 2.
			tester_List.Select(1);
			Assert.AreEqual(tester_List.Properties.SelectedItem.ToString(), "Jonas");
			Assert.AreEqual(2, tester_List.Properties.Items.Count);

			// The remove button acts on the selected entry, so the new one is selected again
			// before clicking.
			tester_List.Select(1);
			tester_BtnRemove.Click();
			Assert.AreEqual(1, tester_List.Properties.Items.Count);
		}


		[Test, Ignore("Duplicate check not implemented yet")]
		public void CommonSettings_NotAllowDuplicatePhotographer()
		{
		}


		[Test]
		public void CommonSettings_AddRemoveFileType()
		{
			TextBoxTester	tester_TextBox	= new TextBoxTester("tb_FileTypeAdd");
			ButtonTester	tester_Button	= new ButtonTester("btn_FileTypeAdd");
			ListBoxTester	tester_List		= new ListBoxTester("lb_FileTypes");
			ButtonTester	tester_BtnRemove = new ButtonTester("btn_FileTypeRemove");

			tester_TextBox.Enter("*.raf");
			tester_Button.Click();
			// Five means the list held four types before; index 4 is the new entry.
			Assert.AreEqual(5, tester_List.Properties.Items.Count);

			tester_List.Select(4);
			tester_BtnRemove.Click();
			Assert.AreEqual(4, tester_List.Properties.Items.Count);
		}


		[Test]
		public void CommonSettings_InvalidFileType()
		{
			TextBoxTester	tester_TextBox	= new TextBoxTester("tb_FileTypeAdd");
			ButtonTester	tester_Button	= new ButtonTester("btn_FileTypeAdd");

			// No assertion follows, so this passes unless the click throws.
			tester_TextBox.Enter("kuk");
			tester_Button.Click();
		}


		[Test]
		public void CommonSettings_BackupDirectoryEnableDisable()
		{
			CheckBoxTester	tester_Checkbox	= new CheckBoxTester("chk_MakeBackup");
			TextBoxTester	tester		= new TextBoxTester("tb_BackupTo");

			// Checking the box enables the backup path box and unchecking disables it.
			tester_Checkbox.Check();
			Assert.IsTrue(tester.Properties.Enabled);
			tester_Checkbox.UnCheck();
			Assert.IsFalse(tester.Properties.Enabled);
		}


		[Test]
		public void CommonSettings_AllDirectoriesFilesCreated()
		{
		}
	}
}
