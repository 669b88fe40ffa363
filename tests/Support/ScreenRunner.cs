using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace Tests.Support
{
    /// <summary>Drives a screen of the program through its own handlers, on a UI thread of its own.</summary>
    public static class ScreenRunner
    {
        /// <summary>
        /// Builds the screen on a UI thread of its own and runs the steps; the message boxes shown
        /// meanwhile (also while the screen is built) are answered Yes (which closes OK boxes too) and
        /// their texts returned.
        /// </summary>
        public static List<string> Run<T>(Func<T> create, Action<T> steps, int timeoutMs) where T : Form
        {
            List<string> texts = new List<string>();
            Exception error = null;
            Thread thread = new Thread(() =>
            {
                try
                {
                    using (System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 })
                    {
                        // a timer of this thread ticks inside the box's modal loop (Mono's MessageBoxForm)
                        HashSet<Form> answered = new HashSet<Form>();
                        timer.Tick += (s, e) =>
                        {
                            foreach (Form box in Application.OpenForms.Cast<Form>().Where(x => x.GetType().Name == "MessageBoxForm").ToList())
                            {
                                if (answered.Add(box))
                                {
                                    texts.Add((string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box));
                                    box.DialogResult = DialogResult.Yes;
                                }
                            }
                        };
                        timer.Start();
                        using (T screen = create())
                        {
                            steps(screen);
                        }
                    }
                }
                catch (Exception ex)
                {
                    error = ex;
                }
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            Assert.True(thread.Join(timeoutMs), "screen thread did not end");
            if (error != null)
            {
                throw new Exception("screen thread", error);
            }
            return texts;
        }

        /// <summary>A private field (control) of the screen.</summary>
        public static T Field<T>(object screen, string name) where T : class
        {
            return (T)screen.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(screen);
        }

        /// <summary>Calls a private event handler of the screen (sender null, empty arguments).</summary>
        public static void Click(object screen, string handler)
        {
            screen.GetType().GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(screen, new object[] { null, EventArgs.Empty });
        }
    }
}
