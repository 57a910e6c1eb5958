using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Tests
{
    /// <summary>
    /// Closes the message boxes the code under test shows (e.g. Debugging.CatchException on a
    /// failed read or save) and keeps their texts, so that a failure fails the test instead of
    /// hanging the run. The timer ticks in the message loop of the modal box.
    /// </summary>
    public sealed class MessageBoxCloser : IDisposable
    {
        private readonly Timer t_Timer = new Timer();
        public readonly List<string> Texts = new List<string>();

        public MessageBoxCloser()
        {
            t_Timer.Interval = 100;
            t_Timer.Tick += delegate
            {
                Form[] a_Forms = new Form[Application.OpenForms.Count];
                ((System.Collections.ICollection)Application.OpenForms).CopyTo(a_Forms, 0);
                foreach (Form f in a_Forms)
                    if (f.GetType().DeclaringType == typeof(MessageBox))
                    {
                        Texts.Add(f.Text);
                        f.Close();
                    }
            };
            t_Timer.Start();
        }

        public void Dispose()
        {
            t_Timer.Dispose();
        }
    }
}
