using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

// Windows Forms under Mono keeps one message queue; the tests take turns with it.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace ValviNor.Tests
{
    /// <summary>
    /// Runs a test's screens on a thread of their own with a message loop, as the program runs
    /// them, and closes every message box that they show (answering Yes to a question), keeping its
    /// text.
    /// </summary>
    public static class UiTestHelper
    {
        public static readonly List<string> Messages = new List<string>();

        private static readonly System.Collections.Concurrent.BlockingCollection<Action> Work = new System.Collections.Concurrent.BlockingCollection<Action>();

        /// <summary>
        /// Mono posts every await continuation of Windows Forms to the thread that made the first
        /// control, so all the tests' screens live on one single-threaded-apartment thread.
        /// </summary>
        private static readonly Thread UiThread = StartUiThread();

        private static Thread StartUiThread()
        {
            var thread = new Thread(() =>
            {
                var closer = new System.Windows.Forms.Timer { Interval = 50 };
                closer.Tick += (s, e) => CloseMessageBoxes();
                closer.Start();
                foreach (var action in Work.GetConsumingEnumerable()) action();
            }) { IsBackground = true };
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            return thread;
        }

        /// <summary>
        /// Runs body on the screens' thread and rethrows what it threw.
        /// </summary>
        public static void Run(Action body)
        {
            Exception error = null;
            using (var done = new ManualResetEventSlim())
            {
                Work.Add(() =>
                {
                    try { body(); }
                    catch (Exception ex) { error = ex; }
                    finally
                    {
                        foreach (var form in Application.OpenForms.Cast<Form>().ToList()) form.Dispose();
                        done.Set();
                    }
                });
                done.Wait();
            }
            if (error != null) throw new Exception(error.Message, error);
        }

        /// <summary>
        /// Pumps messages until condition holds; fails after timeoutSeconds.
        /// </summary>
        public static void PumpUntil(Func<bool> condition, string what, int timeoutSeconds = 20)
        {
            var until = DateTime.UtcNow.AddSeconds(timeoutSeconds);
            while (!condition())
            {
                if (DateTime.UtcNow > until) throw new TimeoutException("Timed out waiting for " + what + "; messages: " + string.Join(" | ", Messages));
                Application.DoEvents();
                CloseMessageBoxes();
                Thread.Sleep(10);
            }
        }

        /// <summary>
        /// Waits until a message box has shown text containing part, and gives its whole text.
        /// </summary>
        public static string WaitForMessage(string part, int timeoutSeconds = 20)
        {
            string found = null;
            PumpUntil(() => (found = Messages.LastOrDefault(m => m.Contains(part))) != null, "message '" + part + "'", timeoutSeconds);
            return found;
        }

        /// <summary>
        /// Runs action once on the first open form of type T, also from inside a modal dialog's
        /// own message loop.
        /// </summary>
        public static void WhenFormOpens<T>(Action<T> action) where T : Form
        {
            var timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                var form = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
                if (form == null) return;
                timer.Stop();
                timer.Dispose();
                action(form);
            };
            timer.Start();
        }

        /// <summary>
        /// The open form of type T, once it shows.
        /// </summary>
        public static T WaitForForm<T>(int timeoutSeconds = 20) where T : Form
        {
            T form = null;
            PumpUntil(() => (form = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible)) != null, typeof(T).Name, timeoutSeconds);
            return form;
        }

        /// <summary>
        /// The control named name anywhere inside root.
        /// </summary>
        public static T Find<T>(Control root, string name) where T : Control
        {
            return (T)root.Controls.Find(name, true).Single();
        }

        /// <summary>
        /// Types a key into a control as the keyboard would: KeyDown, KeyPress for a character,
        /// KeyUp.
        /// </summary>
        public static void Key(Control control, Keys key, char? character = null)
        {
            Invoke(control, "OnKeyDown", new KeyEventArgs(key));
            if (character.HasValue) Invoke(control, "OnKeyPress", new KeyPressEventArgs(character.Value));
            Invoke(control, "OnKeyUp", new KeyEventArgs(key));
        }

        /// <summary>
        /// Raises a control's protected On... method, such as OnLeave or OnDoubleClick.
        /// </summary>
        public static void Invoke(Control control, string method, EventArgs e)
        {
            control.GetType().GetMethod(method, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, new[] { e.GetType() }, null)
                .Invoke(control, new object[] { e });
        }

        private static void CloseMessageBoxes()
        {
            foreach (var form in Application.OpenForms.Cast<Form>().ToList())
            {
                if (form.GetType().Name != "MessageBoxForm") continue;
                var text = string.Join(" ", form.Controls.Cast<Control>().Select(c => c.Text).Where(t => !string.IsNullOrEmpty(t)));
                lock (Messages) Messages.Add(form.Text + ": " + MessageText(form) + " " + text);
                // A question is answered Yes, as a user going on with the job would.
                form.DialogResult = form.Controls.Cast<Control>().Any(c => c.Text.Contains("Yes")) ? DialogResult.Yes : DialogResult.OK;
            }
        }

        private static string MessageText(Form form)
        {
            var field = form.GetType().GetField("msgbox_text", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
            return field?.GetValue(form) as string ?? string.Empty;
        }
    }
}
