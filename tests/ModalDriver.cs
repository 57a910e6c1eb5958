using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Timer = System.Windows.Forms.Timer;

namespace Tests
{
    /// <summary>
    /// Works the modal dialogs that open while a test runs, as a user would. A timer looks at the open
    /// forms and, on the tick after a modal dialog shows (its modal loop runs by then), acts on it once
    /// each time it shows: with the handler in On for its type name; else a TMessageBox has its message
    /// recorded in Messages and is answered with its Ok or Yes button, and any other dialog (a message
    /// box, the box of an unhandled exception) has its type and title recorded and is closed, so a test
    /// fails instead of hanging. The action runs from the message queue, so a dialog it opens in turn is
    /// worked too. Of nested drivers the innermost acts.
    /// </summary>
    public sealed class ModalDriver : IDisposable
    {
        private static ModalDriver s_Innermost;
        private readonly ModalDriver c_Outer;
        private readonly Timer t_Timer = new Timer();
        private readonly HashSet<Form> hs_Seen = new HashSet<Form>();
        private readonly HashSet<Form> hs_Done = new HashSet<Form>();
        public readonly Dictionary<string, Action<Form>> On = new Dictionary<string, Action<Form>>();
        public readonly List<string> Messages = new List<string>();

        public ModalDriver()
        {
            c_Outer = s_Innermost;
            s_Innermost = this;
            t_Timer.Interval = 50;
            t_Timer.Tick += delegate
            {
                if (s_Innermost != this) return;
                foreach (Form f in Application.OpenForms.Cast<Form>().ToArray())
                {
                    if (!f.Visible || !f.Modal || hs_Done.Contains(f)) continue;
                    if (hs_Seen.Add(f)) continue;
                    hs_Done.Add(f);
                    f.VisibleChanged += Forget;
                    f.BeginInvoke((Action)(() => Work(f)));
                }
            };
            t_Timer.Start();
        }

        /// <summary>A dialog that hides is forgotten, so the same form shown again is worked again.</summary>
        private void Forget(object sender, EventArgs e)
        {
            Form f = (Form)sender;
            if (f.Visible) return;
            f.VisibleChanged -= Forget;
            hs_Seen.Remove(f);
            hs_Done.Remove(f);
        }

        private void Work(Form f)
        {
            Action<Form> a_Handler;
            if (On.TryGetValue(f.GetType().Name, out a_Handler))
            {
                a_Handler(f);
            }
            else if (f.GetType().Name == "TMessageBox")
            {
                Messages.Add(Find<Label>(f, "lbl_Message").Text);
                foreach (string b in new[] { "btn_Ok", "btn_Yes_YesNo", "btn_Ok_OKCancel" })
                    if (Find<Button>(f, b).Visible) { Find<Button>(f, b).PerformClick(); break; }
            }
            else
            {
                Messages.Add(f.GetType().Name + ": " + f.Text);
                f.Close();
            }
        }

        public static T Find<T>(Control Parent, string Name) where T : Control
        {
            return (T)Parent.Controls.Find(Name, true)[0];
        }

        public static void Click(Control Parent, string Name)
        {
            Find<Button>(Parent, Name).PerformClick();
        }

        /// <summary>Runs the message loop for Milliseconds.</summary>
        public static void Pump(int Milliseconds)
        {
            DateTime dt_End = DateTime.Now.AddMilliseconds(Milliseconds);
            while (DateTime.Now < dt_End) { Application.DoEvents(); Thread.Sleep(20); }
        }

        public void Dispose()
        {
            t_Timer.Dispose();
            s_Innermost = c_Outer;
        }
    }
}
