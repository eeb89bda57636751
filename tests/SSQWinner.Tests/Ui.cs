using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SSQWinner.Tests
{
    /// <summary>
    /// Drives the program's windows as a user would: presses their buttons and answers the modal
    /// windows that open.
    /// </summary>
    static class Ui
    {
        private static Exception failure;

        /// <summary>Shows Form1 as Program.Main does, on a UI thread of its own, and runs the test once it shows.</summary>
        public static void WithMainWindow(Action<Form1> test)
        {
            failure = null;
            Thread thread = new Thread(() =>
            {
                Form1 form1 = new Form1();
                form1.Shown += delegate
                {
                    Catch(() => test(form1));
                    form1.Close();
                };
                Application.Run(form1);
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.IsBackground = true;
            thread.Start();
            Assert.True(thread.Join(TimeSpan.FromMinutes(2)), "a window was left open");
            if (failure != null)
            {
                ExceptionDispatchInfo.Capture(failure).Throw();
            }
        }

        /// <summary>
        /// Presses the button; each window that opens meanwhile goes to the next step, which must
        /// close it. The window is closed for it if the step fails.
        /// </summary>
        public static void Press(Button button, params Action<Form>[] steps)
        {
            HashSet<Form> seen = new HashSet<Form>(Application.OpenForms.Cast<Form>());
            int next = 0;
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += delegate
            {
                timer.Stop();
                Form opened = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && !seen.Contains(f));
                if (opened != null)
                {
                    seen.Add(opened);
                    if (!Catch(() => steps[next++](opened)))
                    {
                        opened.Close();
                    }
                }
                if (next < steps.Length)
                {
                    timer.Start();
                }
            };
            if (steps.Length > 0)
            {
                timer.Start();
            }
            button.PerformClick();
            timer.Dispose();
            Assert.True(failure == null && next == steps.Length, "expected " + steps.Length + " windows, saw " + next);
        }

        private static bool Catch(Action action)
        {
            try
            {
                action();
                return true;
            }
            catch (Exception e)
            {
                failure = failure ?? e;
                return false;
            }
        }

        public static T Find<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true).Single();
        }

        public static Button Button(Control parent, string text)
        {
            return All(parent).OfType<Button>().Single(b => b.Text == text);
        }

        public static IEnumerable<Control> All(Control parent)
        {
            foreach (Control child in parent.Controls)
            {
                yield return child;
                foreach (Control grandchild in All(child))
                {
                    yield return grandchild;
                }
            }
        }

        /// <summary>The text of a message box (Mono's MessageBoxForm keeps it in msgbox_text).</summary>
        public static string MessageText(Form messageBox)
        {
            return (string)messageBox.GetType().GetField("msgbox_text", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(messageBox);
        }
    }
}
