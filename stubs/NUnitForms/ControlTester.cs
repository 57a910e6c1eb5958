// Stand-in for NUnitForms (NUnit.Extensions.Forms): the testers the first commit's fixtures call
// (ButtonTester, CheckBoxTester, TextBoxTester, ListBoxTester). A tester holds a control name and
// finds that control on the open forms each time it is used, then acts on it as a user would.
using System;
using System.Windows.Forms;

namespace NUnit.Extensions.Forms
{
    /// <summary>
    /// Thrown when no open form holds a control of the given name.
    /// </summary>
    public class NoSuchControlException : Exception
    {
        public NoSuchControlException(string Name)
            : base("No control named " + Name + " on the open forms")
        { }
    }

    /// <summary>
    /// Finds the control named str_Name on the open forms, searching each form's controls in depth.
    /// </summary>
    public class ControlTester
    {
        private string str_Name;

        public ControlTester(string Name)
        {
            str_Name = Name;
        }

        public Control Control
        {
            get
            {
                // The form opened last (the dialog in front) is searched first
                for (int i = Application.OpenForms.Count - 1; i >= 0; i--)
                {
                    Control[] found = Application.OpenForms[i].Controls.Find(str_Name, true);
                    if (found.Length > 0)
                    {
                        return found[0];
                    }
                }
                throw new NoSuchControlException(str_Name);
            }
        }
    }

    public class ButtonTester : ControlTester
    {
        public ButtonTester(string Name) : base(Name) { }

        public Button Properties
        {
            get { return (Button)Control; }
        }

        public void Click()
        {
            Properties.PerformClick();
        }
    }

    public class CheckBoxTester : ControlTester
    {
        public CheckBoxTester(string Name) : base(Name) { }

        public CheckBox Properties
        {
            get { return (CheckBox)Control; }
        }

        public void Check()
        {
            Properties.Checked = true;
        }

        public void UnCheck()
        {
            Properties.Checked = false;
        }
    }

    public class TextBoxTester : ControlTester
    {
        public TextBoxTester(string Name) : base(Name) { }

        public TextBox Properties
        {
            get { return (TextBox)Control; }
        }

        public void Enter(string Text)
        {
            Properties.Text = Text;
        }
    }

    public class ListBoxTester : ControlTester
    {
        public ListBoxTester(string Name) : base(Name) { }

        public ListBox Properties
        {
            get { return (ListBox)Control; }
        }

        public void Select(int Index)
        {
            Properties.SelectedIndex = Index;
        }
    }
}
